/*
 * Validates the slicing inputs of the bulk-order form and, as each group of checks passes, copies
 * the accepted values onto the bulk order grid view. The total quantity and symbol come from the
 * data-entry view. Quantities are then checked against each other and against the instrument's
 * market lot. Finally the code branches on the slice type (Manual, Timer or POV) to check and
 * store slice counts, per-slice quantities and time windows. A failed check shows a warning, moves
 * focus to the offending control and returns false. Grid view properties set before that point
 * keep their new values.
 */
using System;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Trading;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using System.Threading;

namespace EltaDor.UI.Forms.Orders
{
   ///<summary>
    ///This is used for Bulk Order
    ///</summary>
    public partial class OrderSlicingForm : BaseForm, ISecurityToolbar, IWorkspace, IPrintable, ITradeForm
    {
        #region "Protected"

        /// <summary>
        /// This method is used for the Validation of SliceQty,slice timer values and
        /// sets the property of the BulkOrder Gridview
        /// </summary>
        /// <param name="ID">Everything is 0 because here we are calling this as generic method</param>
        /// <returns>boolean value</returns>
        private bool ValidateSlicing(string ID)
        {
            // Holds the text of whichever check fails; it is only shown in the warning box and is
            // never returned to the caller.
            string oErrorMsg = string.Empty;

            try
            {
                // Only when ID is "0" is the total refreshed from the data-entry view and the lot
                // and POV defaults applied; any other ID validates whatever is already in the text
                // boxes.
                if (ID == "0")
                {
                    int pMarketLot = 0;
                    // Copies the entry view's OrderQty into txtTotalQty, so every later comparison
                    // uses the order's current quantity rather than an older typed value.
                    txtTotalQty.Text = Convert.ToString(_bulkOrderDataEntryView.GetValue((int)EnumFields.OrderQty));
                    if (!string.IsNullOrEmpty(txtTotalQty.Text) && Convert.ToInt32(txtTotalQty.Text) > 0)
                    {
                        TradingObject oTo = _bulkOrderDataEntryView.OrderTradingObject;
                        if (oTo != null)
                        {
                            // Market lot comes from the order's trading object; a missing object
                            // or blank lot leaves it at 0, and the lot-multiple test below is then
                            // skipped.
                            pMarketLot = string.IsNullOrEmpty(Convert.ToString(oTo.GetValue((int)EnumFields.MarketLot))) ? 0 : Convert.ToInt32(oTo.GetValue((int)EnumFields.MarketLot));
                        }
                        if (pMarketLot > 0)
                        {
                            double TQty = 0;
                            if (!string.IsNullOrEmpty(txtTotalQty.Text) && Convert.ToInt32(txtTotalQty.Text) > 0)
                            {
                                TQty = Convert.ToDouble(txtTotalQty.Text);
                                // Whole lots give a whole quotient: total 150 with lot 50 gives
                                // 3.0 and passes, while total 120 gives 2.4, whose fractional part
                                // fails the test.
                                double Qty = TQty / pMarketLot;
                                if (Qty % 1 != 0)
                                {
                                    oErrorMsg = "Total Quantity must be multiple of market lots [" + pMarketLot + "]...";
                                    CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    _bulkOrderDataEntryView.SetFocus((int)EnumFields.OrderQty);
                                    return false;
                                }
                            }
                        }
                    }
                    // The total box is raised to TotalQty whenever TotalQty is larger, so the
                    // checked total never falls below it. For example, TotalQty 500 with 300 typed
                    // leaves "500" in the box.
                    if (!string.IsNullOrEmpty(txtTotalQty.Text) && TotalQty > Convert.ToInt32(txtTotalQty.Text))
                    {
                        txtTotalQty.Text = Convert.ToString(TotalQty);
                    }
                    // For POV, blank percentage and block volume boxes are prefilled from the
                    // values the grid view already holds, so validating again keeps earlier POV
                    // settings.
                    if (Slice_Type.ToUpper().Equals("POV"))
                    {
                        if (string.IsNullOrEmpty(txtmktVolume.Text))
                        {
                            txtmktVolume.Text = Convert.ToString(_bulkOrderGridView.Percentage);
                        }
                        if (string.IsNullOrEmpty(txtBlockVol.Text))
                        {
                            txtBlockVol.Text = Convert.ToString(_bulkOrderGridView.BlockValue);
                        }
                    }
                }
                // The symbol check runs for every ID and every slice type, before any quantity is
                // looked at.
                if (string.IsNullOrEmpty(Convert.ToString(_bulkOrderDataEntryView.GetValue((int)EnumFields.symbol))))
                {
                    oErrorMsg = "Security Symbol Required!";
                    CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    _bulkOrderDataEntryView.SetFocus((int)EnumFields.symbol);
                    return false;
                }

                // This block and the next one apply the same empty-or-zero test to the total, so
                // whatever the view name, a blank or 0 total is rejected.
                if (!_ViewName.ToUpper().Equals("SLICEORDER"))
                {
                    if (string.IsNullOrEmpty(Convert.ToString(txtTotalQty.Text)) || Convert.ToInt32(txtTotalQty.Text) == 0)
                    {
                        oErrorMsg = "Total Quantity shouldn't be Empty...";
                        CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        _bulkOrderDataEntryView.SetFocus((int)EnumFields.OrderQty);
                        return false;
                    }
                }

                if (_ViewName.ToUpper().Equals("SLICEORDER"))
                {
                    if (string.IsNullOrEmpty(txtTotalQty.Text) || Convert.ToInt32(txtTotalQty.Text) == 0)
                    {
                        oErrorMsg = "Total Quantity shouldn't be Empty...";
                        CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        _bulkOrderDataEntryView.SetFocus((int)EnumFields.OrderQty);
                        return false;
                    }
                }


                // Qty. To Slice is required for all slice types, because QtySlicing is always set
                // from it further down.
                if (string.IsNullOrEmpty(txtQtyOfSlice.Text))
                {
                    oErrorMsg = "Qty. To Slice shouldn't be Empty  ...";
                    CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtQtyOfSlice.Focus();
                    return false;
                }

                // Qty. To Slice cannot exceed the total. For example, a total of 1000 with 1200 to
                // slice fails here.
                if (!string.IsNullOrEmpty(txtQtyOfSlice.Text) && !string.IsNullOrEmpty(txtTotalQty.Text) && Convert.ToInt32(txtTotalQty.Text) < Convert.ToInt32(txtQtyOfSlice.Text))
                {
                    oErrorMsg = "Qty. To Slice shouldn't be greater than Total Quantity...";
                    CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtQtyOfSlice.Focus();
                    return false;
                }

                // POV sizes slices from market volume and Timer computes Qty/Slice itself, so
                // neither needs it here.
                if (!Slice_Type.ToUpper().Equals("POV") && !Slice_Type.ToUpper().Equals("TIMER") && string.IsNullOrEmpty(txtSliceQty.Text))
                {
                    oErrorMsg = "Qty/Slice shouldn't be Empty  ...";
                    CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtSliceQty.Focus();
                    return false;
                }

                // These slice types take Qty/Slice and No. of Slices from the user, so those
                // inputs are checked against the totals here; POV and Timer skip to the else
                // branch.
                if (!Slice_Type.ToUpper().Equals("POV") && !Slice_Type.ToUpper().Equals("TIMER"))
                {


                    // Qty/Slice must fit within both the total and Qty. To Slice. With a total of
                    // 1000 and 600 to slice, a Qty/Slice of 700 fails.
                    if (Convert.ToInt32(txtTotalQty.Text) < Convert.ToInt32(txtSliceQty.Text) || Convert.ToInt32(txtQtyOfSlice.Text) < Convert.ToInt32(txtSliceQty.Text))
                    {
                        oErrorMsg = "Qty/slice must be less than or Equal to Total Qty...";
                        CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtSliceQty.Focus();
                        return false;
                    }


                    // The slice count is compared with the quantities as a number of units: 10
                    // slices need at least 10 units of both total and Qty. To Slice.
                    if (!string.IsNullOrEmpty(txtNumberOfSlice.Text) && (Convert.ToInt32(txtTotalQty.Text) < Convert.ToInt32(txtNumberOfSlice.Text) || Convert.ToInt32(txtQtyOfSlice.Text) < Convert.ToInt32(txtNumberOfSlice.Text)))
                    {
                        oErrorMsg = "Quantity sliced must be less than or Equal to Qty. To Slice...";
                        CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtNumberOfSlice.Focus();
                        return false;
                    }



                    if (Convert.ToInt32(txtQtyOfSlice.Text) > Convert.ToInt32(txtTotalQty.Text))
                    {
                        oErrorMsg = "Slicing Quantity must be less than or Equal to Total Qty...";
                        CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtQtyOfSlice.Focus();
                        return false;
                    }

                    // Slice count times Qty/Slice must fit in the total. For example, 4 slices ×
                    // 300 = 1200 exceeds a total of 1000 and fails.
                    if (!string.IsNullOrEmpty(txtNumberOfSlice.Text) && Convert.ToInt32(txtTotalQty.Text) < Convert.ToInt32(Convert.ToInt32(txtNumberOfSlice.Text) * Convert.ToInt32(txtSliceQty.Text)))
                    {
                        oErrorMsg = "Slicing Quantity must be less than or Equal to Total Qty...";
                        CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // QtyUpdate is cleared on this failure path only; the other failures leave
                        // it unchanged.
                        QtyUpdate = false;
                        txtQtyOfSlice.Focus();
                        return false;
                    }
                    // QtySlicing is stored only after every cross-check has passed; it is the
                    // quantity the slices cover and later becomes the progress bar maximum.
                    _bulkOrderGridView.QtySlicing = Convert.ToInt32(txtQtyOfSlice.Text);
                }
                else
                {
                    // For POV and Timer, only Qty. To Slice against the total is checked here,
                    // because Timer works out its per-slice quantity further down.
                    if (Convert.ToInt32(txtQtyOfSlice.Text) > Convert.ToInt32(txtTotalQty.Text))
                    {
                        oErrorMsg = "Slicing Quantity must be less than or Equal to Total Qty...";
                        CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtQtyOfSlice.Focus();
                        return false;
                    }
                    _bulkOrderGridView.QtySlicing = Convert.ToInt32(txtQtyOfSlice.Text);
                }


                // Manual slicing takes Qty/Slice and No. of Slices exactly as typed and stores
                // them on the grid view.
                if (Slice_Type.ToUpper().Equals("MANUAL"))
                {
                    _bulkOrderGridView.SliceType = "Manual";
                    // Rejects an empty box or the exact text "0" before the value is parsed into
                    // QtyPerSlicing.
                    if (string.IsNullOrEmpty(txtSliceQty.Text) || txtSliceQty.Text == "0")
                    {
                        oErrorMsg = "Quantity/Slice shouldn't be Empty  ...";
                        CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtSliceQty.Focus();
                        return false;
                    }
                    _bulkOrderGridView.QtyPerSlicing = Convert.ToInt32(txtSliceQty.Text);


                    // Empty and "0" are tested separately but share one message; either one stops
                    // the method before SlicingQty is set.
                    if (string.IsNullOrEmpty(txtNumberOfSlice.Text))
                    {
                        oErrorMsg = "No. of Slices shouldn't be Empty or 0  ...";

                        CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtNumberOfSlice.Focus();
                        return false;
                    }
                    if (txtNumberOfSlice.Text == "0")
                    {
                        oErrorMsg = "No. of Slices shouldn't be Empty or 0  ...";
                        CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtNumberOfSlice.Focus();
                        return false;
                    }
                    _bulkOrderGridView.SlicingQty = Convert.ToInt32(txtNumberOfSlice.Text);

                    // For the FONSE and FOBSE segments, Qty/Slice must be whole market lots. With
                    // a lot of 75, 150 passes and 100 fails.
                    if ("FONSE".ToString().Equals(cboMarketSegment.SelectedItem.ToString()) || "FOBSE".ToString().Equals(cboMarketSegment.SelectedItem.ToString()))
                    {


                        TradingObject oTo = _bulkOrderDataEntryView.OrderTradingObject;
                        if (oTo != null)
                        {
                            int MarketLot = Convert.ToInt32(oTo.GetValue((int)EnumFields.MarketLot));
                            
                            if (_bulkOrderGridView.QtyPerSlicing % MarketLot != 0)
                            {
                                oErrorMsg = "Slicing Quantity must be multiple of market lots...";
                                CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtSliceQty.Focus();
                                return false;
                            }
                        }
                    }
                    // The progress bar maximum is the quantity to slice, so progress is measured
                    // in units sent against QtySlicing.
                    progressBarSlice.Maximum = _bulkOrderGridView.QtySlicing;
                }
                else if (Slice_Type.ToUpper().Equals("TIMER"))
                {
                    // Timer slicing works out the slice count and per-slice quantity from the
                    // start–end window and the repeat interval, instead of reading them from the
                    // user.
                    _bulkOrderGridView.SliceType = "Timer";
                    // Start must be in the future, end after start and end in the future; these
                    // run in that order, so focus lands on the first bad picker.
                    if (DateTime.Now > Convert.ToDateTime(dtPickerStart.Value))
                    {
                        oErrorMsg = "Start Time should be Greater than Current time..";
                        CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dtPickerStart.Focus();
                        return false;
                    }

                    if (Convert.ToDateTime(dtPickerStart.Value) >= Convert.ToDateTime(dtPickerEnd.Value))
                    {
                        oErrorMsg = "End Time should be Greater than Start time..";
                        CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dtPickerEnd.Focus();
                        return false;
                    }

                    if (DateTime.Now > Convert.ToDateTime(dtPickerEnd.Value))
                    {
                        oErrorMsg = "End Time should be Greater than Current time..";
                        CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dtPickerEnd.Focus();
                        return false;
                    }

                    // The interval is rejected only when hours, minutes and seconds all read "00";
                    // any non-zero part is enough to pass.
                    if (Convert.ToDateTime(dtPickerHH.Value).ToString("HH") == "00")
                    {
                        if (Convert.ToDateTime(dtPickermm.Value).ToString("mm") == "00")
                        {
                            if (Convert.ToDateTime(dtPickerSS.Value).ToString("ss") == "00")
                            {
                                oErrorMsg = "Please set Time interval ...";
                                CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                dtPickerHH.Focus();
                                return false;
                            }
                        }
                    }


                    int HHValue = 0, mmValue = 0, ssValue = 0, TimeInterval = 0, TotalSeconds = 0;
                    // The interval in seconds is the sum of its parts: 00:05:30 gives 0 + 300 + 30
                    // = 330.
                    HHValue = Convert.ToInt32(Convert.ToDateTime(dtPickerHH.Value).ToString("HH")) * 3600;
                    mmValue = Convert.ToInt32(Convert.ToDateTime(dtPickermm.Value).ToString("mm")) * 60;
                    ssValue = Convert.ToInt32(Convert.ToDateTime(dtPickerSS.Value).ToString("ss"));
                    TimeInterval = HHValue + mmValue + ssValue;
                    // The window uses time of day only. Both pickers are reformatted to HH:mm:ss
                    // and parsed back, and Duration makes the difference positive: 09:30:00 to
                    // 10:30:00 gives 3600 seconds.
                    TimeSpan oTime = DateTime.Parse(Convert.ToDateTime(dtPickerStart.Value).ToString("HH:mm:ss")).Subtract(DateTime.Parse(Convert.ToDateTime(dtPickerEnd.Value).ToString("HH:mm:ss"))).Duration();
                    TotalSeconds = Convert.ToInt32(oTime.TotalSeconds);

                    // An interval longer than the window cannot fit even one slice; 330 seconds
                    // inside a 300-second window fails here.
                    if (TimeInterval > TotalSeconds)
                    {
                        oErrorMsg = "Time duration should be Greater than Time interval..";
                        CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dtPickerEnd.Focus();
                        return false;
                    }

                    // Both values must be positive before the divisions below, which would
                    // otherwise divide by zero.
                    if (TimeInterval > 0 && TotalSeconds > 0)
                    {
                        int OSlicingQty = 0;
                        _bulkOrderGridView.TimeInterval = TimeInterval;
                        _bulkOrderGridView.StartTime = DateTime.Parse(Convert.ToDateTime(dtPickerStart.Value).ToString("HH:mm:ss"));
                        _bulkOrderGridView.EndTime = DateTime.Parse(Convert.ToDateTime(dtPickerEnd.Value).ToString("HH:mm:ss"));


                        // The market lot stays 0 outside FONSE and FOBSE, which selects the plain
                        // unit division further down.
                        int MarketLot = 0;
                        if ("FONSE".ToString().Equals(cboMarketSegment.SelectedItem.ToString()) || "FOBSE".ToString().Equals(cboMarketSegment.SelectedItem.ToString()))
                        {
                            TradingObject oTo = _bulkOrderDataEntryView.OrderTradingObject;
                            if (oTo != null)
                            {
                                MarketLot = Convert.ToInt32(oTo.GetValue((int)EnumFields.MarketLot));
                            }
                        }

                        // Integer division truncates: a 3600-second window with a 330-second
                        // interval gives 10 slices, and the remaining 300 seconds are dropped.
                        OSlicingQty = TotalSeconds / TimeInterval;

                        _bulkOrderGridView.SlicingQty = OSlicingQty;

                        // With a lot, the quantity is split in whole lots: 1000 to slice with a
                        // lot of 50 is 20 lots. Over 10 slices that is 2 lots, so 100 per slice.
                        // Leftover lots are dropped.
                        if (MarketLot > 0)
                        {
                            if (!string.IsNullOrEmpty(txtQtyOfSlice.Text) && Convert.ToInt32(txtQtyOfSlice.Text) > 0)
                            {
                                int QMarketLot = Convert.ToInt32(txtQtyOfSlice.Text) / MarketLot;
                                int OQPS = 0;
                                if (OSlicingQty > 0)
                                {
                                    OQPS = QMarketLot / OSlicingQty;
                                }
                                else
                                {
                                    OQPS = 0;
                                }
                                _bulkOrderGridView.QtyPerSlicing = OQPS * MarketLot;
                            }
                        }
                        else
                        {
                            // Without a lot, the units are split directly: 1000 over 10 slices
                            // gives 100, and 1000 over 3 slices gives 333.
                            if (OSlicingQty > 0)
                            {
                                _bulkOrderGridView.QtyPerSlicing = Convert.ToInt32(txtQtyOfSlice.Text) / OSlicingQty;
                            }
                            else
                            {
                                _bulkOrderGridView.QtyPerSlicing = 0;
                            }
                        }

                        // A zero per-slice quantity means there are more slices than units or lots
                        // to share. For example, 5 units over 10 slices gives 0, so the window or
                        // interval must change.
                        if (_bulkOrderGridView.QtyPerSlicing == 0)
                        {
                            oErrorMsg = "Please adjust End time as per time interval and Qty. To Slice...";
                            CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            dtPickerEnd.Focus();
                            return false;
                        }
                        // The derived slice count and per-slice quantity are written back to the
                        // text boxes, so the user sees what Timer computed.
                        txtNumberOfSlice.Text = Convert.ToString(OSlicingQty);
                        // When some quantity is already executed and one slice would exceed
                        // TotalOiQty minus ExecutedQty, the box shows total minus executed
                        // instead. With a total of 1000, 950 executed and 100 per slice, it shows
                        // 50. QtyPerSlicing itself is unchanged.
                        if (_bulkOrderGridView.ExecutedQty > 0 && (_bulkOrderGridView.QtyPerSlicing > (_bulkOrderGridView.TotalOiQty - _bulkOrderGridView.ExecutedQty)))
                        {
                            txtSliceQty.Text = Convert.ToString(Convert.ToInt32(txtTotalQty.Text) - _bulkOrderGridView.ExecutedQty);
                        }
                        else
                        {
                            txtSliceQty.Text = Convert.ToString(_bulkOrderGridView.QtyPerSlicing);
                        }
                        if (MarketLot > 0 && _bulkOrderGridView.QtyPerSlicing % MarketLot != 0)
                        {
                            oErrorMsg = "Slicing Quantity must be multiple of market lots...";
                            CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtSliceQty.Focus();
                            return false;
                        }


                    }
                    // As in Manual, the progress bar tracks quantity against QtySlicing.
                    progressBarSlice.Maximum = _bulkOrderGridView.QtySlicing;
                }
                else if (Slice_Type.ToUpper().Equals("POV"))
                {
                    // POV stores a market share percentage and a block volume, plus the same
                    // window and interval as Timer; it does not compute a per-slice quantity here.
                    _bulkOrderGridView.SliceType = "POV";

                    // Blank boxes are read as 0, and a 0 is then written back, so the percentage
                    // test below sees "0" rather than empty text.
                    double mktSharePer = string.IsNullOrEmpty(txtmktVolume.Text) ? 0 : Convert.ToDouble(txtmktVolume.Text);
                    int BV = string.IsNullOrEmpty(txtBlockVol.Text) ? 0 : Convert.ToInt32(txtBlockVol.Text);
                    if (mktSharePer == 0)
                    {
                        txtmktVolume.Text = "0";
                    }
                    if (BV == 0)
                    {
                        txtBlockVol.Text = "0";
                    }



                    // A percentage of 0 is rejected, while a block volume of 0 is accepted and
                    // stored.
                    if (string.IsNullOrEmpty(txtmktVolume.Text) || Convert.ToDouble(txtmktVolume.Text) == 0)
                    {
                        oErrorMsg = "Market volume percentage should not be blank or 0..";
                        CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtmktVolume.Focus();
                        return false;
                    }

                    // Percentage and block volume are stored before the time checks, so a later
                    // time failure leaves these two values already set on the grid view.
                    _bulkOrderGridView.Percentage = mktSharePer;
                    _bulkOrderGridView.BlockValue = BV;


                    // These are the same three ordered time checks as Timer: start in the future,
                    // end after start, end in the future.
                    if (DateTime.Now > Convert.ToDateTime(dtPickerStart.Value))
                    {
                        oErrorMsg = "Start Time should be Greater than Current time..";
                        CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dtPickerStart.Focus();
                        return false;
                    }

                    if (Convert.ToDateTime(dtPickerStart.Value) >= Convert.ToDateTime(dtPickerEnd.Value))
                    {
                        oErrorMsg = "End Time should be Greater than Start time..";
                        CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dtPickerEnd.Focus();
                        return false;
                    }

                    if (DateTime.Now > Convert.ToDateTime(dtPickerEnd.Value))
                    {
                        oErrorMsg = "End Time should be Greater than Current time..";
                        CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dtPickerEnd.Focus();
                        return false;
                    }

                    if (Convert.ToDateTime(dtPickerHH.Value).ToString("HH") == "00")
                    {
                        if (Convert.ToDateTime(dtPickermm.Value).ToString("mm") == "00")
                        {
                            if (Convert.ToDateTime(dtPickerSS.Value).ToString("ss") == "00")
                            {
                                oErrorMsg = "Please set Time interval ...";
                                CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                dtPickerHH.Focus();
                                return false;
                            }
                        }
                    }


                    // The interval and window are computed exactly as in Timer; here TotalSeconds
                    // is used only to reject an interval longer than the window.
                    int HHValue = 0, mmValue = 0, ssValue = 0, TimeInterval = 0, TotalSeconds = 0;
                    HHValue = Convert.ToInt32(Convert.ToDateTime(dtPickerHH.Value).ToString("HH")) * 3600;
                    mmValue = Convert.ToInt32(Convert.ToDateTime(dtPickermm.Value).ToString("mm")) * 60;
                    ssValue = Convert.ToInt32(Convert.ToDateTime(dtPickerSS.Value).ToString("ss"));
                    TimeInterval = HHValue + mmValue + ssValue;
                    TimeSpan oTime = DateTime.Parse(Convert.ToDateTime(dtPickerStart.Value).ToString("HH:mm:ss")).Subtract(DateTime.Parse(Convert.ToDateTime(dtPickerEnd.Value).ToString("HH:mm:ss"))).Duration();
                    TotalSeconds = Convert.ToInt32(oTime.TotalSeconds);

                    if (TimeInterval > TotalSeconds)
                    {
                        oErrorMsg = "Time duration should be Greater than Time interval..";
                        CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dtPickerEnd.Focus();
                        return false;
                    }


                    if ("FONSE".ToString().Equals(cboMarketSegment.SelectedItem.ToString()) || "FOBSE".ToString().Equals(cboMarketSegment.SelectedItem.ToString()))
                    {
                        TradingObject oTo = _bulkOrderDataEntryView.OrderTradingObject;
                    }


                    // The window is kept as time of day and the interval in seconds; a slice count
                    // is stored only when the user typed one.
                    _bulkOrderGridView.StartTime = DateTime.Parse(Convert.ToDateTime(dtPickerStart.Value).ToString("HH:mm:ss"));
                    _bulkOrderGridView.EndTime = DateTime.Parse(Convert.ToDateTime(dtPickerEnd.Value).ToString("HH:mm:ss"));
                    _bulkOrderGridView.TimeInterval = TimeInterval;
                    if (!string.IsNullOrEmpty(txtNumberOfSlice.Text))
                    {
                        _bulkOrderGridView.SlicingQty = Convert.ToInt32(txtNumberOfSlice.Text);

                    }
                }
                else if ("FONSE".ToString().Equals(cboMarketSegment.SelectedItem.ToString()) || "FOBSE".ToString().Equals(cboMarketSegment.SelectedItem.ToString()))
                {
                    // For any other slice type in FONSE or FOBSE, the typed Qty/Slice must be
                    // whole lots. With a lot of 25, 60 fails and 75 passes; a lot of 0 skips the
                    // test.
                    int pMarketLot = 0;
                    int pMarketLot1 = 0;
                    TradingObject oTo = _bulkOrderDataEntryView.OrderTradingObject;
                    if (oTo != null)
                    {
                        pMarketLot1 = Convert.ToInt32(oTo.GetValue((int)EnumFields.MarketLot));
                        pMarketLot = Convert.ToInt32(txtSliceQty.Text);
                        if (pMarketLot1 > 0 && pMarketLot % pMarketLot1 != 0)
                        {
                            oErrorMsg = "Slicing Quantity must be multiple of market lots...";
                            CommonUtility.ShowMessage(oErrorMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtSliceQty.Focus();
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are written to the log with the method signature as a prefix; no
                // message box is shown, so the user only sees that validation did not succeed.
                ErrorLogger.Errorlog("ValidateSlicing(string ID) :: " + ex.Message);
                return false;
            }
            // Reached only when every check that applies to the current ID, view and slice type
            // has passed.
            return true;
        }
        #endregion
    }
}
