/*
 * Checks the order slicing inputs on the form and copies the accepted values onto the bulk order
 * grid view. The single method reads text boxes, date pickers and the market segment combo in a
 * fixed sequence. It may first refresh the total quantity from the data entry view, then runs the
 * common quantity checks, then branches on the slice type (Manual, Timer or POV) or, for other
 * types, on the market segment. The first failed check shows an exclamation message, moves focus
 * to the offending control and returns false. Grid view properties already assigned before that
 * failure keep their new values.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Actions;
using EltaDor.Utility.Logging;
using EltaDor.UI.Controls;
using Syncfusion.Windows.Forms.Grid.Grouping;
using EltaDor.UI.Utility;
using EltaDor.Framework.Utility;

namespace EltaDor.UI.Forms.Orders
{
    public partial class OrderSlicingForm: EltaDor.UI.Forms.Base.BaseForm, 
        ISecurityToolbar, EltaDor.UI.Utility.IWorkspace, EltaDor.UI.Utility.IPrintable, ITradeForm
    {
          /// <summary>
          /// Returns true only when every check for the current slice type passes. Along the way it
          /// writes QtySlicing, QtyPerSlicing, SlicingQty, SliceType, the time window, Percentage
          /// and BlockValue onto _bulkOrderGridView, and sets the progress bar maximum. When ID is
          /// "0", it first reloads the total quantity from the data entry view; any other ID
          /// validates the text boxes exactly as they stand.
          /// </summary>
          private bool ValidateSlicing(string ID)
        {
            // Holds the text of whichever check fails; it is rebuilt before each message box.
            string Message = string.Empty;

            try
            {
                // Only this branch pulls the quantity from the data entry view into txtTotalQty,
                // so for ID "0" the text box is overwritten before any later check reads it.
                if (ID == "0")
                {/*Qty Check*/
                    this.txtTotalQty.Text = Convert.ToString(_bulkOrderDataEntryView.GetValue((int)OrderField.QtyDisc));
                    // The market lot check runs only when the refreshed quantity is a positive
                    // integer; an empty or zero quantity skips it here and is rejected later by
                    // the Total Quantity checks.
                    if (!string.IsNullOrEmpty(txtTotalQty.Text) && Convert.ToInt32(txtTotalQty.Text) > 0)
                    {
                       TradingObject oTradingObject = _bulkOrderDataEntryView.OrderTradingObject;

                        int marketLot = 0;
                        if (oTradingObject != null)
                        {
                            // Convert.ToString turns a null MarketLot into an empty string, so a
                            // missing lot becomes 0 and the lot check below is skipped instead of
                            // failing.
                            marketLot = string.IsNullOrEmpty(Convert.ToString(oTradingObject.GetValue((int)SecurityMasterField.MarketLot))) ? 0 : Convert.ToInt32(oTradingObject.GetValue((int)SecurityMasterField.MarketLot));
                        }
                        if (marketLot > 0)
                        {
                            double qty = 0;
                            if (!string.IsNullOrEmpty(txtTotalQty.Text) && Convert.ToInt32(txtTotalQty.Text) > 0)
                            {
                                qty = Convert.ToDouble(txtTotalQty.Text);
                                // Floating division exposes a remainder as a fraction. For
                                // example, 130 / 50 = 2.6 and 2.6 % 1 = 0.6, so 130 is rejected,
                                // while 150 / 50 = 3 leaves 0 and passes.
                                double modre = qty / marketLot;
                                if (modre % 1 != 0)
                                {
                                    Message = "Total Quantity must be multiple of market lots [" + marketLot + "]...";
                                    CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    // Focus goes back to the quantity field in the data entry
                                    // view, not to txtTotalQty, because that view is where the
                                    // value came from.
                                    _bulkOrderDataEntryView.SetFocus((int)OrderField.QtyDisc);
                                    return false;
                                }
                            }
                        }
                    }
                 
                    // If TotalQty is larger than the text, the text is raised to it. For example,
                    // TotalQty 500 and text 300 makes the box show 500, and that raised value is
                    // used by every later quantity comparison.
                    if (!string.IsNullOrEmpty(txtTotalQty.Text) && this.TotalQty>Convert.ToInt32(txtTotalQty.Text))
                    {
                       this.txtTotalQty.Text = Convert.ToString(this.TotalQty);
                    }

                    // For POV, blank market volume and block value boxes are pre-filled from the
                    // grid view's current Percentage and BlockValue. The POV branch further down
                    // then validates these values.
                    if (this.Slice_Type.ToUpper().Equals("POV"))
                    {
                        if (string.IsNullOrEmpty(txtmktVolume.Text))
                        {
                            this.txtmktVolume.Text = Convert.ToString(_bulkOrderGridView.Percentage);
                        }
                        if (string.IsNullOrEmpty(txtBlockVol.Text))
                        {
                            this.txtBlockVol.Text = Convert.ToString(_bulkOrderGridView.BlockValue);
                        }
                    }


                }
                /*Order Security*/
                if (string.IsNullOrEmpty(Convert.ToString(_bulkOrderDataEntryView.GetValue((int)OrderField.InstrumentsSymbol))))
                {
                    // A symbol is required whatever the ID or slice type, and it is read from the
                    // data entry view rather than from a form control.
                    Message = "Security Symbol Required!";
                    CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    _bulkOrderDataEntryView.SetFocus((int)OrderField.InstrumentsSymbol);
                    return false;
                }
               
             
                /*Total Qty*/
                if (!_ViewName.ToUpper().Equals("SLICEORDER"))
                {
                    // Outside the SLICEORDER view, an empty or zero total quantity is rejected;
                    // the next block applies the same test inside that view.
                    if (string.IsNullOrEmpty(Convert.ToString(this.txtTotalQty.Text)) || Convert.ToInt32(this.txtTotalQty.Text) == 0)
                    {
                        Message = "Total Quantity shouldn't be Empty...";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        _bulkOrderDataEntryView.SetFocus((int)OrderField.QtyDisc);
                        return false;
                    }
                }
                if (_ViewName.ToUpper().Equals("SLICEORDER"))
                {
                    if (string.IsNullOrEmpty(this.txtTotalQty.Text) || Convert.ToInt32(this.txtTotalQty.Text) == 0)
                    {
                        Message = "Total Quantity shouldn't be Empty...";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        _bulkOrderDataEntryView.SetFocus((int)OrderField.QtyDisc);
                        return false;
                    }
                }
                // Qty. To Slice only has to be non-empty here; a value of 0 passes this check and
                // the comparison after it.
                if (string.IsNullOrEmpty(this.txtQtyOfSlice.Text))
                {
                    Message = "Qty. To Slice shouldn't be Empty  ...";
                    CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtQtyOfSlice.Focus();
                    return false;
                }
                // Example: total 1000 with Qty. To Slice 1200 fails, while 1000 with 800 passes.
                if (!string.IsNullOrEmpty(this.txtQtyOfSlice.Text) && !string.IsNullOrEmpty(this.txtTotalQty.Text)
                    && Convert.ToInt32(this.txtTotalQty.Text)<Convert.ToInt32(this.txtQtyOfSlice.Text))
                {
                    Message = "Qty. To Slice shouldn't be greater than Total Quantity...";
                    CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtQtyOfSlice.Focus();
                    return false;
                }
                /*Manual Type*/
                if (!Slice_Type.ToUpper().Equals("POV") && !Slice_Type.ToUpper().Equals("TIMER"))
                {
                    if (string.IsNullOrEmpty(this.txtSliceQty.Text))
                    {
                        Message = "Qty/Slice shouldn't be Empty  ...";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txtSliceQty.Focus();
                        return false;
                    }


                    // Qty/Slice may not exceed either the total quantity or Qty. To Slice. For
                    // example, total 1000, Qty. To Slice 600 and Qty/Slice 700 fails on the second
                    // comparison.
                    if (Convert.ToInt32(this.txtTotalQty.Text) < Convert.ToInt32(this.txtSliceQty.Text) || Convert.ToInt32(this.txtQtyOfSlice.Text) < Convert.ToInt32(this.txtSliceQty.Text))
                    {
                     
                            Message = "Qty/slice must be less than or Equal to Total Qty...";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.txtSliceQty.Focus();
                            return false;
                        
                    }
                    if (string.IsNullOrEmpty(this.txtNumberOfSlice.Text))
                    {
                        Message = "No. of Slices shouldn't be Empty or 0  ...";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txtNumberOfSlice.Focus();
                        return false;
                    }
                    // No. of Slices is bounded by the same two quantities as Qty/Slice.
                    if (Convert.ToInt32(this.txtTotalQty.Text) < Convert.ToInt32(this.txtNumberOfSlice.Text) || Convert.ToInt32(this.txtQtyOfSlice.Text) < Convert.ToInt32(this.txtNumberOfSlice.Text))
                    {
                        Message = "Quantity sliced must be less than or Equal to Qty. To Slice...";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txtNumberOfSlice.Focus();
                        return false;
                    }
                    if (Convert.ToInt32(this.txtQtyOfSlice.Text) > Convert.ToInt32(this.txtTotalQty.Text))
                    {
                        Message = "Slicing Quantity must be less than or Equal to Total Qty...";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txtQtyOfSlice.Focus();
                        return false;
                    }
                    // The slices taken together must fit in the total. For example, 4 slices × 300
                    // = 1200 fails against a total of 1000. Only this check also clears QtyUpdate
                    // before returning.
                    if (Convert.ToInt32(this.txtTotalQty.Text) < Convert.ToInt32(Convert.ToInt32(this.txtNumberOfSlice.Text) * Convert.ToInt32(this.txtSliceQty.Text)))
                    {
                        Message = "Slicing Quantity must be less than or Equal to Total Qty...";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        QtyUpdate = false;
                        this.txtQtyOfSlice.Focus();
                        return false;
                    }
                    // QtySlicing is stored as soon as the manual-style checks pass, before the
                    // type-specific checks below. A later failure leaves it set.
                    _bulkOrderGridView.QtySlicing = Convert.ToInt32(this.txtQtyOfSlice.Text);
                }
                else
                {
                    // For POV and Timer only the bound of Qty. To Slice against the total is
                    // checked before QtySlicing is stored; their per-slice values are derived or
                    // validated in their own branches.
                    if (Convert.ToInt32(this.txtQtyOfSlice.Text) > Convert.ToInt32(this.txtTotalQty.Text))
                    {
                        Message = "Slicing Quantity must be less than or Equal to Total Qty...";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txtQtyOfSlice.Focus();
                        return false;
                    }
                    _bulkOrderGridView.QtySlicing = Convert.ToInt32(this.txtQtyOfSlice.Text);
                }
              
               
                if (Slice_Type.ToUpper().Equals("MANUAL"))
                {
                    // SliceType is written before the Manual field checks, so it holds "Manual"
                    // even if a check below fails.
                    _bulkOrderGridView.SliceType = "Manual";

                    // Unlike the earlier emptiness test, this one also rejects a literal "0" per
                    // slice.
                    if (string.IsNullOrEmpty(this.txtSliceQty.Text) || this.txtSliceQty.Text == "0")
                    {
                        Message = "Quantity/Slice shouldn't be Empty  ...";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txtSliceQty.Focus();
                        return false;
                    }

                    // QtyPerSlicing must be set before the segment check below, because that check
                    // tests the grid view property rather than the text box.
                    _bulkOrderGridView.QtyPerSlicing = Convert.ToInt32(this.txtSliceQty.Text);

                    /*No. of Slices*/
                    if (string.IsNullOrEmpty(this.txtNumberOfSlice.Text))
                    {
                        Message = "No. of Slices shouldn't be Empty or 0  ...";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txtNumberOfSlice.Focus();
                        return false;
                    }
                    // The "0" test is a plain text comparison, so input such as "00" is not caught
                    // here.
                    if (this.txtNumberOfSlice.Text == "0")
                    {
                        Message = "No. of Slices shouldn't be Empty or 0  ...";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txtNumberOfSlice.Focus();
                        return false;
                    }
                    // The number of slices goes into SlicingQty, while QtySlicing already holds
                    // Qty. To Slice; the two names carry different quantities.
                    _bulkOrderGridView.SlicingQty = Convert.ToInt32(this.txtNumberOfSlice.Text);

                    // The market lot rule applies only when the selected segment text is exactly
                    // FONSE or FOBSE; other segments skip it.
                    if ("FONSE".ToString().Equals(this.cboMarketSegment.SelectedItem.ToString()) || "FOBSE".ToString().Equals(this.cboMarketSegment.SelectedItem.ToString()))
                    {
                        
                        TradingObject oTradingObject = _bulkOrderDataEntryView.OrderTradingObject;
                        if (oTradingObject != null)
                        {
                            int marketLot = Convert.ToInt32(oTradingObject.GetValue((int)SecurityMasterField.MarketLot));
                            // The remainder test rejects a per-slice quantity that is not a whole
                            // number of lots. For example, 75 with lot 50 leaves 25 and fails,
                            // while 100 passes.
                            if (_bulkOrderGridView.QtyPerSlicing % marketLot != 0 )
                            {
                                Message = "Slicing Quantity must be multiple of market lots...";
                                CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                this.txtSliceQty.Focus();
                                return false;
                            }
                        }
                    }

                    // The progress bar is scaled to Qty. To Slice, so it can track cumulative
                    // sliced quantity against that amount.
                    this.progressBarSlice.Maximum = _bulkOrderGridView.QtySlicing;
                }
                else if (Slice_Type.ToUpper().Equals("TIMER"))
                {
                    // Timer derives the slice count and the per-slice quantity from the time
                    // window and interval instead of reading them from the user.
                    _bulkOrderGridView.SliceType = "Timer";

                    /*Time*/
                    if (System.DateTime.Now > Convert.ToDateTime(this.dtPickerStart.Value))
                    {
                        Message = "Start Time should be Greater than Current time..";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.dtPickerStart.Focus();
                        return false;
                    }
                    if (Convert.ToDateTime(this.dtPickerStart.Value) >= Convert.ToDateTime(this.dtPickerEnd.Value))
                    {
                        Message = "End Time should be Greater than Start time..";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.dtPickerEnd.Focus();
                        return false;
                    }
                    if (System.DateTime.Now > Convert.ToDateTime(this.dtPickerEnd.Value))
                    {
                        Message = "End Time should be Greater than Current time..";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.dtPickerEnd.Focus();
                        return false;
                    }
                    // The three pickers each contribute one component: the hour from dtPickerHH,
                    // the minute from dtPickermm and the second from dtPickerSS. An interval of
                    // 00:00:00 is rejected because it would give zero seconds.
                    if (Convert.ToDateTime(this.dtPickerHH.Value).ToString("HH") == "00")
                    {
                        if (Convert.ToDateTime(this.dtPickermm.Value).ToString("mm") == "00")
                        {
                            if (Convert.ToDateTime(this.dtPickerSS.Value).ToString("ss") == "00")
                            {
                                Message = "Please set Time interval ...";
                                CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                this.dtPickerHH.Focus();
                                return false;
                            }
                        }
                    }
                    int HH = 0; int MM = 0; int SS = 0; int FinalSec = 0; int DurationSec = 0;

                    // Example: an interval of 00:05:30 gives 0 × 3600 + 5 × 60 + 30 = 330 seconds.
                    HH = Convert.ToInt32(Convert.ToDateTime(this.dtPickerHH.Value).ToString("HH")) * 3600;
                    MM = Convert.ToInt32(Convert.ToDateTime(this.dtPickermm.Value).ToString("mm")) * 60;
                    SS = Convert.ToInt32(Convert.ToDateTime(this.dtPickerSS.Value).ToString("ss"));

                    FinalSec = HH + MM + SS;


                    // Only the time of day of each picker is kept. Re-parsing an "HH:mm:ss" string
                    // yields that time on the current date, and Duration() makes the difference
                    // non-negative whichever time is later. For example, 10:00:00 to 10:30:00
                    // gives 1800 seconds.
                    TimeSpan dt = DateTime.Parse(Convert.ToDateTime(this.dtPickerStart.Value).ToString("HH:mm:ss")).Subtract(DateTime.Parse(Convert.ToDateTime(this.dtPickerEnd.Value).ToString("HH:mm:ss"))).Duration();
                    DurationSec = Convert.ToInt32(dt.TotalSeconds);

                    // An interval longer than the window would produce zero slices, so it is
                    // rejected here. For example, a 330 second interval in a 300 second window
                    // fails.
                    if (FinalSec > DurationSec)
                    {
                        Message = "Time duration should be Greater than Time interval..";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.dtPickerEnd.Focus();
                        return false;
                    }

                    if (FinalSec > 0 && DurationSec > 0)
                    {
                        int qty = 0;
                        _bulkOrderGridView.TimeInterval = FinalSec;
                        // StartTime and EndTime are stored as the current date plus the picked
                        // time of day, not as the full picker values.
                        _bulkOrderGridView.StartTime = DateTime.Parse(Convert.ToDateTime(this.dtPickerStart.Value).ToString("HH:mm:ss"));
                        _bulkOrderGridView.EndTime = DateTime.Parse(Convert.ToDateTime(this.dtPickerEnd.Value).ToString("HH:mm:ss"));
                        int marketLot = 0;

                        // The market lot is read only for the FONSE and FOBSE segments; for any
                        // other segment marketLot stays 0 and the unrounded split below is used.
                        if ("FONSE".ToString().Equals(this.cboMarketSegment.SelectedItem.ToString()) || "FOBSE".ToString().Equals(this.cboMarketSegment.SelectedItem.ToString()))
                        {

                            TradingObject oTradingObject = _bulkOrderDataEntryView.OrderTradingObject;
                            if (oTradingObject != null)
                            {
                                marketLot = Convert.ToInt32(oTradingObject.GetValue((int)SecurityMasterField.MarketLot));
                            }
                        }

                        // Integer division gives the number of whole intervals in the window. For
                        // example, 1800 / 300 = 6 slices; any remainder is dropped.
                        qty = DurationSec / FinalSec;
                        _bulkOrderGridView.SlicingQty = qty;

                        if (marketLot > 0)
                        {

                            int resultedqty = 0;
                            if (!string.IsNullOrEmpty(txtQtyOfSlice.Text) && (Convert.ToInt32(txtQtyOfSlice.Text) > 0))
                            {
                                // The quantity is split in whole lots, then the lots are spread
                                // over the slices. For example, Qty. To Slice 1000 with lot 50
                                // gives 20 lots, 20 / 6 = 3 lots per slice, so QtyPerSlicing is
                                // 150 and 100 units are left undistributed.
                                resultedqty = Convert.ToInt32(txtQtyOfSlice.Text) / marketLot;
                                if (qty > 0)
                                {
                                    resultedqty = resultedqty / qty;
                                }
                                else
                                {
                                    resultedqty = 0;
                                }
                                _bulkOrderGridView.QtyPerSlicing = resultedqty * marketLot;
                            }

                        }
                        else if (qty > 0)
                        {
                            // Without a lot the split is plain integer division. For example, 1000
                            // / 6 = 166 per slice.
                            _bulkOrderGridView.QtyPerSlicing = Convert.ToInt32(txtQtyOfSlice.Text) / qty;
                        }
                        else
                        {
                            _bulkOrderGridView.QtyPerSlicing = 0;
                        }

                        // A zero per-slice quantity means there are more slices than lots or units
                        // to spread. For example, 100 units with lot 50 over 6 slices gives 2 / 6
                        // = 0, so the user is asked to change the window.
                        if (_bulkOrderGridView.QtyPerSlicing == 0)
                        {
                            Message = "Please adjust End time as per time interval and Qty. To Slice...";
                            CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.dtPickerEnd.Focus();
                            return false;
                        }
                       
                        // The computed slice count is written back to the form so the user sees
                        // the value that Timer derived.
                        this.txtNumberOfSlice.Text = Convert.ToString(qty);
                        // After some execution, the displayed Qty/Slice is capped at the remaining
                        // quantity. For example, TotalOiQty 1000, ExecutedQty 900 and
                        // QtyPerSlicing 150 gives 150 > 100, so the box shows txtTotalQty minus
                        // 900. Only the text box changes; QtyPerSlicing on the grid view keeps
                        // 150.
                        if (this._bulkOrderGridView.ExecutedQty > 0 && this._bulkOrderGridView.QtyPerSlicing > this._bulkOrderGridView.TotalOiQty - this._bulkOrderGridView.ExecutedQty)
                        {
                            txtSliceQty.Text = Convert.ToString(Convert.ToInt32(this.txtTotalQty.Text) - this._bulkOrderGridView.ExecutedQty);
                        }else
{
                            txtSliceQty.Text = Convert.ToString(_bulkOrderGridView.QtyPerSlicing);
                        }
                        // This check tests the grid view property, not the possibly capped text
                        // box value.
                        if (marketLot > 0 && _bulkOrderGridView.QtyPerSlicing % marketLot != 0)
                        {
                            Message = "Slicing Quantity must be multiple of market lots...";
                            CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.txtSliceQty.Focus();
                            return false;
                        }
                    }
                    // This line is reached even when FinalSec or DurationSec is 0 and the block
                    // above was skipped.
                    this.progressBarSlice.Maximum = _bulkOrderGridView.QtySlicing;
                }
                else if (this.Slice_Type.ToUpper().Equals("POV"))
                {
                    // POV stores a market volume percentage and a block value, and shares Timer's
                    // time window checks, but it does not compute a per-slice quantity or set the
                    // progress bar.
                    _bulkOrderGridView.SliceType = "POV";

                    // A blank box is read as 0 and then normalised to the text "0", so the
                    // empty-string test on the next check can no longer be true.
                    double MktVol = string.IsNullOrEmpty(this.txtmktVolume.Text) ? 0 : Convert.ToDouble(this.txtmktVolume.Text);
                    int blockValue = string.IsNullOrEmpty(this.txtBlockVol.Text) ? 0 : Convert.ToInt32(this.txtBlockVol.Text);

                    if (MktVol == 0)
                    {
                        this.txtmktVolume.Text = "0";

                    }
                    if (blockValue == 0)
                    {
                        this.txtBlockVol.Text = "0";
                    }
                    // A zero market volume percentage is rejected, while a block value of 0 is
                    // accepted and stored.
                    if (string.IsNullOrEmpty(this.txtmktVolume.Text) || Convert.ToDouble(this.txtmktVolume.Text) == 0)
                    {
                        Message = "Market volume percentage should not be blank or 0..";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txtmktVolume.Focus();
                        return false;
                    }
                   
                    // Percentage and BlockValue are stored before the time checks, so they stay
                    // updated even if a time check below fails.
                    _bulkOrderGridView.Percentage = MktVol;
                    _bulkOrderGridView.BlockValue = blockValue;

                    if (System.DateTime.Now > Convert.ToDateTime(this.dtPickerStart.Value))
                    {
                        Message = "Start Time should be Greater than Current time..";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.dtPickerStart.Focus();
                        return false;
                    }
                    if (Convert.ToDateTime(this.dtPickerStart.Value) >= Convert.ToDateTime(this.dtPickerEnd.Value))
                    {
                        Message = "End Time should be Greater than Start time..";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.dtPickerEnd.Focus();
                        return false;
                    }
                    if (System.DateTime.Now > Convert.ToDateTime(this.dtPickerEnd.Value))
                    {
                        Message = "End Time should be Greater than Current time..";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.dtPickerEnd.Focus();
                        return false;
                    }
                    if (Convert.ToDateTime(this.dtPickerHH.Value).ToString("HH") == "00")
                    {
                        if (Convert.ToDateTime(this.dtPickermm.Value).ToString("mm") == "00")
                        {
                            if (Convert.ToDateTime(this.dtPickerSS.Value).ToString("ss") == "00")
                            {
                                Message = "Please set Time interval ...";
                                CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                this.dtPickerHH.Focus();
                                return false;
                            }
                        }
                    }

                    int HH = 0; int MM = 0; int SS = 0; int FinalSec = 0; int DurationSec = 0;

                    HH = Convert.ToInt32(Convert.ToDateTime(this.dtPickerHH.Value).ToString("HH")) * 3600;
                    MM = Convert.ToInt32(Convert.ToDateTime(this.dtPickermm.Value).ToString("mm")) * 60;
                    SS = Convert.ToInt32(Convert.ToDateTime(this.dtPickerSS.Value).ToString("ss"));

                    // The interval in seconds is built exactly as in the Timer branch, for example
                    // 00:01:00 gives 60.
                    FinalSec = HH + MM + SS;


                    TimeSpan dt = DateTime.Parse(Convert.ToDateTime(this.dtPickerStart.Value).ToString("HH:mm:ss")).Subtract(DateTime.Parse(Convert.ToDateTime(this.dtPickerEnd.Value).ToString("HH:mm:ss"))).Duration();
                    DurationSec = Convert.ToInt32(dt.TotalSeconds);

                    // The interval must fit within the time-of-day window, as in Timer, but POV
                    // does not divide the window into slices.
                    if (FinalSec > DurationSec)
                    {
                        Message = "Time duration should be Greater than Time interval..";
                        CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.dtPickerEnd.Focus();
                        return false;
                    }

                    if ("FONSE".ToString().Equals(this.cboMarketSegment.SelectedItem.ToString()) || "FOBSE".ToString().Equals(this.cboMarketSegment.SelectedItem.ToString()))
                    {

                        TradingObject oTradingObject = _bulkOrderDataEntryView.OrderTradingObject;
                    }
                    // The window is stored as the current date plus the picked time of day,
                    // matching the Timer branch.
                    _bulkOrderGridView.StartTime = DateTime.Parse(Convert.ToDateTime(this.dtPickerStart.Value).ToString("HH:mm:ss"));
                    _bulkOrderGridView.EndTime = DateTime.Parse(Convert.ToDateTime(this.dtPickerEnd.Value).ToString("HH:mm:ss"));
                    _bulkOrderGridView.TimeInterval = FinalSec;
                    // In POV, No. of Slices is optional; SlicingQty is changed only when the box
                    // has text.
                    if (!string.IsNullOrEmpty(txtNumberOfSlice.Text ))
                    {
                        _bulkOrderGridView.SlicingQty = Convert.ToInt32(txtNumberOfSlice.Text);
                    }
                 
                }
                else if ("FONSE".ToString().Equals(this.cboMarketSegment.SelectedItem.ToString()) || "FOBSE".ToString().Equals(this.cboMarketSegment.SelectedItem.ToString()))
                {
                    // An empty Qty/Slice becomes 0, and 0 % lot is 0, so it passes the check
                    // below.
                    int SlicingQuantity = string.IsNullOrEmpty(this.txtSliceQty.Text) ? 0 : Convert.ToInt32(this.txtSliceQty.Text);
                    TradingObject oTradingObject = _bulkOrderDataEntryView.OrderTradingObject;
                    if (oTradingObject != null)
                    {
                        int marketLot = Convert.ToInt32(oTradingObject.GetValue((int)SecurityMasterField.MarketLot));
                        // The marketLot > 0 guard skips the check when the security has no lot,
                        // and avoids a modulo by zero.
                        if (marketLot > 0 && SlicingQuantity % marketLot != 0)
                        {
                            Message = "Slicing Quantity must be multiple of market lots...";
                            CommonUtility.ShowMessage(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.txtSliceQty.Focus();
                            return false;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception message is only logged, prefixed with the method signature. No
                // message box is shown on this path, so the user sees no reason for the false
                // result.
                ErrorLogger.Errorlog("ValidateSlicing(string ID) :: " + ex.Message);
                return false;
            }
            // Reached only when no check returned early, which means the grid view now holds every
            // value for the selected slice type.
            return true;
        }
    }
}
