/*
 * Runs the order-slicing screen. A single click handler reads the clicked button's caption and
 * then loads order files, builds or rebuilds a slice, submits slices, stops a running slice, or
 * clears and modifies grid rows. A slice's data is kept in several places: SliceOrder and
 * OrderSlicingDetails rows reached through OrderSliceDAL, the form's text boxes, the "SliceId: N"
 * text in lblSliceId, and the shared grid view, whose properties (SliceName, SlicingQty,
 * TotalOiQty, ExecutedQty and others) must be set before AddToGrid, Submit_POV or SubmitAll run.
 * Process-wide dictionaries on EltaDorApplication link a sequence counter or order id to the grid
 * and entry views, and DicProcessRunningSlice flags an order id as running from submit until stop
 * or cancel. The caption of btnAdd records the mode: it becomes "Re-Slicing" or "Re-Submit" once a
 * slice exists or is stopped, and returns to "Add" after Submit, Clear or Modify.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using EltaDor.CustomControls;
using EltaDor.Framework;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.DAL;
using EltaDor.Framework.Interfaces;

namespace EltaDor.UI.Forms.Orders
{
    public partial class OrderSlicingForm : BaseForm, ISecurityToolbar, IWorkspace, IPrintable, ITradeForm
    {
        /// <summary>
        /// One handler serves every button on the form and branches on the caption text. Any
        /// exception ends the handler with its message shown and btnAdd enabled again, leaving
        /// the other controls as they were at that point.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            try
            {
                // The clear button is hidden on every click, whichever case runs next, including
                // the cases that do nothing.
                btnClear.Visible = false;
                // Removing every '&' strips mnemonic markers, so a caption such as "&Add" matches
                // "Add". Case labels must match the stripped caption exactly, including the two
                // spaces in "Slice  Submit".
                switch (((Control)sender).Text.Replace("&",""))
                {
                    // Load and Save are matched but do nothing in this handler.
                    case "Load":
                        break;
                    case "Save":
                        break;
                    case "Load NSE Format":
                        // The third argument picks the file layout passed to LoadData: "NSE" here,
                        // "FONSE" for the F&O layout below and "All" for CSV.
                        LoadData("Button", string.Empty, "NSE");
                        break;
                    case "Load NSE FO Format":
                        LoadData("Button", string.Empty, "FONSE");
                        break;
                    case "Add":
                    case "Slice Order":
                    case "Re-Slicing":
                        {
                            // Stays 0 for a slice that has never been saved, so every later "total
                            // minus submitted" step then uses the full total.
                            int orderQtyBeforeSlice = 0;
                            String SliceId = "0";
                            // A non-empty lblSliceId means a slice already exists. The id is the
                            // text after the colon, so "SliceId: 42" gives "42".
                            if (!String.IsNullOrEmpty(lblSliceId.Text))
                            {
                                SliceId = lblSliceId.Text.Split(':')[1].Trim();
                                using (OrderSliceDAL _objOrderSliceDAL = new OrderSliceDAL())
                                {
                                    // Rows still 'Inprocess' are deleted from the table and from
                                    // the report cache first, so the reload and the sum below
                                    // cover only slices that have moved past that state.
                                    _objOrderSliceDAL.UpdateTabledata("delete from orderslicingdetails where OrderSliceId= " + SliceId + " and SliceStatus = 'Inprocess'");
                                    EltaDorApplication.ReportDataCache.RemoveRow("ORDERSLICING", "OrderSliceID", SliceId + " AND SliceStatus = 'Inprocess'");
                                    // Joins each detail row to its SliceOrder header so the grid
                                    // can be rebuilt with header fields (status, type, times, held
                                    // and total quantities) on every row.
                                    string getSelectQuery = "select `OSD`.`EXCHANGE`,`OSD`.`Code`,`OSD`.`Symbol`, '' as Kseries,`OSD`.TotalQuantity AS Quantity,`OSD`.PRICE,`OSD`.ProOrCli,`OSD`.CLIENTCODE,`OSD`.TRIGGERPRICE,`OSD`.TermValidity as ORDERTERMS,`OSD`.BUYSELLTYPE,`OSD`.TERMVALIDITY,`OSD`.InstrumentName,`OSD`.ExpiryDate,`OSD`.StrikePrice, `OSD`.OptionType,`OSD`.PRODUCTTYPE,`OSD`.OrderType,`OSD`.Scrip,`OSD`.SliceStatus,`OSD`.SLICETYPE,`OSD`.SLICESCHEDULEDTIME,`SO`.`SlicingStatus`,`SO`.`SlicingType`,`SO`.`StartTime`,`SO`.`EndTime`,`SO`.`SliceName`,`SO`.`SlicingHeldQty`,`SO`.`TotalSlicingQty`,`SO`.`OrderSliceId`, `OSD`.`OrderId`, `OSD`.`SliceDetailID`, `SO`.`QtyPerSlice`" +
                                                           "from OrderSlicingDetails as `OSD` Inner Join `SliceOrder` AS `SO` ON `OSD`.`OrderSliceID` = `SO`.`OrderSliceID` where `SO`.OrderSliceId = " + SliceId + "";
                                    DataSet _dualSPOrderDS = new DataSet();
                                    _dualSPOrderDS = _objOrderSliceDAL.GetSlicingDeatils(getSelectQuery);
                                    // Replaces the grid contents with the stored slice rows before
                                    // any new slicing is computed.
                                    _bulkOrderGridView.LoadOrderSlicingData(_dualSPOrderDS);
                                    // GetOrderSliceId is used here to read a single integer, the
                                    // summed quantity. For example, submitted rows of 100 and 50
                                    // give 150.
                                    orderQtyBeforeSlice = _objOrderSliceDAL.GetOrderSliceId("Select Sum(TotalQuantity) AS Qty from orderslicingdetails where OrderSliceId= " + SliceId + " and SliceStatus <> 'Inprocess'");

                                }
                                // The new total cannot go below what has already been submitted.
                                // With 150 submitted, a total of 120 shows the message and ends
                                // the click with the grid already reloaded.
                                if (Convert.ToInt32(txtTotalQty.Text) < orderQtyBeforeSlice)
                                {
                                    CommonUtility.ShowMessage("Total Quantity should not be less than total submitted quantity [" + orderQtyBeforeSlice + "].", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }

                            }

                            // The grid view keeps the submitted quantity so its own slicing can
                            // allow for it.
                            _bulkOrderGridView.ExecutedQty = orderQtyBeforeSlice;
                            Select(true, true);
                            // With no slice name entered, a default is built from the highest
                            // SliceOrder id. Only the "Slice Order" caption adds one, so with a
                            // maximum of 7 "Slice Order" gives "SliceName_8" and "Add" gives
                            // "SliceName_7"; the remarks default uses the same number.
                            if (String.IsNullOrEmpty(txtSliceName.Text.Trim()))
                            {
                                int x = 0;
                                using (OrderSliceDAL orderSlice = new OrderSliceDAL())
                                {
                                    x = orderSlice.GetOrderSliceId("Select max(OrderSliceId) AS OrderSliceId from SliceOrder");
                                }
                                if (((Control)sender).Text.Replace("&", "").Equals("Slice Order"))
                                    x++;
                                _bulkOrderGridView.SliceName = "SliceName_" + x;
                                txtSliceName.Text = _bulkOrderGridView.SliceName;
                                if (String.IsNullOrEmpty(txtUserRemarks.Text))
                                    txtUserRemarks.Text = "OrderSlicing_" + x;
                            }
                            else
                            {
                                _bulkOrderGridView.SliceName = txtSliceName.Text.Trim();
                            }
                            _bulkOrderGridView.UserRemarks = txtUserRemarks.Text;

                            _bulkOrderGridView.Status = "";
                            // Applies to Manual slicing only. If the quantity to slice is larger
                            // than the total, for example 500 against 300, the field is reset to
                            // 300, the slice count fields are zeroed and the click ends.
                            if (!String.IsNullOrEmpty(txtQtyOfSlice.Text) && !String.IsNullOrEmpty(txtTotalQty.Text) &&
                                            Convert.ToInt32(txtQtyOfSlice.Text) > Convert.ToInt32(txtTotalQty.Text) && Slice_Type.ToUpper().Equals("MANUAL"))
                            {
                                CommonUtility.ShowMessage("Qty. To Slice shouldn't be greater than Total Quantity...", "",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtQtyOfSlice.Text = txtTotalQty.Text;
                                txtSliceQty.Text = "0";
                                txtNumberOfSlice.Text = "0";
                                QtyUpdate = false;
                                txtQtyOfSlice.Focus();
                                return;
                            }

                            lblProgress.Text = "";
                            // In re-slice mode with a known slice, the grid is filtered to that
                            // slice's sequence number. A non-numeric SliceId throws here and is
                            // handled by the catch at the end.
                            if (btnAdd.Text.Contains("Re") && Convert.ToInt32(SliceId) > 0)
                            {
                                _bulkOrderGridView.ChangeFilter("SequenceNo=" + SliceId);
                            }
                            btnAdd.Enabled = false;
                            QtyUpdate = false;

                            if (_bulkOrderGridView.IsSlicing)
                            {
                                //Only use for button Re-Slicing
                                if (_ViewName.Equals(EltaDor.Utility.Enums.Commands.OrderSlicingForm.ToString()) && !SliceId.Equals("0") && _bulkOrderGridView.RowCount > 0 && btnSubmitAll.Visible == true)
                                {
                                    ((Control)sender).Text = "Re-Slicing";
                                }

                                // A SliceId of "0" means no slice label was present, so this
                                // branch creates a new slice; the else branch reworks an existing
                                // one.
                                if (Convert.ToInt32(SliceId) == 0)
                                {
                                    if (!btnAdd.Text.Contains("Re"))
                                    {
                                        using (OrderSliceDAL orderSlice = new OrderSliceDAL())
                                        {
                                            // A first "Add" labels the form with the next slice
                                            // id, so later clicks take the existing-slice path.
                                            lblSliceId.Text = "SliceId: " + orderSlice.GetMaxOrderSliceId();
                                        }
                                    }
                                    // Both the slicing rules and the entry view's own rules must
                                    // pass before anything is registered or started.
                                    if (!ValidateSlicing(SliceId))
                                    {
                                        btnAdd.Enabled = true;
                                        return;
                                    }
                                    if (!this._bulkOrderDataEntryView.RunRulesSuccessFully())
                                    {
                                        btnAdd.Enabled = true;
                                        return;
                                    }
                                    // The slicing group stays editable only in re-slice mode; a
                                    // first slice locks it.
                                    if (btnAdd.Text.Contains("Re"))
                                        grpSlicing.Enabled = true;
                                    else
                                        grpSlicing.Enabled = false;

                                    QtyUpdate = true;
                                    // For a new slice orderQtyBeforeSlice is 0, so TotalOiQty
                                    // equals the entered total, for example 300. An empty total
                                    // gives 0.
                                    _bulkOrderGridView.TotalOiQty = string.IsNullOrEmpty(txtTotalQty.Text) ? 0 : Convert.ToInt32(txtTotalQty.Text) - orderQtyBeforeSlice;

                                    // Writes values into the entry view under numeric keys. Key
                                    // 2000 receives the sequence counter so the order can be
                                    // matched later to the dictionary entries below.
                                    _bulkOrderDataEntryView.SetValue(624, "Dealer_Slicing");
                                    // Bumps the shared counter and keeps the new value. Each new
                                    // slice in the process takes the next number, for example 5
                                    // then 6.
                                    int OrderSliceSequenceCounter = EltaDorApplication.orderSliceSequenceCounter = EltaDorApplication.orderSliceSequenceCounter + 1;
                                    _bulkOrderDataEntryView.SetValue(2000, OrderSliceSequenceCounter);
                                    _bulkOrderDataEntryView.SetValue(2001, "");
                                    _bulkOrderDataEntryView.SetValue(1749, Slice_Type);

                                    // The ContainsKey checks keep the first registration if a
                                    // counter value is already present. The grid view and entry
                                    // view are stored under the same counter so code working on
                                    // that counter can reach both.
                                    if (!EltaDorApplication._DealerSliceOrderDictionary.ContainsKey(OrderSliceSequenceCounter))
                                        EltaDorApplication._DealerSliceOrderDictionary.TryAdd(OrderSliceSequenceCounter, 0);
                                    if (!EltaDorApplication.SliceOrderDictionary.ContainsKey(OrderSliceSequenceCounter))
                                        EltaDorApplication.SliceOrderDictionary.TryAdd(OrderSliceSequenceCounter, _bulkOrderGridView);
                                    initiateOrder = true;
                                    if (!_conCurrOrderDict.ContainsKey(OrderSliceSequenceCounter))
                                        _conCurrOrderDict.TryAdd(OrderSliceSequenceCounter, _bulkOrderDataEntryView);

                                    // AddToGrid runs on a separate thread. This handler does not
                                    // wait for it and goes straight on to change the caption and
                                    // control states.
                                    Thread addToGridThread = new Thread(() => AddToGrid());
                                    addToGridThread.Start();

                                    // From now on, clicks on this button go through the re-slice
                                    // checks.
                                    btnAdd.Text = "Re-Slicing";
                                    TradingObjectEnableDisable("RE");

                                    QtyUpdate = false;
                                }
                                else
                                {
                                    if (!SliceId.Equals("0"))
                                    {
                                        // FAOrderID is set to the existing slice id before the
                                        // grid is reselected and validated.
                                        FAOrderID = SliceId;
                                        Select(true, true);
                                        // Re-slicing caps the quantity to slice at the total. With
                                        // a total of 200 and 250 entered, the field becomes 200,
                                        // RemainingHeldQty is 200 and the progress bar runs from 0
                                        // to 200.
                                        if (((Control)sender).Text.Contains("Re-Slicing"))
                                        {
                                            if (!string.IsNullOrEmpty(txtTotalQty.Text) && !string.IsNullOrEmpty(txtQtyOfSlice.Text) && Convert.ToInt32(txtTotalQty.Text) < Convert.ToInt32(txtQtyOfSlice.Text))
                                            {
                                                txtQtyOfSlice.Text = txtTotalQty.Text;
                                            }
                                            _bulkOrderGridView.RemainingHeldQty = Convert.ToInt32(txtQtyOfSlice.Text);
                                            progressBarSlice.Minimum = 0;
                                            if (!string.IsNullOrEmpty(txtTotalQty.Text))
                                                progressBarSlice.Maximum = Convert.ToInt32(txtTotalQty.Text);
                                        }

                                        if (!ValidateSlicing(SliceId))
                                        {
                                            btnAdd.Enabled = true;
                                            return;
                                        }

                                        // For slice types other than the two percentage or
                                        // absolute kinds, SlicingQty is worked out here. A
                                        // re-slice takes total minus submitted (300 − 150 = 150),
                                        // an empty or zero field takes the whole total, and
                                        // otherwise the entered value is used.
                                        if (!cboSliceType.Text.Equals("% Orginal Qty") && !cboSliceType.Text.Equals("Absolute Qty"))
                                        {
                                            if (((Control)sender).Text.Contains("Re-Slicing"))
                                            {
                                                _bulkOrderGridView.SlicingQty = Convert.ToInt32(txtTotalQty.Text) - orderQtyBeforeSlice;
                                                txtQtyOfSlice.Text = Convert.ToString(_bulkOrderGridView.SlicingQty);
                                                _bulkOrderGridView.TotalOiQty = string.IsNullOrEmpty(txtTotalQty.Text) ? 0 : Convert.ToInt32(txtTotalQty.Text) - orderQtyBeforeSlice;
                                            }
                                            else if (string.IsNullOrEmpty(txtQtyOfSlice.Text) || Convert.ToInt32(txtQtyOfSlice.Text) == 0)
                                            {
                                                _bulkOrderGridView.SlicingQty = Convert.ToInt32(txtTotalQty.Text);
                                                txtQtyOfSlice.Text = Convert.ToString(_bulkOrderGridView.SlicingQty);
                                            }
                                            else
                                            {
                                                _bulkOrderGridView.SlicingQty = Convert.ToInt32(txtQtyOfSlice.Text);
                                            }
                                        }
                                        // TotalOiQty is refreshed only for a positive total, again
                                        // net of the quantity already submitted.
                                        if (!string.IsNullOrEmpty(txtTotalQty.Text) && Convert.ToInt32(txtTotalQty.Text) > 0)
                                            _bulkOrderGridView.TotalOiQty = Convert.ToInt32(txtTotalQty.Text) - orderQtyBeforeSlice;
                                        Select(true, true);
                                    }
                                    // Validation runs again after the quantities above have been
                                    // rewritten, so the check sees the final values.
                                    if (!ValidateSlicing(SliceId))
                                    {
                                        btnAdd.Enabled = true;
                                        return;
                                    }

                                    // POV slices show no progress bar. Other types show one whose
                                    // maximum is the grid view's QtySlicing, starting at 0.
                                    if (!Slice_Type.ToUpper().Equals("POV"))
                                    {
                                        lblProgress.Visible = true;
                                        lblProgress.Text = "Quantity Sliced : 0";
                                        progressBarSlice.Visible = true;
                                        progressBarSlice.Maximum = _bulkOrderGridView.QtySlicing;
                                        progressBarSlice.Value = 0;
                                        Thread.Sleep(10);
                                    }

                                    QtyUpdate = true;
                                    btnAdd.Enabled = false;
                                    // Hiding the control box removes the window's close buttons
                                    // while a slice is being added.
                                    ControlBox = false;
                                    btnStop.Visible = false;
                                    btnStop.Enabled = false;
                                    if (Convert.ToInt32(SliceId) != 0)
                                    {
                                        // Passes the existing slice id under key 1063 and the
                                        // slice type under key 1749, so the background AddToGrid
                                        // works on this slice and does not create a new one.
                                        _bulkOrderDataEntryView.SetValue(1063, SliceId);
                                        _bulkOrderDataEntryView.SetValue(1749, Slice_Type);
                                        Thread add = new Thread(() => AddToGrid());
                                        add.Start();
                                        System.Threading.Thread.Sleep(10);
                                    }
                                    QtyUpdate = false;
                                }
                            }
                            // Reached on every path of this case that does not return early, even
                            // while a background AddToGrid may still be running.
                            btnAdd.Enabled = true;
                            break;
                        }
                    case "Slice  Submit":
                    case "Re-Submit":
                        // POV submission is refused unless the configuration flag allows it.
                        if (!Convert.ToBoolean(EltaDor.Utility.ConfigurationService.HasMCXSXEQ()) && cboSliceType.Text.Equals("POV"))
                        {
                            CommonUtility.ShowMessage("Not authorize to place Order from here, please contact admin.");
                            return;
                        }
                        int OrderQtyBeforeSlice = 0;

                        // This comparison uses the raw caption without removing '&'. Re-Submit
                        // reloads the stored slice and sums the submitted quantity in the same way
                        // as the re-slice path above.
                        if (((Control)sender).Text.Equals("Re-Submit"))
                        {
                            using (OrderSliceDAL _objOrderSliceDAL = new OrderSliceDAL())
                            {
                                _objOrderSliceDAL.UpdateTabledata("delete from orderslicingdetails where OrderSliceId= " + lblSliceId.Text.Split(':')[1].Trim() + " and SliceStatus = 'Inprocess'");
                                EltaDorApplication.ReportDataCache.RemoveRow("ORDERSLICING", "OrderSliceID", lblSliceId.Text.Split(':')[1].Trim() + " AND SliceStatus = 'Inprocess'");
                                string getSelectQuery = "select `OSD`.`EXCHANGE`,`OSD`.`Code`,`OSD`.`Symbol`, '' as Kseries,`OSD`.TotalQuantity AS Quantity,`OSD`.PRICE,`OSD`.ProOrCli,`OSD`.CLIENTCODE,`OSD`.TRIGGERPRICE,`OSD`.TermValidity as ORDERTERMS,`OSD`.BUYSELLTYPE,`OSD`.TERMVALIDITY,`OSD`.InstrumentName,`OSD`.ExpiryDate,`OSD`.StrikePrice, `OSD`.OptionType,`OSD`.PRODUCTTYPE,`OSD`.OrderType,`OSD`.Scrip,`OSD`.SliceStatus,`OSD`.SLICETYPE,`OSD`.SLICESCHEDULEDTIME,`SO`.`SlicingStatus`,`SO`.`SlicingType`,`SO`.`StartTime`,`SO`.`EndTime`,`SO`.`SliceName`,`SO`.`SlicingHeldQty`,`SO`.`TotalSlicingQty`,`SO`.`OrderSliceId`, `OSD`.`OrderId`, `OSD`.`SliceDetailID`, `SO`.`QtyPerSlice`" +
                                                       "from OrderSlicingDetails as `OSD` Inner Join `SliceOrder` AS `SO` ON `OSD`.`OrderSliceID` = `SO`.`OrderSliceID` where `SO`.OrderSliceId = " + lblSliceId.Text.Split(':')[1].Trim() + "";
                                DataSet _dualSPOrderDS = new DataSet();
                                _dualSPOrderDS = _objOrderSliceDAL.GetSlicingDeatils(getSelectQuery);
                                _bulkOrderGridView.LoadOrderSlicingData(_dualSPOrderDS);
                                OrderQtyBeforeSlice = _objOrderSliceDAL.GetOrderSliceId("Select Sum(TotalQuantity) AS Qty from orderslicingdetails where OrderSliceId= " + lblSliceId.Text.Split(':')[1].Trim() + " and SliceStatus <> 'Inprocess'");
                            }
                            // As in re-slicing, the new total cannot be below the quantity already
                            // submitted.
                            if (Convert.ToInt32(txtTotalQty.Text) < OrderQtyBeforeSlice)
                            {
                                CommonUtility.ShowMessage("Total Quantity should not be less than total submitted quantity [" + OrderQtyBeforeSlice + "].", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                        _bulkOrderGridView.ExecutedQty = OrderQtyBeforeSlice;
                        QtyUpdate = false;

                        _bulkOrderGridView.Status = "";
                        // Default naming works as in the Add path, but here the number is
                        // increased for the "Slice  Submit" caption.
                        if (String.IsNullOrEmpty(txtSliceName.Text.Trim()))
                        {
                            int x = 0;
                            using (OrderSliceDAL orderSlice = new OrderSliceDAL())
                            {
                                x = orderSlice.GetOrderSliceId("Select max(OrderSliceId) AS OrderSliceId from SliceOrder");
                            }
                            if (((Control)sender).Text.Replace("&", "").Equals("Slice  Submit"))
                                x++;
                            _bulkOrderGridView.SliceName = "SliceName_" + x;
                            txtSliceName.Text = _bulkOrderGridView.SliceName;
                            if (String.IsNullOrEmpty(txtUserRemarks.Text))
                                txtUserRemarks.Text = "OrderSlicing_" + x;
                        }
                        else
                        {
                            _bulkOrderGridView.SliceName = txtSliceName.Text.Trim();
                        }

                        _bulkOrderGridView.UserRemarks = txtUserRemarks.Text;

                        // The order id is read from entry-view key 1063; an empty value counts as
                        // "0".
                        string OrderID = String.IsNullOrEmpty(_bulkOrderDataEntryView.GetValue(1063).ToString()) ? "0" : _bulkOrderDataEntryView.GetValue(1063).ToString();
                        // An id of 0 or less is replaced with GetMaxOrderSliceId, so a first
                        // submit gets a new id.
                        if (!String.IsNullOrEmpty(OrderID) && Convert.ToInt32(OrderID) <= 0)
                        {
                            using (OrderSliceDAL _objSliceOrderDAL = new OrderSliceDAL())
                            {
                                int orderId = _objSliceOrderDAL.GetMaxOrderSliceId();
                                OrderID = orderId.ToString();
                            }
                        }

                        lblSliceId.Text = "SliceId: " + OrderID;
                        FAOrderID = OrderID;
                        // Only one submit may run per order id. An id already flagged in
                        // DicProcessRunningSlice ends the click with a message.
                        if (EltaDorApplication.DicProcessRunningSlice.ContainsKey(Convert.ToInt32(OrderID)))
                        {
                            CommonUtility.ShowMessage("An Order process of FAOrder Id : " + OrderID + " is already running.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        bool _isvalidOrder = false;
                        if (((Control)sender).Text.Contains("Re-Submit"))
                        {
                            // Re-Submit sends only the rest of the order, for example 500 − 200 =
                            // 300. That value goes to key 169, the type key is forced to "POV",
                            // and cached slice prices for the id are removed from LTPCache.
                            _bulkOrderGridView.SlicingQty = Convert.ToInt32(txtTotalQty.Text) - OrderQtyBeforeSlice;
                            txtQtyOfSlice.Text = Convert.ToString(_bulkOrderGridView.SlicingQty);
                            _bulkOrderDataEntryView.SetValue(2001, "");
                            _bulkOrderDataEntryView.SetValue(169, _bulkOrderGridView.SlicingQty);
                            _bulkOrderDataEntryView.SetValue(1749, "POV");
                            _bulkOrderDataEntryView.Refresh();
                            txtQtyOfSlice.Text = Convert.ToString(_bulkOrderGridView.SlicingQty);
                            LTPCache.DeleteFromSliceCache(Convert.ToInt32(OrderID), true);
                            if (ValidateSlicing(OrderID))
                            {
                                if (((Control)sender).Text.Contains("Re-Submit"))
                                {
                                    // The grid is filtered to this order. QtyPerSlicing comes from
                                    // key 169, SlicingQty is set to 1, and AddToGrid runs on this
                                    // thread so its error text can be checked.
                                    _bulkOrderGridView.ChangeFilter("OrderID=" + OrderID);
                                    _bulkOrderGridView.QtyPerSlicing = Convert.ToInt32(_bulkOrderDataEntryView.GetValue(169));
                                    _bulkOrderGridView.SlicingQty = 1;
                                    _bulkOrderDataEntryView.SetValue(1063, OrderID);
                                    string error = AddToGrid();
                                    if (!String.IsNullOrEmpty(error))
                                    {
                                        // An error about a slice order that "cannot be worsen" is
                                        // dropped without a message, but the click still ends.
                                        if (!error.Contains("cannot be worsen for Re-Slicing slice Order"))
                                        {
                                            MessageBox.Show(error, "OrderSlicing", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        return;
                                    }
                                }
                                btnAdd.Enabled = false;
                                btnStop.Visible = true;
                                btnStop.Enabled = true;
                                _isvalidOrder = true;
                            }
                            else
                                return;
                        }
                        else if (ValidateSlicing(OrderID))
                        {
                            // A first submit takes QtyPerSlicing from key 169 and QtySlicing from
                            // the quantity-to-slice field, then adds the rows synchronously.
                            _bulkOrderGridView.QtyPerSlicing = Convert.ToInt32(_bulkOrderDataEntryView.GetValue(169));
                            _bulkOrderGridView.SlicingQty = 1;
                            _bulkOrderGridView.QtySlicing = Convert.ToInt32(txtQtyOfSlice.Text);
                            _bulkOrderDataEntryView.SetValue(1063, OrderID);
                            string error = AddToGrid();
                            if (!String.IsNullOrEmpty(error))
                            {
                                MessageBox.Show(error, "OrderSlicing", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            _isvalidOrder = true;
                        }
                        else
                        {
                            _isvalidOrder = false;
                            return;
                        }

                        // Every path that reaches this line has set _isvalidOrder to true, so the
                        // short-circuit skips a second ValidateSlicing call.
                        if (_isvalidOrder || ValidateSlicing(OrderID))
                        {
                            btnAdd.Enabled = false;
                            // The running flag is set before the confirmation prompt. The "No"
                            // branch below clears it again.
                            if (!EltaDorApplication.DicProcessRunningSlice.ContainsKey(Convert.ToInt32(OrderID)))
                                EltaDorApplication.DicProcessRunningSlice.TryAdd(Convert.ToInt32(OrderID), true);

                            // Market volume percentage and block volume default to 0 when left
                            // empty. Text that is not a number throws, and the catch handles it.
                            double _percentage = 0;
                            int _blockvalue = 0;
                            if (!String.IsNullOrEmpty(txtmktVolume.Text))
                                _percentage = (Convert.ToDouble(txtmktVolume.Text));
                            if (!String.IsNullOrEmpty(txtBlockVol.Text))
                                _blockvalue = (Convert.ToInt32(txtBlockVol.Text));

                            _bulkOrderGridView.BlockValue = _blockvalue;
                            _bulkOrderGridView.Percentage = _percentage;
                            _bulkOrderGridView.OrderID = Convert.ToInt32(OrderID);
                            if (!String.IsNullOrEmpty(txtTotalQty.Text))
                            {
                                _bulkOrderGridView.TotalOiQty = Convert.ToInt32(txtTotalQty.Text);
                            }
                            string orderResultText;
                            orderResultText = ((Control)sender).Text;

                            // Builds the verb for the prompt from the caption. "Slice  Submit"
                            // splits on single spaces into "Slice", "" and "Submit" (three parts),
                            // which gives "Slice & Submit". "Re-Submit" has no space and is used
                            // unchanged.
                            orderResultText = orderResultText.Replace("&&", "&");
                            orderResultText = orderResultText.Replace("&", " ").TrimStart();
                            if (orderResultText.Contains(" "))
                            {
                                string[] txtSplitter = orderResultText.Split(' ');
                                if (txtSplitter.Length > 3)
                                {
                                    orderResultText = txtSplitter[0] + " & " + txtSplitter[3];
                                }
                                else if (txtSplitter.Length > 2)
                                {
                                    orderResultText = txtSplitter[0] + " & " + txtSplitter[2];
                                }
                            }
                            DialogResult dlgRes = CommonUtility.ShowMessage("Do you want to " + orderResultText + " the Orders?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            // On "Yes", the stop button is enabled, the form and the entry-view
                            // controls under keys 899, 170 and 176 are locked, FAOrderID is set
                            // again, and Submit_POV starts the submission.
                            if (dlgRes == DialogResult.Yes)
                            {
                                btnStop.Visible = true;
                                btnStop.Enabled = true;
                                EnableDisableControl(true, ((Control)sender).Text);
                                _bulkOrderDataEntryView.ControlEnableOrDisable(899, false);
                                _bulkOrderDataEntryView.ControlEnableOrDisable(170, false);
                                _bulkOrderDataEntryView.ControlEnableOrDisable(176, false);
                                FAOrderID = OrderID;
                                Submit_POV();
                                TradingObjectEnableDisable("");
                            }
                            else
                            {
                                // On "No", the submit is undone in the UI: Add is re-enabled, Stop
                                // is hidden, cached report rows for a positive order id are
                                // removed, the grid is refiltered and the running flag is cleared.
                                btnAdd.Enabled = true;
                                btnStop.Visible = false;
                                btnStop.Enabled = false;
                                if (Convert.ToInt32(OrderID) > 0)
                                {
                                    EltaDorApplication.ReportDataCache.RemoveRow("ORDERSLICING", "OrderID", OrderID);
                                    _bulkOrderGridView.ChangeFilter("OrderID=" + OrderID);
                                }
                                if (EltaDorApplication.DicProcessRunningSlice.ContainsKey(Convert.ToInt32(OrderID)))
                                {
                                    bool res;
                                    EltaDorApplication.DicProcessRunningSlice.TryRemove(Convert.ToInt32(OrderID), out res);
                                }
                            }
                        }
                        break;
                    case "Submit":
                        // Timer-type submits are blocked by the same configuration flag that
                        // blocks POV submits above.
                        if (!Convert.ToBoolean(EltaDor.Utility.ConfigurationService.HasMCXSXEQ()) && cboSliceType.Text.Equals("Timer"))
                        {
                            CommonUtility.ShowMessage("Not authorize to place Order from here, please contact admin.");
                            return;
                        }
                        Submit();
                        // After a plain Submit the button goes back to "Add" for the next entry.
                        btnAdd.Text = "Add";
                        break;
                    case "Submit All":
                        // Submit All disables itself before the check. After SubmitAll, the
                        // SliceOrder header for the grid's OrderSliceId is marked 'Running'.
                        btnSubmitAll.Enabled = false;
                        if (!Convert.ToBoolean(EltaDor.Utility.ConfigurationService.HasMCXSXEQ()) && cboSliceType.Text.Equals("Timer"))
                        {
                            CommonUtility.ShowMessage("Not authorize to place Order from here, please contact admin.");
                            return;
                        }
                        SubmitAll();
                        using (OrderSliceDAL objOrderSlice = new OrderSliceDAL())
                        {
                            objOrderSlice.UpdateTabledata("Update sliceorder set SlicingStatus= 'Running' where OrderSliceId = " +
                                                        _bulkOrderGridView.OrderSliceId);
                        }
                        break;
                    case "Place Order":
                        // Place Order calls SubmitAll with no configuration check and without
                        // changing the header status.
                        btnSubmitAll.Enabled = false;
                        SubmitAll();
                        break;
                    case "Clear":
                        _bulkOrderGridView.ClearTradingObject();
                        // Outside the order basket view, Clear only resets control visibility and
                        // ends. The basket view also resets the caption and control states.
                        if (!_ViewName.Equals(EltaDor.Utility.Enums.Commands.OrderBasket.ToString()))
                        {
                            ControlsVisible("");
                            return;
                        }
                        btnAdd.Text = "Add";
                        EnableDisableControl(true, ((Control)sender).Text);
                        break;
                    case "Stop Process":
                        String OrderQueryString = "";
                        // Both strings start as the slice id. For non-Manual types the timer key
                        // also gets "!" and the start time, for example "42!09:15:00"; Manual gets
                        // a bare "!".
                        String TimerQueryString = OrderQueryString = _bulkOrderGridView.OrderSliceId.ToString();
                        if (_bulkOrderGridView.SliceType != "Manual")
                        {
                            TimerQueryString += "!" + _bulkOrderGridView.StartTime.ToString("HH:mm:ss");
                        }
                        else
                            TimerQueryString += "!";
                        // Setting the grid view's status to "Stop" and removing the running flag
                        // let the same order id be submitted again.
                        _bulkOrderGridView.Status = "Stop";
                        if (EltaDorApplication.DicProcessRunningSlice.ContainsKey(Convert.ToInt32(OrderQueryString)))
                        {
                            bool res;
                            EltaDorApplication.DicProcessRunningSlice.TryRemove(Convert.ToInt32(OrderQueryString), out res);
                        }
                        btnStop.Enabled = false;
                        btnSubmitAll.Enabled = false;
                        btnSubmitAll.Visible = false;
                        btnStop.Enabled = false;
                        // A stopped POV slice resumes through "Re-Submit" and any other type
                        // through "Re-Slicing".
                        if (!Slice_Type.ToUpper().Equals("POV"))
                            btnAdd.Text = "Re-Slicing";
                        else
                            btnAdd.Text = "Re-Submit";
                        // Manual slicing only unlocks the slicing group; other types reset the
                        // whole form's controls.
                        if (Slice_Type.ToUpper().Equals("MANUAL"))
                            grpSlicing.Enabled = true;
                        else
                            EnableDisableControl(true, ((Control)sender).Text);
                        QtyUpdate = false;
                        using (OrderSliceDAL _objOrderSliceDAL = new OrderSliceDAL())
                        {
                            // Only the id part before '!' is used, so "42!09:15:00" updates slice
                            // 42 to 'Stop'.
                            _objOrderSliceDAL.UpdateTabledata("Update sliceorder set SlicingStatus= 'Stop' where OrderSliceId = " + TimerQueryString.Split('!')[0]);
                        }
                        break;
                    case "Modify":
                        Select(true, true);
                        // The form is marked changed only when the grid view accepts the selected
                        // row for modification. Views other than the order basket and slicing form
                        // then reset control visibility, while those two views reset the caption
                        // to "Add".
                        if (_bulkOrderGridView.SetModifyTradingObject())
                        {
                            _isChange = true;
                            if (!_ViewName.Equals(EltaDor.Utility.Enums.Commands.OrderBasket.ToString()) && !_ViewName.Equals(EltaDor.Utility.Enums.Commands.OrderSlicingForm.ToString()))
                                ControlsVisible("");
                            else { btnAdd.Text = "Add"; }
                        }
                        // The first row is selected afterwards whether or not the modify step
                        // succeeded.
                        grdBulkOrderUpload.SelectRow(0);
                        break;
                    case "Apply":
                    case "Apply To All":
                        // Both captions share one routine; the flag is true only for "Apply To
                        // All".
                        CalculateTouchLine(((Control)sender).Text.Replace("&", "") == "Apply To All");
                        break;
                    case "CSV":
                        // The CSV flag is set before LoadData so the load can read it, and the
                        // "All" format is passed.
                        _isCSVFile = true;
                        LoadData("Button", string.Empty, "All");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Re-enabling Add here stops a failed parse or database call from leaving the form
                // with Add disabled.
                btnAdd.Enabled = true;
                CommonUtility.ShowMessage(ex.Message);
            }
        }

        private void grdBulkOrderUpload_MouseClick(object sender, MouseEventArgs e)
        {
            // Runs only when the grid has rows and at least one selected index.
            if (_bulkOrderGridView.GetSelectedItemIndexes() != null && _bulkOrderGridView.GetSelectedItemIndexes().Count > 0
                && _bulkOrderGridView.RowCount > 0)
            {
                // A selected row whose value under key 822 is "Xmitted" switches the button back
                // to "Add", so the next click creates a new entry and does not rework that row.
                if (_bulkOrderGridView.GetValueOfSelectedTradingObject(822).ToString() == "Xmitted")
                    btnAdd.Text = "Add";
            }
            // Hides the help tooltip on every click on the grid, whether or not a row is selected.
            this.toolTipWhatisThis.Hide(this);
        }
    }
}
