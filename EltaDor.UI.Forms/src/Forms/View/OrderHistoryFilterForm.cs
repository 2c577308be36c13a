/*
 * Drives the order history filter dialog by keeping its controls consistent with one another and
 * turning the chosen instrument into exchange and instrument-kind strings. Every instrument-type
 * checkbox, including All, raises chkAll_CheckedChanged, which keeps a static tick count and calls
 * EnableDisableFields to enable, clear or lock the security, client and order fields. That method
 * picks its branch from the count first and the sender's name second, and it writes the static
 * _instrument label that SearchCriteria later splits. Toggling controls from code re-raises their
 * handlers, so many state changes run nested inside one another. The Load handler sets the
 * starting state, and btnApply_Click checks the inputs and shows the first rule that fails.
 */
using System;
using System.Windows.Forms;
using EltaDor.Framework.Trading;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;
using System.Data;
using System.Drawing;

namespace EltaDor.UI.Forms.View
{
    public partial class OrderHistoryFilterForm : BaseForm
    {
        /// <summary>
        /// Prefix for the context string given to ErrorLogger.HandleError; each handler appends its
        /// own number, from 1 to 13, so a logged entry can be traced to the handler that caught it.
        /// </summary>
        private string strMessageString = "Forms.View.OrderHistoryFilterForm.".ToString();

        #region ctor
        /// <summary>
        /// Static, so every instance of this form shares one count. It tracks how many individual
        /// instrument-type boxes are ticked. The constructor resets it; otherwise only the switch in
        /// chkAll_CheckedChanged changes it.
        /// </summary>
        private static int _count = 0;
        /// <summary>
        /// Static, like _instrument and _instrumentType, so the values outlive the form instance
        /// and are shared by every instance; SearchCriteria writes this as the first word of
        /// _instrument.
        /// </summary>
        private static string _exchange;
        /// <summary>
        /// Label of the current instrument choice, held as two words separated by a space, such as
        /// "NSE Eq" or "All  ". EnableDisableFields writes it and SearchCriteria splits it.
        /// </summary>
        private static string _instrument;
        private static string _instrumentType;
        private string _orderType;
        EltaDor.Framework.Trading.ExternalFields ElementObjects;

        /// <summary>
        /// The count is reset before InitializeComponent, so it starts from zero to match the new
        /// form, whose individual boxes all start unticked.
        /// </summary>
        public OrderHistoryFilterForm()
        {
            _count = 0;
            InitializeComponent();
        }
        private void OrderHistoryFilter_Load(object sender, EventArgs e)
        {
            try
            {
                // The designer leaves All unticked, so this raises chkAll_CheckedChanged. That
                // disables and clears the individual boxes, resets the security fields and sets
                // _instrument to "All  " before the user can press Apply.
                chkAll.Checked = true;
                // Index 0 is "(ALL)" in each of these combos. On cboProCli the change from no
                // selection to index 0 raises cboProCli_SelectedIndexChanged, which disables and
                // greys the client box. It also gives SelectedItem a value before btnApply_Click
                // compares it with "CLI".
                cboOrderType.SelectedIndex = 0;
                cboProductType.SelectedIndex = 0;
                cboProCli.SelectedIndex = 0;
                this.ApplyTheam(this.Name, Application.OpenForms);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("OrderHistoryFilter_Load", ex, strMessageString + "1");
            }
        }
        private void chkInstrumentType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Enables the remarks box with a white background when ticked, and disables it with the
        /// control colour when unticked, so the colour shows whether the box is editable.
        /// </summary>
        private void chkUserRemarks_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkUserRemarks.Checked)
                {
                    txtRemarks.Enabled = true;
                    txtRemarks.BackColor = Color.White;
                }
                else
                {
                    txtRemarks.Enabled = false;
                    txtRemarks.BackColor = SystemColors.Control;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("chkUserRemarks_CheckedChanged", ex, strMessageString + "2");
            }
        }
        /// <summary>
        /// Shared CheckedChanged handler for All and for all eight exchange boxes. The code after
        /// the if/else runs for every sender, so the order-number and remarks rules are applied
        /// again after any tick.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender's Name chooses the path, so renaming a box in the designer would send
                // it down the wrong case.
                CheckBox chkButton = sender as CheckBox;
                if (chkButton.Name != "chkAll")
                {
                    // Adds 1 on tick and subtracts 1 on untick. Boxes unticked from code inside
                    // EnableDisableFields come back through here and lower the count too.
                    switch (chkButton.Name)
                    {
                        case "chkNSEEq":
                            if (chkNSEEq.Checked) { _count++; }
                            else { _count--; }
                            break;
                        case "chkNSEFut":
                            if (chkNSEFut.Checked) { _count++; }
                            else { _count--; }
                            break;
                        case "chkBSEEq":
                            if (chkBSEEq.Checked) { _count++; }
                            else { _count--; }
                            break;
                        case "chkBSEFut":
                            if (chkBSEFut.Checked) { _count++; }
                            else { _count--; }
                            break;
                        case "chkNSEOpt":
                            if (chkNSEOpt.Checked) { _count++; }
                            else { _count--; }
                            break;
                        case "chkBSEOpt":
                            if (chkBSEOpt.Checked) { _count++; }
                            else { _count--; }
                            break;
                        case "chkNCDEXFut":
                            if (chkNCDEXFut.Checked) { _count++; }
                            else { _count--; }
                            break;
                    }
                    // With the count below 2, this resets the security fields and labels
                    // _instrument with the box just changed, even when it was unticked. For
                    // example, ticking NSE Eq gives count 1 and "NSE Eq". Ticking BSE Fut as well
                    // gives count 2, which clears and locks the fields and returns _instrument
                    // unchanged as "NSE Eq".
                    _instrument = EnableDisableFields(chkButton);
                    CheckForCheckBoxesChecked();
                }
                else
                {
                    // The return value is ignored here because EnableDisableFields sets
                    // _instrument to "All  " itself when All is ticked.
                    EnableDisableFields(chkAll);
                    // This runs after EnableDisableFields, which can disable the trader id box
                    // when two or more boxes are counted, so the box ends up editable after any
                    // change to All.
                    txtTraderID.Enabled = true;
                }
                // This block also runs after EnableDisableFields, which may have disabled and
                // cleared the order-number box; it makes the box editable again whenever Order No
                // is ticked.
                if (chkOrderNo.Checked)
                {
                    txtOrderNo.Enabled = true;
                    rdbBoth.Enabled = false;
                    rdbBuy.Enabled = false;
                    rdbSell.Enabled = false;
                    cboOrderType.Enabled = false;
                    chkAMO.Checked = true;
                    chkUserRemarks.Enabled = false;
                    // Unticking remarks raises chkUserRemarks_CheckedChanged, which disables and
                    // greys the remarks box. Because this comes before the remarks block below,
                    // that block is skipped whenever Order No is ticked.
                    chkUserRemarks.Checked = false;
                }
                // While remarks are on, the remarks box and trader id stay editable.
                if (chkUserRemarks.Checked)
                {
                    txtRemarks.Enabled = true;
                    txtTraderID.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("chkAll_CheckedChanged", ex, strMessageString + "3");
            }
        }
        /// <summary>
        /// SearchCriteria runs first and outside the checks, so the exchange and instrument kind
        /// are split from _instrument on every click. The else-if chain then shows at most one
        /// message, the first rule that fails. For example, with both Remarks and Order No ticked
        /// and both boxes empty, only the remarks message appears.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                SearchCriteria();
                if (chkUserRemarks.Checked && txtRemarks.Text.Trim().Equals(string.Empty))
                {
                    CommonUtility.ShowMessage("User Remarks Requires", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (chkOrderNo.Checked && txtOrderNo.Text.Trim().Equals(string.Empty))
                {
                    CommonUtility.ShowMessage("Order No. Required !", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (chkNSEEq.Checked && txtSymbol.Text.Trim().Equals(string.Empty) && txtSeries.Text.Trim().Equals(string.Empty))
                {
                    // This warns only when Symbol and Series are both blank, so filling either one
                    // passes the NSE Eq check.
                    CommonUtility.ShowMessage("Security Symbol and Series Required", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if ((chkNSEFut.Checked || chkNSEOpt.Checked || chkBSEFut.Checked || chkBSEOpt.Checked) && txtInstrName.Text.Trim().Equals(string.Empty) && txtSymbol.Text.Trim().Equals(string.Empty))
                {
                    // For the futures and options boxes, either the instrument name or the symbol
                    // is enough to pass.
                    CommonUtility.ShowMessage("Please Enter Contract Details", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (chkNCDEXFut.Checked && txtSymbol.Text.Trim().Equals(string.Empty) && cboExpiry.Text.Trim().Equals(string.Empty))
                {
                    CommonUtility.ShowMessage("Please Enter NCDEX Contract Details", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (chkMCXFut.Checked && txtSymbol.Text.Trim().Equals(string.Empty) && cboExpiry.Text.Trim().Equals(string.Empty))
                {
                    CommonUtility.ShowMessage("Please Enter MCX Contract Details", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (chkBSEEq.Checked && txtSymbol.Text.Trim().Equals(string.Empty) && txtCode.Text.Trim().Equals(string.Empty))
                {
                    // For BSE Eq, either the symbol or the scrip code is enough to pass.
                    CommonUtility.ShowMessage("Scrip Code Required", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (cboProCli.SelectedItem.Equals("CLI") && txtClient.Text.Trim().Equals(string.Empty) && txtSBId.Text.Trim().Equals(string.Empty))
                {
                    // SelectedItem is set at Load to index 0, so it is not null when the form
                    // opens. This warns only when Client and S.B. Id are both blank.
                    CommonUtility.ShowMessage("Client Required ", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (!chkAll.Checked && !chkNSEEq.Checked && !chkNSEFut.Checked && !chkNSEOpt.Checked && !chkBSEEq.Checked && !chkBSEFut.Checked && !chkBSEOpt.Checked && !chkMCXFut.Checked && !chkNCDEXFut.Checked)
                {
                    // This is reached only when every instrument box, All included, is unticked.
                    CommonUtility.ShowMessage("Instrument Type Required! ", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnApply_Click", ex, strMessageString + "4");
            }
        }
        private void chkGroup_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Works like the remarks toggle: the order-number box is editable with a white background
        /// only while Order No is ticked.
        /// </summary>
        private void chkOrderNo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkOrderNo.Checked)
                {
                    txtOrderNo.Enabled = true;
                    txtOrderNo.BackColor = Color.White;
                }
                else
                {
                    txtOrderNo.Enabled = false;
                    txtOrderNo.BackColor = SystemColors.Control;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("chkOrderNo_CheckedChanged", ex, strMessageString + "5");
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnCancel_Click", ex, strMessageString + "6");
            }
        }
        /// <summary>
        /// Only the "CLI" entry enables the client box; "(ALL)" and "PRO" disable it and restore
        /// the control colour.
        /// </summary>
        private void cboProCli_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboProCli.SelectedItem.Equals("CLI"))
                {
                    txtClient.Enabled = true;
                    txtClient.BackColor = Color.White;
                }
                else
                {
                    txtClient.Enabled = false;
                    txtClient.BackColor = SystemColors.Control;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("cboProCli_SelectedIndexChanged", ex, strMessageString + "7");
            }
        }
        #endregion ctor
        #region Methods
        /// <summary>
        /// Called with the control that changed: All, an exchange box, or one of the two security
        /// radio buttons. A count of two or more takes precedence over the sender. Below two, the
        /// sender's name decides what to enable, clear or relabel. Returns _instrument, which the
        /// caller in chkAll_CheckedChanged stores back into the same field.
        /// </summary>
        private string EnableDisableFields(Control ctrl)
        {
            // Two or more ticked boxes cannot share one security or contract, so every free-text
            // filter is cleared and disabled, and the radio pair is forced to All and locked.
            if (_count >= 2)
            {
                // If Security/Contract was selected, this raises rdbAll_CheckedChanged, which
                // calls back into this method; the count is still two or more, so the nested call
                // repeats this branch.
                rdbAll.Checked = true;
                rdbAll.Enabled = false;
                rdbSecurityContract.Enabled = false;
                txtClient.Enabled = false;
                txtCode.Enabled = false;
                txtGroup.Enabled = false;
                txtInstrName.Enabled = false;
                txtOrderNo.Enabled = false;
                txtSBId.Enabled = false;
                txtSeries.Enabled = false;
                txtSymbol.Enabled = false;
                txtTraderID.Enabled = false;
                txtClient.Text = string.Empty;
                txtCode.Text = string.Empty;
                txtGroup.Text = string.Empty;
                txtInstrName.Text = string.Empty;
                txtOrderNo.Text = string.Empty;
                txtSBId.Text = string.Empty;
                txtSeries.Text = string.Empty;
                txtSymbol.Text = string.Empty;
                txtTraderID.Text = string.Empty;
                // Unticking the individual boxes below raises chkAll_CheckedChanged for each box
                // that was ticked, lowering the count and letting nested calls relabel
                // _instrument. Setting "All  " at the end, after those calls, makes All the final
                // value.
                if (chkAll.Checked)
                {
                    chkNSEEq.Enabled = false;
                    chkNSEFut.Enabled = false;
                    chkNSEOpt.Enabled = false;
                    chkBSEEq.Enabled = false;
                    chkBSEFut.Enabled = false;
                    chkBSEOpt.Enabled = false;
                    chkMCXFut.Enabled = false;
                    chkNCDEXFut.Enabled = false;
                    chkNSEEq.Checked = false;
                    chkNSEFut.Checked = false;
                    chkNSEOpt.Checked = false;
                    chkBSEEq.Checked = false;
                    chkBSEFut.Checked = false;
                    chkBSEOpt.Checked = false;
                    chkMCXFut.Checked = false;
                    chkNCDEXFut.Checked = false;
                    SecurityFieldsDisable();
                    rdbAll.Enabled = false;
                    rdbSecurityContract.Enabled = false;
                    _instrument = "All  ";
                }
            }
            else
            {
                // Below two ticked boxes, the sender's name picks the case. A name with no case
                // leaves the fields as they are and returns _instrument unchanged.
                switch (ctrl.Name)
                {
                    // Ticking All also locks the radio pair after SecurityFieldsDisable has
                    // re-enabled it. Unticking All re-enables the eight boxes, leaves them
                    // unticked and disables the product type combo.
                    case "chkAll":
                        if (chkAll.Checked)
                        {
                            chkNSEEq.Enabled = false;
                            chkNSEFut.Enabled = false;
                            chkNSEOpt.Enabled = false;
                            chkBSEEq.Enabled = false;
                            chkBSEFut.Enabled = false;
                            chkBSEOpt.Enabled = false;
                            chkMCXFut.Enabled = false;
                            chkNCDEXFut.Enabled = false;
                            chkNSEEq.Checked = false;
                            chkNSEFut.Checked = false;
                            chkNSEOpt.Checked = false;
                            chkBSEEq.Checked = false;
                            chkBSEFut.Checked = false;
                            chkBSEOpt.Checked = false;
                            chkMCXFut.Checked = false;
                            chkNCDEXFut.Checked = false;
                            SecurityFieldsDisable();
                            rdbAll.Enabled = false;
                            rdbSecurityContract.Enabled = false;
                            _instrument = "All  ";
                        }
                        else
                        {
                            chkNSEEq.Enabled = true;
                            chkNSEFut.Enabled = true;
                            chkNSEOpt.Enabled = true;
                            chkBSEEq.Enabled = true;
                            chkBSEFut.Enabled = true;
                            chkBSEOpt.Enabled = true;
                            chkMCXFut.Enabled = true;
                            chkNCDEXFut.Enabled = true;
                            chkNSEEq.Checked = false;
                            chkNSEFut.Checked = false;
                            chkNSEOpt.Checked = false;
                            chkBSEEq.Checked = false;
                            chkBSEFut.Checked = false;
                            chkBSEOpt.Checked = false;
                            chkMCXFut.Checked = false;
                            chkNCDEXFut.Checked = false;
                            cboProductType.Enabled = false;
                        }
                        break;
                    // Choosing All in the security pair disables every security input but leaves
                    // their text, which SecurityFieldsDisable has already cleared on the usual
                    // paths.
                    case "rdbAll":
                        if (rdbAll.Checked)
                        {
                            txtInstrName.Enabled = false;
                            txtCode.Enabled = false;
                            txtSymbol.Enabled = false;
                            txtSeries.Enabled = false;
                            cboExpiry.Enabled = false;
                            cboStrike.Enabled = false;
                            cboOptType.Enabled = false;
                        }
                        break;
                    // Enables only the inputs that suit each ticked box. If more than one box is
                    // ticked, the last matching if in this order sets _instrument.
                    case "rdbSecurityContract":
                        if (rdbSecurityContract.Checked)
                        {
                            if (chkNSEEq.Checked)
                            {
                                txtSymbol.Enabled = true;
                                txtSeries.Enabled = true;
                                txtCode.Enabled = true;
                                _instrument = ("NSE Eq");
                            }
                            if (chkBSEEq.Checked)
                            {
                                txtSymbol.Enabled = true;
                                txtCode.Enabled = true;
                                _instrument = ("BSE Eq");
                            }
                            if (chkNSEFut.Checked)
                            {
                                txtInstrName.Enabled = true;
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                _instrument = ("NSE Fut");
                            }
                            if (chkBSEFut.Checked)
                            {
                                txtInstrName.Enabled = true;
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                _instrument = ("BSE Fut");
                            }
                            if (chkNSEOpt.Checked)
                            {
                                txtInstrName.Enabled = true;
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                cboStrike.Enabled = true;
                                cboOptType.Enabled = true;
                                _instrument = ("NSE Opt");
                            }
                            if (chkBSEOpt.Checked)
                            {
                                txtInstrName.Enabled = true;
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                cboStrike.Enabled = true;
                                cboOptType.Enabled = true;
                                _instrument = ("BSE Opt");
                            }
                            if (chkMCXFut.Checked)
                            {
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                _instrument = ("NDX Fut");
                            }
                            if (chkNCDEXFut.Checked)
                            {
                                txtSymbol.Enabled = true;
                                cboExpiry.Enabled = true;
                                _instrument = ("NCDEX Fut");
                            }
                        }
                        break;
                    // Each exchange box, ticked or unticked, resets the security inputs to their
                    // cleared, disabled state with All selected, then sets _instrument to that
                    // box's label.
                    case "chkBSEEq":
                        if (chkBSEEq.Checked || !chkBSEEq.Checked)
                        {
                            SecurityFieldsDisable();
                        }
                        _instrument = ("BSE Eq");
                        break;

                    case "chkNSEEq":
                        if (chkNSEEq.Checked || !chkNSEEq.Checked)
                        {
                            SecurityFieldsDisable();
                        }
                        _instrument = ("NSE Eq");
                        break;
                    case "chkNSEFut":
                        if (chkNSEFut.Checked || !chkNSEFut.Checked)
                        {
                            SecurityFieldsDisable();
                        }
                        _instrument = ("NSE Fut");
                        break;
                    case "chkBSEFut":
                        if (chkBSEFut.Checked || !chkBSEFut.Checked)
                        {
                            SecurityFieldsDisable();
                        }
                        _instrument = ("BSE Fut");
                        break;
                    case "chkNSEOpt":
                        if (chkNSEOpt.Checked || !chkNSEOpt.Checked)
                        {
                            SecurityFieldsDisable();
                        }
                        _instrument = ("NSE Opt");
                        break;
                    case "chkBSEOpt":
                        if (chkBSEOpt.Checked || !chkBSEOpt.Checked)
                        {
                            SecurityFieldsDisable();
                        }
                        _instrument = ("BSE Opt");
                        break;
                    case "chkMCXFut":
                        if (chkMCXFut.Checked || !chkMCXFut.Checked)
                        {
                            SecurityFieldsDisable();
                        }
                        _instrument = ("MCX Fut");
                        break;
                    case "chkNCDEXFut":
                        if (chkNCDEXFut.Checked || !chkNCDEXFut.Checked)
                        {
                            SecurityFieldsDisable();
                        }
                        _instrument = ("NCDEX Fut");
                        break;
                }
            }
            return _instrument;
        }
        /// <summary>
        /// Clears and disables the seven security inputs and selects All in the radio pair. It then
        /// re-enables the pair so the user can switch to Security/Contract. Selecting All here can
        /// raise rdbAll_CheckedChanged, which calls EnableDisableFields while this method is still
        /// running.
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
            txtSeries.Enabled = false;
            txtCode.Enabled = false;
            txtInstrName.Enabled = false;
            txtSymbol.Enabled = false;
            cboExpiry.Enabled = false;
            cboStrike.Enabled = false;
            cboOptType.Enabled = false;
            rdbAll.Checked = true;
            grpSecurity.Enabled = true;
            rdbAll.Enabled = true;
            rdbSecurityContract.Enabled = true;
        }
        private void CheckForCheckBoxesChecked()
        {
        }
        /// <summary>
        /// Tab is a navigation key and does not reach KeyDown by default, so PreviewKeyDown is used
        /// to catch it. A symbol made only of spaces is ignored.
        /// </summary>
        private void txtSymbol_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Tab && txtSymbol.Text.Trim().Length > 0)
                {
                    FilterInformation();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtSymbol_PreviewKeyDown", ex, strMessageString + "8");
            }
        }
        private void FilterInformation()
        {
        }
        /// <summary>
        /// Copies the fields of one looked-up scrip into the security inputs, taking each value by
        /// field name from the ExternalFields object. The blocks are separate ifs, so when several
        /// boxes are ticked the later blocks overwrite the symbol and expiry set by the earlier
        /// ones.
        /// </summary>
        private void DisplayValuesOfScrip(ExternalFields ElementObjectsParam)
        {
            if (chkNSEEq.Checked)
            {
                txtSymbol.Text = ElementObjectsParam.GetFieldValue("ShortName").ToString();
                txtCode.Text = ElementObjectsParam.GetFieldValue("TOKEN").ToString();
                txtSeries.Text = ElementObjectsParam.GetFieldValue("SERIES").ToString();
            }
            if (chkNSEFut.Checked || chkBSEFut.Checked)
            {
                txtSymbol.Text = ElementObjectsParam.GetFieldValue("ShortName").ToString();
                txtInstrName.Text = ElementObjectsParam.GetFieldValue("InstrumentType").ToString();
                cboExpiry.Text = ElementObjectsParam.GetFieldValue("EXPIRYDATE").ToString();
            }
            if (chkNSEOpt.Checked || chkBSEOpt.Checked)
            {
                txtInstrName.Text = ElementObjectsParam.GetFieldValue("InstrumentType").ToString();
                txtSymbol.Text = ElementObjectsParam.GetFieldValue("ShortName").ToString();
                cboExpiry.Text = ElementObjectsParam.GetFieldValue("EXPIRYDATE").ToString();
                cboStrike.Text = ElementObjectsParam.GetFieldValue("").ToString();
                cboOptType.Text = ElementObjectsParam.GetFieldValue("").ToString();
            }
            if (chkBSEEq.Checked)
            {
                txtSymbol.Text = ElementObjectsParam.GetFieldValue("ShortName").ToString();
                txtCode.Text = ElementObjectsParam.GetFieldValue("TOKEN").ToString();
            }
            if (chkMCXFut.Checked)
            {
                txtSymbol.Text = ElementObjectsParam.GetFieldValue("ShortName").ToString();
                cboExpiry.Text = ElementObjectsParam.GetFieldValue("EXPIRYDATE").ToString();
            }
        }
        /// <summary>
        /// Splits _instrument on single spaces. For example, "NSE Eq" gives _exchange "NSE" and
        /// _instrumentType "Eq", while "All  " gives "All" and an empty string. Every label set in
        /// this class contains a space, so words[1] exists, and Load sets the label before Apply
        /// can be pressed.
        /// </summary>
        private void SearchCriteria()
        {
            char[] delimiterChars = { ' ' };
            string[] words = _instrument.Split(delimiterChars);
            _exchange = words[0];
            _instrumentType = words[1];
        }

        /// <summary>
        /// Both security radio buttons are wired here. When the selection moves, WinForms raises
        /// CheckedChanged on the button turning off and on the one turning on, so
        /// EnableDisableFields runs once for each. Only the call for the button that is now checked
        /// changes anything, because each case tests Checked first.
        /// </summary>
        private void rdbAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RadioButton rdbChked = (RadioButton)sender;
                switch (rdbChked.Name)
                {
                    case "rdbAll":
                        EnableDisableFields(rdbAll);
                        break;
                    case "rdbSecurityContract":
                        EnableDisableFields(rdbSecurityContract);
                        break;
                    case "rdbBoth":
                        _orderType = (" ");
                        break;
                    case "rdbSell":
                        _orderType = ("S");
                        break;
                    case "rdbBuy":
                        _orderType = ("B");
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("rdbAll_CheckedChanged", ex, strMessageString + "9");
            }
        }
        private void txtOrderNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only the digits 0 to 9 and backspace (8) get through; setting Handled stops any
                // other typed character from reaching the box.
                if (!(((e.KeyChar >= '0' && e.KeyChar <= '9')) || (e.KeyChar == 8)))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtOrderNo_KeyPress", ex, strMessageString + "10");
            }
        }
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Same rule as the order-number box, written with two negated tests: digits and
                // backspace are kept and everything else is dropped.
                if (!((e.KeyChar >= '0' && e.KeyChar <= '9')) && !(e.KeyChar == 8))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtCode_KeyPress", ex, strMessageString + "11");
            }
        }
        /// <summary>
        /// Accepts ASCII letters and digits, plus backspace from the else branch, and drops every
        /// other typed character. The designer's MaxLength of 12 caps the length.
        /// </summary>
        private void txtSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= '0' && e.KeyChar <= '9'))
                {
                    if (e.KeyChar >= 'a' && e.KeyChar <= 'z')
                    {
                        // ASCII lowercase sits 32 above uppercase, so 'a' (97) becomes 'A' (65)
                        // and the symbol is always typed in capitals.
                        e.KeyChar = Convert.ToChar(Convert.ToInt32(e.KeyChar) - 32);
                    }
                }
                else
                {
                    if (e.KeyChar != 8)
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtSymbol_KeyPress", ex, strMessageString + "12");
            }
        }
        /// <summary>
        /// Works like the symbol filter but also refuses letters and digits once the box already
        /// holds two characters. Backspace goes through the else branch, so it still works at full
        /// length. For example, after "EQ" a third letter is dropped.
        /// </summary>
        private void txtSeries_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= '0' && e.KeyChar <= '9'))
                {
                    // This checks the current text length, not the selection, so with two
                    // characters present, typing over a selection is also refused.
                    if (txtSeries.Text.Length < 2)
                    {
                        if (e.KeyChar >= 'a' && e.KeyChar <= 'z')
                        {
                            e.KeyChar = Convert.ToChar(Convert.ToInt32(e.KeyChar) - 32);
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if (e.KeyChar != 8)
                    {
                        e.Handled = true;

                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtSeries_KeyPress", ex, strMessageString + "13");
            }
        }
        #endregion Methods
    }
}
