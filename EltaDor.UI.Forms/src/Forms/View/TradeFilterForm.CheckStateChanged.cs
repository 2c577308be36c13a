/*
 * Handles check-state changes for the trade filter form's checkboxes by choosing a branch from the
 * sending CheckBox's Name and then working out which filter controls are enabled, checked or
 * cleared. Each instrument checkbox adjusts the shared _count tally, stores the result of
 * EnableDisableFields in _instrument, and calls CheckForCheckBoxesChecked and OrderTypeSelection.
 * The chkAll, chkOrderNo, remarks, placed-by, spread and auction boxes instead reset their own
 * related fields. After the branch, a fixed sequence of rule blocks runs on every call and
 * overwrites txtTraderID, cboProductType and chkUnderLyingSecurity, so a later block wins over an
 * earlier one. BindExpiryCombo runs last, and any exception goes to ErrorLogger.HandleError
 * instead of escaping the event.
 */
namespace EltaDor.UI.Forms.View
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class TradeFilterForm : Base.BaseForm, Utility.IWorkspace
    {
        /// <summary>
        /// chkstatechanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void chkstatechanged(object sender, EventArgs e)
        {
            // The whole handler sits in one try block. An exception thrown part way through leaves
            // the controls changed so far as they are and skips every later rule block, including
            // BindExpiryCombo.
            try
            {
                // The as cast yields null when the sender is not a CheckBox, and the handler then
                // returns without touching any control or field.
                CheckBox chkBox = sender as CheckBox;
                if (chkBox == null) return;
                // Dispatch uses the control's Name string, compared exactly and case-sensitively.
                // A name with no matching case falls through the switch, and only the shared rule
                // blocks after it run.
                switch (chkBox.Name)
                {

                    // chkAll never changes _count, so after this case _count still reflects only
                    // the instrument boxes.
                    case "chkAll":
                        if (chkAll.Checked == true)
                        {
                            // Checking chkAll disables the instrument-type boxes and the security
                            // fields but keeps the underlying-security and product-type choices
                            // available. Trader ID is disabled and its text emptied.
                            InstrumentTypeDisable();
                            chkUnderLyingSecurity.Enabled = true;
                            cboProductType.Enabled = true;
                            this.SecurityFieldsDisable();
                            rdbAll.Enabled = false;
                            rdbSecurityContract.Enabled = false;
                            txtTraderID.Enabled = false;
                            txtTraderID.Text = string.Empty;
                            // The literal ends with two spaces, and any exact comparison against
                            // _instrument will see them.
                            this._instrument = "All  ";
                        }
                        else
                        {
                            // When chkAll is cleared while an order-number search is active, the
                            // instrument boxes stay disabled. Focus followed by Select makes the
                            // order-number box the active control.
                            if (chkOrderNo.Checked)
                            {
                                InstrumentTypeDisable();
                                txtOrderNo.Focus();
                                txtOrderNo.Select();
                            }
                            else
                            {
                                // Here EnableDisableFields is called with chkAll, but its return
                                // value is not stored. On this path _instrument keeps whatever
                                // value it had before.
                                EnableDisableFields(chkAll);
                                txtTraderID.Enabled = true;
                                txtOrderNo.Text = "";
                            }
                            // On both inner paths, txtSymbol is re-enabled if an underlying
                            // security filter is already ticked.
                            if (chkUnderLyingSecurity.Checked == true)
                            {
                                txtSymbol.Enabled = true;
                            }
                        }
                        // OrderTypeSelection runs whether chkAll was checked or cleared.
                        OrderTypeSelection();
                        break;

                    // This is the equity-style pattern, shared by chkOFSNSE, chkBSEEq and
                    // chkNSELEq. Checking adds one to _count, enables product type, and disables
                    // and empties trader ID. Clearing subtracts one and re-enables trader ID. The
                    // rule blocks after the switch may change trader ID again.
                    case "chkNSEEq":
                        if (chkNSEEq.Checked != true)
                        {
                            // _count is a running tally, not a recount. It moves by one per
                            // toggle, so it matches the ticked boxes only while every check and
                            // uncheck of these boxes reaches this handler.
                            this._count--;
                            txtTraderID.Enabled = true;
                        }
                        else
                        {
                            this._count++;
                            cboProductType.Enabled = true;
                            txtTraderID.Enabled = false;
                            txtTraderID.Text = string.Empty;
                        }
                        // On every instrument toggle, _instrument is overwritten with what
                        // EnableDisableFields returns for the toggled box.
                        // CheckForCheckBoxesChecked and then OrderTypeSelection run on the updated
                        // state, in that order.
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    case "chkOFSNSE":
                        if (chkOFSNSE.Checked != true)
                        {
                            this._count--;
                            txtTraderID.Enabled = true;
                        }
                        else
                        {
                            this._count++;
                            cboProductType.Enabled = true;
                            txtTraderID.Enabled = false;
                            txtTraderID.Text = string.Empty;
                        }
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    // This is the derivative-style pattern, shared by the other Fut and Opt boxes
                    // that touch chkUnderLyingSecurity. Ticking enables the underlying-security
                    // box and clearing disables it, but the underlying-security rule after the
                    // switch has the final say.
                    case "chkNSEFut":
                        if (chkNSEFut.Checked != true)
                        {
                            this._count--;
                            chkUnderLyingSecurity.Enabled = false;
                        }
                        else
                        {
                            this._count++;
                            chkUnderLyingSecurity.Enabled = true;
                        }
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    // This is the count-only pattern, also used by chkCOMNSE, chkCOMBSE, chkACE,
                    // chkBSEFut, chkBSEOpt and chkNCDEXFut. The box moves _count and refreshes
                    // _instrument, and leaves the other controls to the shared rules.
                    case "chkMCXFut":
                        if (chkMCXFut.Checked != true)
                            this._count--;
                        else
                            this._count++;
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    case "chkCOMNSE":
                        if (chkCOMNSE.Checked != true)
                            this._count--;
                        else
                            this._count++;
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    case "chkCOMBSE":
                        if (chkCOMBSE.Checked != true)
                            this._count--;
                        else
                            this._count++;
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    // chkACE takes part in _count but is not named in any rule block after the
                    // switch. It affects the other controls only through _count and the helpers
                    // called here.
                    case "chkACE":
                        if (chkACE.Checked != true)
                            this._count--;
                        else
                            this._count++;
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    // These are the same steps as chkNSEEq. Ticking both boxes later disables
                    // trader ID in the first rule block after the switch.
                    case "chkBSEEq":
                        if (chkBSEEq.Checked != true)
                        {
                            this._count--;
                            txtTraderID.Enabled = true;
                        }
                        else
                        {
                            this._count++;
                            cboProductType.Enabled = true;
                            txtTraderID.Enabled = false;
                            txtTraderID.Text = string.Empty;
                        }
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    case "chkBSEFut":
                        if (chkBSEFut.Checked != true)
                            this._count--;
                        else
                            this._count++;
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    case "chkNSEOpt":
                        if (chkNSEOpt.Checked != true)
                        {
                            this._count--;
                            chkUnderLyingSecurity.Enabled = false;
                        }
                        else
                        {
                            this._count++;
                            chkUnderLyingSecurity.Enabled = true;
                        }
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    // Worked example: with only chkMCXOpt ticked, this case enables
                    // chkUnderLyingSecurity. Because none of chkAll, chkNSEFut or chkNSEOpt is
                    // ticked, the rule after the switch then disables and unchecks it again.
                    case "chkMCXOpt":
                        if (chkMCXOpt.Checked != true)
                        {
                            this._count--;
                            chkUnderLyingSecurity.Enabled = false;
                        }
                        else
                        {
                            this._count++;
                            chkUnderLyingSecurity.Enabled = true;
                        }
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    case "chkNCDEXOpt":
                        if (chkNCDEXOpt.Checked != true)
                        {
                            this._count--;
                            chkUnderLyingSecurity.Enabled = false;
                        }
                        else
                        {
                            this._count++;
                            chkUnderLyingSecurity.Enabled = true;
                        }
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    // chkNSELEq, chkNSELFut and chkNSELOpt follow the shared patterns but are not
                    // named in any rule block after the switch.
                    case "chkNSELEq":
                        if (chkNSELEq.Checked != true)
                        {
                            this._count--;
                            txtTraderID.Enabled = true;
                        }
                        else
                        {
                            this._count++;
                            cboProductType.Enabled = true;
                            txtTraderID.Enabled = false;
                            txtTraderID.Text = string.Empty;
                        }
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    case "chkNSELFut":
                        if (chkNSELFut.Checked != true)
                        {
                            this._count--;
                            chkUnderLyingSecurity.Enabled = false;
                        }
                        else
                        {
                            this._count++;
                            chkUnderLyingSecurity.Enabled = true;
                        }
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    case "chkNSELOpt":
                        if (chkNSELOpt.Checked != true)
                        {
                            this._count--;
                            chkUnderLyingSecurity.Enabled = false;
                        }
                        else
                        {
                            this._count++;
                            chkUnderLyingSecurity.Enabled = true;
                        }
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    case "chkBSEOpt":
                        if (chkBSEOpt.Checked != true)
                            this._count--;
                        else
                            this._count++;
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    case "chkNCDEXFut":
                        if (chkNCDEXFut.Checked != true)
                            this._count--;
                        else
                            this._count++;
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    // After the switch, chkCDNSEFut also triggers a branch that disables and
                    // empties trader ID and enables product type. This happens unless the
                    // chkNSEEq-plus-chkBSEEq test, which ends the same way, matches first.
                    case "chkCDNSEFut":
                        if (chkCDNSEFut.Checked != true)
                        {
                            this._count--;
                            chkUnderLyingSecurity.Enabled = false;
                        }
                        else
                        {
                            this._count++;
                            chkUnderLyingSecurity.Enabled = true;
                        }
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    case "chkCDNSEOpt":
                        if (chkCDNSEOpt.Checked != true)
                        {
                            this._count--;
                            chkUnderLyingSecurity.Enabled = false;
                        }
                        else
                        {
                            this._count++;
                            chkUnderLyingSecurity.Enabled = true;
                        }
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    case "chkCDBSEFut":
                        if (chkCDBSEFut.Checked != true)
                        {
                            this._count--;
                            chkUnderLyingSecurity.Enabled = false;
                        }
                        else
                        {
                            this._count++;
                            chkUnderLyingSecurity.Enabled = true;
                        }
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    case "chkCDBSEOpt":
                        if (chkCDBSEOpt.Checked != true)
                        {
                            this._count--;
                            chkUnderLyingSecurity.Enabled = false;
                        }
                        else
                        {
                            this._count++;
                            chkUnderLyingSecurity.Enabled = true;
                        }
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;
                    // chkMCXSXFut and chkMCXSXOpt each have their own branch after the switch that
                    // disables trader ID and enables product type.
                    case "chkMCXSXFut":
                        if (chkMCXSXFut.Checked != true)
                        {
                            this._count--;
                            chkUnderLyingSecurity.Enabled = false;
                        }
                        else
                        {
                            this._count++;
                            chkUnderLyingSecurity.Enabled = true;
                        }
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;
                    case "chkMCXSXOpt":
                        if (chkMCXSXOpt.Checked != true)
                        {
                            this._count--;
                            chkUnderLyingSecurity.Enabled = false;
                        }
                        else
                        {
                            this._count++;
                            chkUnderLyingSecurity.Enabled = true;
                        }
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;
                    case "chkMCXSXEQ":
                        if (chkMCXSXEQ.Checked != true)
                        {
                            this._count--;
                            chkUnderLyingSecurity.Enabled = false;
                        }
                        else
                        {
                            this._count++;
                            chkUnderLyingSecurity.Enabled = true;
                        }
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;
                    // This case label must equal the control's Name exactly as spelled, or the
                    // branch never runs.
                    case "ckhMCXSXFOFut":
                        if (ckhMCXSXFOFut.Checked != true)
                        {
                            this._count--;
                            chkUnderLyingSecurity.Enabled = false;
                        }
                        else
                        {
                            this._count++;
                            chkUnderLyingSecurity.Enabled = true;
                        }
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;
                    case "chkMCXSXFOOpt":
                        if (chkMCXSXFOOpt.Checked != true)
                        {
                            this._count--;
                            chkUnderLyingSecurity.Enabled = false;
                        }
                        else
                        {
                            this._count++;
                            chkUnderLyingSecurity.Enabled = true;
                        }
                        this._instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        OrderTypeSelection();
                        break;

                    // Clearing chkOrderNo returns the form to criteria search. The order number is
                    // emptied and disabled, and buy/sell, pro/cli, order type and the remarks box
                    // become available again, while trader ID is disabled and emptied.
                    case "chkOrderNo":
                        if (chkOrderNo.Checked != true)
                        {
                            txtOrderNo.Enabled = false;
                            txtOrderNo.Text = "";
                            // This selects the third entry of cboBuySell. If the list held fewer
                            // than three items, the setter would throw ArgumentOutOfRangeException
                            // and control would pass to the catch block.
                            cboBuySell.SelectedIndex = 2;
                            cboBuySell.Enabled = true;
                            cboProCli.Enabled = true;
                            cboProductType.Enabled = true;
                            chkUnderLyingSecurity.Enabled = true;
                            chkUserRemarks.Enabled = true;
                            // Remarks text is kept only while chkUserRemarks is still ticked.
                            if (chkUserRemarks.Checked == true)
                            {
                                txtUserRemarks.Enabled = true;
                            }
                            else
                            {
                                txtUserRemarks.Text = "";
                                txtUserRemarks.Enabled = false;
                            }
                            cboOrderType.Enabled = true;
                            txtTraderID.Enabled = false;
                            txtTraderID.Text = string.Empty;
                            // The ten boxes listed below are re-enabled and cleared only when
                            // chkAll is not ticked. With chkAll ticked they are left as they are.
                            if (chkAll.Checked != true)
                            {
                                chkNSEEq.Enabled = true;
                                chkNSEFut.Enabled = true;
                                chkNSEOpt.Enabled = true;
                                chkBSEEq.Enabled = true;
                                chkBSEFut.Enabled = true;
                                chkBSEOpt.Enabled = true;
                                chkMCXFut.Enabled = true;
                                chkNCDEXFut.Enabled = true;
                                chkCOMNSE.Enabled = true;
                                chkCOMBSE.Enabled = true;

                                chkUnderLyingSecurity.Enabled = false;
                                // Setting Checked to false raises CheckedChanged only for a box
                                // that was ticked. If such a box is wired to this handler, that
                                // nested call runs to completion, adjusting _count, before the
                                // next assignment.
                                chkNSEEq.Checked = false;
                                chkNSEFut.Checked = false;
                                chkNSEOpt.Checked = false;
                                chkBSEEq.Checked = false;
                                chkBSEFut.Checked = false;
                                chkBSEOpt.Checked = false;
                                chkMCXFut.Checked = false;
                                chkNCDEXFut.Checked = false;
                                chkCOMNSE.Checked = false;
                                chkCOMBSE.Checked = false;
                                chkUnderLyingSecurity.Checked = false;
                            }
                        }
                        else
                        {
                            // Ticking chkOrderNo switches the form to search by order number.
                            // chkAll is forced on and most other criteria are disabled. Pro/cli is
                            // reset to its first entry, and the user-remarks box is cleared and
                            // disabled.
                            txtOrderNo.Enabled = true;
                            // If chkAll was not already ticked, this assignment raises its
                            // CheckedChanged event at once. Anything attached to it runs here,
                            // before the rest of this branch.
                            chkAll.Checked = true;
                            cboBuySell.Enabled = false;
                            cboProCli.SelectedIndex = 0;
                            cboProCli.Enabled = false;
                            cboProductType.Enabled = true;
                            chkUnderLyingSecurity.Enabled = true;
                            chkUserRemarks.Checked = false;
                            chkUserRemarks.Enabled = false;
                            // chkUserRemarks was cleared just above, so the else path runs and
                            // empties the remarks text.
                            if (chkUserRemarks.Checked == true)
                            {
                                txtUserRemarks.Enabled = true;
                            }
                            else
                            {
                                txtUserRemarks.Text = "";
                                txtUserRemarks.Enabled = false;
                            }
                            txtUserRemarks.Enabled = false;
                            cboOrderType.Enabled = false;
                            txtTraderID.Enabled = false;
                            txtTraderID.Text = string.Empty;
                            txtSBId.Enabled = false;
                            // The instrument-type boxes are disabled after chkAll has been forced
                            // on, and focus then moves to the order-number box.
                            this.InstrumentTypeDisable();
                            txtOrderNo.Focus();
                            txtOrderNo.Select();
                            if (chkUnderLyingSecurity.Checked == true)
                            {
                                txtSymbol.Enabled = true;
                            }
                        }
                        // Unlike the instrument cases, this branch does not call
                        // OrderTypeSelection; cboOrderType was set directly above.
                        _instrument = EnableDisableFields(chkBox);
                        CheckForCheckBoxesChecked();
                        break;

                    // Ticking or clearing remarks empties the text box either way; only its
                    // Enabled state differs.
                    case "chkUserRemarks":
                        if (chkUserRemarks.Checked == true)
                        {
                            txtUserRemarks.Enabled = true;
                            txtUserRemarks.Text = string.Empty;
                        }
                        else
                        {
                            txtUserRemarks.Text = "";
                            txtUserRemarks.Enabled = false;
                        }
                        // The remarks toggle also refreshes _instrument from EnableDisableFields,
                        // but it leaves _count unchanged.
                        _instrument = EnableDisableFields(chkBox);
                        break;

                    case "chkUnderLyingSecurity":
                        if (chkUnderLyingSecurity.Checked == true)
                        {
                            // Ticking underlying security disables the security fields and both
                            // radio buttons, leaving only txtSymbol open.
                            this.SecurityFieldsDisable();
                            rdbAll.Enabled = false;
                            rdbSecurityContract.Enabled = false;
                            txtSymbol.Enabled = true;
                        }
                        else
                        {
                            // On clearing, the count that FindCheckCount returns for
                            // pnlInstrumentType decides whether the radio buttons come back. For
                            // example, a count of 1 gives 1 < 2, so rdbAll and rdbSecurityContract
                            // are re-enabled, while a count of 2 or more keeps them disabled.
                            // txtSymbol is disabled and emptied in both cases.
                            int TotalCount = FindCheckCount(pnlInstrumentType);
                            if (TotalCount < 2)
                            {
                                rdbAll.Enabled = true;
                                rdbSecurityContract.Enabled = true;
                                txtSymbol.Enabled = false;
                                txtSymbol.Text = string.Empty;
                            }
                            else
                            {
                                txtSymbol.Enabled = false;
                                txtSymbol.Text = string.Empty;               
                            }
                        }
                        break;

                    case "chkOrderPlacedBy":
                        // chkOrderPlacedBy only gates txtOrderPlacedBy and does not touch
                        // _instrument or _count.
                        if (chkOrderPlacedBy.Checked == true)
                        {
                            txtOrderPlacedBy.Enabled = true;
                            txtOrderPlacedBy.Text = string.Empty;
                        }
                        else
                        {
                            txtOrderPlacedBy.Text = "";
                            txtOrderPlacedBy.Enabled = false;
                        }
                        break;

                    case "chkSpread":
                        // chkSpread and chkAU only copy their state into _spreadEnabled and
                        // _auctionEnabled. The shared rules below still run after them.
                        this._spreadEnabled = chkSpread.Checked;
                        break;

                    case "chkAU":
                        this._auctionEnabled = chkAU.Checked;
                        break;
                }

                // Everything from here on runs after every case, including names that matched no
                // case, so each rule sees the state the case left behind.
                EnableDisableProCli();

                // Trader ID is disabled and emptied when both equity boxes are ticked, or when an
                // order-number search is active.
                if (chkNSEEq.Checked && chkBSEEq.Checked)
                {
                    txtTraderID.Enabled = false;
                    txtTraderID.Text = string.Empty;
                }
                else if (chkOrderNo.Checked)
                {
                    txtTraderID.Enabled = false;
                    txtTraderID.Text = string.Empty;
                }


                // Only the first matching branch of this chain runs. The chkNSEEq-plus-chkBSEEq
                // test is checked before the chkCDNSEFut, chkMCXSXFut and chkMCXSXOpt tests, and
                // all of them lead to a disabled, empty trader ID with product type enabled.
                if (chkAll.Checked == false && chkNSEEq.Checked && chkBSEEq.Checked)
                {
                    cboProductType.Enabled = true;
                    txtTraderID.Enabled = false;
                    txtTraderID.Text = string.Empty;
                }
                else if (chkCDNSEFut.Checked)
                {
                    txtTraderID.Enabled = false;
                    txtTraderID.Text = string.Empty;
                    cboProductType.Enabled = true;
                }
                else if (chkMCXSXFut.Checked)
                {
                    txtTraderID.Enabled = false;
                    txtTraderID.Text = string.Empty;
                    cboProductType.Enabled = true;
                }
                else if (chkMCXSXOpt.Checked)
                {
                    txtTraderID.Enabled = false;
                    txtTraderID.Text = string.Empty;
                    cboProductType.Enabled = true;
                }
                else
                {
                    // This inner chain is reached only when none of the branches above matched,
                    // and again only its first matching branch runs.
                    if (chkNSEEq.Checked && (chkNSEFut.Checked || chkNSEOpt.Checked))
                    {
                        txtTraderID.Enabled = false;
                        txtTraderID.Text = string.Empty;
                        cboProductType.Enabled = true;
                    }
                    else if (!(chkAll.Checked) && (chkNSEEq.Checked || chkBSEEq.Checked || chkOFSNSE.Checked))
                    {
                        txtTraderID.Enabled = true;
                        cboProductType.Enabled = true;
                    }
                    else if (chkNSEEq.Checked || chkBSEEq.Checked || chkOFSNSE.Checked)
                    {
                        txtTraderID.Enabled = false;
                        txtTraderID.Text = string.Empty;
                        cboProductType.Enabled = true;
                    }
                    else if (chkNSEEq.Checked && chkBSEEq.Checked || chkOFSNSE.Checked)
                    {
                        txtTraderID.Enabled = false;
                        txtTraderID.Text = string.Empty;
                    }
                }

                // This rule is final for the underlying-security box. It stays enabled only with
                // chkAll, chkNSEFut or chkNSEOpt ticked; otherwise it is disabled and unchecked,
                // overriding whatever the case enabled.
                if (chkAll.Checked == true || chkNSEFut.Checked == true || chkNSEOpt.Checked == true)
                    chkUnderLyingSecurity.Enabled = true;
                else
                {
                    chkUnderLyingSecurity.Enabled = false;
                    chkUnderLyingSecurity.Checked = false;
                }

                // When chkMCXFut, chkCOMNSE or chkCOMBSE is ticked, this first branch is taken
                // even if its inner test fails. The else-if branches below are then skipped, and
                // trader ID keeps its earlier state unless chkNCDEXFut or chkNSEEq is also ticked.
                if (chkMCXFut.Checked || chkCOMNSE.Checked || chkCOMBSE.Checked)
                {
                    if (chkNCDEXFut.Checked || chkNSEEq.Checked)
                    {
                        txtTraderID.Enabled = false;
                        txtTraderID.Text = string.Empty;
                    }
                }
                else if (!(chkMCXFut.Checked || chkCOMNSE.Checked || chkCOMBSE.Checked || chkNCDEXFut.Checked || chkAll.Checked || chkNSEEq.Checked || chkNSEEq.Checked || chkBSEEq.Checked || chkOFSNSE.Checked))
                {
                    txtTraderID.Enabled = true;
                }
                else if (chkMCXFut.Checked || chkCOMNSE.Checked || chkCOMBSE.Checked || chkNCDEXFut.Checked)
                {
                    txtTraderID.Enabled = true;
                }
                else if (chkMCXFut.Checked || chkCOMNSE.Checked || chkCOMBSE.Checked)
                {
                    if (chkNCDEXFut.Checked || chkNSEEq.Checked)
                    {
                        txtTraderID.Enabled = false;
                        txtTraderID.Text = string.Empty;
                    }
                }

                // With chkBSEEq ticked, also ticking any of the listed boxes disables and empties
                // trader ID and enables product type. This overrides any enabling done above.
                if (chkBSEEq.Checked)
                {
                    if (chkBSEFut.Checked || chkBSEOpt.Checked || chkNCDEXFut.Checked || chkNSEFut.Checked || chkNSEOpt.Checked || chkMCXFut.Checked || chkCOMNSE.Checked || chkCOMBSE.Checked)
                    {
                        txtTraderID.Enabled = false;
                        txtTraderID.Text = string.Empty;
                        cboProductType.Enabled = true;
                    }
                }

                // The same rule applies to chkNSEEq or chkOFSNSE combined with any of the same
                // boxes. For example, chkNSEEq together with chkNSEFut lands here and disables
                // trader ID.
                if (chkNSEEq.Checked || chkOFSNSE.Checked)
                {
                    if (chkBSEFut.Checked || chkBSEOpt.Checked || chkNCDEXFut.Checked || chkNSEFut.Checked || chkNSEOpt.Checked || chkMCXFut.Checked || chkCOMNSE.Checked || chkCOMBSE.Checked)
                    {
                        txtTraderID.Enabled = false;
                        txtTraderID.Text = string.Empty;
                        cboProductType.Enabled = true;
                    }
                }

                // A _count of zero is treated as no instrument box ticked: rdbAll is forced on and
                // locked, and all security fields are opened. Any other value skips this block.
                if (_count == 0)
                {
                    rdbAll.Checked = true;
                    rdbAll.Enabled = false;
                    rdbSecurityContract.Enabled = false;
                    txtSeries.Enabled = true;
                    txtCode.Enabled = true;
                    txtInstrName.Enabled = true;
                    txtSymbol.Enabled = true;
                    cboExpiry.Enabled = true;
                    cboStrike.Enabled = true;
                    cboOptType.Enabled = true;
                }


                // This block runs only when all eleven boxes named here are ticked at once. It
                // then enables product type and disables and empties trader ID.
                if ((chkBSEEq.Checked == true) && (chkBSEFut.Checked == true) && (chkBSEOpt.Checked == true) && (chkMCXFut.Checked == true) && (chkNCDEXFut.Checked == true) && (chkNSEEq.Checked == true) && (chkOFSNSE.Checked == true) && (chkNSEFut.Checked == true) && (chkNSEOpt.Checked == true) && (chkCOMNSE.Checked == true) && (chkCOMBSE.Checked == true))
                {
                    this.cboProductType.Enabled = true;
                    this.txtTraderID.Enabled = false;
                    this.txtTraderID.Text = string.Empty;
                }

                // This is the last trader-ID rule and applies only with chkAll clear. Either
                // chkBSEEq with chkNCDEXFut, or chkNSEEq with chkNSEOpt, disables trader ID.
                if (chkAll.Checked == false)
                {
                    if (chkBSEEq.Checked == true && chkNCDEXFut.Checked == true)
                    {
                        txtTraderID.Enabled = false;
                    }
                    else if (chkNSEEq.Checked == true && chkNSEOpt.Checked == true)
                    {
                        txtTraderID.Enabled = false;
                    }
                    // On this path, whenever trader ID ends up disabled its text is emptied, so a
                    // disabled box keeps no typed value. With chkAll ticked this step is skipped.
                    if (!txtTraderID.Enabled)
                        txtTraderID.Text = string.Empty;
                }

                // BindExpiryCombo is called after all enable and check changes, so whatever it
                // reads from the form reflects the final state.
                BindExpiryCombo();
            }
            catch (Exception ex)
            {
                // The error is logged under the handler's name, with strMessageString followed by
                // "2", and then swallowed. The checkbox's own new state remains, while the steps
                // after the failing one are skipped.
                EltaDor.Utility.Logging.ErrorLogger.HandleError("TradeFilterForm_chkstatechanged", ex, this.strMessageString + "2");
            }
        }
    }
}
