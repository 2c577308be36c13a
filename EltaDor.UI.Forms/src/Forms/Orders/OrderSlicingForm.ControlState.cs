/*
 * Refreshes the order slicing screen after a slice status change, and holds small helpers for
 * captions, file names, focus and the save prompt. EnableDisableControls is the core: it moves
 * itself onto the UI thread, and for an "INPROCESS" status it only filters the grid to the running
 * slice. For any other status it recomputes the total and slice quantities from the grid view's
 * held, sliced and rejected counts and writes them into the text boxes and data entry fields. It
 * then sets the text and enabled state of btnAdd and btnStop from Slice_Type (TIMER, MANUAL or
 * POV) and the status. Its branches share FAOrderID, Slice_Type, QtyUpdate and RemainingHeldQty on
 * _bulkOrderGridView, and later branches overwrite values set by earlier ones, so their order
 * decides the final screen state.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Controllers;

using EltaDor.Utility;

using EltaDor.DataFeed;

using EltaDor.UI.Forms.Base;

using EltaDor.UI.Utility;
using EltaDor.CustomControls;




namespace EltaDor.UI.Forms.Orders
{
    public partial class OrderSlicingForm : BaseForm, ISecurityToolbar, IWorkspace, IPrintable, ITradeForm
    {
        private void EnableDisableControls(string status)
        {
            // Callers may be on a worker thread, so the method re-enters itself through Invoke
            // with a ResetSubmitButton delegate. The return stops the off-thread call from also
            // running the body.
            if (this.InvokeRequired)
            {
                this.Invoke(new BulkOrderView.ResetSubmitButton(EnableDisableControls), new object[] { status });
                return;
            }

            // Captured before any branch below changes RemainingHeldQty, so the POV END case can
            // restore the count as it was on entry.
            int aOrderCount = this._bulkOrderGridView.RemainingHeldQty;

            // Status is compared after ToUpper, so any casing matches, but a null status throws
            // here.
            if (status.ToUpper().Equals("INPROCESS"))
            {
                // FAOrderID is filled from the grid's OrderSliceId only when empty, so later calls
                // keep the first id.
                if (string.IsNullOrEmpty(FAOrderID))
                {
                    FAOrderID = Convert.ToString(this._bulkOrderGridView.OrderSliceId);
                }


                if (!string.IsNullOrEmpty(FAOrderID))
                {
                    // The filter is built by concatenation, so FAOrderID must be numeric text. For
                    // example, "15" gives "OrderSliceId = 15 AND SliceStatus = 'Inprocess'". The
                    // view is rebuilt before the grid is refreshed and repainted.
                    this._bulkOrderGridView.ChangeFilter("OrderSliceId = " + FAOrderID + " AND SliceStatus = 'Inprocess'");
                    this._bulkOrderGridView.UpdateView(UpdateType.All, null);
                    this._bulkOrderGridView.RefreshGrid();
                    this.grdBulkOrderUpload.Refresh();
                }
                
                return;
            }

            
            // Raised while the quantity boxes are being rewritten and cleared again as the last
            // step of the method.
            QtyUpdate = true;

            Thread.Sleep(2);
            int slicingOrignalQty = 0;
            int recordCountTotalQty = 0;
            if (!string.IsNullOrEmpty(Convert.ToString(this._bulkOrderGridView.OrderSliceId)) && Slice_Type.ToUpper().Equals("TIMER"))
            {
                string strQty = string.Empty;
                if (!string.IsNullOrEmpty(strQty))
                {
                    slicingOrignalQty = Convert.ToInt32(strQty);
                }
            }
            else
            {
                // With no slice id, or for any non-TIMER type, the starting quantity is the grid's
                // remaining held quantity.
                slicingOrignalQty = this._bulkOrderGridView.RemainingHeldQty;
            }

            // A finished automatic slice can no longer be stopped, and its remaining held quantity
            // is reset to the starting quantity. Every other case leaves Stop enabled until the
            // button logic further down.
            if (status.ToUpper().Equals("END") && !Slice_Type.ToUpper().Equals("MANUAL"))
            {
                this.btnStop.Enabled = false;
                this._bulkOrderGridView.RemainingHeldQty = slicingOrignalQty;
            }
            else
            {
                this.btnStop.Enabled = true;
            }
            this.btnSubmitAll.Enabled = false;
            this.btnSubmitAll.Visible = false;
            // A btnAdd caption containing "Re" ("Re-Slicing" or "Re-Submit", set further down)
            // marks a screen being re-sliced or resubmitted.
            if (Convert.ToString(btnAdd.Text).Contains("Re") && !Slice_Type.ToUpper().Equals("MANUAL"))
            {
                string strHeldQty = "";
                string strSlicedQty = "0";
                string strRejectedQty = "0";
                this._bulkOrderGridView.SlicingHeldQty(FAOrderID, out strHeldQty, out strSlicedQty, out strRejectedQty);

                // Rejected quantity goes back into the remaining pool. For example, 300 sliced
                // plus 50 rejected sets RemainingHeldQty to 350.
                if (Convert.ToInt32(strRejectedQty) > 0)
                {
                    strSlicedQty = Convert.ToString(Convert.ToInt32(Convert.ToInt32(strSlicedQty) + Convert.ToInt32(strRejectedQty)));
                    this._bulkOrderGridView.RemainingHeldQty = Convert.ToInt32(strSlicedQty);
                }
            }
            recordCountTotalQty = this._bulkOrderGridView.RemainingHeldQty;
            // Both boxes start from the grid's SlicingQty, and the branches below may replace that
            // value.
            this.txtTotalQty.Text = this.txtQtyOfSlice.Text = Convert.ToString(this._bulkOrderGridView.SlicingQty);

            int slicableQty = 0;

            if (!string.IsNullOrEmpty(Convert.ToString(this._bulkOrderGridView.OrderSliceId)))
            {
                string strHeldQty = "";
                string strSlicedQty = "0";
                string strRejectedQty = "0";
                this._bulkOrderGridView.SlicingHeldQty(Convert.ToString(this._bulkOrderGridView.OrderSliceId), out strSlicedQty, out strHeldQty, out strRejectedQty);
                // An empty held quantity falls back to the starting quantity, which also
                // overwrites both boxes.
                if (string.IsNullOrEmpty(strHeldQty))
                {
                    slicableQty = Convert.ToInt32(slicingOrignalQty);
                    this.txtTotalQty.Text = this.txtQtyOfSlice.Text = Convert.ToString(slicableQty);
                }
                else
                {
                    slicableQty = Convert.ToInt32(strHeldQty);
                }
            }

            // For POV the remaining held quantity can only shrink here. A slicable 400 against 500
            // sets it to 400, while a slicable 600 leaves 500.
            if (slicableQty < recordCountTotalQty && Slice_Type.ToUpper().Equals("POV"))
            {
                this._bulkOrderGridView.RemainingHeldQty = slicableQty;
            }


            if (this.Slice_Type.ToUpper().Equals("MANUAL"))
            {
                txtSliceQty.Text = "0";
                int manualQty = Convert.ToInt32(this.txtSliceQty.Text);
                if (manualQty > 0)
                {
                    txtNumberOfSlice.Text = Convert.ToString(this._bulkOrderGridView.RemainingHeldQty / manualQty);
                }
                else
                {
                    txtNumberOfSlice.Text = "0";
                }
            }

            // Stopping a TIMER slice clears the slice count and size, both on screen and in the
            // grid view.
            if (this.Slice_Type.ToUpper().Equals("TIMER") && status.ToUpper().Equals("STOP"))
            {
                this.txtNumberOfSlice.Text = this.txtSliceQty.Text = "0";
                this._bulkOrderGridView.QtyPerSlicing = this._bulkOrderGridView.SlicingQty = 0;
            }
            if (Convert.ToString(btnAdd.Text).Contains("Re") && this.Slice_Type.ToUpper().Equals("MANUAL") && status.ToUpper().Equals("END"))
            {
                // FAOrderID must parse as an int here, or Convert.ToInt32 throws.
                this.txtQtyOfSlice.Text =this.txtTotalQty.Text= Convert.ToString(this._bulkOrderGridView.GetRemaingHeldQty(Convert.ToInt32(FAOrderID)));
            }
            else if (Convert.ToString(btnAdd.Text).Contains("Re"))
            {
                // Key 2001 is set to "ReProcess" before the trading object controls are switched
                // to the "Re" state.
                this._bulkOrderDataEntryView.SetkeyValuetradingObject(2001, "ReProcess");
                TradingObjectEnableDisable("Re");
                if (!this.Slice_Type.ToUpper().Equals("POV"))
                {
                    this.txtNumberOfSlice.Text = "0";
                    this.txtSliceQty.Text = "0";
                }

                // The boxes are clamped so the slice quantity never exceeds the total and the
                // total never exceeds the smaller of the slicable and starting quantities. For
                // example, total 500, slicable 300 and starting 400 leave both boxes at 300.
                if (Convert.ToInt32(this.txtTotalQty.Text) < Convert.ToInt32(this.txtQtyOfSlice.Text))
                {
                    this.txtQtyOfSlice.Text = this.txtTotalQty.Text;
                }

                if (slicingOrignalQty < slicableQty)
                {
                    slicableQty = slicingOrignalQty;
                }

                if (slicableQty < Convert.ToInt32(this.txtTotalQty.Text))
                {
                    this.txtQtyOfSlice.Text = this.txtTotalQty.Text = Convert.ToString(slicableQty);
                }
            }

            // In the re-slice state MANUAL only re-enables the slicing group, while other types
            // re-enable the full control set.
            if (Convert.ToString(btnAdd.Text).Contains("Re"))
            {
                if (this.Slice_Type.ToUpper().Equals("MANUAL"))
                {
                    grpSlicing.Enabled = true;
                }
                else
                {
                    this.EnableDisableControl(true, "EnableDisableControl");
                }
                
            }
            
            // A non-manual re-slice takes the remaining held quantity from the total box.
            // Otherwise a positive slicable quantity fills fields 169 and 1022 and sets 176 to
            // "0". With nothing slicable, the current total is used for those fields instead.
            if (Convert.ToString(btnAdd.Text).Contains("Re") && !Slice_Type.ToUpper().Equals("MANUAL"))
            {
                this._bulkOrderDataEntryView.Refresh();
                // Convert.ToInt32 throws if the total box does not hold a whole number.
                string strRemainigHeldQ = this.txtQtyOfSlice.Text = this.txtTotalQty.Text;
                this._bulkOrderGridView.RemainingHeldQty = Convert.ToInt32(strRemainigHeldQ);

            }
            else if (slicableQty > 0)
            {
                this._bulkOrderDataEntryView.SetValue(169, Convert.ToString(slicableQty));
                this._bulkOrderDataEntryView.SetValue(1022, Convert.ToString(slicableQty));
                this._bulkOrderDataEntryView.SetValue(176, "0");
                this.txtQtyOfSlice.Text = this.txtTotalQty.Text = Convert.ToString(slicableQty);
            }
            else
            {
                this._bulkOrderDataEntryView.SetValue(169, Convert.ToString(this.txtTotalQty.Text));
                this._bulkOrderDataEntryView.SetValue(1022, Convert.ToString(this.txtTotalQty.Text));
                this._bulkOrderDataEntryView.SetValue(176, "0");
                this.txtQtyOfSlice.Text = this.txtTotalQty.Text;
            }


            // With quantity left, btnAdd becomes "Re-Slicing" for non-POV types or "Re-Submit" for
            // POV, and Stop is disabled. With none left, it goes back to a disabled "Slice Order".
            if (Convert.ToInt32(this.txtTotalQty.Text) > 0)
            {
                this.btnAdd.Enabled = true;
                if (!this.Slice_Type.ToUpper().Equals("POV"))
                {
                    this.btnAdd.Text = "Re-Slicing";
                    btnStop.Enabled = false;

                    if (!string.IsNullOrEmpty(Slice_Type) && this.Slice_Type.ToUpper().Equals("MANUAL"))
                    {
                        grpSlicing.Enabled = true;
                    }
                }
                else
                {
                    this.btnAdd.Text = "Re-Submit";
                    btnStop.Enabled = false;
                }
            }
            else
            {
                this.btnAdd.Enabled = false;   
                this.btnAdd.Text = "Slice Order";
            }

            // For POV the status and remaining quantity override the caption chosen above. END or
            // STOP with quantity left enables btnAdd for resubmission, while END with nothing left
            // disables both buttons.
            if (this.Slice_Type.ToUpper().Equals("POV"))
            {
                if (!string.IsNullOrEmpty(status) && status.ToUpper().Equals("END") && this._bulkOrderGridView.RemainingHeldQty > 0)
                {
                    btnStop.Enabled = false;
                    this.btnAdd.Enabled = true;
                    this.btnAdd.Text = "&Slice && Submit";
                }

                if (!string.IsNullOrEmpty(status) && status.ToUpper().Equals("STOP") && this._bulkOrderGridView.RemainingHeldQty > 0)
                {
                    btnStop.Enabled = false;
                    this.btnAdd.Enabled = true;
                    this.btnAdd.Text = "Re-Submit";
                }
                if (!string.IsNullOrEmpty(status) && status.ToUpper().Equals("END") && this._bulkOrderGridView.RemainingHeldQty > 0)
                {
                    btnStop.Enabled = false;
                    this.btnAdd.Enabled = true;
                    this.btnAdd.Text = "Re-Submit";
                }

                if (!string.IsNullOrEmpty(status) && status.ToUpper().Equals("END") && this._bulkOrderGridView.RemainingHeldQty == 0)
                {
                    btnStop.Enabled = false;
                    this.btnAdd.Enabled = false;
                }                                

                if (!string.IsNullOrEmpty(status) && status.ToUpper().Equals("STOP") && slicableQty > 0)
                {
                    btnStop.Enabled = false;
                    this.btnAdd.Enabled = true;
                    this.btnAdd.Text = "Re-Submit";
                }
                
                                       
                // Once the slice is no longer in DicProcessRunningSlice, the boxes show the
                // remaining held quantity read on entry.
                if (status.ToUpper().Equals("END") && !EltaDorApplication.DicProcessRunningSlice.ContainsKey(_bulkOrderGridView.OrderSliceId))
                {
                   this.txtQtyOfSlice.Text = this.txtTotalQty.Text = Convert.ToString(aOrderCount);
                }

                // With both buttons disabled nothing can be sliced, so both boxes are zeroed.
                if (btnStop.Enabled == false && btnAdd.Enabled == false)
                {
                    this.txtQtyOfSlice.Text = this.txtTotalQty.Text = "0";
                }
                
            }

            // TIMER inputs, and POV inputs after END, are re-enabled only while the total box
            // holds a positive number.
            if (Slice_Type.ToUpper().Equals("TIMER") && !string.IsNullOrEmpty(Convert.ToString(this.txtTotalQty.Text)) && Convert.ToInt32(this.txtTotalQty.Text) > 0)
            {

                EnableDisableControl(true, this.Slice_Type);

            }
            if (status.ToUpper().Equals("END") && Slice_Type.ToUpper().Equals("POV") && !string.IsNullOrEmpty(Convert.ToString(this.txtTotalQty.Text)) && Convert.ToInt32(this.txtTotalQty.Text) > 0)
            {
                EnableDisableControl(true, this.Slice_Type);
            }
            
            // Runs on every non-INPROCESS path, after all button and quantity changes.
            TradingObjectEnableDisable("RE");
            QtyUpdate = false;

        }

        /// <summary>
        /// Returns the text after the first " - " of a title that is not a path. Otherwise it
        /// returns the text after the last "\". For example, "Bulk Order Upload - a.txt" gives
        /// "a.txt", and "C:\x-y\a.txt" gives "a.txt".
        /// </summary>
        private static string SaveFileName(string title)
        {
            if (title.IndexOf("\\") < 0 && title.IndexOf(" - ") > 0)
            {
                return title.Substring(title.IndexOf(" - ") + 3);
            }
            // With no "\", LastIndexOf gives -1, so the whole title is returned. For example,
            // "abc" gives "abc". A " - " at index 0 also lands here, because the check above needs
            // an index greater than 0.
            return title.Substring(title.LastIndexOf("\\") + 1, title.Length - 1 - title.LastIndexOf("\\"));
                                 
        }

        /// <summary>
        /// Saves through SaveToTxtFile on Yes, then returns the choice so the caller can act on No
        /// or Cancel.
        /// </summary>
        private System.Windows.Forms.DialogResult ShowMessage()
        {
            DialogResult dialogResult = CommonUtility.ShowMessage("The contents have been changed. \n Do you want to save the changes?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            if (dialogResult == DialogResult.Yes)
            {
                this.SaveToTxtFile();
            }

            return dialogResult;
        }

        /// <summary>
        /// For COUNTER and PERCENTAGECOUNTER touch lines, a missing customer code or "." stops the
        /// call. Any other combination is handed to the grid view.
        /// </summary>
        private void CalculateTouchLine(bool isApplyAll)
        {
            string touchLineType = "";
            string cutomerCode = "";
            if ((touchLineType == Enums.TOUCHLINE.COUNTER.ToString() || touchLineType == Enums.TOUCHLINE.PERCENTAGECOUNTER.ToString()))
            {
                if (string.IsNullOrEmpty(cutomerCode) || cutomerCode.Equals("."))
                {
                    return;
                }
            }

            this._bulkOrderGridView.ApplyPercentageCounterTouchLine(touchLineType, cutomerCode, isApplyAll);
        }

        /// <summary>
        /// Only the Square Off and Withdraw views rename the source text in the file type string.
        /// For example, with source "Bulk Order", "Bulk Order (*.txt)" becomes "Square Off
        /// (*.txt)". Note that "Withdrawal " keeps its trailing space.
        /// </summary>
        private string GetFileTypes(string fileType, string source)
        {
            if (this._ViewName.Equals(Enums.Commands.SQOFF.ToString()))
            {
                fileType = fileType.Replace(source, "Square Off");
            }
            else if (this._ViewName.Equals(Enums.Commands.WITHDRAW.ToString()))
            {
                fileType = fileType.Replace(source, "Withdrawal ");
            }
            return fileType;
        }

        /// <summary>
        /// The slicing view just gets an enabled "&amp;Slice Order" button. Views other than bulk
        /// upload get a disabled "Modify" button, and only the "Modify" action unlocks quantity,
        /// price and validity.
        /// </summary>
        private void ControlsVisible(string action)
        {
            if (this._ViewName.Equals(Enums.Commands.ORDERSLICING.ToString()))
            {

                this.btnAdd.Text = "&Slice Order";
                this.btnAdd.Enabled = true;
                return;
            }
            if (!this._ViewName.Equals(Enums.Commands.BULKORDERUPLOAD.ToString()) && !this._ViewName.Equals(Enums.Commands.ORDERSLICING.ToString()))
            {
                
                this.btnAdd.Text = "Modify";
                this.btnAdd.Enabled = false;
                
                if (action == "Modify")
                {
                    this.txtTotalQty.Enabled = true;
                    this.txtPrice.Enabled = true;
                    this.cboValidity.Enabled = true;                    
                }
            }
        }

        /// <summary>
        /// Moves focus to the data entry field for the selected exchange, and other exchanges leave
        /// focus unchanged. A null SelectedItem throws.
        /// </summary>
        private void SetFocusToControl()
        {
            string exchange = cboMarketSegment.SelectedItem.ToString();

            if (EltaDor.Utility.Enums.ExchangeList.BSECM.ToString().Equals(exchange))
            {
                this._bulkOrderDataEntryView.SetFocus(166);
            }
            else if (EltaDor.Utility.Enums.ExchangeList.NSECM.ToString().Equals(exchange))
            {
                this._bulkOrderDataEntryView.SetFocus(167);
            }
            else if (EltaDor.Utility.Enums.ExchangeList.NSEFO.ToString().Equals(exchange) || EltaDor.Utility.Enums.ExchangeList.NSECDS.ToString().Equals(exchange))
            {
                this._bulkOrderDataEntryView.SetFocus(381);
            }
        }
        private void SetFullorPartialParticipant()
        {
            if (cboMarketSegment.SelectedItem.ToString().Equals(EltaDor.Utility.Enums.ExchangeList.NSEFO.ToString()))
            {
                bool IsFullOrPartial_NSEFO = PreferencesController.IsFullParticipant_ForNSEFO;
            }
            else if (cboMarketSegment.SelectedItem.ToString().Equals(EltaDor.Utility.Enums.ExchangeList.NSECM.ToString()))
            {
                bool IsFullOrPartial_NSECM = PreferencesController.IsFullParticipant_ForNSEEQ;

            }
            else if (cboMarketSegment.SelectedItem.ToString().Equals(EltaDor.Utility.Enums.ExchangeList.BSECM.ToString()))
            {
                bool IsFullOrPartial_BSECM = PreferencesController.IsFullParticipant_ForBSEEQ;
            }
            else if (cboMarketSegment.SelectedItem.ToString().Equals(EltaDor.Utility.Enums.ExchangeList.BSEFO.ToString()))
            {
                bool IsFullOrPartial_BSEFO = PreferencesController.IsFullParticipant_ForBSEFO;
            }
        }
        private void PowerTradeControlDisable()
        {

        }

        /// <summary>
        /// Each prefix ends in " - ", the separator SaveFileName splits titles on. Only the slicing
        /// view writes its caption directly to this.Text.
        /// </summary>
        private void SetFormCaption(string caption)
        {
            if (_ViewName == Enums.Commands.SQOFF.ToString())
            {
                _frmName = "Square Off - ";
            }
            else if (_ViewName == Enums.Commands.WITHDRAW.ToString())
            {
                _frmName = "Withdrawal - ";
            }
            else if (_ViewName == Enums.Commands.SQOFFWITHDRAW.ToString())
            {
                _frmName = "Square Off and Withdrawal - ";
            }
            else if (_ViewName == Enums.Commands.BULKORDERUPLOAD.ToString())
            {
                _frmName = "Bulk Order Upload - ";
            }
            else if (_ViewName == Enums.Commands.ORDERSLICING.ToString())
            {
                _frmName = "Order Slicing";
                this.Text = _frmName;
            }
        }

    }
}
