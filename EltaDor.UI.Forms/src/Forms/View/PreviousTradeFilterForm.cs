/*
 * Runs a dialog that collects the filter for a previous-trades view and hands it to the
 * PreviousTradeForm instance given to the constructor. The user ticks exchanges in a checked list,
 * and that list drives a panel of instrument checkboxes. Their change handlers keep a running
 * count in _count and enable or lock the contract fields through EnableDisableFields. Pressing Tab
 * after typing an instrument name, code or symbol runs a lookup that fills the contract fields and
 * the expiry, strike and option type combos. These lookups share _exchange, _instrumentType,
 * _htTableDate and the _current values recorded on key presses. Apply validates the input, then
 * SearchCriteria takes a template from QueryBuilder, fills its placeholders and pushes the query
 * and the other settings to the trade window before the dialog closes with OK.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using EltaDor.UI.Utility;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using System.Collections.Generic;
using System.Drawing;
namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// This Form is for filter criteria of Previous trading form.
    /// </summary>
    public class PreviousTradeFilterForm : EltaDor.UI.Forms.Base.BaseForm, IWorkspace
    {
        #region  private variables
        /// <summary>
        /// Exchange code used by the lookups and by InstrumentLeave. It starts as ALL. It is set by
        /// the Security/Contract branch of EnableDisableFields and by
        /// cboInstrName_SelectedIndexChanged, and it is written back on every exchange checkbox
        /// change through the value EnableDisableFields returns.
        /// </summary>
        private string _exchange = "ALL";
        /// <summary>
        /// Instrument type shared by the lookup handlers. It stays empty until a Security/Contract
        /// choice or an instrument name sets it, and InstrumentLeave, CodeLeave and SymbolLeave do
        /// nothing while it is empty. Most tests look only at its first letter, such as F, O or E.
        /// </summary>
        private string _instrumentType = "";
        /// <summary>
        /// Holds the query built by the latest SearchCriteria run. Each Apply rebuilds it from a
        /// fresh QueryBuilder template, so no placeholder text carries over from an earlier run.
        /// </summary>
        private string filterQuery = "";
        /// <summary>
        /// _currentSymbol, _currentSeries, _currentCode and _currentInstrumentName hold field
        /// values recorded on key down and leave events. CodeLeave and SymbolLeave compare the
        /// boxes with them and skip the lookup when nothing changed, so the combos are not reloaded
        /// and reset for the same contract.
        /// </summary>
        private string _currentSymbol = "";
        private string _currentSeries = "";
        private string _currentCode = "";
        private string _currentInstrumentName = "";
        /// <summary>
        /// These three flags gate the SelectedIndexChanged handlers of the expiry, strike and
        /// option type combos. Load turns all three off. SecurityInformationDataSingleInstance
        /// turns them off while it fills the combos and back on afterwards, so filling or selecting
        /// an item does not start a nested lookup.
        /// </summary>
        private bool _expiryDateIndexChange = true;
        private bool _strikePriceIndexChange = true;
        private bool _optionTypeIndexChange = true;
        /// <summary>
        /// Prefix for the error identifiers passed to ErrorLogger.HandleError. Each catch block
        /// appends its own number to it.
        /// </summary>
        private string strMessageString = "Forms.View.PrevioussTradeFilterForm.";
        /// <summary>
        /// This Variable is used to keep count of the CheckBoxes selected
        /// </summary>
        private int _count;
        /// <summary>
        /// The owning trade window. It is stored as object and cast to PreviousTradeForm each time
        /// SearchCriteria pushes a value, so an instance of any other type makes that cast throw
        /// InvalidCastException. SearchCriteria logs that exception and rethrows it to
        /// btnApply_Click.
        /// </summary>
        private object instanceFormName;
        private string strFormName;
        /// <summary>
        /// Set at the end of the first Load. Dates, the All default and the key handlers are then
        /// applied only once per instance, even if Load runs again.
        /// </summary>
        private bool bIsLoaded = false;
        ///This Hash table is to handle Expiry Date and Formatted Expiry Date while loading Date on Masking Drop Down.
        private Hashtable _htTableDate;
        #endregion

        #region  constructor and destructor
        /// <summary>
        ///  construction
        /// </summary>
        public PreviousTradeFilterForm(object formType, string formName)
        {
            // InitializeComponent must run first, because the client check below writes to
            // txtClient and that control is created there.
            InitializeComponent();
            // An A type dealer with an active client starts with that client filled in.
            if (EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A")
          && !string.IsNullOrEmpty(EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient))
            {
                txtClient.Text = EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient;
            }
            // The trade window reference is kept so that SearchCriteria can write the finished
            // filter into it when Apply succeeds.
            instanceFormName = formType;
            strFormName = formName;
        }
        #endregion
        #region directly written Code
        /// <summary>
        /// Hooks the shared numeric key filter to the code and order number boxes. Load calls this
        /// once per instance, behind bIsLoaded, because attaching it a second time would run the
        /// filter twice for every key.
        /// </summary>
        private void AttachNumericKeyPressHandlers()
        {
            // Code and order number accept only numeric keystrokes. The query later relies on the
            // code being digits.
            this.txtCode.KeyPress += new KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.numericTextBox_KeyPress);
            this.txtOrderNo.KeyPress += new KeyPressEventHandler(EltaDor.UI.Utility.CommonUtility.numericTextBox_KeyPress);
        }
        /// <summary>
        /// This function counts the number of CheckBoxes checked in the form
        /// </summary>
        /// <returns>The number of CheckBoxes checked</returns>
        private int FindCheckCount(Control baseContainer)
        {
            // Counts checked CheckBox controls among the direct children of baseContainer; nested
            // containers are not searched. chkAll sits in pnlInstrumentType beside the exchange
            // checkboxes, so it is counted too. For example, chkAll alone gives 1, and chkNSEEq
            // with chkBSEEq gives 2.
            try
            {
                int checkCount;
                checkCount = 0;
                foreach (Control ctrl in baseContainer.Controls)
                {
                    if (ctrl is CheckBox)
                    {
                        CheckBox chk = ((CheckBox)ctrl);
                        if (chk.Checked)
                        {
                            checkCount++;
                        }

                    }
                }


                return checkCount;
            }
            catch
            {
                // Returns -1 on failure. Callers compare with ">= 2" and "== 0", so -1 counts as
                // neither many nor none.
                return -1;
            }
        }
        /// <summary>
        /// This is a common function which handles the changes in the States of all RadioButtons
        /// </summary>
        private void rdbstatechanged(object sender, System.EventArgs e)
        {
            // Wired to the CheckedChanged events of rdbAll and rdbSecurityContract. Switching from
            // one button to the other fires it twice, once for the button losing its check and
            // once for the one gaining it. EnableDisableFields acts only for the button whose
            // Checked is true.
            RadioButton rdb = (RadioButton)sender;

            switch (rdb.Name)
            {
                case "rdbAll":

                    EnableDisableFields(rdbAll);
                    break;

                case "rdbSecurityContract":

                    EnableDisableFields(rdbSecurityContract);
                    // The caret moves to the symbol box, the first field needed for a contract.
                    // The switch tests only the name, so this also runs when rdbSecurityContract
                    // is the button losing its check.
                    txtSymbol.Focus();
                    txtSymbol.Select();
                    break;

                case "rdbBoth":
                case "rdbSell":
                case "rdbBuy":
                    break;

                default:
                    break;

            }
        }
        /// <summary>
        /// This function checks only when any change occurs in the CheckBox
        /// </summary>
        private void chkstatechanged(object sender, System.EventArgs e)
        {
            // The as cast gives null for a sender that is not a CheckBox. Reading its Name then
            // throws, and the catch below logs that instead of letting it escape the event.
            CheckBox chkSender = sender as CheckBox;
            try
            {

                switch (chkSender.Name)
                {
                    // In case the sender is the Market Contract Check Box
                    case "chkAll":
                        // Checking All unchecks and disables every exchange checkbox and locks the
                        // contract radio buttons. Unchecking it goes through EnableDisableFields
                        // to re-enable them.
                        if (chkAll.Checked)
                        {
                            chkNSEEq.Enabled = false;
                            chkFutures.Enabled = false;
                            chkOptions.Enabled = false;
                            chkBSEEq.Enabled = false;
                            chkBSEFut.Enabled = false;
                            chkBSEOpt.Enabled = false;
                            chkMCX.Enabled = false;
                            chkNCDEX.Enabled = false;
                            chkCDNSEFut.Enabled = false;
                            chkCDNSEOpt.Enabled = false;
                            chkCDBSEFut.Enabled = false;
                            chkCOMNSE.Enabled = false;
                            chkMCXSXFut.Enabled = false;
                            chkNSEEq.Checked = false;
                            chkFutures.Checked = false;
                            chkOptions.Checked = false;
                            chkBSEEq.Checked = false;
                            chkBSEFut.Checked = false;
                            chkBSEOpt.Checked = false;
                            chkMCX.Checked = false;
                            chkNCDEX.Checked = false;
                            chkCDNSEFut.Checked = false;
                            chkCDNSEOpt.Checked = false;
                            chkCOMNSE.Checked = false;
                            chkMCXSXFut.Checked = false;
                            chkCOMBSE.Enabled = false;
                            chkCOMBSE.Checked = false;
                            // SecurityFieldsDisable clears the contract fields, but it also checks
                            // rdbAll and enables both radio buttons. The two lines after it must
                            // therefore run later, so that both buttons end up disabled while All
                            // is checked.
                            SecurityFieldsDisable();
                            rdbAll.Enabled = false;
                            rdbSecurityContract.Enabled = false;
                        }
                        else
                        {
                            // Leaving All also clears the exchange order number typed for the
                            // all-exchange filter.
                            txtOrderNo.Text = "";
                            // EnableDisableFields, given chkAll as sender, re-enables every
                            // exchange checkbox and leaves it unchecked when fewer than two boxes
                            // in pnlInstrumentType are checked.
                            EnableDisableFields(chkAll);
                        }
                        break;
                    #region NSE Block
                    // In case the sender is the NSE Equity Check Box
                    case "chkNSEEq":
                        if (chkNSEEq.Checked)
                        {
                            // _count is kept by hand from check and uncheck events and is separate
                            // from FindCheckCount. ValidationForApply reads it to decide whether
                            // contract fields are checked.
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        // _exchange takes the value EnableDisableFields returns. That method
                        // returns "" after an exception, which also clears the exchange.
                        _exchange = EnableDisableFields(chkSender);
                        break;

                    // In case the sender is the NSE Future Check Box
                    case "chkFutures":
                        if (chkFutures.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;

                    // In case the sender is the NSE Options Check Box
                    case "chkOptions":
                        if (chkOptions.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;




                    // In case the sender is the MCXSXEQ Check Box
                    #region MCXSXEQ Block
                    case "chkMCXSXEQ":
                        if (chkMCXSXEQ.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;

                    // In case the sender is the MCXSXFO Check Box
                    case "chkMCXSXFOFut":
                        if (chkMCXSXFOFut.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;



                    // In case the sender is the MCXSXFOOpT Check Box
                    case "chkMCXSXFOOpt":
                        if (chkOptions.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;

                    #endregion

                    // In case the sender is the NCDEX Futures Check Box
                    case "chkNCDEXFut":

                        if (chkNCDEXFut.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;
                    #endregion NSE Block

                    #region BSE Block

                    // In case the sender is the BSE Equity Check Box
                    case "chkBSEEq":
                        if (chkBSEEq.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;

                    // In case the sender is the BSE Futures Check Box
                    case "chkBSEFut":
                        if (chkBSEFut.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;


                    #endregion

                    // In case the sender is the NCDEX Check Box
                    case "chkNCDEX":
                        if (chkNCDEX.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;

                    // In case the sender is the NCDEX Option Check Box
                    case "chkNCDEXOpt":
                        if (chkNCDEXOpt.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;

                    // In case the sender is the BSE Options Check Box
                    case "chkBSEOpt":
                        if (chkBSEOpt.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;

                    // In case the sender is the MCX Check Box
                    case "chkMCX":
                        if (chkMCX.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;

                    // In case the sender is the CDNSE Futures Check Box
                    case "chkCDNSEFut":
                        if (chkCDNSEFut.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;

                    // In case the sender is the CDBSE Futures Check Box
                    case "chkCDBSEFut":
                        if (chkCDBSEFut.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;

                    // In case the sender is the CDNSE Options Check Box
                    case "chkCDNSEOpt":
                        if (chkCDNSEOpt.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;


                    // In case the sender is the MCX Future Check Box
                    case "chkMCXFut":
                        if (chkMCXFut.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;

                    // In case the sender is the MCX Option Check Box
                    case "chkMCXOpt":
                        if (chkMCXOpt.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;

                    // In case the sender is the COMNSE Check Box
                    case "chkCOMNSE":
                        if (chkCOMNSE.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;

                    // In case the sender is the MCXSX Futures Check Box
                    case "chkMCXSXFut":
                        if (chkMCXSXFut.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;
                    // In case the sender is the MCXSX Options Check Box
                    case "chkMCXSXOpt":
                        if (chkMCXSXOpt.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;
                    // In case the sender is the COMBSE Check Box
                    case "chkCOMBSE":
                        if (chkCOMBSE.Checked)
                        {
                            ++_count;
                        }
                        else
                        {
                            --_count;
                        }
                        _exchange = EnableDisableFields(chkSender);
                        break;
                    // In Any other Case there is no operations to be carried out
                    default:
                        break;

                }
                // To check if none of the CheckBoxes in pnlInstrumentType are checked
                // then rdbAll should automatically get checked
                if (_count == 0)
                {
                    // Checking rdbAll here fires rdbstatechanged, which empties and locks the
                    // contract fields. The next two lines then lock both radio buttons, so no
                    // contract can be entered while no exchange is selected.
                    rdbAll.Checked = true;
                    rdbAll.Enabled = false;

                    rdbSecurityContract.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. A failure partway through leaves _count and
                // _exchange as they were at that point.
                EltaDor.Utility.Logging.ErrorLogger.HandleError("PreviousTradeFilterForm_chkstatechanged", ex, strMessageString + "1");
            }
        }

        /// <summary>
        ///Things to be done on Enabling and Disenabling some ctrls on particluar state of Checkbox
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        private string EnableDisableFields(Control ctrl)
        {
            // The count is taken before the try block. FindCheckCount catches its own errors and
            // returns -1, which falls through to the fewer-than-two branch below.
            int checkCount = FindCheckCount(pnlInstrumentType);
            try
            {

                // A single contract cannot belong to two or more instrument types, so the contract
                // fields are cleared and locked and the filter falls back to All.
                if (checkCount >= 2)
                {
                    // rdbAll is disabled while its Checked is forced to true a few lines down, so
                    // the user cannot switch to Security/Contract while several boxes are checked.
                    this.rdbAll.Enabled = false;
                    txtInstrName.Enabled = false;
                    txtCode.Enabled = false;
                    txtSymbol.Enabled = false;
                    txtSeries.Enabled = false;
                    cboExpiry.Enabled = false;
                    cboStrike.Enabled = false;
                    cboOptType.Enabled = false;
                    txtInstrName.Text = "";
                    txtCode.Text = "";
                    txtSymbol.Text = "";
                    txtSeries.Text = "";
                    cboExpiry.Text = "";
                    cboStrike.Text = "";
                    cboOptType.Text = "";
                    cboExpiry.Items.Clear();
                    cboStrike.Items.Clear();
                    cboOptType.Items.Clear();
                    // Checking rdbAll fires rdbstatechanged for both radio buttons, and each of
                    // those events calls this method again. The count is still two or more, so the
                    // nested calls take this same branch. rdbAll is already checked by then and
                    // raises no further event.
                    this.rdbAll.Checked = true;
                    // When chkAll is among the checked boxes, the exchange checkboxes are
                    // unchecked. Each change on a box wired to chkstatechanged lowers _count and
                    // calls back into this method before the contract fields are locked.
                    if (chkAll.Checked)
                    {
                        chkNSEEq.Enabled = false;
                        chkCOMBSE.Enabled = false;
                        chkFutures.Enabled = false;
                        chkOptions.Enabled = false;
                        chkBSEEq.Enabled = false;
                        chkBSEFut.Enabled = false;
                        chkBSEOpt.Enabled = false;
                        chkMCX.Enabled = false;
                        chkNCDEX.Enabled = false;
                        chkCDNSEFut.Enabled = false;
                        chkCDNSEOpt.Enabled = false;
                        chkCDBSEFut.Enabled = false;
                        chkCOMNSE.Enabled = false;
                        chkMCXSXFut.Enabled = false;
                        chkNSEEq.Checked = false;
                        chkCOMBSE.Checked = false;
                        chkFutures.Checked = false;
                        chkOptions.Checked = false;
                        chkBSEEq.Checked = false;
                        chkBSEFut.Checked = false;
                        chkBSEOpt.Checked = false;
                        chkMCX.Checked = false;
                        chkNCDEX.Checked = false;
                        chkCDNSEFut.Checked = false;
                        chkCDNSEOpt.Checked = false;
                        chkCOMNSE.Checked = false;
                        chkMCXSXFut.Checked = false;
                        SecurityFieldsDisable();
                        rdbAll.Enabled = false;
                        rdbSecurityContract.Enabled = false;
                    }
                }
                else
                {
                    // This branch runs only when fewer than two checkboxes are checked.
                    switch (ctrl.Name)
                    {
                        // In case the sender is the Market Contract Check Box
                        case "chkAll":
                            if (chkAll.Checked)
                            {
                                chkNSEEq.Enabled = false;
                                chkCOMBSE.Enabled = false;
                                chkFutures.Enabled = false;
                                chkOptions.Enabled = false;
                                chkBSEEq.Enabled = false;
                                chkBSEFut.Enabled = false;
                                chkBSEOpt.Enabled = false;
                                chkMCX.Enabled = false;
                                chkNCDEX.Enabled = false;
                                chkCDNSEFut.Enabled = false;
                                chkCDNSEOpt.Enabled = false;
                                chkCDBSEFut.Enabled = false;
                                chkCOMNSE.Enabled = false;
                                chkMCXSXFut.Enabled = false;
                                chkMCXSXOpt.Enabled = false;
                                chkNSEEq.Checked = false;
                                chkCOMBSE.Checked = false;
                                chkFutures.Checked = false;
                                chkOptions.Checked = false;
                                chkBSEEq.Checked = false;
                                chkBSEFut.Checked = false;
                                chkBSEOpt.Checked = false;
                                chkMCX.Checked = false;
                                chkNCDEX.Checked = false;
                                chkCDNSEFut.Checked = false;
                                chkCDNSEOpt.Checked = false;
                                chkMCXSXOpt.Checked = false;
                                chkCOMNSE.Checked = false;
                                chkMCXSXFut.Checked = false;
                                // Checking All here disables the whole Security group.
                                // SecurityFieldsDisable, used in the branch above, enables that
                                // group again instead.
                                grpSecurity.Enabled = false;
                            }
                            else
                            {
                                // Unchecking All re-enables every exchange checkbox listed here
                                // and leaves it unchecked, so the exchange choice starts from
                                // nothing.
                                chkNSEEq.Enabled = true;
                                chkCOMBSE.Enabled = true;
                                chkFutures.Enabled = true;
                                chkOptions.Enabled = true;
                                chkBSEEq.Enabled = true;
                                chkBSEFut.Enabled = true;
                                chkBSEOpt.Enabled = true;
                                chkMCX.Enabled = true;
                                chkNCDEX.Enabled = true;
                                chkCDNSEFut.Enabled = true;
                                chkCDNSEOpt.Enabled = true;
                                chkCDBSEFut.Enabled = true;
                                chkCOMNSE.Enabled = true;
                                chkMCXSXFut.Enabled = true;
                                chkMCXSXOpt.Enabled = true;
                                chkNSEEq.Checked = false;
                                chkCOMBSE.Checked = false;
                                chkFutures.Checked = false;
                                chkOptions.Checked = false;
                                chkBSEEq.Checked = false;
                                chkBSEFut.Checked = false;
                                chkBSEOpt.Checked = false;
                                chkMCX.Checked = false;
                                chkNCDEX.Checked = false;
                                chkCDNSEFut.Checked = false;
                                chkCDNSEOpt.Checked = false;
                                chkCOMNSE.Checked = false;
                                chkMCXSXFut.Checked = false;
                                chkMCXSXOpt.Checked = false;
                            }
                            break;

                        // rdbAll takes effect only when it is checked. The contract fields are
                        // then locked and emptied and the combo lists cleared, so no leftover
                        // contract reaches SearchCriteria.
                        case "rdbAll":
                            if (this.rdbAll.Checked)
                            {
                                this.txtInstrName.Enabled = false;
                                this.txtCode.Enabled = false;
                                this.txtSymbol.Enabled = false;
                                this.txtSeries.Enabled = false;
                                this.cboExpiry.Enabled = false;
                                this.cboStrike.Enabled = false;
                                this.cboOptType.Enabled = false;
                                this.txtInstrName.Text = "";
                                this.txtCode.Text = "";
                                this.txtSymbol.Text = "";
                                this.txtSeries.Text = "";
                                this.cboExpiry.Text = "";
                                this.cboStrike.Text = "";
                                this.cboOptType.Text = "";
                                this.cboExpiry.Items.Clear();
                                this.cboStrike.Items.Clear();
                                this.cboOptType.Items.Clear();
                            }
                            break;

                        // Security/Contract enables only the fields that fit the checked
                        // instrument types and sets _exchange and _instrumentType to match. For
                        // example, with only chkFutures checked, the instrument name, symbol and
                        // expiry are enabled, and the pair becomes NSE and FUTURES.
                        case "rdbSecurityContract":
                            if (this.rdbSecurityContract.Checked)
                            {
                                // These checks are not exclusive. When several are true, the last
                                // matching block decides _exchange and _instrumentType.
                                if (chkNSEEq.Checked)
                                {
                                    this.txtSymbol.Enabled = true;
                                    this.txtSeries.Enabled = true;
                                    this.txtCode.Enabled = true;
                                    _exchange = "NSE";
                                    _instrumentType = "EQUITIES";
                                }
                                if (chkBSEEq.Checked)
                                {
                                    this.txtSymbol.Enabled = true;
                                    this.txtCode.Enabled = true;
                                    _exchange = "BSE";
                                    _instrumentType = "EQUITIES";
                                }
                                if (chkCOMBSE.Checked)
                                {
                                    this.txtSymbol.Enabled = true;
                                    this.txtInstrName.Enabled = true;
                                    this.txtCode.Enabled = true;
                                    // COMBSE sets only the exchange. _instrumentType keeps
                                    // whatever value it held before this call.
                                    _exchange = "COMBSE";
                                }

                                if (chkBSEFut.Checked)
                                {
                                    this.txtInstrName.Enabled = true;
                                    this.txtSymbol.Enabled = true;
                                    this.cboExpiry.Enabled = true;
                                    _exchange = "BSE";
                                    _instrumentType = "FUTURES";
                                }

                                if (chkFutures.Checked)
                                {
                                    this.txtInstrName.Enabled = true;
                                    this.txtSymbol.Enabled = true;
                                    this.cboExpiry.Enabled = true;
                                    _exchange = "NSE";
                                    _instrumentType = "FUTURES";
                                }

                                if (chkBSEOpt.Checked)
                                {
                                    this.txtInstrName.Enabled = true;
                                    this.txtSymbol.Enabled = true;
                                    this.cboExpiry.Enabled = true;
                                    this.cboStrike.Enabled = true;
                                    this.cboOptType.Enabled = true;
                                    _exchange = "BSE";
                                    _instrumentType = "OPTIONS";
                                }

                                if (chkOptions.Checked)
                                {
                                    this.txtInstrName.Enabled = true;
                                    this.txtSymbol.Enabled = true;
                                    this.cboExpiry.Enabled = true;
                                    this.cboStrike.Enabled = true;
                                    this.cboOptType.Enabled = true;
                                    _exchange = "NSE";
                                    _instrumentType = "OPTIONS";
                                }
                                // The NCDEX checkbox sets FUTCOM as the type. InstrumentLeave
                                // later turns an NCDEX name of FUTCOM into F and COMDTY into E.
                                if (chkNCDEX.Checked)
                                {
                                    this.txtInstrName.Enabled = true;
                                    this.txtSymbol.Enabled = true;
                                    this.cboExpiry.Enabled = true;
                                    _exchange = "NCDEX";
                                    _instrumentType = "FUTCOM";
                                }
                                if (chkMCX.Checked)
                                {
                                    this.txtInstrName.Enabled = true;
                                    this.txtSymbol.Enabled = true;
                                    this.cboExpiry.Enabled = true;
                                    _exchange = "MCX";
                                    _instrumentType = "FUTURES";
                                }
                                if (chkCDNSEFut.Checked)
                                {
                                    this.txtInstrName.Enabled = true;
                                    this.txtSymbol.Enabled = true;
                                    this.cboExpiry.Enabled = true;
                                    _exchange = "CDNSE";
                                    _instrumentType = "FUTURES";
                                }
                                if (chkCDBSEFut.Checked)
                                {
                                    this.txtInstrName.Enabled = true;
                                    this.txtSymbol.Enabled = true;
                                    this.cboExpiry.Enabled = true;
                                    _exchange = "CDBSE";
                                    _instrumentType = "FUTURES";
                                }
                                if (chkCDNSEOpt.Checked)
                                {
                                    this.txtInstrName.Enabled = true;
                                    this.txtSymbol.Enabled = true;
                                    this.cboExpiry.Enabled = true;
                                    this.cboStrike.Enabled = true;
                                    this.cboOptType.Enabled = true;
                                    _exchange = "CDNSE";
                                    _instrumentType = "OPTIONS";
                                }
                                if (chkCOMNSE.Checked)
                                {
                                    this.txtInstrName.Enabled = true;
                                    this.txtSymbol.Enabled = true;
                                    this.cboExpiry.Enabled = true;
                                    _exchange = "COMNSE";
                                    _instrumentType = "FUTURES";
                                }
                                if (chkMCXSXFut.Checked)
                                {
                                    this.txtInstrName.Enabled = true;
                                    this.txtSymbol.Enabled = true;
                                    this.cboExpiry.Enabled = true;
                                    _exchange = "MCXSX";
                                    _instrumentType = "FUTURES";
                                }
                                if (chkMCXSXOpt.Checked)
                                {
                                    this.txtInstrName.Enabled = true;
                                    this.txtSymbol.Enabled = true;
                                    this.cboExpiry.Enabled = true;
                                    this.cboStrike.Enabled = true;
                                    this.cboOptType.Enabled = true;
                                    _exchange = "MCXSX";
                                    _instrumentType = "OPTIONS";
                                }
                                if (chkMCXFut.Checked)
                                {
                                    this.txtInstrName.Enabled = true;
                                    this.txtSymbol.Enabled = true;
                                    this.cboExpiry.Enabled = true;
                                    _exchange = "MCX";
                                    _instrumentType = "FUTURES";
                                }
                                // MCX options enable the expiry but not the strike or option type.
                                // InstrumentLeave enables those two only when the instrument name
                                // begins with O.
                                if (chkMCXOpt.Checked)
                                {
                                    this.txtInstrName.Enabled = true;
                                    this.txtSymbol.Enabled = true;
                                    this.cboExpiry.Enabled = true;
                                    _exchange = "MCX";
                                    _instrumentType = "OPTIONS";
                                }

                                if (chkNCDEXFut.Checked)
                                {
                                    this.txtInstrName.Enabled = true;
                                    this.txtSymbol.Enabled = true;
                                    this.cboExpiry.Enabled = true;
                                    _exchange = "NCDEX";
                                    _instrumentType = "FUTURES";
                                }
                                if (chkNCDEXOpt.Checked)
                                {
                                    this.txtInstrName.Enabled = true;
                                    this.txtSymbol.Enabled = true;
                                    this.cboExpiry.Enabled = true;
                                    _exchange = "NCDEX";
                                    _instrumentType = "OPTIONS";
                                }

                                // MCXSX
                                if (chkMCXSXEQ.Checked)
                                {
                                    this.txtSymbol.Enabled = true;
                                    this.txtSeries.Enabled = true;
                                    this.txtCode.Enabled = true;
                                    _exchange = "MCXSXEQ";
                                    _instrumentType = "EQUITIES";
                                }
                                if (chkMCXSXFOFut.Checked)
                                {
                                    this.txtInstrName.Enabled = true;
                                    this.txtSymbol.Enabled = true;
                                    this.cboExpiry.Enabled = true;
                                    _exchange = "MCXSXFO";
                                    _instrumentType = "FUTURES";
                                }
                                if (ChkMCXSXFOOpt.Checked)
                                {
                                    this.txtInstrName.Enabled = true;
                                    this.txtSymbol.Enabled = true;
                                    this.cboExpiry.Enabled = true;
                                    this.cboStrike.Enabled = true;
                                    this.cboOptType.Enabled = true;
                                    _exchange = "MCXSXFO";
                                    _instrumentType = "OPTIONS";
                                }


                            }
                            break;
                        // In case the sender is the NSE CheckBox
                        case "chkBSEEq":
                        case "chkCOMBSE":
                        case "chkNSEEq":
                        case "chkNSEFNO":
                        case "chkMCX":
                        case "chkMCXFut":
                        case "chkMCXOpt":
                        case "chkNCDEX":
                        case "chkCDNSE":
                        case "chkCOMNSE":
                        case "chkCDNSEFut":
                        case "chkBSEFut":
                        case "chkFutures":
                        case "chkMCXSXFut":
                        case "chkMCXSXOpt":
                        case "chkNCDEXFut":
                        case "chkNCDEXOpt":
                        case "chkMCXSXEQ":
                        case "chkMCXSXFOFut":
                        case "chkCDBSEFut":
                            // Changing an exchange checkbox resets the contract fields, because
                            // the previous contract belongs to the old exchange.
                            SecurityFieldsDisable();
                            break;
                        default:
                            break;
                    }
                }

                // For a checkbox sender nothing in this method changes _exchange, so
                // chkstatechanged stores back the value it already had. Within this method, only
                // the Security/Contract branch sets a new exchange.
                return _exchange;
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("PreviousTradeFilterForm_chkstatechanged", ex, strMessageString + "2");

            }
            // Reached only after an exception. The caller stores this empty string as the current
            // exchange.
            return "";
        }



        /// <summary>
        /// Leaving the instrument name box records both the name and the code. Later lookups
        /// compare against the values in place when focus moved on.
        /// </summary>
        private void txtInstrName_Leave(object sender, System.EventArgs e)
        {
            _currentInstrumentName = this.txtInstrName.Text.Trim();
            _currentCode = this.txtCode.Text.Trim();
        }

        /// <summary>
        /// KeyDown fires before the pressed key changes the text, so this records the name from
        /// before the edit.
        /// </summary>
        private void txtInstrName_KeyDown(object sender, KeyEventArgs e)
        {
            _currentInstrumentName = this.txtInstrName.Text.Trim();
        }

        /// <summary>
        /// This function Disables the FilterFields of a Security
        /// </summary>
        private void SecurityFieldsDisable()
        {
            // Every contract field is emptied before it is disabled. Checking rdbAll at the end
            // fires rdbstatechanged if rdbAll was not already checked. Both radio buttons and the
            // Security group are then enabled, so a new contract can be chosen.
            txtSeries.Text = string.Empty;
            txtCode.Text = string.Empty;
            txtInstrName.Text = string.Empty;
            txtSymbol.Text = string.Empty;
            cboExpiry.Text = string.Empty;
            cboStrike.Text = string.Empty;
            cboOptType.Text = string.Empty;
            txtSeries.Enabled = false;
            txtCode.Enabled = false;
            txtInstrName.Enabled = false;
            txtSymbol.Enabled = false;
            cboExpiry.Enabled = false;
            cboStrike.Enabled = false;
            cboOptType.Enabled = false;
            this.rdbAll.Checked = true;
            grpSecurity.Enabled = true;
            rdbAll.Enabled = true;
            rdbSecurityContract.Enabled = true;
        }
        /// <summary>
        /// This method performs validation Operations
        /// </summary>
        /// <returns>true in case validation succeeds false otherwise</returns>
        private bool ValidationForApply()
        {

            // Checks run in a fixed order and stop at the first failure, which shows one message
            // box and returns false. The order is client mapping, instrument type, contract
            // fields, dates, then the series lookup.
            try
            {
                // A non-empty client must be mapped before the filter is applied.
                if (!txtClient.Text.Equals(string.Empty))
                {
                    // The using block disposes the data access object whether or not the client is
                    // found.
                    using (EltaDor.DAL.MapClientDAL mapClientDAL = new EltaDor.DAL.MapClientDAL())
                    {
                        if (!mapClientDAL.IsClientIdPresent(txtClient.Text.ToString()))
                        {
                            CommonUtility.ShowMessage("Client Not Mapped!", "",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return false;
                        }
                    }
                }
                // This passes when All is checked or any checkbox in pnlInstrumentType is checked.
                // A -1 from FindCheckCount also passes it.
                if (!chkAll.Checked && FindCheckCount(pnlInstrumentType) == 0)
                {
                    EltaDor.UI.Utility.CommonUtility.ShowMessage("InstrumentType  Required !", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                if (!chkAll.Checked && FindCheckCount(pnlInstrumentType) == 0)
                {
                    EltaDor.UI.Utility.CommonUtility.ShowMessage("Instrument Type Required", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                // Contract field checks apply only when fewer than two exchanges are counted and
                // Security/Contract is chosen.
                if (_count < 2 && rdbSecurityContract.Checked)
                {
                    // For NSE or BSE equity, a symbol with no code is refused, and so is an entry
                    // with neither symbol nor series.
                    if (chkNSEEq.Checked || chkBSEEq.Checked)
                    {
                        if (txtCode.Text.Trim().Length == 0 && txtSymbol.Text.Trim().Length != 0)
                        {
                            EltaDor.UI.Utility.CommonUtility.ShowMessage("Security Code Required", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return false;
                        }
                        if (txtSymbol.Text.Trim().Length == 0 && txtSeries.Text.Trim().Length == 0)
                        {
                            EltaDor.UI.Utility.CommonUtility.ShowMessage("Security Symbol and Series Required", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return false;
                        }
                        if (chkNSEEq.Checked && txtSymbol.Text.Trim().Length == 0 && txtSeries.Text.Trim().Equals(string.Empty) && txtCode.Text.Trim().Equals(string.Empty))
                        {
                            EltaDor.UI.Utility.CommonUtility.ShowMessage("Security Symbol and Series Required", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return false;
                        }
                    }
                    // chkCDNSE needs both an instrument name and a symbol. The MCX, COMNSE and
                    // NCDEX checks below refuse only when symbol and expiry are both empty, so
                    // either one alone is accepted there.
                    if (chkCDNSE.Checked)
                    {
                        if (txtInstrName.Text.Trim().Equals(string.Empty) || txtSymbol.Text.Trim().Equals(string.Empty))
                        {
                            EltaDor.UI.Utility.CommonUtility.ShowMessage("Please Enter Contract Details", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return false;
                        }
                    }
                    if (chkMCX.Checked && txtSymbol.Text.Trim().Equals(string.Empty) && cboExpiry.Text.Trim().Equals(string.Empty))
                    {
                        EltaDor.UI.Utility.CommonUtility.ShowMessage("Please Enter MCX Contract Details", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                    if (chkCOMNSE.Checked && txtSymbol.Text.Trim().Equals(string.Empty) && cboExpiry.Text.Trim().Equals(string.Empty))
                    {
                        EltaDor.UI.Utility.CommonUtility.ShowMessage("Please Enter COMNSE Contract Details", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                    if (chkNCDEX.Checked && txtSymbol.Text.Trim().Equals(string.Empty) && cboExpiry.Text.Trim().Equals(string.Empty))
                    {
                        EltaDor.UI.Utility.CommonUtility.ShowMessage("Please Enter NCDEX Contract Details", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                    // The scrip code checks refuse only when symbol and code are both empty;
                    // either one alone passes.
                    if (chkBSEEq.Checked && txtSymbol.Text.Trim().Equals(string.Empty) && txtCode.Text.Trim().Equals(string.Empty))
                    {
                        EltaDor.UI.Utility.CommonUtility.ShowMessage("Scrip Code Required", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                    if (chkCOMBSE.Checked && txtSymbol.Text.Trim().Equals(string.Empty) && txtCode.Text.Trim().Equals(string.Empty))
                    {
                        EltaDor.UI.Utility.CommonUtility.ShowMessage("Scrip Code Required", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                    if (chkMCXSXEQ.Checked && txtSymbol.Text.Trim().Equals(string.Empty) && txtCode.Text.Trim().Equals(string.Empty))
                    {
                        EltaDor.UI.Utility.CommonUtility.ShowMessage("Scrip Code Required", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }

                // End date must not be later than today, and the start must not be later than the
                // end. Both are compared as full DateTime values, including any time part.
                if (this.dateTimePickerEnd.Value > DateTime.Today)
                {
                    CommonUtility.ShowMessage("End date cannot be greater than Today's date ", "",
                                              MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                // A start later than the end, for example the 10th against the 9th, is refused.
                // Equal values pass, which is the default LoadConstantData sets.
                if (this.dateTimePickerStart.Value > this.dateTimePickerEnd.Value)
                {
                    CommonUtility.ShowMessage("Start Date Cannot be greater than end Date", "",
                                              MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                // The series lookup runs only when the series box is enabled and holds text. The
                // exchange searched is the _exchange value that Security/Contract or the other
                // handlers left.
                if (txtSeries.Enabled && txtSeries.Text != string.Empty)
                {
                    ExternalFields objExternalFields = null;


                    if (!txtCode.Text.Trim().Equals(string.Empty))
                    {
                        // A typed series is confirmed against the lookup. Code is included when
                        // present, otherwise the lookup uses symbol and series. No match clears
                        // the series and blocks Apply.
                        objExternalFields = LookUpService.GetLookUpValue(_exchange, txtCode.Text.Trim(), txtSymbol.Text.Trim(), txtSeries.Text.Trim(), false);
                    }
                    else
                    {
                        objExternalFields = LookUpService.GetLookUpValue(_exchange, null, txtSymbol.Text.Trim(), txtSeries.Text.Trim(), false);
                    }
                    if (objExternalFields == null)
                    {
                        CommonUtility.ShowMessage("Series is Wrong", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txtSeries.Clear();
                        return false;

                    }

                }

                // Reaching here means every check passed. SearchCriteria then reads the same field
                // values to build the query.
                return true;
            }

            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("PreviousTradeFilterForm_ValidationApply", ex, strMessageString + "2");
            }
            // After an exception the error is logged and false is returned, so Apply leaves the
            // dialog open.
            return false;
        }
        /// <summary>
        /// On click of the Apply Button This method will perform essential operations
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            try
            {
                // When validation fails, its message has already been shown, and the dialog stays
                // open with no filter sent.
                if (ValidationForApply())
                {
                    // SearchCriteria rethrows after logging. A failure there skips the next two
                    // lines and is logged again by the catch below, which leaves the dialog open.
                    this.SearchCriteria();
                    // The filter is pushed to the trade window before the dialog closes with OK. A
                    // failed validation leaves the dialog open.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("PreviousTradeFilterForm_btnApply", ex, strMessageString + "4");
            }
        }

        /// <summary>
        /// The heart of the Form where the Search is Performed
        /// </summary>
        private void SearchCriteria()
        {
            try
            {
                // bAll, bJoin and bRadioClicked become the three flags passed to QueryBuilder.
                // int_instrType counts the checked boxes in pnlInstrumentType, with All included.
                string strSymbol = string.Empty;
                string strInstrumentType = "";
                bool bAll = false;
                bool bJoin = false;
                bool bRadioClicked = false;
                int int_instrType = 0;
                // Only checkboxes that are direct children of pnlInstrumentType are read here.
                foreach (Control ctl in pnlInstrumentType.Controls)
                {
                    if (ctl is CheckBox)
                    {
                        // Every checkbox name begins with the three letters "chk", so Substring(3)
                        // leaves the instrument part, for example "chkNSEEq" gives "NSEEq". A
                        // checkbox whose name is shorter than three characters would throw here.
                        string name = ctl.Name.ToString().Substring(3);
                        if (((CheckBox)ctl).Checked)
                        {
                            // The checked names are joined with a leading " & " each time. For
                            // example, NSEEq and Futures give " & NSEEq & Futures". Later tests
                            // use Contains on this string, so one name that is a substring of
                            // another matches both.
                            strInstrumentType = strInstrumentType + " & " + name;
                            // int_instrType counts the same names that are appended, so it equals
                            // the number of " & " pieces in strInstrumentType.
                            int_instrType++;
                        }
                    }
                }

                string stextype = "";
                string txtType = string.Empty;
                // Each exchange token is added at most once, in the fixed order of these tests.
                // For example, NSEEq then Futures gives "NSE,FONSE,".
                if (strInstrumentType.Contains("NSEEq"))
                    stextype = "NSE,";
                // NSEFNO is rewritten from the instrument name. A name containing FUTIDX or FUTSTK
                // gives Futures, one containing OPTIDX or OPTSTK gives Options, and anything else
                // gives "Futures & Options". This happens before the string is passed to
                // QueryBuilder.
                if (strInstrumentType.Contains("Futures") || strInstrumentType.Contains("Options") || strInstrumentType.Contains("NSEFNO"))
                {
                    // FONSE is added for NSE futures or options. The NSEFNO rewrite below changes
                    // only strInstrumentType, not the token list.
                    stextype += "FONSE,";
                    if (this.txtInstrName.Text.Contains("FUTIDX") || this.txtInstrName.Text.Contains("FUTSTK"))
                    {
                        // Replace touches only text containing NSEFNO. Names such as Futures or
                        // Options pass through unchanged.
                        strInstrumentType = strInstrumentType.Replace("NSEFNO", "Futures");
                    }
                    else if (this.txtInstrName.Text.Contains("OPTIDX") || this.txtInstrName.Text.Contains("OPTSTK"))
                    {
                        strInstrumentType = strInstrumentType.Replace("NSEFNO", "Options");
                    }
                    else
                    {
                        strInstrumentType = strInstrumentType.Replace("NSEFNO", "Futures & Options");
                    }
                }
                // MCXSXEQ is added only when its name is present and its checkbox is checked as
                // well.
                if (strInstrumentType.Contains("MCXSXEQ") && chkMCXSXEQ.Checked)
                    stextype += "MCXSXEQ,";
                // && binds tighter than ||, so ChkMCXSXFOOpt being checked adds MCXSXFO on its
                // own, whatever strInstrumentType holds.
                if ((strInstrumentType.Contains("MCXSXFO")) && (chkMCXSXFOFut.Checked) || (ChkMCXSXFOOpt.Checked))
                    stextype += "MCXSXFO,";

                // The same precedence applies here: chkMCXSXOpt alone adds MCXSX.
                // Contains("MCXSX") also matches MCXSXEQ and MCXSXFO names.
                if (strInstrumentType.Contains("MCXSX") && chkMCXSXFut.Checked || chkMCXSXOpt.Checked)
                    stextype += "MCXSX,";
                // "COMBSE" does not contain "BSEEq", so the two BSE tokens stay separate.
                if (strInstrumentType.Contains("BSEEq"))
                    stextype += "BSE,";
                if (strInstrumentType.Contains("COMBSE"))
                    stextype += "COMBSE,";
                // Contains("MCX") also matches every MCXSX name, so MCX is appended only when one
                // of the three MCX checkboxes is actually checked.
                if (strInstrumentType.Contains("MCX"))
                {
                    if ((chkMCXFut.Checked) || chkMCX.Checked || chkMCXOpt.Checked)
                        stextype += "MCX,";
                }

                if (strInstrumentType.Contains("NCDEX"))
                    stextype += "NCDEX,";
                // Contains("CDNSE") matches CDNSE, CDNSEFut and CDNSEOpt, so any of them adds a
                // single CDNSE token.
                if (strInstrumentType.Contains("CDNSE"))
                    stextype += "CDNSE,";
                if (strInstrumentType.Contains("CDBSE"))
                    stextype += "CDBSE,";
                if (strInstrumentType.Contains("COMNSE"))
                    stextype += "COMNSE,";
                // chkAll contributes the name "All", so "& All" is present only when chkAll is
                // checked.
                if (strInstrumentType.Contains("& All"))
                    txtType = "All";
                // Each exchange token is appended with a trailing comma, and the last one is
                // dropped here. For example, "NSE,FONSE," becomes "NSE,FONSE". When nothing was
                // collected, txtType stays as set above, either "All" or empty.
                if (!string.IsNullOrEmpty(stextype) && stextype.Substring(stextype.Length - 1) == ",")
                {
                    txtType = stextype.Remove(stextype.Length - 1);
                }

                ((PreviousTradeForm)instanceFormName).Exchange = txtType;
                if (rdbSecurityContract.Checked)
                {
                    // symbol is assigned only in the non-equity branch below.
                    string symbol;
                    // Plain equity exchanges use the symbol as typed, with no ~O or ~F suffix.
                    // This matches only when exactly one of these exchange tokens was collected,
                    // because txtType is then the whole string.
                    if (txtType.Equals("NSE") || txtType.Equals("BSE") || txtType.Equals("MCXSXEQ"))
                    {
                        // The equity symbol is trimmed but not passed through the lookup mapping.
                        strSymbol = txtSymbol.Text.Trim();
                    }
                    else
                    {
                        // Non-equity symbols go through the lookup mapping first. When it returns
                        // nothing, the typed symbol is used as it stands.
                        symbol = LookUpService.GetMappingEntry(this.txtSymbol.Text);
                        if (string.IsNullOrEmpty(symbol))
                        {
                            symbol = this.txtSymbol.Text;
                        }
                        // An enabled cboStrike marks an option contract here. Its state was set by
                        // the lookups and by the Security/Contract branch.
                        if (cboStrike.Enabled == true)
                        {
                            if (!string.IsNullOrEmpty(cboExpiry.Text))
                            {
                                // For option contracts the symbol is built as
                                // symbol~O:expiry:option type:strike, with the expiry reformatted
                                // to dd-MMM-yy and the strike passed through RemoveZeros. For
                                // example, symbol NIFTY, a parsed expiry of 27 March 2014 and
                                // option type CE give "NIFTY~O:27-Mar-14:CE:" followed by the
                                // strike. The expiry text must parse with Convert.ToDateTime, or
                                // the exception ends SearchCriteria before the filter is handed
                                // over.
                                strSymbol = symbol.Trim() + "~O:" + Convert.ToDateTime(this.cboExpiry.Text.ToString()).ToString("dd-MMM-yy") + ":" + cboOptType.Text + ":" + EltaDor.Utility.ConversionUtility.RemoveZeros(cboStrike.Text);

                            }
                            else
                            {
                                // With no expiry selected, the expiry slot is left empty but both
                                // colons stay, so the positions of option type and strike do not
                                // move, for example "NIFTY~O::CE:" plus the strike.
                                strSymbol = symbol.Trim() + "~O::" + cboOptType.Text + ":" + EltaDor.Utility.ConversionUtility.RemoveZeros(cboStrike.Text);
                            }
                        }

                        else if (!string.IsNullOrEmpty(this.cboExpiry.Text))
                        {
                            // Futures use the shorter form symbol~F:expiry, for example
                            // "GOLD~F:05-Apr-14". There is no option type or strike part.
                            strSymbol = symbol.Trim() + "~F:" + Convert.ToDateTime(this.cboExpiry.Text.ToString()).ToString("dd-MMM-yy");
                        }
                        else
                        {
                            // A futures contract with no expiry keeps the trailing colon,
                            // "GOLD~F:", so the symbol still carries the ~F: marker.
                            strSymbol = symbol.Trim() + "~F:";
                        }
                    }

                }

                // bJoin is set when more than one checkbox was counted, for example NSEEq and
                // BSEEq give 2. Checking All unchecks the other boxes, so All on its own gives 1.
                if (int_instrType > 1)
                {
                    bJoin = true;
                }


                // rdbAll is disabled when two or more boxes are checked, when All is checked, or
                // when _count falls to zero. bRadioClicked is false in those cases. When it is set
                // with rdbAll checked, bAll is set as well.
                if (rdbAll.Enabled && rdbSecurityContract.Checked && !rdbAll.Checked)
                {
                    bRadioClicked = true;
                }
                if (rdbAll.Enabled && !rdbSecurityContract.Checked && rdbAll.Checked)
                {
                    bRadioClicked = true;
                    bAll = true;
                }

                // Only the order number and the client code go to QueryBuilder in this table,
                // under the keys OrderNumber and ClientCode. Each is added only when its box is
                // not blank.
                Hashtable htPreviousTradeTable = new Hashtable();
                if (txtOrderNo.Text.Trim().Length != 0)
                {
                    // The order number is stored as typed, without trimming, both in the table and
                    // on the trade window.
                    htPreviousTradeTable.Add("OrderNumber", txtOrderNo.Text);
                    ((PreviousTradeForm)instanceFormName).OrderNumber = txtOrderNo.Text;
                }
                else
                {
                    ((PreviousTradeForm)instanceFormName).OrderNumber = string.Empty;
                }
                // The test trims only trailing spaces, and the client code goes into the table as
                // typed.
                if (this.txtClient.Text.TrimEnd().Length != 0)
                {
                    htPreviousTradeTable.Add("ClientCode", txtClient.Text);

                }

                // QueryBuilder returns a template holding $Name$ placeholders, which the steps
                // below replace. A placeholder whose field is empty and has no else branch is left
                // in the text.
                filterQuery = QueryBuilder.BuildQuery(strInstrumentType, htPreviousTradeTable, bRadioClicked, bJoin, bAll);
                if (this.txtClient.Text.TrimEnd().Length != 0)
                {
                    // Client text is written into the query only through EscapeFilterValue, so an
                    // embedded quote stays part of the value.
                    filterQuery = filterQuery.Replace("$ClientId$", EscapeFilterValue(this.txtClient.Text));
                }
                // The code is used only while the symbol box is enabled. A code left in the box
                // while the symbol box is disabled does not reach the query.
                if (this.txtCode.Text.TrimEnd().Length != 0 && txtSymbol.Enabled)
                {

                    // The digit test runs on the untrimmed text. "123 " passes the TrimEnd length
                    // check above but fails IsValidNumber because of the space, so it gives -1.
                    if (IsValidNumber(this.txtCode.Text))
                    {
                        filterQuery = filterQuery.Replace("$Code$", this.txtCode.Text);
                    }
                    else
                    {
                        // A code containing any non-digit is replaced by -1 instead of being put
                        // into the query. An empty or disabled code also falls back to -1 below.
                        filterQuery = filterQuery.Replace("$Code$", "-1");
                    }
                }
                else
                {
                    filterQuery = filterQuery.Replace("$Code$", "-1");
                }

                // $InstrumentName$ is replaced only when the name is present and its box enabled.
                // Otherwise the placeholder stays as QueryBuilder returned it.
                if (this.txtInstrName.Text.TrimEnd().Length != 0 && txtInstrName.Enabled)
                {
                    filterQuery = filterQuery.Replace("$InstrumentName$", EscapeFilterValue(this.txtInstrName.Text));
                }
                // $Symbol$ takes the built strSymbol, which carries the ~O or ~F part for
                // derivatives. SetFilterExpression below receives only the plain typed symbol.
                if (this.txtSymbol.Text.TrimEnd().Length != 0 && txtSymbol.Enabled)
                {
                    // The Scrip passed on is the built symbol. Only when the sole exchange is NSE
                    // is the series appended, for example "RELIANCE" plus "EQ" gives "RELIANCEEQ".
                    filterQuery = filterQuery.Replace("$Symbol$", EscapeFilterValue(strSymbol));
                    ((PreviousTradeForm)instanceFormName).Scrip = strSymbol + ((txtType.Equals("NSE")) ? txtSeries.Text.Trim() : "");
                }
                else
                {
                    filterQuery = filterQuery.Replace("$Symbol$", "");
                    ((PreviousTradeForm)instanceFormName).Scrip = null;
                }
                // The series test has no enabled check, so a series left in a disabled box still
                // reaches the query.
                if (this.txtSeries.Text.TrimEnd().Length != 0)
                {
                    filterQuery = filterQuery.Replace("$Series$", EscapeFilterValue(this.txtSeries.Text));
                }
                // The expiry is filled only when the combo is enabled, the date map exists and a
                // date is shown.
                if (cboExpiry.Enabled && _htTableDate != null && !string.IsNullOrEmpty(cboExpiry.Text))
                {

                    // _htTableDate maps the displayed expiry text back to the raw value from the
                    // lookup. Only the part before the first space is put in the query. A
                    // displayed expiry that is missing from the table makes the indexer return
                    // null and ToString throw.
                    int spaceindex = _htTableDate[cboExpiry.Text].ToString().IndexOf(" ");
                    if (spaceindex > 0)
                    {
                        // If the raw expiry holds a space, for example a date followed by a time,
                        // only the date part replaces $ExpiryDate$.
                        filterQuery = filterQuery.Replace("$ExpiryDate$", _htTableDate[cboExpiry.Text].ToString().Substring(0, spaceindex));
                    }
                    else
                    {
                        filterQuery = filterQuery.Replace("$ExpiryDate$", _htTableDate[cboExpiry.Text].ToString());
                    }

                }
                // A strike is used only while the combo is enabled and not blank. It is uppercased
                // and escaped before it is put in.
                if (cboStrike.Enabled && cboStrike.Text.Trim().Length != 0)
                {
                    filterQuery = filterQuery.Replace("$StrikePrice$", EscapeFilterValue(cboStrike.Text.ToUpper()));
                }
                else
                {
                    // With no usable strike, the placeholder becomes "0" so the query still has a
                    // numeric value.
                    filterQuery = filterQuery.Replace("$StrikePrice$", 0.ToString());
                }
                // Option type is escaped and used whenever the combo is enabled, even with no
                // selection, in which case its blank text is put in.
                if (cboOptType.Enabled)
                {
                    filterQuery = filterQuery.Replace("$OptionType$", EscapeFilterValue(cboOptType.Text));
                }
                ((PreviousTradeForm)instanceFormName).FromDate = dateTimePickerStart.Value;
                ((PreviousTradeForm)instanceFormName).ToDate = dateTimePickerEnd.Value;
                if (!string.IsNullOrEmpty(txtOrderNo.Text))
                {
                    ((PreviousTradeForm)instanceFormName).OrderNumber = txtOrderNo.Text;
                }
                else
                {
                    ((PreviousTradeForm)instanceFormName).OrderNumber = string.Empty;
                }

                // An empty client selects the DailyBusiness download type. Any client code selects
                // PreviousTrade and is also passed on as ClientCode.
                if (txtClient.Text.Trim().Equals(string.Empty))
                {
                    ((PreviousTradeForm)instanceFormName).ReportDownloadType = EltaDor.Utility.Enums.ReportDownloadType.DailyBusiness;
                }
                else
                {
                    ((PreviousTradeForm)instanceFormName).ReportDownloadType = EltaDor.Utility.Enums.ReportDownloadType.PreviousTrade;
                    ((PreviousTradeForm)instanceFormName).ClientCode = txtClient.Text;
                }

                //BuySell
                string buySell = string.Empty;
                // The combo items are Buy, Sell and Both in that order. Index 0 maps to "B" with
                // code "1", index 1 to "S" with "2", and anything else, including no selection
                // (-1), to "Both" with "3".
                if (cboBuySell.SelectedIndex == 0)
                {
                    // B, S and Both are passed to SetFilterExpression, while the numeric codes go
                    // to the buysell property of the trade window.
                    buySell = "B";
                    ((PreviousTradeForm)instanceFormName).buysell = "1";
                }
                else if (cboBuySell.SelectedIndex == 1)
                {
                    buySell = "S";
                    ((PreviousTradeForm)instanceFormName).buysell = "2";
                }
                else
                {
                    buySell = "Both";
                    ((PreviousTradeForm)instanceFormName).buysell = "3";
                }

                // exchangeInstType lists the checked names from pnlInstrumentType, separated by
                // spaces. It is trimmed before SetFilterExpression, so "NSEEq BSEEq " arrives as
                // "NSEEq BSEEq".
                String exchangeInstType = string.Empty;
                foreach (Control ctl in pnlInstrumentType.Controls)
                {
                    if (ctl is CheckBox)
                    {
                        string name = ctl.Name.ToString().Substring(3);
                        if (((CheckBox)ctl).Checked)
                        {
                            // '&' is a mnemonic marker only in control text and does not occur in
                            // control names, so this Replace leaves names unchanged. The result is
                            // space separated, for example "NSEEq BSEEq ".
                            exchangeInstType = exchangeInstType + name.Replace('&', ' ') + " ";
                            // Replace runs on the whole accumulated string, so checking MCXFut,
                            // MCXSXFut or NCDEXFut strips every "Fut" collected so far, including
                            // earlier names such as CDNSEFut.
                            if (name.Equals("MCXFut") || name.Equals("MCXSXFut") || name.Equals("NCDEXFut"))
                            {
                                // For example, MCXFut alone becomes "MCX ", and CDNSEFut followed
                                // by NCDEXFut becomes "CDNSE NCDEX ", because CDNSEFut is added to
                                // the panel earlier.
                                exchangeInstType = exchangeInstType.Replace("Fut", "");
                            }
                        }
                    }
                }

                // Any caret left in the built query is removed before it is handed to the trade
                // window.
                if (filterQuery.Contains("^"))
                {
                    // Every caret is removed, wherever it appears in the query text.
                    filterQuery = filterQuery.Replace("^", "");
                }

                ((PreviousTradeForm)instanceFormName).SetFilterExpression(filterQuery, txtSymbol.Text.Trim(), txtSeries.Text.Trim(), exchangeInstType.Trim(), buySell);

            }
            catch (Exception ex)
            {
                // Logs and rethrows, so btnApply_Click sees the failure and does not close with
                // OK. The trade window may already hold values pushed before the failure, such as
                // Exchange.
                EltaDor.Utility.Logging.ErrorLogger.HandleError("PreviousTradeFilterForm_SearchCriteria", ex, strMessageString + "4");
                throw;
            }

        }
        /// <summary>
        /// Doubles single quotes so that the value stays a literal inside the quoted filter expression.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            // Doubles single quotes, for example O'NEIL becomes O''NEIL. Null is returned
            // unchanged.
            return value == null ? value : value.Replace("'", "''");
        }
        /// <summary>
        /// This function will check whether the Input string is a number or not.
        /// </summary>
        /// <param name="Value">the supplied string</param>
        /// <returns> true if the string is numeric false otherwise</returns>
        private bool IsValidNumber(string Value)
        {
            // Returns true only when every character is a digit. An empty string has no characters
            // and also returns true.
            foreach (char chVal in Value)
            {
                if (!Char.IsDigit(chVal))
                {
                    return false;
                }
            }
            return true;

        }
        /// <summary>
        /// On Click of the Cancel Button Exit the Form
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult before Close lets the caller of ShowDialog see Cancel. The
            // designer also marks btnCancel as the form's CancelButton.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        /// <summary>
        /// Both pickers start on yesterday at midnight. The default range therefore covers a single
        /// day and passes the date checks in ValidationForApply.
        /// </summary>
        private void LoadConstantData()
        {
            /// Dates are of 24 hours since last trading day is considered.
            dateTimePickerStart.Value = DateTime.Today.AddDays(-1);
            dateTimePickerEnd.Value = DateTime.Today.AddDays(-1);
        }


        /// <summary>
        /// Things to be done or Set on Form Load
        /// </summary>
        private void PreviousTradeFilterForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                ApplyTheam(this.Name, Application.OpenForms);
                // The exchange list is filled before the defaults below. On a reload it returns
                // early, because its items are already there.
                LoadExchangeList();
                this.backupDefaultValuesoftheForm();
                // The combo handlers are muted at load, so no lookup runs until a name, code or
                // symbol lookup turns them on again.
                _expiryDateIndexChange = false;
                _strikePriceIndexChange = false;
                _optionTypeIndexChange = false;
                // Index 2 is "Both", so trades on either side are shown unless the user changes
                // it.
                this.cboBuySell.SelectedIndex = 2;
                // Load can run again for the same instance. Dates, the All default and the numeric
                // key filters are set only the first time, so the key handlers are not attached
                // twice.
                if (!bIsLoaded)
                {
                    this.LoadConstantData();
                    // Checking chkAll on first load fires chkstatechanged. That handler unchecks
                    // and disables the exchange checkboxes and locks the radio buttons, so the
                    // form opens with an all-exchange filter.
                    this.chkAll.Checked = true;
                    AttachNumericKeyPressHandlers();
                    bIsLoaded = true;
                }
                // C and M client types are fixed to their own client code. The box stays editable
                // only when multi-level clients are configured.
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("C") || EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("M"))
                {
                    if (!EltaDor.Utility.ConfigurationService.MultiLevelClient)
                    {
                        this.txtClient.Enabled = false;
                    }
                    // For C and M types the dealer's own client code is filled in even when the
                    // box stays editable.
                    this.txtClient.Text = EltaDor.Framework.EltaDorApplication.DealerInfo.ClientCode;
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("PreviousTradeFilterForm_Load", ex, strMessageString + "5");
            }
        }

        private void PreviousTradeFilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        private void txtInstrName_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // PreviewKeyDown fires before focus moves, so the lookup runs while the instrument
            // name is still the active field.
            if (e.KeyCode == Keys.Tab)
            {
                this.InstrumentLeave();

            }
        }

        /// <summary>
        /// Checks the typed instrument name against the current exchange and type, then loads the
        /// contract through SecurityInformationDataSingleInstance with OnLoad true. A name that
        /// fails the first-letter and exchange test clears every contract field and puts focus back
        /// in the name box.
        /// </summary>
        private void InstrumentLeave()
        {

            string symbols = null;
            try
            {
                if (!string.IsNullOrEmpty(this._instrumentType))
                {
                    // For other exchanges, a futures type clears strike and option type, and an
                    // options type clears series and code. The name then goes to the lookup.
                    if (!_exchange.Equals("NCDEX"))
                    {
                        // Here _instrumentType holds a word such as FUTURES or OPTIONS, and its
                        // first letter picks the branch. Any other type, such as EQUITIES, leaves
                        // symbols null, so nothing further happens.
                        if (this._instrumentType.StartsWith("F"))
                        {
                            symbols = this.txtInstrName.Text.Trim();
                            cboStrike.Text = "";
                            cboOptType.Text = "";
                        }
                        else if (this._instrumentType.StartsWith("O"))
                        {
                            symbols = this.txtInstrName.Text.Trim();
                            txtSeries.Text = "";
                            txtCode.Text = "";
                        }
                    }
                    else
                    {
                        symbols = txtInstrName.Text.Trim();
                        // NCDEX instrument names set the type letter directly: FUTCOM gives F and
                        // COMDTY gives E. Any other name leaves _instrumentType unchanged.
                        if (symbols.Equals("FUTCOM"))
                        {
                            _instrumentType = "F";
                        }
                        else if (symbols.Equals("COMDTY"))
                        {
                            _instrumentType = "E";
                        }
                    }
                    if (symbols != null)
                    {
                        // Input is accepted when its first letter matches the instrument type or
                        // the exchange is in this list. For example, "OPTIDX" is accepted for type
                        // "OPTIONS" on any exchange. symbols[0] needs at least one character, and
                        // an empty name throws and is logged.
                        if (symbols[0].Equals(_instrumentType.ToCharArray()[0]) || _exchange.Equals("NCDEX") || _exchange.Equals("MCX") || _exchange.Equals("COMNSE")
                            || _exchange.Equals("CDNSE") || _exchange.Equals("NSE") || _exchange.Equals("BSE")
                            || _exchange.Equals("CDBSE") || _exchange.Equals("MCXSX"))
                        {
                            // The trimmed name is written back. Both sides are uppercased in the
                            // next test, so it holds for any non-blank name.
                            txtInstrName.Text = symbols;
                            if (symbols != null && symbols.Trim().Length > 0 && txtInstrName.Text.ToUpper().Equals(symbols.ToUpper()))
                            {
                                // A new date map is created here, because
                                // SecurityInformationDataSingleInstance clears and refills it and
                                // needs a table to exist.
                                _htTableDate = new Hashtable();
                                this.cboExpiry.Enabled = true;
                                bool flagStatus = this.SecurityInformationDataSingleInstance(_exchange,
                                                _instrumentType, null,
                                                null, symbols,
                                                null, null, null, true);
                                if (!flagStatus)
                                {
                                    txtInstrName.Text = string.Empty;
                                    txtSeries.Text = string.Empty;
                                }
                                else
                                {
                                    this.txtSymbol.Focus();
                                }
                                // Strike and option type stay enabled only for instrument names
                                // beginning with O.
                                if (this.txtInstrName.Text.StartsWith("O"))
                                {
                                    this.cboStrike.Enabled = true;
                                    this.cboOptType.Enabled = true;
                                }
                                else
                                {
                                    this.cboStrike.Enabled = false;
                                    this.cboOptType.Enabled = false;
                                }
                            }

                        }
                        else
                        {
                            // A rejected name empties every contract field and combo list, then
                            // returns focus to the name box for another try.
                            this.txtSymbol.Text = string.Empty;
                            this.txtCode.Text = string.Empty;
                            this.txtInstrName.Text = string.Empty;
                            this.txtSeries.Text = string.Empty;
                            this.cboExpiry.Text = string.Empty;
                            this.cboOptType.Text = string.Empty;
                            this.cboStrike.Text = string.Empty;
                            this.cboExpiry.Items.Clear();
                            this.cboOptType.Items.Clear();
                            this.cboStrike.Items.Clear();
                            this.txtInstrName.Focus();
                            this.txtInstrName.Select();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("PreviousTradeFilterForm_InstrumentLeave", ex, strMessageString + "8");
            }
        }

        private void txtCode_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                this.CodeLeave();
            }

        }

        /// <summary>
        /// Runs when Tab leaves the code box and reloads the contract by code. Futures and options
        /// go through SecurityInformationDataSingleInstance with the code alone. Equities go
        /// through SecurityInformationDataEq with code, symbol and series. symbols is reset just
        /// below, so no typed instrument name is passed.
        /// </summary>
        private void CodeLeave()
        {
            string symbols = this.txtInstrName.Text.Trim();
            symbols = "";
            try
            {
                // Nothing happens until an instrument type is set and a code is typed.
                if (this._instrumentType.Length != 0 && this.txtCode.Text.Trim().Length != 0)
                {
                    if (this._instrumentType.StartsWith("F") || this._instrumentType.StartsWith("O"))
                    {
                        // When code and symbol both still equal the values recorded on the last
                        // key press or leave, the lookup is skipped. This avoids reloading and
                        // resetting the combos for an unchanged contract.
                        if (this._currentCode != null && this._currentCode.Trim().Length > 0
                             && this.txtCode.Text.ToUpper().Equals(_currentCode.ToUpper()) && this._currentSymbol != null
                             && this._currentSymbol.Trim().Length > 0 && this.txtSymbol.Text.ToUpper().Equals(_currentSymbol.ToUpper()))
                        {


                        }
                        else
                        {
                            // A new date map is created before the load, because
                            // SecurityInformationDataSingleInstance clears it and relies on it
                            // existing.
                            _htTableDate = new Hashtable();
                            bool flagStatus = this.SecurityInformationDataSingleInstance(_exchange, _instrumentType, this.txtCode.Text.Trim(), symbols, null, null, null, null, true);
                            if (!flagStatus)
                            {
                                txtInstrName.Text = string.Empty;
                                txtSeries.Text = string.Empty;
                            }
                        }
                    }
                    else if (this._instrumentType.StartsWith("E"))
                    {
                        if (this._currentCode != null && this._currentCode.Trim().Length > 0
                            && this.txtCode.Text.ToUpper().Equals(_currentCode.ToUpper()) && this._currentSymbol != null
                            && this._currentSymbol.Trim().Length > 0 && this.txtSymbol.Text.ToUpper().Equals(_currentSymbol.ToUpper()))
                        {


                        }
                        else
                        {
                            // The equity lookup also receives the symbol and series typed so far,
                            // which narrows the match.
                            bool flagStatus = this.SecurityInformationDataEq(_exchange, _instrumentType, this.txtCode.Text.Trim(), this.txtSymbol.Text.Trim(), this.txtSeries.Text.Trim(), symbols, null, null, null);
                            if (!flagStatus)
                            {
                                txtInstrName.Text = string.Empty;
                                txtSeries.Text = string.Empty;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("PreviousTradeFilterForm_codeLeave", ex, strMessageString + "9");
            }
        }

        /// <summary>
        /// Tab runs the symbol lookup before focus moves, while editing keys wipe the contract
        /// first.
        /// </summary>
        private void txtSymbol_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                this.SymbolLeave();
            }
            else if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                // Backspace or Delete in the symbol box clears every contract field, because the
                // other fields were filled from the previous symbol.
                this.ClearFields();
            }
        }
        /// <summary>
        /// Empties the contract fields and combo lists but leaves their enabled state alone, unlike
        /// SecurityFieldsDisable.
        /// </summary>
        private void ClearFields()
        {
            this.txtInstrName.Text = "";
            this.txtCode.Text = "";
            this.txtSymbol.Text = "";
            this.txtSeries.Text = "";
            this.cboExpiry.Items.Clear();
            this.cboExpiry.Text = "";
            this.cboOptType.Items.Clear();
            this.cboOptType.Text = "";
            this.cboStrike.Items.Clear();
            this.cboStrike.Text = "";
        }
        /// <summary>
        /// Loads the contract by symbol when Tab leaves the symbol box. Derivatives and NCDEX use
        /// SecurityInformationDataSingleInstance with OnLoad true, and equities use
        /// SecurityInformationDataEq with symbol and series.
        /// </summary>
        private void SymbolLeave()
        {
            string symbols = txtInstrName.Text.Trim();
            symbols = "";
            try
            {
                if (txtSymbol.Text.Trim().Length != 0 && this._instrumentType.Length != 0)
                {
                    // NCDEX takes the derivative path whatever its type letter.
                    if (this._instrumentType.StartsWith("F") || this._instrumentType.StartsWith("O") || this._exchange.Equals("NCDEX"))
                    {
                        // The lookup is skipped when symbol and series both match what was last
                        // recorded. Both must be non-empty for the skip to apply.
                        if (this._currentSymbol != null && this._currentSymbol.Trim().Length > 0
                            && this.txtSymbol.Text.ToUpper().Equals(_currentSymbol.ToUpper()) && this._currentSeries != null
                            && this._currentSeries.Trim().Length > 0 && this.txtSeries.Text.ToUpper().Equals(_currentSeries.ToUpper()))
                        {
                        }
                        else
                        {
                            string flagtext = string.Empty;
                            // NCDEX is searched by symbol alone, with no instrument-type letter or
                            // name, so a symbol can resolve to either FUTCOM or COMDTY.
                            if (_exchange.Equals("NCDEX"))
                            {
                                symbols = string.Empty;
                                flagtext = string.Empty;
                            }
                            else
                            {
                                flagtext = _instrumentType;
                            }
                            // A new date map is created before every symbol load. symbols is set
                            // to empty on the next line, so no instrument name is passed.
                            _htTableDate = new Hashtable();
                            symbols = "";
                            bool flagStatus = this.SecurityInformationDataSingleInstance(_exchange,
                                                                            flagtext,
                                                                            null, this.txtSymbol.Text.Trim(),
                                                                            symbols, null, null, null, true);
                            // After a fresh load the expiry handler is re-armed so a later manual
                            // expiry change narrows the contract.
                            _expiryDateIndexChange = true;
                            if (!flagStatus)
                            {
                                txtInstrName.Text = string.Empty;
                                txtSeries.Text = string.Empty;
                            }
                        }
                    }
                    else if (this._instrumentType.StartsWith("E"))
                    {

                        if (this._currentSymbol != null && this._currentSymbol.Trim().Length > 0
                             && this.txtSymbol.Text.ToUpper().Equals(_currentSymbol.ToUpper()) && this._currentSeries != null
                            && this._currentSeries.Trim().Length > 0 && this.txtSeries.Text.ToUpper().Equals(_currentSeries.ToUpper()))
                        {


                        }
                        else
                        {
                            // Leaving the series box records it, so an unchanged symbol and series
                            // skip this equity lookup.
                            bool flagStatus = this.SecurityInformationDataEq(_exchange, _instrumentType, null, this.txtSymbol.Text.Trim(), this.txtSeries.Text.Trim(), symbols, null, null, null);
                            if (!flagStatus)
                            {
                                txtInstrName.Text = string.Empty;
                                txtSeries.Text = string.Empty;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("PreviousTradeFilterForm_SymbolLeave", ex, strMessageString + "10");
            }
        }
        private void cboExpiry_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The expiry change lookup runs only for option instruments (names containing OPT)
            // with both name and symbol present.
            if (_expiryDateIndexChange && txtInstrName.Text.Trim().Length > 0 && txtSymbol.Text.Trim().Length > 0 && txtInstrName.Text.Contains("OPT"))
            {
                // OnLoad false narrows the loaded contract by the chosen expiry. Inside the
                // lookup, the displayed expiry is mapped back to its raw value through
                // _htTableDate.
                bool flagStatus = this.SecurityInformationDataSingleInstance(_exchange, _instrumentType, this.txtCode.Text.Trim(), this.txtSymbol.Text, this.txtInstrName.Text, this.cboExpiry.Text, null, null, false);
                if (!flagStatus)
                {
                    txtInstrName.Text = string.Empty;
                    txtSeries.Text = string.Empty;
                }
            }
        }
        /// <summary>
        /// Changing the strike narrows the contract by expiry and strike. Unlike the expiry handler
        /// there is no OPT name test here. Inside the lookup a whole-number strike is shortened,
        /// for example "1500.00" to "1500".
        /// </summary>
        private void cboStrike_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_strikePriceIndexChange && txtInstrName.Text.Trim().Length > 0 && txtSymbol.Text.Trim().Length > 0)
            {
                bool flagStatus = this.SecurityInformationDataSingleInstance(_exchange, _instrumentType, this.txtCode.Text.Trim(), this.txtSymbol.Text, this.txtInstrName.Text, this.cboExpiry.Text, cboStrike.Text, null, false);
                if (!flagStatus)
                {
                    txtInstrName.Text = string.Empty;
                    txtSeries.Text = string.Empty;
                }
            }

        }

        /// <summary>
        /// Changing the option type narrows the contract by expiry, strike and option type
        /// together.
        /// </summary>
        private void cboOptType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_optionTypeIndexChange && txtInstrName.Text.Trim().Length > 0 && txtSymbol.Text.Trim().Length > 0)
            {
                bool flagStatus = this.SecurityInformationDataSingleInstance(_exchange, _instrumentType, this.txtCode.Text.Trim(), this.txtSymbol.Text, this.txtInstrName.Text, this.cboExpiry.Text, this.cboStrike.Text, this.cboOptType.Text, false);
                if (!flagStatus)
                {
                    txtInstrName.Text = string.Empty;
                    txtSeries.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Equity lookup that fills symbol, code and series and clears the derivative combos. On no
        /// match it clears symbol, code and instrument name and returns false.
        /// </summary>
        private bool SecurityInformationDataEq(string Exchange, string InstrumentType, string ScripCode, string Symbol, string Series, string InstrumentName, string ExpiryDate, string StrikePrice, string OptionType)
        {
            // Looks up an equity contract from whichever of code, symbol and series are given.
            // Only the first letter of the type is sent, and the expiry, strike and option type
            // arguments are passed through as given.
            try
            {

                if (InstrumentType != null && InstrumentType.Length > 0)
                {
                    // The lookup takes only the first letter of the instrument type, for example
                    // "EQUITIES" becomes "E".
                    InstrumentType = InstrumentType.Substring(0, 1);
                }

                ExternalFields objExternalFields = EltaDor.Framework.Services.LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, Symbol, Series, "", InstrumentName, ExpiryDate, StrikePrice, OptionType, false);
                if (objExternalFields != null)
                {
                    // A match replaces the typed symbol and code with the record's short name and
                    // token.
                    this.txtSymbol.Text = objExternalFields.GetFieldValue("ShortName").ToString();
                    this.txtCode.Text = objExternalFields.GetFieldValue("TOKEN").ToString();
                    this.txtSeries.Text = objExternalFields.GetFieldValue("SERIES").ToString();
                    // Series is assigned twice, and the value that remains shown is the GROUP
                    // field.
                    this.txtSeries.Text = objExternalFields.GetFieldValue("GROUP").ToString();

                    // The expiry, strike and option type lists are emptied for an equity match.
                    this.cboExpiry.Items.Clear();
                    this.cboOptType.Items.Clear();
                    this.cboStrike.Items.Clear();
                    return true;
                }
                else
                {
                    // With no match the identifying fields are cleared. The series is left to the
                    // callers, which clear it when false comes back.
                    this.txtSymbol.Text = string.Empty;
                    this.txtCode.Text = string.Empty;
                    this.txtInstrName.Text = string.Empty;
                    return false;
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("PreviousTradeFilterForm_SecurityInformationDataEq", ex, strMessageString + "12");
            }
            // Reached after a logged exception, so callers treat a failure as no match.
            return false;

        }

        /// <summary>
        /// Derivative lookup that fills the name, symbol and code, then the expiry, strike and
        /// option type lists. OnLoad true starts a new contract, and false narrows the current one
        /// by the selected combos.
        /// </summary>
        private bool SecurityInformationDataSingleInstance(string Exchange,
        string InstrumentType, string ScripCode, string Symbol,
        string InstrumentName, string ExpiryDate, string StrikePrice, string OptionType, bool OnLoad)
        {
            // instName and instStrike hold combo positions found by IndexOf, where -1 means the
            // value is not listed.
            int instName = 0;
            int instStrike = 0;

            try
            {
                // With OnLoad false the call narrows an already loaded contract. The type is cut
                // to its first letter, a strike ending in .00 loses that part, and the shown
                // expiry is mapped back to its raw value.
                if (OnLoad != true)
                {
                    if (InstrumentType != null && InstrumentType.Trim().Length > 0)
                    {
                        InstrumentType = InstrumentType.Substring(0, 1);
                    }
                    if (StrikePrice != null && StrikePrice.Trim().Length > 0)
                    {
                        string[] strPriceArray = StrikePrice.Split(new char[] { '.' });
                        // The strike must contain a '.', because element 1 is read without a
                        // length check. For example, "1500.00" becomes "1500", while "1500.50" is
                        // kept as is. A strike without a dot throws, the catch below logs it, and
                        // false is returned.
                        if (strPriceArray[1].ToString().Equals("00"))
                        {
                            StrikePrice = strPriceArray[0].ToString();
                        }
                    }
                    if (_htTableDate != null && _htTableDate.Count > 0)
                    {
                        // The combo shows a reformatted expiry, so it is converted back to the raw
                        // lookup value before the search. A text that is not a key gives null and
                        // throws.
                        ExpiryDate = _htTableDate[ExpiryDate].ToString();
                    }
                }
                else
                {
                    if (_htTableDate != null && _htTableDate.Count > 0)
                    {
                        // On a fresh load the old expiry map is emptied so entries from a previous
                        // contract cannot be matched.
                        _htTableDate.Clear();
                    }
                }
                // The first letter of a known instrument name overrides the passed type, for
                // example "OPTSTK" gives "O" and "FUTIDX" gives "F".
                if (InstrumentName != null && InstrumentName.Length > 0)
                {
                    InstrumentType = InstrumentName.Substring(0, 1);
                }
                else if (InstrumentType != null && InstrumentType.Length > 0)
                {
                    // With no name, the passed type is cut to one letter, for example FUTURES to
                    // F. The OnLoad false branch may already have done this.
                    InstrumentType = InstrumentType.Substring(0, 1);
                }


                ExternalFields objExternalFields = null;
                // Compared with SecurityInformationDataEq, the series slot is passed empty here.
                objExternalFields = EltaDor.Framework.Services.LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, Symbol, "", "", InstrumentName, ExpiryDate, StrikePrice, OptionType, false);

                if (objExternalFields != null)
                {
                    // A match overwrites the symbol, code and instrument name boxes with the
                    // record's values. InstrumentName is then reread from the box, so the tests
                    // below use the name from the record.
                    this.txtSymbol.Text = objExternalFields.GetFieldValue("ShortName").ToString();
                    this.txtCode.Text = objExternalFields.GetFieldValue("TOKEN").ToString();
                    this.txtInstrName.Text = objExternalFields.GetFieldValue("INSTRUMENTNAME").ToString();
                    InstrumentName = txtInstrName.Text;

                    this.cboExpiry.Items.Clear();
                    this.cboOptType.Items.Clear();
                    this.cboStrike.Items.Clear();

                    // lstExpiryData stays null for NCDEX COMDTY, and the fill loop below then
                    // skips.
                    List<string> lstExpiryData = null;
                    // NCDEX COMDTY instruments have no expiry, so the list is not fetched and the
                    // combo stays disabled.
                    if (Exchange.Equals("NCDEX") && InstrumentName.Equals("COMDTY"))
                    {
                        cboExpiry.Items.Clear();
                        cboExpiry.Enabled = false;
                    }
                    else
                    {
                        cboExpiry.Enabled = true;
                        // Expiries are fetched for the exchange, the one-letter type and the
                        // symbol just written from the record.
                        lstExpiryData = EltaDor.Framework.Services.LookUpService.GetDistictValues(Exchange, InstrumentType.ToString(), "ExpiryDate", this.txtSymbol.Text, null, -1);

                    }

                    // InstrumentName was read back from a TextBox, whose Text is never null, so
                    // this block runs for every match.
                    if (InstrumentName != null)
                    {
                        // _htTableDate must already exist here. Every caller that passes OnLoad
                        // true creates a new table just before the call, and the other callers
                        // rely on the one left by an earlier load.
                        _htTableDate.Clear();

                        if (lstExpiryData != null)
                        {
                            // Each raw expiry is converted to the ddMMMyyyy form for display. The
                            // display text becomes the key in _htTableDate, with the raw value
                            // stored against it, and values that format the same are listed once.
                            foreach (string itemExpiry in lstExpiryData)
                            {
                                string changeDataValue = DateFormatUtility.ConvertRequiredDateFmt(itemExpiry, "ddMMMyyyy", false);
                                // For NSE and BSE, expiries are listed only for FUT or OPT
                                // instrument names. Other exchanges list every expiry returned.
                                if ((Exchange.Equals("NSE") || Exchange.Equals("BSE")))
                                {
                                    if ((InstrumentName.Contains("FUT") || InstrumentName.Contains("OPT")))
                                    {
                                        if (!this.cboExpiry.Items.Contains(changeDataValue))
                                        {
                                            this.cboExpiry.Items.Add(changeDataValue);
                                            // The map is keyed by the formatted text, but this
                                            // guard checks the raw value. When two raw expiries
                                            // format to the same text, the Items.Contains test
                                            // above keeps the second one out.
                                            if (!_htTableDate.Contains(itemExpiry))
                                            {
                                                _htTableDate.Add(changeDataValue, itemExpiry);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (!this.cboExpiry.Items.Contains(changeDataValue))
                                    {
                                        this.cboExpiry.Items.Add(changeDataValue);
                                        if (!_htTableDate.Contains(itemExpiry))
                                        {
                                            _htTableDate.Add(changeDataValue, itemExpiry);
                                        }
                                    }
                                }
                            }
                        }

                        // Filling and selecting the combos below fires their SelectedIndexChanged
                        // handlers. These flags stop those handlers from starting a new lookup
                        // until the lists are complete.
                        _expiryDateIndexChange = false;
                        _strikePriceIndexChange = false;
                        _optionTypeIndexChange = false;
                        // The expiry of the returned record is selected when it is listed.
                        // Otherwise the first expiry is selected, and when there are none the
                        // combo is disabled.
                        instName = cboExpiry.Items.IndexOf(DateFormatUtility.ConvertRequiredDateFmt(objExternalFields.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false));
                        if (instName > -1)
                        {
                            cboExpiry.SelectedIndex = instName;
                        }
                        else if (cboExpiry.Items.Count > 0)
                        {
                            cboExpiry.SelectedIndex = 0;
                        }
                        else
                        {
                            cboExpiry.Enabled = false;
                        }
                        // Expiry changes made by the user trigger lookups again from here on.
                        // Strike and option type are re-enabled only after their lists are filled,
                        // near the end of this method.
                        _expiryDateIndexChange = true;
                        // Futures clear the code and series. Options clear the code after filling
                        // their lists. COMDTY keeps name and symbol and also clears the code.
                        // Other names keep the code from the record.
                        if (InstrumentName.Contains("FUT"))
                        {
                            this.txtCode.Text = "";
                            this.txtSeries.Text = "";
                        }
                        else if (InstrumentName.Contains("OPT"))
                        {
                            // Strike and option type lists are fetched for the currently selected
                            // expiry. This needs a selected expiry present in _htTableDate, or the
                            // indexer returns null and ToString throws.
                            List<string> lstStrikePriceData = EltaDor.Framework.Services.LookUpService.GetDistictValues(Exchange, InstrumentType.ToString(), "StrikePrice", this.txtSymbol.Text, _htTableDate[this.cboExpiry.Text.ToString()].ToString());
                            // The strike and option type lists are both fetched for the raw value
                            // of the selected expiry, so they follow the expiry chosen above.
                            List<string> lstOptTypeData = EltaDor.Framework.Services.LookUpService.GetDistictValues(Exchange, InstrumentType.ToString(), "OptionType", this.txtSymbol.Text, _htTableDate[this.cboExpiry.Text.ToString()].ToString());

                            // Strikes are listed in the order the lookup returns them, with no
                            // sorting.
                            foreach (string itemStrike in lstStrikePriceData)
                            {
                                // Each strike must convert to double. One bad value throws and
                                // ends the whole load in the catch below.
                                double keyStrikePrice = Convert.ToDouble(itemStrike);

                                // Currency-style exchanges show four decimals and others show two,
                                // for example 62.5 becomes "62.5000" or "62.50". The lookup at
                                // line 1961 must use the same format to find the item.
                                if (Exchange.Equals("CDNSE") || Exchange.Equals("CDBSE") || Exchange.Equals("MCXSX"))
                                {
                                    this.cboStrike.Items.Add(keyStrikePrice.ToString("0.0000"));
                                }
                                else
                                {
                                    this.cboStrike.Items.Add(keyStrikePrice.ToString("0.00"));
                                }
                            }

                            // Option types are listed as returned, with no formatting.
                            foreach (string key in lstOptTypeData)
                            {
                                this.cboOptType.Items.Add(key);
                            }
                            double dblStrikePrice;
                            // The record's strike is selected only when the list is not empty and
                            // the strike parses as a number. A strike that does not parse leaves
                            // the combo with no selection.
                            if (cboStrike.Items.Count > 0 && IsNumber(objExternalFields.GetFieldValue("StrikePrice").ToString(), out dblStrikePrice))
                            {
                                if (Exchange.Equals("CDNSE") || Exchange.Equals("CDBSE") || Exchange.Equals("MCXSX"))
                                {
                                    instStrike = this.cboStrike.Items.IndexOf(dblStrikePrice.ToString("0.0000"));
                                }
                                else
                                {
                                    instStrike = this.cboStrike.Items.IndexOf(dblStrikePrice.ToString("0.00"));
                                }
                                if (instStrike > -1)
                                {
                                    cboStrike.SelectedIndex = instStrike;
                                }
                                else
                                {
                                    // When the record's strike is not listed, the first strike is
                                    // selected instead of leaving the combo empty.
                                    cboStrike.SelectedIndex = 0;
                                }
                            }
                            // IndexOf returns -1 when the option type is not listed, and
                            // SelectedIndex -1 clears the selection.
                            this.cboOptType.SelectedIndex = cboOptType.Items.IndexOf(objExternalFields.GetFieldValue("OPTIONTYPE").ToString());

                            this.txtCode.Text = "";


                        }
                        else if (InstrumentName.Equals("COMDTY"))
                        {
                            // COMDTY writes the name and symbol from the record again and clears
                            // the code.
                            this.txtInstrName.Text = InstrumentName;
                            this.txtSymbol.Text = objExternalFields.GetFieldValue("ShortName").ToString();
                            this.txtCode.Text = "";
                        }



                    }
                    // The strike and option type handlers are turned back on after every
                    // successful load, on the futures and COMDTY paths as well.
                    _strikePriceIndexChange = true;
                    _optionTypeIndexChange = true;
                    // Series does not apply to derivative contracts, so it is cleared on every
                    // successful load.
                    this.txtSeries.Text = "";
                    return true;
                }

                else
                {
                    // With no match the identifying fields and all three combo lists are cleared.
                    // The callers clear the series when they see false.
                    this.txtSymbol.Text = string.Empty;
                    this.txtCode.Text = string.Empty;
                    this.txtInstrName.Text = string.Empty;
                    this.cboExpiry.Items.Clear();
                    this.cboOptType.Items.Clear();
                    this.cboStrike.Items.Clear();
                    return false;
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("PreviousTradeFilterForm_SecurityInformationData", ex, strMessageString + "11");
            }
            // Reached after a logged exception, so callers treat a failure as no match and clear
            // the name and series.
            return false;
        }
        private bool IsNumber(string valueToCheck, out double result)
        {
            try
            {
                result = Convert.ToDouble(valueToCheck);
                return true;
            }
            catch
            {
                result = 0;
                return false;
            }
        }
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown fires before the key changes the text, so this keeps the value from before
            // the edit for the compare in CodeLeave.
            _currentCode = this.txtCode.Text.Trim();
        }
        /// <summary>
        /// Leaving the code box records all three values, so the next Tab in code or symbol
        /// compares against this state.
        /// </summary>
        private void txtCode_Leave(object sender, System.EventArgs e)
        {
            _currentCode = this.txtCode.Text.Trim();
            _currentSymbol = txtSymbol.Text.Trim();
            _currentSeries = txtSeries.Text.Trim();
        }

        /// <summary>
        /// This records the same three values as txtCode_Leave, so leaving either box gives
        /// CodeLeave and SymbolLeave the same starting point.
        /// </summary>
        private void txtSymbol_Leave(object sender, System.EventArgs e)
        {
            _currentCode = this.txtCode.Text.Trim();
            _currentSymbol = txtSymbol.Text.Trim();
            _currentSeries = txtSeries.Text.Trim(); 
        }
        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown records the symbol from before the key is applied, and SymbolLeave compares
            // against it.
            _currentSymbol = this.txtSymbol.Text.Trim();
        }

        /// <summary>
        /// Shift+Tab in the series box moves focus straight back to the symbol box. The series is
        /// then recorded from before the key is applied.
        /// </summary>
        private void txtSeries_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab && e.Shift)
            {
                this.txtSymbol.Focus();
            }
            _currentSeries = txtSeries.Text.Trim();
        }
        private void txtSeries_Leave(object sender, System.EventArgs e)
        {
            _currentCode = this.txtCode.Text.Trim();
            _currentSymbol = txtSymbol.Text.Trim();
            _currentSeries = txtSeries.Text.Trim();
        }
        #region IWorkspace Members

        /// <summary>
        /// This dialog keeps no workspace state, so null is returned.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            return null;
        }

        /// <summary>
        /// Workspace loading needs nothing from this dialog.
        /// </summary>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            //No need to do any thing
        }

        #endregion
        #region not used code
        /// <summary>
        /// The cboProCli key handler swallows Delete, and the KeyPress handler below marks every
        /// character handled, so typing cannot change that combo's text.
        /// </summary>
        private void cboProCli_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cboProCli_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        #endregion
        /// <summary>
        /// KeyPreview is set in the designer, so Escape reaches this handler from any field and
        /// closes the dialog.
        /// </summary>
        private void PreviousTradeFilterForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The cboInstrName handlers record its text the same way the txtInstrName handlers do.
        /// </summary>
        private void cboInstrName_KeyDown(object sender, KeyEventArgs e)
        {
            _currentInstrumentName = this.cboInstrName.Text.Trim();
        }

        private void cboInstrName_Leave(object sender, EventArgs e)
        {
            _currentInstrumentName = this.cboInstrName.Text.Trim();
            _currentCode = this.txtCode.Text.Trim();
        }

        private void cboInstrName_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                this.InstrumentLeave();
            }
        }

        private void cboInstrName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing an instrument name resets symbol, expiry and code, then sets exchange and
            // type. FUT names map to NSE FUTURES, OPT names to NSE OPTIONS, currency futures to
            // CDNSE FUTURES, and index or spot names to CDNSE SPOT.
            this._instrumentType = this.cboInstrName.Text.Trim();
            this.txtSymbol.Text = "";
            // DataSource is cleared before Text, so the expiry text can be emptied even when the
            // combo was bound.
            this.cboExpiry.DataSource = null;
            this.cboExpiry.Text = "";
            this.txtCode.Text = "";
            // Names outside these cases keep the raw combo text as the type and leave _exchange
            // unchanged.
            switch (cboInstrName.Text)
            {
                case "FUTIDX":
                case "FUTSTK":
                    this.txtSymbol.Enabled = true;
                    this.cboExpiry.Enabled = true;
                    txtCode.Enabled = false;
                    txtSeries.Enabled = false;
                    cboStrike.Enabled = false;
                    cboOptType.Enabled = false;
                    this._exchange = "NSE";
                    this._instrumentType = "FUTURES";
                    break;
                case "OPTIDX":
                case "OPTSTK":
                    this.txtSymbol.Enabled = true;
                    this.cboExpiry.Enabled = true;
                    this.cboStrike.Enabled = true;
                    this.cboOptType.Enabled = true;
                    txtSeries.Enabled = false;
                    txtCode.Enabled = false;
                    this._exchange = "NSE";
                    this._instrumentType = "OPTIONS";
                    break;

                case "FUTCUR":
                case "FUTIRD":
                case "FUTIRT":
                    this.txtSymbol.Enabled = true;
                    this.cboExpiry.Enabled = true;
                    this._exchange = "CDNSE";
                    this._instrumentType = "FUTURES";
                    break;
                case "INDEX":
                case "OPTCUR":
                case "UNDCUR":
                case "UNDIRD":
                    this.cboInstrName.Enabled = true;
                    this.txtSymbol.Enabled = true;
                    this.cboExpiry.Enabled = false;
                    this._exchange = "CDNSE";
                    this._instrumentType = "SPOT";
                    break;
                default:
                    break;
            }
        }

        #region Begin code added on 03-12-2010 Pertaining Exchange Code
        private void chkExchangeList_Click(object sender, EventArgs e)
        {
            // Clicking ALL clears every other item, and clicking any other item unchecks ALL at
            // index 0, so ALL and specific exchanges are not both kept.
            if (chkExchangeList.SelectedItem == null)
            {
                return;
            }
            if (chkExchangeList.SelectedItem.ToString().Contains("ALL"))
            {
                // The loop starts at 1, because LoadExchangeList always adds ALL first as item 0.
                for (int counter = 1; counter < chkExchangeList.Items.Count; counter++)
                {
                    chkExchangeList.SetItemChecked(counter, false);
                }
            }
            else
            {
                if (!(chkExchangeList.SelectedItem.ToString().Contains("ALL")))
                {
                    chkExchangeList.SetItemChecked(0, false);
                }
            }


        }

        /// <summary>
        /// Builds comma-separated text from the checked exchange items, or returns ALL. It repaints
        /// the list first. Off the UI thread it calls itself through Invoke, so the control is read
        /// only on its own thread.
        /// </summary>
        private string SelectedExchange()
        {
            chkExchangeList.Refresh();
            string strExchangeList = string.Empty;

            // When called from another thread, the method re-runs on the UI thread through Invoke
            // and returns that result.
            if (chkExchangeList.InvokeRequired)
            {
                SelectExchangeHandler selectExchangeMethodInvoker = new SelectExchangeHandler(SelectedExchange);
                strExchangeList = (string)this.Invoke(selectExchangeMethodInvoker);
            }
            else
            {
                // The ALL test reads SelectedItems, the highlighted items, while the loop reads
                // CheckedItems.
                if (!chkExchangeList.SelectedItems.Contains("ALL"))
                {
                    // Checked items are joined with commas and no trailing comma, for example "NSE
                    // Eq,MCX".
                    for (int Counter = 0; Counter < chkExchangeList.CheckedItems.Count; Counter++)
                    {
                        if (Counter != chkExchangeList.CheckedItems.Count - 1)
                        {
                            strExchangeList = strExchangeList + chkExchangeList.CheckedItems[Counter].ToString() + ",";
                        }
                        else
                        {
                            strExchangeList = strExchangeList + chkExchangeList.CheckedItems[Counter].ToString();
                        }
                    }
                }
                else
                {
                    strExchangeList = "ALL";
                }

            }
            return strExchangeList;
        }
        /// <summary>
        /// Fills chkExchangeList from the dealer's exchange list, with ALL first. Errors are
        /// swallowed, which leaves whatever items were added before the failure.
        /// </summary>
        private void LoadExchangeList()
        {
            try
            {
                // More than one item means the list was already filled on an earlier load, and
                // filling it again would add duplicates.
                if (chkExchangeList.Items.Count > 1)
                {
                    return;
                }
                chkExchangeList.Items.Clear();
                chkExchangeList.Items.Add("ALL");
                // Checking chkAll here fires chkstatechanged when it was not already checked. That
                // disables the exchange checkboxes before the list is filled.
                chkAll.Checked = true;
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList != null)
                {
                    for (int iCnt = 0; iCnt < EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Count; iCnt++)
                    {
                        // Exchange codes are shown under display names, for example FONSE appears
                        // as "NSE FNO". The change handler matches on these display texts, so both
                        // must change together.
                        if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList[iCnt].ToString() == "FONSE")
                        {
                            chkExchangeList.Items.Add("NSE FNO");
                        }
                        else if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList[iCnt].ToString() == "FOBSE")
                        {
                            chkExchangeList.Items.Add("BSE FNO");
                        }
                        else if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList[iCnt].ToString() == "COMBSE")
                        {
                            chkExchangeList.Items.Add("COMBSE");
                        }
                        else if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList[iCnt].ToString() == "NSE")
                        {
                            chkExchangeList.Items.Add("NSE Eq");
                        }
                        else if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList[iCnt].ToString() == "BSE")
                        {
                            chkExchangeList.Items.Add("BSE Eq");
                        }
                        else if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList[iCnt].ToString() == "CDNSE")
                        {
                            chkExchangeList.Items.Add("CDNSE FNO");
                        }
                        else if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList[iCnt].ToString() == "CDBSE")
                        {
                            chkExchangeList.Items.Add("CDBSE FNO");
                        }
                        else if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList[iCnt].ToString() == "MCXSX")
                        {
                            chkExchangeList.Items.Add("MCXSX");
                        }
                        else if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList[iCnt].ToString() == "MCX")
                        {
                            chkExchangeList.Items.Add("MCX");
                        }
                        else if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList[iCnt].ToString() == "NCDEX")
                        {
                            chkExchangeList.Items.Add("NCDEX");
                        }
                        else if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList[iCnt].ToString().ToUpper().Trim().Equals("OFSNSE"))
                        {

                        }
                        else
                        {
                            // Any other code is listed under its own text. OFSNSE, compared after
                            // trimming and uppercasing, is the one code left out.
                            chkExchangeList.Items.Add(Convert.ToString(EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList[iCnt]));
                        }

                    }
                }
                // ALL starts checked, which matches chkAll being checked just above.
                chkExchangeList.SetItemChecked(0, true);
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Wired to SelectedIndexChanged of chkExchangeList, it copies the checked list onto the
        /// exchange checkboxes. It builds colon-prefixed text from the checked items, then sets
        /// each checkbox to match. Each change fires chkstatechanged, which updates _count and the
        /// contract fields.
        /// </summary>
        private void chkExchangeList_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                chkExchangeList.Refresh();
                string strExchangeList = string.Empty;

                if (chkExchangeList.InvokeRequired)
                {
                    SelectExchangeHandler selectExchangeMethodInvoker = new SelectExchangeHandler(SelectedExchange);
                    strExchangeList = (string)this.Invoke(selectExchangeMethodInvoker);
                }
                else
                {
                    // For example, NSE Eq and MCX checked give ":NSE Eq:MCXFut".
                    if (!chkExchangeList.CheckedItems.Contains("ALL"))
                    {
                        for (int Counter = 0; Counter < chkExchangeList.CheckedItems.Count; Counter++)
                        {
                            if (chkExchangeList.CheckedItems[Counter].ToString().Equals("MCX"))
                            {
                                // Each checked item is prefixed with ':' so the Contains tests
                                // below match whole names, for example ":NSE Eq". MCX becomes
                                // ":MCXFut" so it is not confused with ":MCXSX". The MCXSX
                                // test below looks for ":MCXSX:", so ":MCXSXEQ" and ":MCXSXFO"
                                // do not match it.
                                strExchangeList = strExchangeList + ":" + chkExchangeList.CheckedItems[Counter].ToString() + "Fut";
                            }
                            else
                            {
                                strExchangeList = strExchangeList + ":" + chkExchangeList.CheckedItems[Counter].ToString();
                            }
                        }
                    }
                    else
                    {
                        strExchangeList = ":ALL";
                    }

                }

                // Syncs chkAll with the ALL item. Each checkbox is set only when its state
                // differs, because every change fires chkstatechanged and moves _count.
                if (!strExchangeList.Contains(":ALL"))
                {
                    if (chkAll.Checked)
                    {
                        chkAll.Checked = false;

                    }
                }
                else
                {
                    if (!chkAll.Checked)
                    {
                        chkAll.Checked = true;
                    }
                }

                // CDNSE FNO drives only the CDNSE futures checkbox, and CDBSE FNO below drives
                // only the CDBSE futures checkbox.
                if (strExchangeList.Contains(":CDNSE FNO"))
                {
                    if (!chkCDNSEFut.Checked)
                    {
                        chkCDNSEFut.Checked = true;
                    }
                }
                else
                {
                    if (chkCDNSEFut.Checked)
                    {
                        chkCDNSEFut.Checked = false;
                    }
                }
                if (strExchangeList.Contains(":CDBSE FNO"))
                {
                    if (!chkCDBSEFut.Checked)
                    {
                        chkCDBSEFut.Checked = true;
                    }
                }
                else
                {
                    if (chkCDBSEFut.Checked)
                    {
                        chkCDBSEFut.Checked = false;
                    }
                }

                if (strExchangeList.Contains(":NSE Eq"))
                {
                    if (!chkNSEEq.Checked)
                    {
                        chkNSEEq.Checked = true;
                    }
                }
                else
                {
                    if (chkNSEEq.Checked)
                    {
                        chkNSEEq.Checked = false;
                    }
                }

                // NSE FNO drives chkFutures, and BSE FNO below drives chkBSEFut.
                if (strExchangeList.Contains(":NSE FNO"))
                {
                    if (!chkFutures.Checked)
                    {
                        chkFutures.Checked = true;
                    }
                }
                else
                {
                    if (chkFutures.Checked)
                    {
                        chkFutures.Checked = false;
                    }
                }
                if (strExchangeList.Contains(":BSE Eq"))
                {
                    if (!chkBSEEq.Checked)
                    {
                        chkBSEEq.Checked = true;
                    }
                }
                else
                {
                    if (chkBSEEq.Checked)
                    {
                        chkBSEEq.Checked = false;
                    }
                }
                if (strExchangeList.Contains(":BSE FNO"))
                {
                    if (!chkBSEFut.Checked)
                    {
                        chkBSEFut.Checked = true;
                    }
                }
                else
                {
                    if (chkBSEFut.Checked)
                    {
                        chkBSEFut.Checked = false;
                    }
                }

                if (strExchangeList.Contains(":COMBSE"))
                {
                    if (!chkCOMBSE.Checked)
                    {
                        chkCOMBSE.Checked = true;
                    }
                }
                else
                {
                    if (chkCOMBSE.Checked)
                    {
                        chkCOMBSE.Checked = false;
                    }
                }

                if (strExchangeList.Contains(":MCXFut"))
                {
                    if (!chkMCXFut.Checked)
                    {
                        chkMCXFut.Checked = true;
                    }
                }
                else
                {
                    if (chkMCXFut.Checked)
                    {
                        chkMCXFut.Checked = false;
                    }
                }
                // Contains(":NCDEX") drives only the NCDEX futures checkbox.
                if (strExchangeList.Contains(":NCDEX"))
                {
                    if (!chkNCDEXFut.Checked)
                    {
                        chkNCDEXFut.Checked = true;
                    }
                }
                else
                {
                    if (chkNCDEXFut.Checked)
                    {
                        chkNCDEXFut.Checked = false;
                    }
                }
                // For example, a text ending in ":MCXSX" becomes ":MCXSX:" and matches, while
                // ":MCXSXEQ" becomes ":MCXSXEQ:" and does not.
                if ((strExchangeList + ":").Contains(":MCXSX:"))
                {
                    if (!chkMCXSXFut.Checked)
                    {
                        chkMCXSXFut.Checked = true;
                    }
                }
                else
                {
                    if (chkMCXSXFut.Checked)
                    {
                        chkMCXSXFut.Checked = false;
                    }
                }

                if (strExchangeList.Contains(":COMNSE"))
                {
                    if (!chkCOMNSE.Checked)
                    {
                        chkCOMNSE.Checked = true;
                    }
                }
                else
                {
                    if (chkCOMNSE.Checked)
                    {
                        chkCOMNSE.Checked = false;
                    }
                }

                if (strExchangeList.Contains(":MCXSXEQ"))
                {
                    if (!chkMCXSXEQ.Checked)
                    {
                        chkMCXSXEQ.Checked = true;
                    }
                }
                else
                {
                    if (chkMCXSXEQ.Checked)
                    {
                        chkMCXSXEQ.Checked = false;
                    }
                }

                if (strExchangeList.Contains(":MCXSXFO"))
                {
                    if (!chkMCXSXFOFut.Checked)
                    {
                        chkMCXSXFOFut.Checked = true;
                    }
                }
                else
                {
                    if (chkMCXSXFOFut.Checked)
                    {
                        chkMCXSXFOFut.Checked = false;
                    }
                }
            }
            catch
            {

            }
        }
        #endregion


        //On Form Activated
        private void PreviousTradeFilterForm_Activated(object sender, EventArgs e)
        {
            // Focus goes to the client box each time the dialog becomes active.
            this.txtClient.Focus();
        }

        #region GeneratedCode

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true; the base class then releases the
            // form itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer setup that creates the controls, places them in their groups and panels, and
        /// wires the handlers used above. The exchange checkboxes that react to changes are wired
        /// to chkstatechanged here. chkExchangeList uses CheckOnClick, so a single click toggles an
        /// item.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkNCDEX = new System.Windows.Forms.CheckBox();
            this.chkBSEEq = new System.Windows.Forms.CheckBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.cboStrike = new System.Windows.Forms.ComboBox();
            this.txtSeries = new System.Windows.Forms.TextBox();
            this.cboOptType = new System.Windows.Forms.ComboBox();
            this.grpOther = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.lblClient = new System.Windows.Forms.Label();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.rdbSecurityContract = new System.Windows.Forms.RadioButton();
            this.rdbAll = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblOptType = new System.Windows.Forms.Label();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblExpiry = new System.Windows.Forms.Label();
            this.lblSeries = new System.Windows.Forms.Label();
            this.lblInstrName = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtInstrName = new System.Windows.Forms.TextBox();
            this.cboExpiry = new System.Windows.Forms.ComboBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.cboInstrName = new System.Windows.Forms.ComboBox();
            this.pnlInstrumentType = new System.Windows.Forms.TableLayoutPanel();
            this.chkMCXSXOpt = new System.Windows.Forms.CheckBox();
            this.chkNSEEq = new System.Windows.Forms.CheckBox();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.chkMCX = new System.Windows.Forms.CheckBox();
            this.chkCDNSE = new System.Windows.Forms.CheckBox();
            this.chkCOMBSE = new System.Windows.Forms.CheckBox();
            this.chkCDNSEFut = new System.Windows.Forms.CheckBox();
            this.chkCDBSEFut = new System.Windows.Forms.CheckBox();
            this.chkCOMNSE = new System.Windows.Forms.CheckBox();
            this.chkMCXSXFut = new System.Windows.Forms.CheckBox();
            this.chkCDNSEOpt = new System.Windows.Forms.CheckBox();
            this.chkBSEFut = new System.Windows.Forms.CheckBox();
            this.chkBSEOpt = new System.Windows.Forms.CheckBox();
            this.chkMCXFut = new System.Windows.Forms.CheckBox();
            this.chkMCXOpt = new System.Windows.Forms.CheckBox();
            this.chkNCDEXFut = new System.Windows.Forms.CheckBox();
            this.chkNCDEXOpt = new System.Windows.Forms.CheckBox();
            this.chkFutures = new System.Windows.Forms.CheckBox();
            this.chkOptions = new System.Windows.Forms.CheckBox();
            this.chkMCXSXEQ = new System.Windows.Forms.CheckBox();
            this.chkMCXSXFOFut = new System.Windows.Forms.CheckBox();
            this.ChkMCXSXFOOpt = new System.Windows.Forms.CheckBox();
            this.grpInstrType = new System.Windows.Forms.GroupBox();
            this.chkExchangeList = new System.Windows.Forms.CheckedListBox();
            this.grpSecurity = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.grpOther.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pnlInstrumentType.SuspendLayout();
            this.grpInstrType.SuspendLayout();
            this.grpSecurity.SuspendLayout();
            this.SuspendLayout();
            this.chkNCDEX.AutoSize = true;
            this.chkNCDEX.Location = new System.Drawing.Point(-38, -6);
            this.chkNCDEX.Name = "chkNCDEX";
            this.chkNCDEX.Size = new System.Drawing.Size(1, 1);
            this.chkNCDEX.TabIndex = 8;
            this.chkNCDEX.Text = "NCDEX";
            this.chkNCDEX.UseVisualStyleBackColor = true;
            this.chkNCDEX.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.chkBSEEq.AutoSize = true;
            this.chkBSEEq.Location = new System.Drawing.Point(-19, 3);
            this.chkBSEEq.Name = "chkBSEEq";
            this.chkBSEEq.Size = new System.Drawing.Size(1, 1);
            this.chkBSEEq.TabIndex = 4;
            this.chkBSEEq.Text = "&Bse Eq";
            this.chkBSEEq.UseVisualStyleBackColor = true;
            this.chkBSEEq.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(151, 15);
            this.txtSymbol.MaxLength = 12;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(93, 20);
            this.txtSymbol.TabIndex = 5;
            this.txtSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyDown);
            this.txtSymbol.Leave += new System.EventHandler(this.txtSymbol_Leave);
            this.txtSymbol.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSymbol_PreviewKeyDown);
            this.cboStrike.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStrike.FormattingEnabled = true;
            this.cboStrike.Location = new System.Drawing.Point(375, 15);
            this.cboStrike.Name = "cboStrike";
            this.cboStrike.Size = new System.Drawing.Size(58, 21);
            this.cboStrike.TabIndex = 11;
            this.cboStrike.SelectedIndexChanged += new System.EventHandler(this.cboStrike_SelectedIndexChanged);
            this.txtSeries.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSeries.Location = new System.Drawing.Point(250, 15);
            this.txtSeries.MaxLength = 2;
            this.txtSeries.Name = "txtSeries";
            this.txtSeries.Size = new System.Drawing.Size(36, 20);
            this.txtSeries.TabIndex = 7;
            this.txtSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSeries_KeyDown);
            this.txtSeries.Leave += new System.EventHandler(this.txtSeries_Leave);
            this.cboOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptType.FormattingEnabled = true;
            this.cboOptType.Location = new System.Drawing.Point(442, 15);
            this.cboOptType.Name = "cboOptType";
            this.cboOptType.Size = new System.Drawing.Size(51, 21);
            this.cboOptType.TabIndex = 13;
            this.cboOptType.SelectedIndexChanged += new System.EventHandler(this.cboOptType_SelectedIndexChanged);
            this.grpOther.Controls.Add(this.label2);
            this.grpOther.Controls.Add(this.cboBuySell);
            this.grpOther.Controls.Add(this.label1);
            this.grpOther.Controls.Add(this.dateTimePickerEnd);
            this.grpOther.Controls.Add(this.dateTimePickerStart);
            this.grpOther.Controls.Add(this.lblDate);
            this.grpOther.Controls.Add(this.txtClient);
            this.grpOther.Controls.Add(this.lblClient);
            this.grpOther.Controls.Add(this.txtOrderNo);
            this.grpOther.Location = new System.Drawing.Point(6, 167);
            this.grpOther.Name = "grpOther";
            this.grpOther.Size = new System.Drawing.Size(612, 51);
            this.grpOther.TabIndex = 6;
            this.grpOther.TabStop = false;
            this.grpOther.Text = "Other";
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(1, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "B/S";
            this.cboBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.Items.AddRange(new object[] {
            "Buy",
            "Sell",
            "Both"});
            this.cboBuySell.Location = new System.Drawing.Point(27, 15);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(46, 21);
            this.cboBuySell.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(196, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Ex. Order No.";
            this.dateTimePickerEnd.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(525, 15);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(84, 20);
            this.dateTimePickerEnd.TabIndex = 8;
            this.dateTimePickerEnd.Value = new System.DateTime(2007, 3, 23, 0, 0, 0, 0);
            this.dateTimePickerStart.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStart.Location = new System.Drawing.Point(440, 15);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(84, 20);
            this.dateTimePickerStart.TabIndex = 7;
            this.dateTimePickerStart.Value = new System.DateTime(2007, 3, 23, 0, 0, 0, 0);
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(410, 19);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(30, 13);
            this.lblDate.TabIndex = 6;
            this.lblDate.Text = "&Date";
            this.txtClient.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClient.Location = new System.Drawing.Point(104, 15);
            this.txtClient.MaxLength = 16;
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(91, 20);
            this.txtClient.TabIndex = 3;
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(72, 19);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(33, 13);
            this.lblClient.TabIndex = 2;
            this.lblClient.Text = "&Client";
            this.txtOrderNo.Location = new System.Drawing.Point(267, 15);
            this.txtOrderNo.MaxLength = 25;
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Size = new System.Drawing.Size(145, 20);
            this.txtOrderNo.TabIndex = 5;
            this.rdbSecurityContract.Location = new System.Drawing.Point(43, 17);
            this.rdbSecurityContract.Name = "rdbSecurityContract";
            this.rdbSecurityContract.Size = new System.Drawing.Size(68, 33);
            this.rdbSecurityContract.TabIndex = 1;
            this.rdbSecurityContract.TabStop = true;
            this.rdbSecurityContract.Text = "&Security/\r\nContract";
            this.rdbSecurityContract.UseVisualStyleBackColor = true;
            this.rdbSecurityContract.CheckedChanged += new System.EventHandler(this.rdbstatechanged);
            this.rdbAll.Checked = true;
            this.rdbAll.Location = new System.Drawing.Point(6, 19);
            this.rdbAll.Name = "rdbAll";
            this.rdbAll.Size = new System.Drawing.Size(36, 29);
            this.rdbAll.TabIndex = 0;
            this.rdbAll.TabStop = true;
            this.rdbAll.Text = "&All";
            this.rdbAll.UseVisualStyleBackColor = true;
            this.rdbAll.CheckedChanged += new System.EventHandler(this.rdbstatechanged);
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel2.Controls.Add(this.cboStrike, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtSeries, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtSymbol, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblOptType, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblStrikePrice, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblExpiry, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblSeries, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblInstrName, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCode, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblSymbol, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtInstrName, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cboExpiry, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.cboOptType, 6, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtCode, 1, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(107, 14);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(503, 36);
            this.tableLayoutPanel2.TabIndex = 2;
            this.lblOptType.AutoSize = true;
            this.lblOptType.Location = new System.Drawing.Point(442, 0);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(51, 12);
            this.lblOptType.TabIndex = 12;
            this.lblOptType.Text = "&Opt.Type";
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.Location = new System.Drawing.Point(375, 0);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(61, 12);
            this.lblStrikePrice.TabIndex = 10;
            this.lblStrikePrice.Text = "Stri&ke Price";
            this.lblExpiry.AutoSize = true;
            this.lblExpiry.Location = new System.Drawing.Point(292, 0);
            this.lblExpiry.Name = "lblExpiry";
            this.lblExpiry.Size = new System.Drawing.Size(61, 12);
            this.lblExpiry.TabIndex = 8;
            this.lblExpiry.Text = "E&xpiry Date";
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(250, 0);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(36, 12);
            this.lblSeries.TabIndex = 6;
            this.lblSeries.Text = "S&eries";
            this.lblInstrName.AutoSize = true;
            this.lblInstrName.Location = new System.Drawing.Point(3, 0);
            this.lblInstrName.Name = "lblInstrName";
            this.lblInstrName.Size = new System.Drawing.Size(58, 12);
            this.lblInstrName.TabIndex = 1;
            this.lblInstrName.Text = "Inst. &Name";
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(76, 0);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(32, 12);
            this.lblCode.TabIndex = 2;
            this.lblCode.Text = "&Code";
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(151, 0);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(41, 12);
            this.lblSymbol.TabIndex = 4;
            this.lblSymbol.Text = "&Symbol";
            this.txtInstrName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInstrName.Location = new System.Drawing.Point(3, 15);
            this.txtInstrName.MaxLength = 6;
            this.txtInstrName.Name = "txtInstrName";
            this.txtInstrName.Size = new System.Drawing.Size(67, 20);
            this.txtInstrName.TabIndex = 2;
            this.txtInstrName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInstrName_KeyDown);
            this.txtInstrName.Leave += new System.EventHandler(this.txtInstrName_Leave);
            this.txtInstrName.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtInstrName_PreviewKeyDown);
            this.cboExpiry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpiry.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboExpiry.FormattingEnabled = true;
            this.cboExpiry.Location = new System.Drawing.Point(292, 15);
            this.cboExpiry.Name = "cboExpiry";
            this.cboExpiry.Size = new System.Drawing.Size(77, 21);
            this.cboExpiry.TabIndex = 9;
            this.cboExpiry.SelectedIndexChanged += new System.EventHandler(this.cboExpiry_SelectedIndexChanged);
            this.txtCode.Location = new System.Drawing.Point(76, 15);
            this.txtCode.MaxLength = 8;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(69, 20);
            this.txtCode.TabIndex = 3;
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyDown);
            this.txtCode.Leave += new System.EventHandler(this.txtCode_Leave);
            this.txtCode.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCode_PreviewKeyDown);
            this.cboInstrName.Location = new System.Drawing.Point(0, 0);
            this.cboInstrName.Name = "cboInstrName";
            this.cboInstrName.Size = new System.Drawing.Size(121, 21);
            this.cboInstrName.TabIndex = 0;
            this.pnlInstrumentType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInstrumentType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlInstrumentType.ColumnCount = 10;
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.66667F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.55556F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.66667F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.33333F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.77778F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.pnlInstrumentType.Controls.Add(this.chkNSEEq, 1, 0);
            this.pnlInstrumentType.Controls.Add(this.chkAll, 0, 0);
            this.pnlInstrumentType.Controls.Add(this.chkMCX, 1, 1);
            this.pnlInstrumentType.Controls.Add(this.chkCDNSE, 2, 1);
            this.pnlInstrumentType.Controls.Add(this.chkCOMBSE, 4, 1);
            this.pnlInstrumentType.Controls.Add(this.chkCDNSEFut, 5, 1);
            this.pnlInstrumentType.Controls.Add(this.chkCDBSEFut, 5, 1);
            this.pnlInstrumentType.Controls.Add(this.chkBSEEq, 2, 0);
            this.pnlInstrumentType.Controls.Add(this.chkCOMNSE, 3, 0);
            this.pnlInstrumentType.Controls.Add(this.chkNCDEX, 3, 1);
            this.pnlInstrumentType.Controls.Add(this.chkMCXSXFut, 4, 0);
            this.pnlInstrumentType.Controls.Add(this.chkCDNSEOpt, 5, 0);
            this.pnlInstrumentType.Controls.Add(this.chkBSEFut, 6, 0);
            this.pnlInstrumentType.Controls.Add(this.chkBSEOpt, 6, 1);
            this.pnlInstrumentType.Controls.Add(this.chkMCXFut, 7, 0);
            this.pnlInstrumentType.Controls.Add(this.chkNCDEXFut, 7, 2);
            this.pnlInstrumentType.Controls.Add(this.chkFutures, 8, 0);
            this.pnlInstrumentType.Controls.Add(this.chkOptions, 8, 1);
            this.pnlInstrumentType.Controls.Add(this.chkMCXSXEQ, 9, 0);
            this.pnlInstrumentType.Controls.Add(this.chkMCXSXFOFut, 9, 1);
            this.pnlInstrumentType.Location = new System.Drawing.Point(9, 13);
            this.pnlInstrumentType.Name = "pnlInstrumentType";
            this.pnlInstrumentType.RowCount = 2;
            this.pnlInstrumentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.06383F));
            this.pnlInstrumentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.93617F));
            this.pnlInstrumentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pnlInstrumentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pnlInstrumentType.Size = new System.Drawing.Size(253, 22);
            this.pnlInstrumentType.TabIndex = 1;
            this.chkMCXSXOpt.AutoSize = true;
            this.chkMCXSXOpt.Location = new System.Drawing.Point(3, -6);
            this.chkMCXSXOpt.Name = "chkMCXSXOpt";
            this.chkMCXSXOpt.Size = new System.Drawing.Size(1, 1);
            this.chkMCXSXOpt.TabIndex = 26;
            this.chkMCXSXOpt.Text = "MC&XSX Opt";
            this.chkMCXSXOpt.UseVisualStyleBackColor = true;
            this.chkMCXSXOpt.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.chkNSEEq.AutoSize = true;
            this.chkNSEEq.Location = new System.Drawing.Point(-5, 3);
            this.chkNSEEq.Name = "chkNSEEq";
            this.chkNSEEq.Size = new System.Drawing.Size(1, 1);
            this.chkNSEEq.TabIndex = 1;
            this.chkNSEEq.Text = "&NSE Eq";
            this.chkNSEEq.UseVisualStyleBackColor = true;
            this.chkNSEEq.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.chkAll.Location = new System.Drawing.Point(3, 3);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(1, 1);
            this.chkAll.TabIndex = 0;
            this.chkAll.Text = "Al&l";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.chkMCX.AutoSize = true;
            this.chkMCX.Location = new System.Drawing.Point(-5, -6);
            this.chkMCX.Name = "chkMCX";
            this.chkMCX.Size = new System.Drawing.Size(1, 1);
            this.chkMCX.TabIndex = 7;
            this.chkMCX.Text = "MCX";
            this.chkMCX.UseVisualStyleBackColor = true;
            this.chkMCX.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.chkCDNSE.AutoSize = true;
            this.chkCDNSE.Location = new System.Drawing.Point(-19, -6);
            this.chkCDNSE.Name = "chkCDNSE";
            this.chkCDNSE.Size = new System.Drawing.Size(1, 1);
            this.chkCDNSE.TabIndex = 9;
            this.chkCDNSE.Text = "CDNSE";
            this.chkCDNSE.UseVisualStyleBackColor = true;
            this.chkCDNSE.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.chkCOMBSE.AutoSize = true;
            this.chkCOMBSE.Location = new System.Drawing.Point(-54, -6);
            this.chkCOMBSE.Name = "chkCOMBSE";
            this.chkCOMBSE.Size = new System.Drawing.Size(1, 1);
            this.chkCOMBSE.TabIndex = 12;
            this.chkCOMBSE.Text = "NS&EL Eq";
            this.chkCOMBSE.UseVisualStyleBackColor = true;
            this.chkCOMBSE.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.chkCDNSEFut.AutoSize = true;
            this.chkCDNSEFut.Location = new System.Drawing.Point(-106, -6);
            this.chkCDNSEFut.Name = "chkCDNSEFut";
            this.chkCDNSEFut.Size = new System.Drawing.Size(81, 1);
            this.chkCDNSEFut.TabIndex = 14;
            this.chkCDNSEFut.Text = "CDNSE Fut";
            this.chkCDNSEFut.UseVisualStyleBackColor = true;
            this.chkCDNSEFut.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.chkCDBSEFut.AutoSize = true;
            this.chkCDBSEFut.Location = new System.Drawing.Point(-73, -6);
            this.chkCDBSEFut.Name = "chkCDBSEFut";
            this.chkCDBSEFut.Size = new System.Drawing.Size(1, 1);
            this.chkCDBSEFut.TabIndex = 14;
            this.chkCDBSEFut.Text = "CDBSE Fut";
            this.chkCDBSEFut.UseVisualStyleBackColor = true;
            this.chkCDBSEFut.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.chkCOMNSE.AutoSize = true;
            this.chkCOMNSE.Location = new System.Drawing.Point(-38, 3);
            this.chkCOMNSE.Name = "chkCOMNSE";
            this.chkCOMNSE.Size = new System.Drawing.Size(1, 1);
            this.chkCOMNSE.TabIndex = 11;
            this.chkCOMNSE.Text = "COMNSE";
            this.chkCOMNSE.UseVisualStyleBackColor = true;
            this.chkCOMNSE.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.chkMCXSXFut.AutoSize = true;
            this.chkMCXSXFut.Location = new System.Drawing.Point(-54, 3);
            this.chkMCXSXFut.Name = "chkMCXSXFut";
            this.chkMCXSXFut.Size = new System.Drawing.Size(1, 1);
            this.chkMCXSXFut.TabIndex = 13;
            this.chkMCXSXFut.Text = "MC&XSX";
            this.chkMCXSXFut.UseVisualStyleBackColor = true;
            this.chkMCXSXFut.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.chkCDNSEOpt.AutoSize = true;
            this.chkCDNSEOpt.Location = new System.Drawing.Point(-73, 3);
            this.chkCDNSEOpt.Name = "chkCDNSEOpt";
            this.chkCDNSEOpt.Size = new System.Drawing.Size(1, 1);
            this.chkCDNSEOpt.TabIndex = 15;
            this.chkCDNSEOpt.Text = "CDNSE Opt";
            this.chkCDNSEOpt.UseVisualStyleBackColor = true;
            this.chkBSEFut.AutoSize = true;
            this.chkBSEFut.Location = new System.Drawing.Point(-106, 3);
            this.chkBSEFut.Name = "chkBSEFut";
            this.chkBSEFut.Size = new System.Drawing.Size(65, 1);
            this.chkBSEFut.TabIndex = 17;
            this.chkBSEFut.Text = "BSE Fut";
            this.chkBSEFut.UseVisualStyleBackColor = true;
            this.chkBSEFut.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.chkBSEOpt.AutoSize = true;
            this.chkBSEOpt.Location = new System.Drawing.Point(-15, -6);
            this.chkBSEOpt.Name = "chkBSEOpt";
            this.chkBSEOpt.Size = new System.Drawing.Size(67, 1);
            this.chkBSEOpt.TabIndex = 23;
            this.chkBSEOpt.Text = "BSE Opt";
            this.chkBSEOpt.UseVisualStyleBackColor = true;
            this.chkMCXFut.AutoSize = true;
            this.chkMCXFut.Location = new System.Drawing.Point(-15, 3);
            this.chkMCXFut.Name = "chkMCXFut";
            this.chkMCXFut.Size = new System.Drawing.Size(67, 1);
            this.chkMCXFut.TabIndex = 19;
            this.chkMCXFut.Text = "MCX";
            this.chkMCXFut.UseVisualStyleBackColor = true;
            this.chkMCXFut.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.chkMCXOpt.AutoSize = true;
            this.chkMCXOpt.Location = new System.Drawing.Point(60, -6);
            this.chkMCXOpt.Name = "chkMCXOpt";
            this.chkMCXOpt.Size = new System.Drawing.Size(69, 1);
            this.chkMCXOpt.TabIndex = 1;
            this.chkMCXOpt.Text = "&MCX Opt";
            this.chkMCXOpt.UseVisualStyleBackColor = true;
            this.chkMCXOpt.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.chkNCDEXFut.AutoSize = true;
            this.chkNCDEXFut.Location = new System.Drawing.Point(-15, -14);
            this.chkNCDEXFut.Name = "chkNCDEXFut";
            this.chkNCDEXFut.Size = new System.Drawing.Size(69, 14);
            this.chkNCDEXFut.TabIndex = 20;
            this.chkNCDEXFut.Text = "NCDEX";
            this.chkNCDEXFut.UseVisualStyleBackColor = true;
            this.chkNCDEXFut.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.chkNCDEXOpt.AutoSize = true;
            this.chkNCDEXOpt.Location = new System.Drawing.Point(-15, 6);
            this.chkNCDEXOpt.Name = "chkNCDEXOpt";
            this.chkNCDEXOpt.Size = new System.Drawing.Size(69, 14);
            this.chkNCDEXOpt.TabIndex = 1;
            this.chkNCDEXOpt.Text = "&NCDEX Opt";
            this.chkNCDEXOpt.UseVisualStyleBackColor = true;
            this.chkNCDEXOpt.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.chkFutures.AutoSize = true;
            this.chkFutures.Location = new System.Drawing.Point(60, 3);
            this.chkFutures.Name = "chkFutures";
            this.chkFutures.Size = new System.Drawing.Size(66, 1);
            this.chkFutures.TabIndex = 21;
            this.chkFutures.Text = "NSE Fut";
            this.chkFutures.UseVisualStyleBackColor = true;
            this.chkFutures.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.chkOptions.AutoSize = true;
            this.chkOptions.Location = new System.Drawing.Point(156, -6);
            this.chkOptions.Name = "chkOptions";
            this.chkOptions.Size = new System.Drawing.Size(66, 1);
            this.chkOptions.TabIndex = 22;
            this.chkOptions.Text = "NSE Fut";
            this.chkOptions.UseVisualStyleBackColor = true;
            this.chkMCXSXEQ.AutoSize = true;
            this.chkMCXSXEQ.Location = new System.Drawing.Point(156, 3);
            this.chkMCXSXEQ.Name = "chkMCXSXEQ";
            this.chkMCXSXEQ.Size = new System.Drawing.Size(78, 1);
            this.chkMCXSXEQ.TabIndex = 24;
            this.chkMCXSXEQ.Text = "MCXSXEQ";
            this.chkMCXSXEQ.UseVisualStyleBackColor = true;
            this.chkMCXSXEQ.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.chkMCXSXFOFut.AutoSize = true;
            this.chkMCXSXFOFut.Location = new System.Drawing.Point(3, -14);
            this.chkMCXSXFOFut.Name = "chkMCXSXFOFut";
            this.chkMCXSXFOFut.Size = new System.Drawing.Size(1, 14);
            this.chkMCXSXFOFut.TabIndex = 25;
            this.chkMCXSXFOFut.Text = "MCXSXFO Fut";
            this.chkMCXSXFOFut.UseVisualStyleBackColor = true;
            this.chkMCXSXFOFut.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.ChkMCXSXFOOpt.AutoSize = true;
            this.ChkMCXSXFOOpt.Location = new System.Drawing.Point(3, 12);
            this.ChkMCXSXFOOpt.Name = "ChkMCXSXFOOpt";
            this.ChkMCXSXFOOpt.Size = new System.Drawing.Size(1, 1);
            this.ChkMCXSXFOOpt.TabIndex = 26;
            this.ChkMCXSXFOOpt.Text = "MCXSXFO opt";
            this.ChkMCXSXFOOpt.UseVisualStyleBackColor = true;
            this.ChkMCXSXFOOpt.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            this.grpInstrType.Controls.Add(this.pnlInstrumentType);
            this.grpInstrType.Location = new System.Drawing.Point(61, 307);
            this.grpInstrType.Name = "grpInstrType";
            this.grpInstrType.Size = new System.Drawing.Size(268, 41);
            this.grpInstrType.TabIndex = 0;
            this.grpInstrType.TabStop = false;
            this.grpInstrType.Text = "Instrument Type";
            this.chkExchangeList.CheckOnClick = true;
            this.chkExchangeList.FormattingEnabled = true;
            this.chkExchangeList.Location = new System.Drawing.Point(6, 12);
            this.chkExchangeList.MultiColumn = true;
            this.chkExchangeList.Name = "chkExchangeList";
            this.chkExchangeList.Size = new System.Drawing.Size(455, 94);
            this.chkExchangeList.TabIndex = 72;
            this.chkExchangeList.Click += new System.EventHandler(this.chkExchangeList_Click);
            this.chkExchangeList.SelectedIndexChanged += new System.EventHandler(this.chkExchangeList_SelectedValueChanged);
            this.grpSecurity.Controls.Add(this.tableLayoutPanel2);
            this.grpSecurity.Controls.Add(this.rdbAll);
            this.grpSecurity.Controls.Add(this.rdbSecurityContract);
            this.grpSecurity.Location = new System.Drawing.Point(6, 109);
            this.grpSecurity.Name = "grpSecurity";
            this.grpSecurity.Size = new System.Drawing.Size(612, 57);
            this.grpSecurity.TabIndex = 3;
            this.grpSecurity.TabStop = false;
            this.grpSecurity.Text = "Security";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(546, 224);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Canc&el";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnApply.Location = new System.Drawing.Point(472, 224);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(70, 23);
            this.btnApply.TabIndex = 0;
            this.btnApply.Text = "&Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(621, 252);
            this.Controls.Add(this.chkExchangeList);
            this.Controls.Add(this.grpOther);
            this.Controls.Add(this.grpInstrType);
            this.Controls.Add(this.grpSecurity);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreviousTradeFilterForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Previous Trades Filter";
            this.Activated += new System.EventHandler(this.PreviousTradeFilterForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PreviousTradeFilterForm_FormClosing);
            this.Load += new System.EventHandler(this.PreviousTradeFilterForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreviousTradeFilterForm_KeyDown);
            this.grpOther.ResumeLayout(false);
            this.grpOther.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.pnlInstrumentType.ResumeLayout(false);
            this.pnlInstrumentType.PerformLayout();
            this.grpInstrType.ResumeLayout(false);
            this.grpSecurity.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Begin code added on 03-12-2010 Pertaining Exchange Code
        /// <summary>
        /// Signature used to run SelectedExchange on the UI thread through Invoke.
        /// </summary>
        delegate string SelectExchangeHandler();
        private CheckBox chkMCXSXOpt;
        private CheckBox chkNCDEX;
        private CheckBox chkBSEEq;
        private TextBox txtSymbol;
        private ComboBox cboStrike;
        private TextBox txtSeries;
        private ComboBox cboOptType;
        private GroupBox grpOther;
        private Label label2;
        private ComboBox cboBuySell;
        private Label label1;
        private DateTimePicker dateTimePickerEnd;
        private DateTimePicker dateTimePickerStart;
        private Label lblDate;
        private TextBox txtClient;
        private Label lblClient;
        private TextBox txtOrderNo;
        private RadioButton rdbSecurityContract;
        private RadioButton rdbAll;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblOptType;
        private Label lblStrikePrice;
        private Label lblExpiry;
        private Label lblSeries;
        private Label lblInstrName;
        private Label lblCode;
        private Label lblSymbol;
        private TextBox txtInstrName;
        private ComboBox cboExpiry;
        private TextBox txtCode;
        private ComboBox cboInstrName;
        /// <summary>
        /// Parent of the exchange checkboxes read by FindCheckCount and SearchCriteria. Only its
        /// direct children take part in those loops.
        /// </summary>
        private TableLayoutPanel pnlInstrumentType;
        private CheckBox chkNSEEq;
        private CheckBox chkMCX;
        private CheckBox chkNCDEXOpt;
        private CheckBox chkAll;
        private GroupBox grpInstrType;
        private GroupBox grpSecurity;
        private Button btnCancel;
        private Button btnApply;
        private CheckBox chkMCXOpt;
        private CheckBox chkCDNSE;
        private CheckBox chkCOMNSE;
        private CheckBox chkCOMBSE;
        private CheckBox chkMCXSXFut;
        /// <summary>
        /// The exchange list the user ticks. Its change handler copies the ticks onto the
        /// checkboxes in pnlInstrumentType.
        /// </summary>
        private CheckedListBox chkExchangeList;
        private CheckBox chkCDNSEFut;
        private CheckBox chkCDBSEFut;
        private CheckBox chkCDNSEOpt;
        private CheckBox chkBSEFut;
        private CheckBox chkMCXFut;
        private CheckBox chkNCDEXFut;
        private CheckBox chkFutures;
        private CheckBox chkOptions;
        private CheckBox chkBSEOpt;
        private CheckBox chkMCXSXEQ;
        private CheckBox chkMCXSXFOFut;
        private CheckBox ChkMCXSXFOOpt;
        private CheckBox checkBox1;
        #endregion End code added on 03-12-2010 Pertaining Exchange Code
    }
}
