using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility.Logging;
using EltaDor.UI.Utility;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using System.Collections.Generic;
using EltaDor.Framework.Trading;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// Filter dialog for a ContractList. It shows only the exchanges the dealer may trade,
    /// validates the chosen options, and fetches matching contracts on a background thread. It then
    /// hands the result back to the list and closes itself.
    /// </summary>
    public class ContractListFilter : BaseForm, IWorkspace
    {
        /// <summary>
        /// Prefix for error identifiers; each handler appends its own number.
        /// </summary>
        private string strMessageString = "Forms.View.ContactListFilter.";
        /// <summary>
        /// The list that receives the result. btnApply_Click writes its status panel and
        /// invokeReturnCall fills or clears its grid. It is set once in the constructor and never
        /// replaced, so it must be the list that opened this dialog.
        /// </summary>
        private ContractList _contractList;
        /// <summary>
        /// Matches invokeLookupService so that method can be started with BeginInvoke. Every filter
        /// travels as a string, and an empty string is sent for any filter that is switched off.
        /// </summary>
        private delegate void dinvokeFetch(string exchange, string instrumentType, string instrumentName, string symbol, string startExpiryDate, string endExpiryDate, string contractStartDate, string contractEndDate);
        /// <summary>
        /// invokeReturnCall uses this delegate to wrap itself for Control.Invoke when the method is
        /// entered off the UI thread.
        /// </summary>
        private delegate void dinvokeReturnCall(EltaDor.Framework.Trading.ExternalFields[] ReturnedElementObjects);
        /// <summary>
        /// True while Futures is unchecked, because chkFutures_CheckStateChanged writes the
        /// inverse. FutureForBse, the Options branch and checkOptFut read it, and each treats false
        /// as Futures being in effect.
        /// </summary>
        private bool _isFuturesChecked;
        /// <summary>
        /// Written only by the Options branch of the shared handler: false after Options is
        /// checked, true after it is unchecked, and forced to false again when Futures and Options
        /// are both checked. Before the first Options change it keeps the default false.
        /// </summary>
        private bool _isOptionChecked;
        /// <summary>
        /// Always set together with _isFuturesChecked and to the same value, so it is also true
        /// while Futures is unchecked. FutureForNCDEX and the Comm branches for MCX, COMNSE and
        /// COMBSE read it.
        /// </summary>
        private bool _isFutNcdex;
        /// <summary>
        /// True after Comm is checked and false after it is unchecked, but only the MCX, COMNSE and
        /// COMBSE branches write it. Changing Comm on NCDEX leaves the value from the last change
        /// on one of those exchanges.
        /// </summary>
        private bool _isComm;
        /// <summary>
        /// Set only at the end of the first-load block. If anything in that block throws first, the
        /// flag stays false and the next Load tries the default selection again.
        /// </summary>
        private bool bIsLoaded;

        /// <summary>
        /// Holds designer-created components, and Dispose releases it when the form is disposed
        /// explicitly.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private Syncfusion.Windows.Forms.ButtonAdv btnApply;
        private Syncfusion.Windows.Forms.ButtonAdv btnCancel;
        /// <summary>
        /// These controls are internal rather than private, so other code in the same assembly can
        /// read or set them directly.
        /// </summary>
        internal Syncfusion.Windows.Forms.Tools.TextBoxExt txtInstrumentName;
        internal Syncfusion.Windows.Forms.Tools.TextBoxExt txtSymbol;
        internal System.Windows.Forms.GroupBox grpInstrumentType;
        /// <summary>
        /// Holds the plain strings added by FillCombo. The handlers compare SelectedItem and Text
        /// against those strings; with the DropDownList style set in the designer, Text always
        /// equals the selected item's string.
        /// </summary>
        internal System.Windows.Forms.ComboBox cboExchange;
        internal System.Windows.Forms.CheckBox chkOptions;
        internal System.Windows.Forms.CheckBox chkFutures;
        internal System.Windows.Forms.CheckBox chkCommon;
        internal System.Windows.Forms.CheckBox chkInstrumentName;
        internal System.Windows.Forms.CheckBox chkSymbol;
        internal System.Windows.Forms.CheckBox chkExpiryDate;
        internal System.Windows.Forms.CheckBox chkContractPeriod;
        /// <summary>
        /// The four pickers use IsNullDate for their empty state. btnApply_Click tests IsNullDate,
        /// while ContractFilterInformation tests Enabled, so the checkbox handlers have to keep
        /// both properties in step.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.DateTimePickerAdv dateTimePickerExpiryStartDate;
        private Syncfusion.Windows.Forms.Tools.DateTimePickerAdv dateTimePickerExpiryEndDate;
        private Syncfusion.Windows.Forms.Tools.DateTimePickerAdv dateTimePickerContractStartDate;
        private Syncfusion.Windows.Forms.Tools.DateTimePickerAdv dateTimePickerContractEndDate;

        /// <summary>
        /// The list must not be null, because btnApply_Click and invokeReturnCall use it without
        /// checking. The form's controls exist only after InitializeComponent, so that call has to
        /// come before anything that touches them.
        /// </summary>
        public ContractListFilter(ContractList ContractList)
        {
            InitializeComponent();
            _contractList = ContractList;
            // The combo is filled before the form is shown, so Load already has items when it
            // selects index 0. This is the only call to FillCombo, so each exchange name is added
            // once.
            FillCombo();
        }

        /// <summary>
        /// Load may fire more than once for this instance. bIsLoaded makes the default selection
        /// and the checkbox syncing happen only the first time. The default snapshot and theme are
        /// applied on every load.
        /// </summary>
        private void ContractListFilter_Load(object sender, EventArgs e)
        {
            try
            {
                // Every Load therefore starts with the normal cursor, even if an earlier fetch on
                // this instance turned the wait cursor on.
                this.UseWaitCursor = false;

                if (!bIsLoaded)
                {
                    // Setting index 0 selects the first exchange that FillCombo added, following
                    // FillCombo's fixed order. If the dealer has none of the listed exchanges,
                    // this assignment throws and the exception is logged by the handler below. The
                    // selection handler is then called explicitly so the checkbox layout matches
                    // the selected exchange.
                    cboExchange.SelectedIndex = 0;
                    // On a fresh combo, assigning index 0 already raises SelectedIndexChanged
                    // through the designer wiring, so this reset runs twice on first load. The
                    // second run sets the same values again.
                    cboExchange_SelectedIndexChanged(sender, e);

                    // Enable and Disable optoins
                    chkSymbol_CheckedChanged(sender, e);

                    // Enable and Disable optoins
                    chkInstrumentName_CheckedChanged(sender, e);

                    // The expiry and contract handlers are called directly so their pickers match
                    // the designer's unchecked state: disabled, null and grey.
                    chkExpiryDate_CheckedChanged(sender, e);
                    chkContractPeriod_CheckedChanged(sender, e);
                    bIsLoaded = true;
                }

                // The snapshot is taken after the first-load defaults, so Cancel restores these
                // values rather than the raw designer ones.
                backupDefaultValuesoftheForm();
                // Called last, after the snapshot, with the form's Name and the open-forms
                // collection, so the theme is applied over whatever state the defaults left.
                ApplyTheam(this.Name, Application.OpenForms);
            }
            catch (Exception Ex)
            {
                // The exception is logged and not rethrown, so a failed Load still shows the form,
                // possibly with no exchange selected and with the designer's checkbox states.
                ErrorLogger.HandleError("ContractListFilter_Load", Ex, strMessageString + "1");
            }
        }

        /// <summary>
        /// Adds only the exchanges the dealer may trade, in this fixed order. That order decides
        /// which exchange Load selects by default. An exception while reading the dealer's list is
        /// swallowed, leaving whatever items were already added.
        /// </summary>
        private void FillCombo()
        {
            try
            {
                // Each name is tested on its own, so the order of the dealer's list does not
                // affect the combo order; only the order of these tests does.
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                {
                    cboExchange.Items.Add("BSE");
                }

                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                {
                    cboExchange.Items.Add("MCX");
                }

                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                {
                    cboExchange.Items.Add("NCDEX");
                }

                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                {
                    cboExchange.Items.Add("NSE");
                }

                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSEL"))
                {
                    cboExchange.Items.Add("NSEL");
                }

                //Added to handle the MCXSX and MCXSXEQ
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                {
                    cboExchange.Items.Add("MCXSX");
                }

                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSXEQ"))
                {
                    // MCXSXEQ is added like the others, but cboExchange_SelectedIndexChanged has
                    // no block for it. Selecting it runs only the common textbox and picker reset,
                    // and the checkboxes keep the previous exchange's settings.
                    cboExchange.Items.Add("MCXSXEQ");
                }

                // Added for CDNSE
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                {
                    cboExchange.Items.Add("CDNSE");
                }

                // Added for CDBSE
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                {
                    cboExchange.Items.Add("CDBSE");
                }

                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMNSE"))
                {
                    cboExchange.Items.Add("COMNSE");
                }

                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("COMBSE"))
                {
                    cboExchange.Items.Add("COMBSE");
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Validates the filter, starts the fetch for the chosen exchange, and writes a readable
        /// summary to the contract list's status bar. Each failed check shows a message and returns
        /// before any fetch starts. The order below fixes which message the user sees first when
        /// several fields are wrong.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {

                bool bIsValid;
                // Starts empty. If cboExchange.Text matches none of the branches below, the
                // summary begins directly with the instrument-type parts.
                string sFilterCriteria = string.Empty;

                // Trim makes a name made only of spaces count as missing.
                if (chkInstrumentName.Checked && txtInstrumentName.Text.Trim().Equals(string.Empty))
                {
                    // The caption passed to ShowMessage is empty. After the message the dialog
                    // stays open, so the user can correct the field and press Apply again.
                    CommonUtility.ShowMessage("Instrument Name Required!", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }

                // Same rule as the name check. Because the designer sets CharacterCasing.Upper on
                // this box, only blank or all-space input can fail here.
                if (chkSymbol.Checked && txtSymbol.Text.Trim().Equals(string.Empty))
                {
                    CommonUtility.ShowMessage("Security Symbol Required! ", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }

                // Only the null state is checked here; the start/end order is checked further
                // down, after the instrument type and contract date checks.
                if (chkExpiryDate.Checked)
                {
                    if (dateTimePickerExpiryStartDate.IsNullDate || dateTimePickerExpiryEndDate.IsNullDate)
                    {
                        CommonUtility.ShowMessage("Expiry Date Required! ", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                // At least one instrument type is required. Comm counts as a type here even though
                // it adds no code to instrumentType.
                if (!chkFutures.Checked && !chkOptions.Checked && !chkCommon.Checked)
                {
                    CommonUtility.ShowMessage("Instrument Type Required! ", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }

                if (chkContractPeriod.Checked)
                {
                    // This comes after the instrument-type check, so a missing type is reported
                    // before a missing contract date, even when both are wrong.
                    if (dateTimePickerContractStartDate.IsNullDate || dateTimePickerContractEndDate.IsNullDate)
                    {
                        CommonUtility.ShowMessage("Contract Date Required! ", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                // Equal start and end dates pass, so a single-day range is allowed.
                if (chkExpiryDate.Checked)
                {
                    // For example, a start on the 10th and an end on the 9th of the same month is
                    // rejected, while both on the 10th passes.
                    if (dateTimePickerExpiryStartDate.Value > dateTimePickerExpiryEndDate.Value)
                    {
                        CommonUtility.ShowMessage("Expiry End Date should be greater than or equal to Expiry Start Date!", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                if (chkContractPeriod.Checked)
                {
                    if (dateTimePickerContractStartDate.Value > dateTimePickerContractEndDate.Value)
                    {
                        CommonUtility.ShowMessage("Contract End Date should be greater than or equal to Contract Start Date!", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                //added to solve year 1969 defects
                if (chkExpiryDate.Checked && !dateTimePickerExpiryStartDate.IsNullDate)
                {
                    // A year of 1970 or earlier fails, so any day in 1970 itself is rejected and
                    // 1971 is the earliest accepted year. The end date is checked here too; its
                    // null state was already checked near the top.
                    if (dateTimePickerExpiryStartDate.Value.Year <= 1970 || dateTimePickerExpiryEndDate.Value.Year <= 1970)
                    {
                        CommonUtility.ShowMessage("Expiry Start Year should be greater than 1970", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                if (chkContractPeriod.Checked && !dateTimePickerContractStartDate.IsNullDate)
                {
                    // Same year rule as for expiry, applied to both ends of the contract range; it
                    // is reached only when both contract pickers hold a value.
                    if (dateTimePickerContractStartDate.Value.Year <= 1970 || dateTimePickerContractEndDate.Value.Year <= 1970)
                    {
                        CommonUtility.ShowMessage("Contract Start Year should be greater than 1970", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                // bIsValid is only reached after every check above has passed, so the block below
                // always runs at this point.
                bIsValid = true;

                if (bIsValid)
                {
                    // Each branch starts the fetch first and then sets the summary prefix. The
                    // fetch is asynchronous, so the status text below is written while the lookup
                    // is still running. A value not listed here starts no fetch and leaves the
                    // prefix empty.
                    if (cboExchange.Text.ToString() == "NSE")
                    {
                        // Only the exchange name is passed in. ContractFilterInformation reads the
                        // instrument-type checkboxes, the textboxes and the pickers again itself.
                        ContractFilterInformation("NSE");
                        sFilterCriteria = "All Contracts For " + "NSE ";
                    }
                    else if (cboExchange.Text.ToString() == "BSE")
                    {
                        ContractFilterInformation("BSE");
                        sFilterCriteria = "All Contracts For " + "BSE ";
                    }
                    else if (cboExchange.Text.ToString() == "MCX")
                    {
                        ContractFilterInformation("MCX");
                        sFilterCriteria = "All Contracts For " + "MCX ";
                    }
                    else if (cboExchange.Text.ToString() == "NCDEX")
                    {
                        ContractFilterInformation("NCDEX");
                        sFilterCriteria = "All Contracts For " + "NCDEX ";
                    }
                    else if (cboExchange.Text.ToString() == "NSEL")
                    {
                        ContractFilterInformation("NSEL");
                        sFilterCriteria = "All Contracts For " + "NSEL ";
                    }
                    else if (cboExchange.Text.ToString() == "MCXSX")
                    {
                        ContractFilterInformation("MCXSX");
                        sFilterCriteria = "All Contracts For " + "MCXSX ";
                    }
                    else if (cboExchange.Text.ToString() == "MCXSXEQ")
                    {
                        ContractFilterInformation("MCXSXEQ");
                        sFilterCriteria = "All Contracts For " + "MCXSXEQ ";
                    }
                    else if (cboExchange.Text.ToString().ToUpper().Equals("CDNSE"))
                    {
                        // CDNSE and CDBSE are compared after ToUpper, the others exactly. The
                        // combo only ever holds the upper-case strings from FillCombo, so both
                        // kinds of comparison match the same items.
                        ContractFilterInformation("CDNSE");
                        sFilterCriteria = "All Contracts For " + "CDNSE ";
                    }
                    else if (cboExchange.Text.ToString().ToUpper().Equals("CDBSE"))
                    {
                        ContractFilterInformation("CDBSE");
                        sFilterCriteria = "All Contracts For " + "CDBSE ";
                    }
                    else if (cboExchange.Text.ToString() == "COMNSE")
                    {
                        ContractFilterInformation("COMNSE");
                        sFilterCriteria = "All Contracts For " + "COMNSE ";
                    }
                    else if (cboExchange.Text.ToString() == "COMBSE")
                    {
                        ContractFilterInformation("COMBSE");
                        sFilterCriteria = "All Contracts For " + "COMBSE ";
                    }

                    // Each part is padded with spaces on both sides, so parts are separated by
                    // double spaces. For example, NSE with Futures and Options gives "All
                    // Contracts For NSE  Futures  Options ". Replace strips the '&' mnemonic
                    // marker from the checkbox captions.
                    if (chkFutures.Checked)
                    {
                        // Worked through: the caption "&Futures" becomes " Futures" after Replace
                        // and "Futures" after Trim, and is then wrapped in single spaces.
                        sFilterCriteria = sFilterCriteria + " " + chkFutures.Text.Replace('&', ' ').Trim() + " ";
                    }

                    if (chkOptions.Checked)
                    {
                        sFilterCriteria = sFilterCriteria + " " + chkOptions.Text.Replace('&', ' ').Trim() + " ";
                    }

                    if (chkCommon.Checked)
                    {
                        // A literal is used here. The caption "Com&m" would become "Com m" under
                        // the Replace and Trim used for the other two boxes.
                        sFilterCriteria = sFilterCriteria + " " + "Comm" + " ";
                    }

                    // The textboxes are cleared whenever their checkbox is unchecked, so text here
                    // means the matching checkbox was on.
                    if (this.txtInstrumentName.Text != "")
                    {
                        // Appended exactly as typed, without Trim, so any leading or trailing
                        // spaces in the textbox also appear in the status text.
                        sFilterCriteria = sFilterCriteria + " " + this.txtInstrumentName.Text + " ";
                    }

                    if (this.txtSymbol.Text != "")
                    {
                        sFilterCriteria = sFilterCriteria + " " + this.txtSymbol.Text + " ";
                    }

                    // Only the expiry range is shown in the summary, formatted like "05Mar2015".
                    // The contract period is sent to the service but does not appear here.
                    if (chkExpiryDate.Checked)
                    {
                        // The MMM part uses the current culture's month abbreviations, so the
                        // summary text depends on that culture.
                        sFilterCriteria = sFilterCriteria + " From " + dateTimePickerExpiryStartDate.Value.ToString("ddMMMyyyy");
                        sFilterCriteria = sFilterCriteria + " To " + dateTimePickerExpiryEndDate.Value.ToString("ddMMMyyyy");
                    }

                    // The result is applied through Invoke, which waits for the UI thread, and the
                    // UI thread is still busy in this handler. So this status text is always
                    // written before the grid is filled or cleared.
                    _contractList.statusBarAdvPanelContract.Text = sFilterCriteria;
                }
            }
            catch (Exception Ex)
            {
                // A failed validation returns normally with a message, so only an unexpected
                // exception reaches this logger, and then no status text is written.
                ErrorLogger.HandleError("btnApply_Click", Ex, strMessageString + "2");

            }
        }

        /// <summary>
        /// Receives keys for the whole form because the designer sets KeyPreview, so Escape works
        /// whichever control has focus. Unlike btnCancel_Click, it does not call
        /// restoreInitialValues before closing.
        /// </summary>
        private void ContractListFilter_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
            catch (Exception Ex)
            {
                ErrorLogger.HandleError("ContractListFilter_KeyDown", Ex, strMessageString + "3");
            }
        }

        /// <summary>
        /// Resets the whole filter for a newly selected exchange. The blocks below are separate
        /// ifs, not else-ifs, so MCXSX can first fall through the earlier blocks and then only has
        /// Options switched off. Every exchange ends by clearing both textboxes and nulling all
        /// four pickers, so no value from the previous exchange carries over.
        /// </summary>
        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem.Equals(string) compares the stored string item. A null SelectedItem
                // would throw and be logged by the handler below.
                if (cboExchange.SelectedItem.Equals("BSE") || cboExchange.SelectedItem.Equals("NSE"))
                {
                    // Each Checked assignment that changes a value raises the shared
                    // instrument-type handler at once. That handler may change the enabled state
                    // of the optional boxes before the following lines run.
                    chkFutures.Enabled = true;
                    chkFutures.Checked = true;
                    chkOptions.Checked = true;
                    chkCommon.Checked = false;
                    chkOptions.Enabled = true;
                    chkCommon.Enabled = false;
                    chkExpiryDate.Enabled = true;
                    // Name, symbol and contract period start disabled for BSE and NSE, and only
                    // the Futures and Options handlers turn name and symbol back on.
                    chkInstrumentName.Enabled = false;
                    chkSymbol.Enabled = false;
                    chkContractPeriod.Enabled = false;

                    // The checkbox was disabled just above, so this always unchecks it for BSE and
                    // NSE.
                    if (!chkContractPeriod.Enabled)
                    {
                        chkContractPeriod.Checked = false;
                    }

                    // If expiry was checked, unchecking it runs chkExpiryDate_CheckedChanged,
                    // which disables and nulls the expiry pickers. If it was already unchecked,
                    // the reset at the end of this method nulls them.
                    chkExpiryDate.Checked = false;
                }

                // Commodity-style exchanges are futures only. Instrument name is re-enabled for
                // NCDEX alone by the inner test.
                if (cboExchange.SelectedItem.Equals("MCX") || cboExchange.SelectedItem.Equals("NCDEX") || cboExchange.SelectedItem.Equals("COMNSE") || cboExchange.SelectedItem.Equals("COMBSE"))
                {
                    chkFutures.Enabled = true;
                    chkCommon.Enabled = false;
                    chkCommon.Checked = false;
                    chkFutures.Checked = true;
                    chkOptions.Enabled = false;
                    chkOptions.Checked = false;
                    chkInstrumentName.Enabled = true;
                    chkExpiryDate.Enabled = true;
                    chkContractPeriod.Enabled = true;
                    // Each box that actually changes from checked to unchecked runs its own
                    // handler, which empties its textbox or nulls its pickers.
                    chkSymbol.Checked = false;
                    chkExpiryDate.Checked = false;
                    chkInstrumentName.Checked = false;
                    chkContractPeriod.Checked = false;

                    if (cboExchange.SelectedItem.Equals("MCX") || cboExchange.SelectedItem.Equals("COMNSE") || cboExchange.SelectedItem.Equals("COMBSE"))
                    {
                        chkInstrumentName.Enabled = false;
                    }
                }

                // NSEL allows only Comm, and expiry and contract period are disabled.
                if (cboExchange.SelectedItem.Equals("NSEL"))
                {
                    // Comm is both enabled and checked here. The Comm branch of the shared handler
                    // has no NSEL case, and unchecking Futures matches none of the Futures
                    // branch's exchange tests, so no helper changes these settings afterwards.
                    chkFutures.Enabled = false;
                    chkCommon.Enabled = true;
                    chkCommon.Checked = true;
                    chkFutures.Checked = false;
                    chkOptions.Enabled = false;
                    chkOptions.Checked = false;
                    chkInstrumentName.Enabled = true;
                    chkExpiryDate.Enabled = false;
                    chkContractPeriod.Enabled = false;
                    chkSymbol.Checked = false;
                    chkExpiryDate.Checked = false;
                    chkInstrumentName.Checked = false;
                    chkContractPeriod.Checked = false;
                }

                //handled to MCXSX 
                if (cboExchange.SelectedItem.Equals("MCXSX"))
                {
                    // For example, switching from BSE leaves Futures checked. Unchecking Options
                    // then runs the shared handler's Options branch, which enables name, symbol
                    // and expiry.
                    chkOptions.Enabled = false;
                    chkOptions.Checked = false;
                }

                // Clearing the text also removes it from the fetch arguments and the status
                // summary, because both read the textboxes directly.
                txtSymbol.Text = string.Empty;
                txtInstrumentName.Text = string.Empty;
                // These lines set only IsNullDate. The pickers' Enabled state and colour are left
                // as the checkbox handlers set them.
                dateTimePickerContractEndDate.IsNullDate = true;
                dateTimePickerContractStartDate.IsNullDate = true;
                dateTimePickerExpiryEndDate.IsNullDate = true;
                dateTimePickerExpiryStartDate.IsNullDate = true;
            }
            catch (Exception Ex)
            {
                // When SelectedItem is null, the method stops at the first test, so the textbox
                // and picker reset below does not run either.
                ErrorLogger.HandleError("cboExchange_SelectedIndexChanged", Ex, strMessageString + "4");
            }
        }

        /// <summary>
        /// Adjusts the dependent options when Futures changes on the commodity exchanges. The
        /// _isComm and _isFutNcdex flags are set by the Comm and Futures state handlers. Exchanges
        /// other than the four named ones are left unchanged.
        /// </summary>
        private void FutureForNCDEX()
        {
            // This is called only while Futures is checked, so here the outer test reduces to Comm
            // being unchecked.
            if (chkCommon.Checked == false || chkFutures.Checked == false)
            {
                if (_isComm == false || _isFutNcdex == false)
                {
                    if (cboExchange.Text == "NCDEX")
                    {
                        chkSymbol.Enabled = true;
                        chkExpiryDate.Enabled = true;
                        chkInstrumentName.Enabled = true;
                        chkContractPeriod.Enabled = true;
                    }
                    if (cboExchange.Text == "MCX")
                    {
                        chkSymbol.Enabled = true;
                        chkExpiryDate.Enabled = true;
                        chkInstrumentName.Enabled = false; //MCX And MCXSX Instrument Enabled is false
                        chkContractPeriod.Enabled = true;
                    }
                    if (cboExchange.Text == "COMNSE")
                    {
                        chkSymbol.Enabled = true;
                        chkExpiryDate.Enabled = true;
                        chkInstrumentName.Enabled = false; //COMEX NSE ENABLED IS FALSE
                        chkContractPeriod.Enabled = true;
                    }
                    if (cboExchange.Text == "COMBSE")
                    {
                        chkSymbol.Enabled = true;
                        chkExpiryDate.Enabled = true;
                        chkInstrumentName.Enabled = false; //COMMEX BSE ENABLED IS FALSE
                        chkContractPeriod.Enabled = true;
                    }
                }
            }
            else
            {
                // Reached when Comm and Futures are both checked. For the four commodity exchanges
                // it applies the same settings as CommomChecked.
                if (_isComm == false || _isFutNcdex == false)
                {
                    if (cboExchange.Text.ToString() == "NCDEX" || cboExchange.Text.ToString() == "MCX" || cboExchange.Text.ToString() == "COMNSE" || cboExchange.Text.ToString() == "COMBSE")
                    {
                        chkSymbol.Enabled = true;
                        chkExpiryDate.Enabled = false;
                        chkExpiryDate.Checked = false;
                        dateTimePickerExpiryEndDate.Enabled = false;
                        dateTimePickerExpiryEndDate.Text = string.Empty;
                        dateTimePickerExpiryEndDate.BackColor = SystemColors.Control;
                        dateTimePickerExpiryStartDate.Enabled = false;
                        dateTimePickerExpiryStartDate.Text = string.Empty;
                        dateTimePickerExpiryStartDate.BackColor = SystemColors.Control;
                        chkInstrumentName.Enabled = false;
                        chkInstrumentName.Checked = false;
                        txtInstrumentName.Enabled = false;
                        txtInstrumentName.Text = string.Empty;
                        txtInstrumentName.BackColor = SystemColors.Control;
                        chkContractPeriod.Enabled = false;
                        dateTimePickerContractStartDate.Enabled = false;
                        dateTimePickerContractStartDate.Text = string.Empty;
                        dateTimePickerContractStartDate.BackColor = SystemColors.Control;
                        dateTimePickerContractEndDate.Enabled = false;
                        dateTimePickerContractEndDate.Text = string.Empty;
                        dateTimePickerContractEndDate.BackColor = SystemColors.Control;
                    }
                }
            }
        }

        /// <summary>
        /// Locks name, symbol and contract period for BSE and NSE while Futures is in effect, and
        /// clears their text. The instrument-name and symbol textboxes are cleared here too, not
        /// just disabled.
        /// </summary>
        private void FutureForBse()
        {
            // Called only while Futures is checked. The test fails only when both flags are true;
            // in that case nothing is locked and the current states stay.
            if (_isFuturesChecked == false || _isOptionChecked == false)
            {
                if (cboExchange.Text.ToString() == "BSE" || cboExchange.Text.ToString() == "NSE")
                {
                    chkExpiryDate.Enabled = true;
                    chkInstrumentName.Enabled = false;
                    chkInstrumentName.Checked = false;
                    txtInstrumentName.Enabled = false;
                    txtInstrumentName.Text = string.Empty;
                    txtInstrumentName.BackColor = SystemColors.Control;
                    chkSymbol.Enabled = false;
                    chkSymbol.Checked = false;
                    txtSymbol.Enabled = false;
                    txtSymbol.Text = string.Empty;
                    txtSymbol.BackColor = SystemColors.Control;
                    chkContractPeriod.Enabled = false;
                    dateTimePickerContractStartDate.Enabled = false;
                    dateTimePickerContractStartDate.BackColor = SystemColors.Control;
                    dateTimePickerContractEndDate.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Applies only when Comm and Futures are both checked. It clears and greys out every
        /// optional filter except symbol, which is enabled but unchecked.
        /// </summary>
        private void CommonForNCDEX()
        {
            if (chkCommon.Checked == true && chkFutures.Checked == true)
            {
                chkSymbol.Enabled = true;
                chkExpiryDate.Enabled = false;
                chkExpiryDate.Checked = false;
                chkSymbol.Checked = false;
                chkExpiryDate.Checked = false;
                chkContractPeriod.Checked = false;
                dateTimePickerExpiryEndDate.Enabled = false;
                // Clearing Text is how these helpers blank a picker on screen. IsNullDate itself
                // is set only in the date checkbox handlers and in the exchange reset.
                dateTimePickerExpiryEndDate.Text = string.Empty;
                dateTimePickerExpiryEndDate.BackColor = SystemColors.Control;
                dateTimePickerExpiryStartDate.Enabled = false;
                dateTimePickerExpiryStartDate.Text = "";
                dateTimePickerExpiryStartDate.BackColor = SystemColors.Control;
                chkInstrumentName.Enabled = false;
                chkInstrumentName.Checked = false;
                txtInstrumentName.Enabled = false;
                txtInstrumentName.Text = string.Empty;
                txtInstrumentName.BackColor = SystemColors.Control;
                chkContractPeriod.Enabled = false;
                dateTimePickerContractStartDate.Enabled = false;
                dateTimePickerContractStartDate.BackColor = SystemColors.Control;
                dateTimePickerContractEndDate.Enabled = false;
                dateTimePickerContractEndDate.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Unconditional version of the lock-down above. Unlike CommonForNCDEX, it does not uncheck
        /// the symbol box.
        /// </summary>
        private void CommomChecked()
        {
            // The Comm branches call this after CommonForNCDEX or CommonMcxChecked. Those two do
            // nothing unless Futures is also checked, so this call still locks the inputs when
            // Futures is off.
            chkSymbol.Enabled = true;
            chkExpiryDate.Enabled = false;
            chkExpiryDate.Checked = false;
            dateTimePickerExpiryEndDate.Enabled = false;
            dateTimePickerExpiryEndDate.Text = string.Empty;
            dateTimePickerExpiryEndDate.BackColor = SystemColors.Control;
            dateTimePickerExpiryStartDate.Enabled = false;
            dateTimePickerExpiryStartDate.Text = string.Empty;
            dateTimePickerExpiryStartDate.BackColor = SystemColors.Control;
            chkInstrumentName.Enabled = false;
            chkInstrumentName.Checked = false;
            txtInstrumentName.Enabled = false;
            txtInstrumentName.Text = string.Empty;
            txtInstrumentName.BackColor = SystemColors.Control;
            chkContractPeriod.Enabled = false;
            dateTimePickerContractStartDate.Enabled = false;
            dateTimePickerContractStartDate.Text = string.Empty;
            dateTimePickerContractStartDate.BackColor = SystemColors.Control;
            dateTimePickerContractEndDate.Enabled = false;
            dateTimePickerContractEndDate.Text = string.Empty;
            dateTimePickerContractEndDate.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// It has the same condition as CommonForNCDEX. Unlike that helper, it leaves the symbol
        /// box's checked state alone and also clears the contract pickers' text.
        /// </summary>
        private void CommonMcxChecked()
        {
            if (chkCommon.Checked == true && chkFutures.Checked == true)
            {
                chkSymbol.Enabled = true;
                chkExpiryDate.Enabled = false;
                chkExpiryDate.Checked = false;
                chkInstrumentName.Checked = false;
                chkExpiryDate.Checked = false;
                chkContractPeriod.Checked = false;
                dateTimePickerExpiryEndDate.Enabled = false;
                dateTimePickerExpiryEndDate.Text = string.Empty;
                dateTimePickerExpiryEndDate.BackColor = SystemColors.Control;
                dateTimePickerExpiryStartDate.Enabled = false;
                dateTimePickerExpiryStartDate.Text = string.Empty;
                dateTimePickerExpiryStartDate.BackColor = SystemColors.Control;
                chkInstrumentName.Enabled = false;
                chkInstrumentName.Checked = false;
                txtInstrumentName.Enabled = false;
                txtInstrumentName.Text = string.Empty;
                txtInstrumentName.BackColor = SystemColors.Control;
                chkContractPeriod.Enabled = false;
                dateTimePickerContractStartDate.Enabled = false;
                dateTimePickerContractStartDate.Text = string.Empty;
                dateTimePickerContractStartDate.BackColor = SystemColors.Control;
                dateTimePickerContractEndDate.Enabled = false;
                dateTimePickerContractEndDate.Text = string.Empty;
                dateTimePickerContractEndDate.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Re-enables all four optional checkboxes without checking any of them.
        /// </summary>
        private void Commonchecked()
        {
            chkInstrumentName.Enabled = true;
            chkSymbol.Enabled = true;
            chkExpiryDate.Enabled = true;
            chkContractPeriod.Enabled = true;
        }

        /// <summary>
        /// Sets the same four properties as Commonchecked. The MCX, COMNSE and COMBSE branches call
        /// this one, and the NCDEX branch calls the other.
        /// </summary>
        private void CommonForMCX()
        {
            chkInstrumentName.Enabled = true;
            chkSymbol.Enabled = true;
            chkExpiryDate.Enabled = true;
            chkContractPeriod.Enabled = true;
        }

        /// <summary>
        /// For commodity exchanges with neither Comm nor Futures checked, it disables and unchecks
        /// the optional filters. chkInstrumentName is disabled here but keeps its checked state.
        /// </summary>
        private void CommonDisabled()
        {
            if (cboExchange.Text.ToString() == "NCDEX" || cboExchange.Text.ToString() == "MCX" || cboExchange.Text.ToString() == "COMNSE" || cboExchange.Text.ToString() == "COMBSE")
            {
                bool _sessioncmmd = chkCommon.Checked;
                if (_sessioncmmd.Equals(false))
                {
                    if (chkFutures.Checked.Equals(false))
                    {
                        chkInstrumentName.Enabled = false;
                        chkSymbol.Enabled = false;
                        chkExpiryDate.Enabled = false;
                        chkContractPeriod.Enabled = false;
                        chkSymbol.Checked = false;
                        chkExpiryDate.Checked = false;
                        chkContractPeriod.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Shared CheckedChanged handler for chkFutures, chkOptions and chkCommon, dispatched by
        /// the sender's Name. Renaming any of these controls in the designer makes its case stop
        /// matching silently. Checking a box programmatically, for example in
        /// cboExchange_SelectedIndexChanged, also lands here.
        /// </summary>
        private void chkCommon_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // A sender that is not a CheckBox gives null, and reading Name then throws into
                // the logger below. Each of the three designer subscriptions passes a CheckBox.
                CheckBox _checkbox = sender as CheckBox;
                switch (_checkbox.Name)
                {
                    // WinForms raises CheckedChanged before CheckStateChanged. So while this
                    // branch runs, the flags written by chkFutures_CheckStateChanged still hold
                    // their values from before this change.
                    case "chkFutures":
                        {
                            // FutureForNCDEX and FutureForBse each test the exchange text
                            // themselves, so calling both here affects only the exchanges they
                            // handle.
                            if (chkFutures.Checked)
                            {
                                FutureForNCDEX();
                            }
                            // Both blocks run only when Futures has just been unchecked on a
                            // commodity exchange. With Comm on, contract period is also unchecked;
                            // with Comm off, symbol is unchecked instead.
                            if (cboExchange.Text.ToString() == "NCDEX" || cboExchange.Text.ToString() == "MCX" || cboExchange.Text.ToString() == "COMNSE" || cboExchange.Text.ToString() == "COMBSE")
                            {
                                if (chkFutures.Checked.Equals(false))
                                {
                                    if (chkCommon.Checked.Equals(true))
                                    {
                                        chkInstrumentName.Enabled = false;
                                        chkInstrumentName.Checked = false;
                                        chkSymbol.Enabled = false;
                                        chkExpiryDate.Enabled = false;
                                        chkContractPeriod.Enabled = false;
                                        chkContractPeriod.Checked = false;
                                    }
                                }
                                if (chkFutures.Checked.Equals(false))
                                {
                                    if (chkCommon.Checked.Equals(false))
                                    {
                                        chkInstrumentName.Enabled = false;
                                        chkInstrumentName.Checked = false;
                                        chkSymbol.Enabled = false;
                                        chkSymbol.Checked = false;
                                        chkExpiryDate.Enabled = false;
                                        chkContractPeriod.Enabled = false;
                                    }
                                }
                            }
                            // For BSE and NSE, unchecking Futures re-enables name, expiry and
                            // symbol, but contract period keeps the disabled state set on exchange
                            // selection.
                            if (chkFutures.Checked)
                            {
                                FutureForBse();
                            }
                            else if ((cboExchange.Text.ToString() == "BSE" || cboExchange.Text.ToString() == "NSE") && (chkFutures.Checked.Equals(false)))
                            {
                                chkInstrumentName.Enabled = true;
                                chkExpiryDate.Enabled = true;
                                chkSymbol.Enabled = true;
                            }
                        }
                        break;
                    case "chkOptions":
                        {
                            // Checking Options locks the name, symbol and contract-period inputs
                            // and clears their text; only the expiry range stays usable.
                            // _isOptionChecked is set to the inverse of the checkbox.
                            if (chkOptions.Checked)
                            {
                                _isOptionChecked = false;
                                chkExpiryDate.Enabled = true;
                                chkInstrumentName.Enabled = false;
                                chkInstrumentName.Checked = false;
                                txtInstrumentName.Text = "";
                                txtInstrumentName.Enabled = false;
                                txtInstrumentName.BackColor = SystemColors.Control;
                                chkSymbol.Enabled = false;
                                chkSymbol.Checked = false;
                                txtSymbol.Text = string.Empty;
                                txtSymbol.Enabled = false;
                                txtSymbol.BackColor = SystemColors.Control;
                                chkContractPeriod.Enabled = false;
                                dateTimePickerContractStartDate.Enabled = false;
                                dateTimePickerContractStartDate.BackColor = SystemColors.Control;
                                dateTimePickerContractEndDate.Enabled = false;
                                dateTimePickerContractEndDate.BackColor = SystemColors.Control;
                            }
                            else
                            {
                                // Contract period is not re-enabled on this path. It stays as the
                                // exchange reset or an earlier Options check left it.
                                chkInstrumentName.Enabled = true;
                                chkSymbol.Enabled = true;
                                chkExpiryDate.Enabled = true;
                                _isOptionChecked = true;
                            }

                            // The three blocks below run in order and overwrite each other. When
                            // Futures and Options are both checked, the last block wins and the
                            // inputs stay locked.
                            if (_isFuturesChecked == false || _isOptionChecked == false)
                            {
                                chkInstrumentName.Enabled = true;
                                chkSymbol.Enabled = true;
                                chkExpiryDate.Enabled = true;
                            }

                            if (chkFutures.Checked && chkOptions.Checked)
                            {
                                _isOptionChecked = false;
                                chkExpiryDate.Enabled = true;
                                chkInstrumentName.Enabled = false;
                                chkInstrumentName.Checked = false;
                                txtInstrumentName.Text = string.Empty;
                                txtInstrumentName.Enabled = false;
                                txtInstrumentName.BackColor = SystemColors.Control;
                                chkSymbol.Enabled = false;
                                chkSymbol.Checked = false;
                                txtSymbol.Text = string.Empty;
                                txtSymbol.Enabled = false;
                                txtSymbol.BackColor = SystemColors.Control;
                                chkContractPeriod.Enabled = false;
                                dateTimePickerContractStartDate.Enabled = false;
                                dateTimePickerContractStartDate.BackColor = SystemColors.Control;
                                dateTimePickerContractEndDate.Enabled = false;
                                dateTimePickerContractEndDate.BackColor = SystemColors.Control;
                            }
                        }
                        break;
                    case "chkCommon":
                        {
                            // For the commodity exchanges the same helpers run again inside a
                            // repeated Checked test, so the final enabled state is the one left by
                            // the last helper called.
                            if (cboExchange.Text.ToString() == "NCDEX")
                            {
                                if (chkCommon.Checked)
                                {
                                    CommonForNCDEX();
                                    CommomChecked();

                                    if (chkCommon.Checked == true)
                                    {
                                        Commonchecked();
                                        CommonForNCDEX();
                                        CommomChecked();
                                    }
                                }
                                // Unchecking Comm on NCDEX first enables all four optional boxes.
                                // CommonDisabled then disables and unchecks them again if Futures
                                // is unchecked too.
                                if (chkCommon.Checked.Equals(false))
                                {
                                    Commonchecked();
                                    CommonDisabled();
                                }
                            }
                            //MCX Changed
                            if (cboExchange.Text.ToString() == "MCX")
                            {
                                // Traced: whether or not Futures is checked, the sequence lock,
                                // enable all four, lock again ends with only symbol enabled.
                                // CommomChecked runs last in both passes.
                                if (chkCommon.Checked == true)
                                {
                                    CommonMcxChecked();
                                    CommomChecked();

                                    if (chkCommon.Checked == true)
                                    {
                                        CommonForMCX();
                                        // Only these Comm branches write _isComm, so it reflects
                                        // the last Comm change made while MCX, COMNSE or COMBSE
                                        // was selected.
                                        _isComm = true;
                                        CommonMcxChecked();
                                        CommomChecked();
                                    }
                                }
                                else if (chkCommon.Checked.Equals(false))
                                {
                                    // CommonForMCX enables all four optional boxes, and
                                    // CommonDisabled disables them again only when Futures is
                                    // unchecked as well.
                                    CommonForMCX();
                                    _isComm = false;
                                    CommonDisabled();
                                }
                                // Runs after the branch above, so with Comm and Futures both
                                // cleared the dependent options end up disabled and unchecked.
                                if (cboExchange.Text == "MCX" && _isComm == false && _isFutNcdex == false)
                                {
                                    CommonDisabled();
                                }
                            }
                            //COMNSE Changed
                            if (cboExchange.Text.ToString() == "COMNSE")
                            {
                                // Same steps as the MCX block, keyed on COMNSE, and writing the
                                // same shared _isComm flag.
                                if (chkCommon.Checked == true)
                                {
                                    CommonMcxChecked();
                                    CommomChecked();

                                    if (chkCommon.Checked == true)
                                    {
                                        CommonForMCX();
                                        _isComm = true;
                                        CommonMcxChecked();
                                        CommomChecked();
                                    }
                                }
                                else if (chkCommon.Checked.Equals(false))
                                {
                                    CommonForMCX();
                                    _isComm = false;
                                    CommonDisabled();
                                }
                                // _isFutNcdex true means Futures is unchecked, so this second
                                // CommonDisabled call covers the case where neither Comm nor
                                // Futures is on.
                                if (cboExchange.Text == "COMNSE" && _isComm == false && _isFutNcdex == false)
                                {
                                    CommonDisabled();
                                }
                            }
                            //COMBSE Changed
                            if (cboExchange.Text.ToString() == "COMBSE")
                            {
                                // Same steps as the MCX block, keyed on COMBSE.
                                if (chkCommon.Checked == true)
                                {
                                    CommonMcxChecked();
                                    CommomChecked();

                                    if (chkCommon.Checked == true)
                                    {
                                        CommonForMCX();
                                        _isComm = true;
                                        CommonMcxChecked();
                                        CommomChecked();
                                    }
                                }
                                else if (chkCommon.Checked.Equals(false))
                                {
                                    CommonForMCX();
                                    _isComm = false;
                                    CommonDisabled();
                                }
                                if (cboExchange.Text == "COMBSE" && _isComm == false && _isFutNcdex == false)
                                {
                                    CommonDisabled();
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception Ex)
            {
                // All three instrument-type boxes share this handler and therefore the same
                // suffix, so the log does not show which box raised the change.
                ErrorLogger.HandleError("chkCommon_CheckedChanged", Ex, strMessageString + "5");
            }
        }

        /// <summary>
        /// Keeps the textbox in step with its checkbox. Unchecking clears the text, which the
        /// summary in btnApply_Click relies on.
        /// </summary>
        private void chkInstrumentName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checking the box also enables it, so a box checked while disabled becomes usable
                // along with its textbox.
                if (chkInstrumentName.Checked)
                {
                    chkInstrumentName.Enabled = true;
                    txtInstrumentName.Enabled = true;
                    txtInstrumentName.BackColor = Color.White;
                }
                else
                {
                    // Disabled, grey and empty, which is also the state the designer gives the
                    // textbox initially.
                    txtInstrumentName.Enabled = false;
                    txtInstrumentName.Text = string.Empty;
                    txtInstrumentName.BackColor = SystemColors.Control;
                }
            }
            catch (Exception Ex)
            {
                ErrorLogger.HandleError("chkInstrumentName_CheckedChanged", Ex, strMessageString + "6");
            }
        }

        /// <summary>
        /// Works the same way as the instrument-name handler. Clearing the text on uncheck keeps an
        /// unused symbol out of both the fetch arguments and the status summary.
        /// </summary>
        private void chkSymbol_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkSymbol.Checked)
                {
                    chkSymbol.Enabled = true;
                    txtSymbol.Enabled = true;
                    txtSymbol.BackColor = Color.White;
                }
                else
                {
                    txtSymbol.Enabled = false;
                    txtSymbol.Text = string.Empty;
                    txtSymbol.BackColor = SystemColors.Control;
                }
            }
            catch (Exception Ex)
            {
                ErrorLogger.HandleError("chkSymbol_CheckedChanged", Ex, strMessageString + "7");
            }
        }

        /// <summary>
        /// Checking the box fills both pickers with today at midnight: the round trip through the
        /// short date string drops the time of day. Unchecking nulls the pickers, so
        /// btnApply_Click's null check reports a missing date.
        /// </summary>
        private void chkExpiryDate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkExpiryDate.Checked)
                {
                    // Both pickers get the same day, so the start-not-after-end check in
                    // btnApply_Click passes until the user changes one of them.
                    chkExpiryDate.Enabled = true;
                    dateTimePickerExpiryStartDate.Enabled = true;
                    dateTimePickerExpiryEndDate.Enabled = true;
                    dateTimePickerExpiryEndDate.BackColor = Color.White;
                    dateTimePickerExpiryStartDate.BackColor = Color.White;
                    this.dateTimePickerExpiryStartDate.Value = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                    this.dateTimePickerExpiryEndDate.Value = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                }
                else
                {
                    dateTimePickerExpiryStartDate.Enabled = false;
                    dateTimePickerExpiryEndDate.Enabled = false;
                    // IsNullDate is what btnApply_Click tests and Enabled is what
                    // ContractFilterInformation tests, so this path sets both properties.
                    dateTimePickerExpiryStartDate.IsNullDate = true;
                    dateTimePickerExpiryEndDate.IsNullDate = true;
                    dateTimePickerExpiryStartDate.Text = string.Empty;
                    dateTimePickerExpiryEndDate.Text = string.Empty;
                    dateTimePickerExpiryStartDate.BackColor = SystemColors.Control;
                    dateTimePickerExpiryEndDate.BackColor = SystemColors.Control;
                }
            }
            catch (Exception Ex)
            {
                ErrorLogger.HandleError("chkExpiryDate_CheckedChanged", Ex, strMessageString + "8");
            }
        }

        /// <summary>
        /// Same pattern as the expiry handler. The contract controls are hidden in the designer, so
        /// this mostly runs from Load and the exchange reset.
        /// </summary>
        private void chkContractPeriod_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkContractPeriod.Checked)
                {
                    // Contract dates chosen here reach the service only while their pickers stay
                    // enabled, because ContractFilterInformation reads Enabled, not the checkbox.
                    chkContractPeriod.Enabled = true;
                    dateTimePickerContractStartDate.Enabled = true;
                    dateTimePickerContractEndDate.Enabled = true;
                    dateTimePickerContractEndDate.BackColor = Color.White;
                    dateTimePickerContractStartDate.BackColor = Color.White;
                    dateTimePickerContractStartDate.Value = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                    dateTimePickerContractEndDate.Value = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                }
                else
                {
                    dateTimePickerContractStartDate.Enabled = false;
                    dateTimePickerContractEndDate.Enabled = false;
                    dateTimePickerContractStartDate.IsNullDate = true;
                    dateTimePickerContractEndDate.IsNullDate = true;
                    dateTimePickerContractStartDate.Text = string.Empty;
                    dateTimePickerContractEndDate.Text = string.Empty;
                    dateTimePickerContractStartDate.BackColor = SystemColors.Control;
                    dateTimePickerContractEndDate.BackColor = SystemColors.Control;
                }
            }
            catch (Exception Ex)
            {
                ErrorLogger.HandleError("chkContractPeriod_CheckedChanged", Ex, strMessageString + "9");
            }
        }

        /// <summary>
        /// restoreInitialValues runs before Close so the next Load starts from the snapshot taken
        /// in Load.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                restoreInitialValues();
                // Close runs only if restoreInitialValues returns normally. If it throws, the
                // error is logged and the dialog stays open.
                Close();
            }
            catch (Exception Ex)
            {
                ErrorLogger.HandleError("btnCancel_Click", Ex, strMessageString + "12");
            }
        }

        /// <summary>
        /// Builds the lookup arguments from the current control state and starts the fetch without
        /// blocking the UI thread. The result arrives later through invokeReturnCall. This method
        /// returns as soon as the fetch is queued.
        /// </summary>
        private void ContractFilterInformation(string Exchange)
        {
            // Every argument defaults to an empty string, so the service receives "" rather than
            // null for each filter that is off.
            string instrumentType = string.Empty;
            string startExpiryDate = string.Empty;
            string endExpiryDate = string.Empty;
            string contractStartDate = string.Empty;
            string contractEndDate = string.Empty;

            // Futures and Options together give "FO", one of them alone gives "F" or "O". If only
            // Comm is checked, the type stays empty, and the service receives "" for
            // instrumentType.
            if (chkOptions.Checked && chkFutures.Checked)
            {
                instrumentType = "FO";
            }
            else if (chkFutures.Checked)
            {
                instrumentType = "F";
            }
            else if (chkOptions.Checked)
            {
                instrumentType = "O";
            }

            // A date is sent only while its picker is enabled; otherwise the argument stays "".
            // The enabled state follows the matching checkbox, so an unchecked range is sent as
            // empty strings. Value.ToString() uses the current culture's general format, so the
            // service receives culture-dependent text.
            if (dateTimePickerExpiryStartDate.Enabled)
            {
                startExpiryDate = dateTimePickerExpiryStartDate.Value.ToString();
            }

            if (dateTimePickerExpiryEndDate.Enabled)
            {
                // Each picker's own Enabled flag is tested, so the start and end of a range are
                // decided separately.
                endExpiryDate = dateTimePickerExpiryEndDate.Value.ToString();
            }

            if (dateTimePickerContractStartDate.Enabled)
            {
                contractStartDate = dateTimePickerContractStartDate.Value.ToString();
            }

            if (dateTimePickerContractEndDate.Enabled)
            {
                contractEndDate = dateTimePickerContractEndDate.Value.ToString();
            }
            // The wait cursor shows from here until invokeReturnCall resets it.
            this.UseWaitCursor = true;

            // BeginInvoke runs invokeLookupService on a thread-pool thread. No callback or
            // EndInvoke is supplied; the result is delivered only through the call to
            // invokeReturnCall at the end of the worker method.
            dinvokeFetch _dFetch = new dinvokeFetch(invokeLookupService);
            // The textbox values are read here on the UI thread and passed as arguments. The
            // worker therefore never reads a control.
            _dFetch.BeginInvoke(Exchange, instrumentType, txtInstrumentName.Text, txtSymbol.Text, startExpiryDate, endExpiryDate, contractStartDate, contractEndDate, null, null);
        }

        /// <summary>
        /// Runs on the worker thread. It must not touch controls directly, which is why the result
        /// is handed to invokeReturnCall for marshalling.
        /// </summary>
        private void invokeLookupService(string exchange, string instrumentType, string instrumentName, string symbol, string startExpiryDate, string endExpiryDate, string contractStartDate, string contractEndDate)
        {
            // Declared outside the try so that both the success path and the catch assign it, and
            // the single call below serves both.
            ExternalFields[] _fields;
            try
            {
                _fields = LookUpService.GetContractList(exchange, instrumentType, instrumentName, symbol, startExpiryDate, endExpiryDate, contractStartDate, contractEndDate);
            }
            catch (Exception Ex)
            {
                ErrorLogger.HandleError("invokeLookupService", Ex, strMessageString + "13");
                // A failed lookup becomes a null result instead of stopping here, so
                // invokeReturnCall still runs, clears the grid and closes the dialog.
                _fields = null;
            }
            // Still on the worker thread at this point; invokeReturnCall detects that through
            // InvokeRequired.
            invokeReturnCall(_fields);
        }

        /// <summary>
        /// Completion callback for the background fetch. It is first entered on the thread-pool
        /// thread that ran invokeLookupService. Invoke re-enters this method on the UI thread and
        /// blocks until that call returns. Only the else branch touches the grid and closes the
        /// form, so those steps always run on the UI thread.
        /// </summary>
        private void invokeReturnCall(ExternalFields[] ReturnedElementObjects)
        {
            // If the dialog was closed or disposed while the lookup ran, the result is dropped
            // here and the owning list is left as it was.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            if (InvokeRequired)
            {
                dinvokeReturnCall _dReturn = new dinvokeReturnCall(invokeReturnCall);
                object[] args = new object[] { ReturnedElementObjects };
                try
                {
                    this.Invoke(_dReturn, args);
                }
                // Also covers ObjectDisposedException, which derives from it.
                catch (InvalidOperationException)
                {
                }
                return;
            }
            else
            {
                // A null array means the service returned nothing usable, so the grid is emptied.
                // Contracts from an earlier filter are not left on screen.
                if (ReturnedElementObjects != null)
                {
                    // The grid is refreshed before and after ShowScript, so the list is redrawn
                    // both around loading the new rows and after it.
                    _contractList._contractListView.RefreshGrid();
                    // The array is passed as received. An empty but non-null array still takes
                    // this branch, not the ClearData one.
                    _contractList.ShowScript(ReturnedElementObjects);
                    _contractList._contractListView.RefreshGrid();
                    this.Close();
                }
                else
                {
                    // Null covers both a service that returned null and a lookup that threw inside
                    // invokeLookupService.
                    _contractList._contractListView.ClearData();
                    this.Close();
                }
            }
            // These two lines run after the else branch, so they are reached only on the UI
            // thread.
            this.DialogResult = DialogResult.OK;
            this.UseWaitCursor = false;
        }

        #region IWorkspace Members

        /// <summary>
        /// Nothing is saved for this dialog; it always returns null.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            return null;
        }

        /// <summary>
        /// Takes no action: nothing is read from wspTable, and mainFormInstance is not used.
        /// </summary>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
        }

        #endregion

        /// <summary>
        /// The flags are set to the inverse of the checkbox: true means Futures is unchecked. The
        /// Options and Comm code tests them with that meaning.
        /// </summary>
        private void chkFutures_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Both flags are written in the same branch, so _isFuturesChecked and _isFutNcdex
                // always hold the same value.
                if (chkFutures.Checked != true)
                {
                    _isFuturesChecked = true;
                    _isFutNcdex = true;
                }
                else
                {
                    _isFuturesChecked = false;
                    _isFutNcdex = false;
                }
            }
            catch (Exception Ex)
            {
                ErrorLogger.HandleError("chkFutures_CheckStateChanged", Ex, strMessageString + "22");
            }
        }

        /// <summary>
        /// Re-enables name, symbol and expiry unless both flags are true, that is, unless Futures
        /// is unchecked and the last Options change left _isOptionChecked true.
        /// </summary>
        public void checkOptFut()
        {
            // Same test and result as the block in the Options branch of the shared
            // instrument-type handler.
            if (_isFuturesChecked == false || _isOptionChecked == false)
            {
                chkInstrumentName.Enabled = true;
                chkSymbol.Enabled = true;
                chkExpiryDate.Enabled = true;
            }
        }

        /// <summary>
        /// Comm changes are handled in chkCommon_CheckedChanged; this handler takes no action.
        /// </summary>
        private void chkCommon_CheckStateChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Takes no action, so closing by any route neither restores values nor stops a running
        /// lookup. A result that arrives later meets the checks at the top of invokeReturnCall.
        /// </summary>
        private void ContractListFilter_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Standard form pattern: the components container is disposed only on an explicit dispose,
        /// and then the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The designer sets two limits the code depends on: instrument name is at most 6 and
        /// symbol at most 10 upper-case characters. The contract period controls are hidden, and
        /// all pickers start null and disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtInstrumentName = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.txtSymbol = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.grpInstrumentType = new System.Windows.Forms.GroupBox();
            this.chkOptions = new System.Windows.Forms.CheckBox();
            this.chkFutures = new System.Windows.Forms.CheckBox();
            this.chkCommon = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.btnApply = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnCancel = new Syncfusion.Windows.Forms.ButtonAdv();
            this.chkInstrumentName = new System.Windows.Forms.CheckBox();
            this.chkSymbol = new System.Windows.Forms.CheckBox();
            this.chkExpiryDate = new System.Windows.Forms.CheckBox();
            this.chkContractPeriod = new System.Windows.Forms.CheckBox();
            this.dateTimePickerExpiryStartDate = new Syncfusion.Windows.Forms.Tools.DateTimePickerAdv();
            this.dateTimePickerExpiryEndDate = new Syncfusion.Windows.Forms.Tools.DateTimePickerAdv();
            this.dateTimePickerContractStartDate = new Syncfusion.Windows.Forms.Tools.DateTimePickerAdv();
            this.dateTimePickerContractEndDate = new Syncfusion.Windows.Forms.Tools.DateTimePickerAdv();
            ((System.ComponentModel.ISupportInitialize)(this.txtInstrumentName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSymbol)).BeginInit();
            this.grpInstrumentType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerExpiryStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerExpiryStartDate.Calendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerExpiryEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerExpiryEndDate.Calendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerContractStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerContractStartDate.Calendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerContractEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerContractEndDate.Calendar)).BeginInit();
            this.SuspendLayout();
            // 
            // txtInstrumentName
            // 
            this.txtInstrumentName.BackColor = System.Drawing.SystemColors.Control;
            this.txtInstrumentName.BeforeTouchSize = new System.Drawing.Size(100, 20);
            this.txtInstrumentName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInstrumentName.Enabled = false;
            this.txtInstrumentName.Location = new System.Drawing.Point(118, 81);
            this.txtInstrumentName.MaxLength = 6;
            this.txtInstrumentName.Metrocolor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.txtInstrumentName.Name = "txtInstrumentName";
            this.txtInstrumentName.OverflowIndicatorToolTipText = null;
            this.txtInstrumentName.Size = new System.Drawing.Size(100, 20);
            this.txtInstrumentName.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.txtInstrumentName.TabIndex = 5;
            // 
            // txtSymbol
            // 
            this.txtSymbol.BackColor = System.Drawing.SystemColors.Control;
            this.txtSymbol.BeforeTouchSize = new System.Drawing.Size(100, 20);
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Enabled = false;
            this.txtSymbol.Location = new System.Drawing.Point(118, 108);
            this.txtSymbol.MaxLength = 10;
            this.txtSymbol.Metrocolor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.OverflowIndicatorToolTipText = null;
            this.txtSymbol.Size = new System.Drawing.Size(100, 20);
            this.txtSymbol.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.txtSymbol.TabIndex = 7;
            // 
            // grpInstrumentType
            // 
            this.grpInstrumentType.Controls.Add(this.chkOptions);
            this.grpInstrumentType.Controls.Add(this.chkFutures);
            this.grpInstrumentType.Controls.Add(this.chkCommon);
            this.grpInstrumentType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpInstrumentType.Location = new System.Drawing.Point(118, 12);
            this.grpInstrumentType.Name = "grpInstrumentType";
            this.grpInstrumentType.Size = new System.Drawing.Size(240, 54);
            this.grpInstrumentType.TabIndex = 1;
            this.grpInstrumentType.TabStop = false;
            this.grpInstrumentType.Text = "Instrument Type";
            // 
            // chkOptions
            // 
            this.chkOptions.AutoSize = true;
            this.chkOptions.Checked = true;
            this.chkOptions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOptions.Location = new System.Drawing.Point(159, 21);
            this.chkOptions.Name = "chkOptions";
            this.chkOptions.Size = new System.Drawing.Size(75, 19);
            this.chkOptions.TabIndex = 3;
            this.chkOptions.Text = "&Options";
            this.chkOptions.UseVisualStyleBackColor = true;
            this.chkOptions.CheckedChanged += new System.EventHandler(this.chkCommon_CheckedChanged);
            // 
            // chkFutures
            // 
            this.chkFutures.AutoSize = true;
            this.chkFutures.Checked = true;
            this.chkFutures.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFutures.Location = new System.Drawing.Point(79, 21);
            this.chkFutures.Name = "chkFutures";
            this.chkFutures.Size = new System.Drawing.Size(74, 19);
            this.chkFutures.TabIndex = 2;
            this.chkFutures.Text = "&Futures";
            this.chkFutures.UseVisualStyleBackColor = true;
            this.chkFutures.CheckedChanged += new System.EventHandler(this.chkCommon_CheckedChanged);
            this.chkFutures.CheckStateChanged += new System.EventHandler(this.chkFutures_CheckStateChanged);
            // 
            // chkCommon
            // 
            this.chkCommon.AutoSize = true;
            this.chkCommon.Enabled = false;
            this.chkCommon.Location = new System.Drawing.Point(6, 20);
            this.chkCommon.Name = "chkCommon";
            this.chkCommon.Size = new System.Drawing.Size(67, 19);
            this.chkCommon.TabIndex = 1;
            this.chkCommon.Text = "Com&m";
            this.chkCommon.UseVisualStyleBackColor = true;
            this.chkCommon.CheckedChanged += new System.EventHandler(this.chkCommon_CheckedChanged);
            this.chkCommon.CheckStateChanged += new System.EventHandler(this.chkCommon_CheckStateChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Exch";
            // 
            // cboExchange
            // 
            this.cboExchange.DisplayMember = "(none)";
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(4, 41);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(102, 21);
            this.cboExchange.TabIndex = 1;
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            // 
            // btnApply
            // 
            this.btnApply.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.btnApply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApply.IsBackStageButton = false;
            this.btnApply.Location = new System.Drawing.Point(143, 195);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 20;
            this.btnApply.Text = "&Apply";
            this.btnApply.UseVisualStyle = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.IsBackStageButton = false;
            this.btnCancel.Location = new System.Drawing.Point(233, 195);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyle = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkInstrumentName
            // 
            this.chkInstrumentName.AutoSize = true;
            this.chkInstrumentName.Enabled = false;
            this.chkInstrumentName.Location = new System.Drawing.Point(4, 84);
            this.chkInstrumentName.Name = "chkInstrumentName";
            this.chkInstrumentName.Size = new System.Drawing.Size(106, 17);
            this.chkInstrumentName.TabIndex = 4;
            this.chkInstrumentName.Text = "Instrument &Name";
            this.chkInstrumentName.UseVisualStyleBackColor = true;
            this.chkInstrumentName.CheckedChanged += new System.EventHandler(this.chkInstrumentName_CheckedChanged);
            // 
            // chkSymbol
            // 
            this.chkSymbol.AutoSize = true;
            this.chkSymbol.Enabled = false;
            this.chkSymbol.Location = new System.Drawing.Point(4, 111);
            this.chkSymbol.Name = "chkSymbol";
            this.chkSymbol.Size = new System.Drawing.Size(60, 17);
            this.chkSymbol.TabIndex = 6;
            this.chkSymbol.Text = "&Symbol";
            this.chkSymbol.UseVisualStyleBackColor = true;
            this.chkSymbol.CheckedChanged += new System.EventHandler(this.chkSymbol_CheckedChanged);
            // 
            // chkExpiryDate
            // 
            this.chkExpiryDate.AutoSize = true;
            this.chkExpiryDate.Location = new System.Drawing.Point(4, 138);
            this.chkExpiryDate.Name = "chkExpiryDate";
            this.chkExpiryDate.Size = new System.Drawing.Size(80, 17);
            this.chkExpiryDate.TabIndex = 8;
            this.chkExpiryDate.Text = "&Expiry Date";
            this.chkExpiryDate.UseVisualStyleBackColor = true;
            this.chkExpiryDate.CheckedChanged += new System.EventHandler(this.chkExpiryDate_CheckedChanged);
            // 
            // chkContractPeriod
            // 
            this.chkContractPeriod.AutoSize = true;
            this.chkContractPeriod.Enabled = false;
            this.chkContractPeriod.Location = new System.Drawing.Point(4, 165);
            this.chkContractPeriod.Name = "chkContractPeriod";
            this.chkContractPeriod.Size = new System.Drawing.Size(99, 17);
            this.chkContractPeriod.TabIndex = 11;
            this.chkContractPeriod.Text = "&Contract Period";
            this.chkContractPeriod.UseVisualStyleBackColor = true;
            this.chkContractPeriod.Visible = false;
            this.chkContractPeriod.CheckedChanged += new System.EventHandler(this.chkContractPeriod_CheckedChanged);
            // 
            // dateTimePickerExpiryStartDate
            // 
            this.dateTimePickerExpiryStartDate.BackColor = System.Drawing.SystemColors.Control;
            this.dateTimePickerExpiryStartDate.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Empty);
            this.dateTimePickerExpiryStartDate.BorderColor = System.Drawing.Color.Empty;
            this.dateTimePickerExpiryStartDate.Calendar.AllowMultipleSelection = false;
            this.dateTimePickerExpiryStartDate.Calendar.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.dateTimePickerExpiryStartDate.Calendar.Culture = new System.Globalization.CultureInfo("");
            this.dateTimePickerExpiryStartDate.Calendar.DaysFont = new System.Drawing.Font("Verdana", 8F);
            this.dateTimePickerExpiryStartDate.Calendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePickerExpiryStartDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerExpiryStartDate.Calendar.Iso8601CalenderFormat = false;
            this.dateTimePickerExpiryStartDate.Calendar.Location = new System.Drawing.Point(0, 0);
            this.dateTimePickerExpiryStartDate.Calendar.MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerExpiryStartDate.Calendar.Name = "monthCalendar";
            this.dateTimePickerExpiryStartDate.Calendar.SelectedDates = new System.DateTime[0];
            this.dateTimePickerExpiryStartDate.Calendar.Size = new System.Drawing.Size(199, 174);
            this.dateTimePickerExpiryStartDate.Calendar.SizeToFit = true;
            this.dateTimePickerExpiryStartDate.Calendar.TabIndex = 0;
            this.dateTimePickerExpiryStartDate.Calendar.ThemedEnabledScrollButtons = false;
            this.dateTimePickerExpiryStartDate.Calendar.WeekFont = new System.Drawing.Font("Verdana", 8F);
            this.dateTimePickerExpiryStartDate.Calendar.WeekInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, System.Drawing.Color.PeachPuff, System.Drawing.Color.AntiqueWhite);
            this.dateTimePickerExpiryStartDate.Calendar.NoneButton.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.dateTimePickerExpiryStartDate.Calendar.NoneButton.IsBackStageButton = false;
            this.dateTimePickerExpiryStartDate.Calendar.NoneButton.Location = new System.Drawing.Point(127, 0);
            this.dateTimePickerExpiryStartDate.Calendar.NoneButton.Size = new System.Drawing.Size(72, 20);
            this.dateTimePickerExpiryStartDate.Calendar.TodayButton.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.dateTimePickerExpiryStartDate.Calendar.TodayButton.IsBackStageButton = false;
            this.dateTimePickerExpiryStartDate.Calendar.TodayButton.Location = new System.Drawing.Point(0, 0);
            this.dateTimePickerExpiryStartDate.Calendar.TodayButton.Size = new System.Drawing.Size(127, 20);
            this.dateTimePickerExpiryStartDate.Calendar.TodayButton.Text = "Today";
            this.dateTimePickerExpiryStartDate.CalendarSize = new System.Drawing.Size(189, 176);
            this.dateTimePickerExpiryStartDate.ClipboardFormat = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerExpiryStartDate.Cursor = System.Windows.Forms.Cursors.Default;
            this.dateTimePickerExpiryStartDate.CustomFormat = "dd-MMM-yyyy";
            this.dateTimePickerExpiryStartDate.DropDownImage = null;
            this.dateTimePickerExpiryStartDate.Enabled = false;
            this.dateTimePickerExpiryStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerExpiryStartDate.IsNullDate = true;
            this.dateTimePickerExpiryStartDate.Location = new System.Drawing.Point(118, 136);
            this.dateTimePickerExpiryStartDate.MetroColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.dateTimePickerExpiryStartDate.MinValue = new System.DateTime(0L);
            this.dateTimePickerExpiryStartDate.Name = "dateTimePickerExpiryStartDate";
            this.dateTimePickerExpiryStartDate.NullString = "";
            this.dateTimePickerExpiryStartDate.ShowCheckBox = false;
            this.dateTimePickerExpiryStartDate.ShowDropButton = false;
            this.dateTimePickerExpiryStartDate.Size = new System.Drawing.Size(100, 20);
            this.dateTimePickerExpiryStartDate.TabIndex = 9;
            this.dateTimePickerExpiryStartDate.Value = new System.DateTime(2007, 4, 16, 12, 22, 14, 393);
            // 
            // dateTimePickerExpiryEndDate
            // 
            this.dateTimePickerExpiryEndDate.BackColor = System.Drawing.SystemColors.Control;
            this.dateTimePickerExpiryEndDate.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Empty);
            this.dateTimePickerExpiryEndDate.BorderColor = System.Drawing.Color.Empty;
            this.dateTimePickerExpiryEndDate.Calendar.AllowMultipleSelection = false;
            this.dateTimePickerExpiryEndDate.Calendar.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.dateTimePickerExpiryEndDate.Calendar.Culture = new System.Globalization.CultureInfo("");
            this.dateTimePickerExpiryEndDate.Calendar.DaysFont = new System.Drawing.Font("Verdana", 8F);
            this.dateTimePickerExpiryEndDate.Calendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePickerExpiryEndDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerExpiryEndDate.Calendar.Iso8601CalenderFormat = false;
            this.dateTimePickerExpiryEndDate.Calendar.Location = new System.Drawing.Point(0, 0);
            this.dateTimePickerExpiryEndDate.Calendar.MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerExpiryEndDate.Calendar.Name = "monthCalendar";
            this.dateTimePickerExpiryEndDate.Calendar.SelectedDates = new System.DateTime[0];
            this.dateTimePickerExpiryEndDate.Calendar.Size = new System.Drawing.Size(199, 174);
            this.dateTimePickerExpiryEndDate.Calendar.SizeToFit = true;
            this.dateTimePickerExpiryEndDate.Calendar.TabIndex = 0;
            this.dateTimePickerExpiryEndDate.Calendar.WeekFont = new System.Drawing.Font("Verdana", 8F);
            this.dateTimePickerExpiryEndDate.Calendar.WeekInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, System.Drawing.Color.PeachPuff, System.Drawing.Color.AntiqueWhite);
            this.dateTimePickerExpiryEndDate.Calendar.NoneButton.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.dateTimePickerExpiryEndDate.Calendar.NoneButton.IsBackStageButton = false;
            this.dateTimePickerExpiryEndDate.Calendar.NoneButton.Location = new System.Drawing.Point(127, 0);
            this.dateTimePickerExpiryEndDate.Calendar.NoneButton.Size = new System.Drawing.Size(72, 20);
            this.dateTimePickerExpiryEndDate.Calendar.TodayButton.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.dateTimePickerExpiryEndDate.Calendar.TodayButton.IsBackStageButton = false;
            this.dateTimePickerExpiryEndDate.Calendar.TodayButton.Location = new System.Drawing.Point(0, 0);
            this.dateTimePickerExpiryEndDate.Calendar.TodayButton.Size = new System.Drawing.Size(127, 20);
            this.dateTimePickerExpiryEndDate.Calendar.TodayButton.Text = "Today";
            this.dateTimePickerExpiryEndDate.CalendarSize = new System.Drawing.Size(189, 176);
            this.dateTimePickerExpiryEndDate.ClipboardFormat = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerExpiryEndDate.CustomFormat = "dd-MMM-yyyy";
            this.dateTimePickerExpiryEndDate.DropDownImage = null;
            this.dateTimePickerExpiryEndDate.Enabled = false;
            this.dateTimePickerExpiryEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerExpiryEndDate.IsNullDate = true;
            this.dateTimePickerExpiryEndDate.Location = new System.Drawing.Point(246, 136);
            this.dateTimePickerExpiryEndDate.MetroColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.dateTimePickerExpiryEndDate.MinValue = new System.DateTime(0L);
            this.dateTimePickerExpiryEndDate.Name = "dateTimePickerExpiryEndDate";
            this.dateTimePickerExpiryEndDate.NullString = "";
            this.dateTimePickerExpiryEndDate.ShowCheckBox = false;
            this.dateTimePickerExpiryEndDate.ShowDropButton = false;
            this.dateTimePickerExpiryEndDate.Size = new System.Drawing.Size(100, 20);
            this.dateTimePickerExpiryEndDate.TabIndex = 10;
            this.dateTimePickerExpiryEndDate.Value = new System.DateTime(2007, 4, 16, 12, 22, 14, 393);
            // 
            // dateTimePickerContractStartDate
            // 
            this.dateTimePickerContractStartDate.BackColor = System.Drawing.SystemColors.Control;
            this.dateTimePickerContractStartDate.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Empty);
            this.dateTimePickerContractStartDate.BorderColor = System.Drawing.Color.Empty;
            this.dateTimePickerContractStartDate.Calendar.AllowMultipleSelection = false;
            this.dateTimePickerContractStartDate.Calendar.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.dateTimePickerContractStartDate.Calendar.Culture = new System.Globalization.CultureInfo("");
            this.dateTimePickerContractStartDate.Calendar.DaysFont = new System.Drawing.Font("Verdana", 8F);
            this.dateTimePickerContractStartDate.Calendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePickerContractStartDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerContractStartDate.Calendar.Iso8601CalenderFormat = false;
            this.dateTimePickerContractStartDate.Calendar.Location = new System.Drawing.Point(0, 0);
            this.dateTimePickerContractStartDate.Calendar.MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerContractStartDate.Calendar.Name = "monthCalendar";
            this.dateTimePickerContractStartDate.Calendar.SelectedDates = new System.DateTime[0];
            this.dateTimePickerContractStartDate.Calendar.Size = new System.Drawing.Size(199, 174);
            this.dateTimePickerContractStartDate.Calendar.SizeToFit = true;
            this.dateTimePickerContractStartDate.Calendar.TabIndex = 0;
            this.dateTimePickerContractStartDate.Calendar.WeekFont = new System.Drawing.Font("Verdana", 8F);
            this.dateTimePickerContractStartDate.Calendar.WeekInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, System.Drawing.Color.PeachPuff, System.Drawing.Color.AntiqueWhite);
            this.dateTimePickerContractStartDate.Calendar.NoneButton.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.dateTimePickerContractStartDate.Calendar.NoneButton.IsBackStageButton = false;
            this.dateTimePickerContractStartDate.Calendar.NoneButton.Location = new System.Drawing.Point(127, 0);
            this.dateTimePickerContractStartDate.Calendar.NoneButton.Size = new System.Drawing.Size(72, 20);
            this.dateTimePickerContractStartDate.Calendar.TodayButton.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.dateTimePickerContractStartDate.Calendar.TodayButton.IsBackStageButton = false;
            this.dateTimePickerContractStartDate.Calendar.TodayButton.Location = new System.Drawing.Point(0, 0);
            this.dateTimePickerContractStartDate.Calendar.TodayButton.Size = new System.Drawing.Size(127, 20);
            this.dateTimePickerContractStartDate.Calendar.TodayButton.Text = "Today";
            this.dateTimePickerContractStartDate.CalendarSize = new System.Drawing.Size(189, 176);
            this.dateTimePickerContractStartDate.ClipboardFormat = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerContractStartDate.CustomFormat = "dd-MMM-yyyy";
            this.dateTimePickerContractStartDate.DropDownImage = null;
            this.dateTimePickerContractStartDate.Enabled = false;
            this.dateTimePickerContractStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerContractStartDate.IsNullDate = true;
            this.dateTimePickerContractStartDate.Location = new System.Drawing.Point(118, 163);
            this.dateTimePickerContractStartDate.MetroColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.dateTimePickerContractStartDate.MinValue = new System.DateTime(0L);
            this.dateTimePickerContractStartDate.Name = "dateTimePickerContractStartDate";
            this.dateTimePickerContractStartDate.NullString = "";
            this.dateTimePickerContractStartDate.ShowCheckBox = false;
            this.dateTimePickerContractStartDate.ShowDropButton = false;
            this.dateTimePickerContractStartDate.Size = new System.Drawing.Size(100, 20);
            this.dateTimePickerContractStartDate.TabIndex = 12;
            this.dateTimePickerContractStartDate.Value = new System.DateTime(2007, 4, 16, 12, 22, 14, 393);
            this.dateTimePickerContractStartDate.Visible = false;
            // 
            // dateTimePickerContractEndDate
            // 
            this.dateTimePickerContractEndDate.BackColor = System.Drawing.SystemColors.Control;
            this.dateTimePickerContractEndDate.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Empty);
            this.dateTimePickerContractEndDate.BorderColor = System.Drawing.Color.Empty;
            this.dateTimePickerContractEndDate.Calendar.AllowMultipleSelection = false;
            this.dateTimePickerContractEndDate.Calendar.BorderColor = System.Drawing.Color.FromArgb(209, 211, 212);
            this.dateTimePickerContractEndDate.Calendar.Culture = new System.Globalization.CultureInfo("");
            this.dateTimePickerContractEndDate.Calendar.DaysFont = new System.Drawing.Font("Verdana", 8F);
            this.dateTimePickerContractEndDate.Calendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePickerContractEndDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerContractEndDate.Calendar.Iso8601CalenderFormat = false;
            this.dateTimePickerContractEndDate.Calendar.Location = new System.Drawing.Point(0, 0);
            this.dateTimePickerContractEndDate.Calendar.MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerContractEndDate.Calendar.Name = "monthCalendar";
            this.dateTimePickerContractEndDate.Calendar.SelectedDates = new System.DateTime[0];
            this.dateTimePickerContractEndDate.Calendar.Size = new System.Drawing.Size(213, 174);
            this.dateTimePickerContractEndDate.Calendar.SizeToFit = true;
            this.dateTimePickerContractEndDate.Calendar.TabIndex = 0;
            this.dateTimePickerContractEndDate.Calendar.WeekFont = new System.Drawing.Font("Verdana", 8F);
            this.dateTimePickerContractEndDate.Calendar.WeekInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, System.Drawing.Color.PeachPuff, System.Drawing.Color.AntiqueWhite);
            this.dateTimePickerContractEndDate.Calendar.NoneButton.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.dateTimePickerContractEndDate.Calendar.NoneButton.IsBackStageButton = false;
            this.dateTimePickerContractEndDate.Calendar.NoneButton.Location = new System.Drawing.Point(141, 0);
            this.dateTimePickerContractEndDate.Calendar.NoneButton.Size = new System.Drawing.Size(72, 20);
            this.dateTimePickerContractEndDate.Calendar.TodayButton.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.dateTimePickerContractEndDate.Calendar.TodayButton.IsBackStageButton = false;
            this.dateTimePickerContractEndDate.Calendar.TodayButton.Location = new System.Drawing.Point(0, 0);
            this.dateTimePickerContractEndDate.Calendar.TodayButton.Size = new System.Drawing.Size(141, 20);
            this.dateTimePickerContractEndDate.Calendar.TodayButton.Text = "Today";
            this.dateTimePickerContractEndDate.CalendarSize = new System.Drawing.Size(189, 176);
            this.dateTimePickerContractEndDate.ClipboardFormat = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerContractEndDate.CustomFormat = "dd-MMM-yyyy";
            this.dateTimePickerContractEndDate.DropDownImage = null;
            this.dateTimePickerContractEndDate.Enabled = false;
            this.dateTimePickerContractEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerContractEndDate.IsNullDate = true;
            this.dateTimePickerContractEndDate.Location = new System.Drawing.Point(246, 163);
            this.dateTimePickerContractEndDate.MetroColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.dateTimePickerContractEndDate.MinValue = new System.DateTime(0L);
            this.dateTimePickerContractEndDate.Name = "dateTimePickerContractEndDate";
            this.dateTimePickerContractEndDate.NullString = "";
            this.dateTimePickerContractEndDate.ShowCheckBox = false;
            this.dateTimePickerContractEndDate.ShowDropButton = false;
            this.dateTimePickerContractEndDate.Size = new System.Drawing.Size(100, 20);
            this.dateTimePickerContractEndDate.TabIndex = 13;
            this.dateTimePickerContractEndDate.Value = new System.DateTime(2007, 4, 16, 12, 22, 14, 393);
            this.dateTimePickerContractEndDate.Visible = false;
            // 
            // ContractListFilter
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(368, 230);
            this.Controls.Add(this.dateTimePickerContractEndDate);
            this.Controls.Add(this.dateTimePickerContractStartDate);
            this.Controls.Add(this.dateTimePickerExpiryEndDate);
            this.Controls.Add(this.dateTimePickerExpiryStartDate);
            this.Controls.Add(this.chkContractPeriod);
            this.Controls.Add(this.chkExpiryDate);
            this.Controls.Add(this.chkSymbol);
            this.Controls.Add(this.chkInstrumentName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grpInstrumentType);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.txtInstrumentName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContractListFilter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contract List Filter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ContractListFilter_FormClosing);
            this.Load += new System.EventHandler(this.ContractListFilter_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ContractListFilter_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.txtInstrumentName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSymbol)).EndInit();
            this.grpInstrumentType.ResumeLayout(false);
            this.grpInstrumentType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerExpiryStartDate.Calendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerExpiryStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerExpiryEndDate.Calendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerExpiryEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerContractStartDate.Calendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerContractStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerContractEndDate.Calendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerContractEndDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Maps month abbreviations to calendar numbers 1 to 12, for example MAR = 3.
        /// </summary>
        public enum Months : int
        {
            /// <summary>
            /// Numbering starts at 1 rather than the enum default of 0, so (int)Months.JAN equals
            /// the Month value of any DateTime in January.
            /// </summary>
            JAN = 1,
            FEB = 2,
            MAR = 3,
            APR = 4,
            MAY = 5,
            JUN = 6,
            JUL = 7,
            AUG = 8,
            SEP = 9,
            OCT = 10,
            NOV = 11,
            /// <summary>
            /// DEC = 12 is the last member. Casting a number outside 1 to 12 to Months gives a
            /// value that has no name.
            /// </summary>
            DEC = 12
        }
    }
}
