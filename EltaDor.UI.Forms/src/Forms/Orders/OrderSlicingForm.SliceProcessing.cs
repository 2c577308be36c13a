/*
 * Reads slice-order events from the shared application queue and applies them to the order-slicing
 * window, then runs the chosen slicing mode. ReadQueue loops and marshals control updates with
 * Invoke, so it is built to run off the UI thread. Status entries update held quantities or
 * restore controls after an error. New-order entries bind the stored BulkOrderView and its
 * TradeEntryView to the form, fill the quantity and timing controls, and pass control to
 * FADSliceProcess. FADSliceProcess either starts progress-bar slicing or a POV submission. The
 * queue loop and the UI handlers share _bulkOrderGridView, _bulkOrderDataEntryView, FAOrderID and
 * Slice_Type, which is why each UI change is marshalled to the form's thread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Xml;
using System.IO;
using System.Diagnostics;

using EltaDor.Utility;
using EltaDor.UI.Utility;
using EltaDor.Framework;
using EltaDor.DataFeed;
using EltaDor.Framework.Views;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using Syncfusion.Windows.Forms.Grid;
using EltaDor.Utility.Logging;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Orders
{
    public partial class OrderSlicingForm : BaseForm, ISecurityToolbar, IWorkspace, IPrintable, ITradeForm
    {
        /// <summary>
        /// Polls the shared slice queue every half second and handles one entry per pass under
        /// _lock. The lock stays held through the blocking Invoke calls, so the form updates for
        /// one entry finish before the next entry is taken. Each entry is an int array: index 0 is
        /// the key into the slice dictionaries, index 1 the trader order id, and index 3 a status
        /// when present.
        /// </summary>
        private void ReadQueue()
        {
            // The loop only ends through a break when a dequeue yields null. A new-order entry
            // with no matching dealer slice order is skipped. After a break, nothing more is read
            // from the queue until the method is started again.
            while (true)
            {
                try
                {
                    // Checking Count first keeps an empty queue away from TryDequeue, where a null
                    // result would end the loop. An empty queue just waits out the sleep below and
                    // polls again.
                    if (EltaDorApplication.SliceQueue.Count > 0)
                    {
                        lock (_lock)
                        {
                            int[] qtySent = null;
                            int orderId = 0;
                            // Stays 0 unless the entry carries a status, so short entries take the
                            // new-order path.
                            int status = 0;
                            int TraderOrderID;
                            int dealerOrderID;
                            object sliceView;

                            EltaDorApplication.SliceQueue.TryDequeue(out qtySent);

                            if (qtySent == null)
                            {
                                break;
                            }
                            // A two-element entry carries no status and is handled as a new order.
                            if (qtySent.Length > 2)
                            {
                                status = qtySent[3];
                            }
                            // Example: the entry {17, 5, 0, 99} gives orderId 17, TraderOrderID 5
                            // and status 99, which is the send-to-market case; index 2 is not
                            // read.
                            orderId = qtySent[0];
                            TraderOrderID = qtySent[1];
                            //dealer order status
                            if (status > 0)
                            {
                                // Any positive status ends tracking of the order. TryRemove writes
                                // the removed entry into _bulkOrderDataEntryView, so that entry
                                // becomes the view the code below updates. A positive status other
                                // than 99 or 98 does nothing further and does not reach
                                // FADSliceProcess.
                                if (_conCurrOrderDict.ContainsKey(orderId))
                                    _conCurrOrderDict.TryRemove(orderId, out _bulkOrderDataEntryView);
                                if (status == 99)//send to market
                                {
                                    // Both branches run the same update. Invoke blocks this thread
                                    // until the UI thread has run the update, and _lock stays held
                                    // in the meantime.
                                    if (this.InvokeRequired)
                                    {
                                        this.Invoke((MethodInvoker)(() =>
                                        {
                                            string qty = "", totalQty = "0", slicedQty = "0";
                                            _bulkOrderGridView.SlicingHeldQty(FAOrderID, out qty, out totalQty, out slicedQty);
                                            // GetHeldQty supplies the quantity still held for
                                            // FAOrderID. That quantity is written to the slice and
                                            // total boxes, to the Qty and MktQty fields and to
                                            // RemainingHeldQty, so these values restart from the
                                            // held amount.
                                            totalQty = _bulkOrderGridView.GetHeldQty(FAOrderID);
                                            // An empty result leaves the form as it was. A
                                            // non-numeric result throws in Convert.ToInt32 after
                                            // the text boxes and fields are already set. The
                                            // exception comes back out of Invoke, and the catch at
                                            // the end of the loop logs it.
                                            if (!string.IsNullOrEmpty(totalQty))
                                            {
                                                txtQtyOfSlice.Text = txtTotalQty.Text = Convert.ToString(totalQty);
                                                _bulkOrderDataEntryView.SetValue((int)OrderField.Qty, Convert.ToString(totalQty));
                                                _bulkOrderDataEntryView.SetValue((int)OrderField.MktQty, Convert.ToString(totalQty));
                                                _bulkOrderGridView.RemainingHeldQty = Convert.ToInt32(totalQty);
                                                _bulkOrderDataEntryView.Refresh();
                                            }
                                        }));
                                    }
                                    else
                                    {
                                        string qty = "", totalQty = "0", slicedQty = "0";
                                        _bulkOrderGridView.SlicingHeldQty(FAOrderID, out qty, out totalQty, out slicedQty);
                                        totalQty = _bulkOrderGridView.GetHeldQty(FAOrderID);
                                        if (!string.IsNullOrEmpty(totalQty))
                                        {
                                            txtQtyOfSlice.Text = txtTotalQty.Text = Convert.ToString(totalQty);
                                            _bulkOrderDataEntryView.SetValue((int)OrderField.Qty, Convert.ToString(totalQty));
                                            _bulkOrderDataEntryView.SetValue((int)OrderField.MktQty, Convert.ToString(totalQty));
                                            _bulkOrderGridView.RemainingHeldQty = Convert.ToInt32(totalQty);
                                            _bulkOrderDataEntryView.Refresh();
                                        }
                                    }
                                }
                                else if (status == 98)//error
                                {
                                    // The error path needs a data entry view. When the field is
                                    // null, it falls back to the grid view's own TradeEntryView.
                                    if (_bulkOrderDataEntryView == null)
                                    {
                                        _bulkOrderDataEntryView = _bulkOrderGridView.TradeEntryView;
                                    }
                                    if (this.InvokeRequired)
                                    {
                                        this.Invoke((MethodInvoker)(() =>
                                        {
                                            // The error state is applied first and grpSlicing is
                                            // enabled afterwards, so the group ends up enabled
                                            // even if that call turned it off.
                                            TradingObjectEnableDisable("OrderError");
                                            grpSlicing.Enabled = true;
                                        }));
                                    }
                                    else
                                    {
                                        TradingObjectEnableDisable("OrderError");
                                        grpSlicing.Enabled = true;
                                    }
                                }
                            }
                            else
                            {
                                string orderID = "0";
                                // Only entries whose key is in the dealer dictionary are handled.
                                // Any other entry hits continue, which also skips the half-second
                                // sleep, so the next entry is read at once.
                                if (EltaDorApplication._DealerSliceOrderDictionary.ContainsKey(orderId))
                                {
                                    initiateOrder = false;
                                    EltaDorApplication._DealerSliceOrderDictionary.TryGetValue(orderId, out dealerOrderID);
                                    EltaDorApplication.SliceOrderDictionary.TryGetValue(orderId, out sliceView);
                                    // When the form was opened to re-slice, the add button is
                                    // relabelled: Re-Submit for POV and Re-Slicing for every other
                                    // slice type.
                                    if (_ViewName.Equals(Enums.Commands.ReSlice.ToString()) && !initiateOrder)
                                    {
                                        if (this.InvokeRequired)
                                        {
                                            this.Invoke((MethodInvoker)(() =>
                                            {
                                                if (this.Slice_Type != "POV")
                                                    btnAdd.Text = "Re-Slicing";
                                                else
                                                    btnAdd.Text = "Re-Submit";
                                            }));
                                        }
                                    }
                                    // A zero trader order id binds nothing and leaves both
                                    // dictionary entries in place. FADSliceProcess still runs
                                    // below, using whatever order the form already holds.
                                    if (TraderOrderID != 0)
                                    {
                                        // BlockValue is captured before the dictionaries change
                                        // and the UI update runs. It later gates the copy from
                                        // txtBlockVol.
                                        int blkValue = 0;
                                        FAOrderID = Convert.ToString(TraderOrderID);
                                        // The stored slice view becomes the form's current grid
                                        // view. A value that is not a BulkOrderView gives null,
                                        // the cast on the next line then throws, and the catch
                                        // logs it.
                                        _bulkOrderGridView = sliceView as BulkOrderView;
                                        blkValue = ((BulkOrderView)_bulkOrderGridView).BlockValue;
                                        // Both dictionary entries are removed once read, so a
                                        // later entry with the same key fails the ContainsKey
                                        // check above and is skipped.
                                        EltaDorApplication.SliceOrderDictionary.TryRemove(orderId, out sliceView);
                                        _bulkOrderDataEntryView = _bulkOrderGridView.TradeEntryView;
                                        // The dealer id is turned into text before its entry is
                                        // removed, because TryRemove writes into dealerOrderID
                                        // through its out parameter.
                                        orderID = Convert.ToString(dealerOrderID);
                                        EltaDorApplication._DealerSliceOrderDictionary.TryRemove(orderId, out dealerOrderID);
                                        (_bulkOrderDataEntryView.OrderTradingObject).IsSlicing = true;
                                        if (this.InvokeRequired)
                                        {
                                            // The Invoke branch and the direct branch below carry
                                            // out the same steps; only the thread they run on
                                            // differs.
                                            this.Invoke((MethodInvoker)(() =>
                                            {
                                                // The dealer order id becomes both the order id and
                                                // the parent id, and the action is NEW, so the entry
                                                // view is set up as a new order under the dealer id.
                                                _bulkOrderDataEntryView.SetValue((int)OrderField.OrderID, orderID);
                                                _bulkOrderDataEntryView.SetValue((int)OrderField.ParentOrderID, orderID);
                                                _bulkOrderDataEntryView.SetValue((int)OrderField.Action, Enums.Action.NEW.ToString());
                                                _bulkOrderDataEntryView.SetValue((int)OrderField.Qty, _bulkOrderGridView.TradeEntryView.GetValue((int)OrderField.Qty));
                                                _bulkOrderGridView.OrderID = Convert.ToInt32(orderID);
                                                this.QtyUpdate = true;
                                                // Any casing of POV is stored as upper-case POV,
                                                // since the re-slice caption check compares
                                                // Slice_Type to POV with case. Other slice types
                                                // keep the grid view's spelling.
                                                if (((BulkOrderView)_bulkOrderGridView).SliceType.ToUpper().Equals("POV"))
                                                {
                                                    Slice_Type = "POV";
                                                }
                                                else
                                                {
                                                    Slice_Type = _bulkOrderGridView.SliceType;
                                                }
                                                // The category field records the slice type chosen
                                                // just above.
                                                _bulkOrderDataEntryView.SetValue((int)OrderField.Category, Slice_Type);
                                                // An empty Qty field counts as 0, and a non-numeric
                                                // value throws out of Invoke into the loop's catch.
                                                // Example: Qty 1000 sets both QtySlicing and
                                                // TotalQty to 1000.
                                                _bulkOrderGridView.QtySlicing = string.IsNullOrEmpty(Convert.ToString(_bulkOrderDataEntryView.GetValue((int)OrderField.Qty)))
                                                                                                        ? 0 : Convert.ToInt32((_bulkOrderDataEntryView.GetValue((int)OrderField.Qty)));
                                                TotalQty = _bulkOrderGridView.QtySlicing;
                                                FAOrderID = Convert.ToString(TraderOrderID);
                                                // A slice quantity already in the box is kept; only
                                                // an empty box is filled from MktQty.
                                                if (string.IsNullOrEmpty(txtQtyOfSlice.Text))
                                                {
                                                    txtQtyOfSlice.Text = Convert.ToString(_bulkOrderDataEntryView.GetValue((int)OrderField.MktQty));
                                                }
                                                txtTotalQty.Text = Convert.ToString(_bulkOrderDataEntryView.GetValue((int)OrderField.Qty));
                                                // TotalOiQty follows the text box just written, so
                                                // it matches the Qty field, with empty text read as
                                                // 0.
                                                _bulkOrderGridView.TotalOiQty = string.IsNullOrEmpty(txtTotalQty.Text)
                                                                                        ? 0 : Convert.ToInt32(txtTotalQty.Text);
                                                if (this.Slice_Type.ToUpper().Trim() != "MANUAL") //Manual orderslicing dont have Start, End time
                                                {
                                                    // Timer and POV orders restore the start and end
                                                    // times, the market volume percentage and the
                                                    // interval from the grid view.
                                                    dtPickerStart.Value = _bulkOrderGridView.StartTime;
                                                    dtPickerEnd.Value = _bulkOrderGridView.EndTime;
                                                    txtmktVolume.Text = Convert.ToString(((BulkOrderView)_bulkOrderGridView).Percentage);
                                                    SetIntervalData((BulkOrderView)_bulkOrderGridView);
                                                    // txtBlockVol replaces BlockValue only when the box,
                                                    // the value captured before binding and the current
                                                    // BlockValue are all positive. For POV,
                                                    // SetIntervalData has just filled the box from
                                                    // BlockValue, so the same number is written back.
                                                    // For other types, the box keeps whatever it already
                                                    // held.
                                                    if (!string.IsNullOrEmpty(txtBlockVol.Text) &&
                                                        Convert.ToInt32(txtBlockVol.Text) > 0 && blkValue > 0
                                                        && ((BulkOrderView)_bulkOrderGridView).BlockValue > 0)
                                                    {
                                                        ((BulkOrderView)_bulkOrderGridView).BlockValue = Convert.ToInt32(txtBlockVol.Text);
                                                    }
                                                }
                                            }));
                                        }
                                        else
                                        {
                                            // Same steps as the Invoke branch above, for a call
                                            // that is already on the UI thread.
                                            _bulkOrderDataEntryView.SetValue((int)OrderField.OrderID, orderID);
                                            _bulkOrderDataEntryView.SetValue((int)OrderField.ParentOrderID, orderID);
                                            _bulkOrderDataEntryView.SetValue((int)OrderField.Action, Enums.Action.NEW.ToString());
                                            _bulkOrderDataEntryView.SetValue((int)OrderField.Qty, _bulkOrderGridView.TradeEntryView.GetValue((int)OrderField.Qty));
                                            _bulkOrderGridView.OrderID = Convert.ToInt32(orderID);
                                            this.QtyUpdate = true;
                                            if (((BulkOrderView)_bulkOrderGridView).SliceType.ToUpper().Equals("POV"))
                                            {
                                                Slice_Type = "POV";
                                            }
                                            else
                                            {
                                                Slice_Type = _bulkOrderGridView.SliceType;
                                            }
                                            _bulkOrderDataEntryView.SetValue((int)OrderField.Category, Slice_Type);
                                            _bulkOrderGridView.QtySlicing = string.IsNullOrEmpty(Convert.ToString(_bulkOrderDataEntryView.GetValue((int)OrderField.Qty)))
                                                                                                      ? 0 : Convert.ToInt32((_bulkOrderDataEntryView.GetValue((int)OrderField.Qty)));
                                            TotalQty = _bulkOrderGridView.QtySlicing;
                                            FAOrderID = Convert.ToString(TraderOrderID);
                                            if (string.IsNullOrEmpty(txtQtyOfSlice.Text))
                                            {
                                                txtQtyOfSlice.Text = Convert.ToString(_bulkOrderDataEntryView.GetValue((int)OrderField.MktQty));
                                            }
                                            txtTotalQty.Text = Convert.ToString(_bulkOrderDataEntryView.GetValue((int)OrderField.Qty));
                                            _bulkOrderGridView.TotalOiQty = string.IsNullOrEmpty(txtTotalQty.Text)
                                                                                    ? 0 : Convert.ToInt32(txtTotalQty.Text);
                                            if (this.Slice_Type.ToUpper().Trim() != "MANUAL") //Manual orderslicing dont have Start, End time
                                            {
                                                dtPickerStart.Value = _bulkOrderGridView.StartTime;
                                                dtPickerEnd.Value = _bulkOrderGridView.EndTime;
                                                txtmktVolume.Text = Convert.ToString(((BulkOrderView)_bulkOrderGridView).Percentage);
                                                SetIntervalData((BulkOrderView)_bulkOrderGridView);
                                                if (!string.IsNullOrEmpty(txtBlockVol.Text) &&
                                                    Convert.ToInt32(txtBlockVol.Text) > 0 && blkValue > 0
                                                    && ((BulkOrderView)_bulkOrderGridView).BlockValue > 0)
                                                {
                                                    ((BulkOrderView)_bulkOrderGridView).BlockValue = Convert.ToInt32(txtBlockVol.Text);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                                // Reached for every new-order entry that passed the dictionary
                                // check, including one with a zero trader id. FADSliceProcess
                                // marshals itself to the UI thread.
                                FADSliceProcess();
                            }
                        }//Lock
                    }//count>0
                    // The sleep runs after each handled entry and each empty poll. It does not run
                    // after an exception, a continue or a break.
                    Thread.Sleep(500);
                }
                catch (Exception ex)
                {
                    // Only the message is logged and the loop goes on. The failing entry is lost,
                    // because it was already dequeued.
                    ErrorLogger.Errorlog("ReadQueue() :: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Copies a BulkOrderView's block value and time interval into the form. TimeInterval, in
        /// seconds, is split into whole hours, minutes and seconds, and each part is formatted to
        /// two digits and parsed into its picker. Example: 3725 gives 1 hour with 125 seconds left,
        /// then 2 minutes with 5 left, so the pickers read 01, 02 and 05.
        /// </summary>
        private void SetIntervalData(EltaDor.Framework.Views.BulkOrderView bulkOrderGridView)
        {
            try
            {
                // The block volume box is filled only when Slice_Type, trimmed and upper-cased, is
                // POV.
                if (this.Slice_Type.ToUpper().Trim() == "POV")//POV
                {
                    txtBlockVol.Text = Convert.ToString(bulkOrderGridView.BlockValue);
                }
                // An interval of zero or less leaves all three pickers unchanged.
                if (bulkOrderGridView.TimeInterval > 0)
                {
                    decimal hour = 0;
                    decimal intvl = Convert.ToInt64(bulkOrderGridView.TimeInterval);

                    // Decimal division keeps the fraction, so Floor is what yields whole hours:
                    // 3725 / 3600 is about 1.03, floored to 1.
                    decimal hourHere = intvl / 3600;
                    hour = System.Math.Floor(hourHere);
                    decimal min = 0;
                    if (hour > 0)
                    {
                        // Seconds left after the whole hours, turned into minutes: 3725 - 3600 =
                        // 125, and 125 / 60 is about 2.08.
                        intvl = intvl - hour * 3600; //remove hour value from seconds
                        min = intvl / 60;
                    }
                    else
                    {
                        min = intvl / 60;
                    }
                    decimal minHere = 0;
                    minHere = System.Math.Floor(min);
                    decimal sec = 0;
                    if (minHere > 0)
                    {
                        // Seconds left after the whole minutes: 125 - 2 * 60 = 5.
                        intvl = intvl - minHere * 60; //remove minute value from seconds
                        sec = intvl;
                    }
                    else
                    {
                        sec = intvl;
                    }
                    decimal secHere = 0;
                    secHere = System.Math.Floor(sec);
                    // Zero parts stay 00, and ToString("00") pads single digits, so 5 becomes 05.
                    string hh = "00";
                    if (hour > 0)
                    {
                        hh = hour.ToString("00");
                    }
                    string mm = "00";
                    if (minHere > 0)
                    {
                        mm = minHere.ToString("00");
                    }
                    string ss = "00";
                    if (secHere > 0)
                    {
                        ss = secHere.ToString("00");
                    }

                    // ParseExact with only a time pattern fills in today's date, so each picker
                    // gets today at that hour, minute or second. An hour of 24 or more does not
                    // parse as HH. The FormatException is then logged and all three pickers keep
                    // their old values, because the hour picker is set first.
                    dtPickerHH.Value = DateTime.ParseExact(Convert.ToString(hh), "HH", System.Globalization.CultureInfo.InvariantCulture);
                    dtPickermm.Value = DateTime.ParseExact(Convert.ToString(mm), "mm", System.Globalization.CultureInfo.InvariantCulture);
                    dtPickerSS.Value = DateTime.ParseExact(Convert.ToString(ss), "ss", System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("SetIntervalData() :: " + ex.Message);
            }
        }
        /// <summary>
        /// Starts processing the current slice order on the UI thread. It calls itself through
        /// Invoke when entered from the queue reader. Exceptions are logged.
        /// </summary>
        private void FADSliceProcess()
        {
            try
            {
                // Invoke blocks the caller, so when ReadQueue calls this it keeps _lock until the
                // slicing setup has returned, including Submit_POV.
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)(() =>
                        {
                            FADSliceProcess();
                        }));
                }
                else
                {
                    // Every slice type other than POV, after trimming and upper-casing, takes the
                    // progress-bar path; Manual and Timer both land here.
                    if (!Slice_Type.Trim().ToUpper().Equals("POV")) //not POV
                    {
                        // Disables the add button and the title-bar control box and hides the stop
                        // button; nothing in this method turns them back on.
                        btnAdd.Enabled = false;
                        this.ControlBox = false;
                        btnStop.Visible = false;
                        btnStop.Enabled = false;
                        lblProgress.Visible = true;
                        lblProgress.Text = "Quantity Sliced : " + 0;
                        progressBarSlice.Visible = true;
                        // The bar spans the whole slicing quantity and starts empty;
                        // _bulkOrderGridView_ProgressBar fills it as progress is reported.
                        progressBarSlice.Maximum = _bulkOrderGridView.QtySlicing;
                        progressBarSlice.Value = 0;
                        Thread.Sleep(10);
                        // The entry view takes the grid view's order id, which ReadQueue set to
                        // the dealer order id. FAOrderID, set to the trader id while binding, now
                        // holds that dealer id too.
                        _bulkOrderDataEntryView.SetValue((int)OrderField.OrderID, _bulkOrderGridView.OrderID);
                        FAOrderID = Convert.ToString(_bulkOrderGridView.OrderID);
                        // The Action is invoked at once on this thread, so AddToGrid finishes
                        // before the slicing group is re-enabled and QtyUpdate is cleared.
                        new Action(() =>
                        {
                            AddToGrid();
                        }).Invoke();
                        grpSlicing.Enabled = true;
                        this.QtyUpdate = false;
                    }
                    else //POV
                    {
                        // For POV the per-slice quantity is the Qty field, with empty text read as
                        // 0; a non-numeric value throws to the catch and is logged.
                        _bulkOrderGridView.QtyPerSlicing = string.IsNullOrEmpty(Convert.ToString(_bulkOrderDataEntryView.GetValue((int)OrderField.Qty)))
                                                                                                    ? 0 : Convert.ToInt32((_bulkOrderDataEntryView.GetValue((int)OrderField.Qty)));
                        txtmktVolume.Text = Convert.ToString(_bulkOrderGridView.Percentage);
                        txtQtyOfSlice.Text = Convert.ToString(_bulkOrderGridView.QtySlicing);
                        // POV takes its id from the FAOrderID field, not from the dealer id set
                        // earlier. A null field value throws here, and the catch logs it.
                        string orderID = (_bulkOrderDataEntryView.GetValue((int)OrderField.FAOrderID)).ToString();
                        // A non-numeric FAOrderID throws here. The same id also keys
                        // DicProcessRunningSlice below.
                        _bulkOrderGridView.OrderID = Convert.ToInt32(orderID);

                        // A POV process already registered under this id stops here with a
                        // message. This happens before validation, and the order id and text boxes
                        // set above keep their new values.
                        if (EltaDorApplication.DicProcessRunningSlice.ContainsKey(Convert.ToInt32(orderID)))
                        {
                            CommonUtility.ShowMessage("An Order process of FAOrder Id : " + orderID + " is already running.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // A failed validation also returns early, leaving the add button enabled
                        // and nothing added to the grid.
                        if (!ValidateSlicing(orderID)) return;
                        _bulkOrderDataEntryView.SetValue((int)OrderField.OrderID, orderID);
                        _bulkOrderDataEntryView.SetValue((int)OrderField.Category, "POV");
                        // SlicingQty starts at 1 for POV. The progress range is set, but the bar
                        // is not made visible here, and the progress handler ignores POV orders.
                        _bulkOrderGridView.SlicingQty = 1;
                        progressBarSlice.Maximum = _bulkOrderGridView.QtySlicing;
                        new Action(() =>
                        {
                            AddToGrid();
                        }).Invoke();
                        // The add button and the timing controls are disabled before Submit_POV
                        // runs. Submit_POV reads its end time from dtPickerEnd.
                        btnAdd.Enabled = false;
                        this.QtyUpdate = true;
                        EnableDisableControl(false, "SliceProcess");
                        FAOrderID = Convert.ToString(_bulkOrderGridView.OrderID);
                        Submit_POV();
                        
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("FADSliceProcess() :: " + ex.Message);
            }
        }
        /// <summary>
        /// Sets which order and timing controls can be edited. With isenable true, instrument and
        /// account fields are first disabled when buttonclick is the Stop &amp;Process or Re-Submit
        /// caption, then quantity, price, volume and time controls are enabled. With false, only
        /// the slice type, volume and time controls are disabled. Exceptions are swallowed, so a
        /// null buttonclick with isenable true changes nothing.
        /// </summary>
        private void EnableDisableControl(bool isenable, string buttonclick)
        {
            try
            {
                if (isenable)
                {

                    // Matches the button captions exactly, mnemonic ampersand included; any other
                    // text skips this block.
                    if (buttonclick.Equals("Stop &Process") || buttonclick.Equals("Re-Submit"))
                    {
                        cboSliceType.Enabled = false;
                        cboProCli.Enabled = false;
                        txtClient.Enabled = false;
                        txtSliceName.Enabled = false;
                        cboBuySell.Enabled = false;
                        cboMarketSegment.Enabled = false;
                        cboTradingAccount.Enabled = false;
                        txtInstrName.Enabled = false;
                        txtSymbol.Enabled = false;
                        txtSeries.Enabled = false;
                        txtTriggerPrice.Enabled = false;
                        cboExpiryDate.Enabled = false;
                        cboStrikePrice.Enabled = false;
                        cboOptType.Enabled = false;
                        cboValidity.Enabled = false;
                    }

                    cboCategory.Enabled = true;
                    txtTotalQty.Enabled = true;
                    txtPrice.Enabled = true;
                    txtmktVolume.Enabled = true;
                    dtPickerStart.Enabled = true;
                    dtPickerHH.Enabled = true;
                    dtPickermm.Enabled = true;
                    dtPickerSS.Enabled = true;
                    dtPickerEnd.Enabled = true;
                }
                else
                {
                    // Category, total quantity and price are not touched when disabling, so they
                    // keep their current state.
                    cboSliceType.Enabled = false;
                    txtmktVolume.Enabled = false;
                    dtPickerStart.Enabled = false;
                    dtPickerHH.Enabled = false;
                    dtPickermm.Enabled = false;
                    dtPickerSS.Enabled = false;
                    dtPickerEnd.Enabled = false;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// POV submission runs until the end time in the picker. Any exception from SubmitPOV is
        /// logged and shown to the user.
        /// </summary>
        private void Submit_POV()
        {
            try
            {
                // Runs on the calling thread, which is the UI thread when reached from
                // FADSliceProcess.
                _bulkOrderGridView.SubmitPOV(Convert.ToDateTime(dtPickerEnd.Value));
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("Submit_POV() :: " + ex.Message);
                CommonUtility.ShowMessage("POV order could not be submitted : " + ex.Message, "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void TradeController_eventSlice(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the grid view's progress callback. From another thread it posts itself with
        /// BeginInvoke and returns at once, unlike the blocking Invoke used elsewhere in this
        /// class, so the reporting thread is not held up. On the UI thread it updates the bar and
        /// the label for non-POV orders only.
        /// </summary>
        void _bulkOrderGridView_ProgressBar(int value)
        {
            if (this.InvokeRequired)
                this.BeginInvoke(new EltaDor.Framework.Views.BulkOrderView.UpdateProgressBar(_bulkOrderGridView_ProgressBar), new object[] { value });
            else
            {
                try
                {
                    // POV orders skip the update, so the bar stays as FADSliceProcess left it.
                    if (_bulkOrderGridView.SliceType.ToUpper() != "POV")
                    {
                        progressBarSlice.Maximum = _bulkOrderGridView.QtySlicing;
                        progressBarSlice.Minimum = 0;
                        // A value equal to SlicingQty counts as completion: the bar is filled to
                        // QtySlicing and the label shows that quantity. Example: with QtySlicing
                        // 1000 and SlicingQty 10, a value of 10 fills the bar and shows 1000.
                        if (value == _bulkOrderGridView.SlicingQty)
                        {
                            progressBarSlice.Value = _bulkOrderGridView.QtySlicing;
                            lblProgress.Text = "Quantity Sliced : " + _bulkOrderGridView.QtySlicing;
                        }
                        else
                        {
                            // Otherwise the value goes to the bar as is. A value above QtySlicing
                            // or below 0 throws, and the empty catch swallows it, leaving the bar
                            // and the label unchanged.
                            progressBarSlice.Value = value;
                            lblProgress.Text = "Quantity Sliced : " + _bulkOrderGridView.SlicingQty * _bulkOrderGridView.QtyPerSlicing;
                        }
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Resets the slicing counters and rearranges the panel for the chosen slice type. Manual
        /// and Timer are detected from SelectedItem, and POV from the combo text. The Manual, POV
        /// and Timer branches each set Slice_Type and the grid view's slice type, show or hide the
        /// matching boxes, move group boxes to fixed pixel positions and pick the add button
        /// caption. Exceptions are swallowed, so a failing step leaves the layout partly updated.
        /// </summary>
        private void cboSliceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores "0" for an empty total. The parse below reads any non-numeric total as
                // 0, so the method still completes.
                if (string.IsNullOrEmpty(txtTotalQty.Text))
                {
                    txtTotalQty.Text = "0";
                }
                ClearField();
                // The counters restart at 0, and the sliceable quantity takes the total. Example:
                // a total of 500 shows 0 slices, 0 sliced and 500 in txtQtyOfSlice.
                _slicedQty = 0; _SlicingQty = 0; _totalSliceQty = 0;
                int totalSliceQty;
                int.TryParse(txtTotalQty.Text, out totalSliceQty);
                _totalSliceQty = totalSliceQty;
                txtSliceQty.Text = Convert.ToString(_slicedQty);
                txtNumberOfSlice.Text = Convert.ToString(_SlicingQty);
                txtQtyOfSlice.Text = Convert.ToString(_totalSliceQty);
                btnSubmitAll.Enabled = false;
                btnSubmitAll.Visible = false;
                btnStop.Enabled = false;
                btnStop.Visible = false;
                progressBarSlice.Visible = false;
                lblProgress.Visible = false;
                this.QtyUpdate = false;
                // These default positions are restored on every change; only the POV branch moves
                // the two controls again.
                txtQtyOfSlice.Location = new System.Drawing.Point(127, 33);
                lblSliceToQty.Location = new System.Drawing.Point(125, 17);
                lblSliceToQty.Text = "Sliceable Total Qty";
                // A null SelectedItem skips both Manual and Timer; only POV can still match,
                // through the combo text.
                if (((ComboBox)sender).SelectedItem != null && ((ComboBox)sender).SelectedItem.ToString().ToUpper().Equals("MANUAL"))
                {
                    grpBoxTimer.Visible = false;
                    txtNumberOfSlice.Visible = true;
                    txtQtyOfSlice.Visible = true;
                    txtSliceQty.Visible = true;
                    txtBlockVol.Visible = false;
                    txtmktVolume.Visible = false;
                    lblSliceQty.Visible = true;
                    lblSliceToQty.Visible = true;
                    lblNoOfSlice.Visible = true;
                    lblBlkVol.Visible = false;
                    lblVolPer.Visible = false;
                    lblStartTime.Text = "Start Time";
                    lblEndTime.Text = "End Time";
                    this.grpBoxInterval.Text = "Slice Interval";
                    txtNumberOfSlice.Enabled = false;
                    txtQtyOfSlice.Enabled = false;
                    // In Manual mode only the slice quantity box is enabled; the number of slices
                    // and the sliceable quantity are shown disabled.
                    txtSliceQty.Enabled = true;
                    txtBlockVol.Enabled = false;
                    txtmktVolume.Enabled = false;
                    lblSliceQty.Enabled = true;
                    lblSliceToQty.Enabled = true;
                    lblNoOfSlice.Enabled = true;
                    lblBlkVol.Enabled = false;
                    lblVolPer.Enabled = false;
                    txtNumberOfSlice.Text = "0";
                    txtSliceQty.Text = "0";

                    btnSubmitAll.Visible = false;
                    _bulkOrderGridView.SliceType = "Manual";
                    Slice_Type = "Manual";
                    groupBox1.Size = new System.Drawing.Size(226, 67);
                    grpSlicing.Size = new System.Drawing.Size(105, 67);
                    groupBox1.Location = new System.Drawing.Point(108, 69);
                    // A caption that already contains Re keeps its re-slice form, so switching
                    // type does not leave re-slice mode.
                    if (!Convert.ToString(btnAdd.Text).Contains("Re"))
                        btnAdd.Text = "&Slice Order";
                    else
                    {
                        btnAdd.Text = "Re-Slicing";
                    }
                }
                else
                {
                    grpBoxTimer.Visible = true;
                    // Non-manual types reset the interval to 00:01:00: the hour and second pickers
                    // go to midnight and the minute picker to one minute past. The window is reset
                    // to start in one minute and end in six. This reset also runs when the text
                    // matches neither POV nor Timer.
                    dtPickerHH.Value = DateTime.Now.Date;
                    dtPickermm.Value = (DateTime.Now.Date).AddSeconds(60.0);
                    dtPickerSS.Value = DateTime.Now.Date;
                    dtPickerStart.Value = DateTime.Now.AddSeconds(60);
                    dtPickerEnd.Value = DateTime.Now.AddSeconds(360);
                    if (((ComboBox)sender).Text.ToUpper().Equals("POV"))
                    {
                        txtNumberOfSlice.Visible = false;
                        txtQtyOfSlice.Visible = true;
                        txtSliceQty.Visible = false;
                        txtmktVolume.Visible = true;
                        lblSliceQty.Visible = false;
                        lblSliceToQty.Visible = true;
                        lblNoOfSlice.Visible = false;
                        lblVolPer.Visible = true;
                        lblStartTime.Text = "Start Time";
                        lblEndTime.Text = "End Time";
                        this.grpBoxInterval.Text = "POV Interval";
                        txtNumberOfSlice.Enabled = false;
                        txtQtyOfSlice.Enabled = false;
                        txtSliceQty.Enabled = false;
                        // For POV the block volume and market volume boxes become enabled and are
                        // reset to 0.
                        txtBlockVol.Enabled = true;
                        txtmktVolume.Enabled = true;
                        lblSliceQty.Enabled = false;
                        lblSliceToQty.Enabled = true;
                        lblNoOfSlice.Enabled = false;
                        lblBlkVol.Enabled = true;
                        lblVolPer.Enabled = true;
                        txtBlockVol.Text = "0";
                        txtmktVolume.Text = "0";
                        btnSubmitAll.Visible = false;
                        Slice_Type = "POV";
                        _bulkOrderGridView.SliceType = "POV";
                        groupBox1.Size = new System.Drawing.Size(102, 67);
                        grpSlicing.Size = new System.Drawing.Size(181, 67);
                        grpBoxTimer.Location = new System.Drawing.Point(183, 69);
                        groupBox1.Location = new System.Drawing.Point(499, 69);
                        txtQtyOfSlice.Location = new System.Drawing.Point(2, 33);
                        lblSliceToQty.Location = new System.Drawing.Point(2, 17);
                        lblSliceToQty.Text = "Sliced Total Qty";
                        if (!Convert.ToString(btnAdd.Text).Contains("Re"))
                            btnAdd.Text = "&Slice && Submit";
                        else
                        {
                            btnAdd.Text = "Re-Submit";
                        }
                    }
                    else if (((ComboBox)sender).SelectedItem != null && ((ComboBox)sender).SelectedItem.ToString().ToUpper().Equals("TIMER"))
                    {
                        // Timer shows the same slice count boxes as Manual but leaves all of them
                        // disabled, and relabels the times as slice start and end.
                        txtNumberOfSlice.Visible = true;
                        txtQtyOfSlice.Visible = true;
                        txtSliceQty.Visible = true;
                        txtBlockVol.Visible = false;
                        txtmktVolume.Visible = false;
                        lblSliceQty.Visible = true;
                        lblSliceToQty.Visible = true;
                        lblNoOfSlice.Visible = true;
                        lblBlkVol.Visible = false;
                        lblVolPer.Visible = false;
                        lblStartTime.Text = "Slice Start Time";
                        lblEndTime.Text = "Slice End Time";
                        this.grpBoxInterval.Text = "Slice Interval";
                        txtNumberOfSlice.Enabled = false;
                        txtQtyOfSlice.Enabled = false;
                        txtSliceQty.Enabled = false;
                        txtBlockVol.Enabled = false;
                        txtmktVolume.Enabled = false;
                        lblSliceQty.Enabled = true;
                        lblSliceToQty.Enabled = true;
                        lblNoOfSlice.Enabled = true;
                        lblBlkVol.Enabled = false;
                        lblVolPer.Enabled = false;
                        txtNumberOfSlice.Text = "0";
                        txtSliceQty.Text = "0";
                        btnSubmitAll.Visible = false;
                        Slice_Type = "Timer";
                        groupBox1.Size = new System.Drawing.Size(226, 67);
                        grpSlicing.Size = new System.Drawing.Size(105, 67);
                        grpBoxTimer.Location = new System.Drawing.Point(108, 69);
                        groupBox1.Location = new System.Drawing.Point(424, 69);
                        _bulkOrderGridView.SliceType = "Timer";
                        if (!Convert.ToString(btnAdd.Text).Contains("Re"))
                            btnAdd.Text = "&Slice Order";
                        else
                        {
                            btnAdd.Text = "Re-Slicing";
                        }
                    }
                }
            }
            catch
            {
            }
        }
        private void FillCombo()
        {
            string workspacePath = ConfigurationService.getWorkSpacePath();
            if (!string.IsNullOrEmpty(workspacePath))
            {
                DirectoryInfo directory = new DirectoryInfo(workspacePath);

            }
        }

        /// <summary>
        /// Writes the layout XML after close.
        /// </summary>
        /// <param name="formName">Name of the form.</param>
        /// <param name="formTop">The form top.</param>
        /// <param name="formLeft">The form left.</param>
        public static void WriteLayoutXMLAfterClose(string formName, int formTop, int formLeft)
        {
            // formName is inserted into the XPath as is, so it must equal a View id exactly.
            string xpath = string.Format("/Layout/View[@id='{0}']", formName);

            //Get the File Name
            string defaultNode = null;
            // With no cached layout document, nothing is read or written and no error is raised.
            string fileName = CacheUtil.LayoutFilename;
            //Get Layout XmlDocument
            if (CacheUtil.LayoutDoc != null)
            {
                try
                {
                    //Get Specific XML Node based on Form name.
                    XmlNode node = CacheUtil.LayoutDoc.SelectSingleNode(xpath);
                    // A missing View throws, and the bare rethrow below passes the exception to
                    // the caller unchanged. A missing default attribute throws a
                    // NullReferenceException the same way.
                    if (node == null)
                    {
                        throw new Exception("Invalid CustomizeLayout Xml, id Missing");
                    }
                    defaultNode = node.Attributes["default"].Value;
                    // Only a default of N saves a position; Y and any other value leave the file
                    // untouched.
                    if (defaultNode.Equals("Y"))
                    {
                        //Do Nothing
                    }
                    else if (defaultNode.Equals("N"))
                    {
                        // The position is written as top then left into the second child of the
                        // node's second child, e.g. 120, 45 for top 120 and left 45. A node with
                        // fewer children throws. The save then rewrites the whole layout document
                        // to LayoutFilename.
                        node.ChildNodes[1].ChildNodes[1].InnerText = formTop + ", " + formLeft;
                        //Write into Layout XML
                        CacheUtil.LayoutDoc.Save(fileName);
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns the chosen file path, or "" when the user cancels or declines to drop unsaved
        /// changes. Menu calls ask before the dialog opens; Button, Combo and path strip calls ask
        /// after the file is picked.
        /// </summary>
        private string OpenDialog(string source)
        {
            // The prompt appears only when the preference asks for it; with
            // IsAskToSavePrevBulkOrder false, unsaved changes do not stop the dialog.
            if (_isChange == true && source == "Menu")
            {
                if (PreferencesController.IsAskToSavePrevBulkOrder == true && this.ShowMessage() == DialogResult.Cancel)
                {
                    return "";
                }
            }
            string fileName = string.Empty;
            string workSpacepath = ConfigurationService.getWorkSpacePath();
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.ShowReadOnly = true;
                // The CSV filter applies to one dialog only. The flag is cleared here, so the next
                // call shows no filter unless the flag is set again.
                if (_isCSVFile)
                {
                    fileDialog.DefaultExt = "csv";
                    fileDialog.Filter = GetFileTypes(_blkFileType, "Bulk Order");
                    _isCSVFile = false;
                }
                fileDialog.InitialDirectory = workSpacepath;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes.
                fileDialog.RestoreDirectory = true;
                DialogResult result = fileDialog.ShowDialog();
                // Any result other than OK leaves fileName empty.
                if (result == DialogResult.OK)
                {
                    fileName = fileDialog.FileName;
                }
                else if (result == DialogResult.Cancel)
                {
                    fileName = "";
                }
                // For Button, Combo and path strip sources, cancelling the save prompt discards a
                // file the user has already picked.
                if (_isChange == true)
                {
                    // This prompt also runs when the dialog was cancelled; in that case the method
                    // returns an empty string whatever the answer.
                    if (source == "Button" || source == "Combo" || source == "PathToolStrip")
                    {
                        if (PreferencesController.IsAskToSavePrevBulkOrder == true && this.ShowMessage() == DialogResult.Cancel)
                        {
                            return "";
                        }
                    }
                }
            }
            return fileName;
        }

        /// <summary>
        /// Returns true for any argument, null and empty included.
        /// </summary>
        private bool IsUPLFile(string fileName)
        {
            return true;
        }
    }
}
