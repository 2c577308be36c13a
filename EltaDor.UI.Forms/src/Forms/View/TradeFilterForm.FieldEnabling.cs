/*
 * Keeps the trade filter form's input controls consistent with the exchange/instrument check
 * boxes, the security radio buttons and the Pro/Cli selection. EnableDisableFields is the central
 * dispatcher: once two or more boxes in pnlInstrumentType are checked, it locks the security
 * criteria. Otherwise it acts on the control passed to it, enabling only the security fields that
 * suit the selected exchange and recording the choice in _exchange and _instrumentType.
 * InstrumentTypeDisable, SecurityGroupDisable and SecurityFieldsDisable are the shared reset
 * helpers it calls. CheckForCheckBoxesChecked replays the dispatcher for every box that is already
 * checked. EnableDisableProCli sets the client and sub-broker fields from the selected Pro/Cli
 * value and the dealer settings.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// Summary description for TradeFilterForm.
    /// </summary>
    public partial class TradeFilterForm : BaseForm, IWorkspace
    {
        /// <summary>
        /// Returns the current value of _instrument, which only the checked "chkAll" branch
        /// assigns; every other path returns whatever that field already held. The ctrl argument is
        /// used only by its Name, so the string cases must match the designer names exactly,
        /// including the spelling "ckhMCXSXFOFut".
        /// </summary>
        private string EnableDisableFields(Control ctrl)
        {
            // The multi-selection test takes priority over the per-control switch. With two or
            // more boxes checked, the switch below never runs, whichever control raised the call.
            int Count = FindCheckCount(pnlInstrumentType);

            // Example: with two exchange boxes checked, Count is 2, so this branch runs and the
            // security contract radio is disabled. Picking a single contract is not possible while
            // more than one instrument type is selected.
            if (Count >= 2)
            {
                SecurityGroupDisable();
                // When chkAll is also checked, the form goes into the same "all instruments" state
                // as the chkAll case below, but _instrument is not set here.
                if (chkAll.Checked == true)
                {
                    InstrumentTypeDisable();
                    chkUnderLyingSecurity.Enabled = true;
                    // SecurityFieldsDisable re-enables both radio buttons, so the two lines after
                    // it must stay after this call to leave the radios disabled.
                    SecurityFieldsDisable();
                    rdbAll.Enabled = false;
                    rdbSecurityContract.Enabled = false;
                }
            }
            else
            {
                // Reached only when fewer than two boxes in pnlInstrumentType are checked. Any
                // control name not listed falls through with no changes.
                switch (ctrl.Name)
                {
                    // Checking chkAll disables and clears the individual instrument boxes and the
                    // security fields. Unchecking it re-enables the boxes in the list below and
                    // unchecks them as well.
                    case "chkAll":
                        if (chkAll.Checked == true)
                        {
                            InstrumentTypeDisable();
                            chkUnderLyingSecurity.Enabled = true;
                            SecurityFieldsDisable();
                            rdbAll.Enabled = false;
                            rdbSecurityContract.Enabled = false;
                            // The value carries two trailing spaces and becomes the method's
                            // return value. Code that compares against it has to match that exact
                            // string.
                            _instrument = "All  ";
                        }
                        else
                        {
                            // Only these fifteen boxes are re-enabled, which matches the set that
                            // InstrumentTypeDisable disables.
                            chkNSEEq.Enabled = true;
                            chkNSEFut.Enabled = true;
                            chkNSEOpt.Enabled = true;
                            chkBSEEq.Enabled = true;
                            chkBSEFut.Enabled = true;
                            chkBSEOpt.Enabled = true;
                            chkMCXFut.Enabled = true;
                            chkNCDEXFut.Enabled = true;
                            chkCDNSEFut.Enabled = true;
                            chkCDNSEOpt.Enabled = true;
                            chkACE.Enabled = true;
                            chkMCXSXFut.Enabled = true;
                            chkNSELEq.Enabled = true;
                            chkCOMNSE.Enabled = true;
                            chkCOMBSE.Enabled = true;
                            // The underlying-security option is offered only in the "all" state,
                            // so it is disabled and cleared whenever chkAll is unchecked.
                            chkUnderLyingSecurity.Enabled = false;
                            chkNSEEq.Checked = false;
                            chkNSEFut.Checked = false;
                            chkNSEOpt.Checked = false;
                            chkBSEEq.Checked = false;
                            chkBSEFut.Checked = false;
                            chkBSEOpt.Checked = false;
                            chkMCXFut.Checked = false;
                            chkNCDEXFut.Checked = false;
                            chkCDNSEFut.Checked = false;
                            chkCDNSEOpt.Checked = false;
                            chkACE.Checked = false;
                            chkMCXSXFut.Checked = false;
                            chkNSELEq.Checked = false;
                            chkCOMNSE.Checked = false;
                            chkCOMBSE.Checked = false;
                            chkUnderLyingSecurity.Checked = false;
                        }

                        break;
                    // The Checked guard exists because this runs for both the check and the
                    // uncheck of rdbAll. Only the newly checked state clears and unlocks the
                    // fields.
                    case "rdbAll":
                        if (rdbAll.Checked == false)
                        {
                            break;
                        }

                        // Both the typed text and the combo item lists are cleared. Expiry, strike
                        // and option type have no stale choices left and must be filled again for
                        // the next contract.
                        txtInstrName.Text = string.Empty;
                        txtCode.Text = string.Empty;
                        txtSymbol.Text = string.Empty;
                        txtSeries.Text = string.Empty;
                        cboExpiry.Text = string.Empty;
                        cboStrike.Text = string.Empty;
                        cboOptType.Text = string.Empty;
                        cboExpiry.Items.Clear();
                        cboStrike.Items.Clear();
                        cboOptType.Items.Clear();
                        txtInstrName.Enabled = true;
                        txtCode.Enabled = true;
                        txtSymbol.Enabled = true;
                        txtSeries.Enabled = true;
                        cboExpiry.Enabled = true;
                        cboStrike.Enabled = true;
                        cboOptType.Enabled = true;
                        break;
                    // Turning the contract radio on decides which security fields apply, based on
                    // the exchange box that is checked. Turning it off changes nothing.
                    case "rdbSecurityContract":
                        // These are independent ifs, not else-ifs. If several boxes are checked,
                        // every matching block runs and the last one in this order decides the
                        // final Enabled states, _exchange and _instrumentType.
                        if (rdbSecurityContract.Checked == true)
                        {
                            // Equity-style pattern: symbol, series and code are enabled, while the
                            // derivative fields (instrument name, expiry, strike, option type) are
                            // disabled.
                            if (chkNSEEq.Checked == true)
                            {
                                txtSymbol.Enabled = true;
                                txtSeries.Enabled = true;
                                txtCode.Enabled = true;
                                txtInstrName.Enabled = false;
                                cboExpiry.Enabled = false;
                                cboStrike.Enabled = false;
                                cboOptType.Enabled = false;
                                _exchange = "NSE";
                                _instrumentType = "EQUITIES";
                            }
                            if (chkOFSNSE.Checked == true)
                            {
                                txtSymbol.Enabled = true;
                                txtSeries.Enabled = true;
                                txtCode.Enabled = true;
                                txtInstrName.Enabled = false;
                                cboExpiry.Enabled = false;
                                cboStrike.Enabled = false;
                                cboOptType.Enabled = false;
                                _exchange = "OFSNSE";
                                _instrumentType = "EQUITIES";
                            }
                            if (chkNSELEq.Checked == true)
                            {
                                txtSymbol.Enabled = true;
                                txtSeries.Enabled = true;
                                txtCode.Enabled = true;
                                txtInstrName.Enabled = false;
                                cboExpiry.Enabled = false;
                                cboStrike.Enabled = false;
                                cboOptType.Enabled = false;
                                _exchange = "NSEL";
                                _instrumentType = "EQUITIES";
                            }
                            // The BSE equity block differs from the NSE equity pattern in one way:
                            // txtSeries is disabled as well, so only code and symbol stay
                            // editable.
                            if (chkBSEEq.Checked == true)
                            {
                                txtCode.Enabled = true;
                                txtSymbol.Enabled = true;
                                txtSeries.Enabled = false;
                                txtInstrName.Enabled = false;
                                cboExpiry.Enabled = false;
                                cboStrike.Enabled = false;
                                cboOptType.Enabled = false;
                                _exchange = "BSE";
                                _instrumentType = "EQUITIES";
                            }
                            // Futures pattern: instrument name, symbol and expiry are enabled,
                            // while strike and option type stay off because a future has neither.
                            if (chkNSEFut.Checked == true)
                            {
                                txtInstrName.Enabled = true;
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                txtSeries.Enabled = false;
                                txtCode.Enabled = false;
                                cboStrike.Enabled = false;
                                cboOptType.Enabled = false;
                                _exchange = "NSE";
                                _instrumentType = "FUTURES";
                            }
                            if (chkBSEFut.Checked == true)
                            {
                                txtInstrName.Enabled = true;
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                txtSeries.Enabled = false;
                                txtCode.Enabled = false;
                                cboStrike.Enabled = false;
                                cboOptType.Enabled = false;
                                _exchange = "BSE";
                                _instrumentType = "FUTURES";
                            }

                            // Options pattern: the full derivative set is enabled (instrument
                            // name, symbol, expiry, strike, option type), while series and code
                            // are disabled.
                            if (chkNSEOpt.Checked == true)
                            {
                                txtInstrName.Enabled = true;
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                cboStrike.Enabled = true;
                                cboOptType.Enabled = true;
                                txtSeries.Enabled = false;
                                txtCode.Enabled = false;
                                _exchange = "NSE";
                                _instrumentType = "OPTIONS";
                            }
                            if (chkMCXOpt.Checked == true)
                            {

                                txtInstrName.Enabled = true;
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                cboStrike.Enabled = true;
                                cboOptType.Enabled = true;
                                txtSeries.Enabled = false;
                                txtCode.Enabled = false;
                                _exchange = "MCX";
                                _instrumentType = "OPTIONS";
                            }

                            if (chkBSEOpt.Checked == true)
                            {
                                txtInstrName.Enabled = true;
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                cboStrike.Enabled = true;
                                cboOptType.Enabled = true;
                                txtSeries.Enabled = false;
                                txtCode.Enabled = false;
                                _exchange = "BSE";
                                _instrumentType = "OPTIONS";
                            }

                            // The commodity and currency futures blocks leave instrument name
                            // disabled, unlike the NSE/BSE futures blocks. Only symbol and expiry
                            // are editable.
                            if (chkMCXFut.Checked == true)
                            {
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                txtCode.Enabled = false;
                                txtSeries.Enabled = false;
                                txtInstrName.Enabled = false;
                                cboStrike.Enabled = false;
                                cboOptType.Enabled = false;
                                _exchange = "MCX";
                                _instrumentType = "FUTURES";
                            }

                            if (chkCOMNSE.Checked == true)
                            {
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                txtCode.Enabled = false;
                                txtSeries.Enabled = false;
                                txtInstrName.Enabled = false;
                                cboStrike.Enabled = false;
                                cboOptType.Enabled = false;
                                _exchange = "COMNSE";
                                _instrumentType = "FUTURES";
                            }

                            if (chkCOMBSE.Checked == true)
                            {
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                txtCode.Enabled = false;
                                txtSeries.Enabled = false;
                                txtInstrName.Enabled = false;
                                cboStrike.Enabled = false;
                                cboOptType.Enabled = false;
                                _exchange = "COMBSE";
                                _instrumentType = "FUTURES";
                            }

                            // This block, like the MCXSX equity and FO blocks further down, only
                            // enables symbol and sets expiry. Every other field keeps the Enabled
                            // state it already had, including any state set by an earlier matching
                            // block.
                            if (chkACE.Checked == true)
                            {
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                _exchange = "ACE";
                                _instrumentType = "FUTURES";
                            }

                            if (chkNCDEXFut.Checked == true)
                            {
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                txtCode.Enabled = false;
                                txtSeries.Enabled = false;
                                txtInstrName.Enabled = false;
                                cboStrike.Enabled = false;
                                cboOptType.Enabled = false;
                                _exchange = "NCDEX";
                                _instrumentType = "FUTURES";
                            }

                            if (chkNCDEXOpt.Checked == true)
                            {
                                txtInstrName.Enabled = true;
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                cboStrike.Enabled = true;
                                cboOptType.Enabled = true;
                                txtCode.Enabled = false;
                                txtSeries.Enabled = false;
                                _exchange = "NCDEX";
                                _instrumentType = "OPTIONS";
                            }
                            if (chkCDNSEFut.Checked == true)
                            {
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                txtCode.Enabled = false;
                                txtSeries.Enabled = false;
                                txtInstrName.Enabled = false;
                                cboStrike.Enabled = false;
                                cboOptType.Enabled = false;
                                _exchange = "CDNSE";
                                _instrumentType = "FUTURES";
                            }

                            if (chkCDNSEOpt.Checked == true)
                            {
                                txtInstrName.Enabled = true;
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                cboStrike.Enabled = true;
                                cboOptType.Enabled = true;
                                txtCode.Enabled = false;
                                txtSeries.Enabled = false;
                                _exchange = "CDNSE";
                                _instrumentType = "OPTIONS";
                            }
                            if (chkCDBSEFut.Checked == true)
                            {
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                txtCode.Enabled = false;
                                txtSeries.Enabled = false;
                                txtInstrName.Enabled = false;
                                cboStrike.Enabled = false;
                                cboOptType.Enabled = false;
                                _exchange = "CDBSE";
                                _instrumentType = "FUTURES";
                            }

                            if (chkCDBSEOpt.Checked == true)
                            {
                                txtInstrName.Enabled = true;
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                cboStrike.Enabled = true;
                                cboOptType.Enabled = true;
                                txtCode.Enabled = false;
                                txtSeries.Enabled = false;
                                _exchange = "CDBSE";
                                _instrumentType = "OPTIONS";
                            }

                            if (chkMCXSXFut.Checked == true)
                            {
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                txtCode.Enabled = false;
                                txtSeries.Enabled = false;
                                txtInstrName.Enabled = false;
                                cboStrike.Enabled = false;
                                cboOptType.Enabled = false;
                                _exchange = "MCXSX";
                                _instrumentType = "FUTURES";
                            }

                            if (chkMCXSXOpt.Checked == true)
                            {
                                txtInstrName.Enabled = true;
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                cboStrike.Enabled = true;
                                cboOptType.Enabled = true;
                                txtCode.Enabled = false;
                                txtSeries.Enabled = false;
                                _exchange = "MCXSX";
                                _instrumentType = "OPTIONS";
                            }
                            // This equity block turns expiry off but does not enable series or
                            // code, unlike the NSE equity block.
                            if (chkMCXSXEQ.Checked == true)
                            {
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = false;
                                _exchange = "MCXSXEQ";
                                _instrumentType = "EQUITIES";
                            }
                            // The FO futures and options blocks both set _exchange to "MCXSXFO"
                            // and differ only in _instrumentType.
                            if (ckhMCXSXFOFut.Checked == true)
                            {
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                _exchange = "MCXSXFO";
                                _instrumentType = "FUTURES";

                            }
                            if (chkMCXSXFOOpt.Checked == true)
                            {
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                _exchange = "MCXSXFO";
                                _instrumentType = "OPTIONS";

                            }

                        }
                        break;
                    // Every single exchange box routes to the same reset. Changing the exchange
                    // clears any typed contract and returns the radios to "All", so the user has
                    // to choose contract mode again for the new exchange.
                    case "chkBSEEq":
                        SecurityFieldsDisable();
                        break;
                    case "chkNSEEq":
                        SecurityFieldsDisable();
                        break;
                    case "chkOFSNSE":
                        SecurityFieldsDisable();
                        break;
                    case "chkNSELEq":
                        SecurityFieldsDisable();
                        break;
                    case "chkNSEFut":
                        SecurityFieldsDisable();
                        break;
                    case "chkBSEFut":
                        SecurityFieldsDisable();
                        break;
                    case "chkNSEOpt":
                        SecurityFieldsDisable();
                        break;
                    case "chkBSEOpt":
                        SecurityFieldsDisable();
                        break;
                    case "chkMCXFut":
                        SecurityFieldsDisable();
                        break;
                    case "chkACE":
                        SecurityFieldsDisable();
                        break;
                    case "chkNCDEXFut":
                        SecurityFieldsDisable();
                        break;
                    case "chkCDNSEFut":
                        SecurityFieldsDisable();
                        break;
                    case "chkCDBSEFut":
                        SecurityFieldsDisable();
                        break;
                    case "chkCDBSEOpt":
                        SecurityFieldsDisable();
                        break;
                    case "chkCDNSEOpt":
                        SecurityFieldsDisable();
                        break;
                    case "chkMCXSXFut":
                        SecurityFieldsDisable();
                        break;
                    case "chkMCXSXOpt":
                        SecurityFieldsDisable();
                        break;
                    case "chkMCXSXEQ":
                        SecurityFieldsDisable();
                        break;
                    case "ckhMCXSXFOFut":
                        SecurityFieldsDisable();
                        break;
                    case "chkMCXSXFOOpt":
                        SecurityFieldsDisable();
                        break;
                    case "chkMCXOpt":
                        SecurityFieldsDisable();
                        break;
                    case "chkNCDEXOpt":
                        SecurityFieldsDisable();
                        break;
                    case "chkCOMNSE":
                        SecurityFieldsDisable();
                        break;

                    case "chkCOMBSE":
                        SecurityFieldsDisable();
                            break;
                }

            }

            // Callers such as CheckForCheckBoxesChecked ignore this value. It matters only to
            // callers that read the instrument label.
            return _instrument;

        }

        /// <summary>
        /// Disables fifteen exchange boxes and unchecks eighteen. The three MCXSX equity and FO
        /// boxes are unchecked here but not disabled. Used when chkAll takes over the whole
        /// instrument selection.
        /// </summary>
        private void InstrumentTypeDisable()
        {
            chkNSEEq.Enabled = false;
            chkNSEFut.Enabled = false;
            chkNSEOpt.Enabled = false;
            chkBSEEq.Enabled = false;
            chkBSEFut.Enabled = false;
            chkBSEOpt.Enabled = false;
            chkMCXFut.Enabled = false;
            chkNCDEXFut.Enabled = false;
            chkCDNSEFut.Enabled = false;
            chkCDNSEOpt.Enabled = false;
            chkACE.Enabled = false;
            chkMCXSXFut.Enabled = false;
            chkNSELEq.Enabled = false;
            chkCOMNSE.Enabled = false;
            chkCOMBSE.Enabled = false;

            // In WinForms, setting Checked to a new value raises CheckedChanged. Any handler wired
            // to these boxes may therefore run while this method is still clearing them.
            chkNSEEq.Checked = false;
            chkNSEFut.Checked = false;
            chkNSEOpt.Checked = false;
            chkBSEEq.Checked = false;
            chkBSEFut.Checked = false;
            chkBSEOpt.Checked = false;
            chkMCXFut.Checked = false;
            chkNCDEXFut.Checked = false;
            chkCDNSEFut.Checked = false;
            chkCDNSEOpt.Checked = false;
            chkACE.Checked = false;
            chkMCXSXFut.Checked = false;
            chkNSELEq.Checked = false;
            chkMCXSXEQ.Checked = false;
            ckhMCXSXFOFut.Checked = false;
            chkMCXSXFOOpt.Checked = false;
            chkCOMNSE.Checked = false;
            chkCOMBSE.Checked = false;

            // The trader ID is cleared together with the instrument selection. This is the only
            // field outside the instrument boxes that this helper touches.
            txtTraderID.Text = "";
        }

        /// <summary>
        /// Called when multiple instrument types are selected. It forces "All" securities, locks
        /// both radios and the group, order number and sub-broker fields, and clears every text
        /// filter, including client and trader.
        /// </summary>
        private void SecurityGroupDisable()
        {
            // rdbAll is checked before it is disabled, so the form is left in "all securities"
            // mode even though the user can no longer change it.
            rdbAll.Checked = true;
            rdbAll.Enabled = false; ;
            rdbSecurityContract.Enabled = false;
            txtGroup.Enabled = false;
            txtOrderNo.Enabled = false;
            txtSBId.Enabled = false;
            txtClient.Text = string.Empty;
            txtCode.Text = string.Empty;
            txtGroup.Text = string.Empty;
            txtInstrName.Text = string.Empty;
            txtOrderNo.Text = string.Empty;
            txtSBId.Text = string.Empty;
            txtSeries.Text = string.Empty;
            txtSymbol.Text = string.Empty;
            txtTraderID.Text = string.Empty;
            // The combo item lists are cleared first and then their text, so no leftover expiry,
            // strike or option value remains either in the list or in the edit box.
            cboExpiry.Items.Clear();
            cboStrike.Items.Clear();
            cboOptType.Items.Clear();
            cboExpiry.Text = string.Empty;
            cboStrike.Text = string.Empty;
            cboOptType.Text = string.Empty;
            
        }

        /// <summary>
        /// Resets the security criteria to "All" but leaves grpSecurity and both radio buttons
        /// enabled, which lets the user then switch to a specific contract. Unlike
        /// SecurityGroupDisable, the combo item lists are left in place.
        /// </summary>
        private void SecurityFieldsDisable()
        {
            txtSeries.Text = string.Empty;
            txtCode.Text = string.Empty;
            txtInstrName.Text = string.Empty;
            txtSymbol.Text = string.Empty;
            cboExpiry.Text = string.Empty;
            cboStrike.Text = string.Empty;
            cboOptType.Text = string.Empty;
            // Checking rdbAll here can raise its CheckedChanged event. If that event leads back
            // into EnableDisableFields, the "rdbAll" case would also clear the combo lists.
            rdbAll.Checked = true;
            grpSecurity.Enabled = true;
            rdbAll.Enabled = true;
            rdbSecurityContract.Enabled = true;
        }

        /// <summary>
        /// Replays EnableDisableFields once for each box in this list that is currently checked, in
        /// the order written, so the form's enabled state can be rebuilt from the existing
        /// selections. The returned strings are discarded.
        /// </summary>
        private void CheckForCheckBoxesChecked()
        {
            // When two or more boxes are checked, every one of these calls takes the
            // multi-selection branch of EnableDisableFields, so the same reset runs once per
            // checked box.
            if (chkNSEEq.Checked == true)
            {
                EnableDisableFields(chkNSEEq);
            }
            if (chkOFSNSE.Checked == true)
            {
                EnableDisableFields(chkOFSNSE);
            }
            if (chkBSEEq.Checked == true)
            {
                EnableDisableFields(chkBSEEq);
            }
            if (chkNSEFut.Checked == true)
            {
                EnableDisableFields(chkNSEFut);
            }
            if (chkBSEFut.Checked == true)
            {
                EnableDisableFields(chkBSEFut);
            }
            if (chkNSEOpt.Checked == true)
            {
                EnableDisableFields(chkNSEOpt);
            }
            if (chkBSEOpt.Checked == true)
            {
                EnableDisableFields(chkBSEOpt);
            }
            if (chkMCXFut.Checked == true)
            {
               EnableDisableFields(chkMCXFut);
            }
            if (chkACE.Checked == true)
            {
                EnableDisableFields(chkACE);
            }
            if (chkCDNSEFut.Checked == true)
            {
                EnableDisableFields(chkCDNSEFut);
            }
            if (chkCDBSEFut.Checked == true)
            {
                EnableDisableFields(chkCDBSEFut);
            }
            if (chkCDBSEOpt.Checked == true)
            {
                EnableDisableFields(chkCDBSEOpt);
            }
            if (chkCDNSEOpt.Checked == true)
            {
                EnableDisableFields(chkCDNSEOpt);
            }
            if (chkMCXSXFut.Checked == true)
            {
               EnableDisableFields(chkMCXSXFut);
            }
            if (chkMCXSXOpt.Checked == true)
            {
                EnableDisableFields(chkMCXSXOpt);
            }
            if (chkMCXSXEQ.Checked == true)
            {
               EnableDisableFields(chkMCXSXEQ);
            }
            if (ckhMCXSXFOFut.Checked == true)
            {
                EnableDisableFields(ckhMCXSXFOFut);
            }
            if (chkMCXSXFOOpt.Checked == true)
            {
                EnableDisableFields(chkMCXSXFOOpt);
            }
            if (chkMCXOpt.Checked == true)
            {
                EnableDisableFields(chkMCXOpt);
            }
            if (chkNCDEXOpt.Checked == true)
            {
                EnableDisableFields(chkNCDEXOpt);
            }
            if (chkCOMNSE.Checked == true)
            {
                EnableDisableFields(chkCOMNSE);
            }
            if (chkCOMBSE.Checked == true)
            {
                EnableDisableFields(chkCOMBSE);
            }
            
                 
        }

        /// <summary>
        /// Checks only the shape of the string against six patterns, not whether the date exists.
        /// For example "99-99-9999" passes the second pattern and "18-XYZ-2006" passes the third. A
        /// null argument makes Regex.IsMatch throw ArgumentNullException.
        /// </summary>
        private bool IsDateTime(string strDateFormat)
        {

            // to recognize dates such as 2007-09-29
            System.Text.RegularExpressions.Regex regDatetimeVal1 = new System.Text.RegularExpressions.Regex(@"^([0-9]{4,4})-([0-9]{1,2})-([0-9]{1,2})$");

            // to recognize dates such as 11-14-2007
            System.Text.RegularExpressions.Regex regDatetimeVal2 = new System.Text.RegularExpressions.Regex(@"^([0-9]{1,2})-([0-9]{1,2})-([0-9]{4,4})$");

            // to recognize dates such as 18-MAR-2006
            System.Text.RegularExpressions.Regex regDatetimeVal3 = new System.Text.RegularExpressions.Regex(@"^([0-9]{1,2})-([a-zA-Z]{1,3})-([0-9]{4,4})$");

            // to recognize dates such as 18/MAR/2006
            System.Text.RegularExpressions.Regex regDatetimeVal4 = new System.Text.RegularExpressions.Regex(@"^([0-9]{1,2})/([a-zA-Z]{1,3})/([0-9]{4,4})$");

            // to recognize dates such as 18/MAR/2006
            System.Text.RegularExpressions.Regex regDatetimeVal5 = new System.Text.RegularExpressions.Regex(@"^([0-9]{1,2})/([a-zA-Z]{1,3})/([0-9]{2,4})$");

            // to recognize dates such as 5-MAR-2006
            System.Text.RegularExpressions.Regex regDatetimeVal6 = new System.Text.RegularExpressions.Regex(@"^([0-9]{1,2})-([a-zA-Z]{1,3})-([0-9]{2,4})$");

            // The fifth and sixth patterns accept two- to four-digit years, so they also cover
            // every string the fourth and third patterns match. For example "5-MAR-06" is accepted
            // only by the sixth pattern.
            return regDatetimeVal1.IsMatch(strDateFormat) ||
                regDatetimeVal2.IsMatch(strDateFormat) ||
                regDatetimeVal3.IsMatch(strDateFormat) ||
                regDatetimeVal4.IsMatch(strDateFormat) ||
                regDatetimeVal5.IsMatch(strDateFormat) ||
                regDatetimeVal6.IsMatch(strDateFormat);
        }

        /// <summary>
        /// Every change of the Pro/Cli selection re-evaluates the client and sub-broker fields.
        /// </summary>
        private void cboProCli_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableProCli();
        }

        /// <summary>
        /// All failures are caught and passed to ErrorLogger instead of propagating. For example, a
        /// null DealerInfo property used below ends up in the log, and the fields keep whatever
        /// state they had reached.
        /// </summary>
        private void EnableDisableProCli()
        {
            try
            {
                // Clearing the combo's selection also raises SelectedIndexChanged, and with no
                // selected item nothing is changed.
                if (cboProCli.SelectedItem == null)
                {
                    return;
                }

                // The comparison is exact and case-sensitive against the item's ToString. Any
                // other value, including "cli", takes the else branch.
                if (cboProCli.SelectedItem.ToString().Equals("CLI"))
                {
                    // With no instrument boxes counted and chkAll off, only the client can be
                    // entered, and the sub-broker field stays locked.
                    if (chkAll.Checked == false && _count == 0)
                    {
                        txtClient.Enabled = true;
                        txtSBId.Enabled = false;
                    }
                    // This condition is the complement of the one above whenever _count is not
                    // negative. For example, _count = 1 with chkAll off enables both client and
                    // sub-broker.
                    if (_count > 0 || chkAll.Checked == true)
                    {
                        txtClient.Enabled = true;
                        txtSBId.Enabled = true;
                    }

                }
                else
                {
                    // A dealer whose Source is "7" gets the client code filled in from DealerInfo,
                    // and the Pro/Cli combo is locked. The combo is not re-enabled anywhere in
                    // this method.
                    if (EltaDorApplication.DealerInfo.Source == "7")
                    {
                        // Otherwise the active client fills the field only when it is non-empty.
                        // If it is empty, txtClient keeps its current text.
                        txtClient.Text = EltaDorApplication.DealerInfo.ClientCode;
                        cboProCli.Enabled = false;
                    }
                    else if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                    {
                        txtClient.Text = EltaDorApplication.DealerInfo.ActiveClient;
                    }

                    // In every non-CLI case the sub-broker filter is cleared and disabled.
                    txtSBId.Text = "";
                    txtSBId.Enabled = false;
                }
                // This check runs after both branches and can override them. For a dealer whose
                // ClientType is "A", txtClient is disabled even when "CLI" was selected, unless
                // DynamicDealerAllClientsData is true.
                if (ConfigurationService.DynamicDealerAllClientsData == false)
                {
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                    {
                        txtClient.Enabled = false;
                    }
                }

            }
            catch (Exception ex)
            {
                // The suffix "6" is appended to strMessageString and passed along with the
                // method's tag, which sets this catch apart from the form's other error sites.
                ErrorLogger.HandleError("TradeFilterForm_EnableDisableProCli", ex, strMessageString + "6");
            }
        }
    }
}
