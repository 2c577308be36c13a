/*
 * Handles the clicks of the order slicing screen: its buttons, the grid context menu and the grid
 * itself. Button clicks are dispatched on the clicked control's caption with mnemonic ampersands
 * removed. The slice and re-slice path reloads a saved slice from the OrderSlicingDetails and
 * SliceOrder tables and checks quantities against what was already submitted. It then fills the
 * data entry view and the grid view and starts AddToGrid on a background delegate. The submit and
 * re-submit path does the same reload, registers the order id in the application-wide
 * running-slice dictionary, asks for confirmation and calls Submit_POV, removing the id again if
 * the user declines. Stop Process clears that entry and marks the slice stopped in the database;
 * all paths share the grid view, the data entry view and static dictionaries on
 * EltaDorApplication.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using UIForms = EltaDor.UI.Forms;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Order Slicing Form
    /// </summary>
    public partial class OrderSlicingForm : BaseForm, ISecurityToolbar, IWorkspace, IPrintable, ITradeForm
    {
        #region Private Members

        /// <summary>
        /// Grid-side view that carries the slice state (name, remarks, quantities, order id,
        /// status, filter) which every button path reads or writes.
        /// </summary>
        BulkOrderView _bulkOrderGridView;
        /// <summary>
        /// Data entry view whose column values (ORDERID, ORDERSLICETYPE, QTYPERSLICING,
        /// SLICE_COUNTER and others) are set by the button paths before AddToGrid is called.
        /// </summary>
        DataEntryView _bulkOrderDataEntryView;
        /// <summary>
        /// Unsaved-change flag, set by a row deletion that alters the row count and by a successful
        /// Modify.
        /// </summary>
        bool _isChange;
        private System.Windows.Forms.ToolTip toolTipWhatisThis;
        private TextBox txtUserRemarks;
        private TextBox txtTotalQty;
        private Button btnAdd;
        private System.Windows.Forms.GroupBox grpSlicing;
        private System.Windows.Forms.ComboBox cboSliceType;
        private System.Windows.Forms.ProgressBar progressBarSlice;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnSubmitAll;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Label lblSliceId;
        private System.Windows.Forms.TextBox txtSliceName;
        private Button btnClear;

        public EltaDor.CustomControls.VirtualGrid grdBulkOrderUpload;
        /// <summary>
        /// Set to true by the CSV button just before LoadData runs with the "All" format.
        /// </summary>
        private bool _isCSVFile;
        private TextBox txtQtyOfSlice;
        private TextBox txtNumberOfSlice;
        private TextBox txtSliceQty;
        private TextBox txtBlockVol;
        private TextBox txtmktVolume;
        private readonly string _ViewName;
        /// <summary>
        /// Raised to true only around the steps that commit slicing quantities and start AddToGrid,
        /// and put back to false once they are done or refused.
        /// </summary>
        bool QtyUpdate;

        /// <summary>
        /// Keyed by the slice counter; a fresh slice registers the data entry view here, and an
        /// existing key is left untouched.
        /// </summary>
        private ConcurrentDictionary<int, DataEntryView> _conCurrOrderDict;
        private readonly object _lock = new object();
        private readonly string _blkFileType = "Bulk Order Files (*.csv)|*.csv";
        private string formType = string.Empty;
        private string _frmName = "Order Slicing - ";
        private string _filterBy = string.Empty;
        private string Close_FaID = string.Empty;
        /// <summary>
        /// The data object passed to the constructor, kept for the life of the form.
        /// </summary>
        private object _packetdata;
        /// <summary>
        /// Row count baseline that the deletion handler compares with the grid's current row count.
        /// </summary>
        private int _rowCount;
        /// <summary>
        /// Slice type as chosen on the screen; its upper-cased value is compared with "MANUAL" and
        /// "POV", so it must be non-null whenever Slice, Re-Slicing or Stop Process runs.
        /// </summary>
        private int _totalSliceQty;
        private int _slicedQty;
        private int _SlicingQty;
        private int TotalQty;
        private Thread objthread;
        private Dictionary<string, string> _tradingAccountAndDeliveryFlagDictionary = new Dictionary<string, string>();

        #endregion

        #region Public Members

        public string Slice_Type { get; set; }

        /// <summary>
        /// Set to true when a new slice is registered under a fresh slice counter.
        /// </summary>
        private bool initiateOrder { get; set; }

        /// <summary>
        /// Slice or order id kept as a string; taken from the SliceId label on re-slicing and from
        /// the resolved order id on submit.
        /// </summary>
        public string FAOrderID { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Opens the slicing screen for the view named by formType ("ORDERSLICING", "SLICEORDER",
        /// a reversal ...) on the order or slice in data.
        /// </summary>
        public OrderSlicingForm(string formType, object data)
            : this(formType, BuyOrSellType.Buy, data)
        {
        }

        /// <summary>
        /// Controls are created first, then the view name, data and concurrent dictionary are
        /// stored before InitializeDataView runs, and both event registrations come last, after the
        /// data views have been initialized.
        /// </summary>
        public OrderSlicingForm(string formType, BuyOrSellType buyOrSell, object data)
        {
            InitializeComponent();
            // _ViewName and formType hold the same string; _ViewName is the one compared with the
            // OrderSlicingView and OrderSlicingEdit command names.
            _ViewName = formType;
            this.formType = formType;
            _packetdata = data;
            _conCurrOrderDict = new ConcurrentDictionary<int, DataEntryView>();
            InitializeDataView(buyOrSell, data, formType);
            RegisterControlEvent();
            RegisterBulkViewEvent();
        }

        #endregion

        #region Events

        /// <summary>
        /// Row actions of the grid's context menu follow the rows and the selection: Remove All
        /// needs rows, Remove a selection and Modify exactly one selected row.
        /// </summary>
        private void cxtBulkOrders_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Each item is looked up by key and null-checked, so a menu without one of these items
            // still opens normally.
            ToolStripItem item = cxtBulkOrders.Items["Modify"];
            if (item != null)
                item.Enabled = SelectedItems == 1;
            item = cxtBulkOrders.Items["Remove"];
            if (item != null)
                item.Enabled = SelectedItems > 0;
            item = cxtBulkOrders.Items["RemoveAll"];
            if (item != null)
                item.Enabled = RowCount > 0;
        }

        private void bulkOrderEquityView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            // IDs match the item keys enabled in cxtBulkOrders_Opening; any other ID is ignored.
            switch (e.MnuDesc.ID)
            {
                case "Modify":
                    Modify(); break;
                case "Remove":
                    Remove(); break;
                case "RemoveAll":
                    RemoveAll(); break;
            }
        }

        /// <summary>
        /// A deletion marks the slice as changed when the row count differs from the one recorded
        /// at the last load or save. An earlier unsaved change stays marked whatever the count.
        /// </summary>
        private void bulkOrderGridView_OnViewDataDeleted(object sender, VirtualGridDataChangedEventArgs e)
        {
            // Example: 5 rows loaded, so _rowCount is 5; deleting one leaves 4, 4 != 5, and the
            // flag turns true.
            _isChange = _isChange || _rowCount != _bulkOrderGridView.RowCount;
        }

        private void Button_Click(object sender, EventArgs e)
        {

            try
            {
                string conMessage = string.Empty;
                // The Clear button is hidden at the start of every click, before dispatch, so any
                // path that needs it must show it again.
                btnClear.Visible = false;

                // Ampersands are mnemonic markers, so "&Add" becomes "Add"; the case labels must
                // match the captions exactly, including the two spaces in "Slice  Submit".
                var command = ((System.Windows.Forms.Control)(sender)).Text.Replace("&", "");

                switch (command)
                {
                    // Load and Save are accepted but do nothing in this handler.
                    case "Load":
                        break;
                    case "Save":
                        break;
                    // LoadData gets the file format selector as its third argument: "NSE" here,
                    // "FONSE" for the FO format.
                    case "Load NSE Format":
                        LoadData(@"Button", string.Empty, "NSE");
                        break;

                    case "Load NSE FO Format":
                        LoadData(@"Button", string.Empty, "FONSE");
                        break;

                    case "Add":
                    case "Slice Order":
                    case "Re-Slicing":
                        #region " Slice Order/Re-Slice/Add"
                        // For a slice with no id yet, submittedQty stays 0 and orderslice stays
                        // "0", which sends control to the new-slice branch below.
                        int submittedQty = 0;
                        string orderslice = "0";
                        if (!string.IsNullOrEmpty(lblSliceId.Text))
                        {
                            // The label reads like "SliceId: 42", so the part after the colon
                            // gives "42"; a label without a colon throws, and the catch at the end
                            // shows the error.
                            orderslice = lblSliceId.Text.Split(':')[1].Trim();
                            int sliceIdValue;
                            // A value that cannot be parsed leaves sliceIdValue at 0.
                            int.TryParse(orderslice, out sliceIdValue);
                            using (OrderSliceDAL sliceDal = new OrderSliceDAL())
                            {
                                // Rows still Inprocess are deleted from the table and from the
                                // report cache first, so the reload and the submitted-quantity sum
                                // below only see slices already sent.
                                sliceDal.UpdateTabledata("delete from orderslicingdetails where OrderSliceId= " + sliceIdValue + " and SliceStatus = 'Inprocess'");
                                EltaDorApplication.ReportDataCache.RemoveRow("ORDERSLICING", "OrderSliceID", sliceIdValue + " AND SliceStatus = 'Inprocess'");
                                // Slice Order starts a new slice: the old id is cleared after its
                                // Inprocess rows are removed, so the reload below queries id 0.
                                if (((System.Windows.Forms.Control)(sender)).Text.Replace("&", "").Equals("Slice Order"))
                                {
                                    orderslice = "0";
                                    sliceIdValue = 0;
                                    lblSliceId.Text = "";
                                }
                                // Joins each slice detail row with its SliceOrder header; the
                                // result replaces what the grid shows.
                                string sliceDetails = "select `OSD`.`EXCHANGE`,`OSD`.`Code`,`OSD`.`Symbol`, '' as Kseries,`OSD`.TotalQuantity AS Quantity,`OSD`.PRICE,`OSD`.ProOrCli,`OSD`.CLIENTCODE,`OSD`.TRIGGERPRICE,`OSD`.TermValidity as ORDERTERMS,`OSD`.BUYSELLTYPE,`OSD`.TERMVALIDITY,`OSD`.InstrumentName,`OSD`.ExpiryDate,`OSD`.StrikePrice, `OSD`.OptionType,`OSD`.PRODUCTTYPE,`OSD`.OrderType,`OSD`.Scrip,`OSD`.SliceStatus,`OSD`.SLICETYPE,`OSD`.SLICESCHEDULEDTIME,`SO`.`SlicingStatus`,`SO`.`SlicingType`,`SO`.`StartTime`,`SO`.`EndTime`,`SO`.`SliceName`,`SO`.`SlicingHeldQty`,`SO`.`TotalSlicingQty`,`SO`.`OrderSliceId`, `OSD`.`OrderId`, `OSD`.`SliceDetailID`, `SO`.`QtyPerSlice`" +
                                   "from OrderSlicingDetails as `OSD` Inner Join `SliceOrder` AS `SO` ON `OSD`.`OrderSliceID` = `SO`.`OrderSliceID` where `SO`.OrderSliceId = " + sliceIdValue;
                                DataSet Dgridview = new DataSet();
                                Dgridview = sliceDal.GetSlicingDeatils(sliceDetails);
                                _bulkOrderGridView.LoadOrderSlicingData(Dgridview);
                                // Sums the detail quantities that are no longer Inprocess.
                                // Example: slices of 100 and 150 already sent give 250.
                                submittedQty = sliceDal.GetOrderSliceId("Select Sum(TotalQuantity) AS Qty from orderslicingdetails where OrderSliceId= " + sliceIdValue + " and SliceStatus <> 'Inprocess'");
                            }
                            // Example: a total of 200 against 250 submitted is refused. An empty
                            // total throws in Convert and lands in the catch.
                            if (Convert.ToInt32(txtTotalQty.Text) < submittedQty)
                            {
                                CommonUtility.ShowMessage("Total Quantity should not be less than total submitted quantity [" + submittedQty + "].", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        ////// this will update the total submitted quantity.
                        _bulkOrderGridView.ExecutedQty = submittedQty;
                        Select(true, true);
                        // With no slice name typed, a default is built from the highest
                        // OrderSliceId. Example: max 41 gives SliceName_42 for Slice Order, which
                        // expects a new row, and SliceName_41 for Add or Re-Slicing. Remarks are
                        // defaulted only when empty.
                        if (string.IsNullOrEmpty(txtSliceName.Text.Trim()))
                        {
                            int sliceNameCounter = 0;
                            using (OrderSliceDAL dalObj = new OrderSliceDAL())
                            {
                                sliceNameCounter = dalObj.GetOrderSliceId("Select max(OrderSliceId) AS OrderSliceId from SliceOrder");
                            }

                            if (((System.Windows.Forms.Control)(sender)).Text.Replace("&", "").Equals("Slice Order"))
                            {
                                sliceNameCounter += 1;
                            }
                            _bulkOrderGridView.SliceName = "SliceName_" + sliceNameCounter;
                            txtSliceName.Text = _bulkOrderGridView.SliceName;
                            if (string.IsNullOrEmpty(txtUserRemarks.Text))
                            {
                                txtUserRemarks.Text = @"OrderSlicing_" + sliceNameCounter;
                            }
                        }
                        else
                        {
                            _bulkOrderGridView.SliceName = txtSliceName.Text.Trim();
                        }
                        _bulkOrderGridView.UserRemarks = txtUserRemarks.Text;
                        _bulkOrderGridView.Status = "";
                        // Manual slicing only: a quantity to slice above the total is refused.
                        // Example: 600 against 500 resets the field to 500, zeroes the slice count
                        // fields and returns without slicing.
                        if (!string.IsNullOrEmpty(txtQtyOfSlice.Text) && !string.IsNullOrEmpty(txtTotalQty.Text) && Convert.ToInt32(txtQtyOfSlice.Text) > Convert.ToInt32(txtTotalQty.Text) && Slice_Type.ToUpper() == "MANUAL")
                        {
                            CommonUtility.ShowMessage("Qty. To Slice shouldn't be greater than Total Quantity...", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtQtyOfSlice.Text = txtTotalQty.Text;
                            txtSliceQty.Text = "0";
                            txtNumberOfSlice.Text = "0";
                            QtyUpdate = false;
                            txtQtyOfSlice.Focus();
                            return;
                        }
                        lblProgress.Text = "";

                        // When re-slicing an existing id, the grid is narrowed to that slice's
                        // sequence number.
                        if (btnAdd.Text.Contains("Re") && Convert.ToInt32(orderslice) > 0)
                        {
                            this._bulkOrderGridView.ChangeFilter(@"SequenceNo=" + orderslice);
                        }

                        // Add stays disabled while this path runs; every validation return, the
                        // end of the case and the catch re-enable it.
                        btnAdd.Enabled = false;
                        QtyUpdate = false;
                        if (_bulkOrderGridView.IsSlicing)
                        {

                            // In view mode, with rows loaded and Submit All visible, the sender is
                            // relabelled Re-Slicing so the caption checks further down take the
                            // re-slice branch.
                            if (_ViewName.Equals(Commands.OrderSlicingView.ToString()) && !orderslice.Equals("0") && _bulkOrderGridView.RowCount > 0 && btnSubmitAll.Visible)
                            {
                                ((System.Windows.Forms.Control)(sender)).Text = "Re-Slicing";
                            }

                            // New slice (id 0) branch; existing ids go to the else branch further
                            // down.
                            if (Convert.ToInt32(orderslice) == 0)
                            {
                                // Only a first slice gets a new id from GetMaxOrderSliceId into
                                // the label; Re-Slicing keeps the current label. The local
                                // orderslice stays "0" for the validation below.
                                if (!btnAdd.Text.Contains("Re"))
                                {
                                    using (OrderSliceDAL sliceDal = new OrderSliceDAL())
                                    {
                                        lblSliceId.Text = "SliceId: " + sliceDal.GetMaxOrderSliceId();
                                    }
                                }

                                // A failed validation or rule run re-enables Add and returns
                                // without touching the slice dictionaries.
                                if (!ValidateSlicing(orderslice))
                                {
                                    btnAdd.Enabled = true;
                                    return;
                                }
                                else
                                {
                                    if (!_bulkOrderDataEntryView.RunRulesSuccessFully())
                                    {
                                        btnAdd.Enabled = true;
                                        return;
                                    }

                                    // The slicing group stays editable for a re-slice and is
                                    // locked for a new slice.
                                    if (btnAdd.Text.Contains("Re"))
                                    {
                                        grpSlicing.Enabled = true;
                                    }
                                    else
                                    {
                                        grpSlicing.Enabled = false;
                                    }
                                    QtyUpdate = true;
                                    // Remaining quantity is the total minus what was submitted;
                                    // example 500 - 0 = 500. An empty total gives 0.
                                    _bulkOrderGridView.TotalOiQty = string.IsNullOrEmpty(txtTotalQty.Text) ? 0 : (Convert.ToInt32(txtTotalQty.Text) - submittedQty);

                                    _bulkOrderDataEntryView.SetValue(GridColumns.DEALER_SLICING, "Dealer_Slicing");
                                    // Increments the application-wide counter and uses the new
                                    // value; example: counter 7 becomes 8, and 8 keys the data
                                    // entry view and the three dictionaries below.
                                    int sliceCounter = EltaDorApplication.orderSliceSequenceCounter = EltaDorApplication.orderSliceSequenceCounter + 1;

                                    _bulkOrderDataEntryView.SetValue(GridColumns.SLICE_COUNTER, sliceCounter);
                                    _bulkOrderDataEntryView.SetValue(GridColumns.OAM_DEALER, "");
                                    _bulkOrderDataEntryView.SetValue(GridColumns.ORDERSLICETYPE, Slice_Type);

                                    // ContainsKey then TryAdd: an entry already present under this
                                    // counter is kept as it is.
                                    if (!EltaDorApplication._DealerSliceOrderDictionary.ContainsKey(sliceCounter))
                                    {
                                        EltaDorApplication._DealerSliceOrderDictionary.TryAdd(sliceCounter, 0);
                                    }

                                    if (!EltaDorApplication.SliceOrderDictionary.ContainsKey(sliceCounter))
                                    {
                                        EltaDorApplication.SliceOrderDictionary.TryAdd(sliceCounter, _bulkOrderGridView);
                                    }

                                    initiateOrder = true;

                                    if (_conCurrOrderDict.ContainsKey(sliceCounter) == false)
                                        _conCurrOrderDict.TryAdd(sliceCounter, _bulkOrderDataEntryView);

                                    // AddToGrid runs on a thread-pool thread through BeginInvoke,
                                    // so the handler returns at once and the caption and control
                                    // changes below do not wait for it.
                                    System.Action action = () =>
                                    {
                                        AddToGrid();
                                    };
                                    action.BeginInvoke(null, null);
                                    // Add becomes Re-Slicing so the next click goes through the
                                    // re-slice checks.
                                    btnAdd.Text = "Re-Slicing";
                                    TradingObjectEnableDisable("RE");
                                    QtyUpdate = false;
                                }
                            }
                            else
                            {
                                if (!orderslice.Equals("0"))
                                {
                                    FAOrderID = orderslice;
                                    Select(true, true);
                                    if (((System.Windows.Forms.Control)(sender)).Text.Contains("Re-Slicing"))
                                    {
                                        // On re-slice, the quantity to slice is capped at the
                                        // total; example: 700 against 500 becomes 500, which also
                                        // sets the held quantity and the progress bar maximum.
                                        if (!string.IsNullOrEmpty(txtTotalQty.Text) && !string.IsNullOrEmpty(txtQtyOfSlice.Text) && Convert.ToInt32(txtTotalQty.Text) < Convert.ToInt32(txtQtyOfSlice.Text))
                                        {
                                            txtQtyOfSlice.Text = txtTotalQty.Text;
                                        }

                                        _bulkOrderGridView.RemainingHeldQty = Convert.ToInt32(txtQtyOfSlice.Text);
                                        progressBarSlice.Minimum = 0;
                                        if (!string.IsNullOrEmpty(txtTotalQty.Text))
                                        {
                                            progressBarSlice.Maximum = Convert.ToInt32(txtTotalQty.Text);
                                        }
                                    }
                                    // Validated once before the quantities are recomputed and once
                                    // after (below), with orderslice as the slice id.
                                    if (!ValidateSlicing(orderslice))
                                    {
                                        btnAdd.Enabled = true;
                                        return;
                                    }
                                    else
                                    {
                                        // For slice types other than the two quantity modes: a
                                        // re-slice sets SlicingQty to total minus submitted (500 -
                                        // 250 = 250) and shows it; otherwise an empty or zero
                                        // quantity means the whole total, and any other value is
                                        // taken as entered.
                                        if (!cboSliceType.Text.Equals("% Orginal Qty") && !cboSliceType.Text.Equals("Absolute Qty"))
                                        {
                                            if (((System.Windows.Forms.Control)(sender)).Text.Contains("Re-Slicing"))
                                            {
                                                _bulkOrderGridView.SlicingQty = Convert.ToInt32(txtTotalQty.Text) - submittedQty;
                                                txtQtyOfSlice.Text = Convert.ToString(_bulkOrderGridView.SlicingQty);
                                                _bulkOrderGridView.TotalOiQty = string.IsNullOrEmpty(txtTotalQty.Text) ? 0 : (Convert.ToInt32(txtTotalQty.Text) - submittedQty);
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(txtQtyOfSlice.Text) || Convert.ToInt32(txtQtyOfSlice.Text) == 0)
                                                {
                                                    _bulkOrderGridView.SlicingQty = Convert.ToInt32(txtTotalQty.Text);
                                                    txtQtyOfSlice.Text = Convert.ToString(_bulkOrderGridView.SlicingQty);
                                                }
                                                else
                                                {
                                                    _bulkOrderGridView.SlicingQty = Convert.ToInt32(txtQtyOfSlice.Text);
                                                }
                                            }
                                            if (!string.IsNullOrEmpty(txtTotalQty.Text) && Convert.ToInt32(txtTotalQty.Text) > 0)
                                            {
                                                _bulkOrderGridView.TotalOiQty = Convert.ToInt32(txtTotalQty.Text) - submittedQty;
                                            }

                                            Select(true, true);
                                        }
                                    }

                                    // Second validation, now against the recomputed quantities.
                                    if (!ValidateSlicing(orderslice))
                                    {
                                        btnAdd.Enabled = true;
                                        return;
                                    }
                                    else
                                    {
                                        // The progress label and bar are shown only for non-POV
                                        // slices, with the bar's maximum set to QtySlicing and its
                                        // value reset to 0.
                                        if (!Slice_Type.ToUpper().Equals("POV"))
                                        {
                                            lblProgress.Visible = true;
                                            lblProgress.Text = @"Quantity Sliced : 0";
                                            progressBarSlice.Visible = true;
                                            progressBarSlice.Maximum = _bulkOrderGridView.QtySlicing;
                                            progressBarSlice.Value = 0;
                                            Thread.Sleep(10);
                                        }
                                        // While AddToGrid runs, Add is disabled, the close box is
                                        // removed and Stop is hidden.
                                        QtyUpdate = true;
                                        btnAdd.Enabled = false;
                                        ControlBox = false;
                                        btnStop.Visible = false;
                                        btnStop.Enabled = false;
                                        // For an existing slice, its id and slice type are written
                                        // into the entry view before AddToGrid starts.
                                        if (Convert.ToInt32(orderslice) != 0)
                                        {
                                            this._bulkOrderDataEntryView.SetValue(GridColumns.ORDERID, orderslice);

                                            _bulkOrderDataEntryView.SetValue(GridColumns.ORDERSLICETYPE, Slice_Type);
                                        }

                                        System.Action action = () =>
                                        {
                                            AddToGrid();
                                        };
                                        action.BeginInvoke(null, null);
                                        Thread.Sleep(10);
                                        QtyUpdate = false;
                                    }
                                }
                            }
                        }
                        // Reached by every slice path that did not return; Add is re-enabled here
                        // even though the background AddToGrid may still be running.
                        btnAdd.Enabled = true;
                        break;
                        #endregion

                    case "Slice  Submit":
                    case "Re-Submit":
                        #region " Slice Submit/Re-Submit"
                        // A POV slice without the HasMCXSXEQ permission is refused with a message,
                        // and nothing else changes.
                        if (!Convert.ToBoolean(ConfigurationService.HasMCXSXEQ()) && cboSliceType.Text.Equals("POV"))
                        {
                            CommonUtility.ShowMessage("Not authorize to place Order from here, please contact admin.");
                        }
                        else
                        {
                            int executedQty = 0;
                            // Re-Submit reloads the slice exactly as re-slicing does; the label
                            // must read "SliceId: n", or the Split index throws into the catch.
                            if (((System.Windows.Forms.Control)(sender)).Text.Equals("Re-Submit"))
                            {
                                int resubmitSliceId;
                                int.TryParse(lblSliceId.Text.Split(':')[1].Trim(), out resubmitSliceId);
                                using (OrderSliceDAL sliceDal = new OrderSliceDAL())
                                {
                                    sliceDal.UpdateTabledata("delete from orderslicingdetails where OrderSliceId= " + resubmitSliceId + " and SliceStatus = 'Inprocess'");
                                    EltaDorApplication.ReportDataCache.RemoveRow("ORDERSLICING", "OrderSliceID", resubmitSliceId + " AND SliceStatus = 'Inprocess'");

                                    string sliceDetails = "select `OSD`.`EXCHANGE`,`OSD`.`Code`,`OSD`.`Symbol`, '' as Kseries,`OSD`.TotalQuantity AS Quantity,`OSD`.PRICE,`OSD`.ProOrCli,`OSD`.CLIENTCODE,`OSD`.TRIGGERPRICE,`OSD`.TermValidity as ORDERTERMS,`OSD`.BUYSELLTYPE,`OSD`.TERMVALIDITY,`OSD`.InstrumentName,`OSD`.ExpiryDate,`OSD`.StrikePrice, `OSD`.OptionType,`OSD`.PRODUCTTYPE,`OSD`.OrderType,`OSD`.Scrip,`OSD`.SliceStatus,`OSD`.SLICETYPE,`OSD`.SLICESCHEDULEDTIME,`SO`.`SlicingStatus`,`SO`.`SlicingType`,`SO`.`StartTime`,`SO`.`EndTime`,`SO`.`SliceName`,`SO`.`SlicingHeldQty`,`SO`.`TotalSlicingQty`,`SO`.`OrderSliceId`, `OSD`.`OrderId`, `OSD`.`SliceDetailID`, `SO`.`QtyPerSlice`" +
                                   "from OrderSlicingDetails as `OSD` Inner Join `SliceOrder` AS `SO` ON `OSD`.`OrderSliceID` = `SO`.`OrderSliceID` where `SO`.OrderSliceId = " + resubmitSliceId;
                                    DataSet Dgridview = new DataSet();
                                    Dgridview = sliceDal.GetSlicingDeatils(sliceDetails);
                                    _bulkOrderGridView.LoadOrderSlicingData(Dgridview);
                                    executedQty = sliceDal.GetOrderSliceId("Select Sum(TotalQuantity) AS Qty from orderslicingdetails where OrderSliceId= " + resubmitSliceId + " and SliceStatus <> 'Inprocess'");
                                }

                                // If the grid view's check on the executed quantity fails, the
                                // handler returns without any further message here.
                                if (_bulkOrderGridView.UnAuthSlicingValidation(executedQty) == false)
                                {
                                    return;
                                }

                                // Example: total 300 with 400 already executed is refused.
                                if (Convert.ToInt32(txtTotalQty.Text) < executedQty)
                                {
                                    CommonUtility.ShowMessage("Total Quantity should not be less than total submitted quantity [" + executedQty + "].", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                            ////// this will update the total submitted quantity.                        
                            _bulkOrderGridView.ExecutedQty = executedQty;

                            QtyUpdate = false;
                            _bulkOrderGridView.Status = "";
                            // Same default naming as the slice path; only "Slice  Submit" uses max
                            // + 1.
                            if (string.IsNullOrEmpty(txtSliceName.Text.Trim()))
                            {
                                int sliceNameCounter = 0;
                                using (OrderSliceDAL dalObj = new OrderSliceDAL())
                                {
                                    sliceNameCounter = dalObj.GetOrderSliceId("Select max(OrderSliceId) AS OrderSliceId from SliceOrder");
                                }

                                if (((System.Windows.Forms.Control)(sender)).Text.Replace("&", "").Equals("Slice  Submit"))
                                {
                                    sliceNameCounter += 1;
                                }
                                _bulkOrderGridView.SliceName = "SliceName_" + sliceNameCounter;
                                txtSliceName.Text = _bulkOrderGridView.SliceName;
                                if (string.IsNullOrEmpty(txtUserRemarks.Text))
                                {
                                    txtUserRemarks.Text = @"OrderSlicing_" + sliceNameCounter;
                                }
                            }
                            else
                            {
                                _bulkOrderGridView.SliceName = txtSliceName.Text.Trim();
                            }
                            _bulkOrderGridView.UserRemarks = txtUserRemarks.Text;
                            // An empty ORDERID becomes "0"; a null value from GetValue throws into
                            // the catch.
                            string orderID = string.IsNullOrEmpty(_bulkOrderDataEntryView.GetValue(GridColumns.ORDERID).ToString()) ? "0" : _bulkOrderDataEntryView.GetValue(GridColumns.ORDERID).ToString();

                            // A zero or negative order id is replaced by the id from
                            // GetMaxOrderSliceId; a non-numeric id throws in Convert.
                            if (!string.IsNullOrEmpty(orderID) && Convert.ToInt32(orderID) <= 0)
                            {
                                using (OrderSliceDAL dalObj = new OrderSliceDAL())
                                {
                                    int sliceID = dalObj.GetMaxOrderSliceId();
                                    orderID = sliceID.ToString();
                                }
                            }

                            lblSliceId.Text = "SliceId: " + orderID;
                            FAOrderID = orderID;
                            // Refuses a second run of the same id; ids are registered below before
                            // confirmation and removed on decline or Stop Process.
                            if (EltaDorApplication.DicProcessRunningSlice.ContainsKey(Convert.ToInt32(orderID)))
                            {
                                CommonUtility.ShowMessage("An Order process of FAOrder Id : " + orderID + " is already running.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            bool slicingValidated = false;

                            // Re-Submit recomputes the remainder; example: 1000 total - 400
                            // executed = 600, written to the field and to QTYPERSLICING. The type
                            // is forced to POV and the slice cache for the id is cleared before
                            // validating.
                            if (((System.Windows.Forms.Control)(sender)).Text.Contains("Re-Submit"))
                            {
                                _bulkOrderGridView.SlicingQty = Convert.ToInt32(txtTotalQty.Text) - executedQty;

                                txtQtyOfSlice.Text = Convert.ToString(_bulkOrderGridView.SlicingQty);
                                _bulkOrderDataEntryView.SetValue(GridColumns.OAM_DEALER, "");
                                _bulkOrderDataEntryView.SetValue(GridColumns.QTYPERSLICING, _bulkOrderGridView.SlicingQty);
                                _bulkOrderDataEntryView.SetValue(GridColumns.ORDERSLICETYPE, "POV");
                                _bulkOrderDataEntryView.Refresh();
                                txtQtyOfSlice.Text = Convert.ToString(_bulkOrderGridView.SlicingQty);
                                LTPCache.DeleteFromSliceCache(Convert.ToInt32(orderID), true);
                                if (ValidateSlicing(orderID))
                                {
                                    if (((System.Windows.Forms.Control)(sender)).Text.Contains("Re-Submit"))
                                    {
                                        _bulkOrderGridView.ChangeFilter(@"OrderID=" + orderID);
                                        // QtyPerSlicing is read back from the entry view and
                                        // SlicingQty is set to 1; AddToGrid runs synchronously
                                        // here, so its message can be checked before going on.
                                        _bulkOrderGridView.QtyPerSlicing = Convert.ToInt32(_bulkOrderDataEntryView.GetValue(GridColumns.QTYPERSLICING));
                                        _bulkOrderGridView.SlicingQty = 1;
                                        _bulkOrderDataEntryView.SetValue(GridColumns.ORDERID, orderID);

                                        string message = AddToGrid();
                                        if (!string.IsNullOrEmpty(message))
                                        {
                                            // A message containing this text is not shown, but the
                                            // handler still returns.
                                            if (!message.Contains("cannot be worsen for Re-Slicing slice Order"))
                                                MessageBox.Show(message, "OrderSlicing", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }
                                    }

                                    btnAdd.Enabled = false;
                                    btnStop.Visible = true;
                                    btnStop.Enabled = true;
                                    slicingValidated = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else if (ValidateSlicing(orderID))
                            {
                                _bulkOrderGridView.QtyPerSlicing = Convert.ToInt32(_bulkOrderDataEntryView.GetValue(GridColumns.QTYPERSLICING));
                                _bulkOrderGridView.SlicingQty = 1;
                                _bulkOrderGridView.QtySlicing = Convert.ToInt32(txtQtyOfSlice.Text);

                                _bulkOrderDataEntryView.SetValue(GridColumns.ORDERID, orderID);

                                string message = AddToGrid();
                                if (!string.IsNullOrEmpty(message))
                                {
                                    MessageBox.Show(message, "OrderSlicing", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                slicingValidated = true;
                            }
                            else
                            {
                                slicingValidated = false;
                                return;
                            }

                            // Only reached with slicingValidated set, since every unset path returns earlier.
                            if (!slicingValidated)
                            {
                                if (!ValidateSlicing(orderID))
                                {
                                    return;
                                }
                            }

                            btnAdd.Enabled = false;

                            // Empty market volume or block fields default to 0; non-numeric text
                            // throws into the catch.
                            double mktVolume = 0;
                            int blockValue = 0;

                            if (!string.IsNullOrEmpty(txtmktVolume.Text))
                            {
                                mktVolume = Convert.ToDouble(txtmktVolume.Text);
                            }
                            if (!string.IsNullOrEmpty(txtBlockVol.Text))
                            {
                                blockValue = Convert.ToInt32(txtBlockVol.Text);
                            }

                            // The id is registered before the confirmation prompt, so a declined
                            // prompt has to remove it again (below).
                            if (!EltaDorApplication.DicProcessRunningSlice.ContainsKey(Convert.ToInt32(orderID)))
                            {
                                EltaDorApplication.DicProcessRunningSlice.TryAdd(Convert.ToInt32(orderID), true);
                            }

                            _bulkOrderGridView.BlockValue = blockValue;
                            _bulkOrderGridView.Percentage = mktVolume;
                            _bulkOrderGridView.OrderID = Convert.ToInt32(orderID);
                            if (!string.IsNullOrEmpty(txtTotalQty.Text))
                                _bulkOrderGridView.TotalOiQty = Convert.ToInt32(txtTotalQty.Text);

                            // Builds the verb for the prompt. "Slice  Submit" splits into "Slice",
                            // "", "Submit", 3 words, giving "Slice & Submit"; "Slice && Submit"
                            // becomes three spaces, 4 words, with words[3] also "Submit". A
                            // caption with no space, such as "Re-Submit", is used as is.
                            var buttonText = ((System.Windows.Forms.Control)(sender)).Text;

                            buttonText = buttonText.Replace("&&", "&");
                            buttonText = buttonText.Replace("&", " ").TrimStart(new char[] { });
                            if (buttonText.Contains(" "))
                            {
                                var words = buttonText.Split(' ');

                                if (words.Length > 3)
                                {
                                    buttonText = words[0] + " & " + words[3];
                                }
                                else if (words.Length > 2)
                                {
                                    buttonText = words[0] + " & " + words[2];
                                }
                            }

                            DialogResult _AlgoorSlice = CommonUtility.ShowMessage("Do you want to " + buttonText + " the Orders?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            // On Yes, Stop is enabled, the POV, disclosed and minimum fill
                            // quantity fields are locked, and Submit_POV runs with FAOrderID set
                            // to the order id.
                            if (_AlgoorSlice == DialogResult.Yes)
                            {
                                btnStop.Visible = true;
                                btnStop.Enabled = true;
                                EnableDisableControl(true, ((System.Windows.Forms.Control)(sender)).Text);
                                _bulkOrderDataEntryView.ControlEnableOrDisable(GridColumns.POV, false);
                                _bulkOrderDataEntryView.ControlEnableOrDisable(GridColumns.DISCLOSEDQTY, false);
                                _bulkOrderDataEntryView.ControlEnableOrDisable(GridColumns.MINFILLQTY, false);
                                FAOrderID = orderID;
                                Submit_POV();
                                TradingObjectEnableDisable("");
                            }
                            else
                            {
                                // On No, the prompt's preparations are undone: Add comes back,
                                // Stop is hidden, cached rows for the order are removed, the grid
                                // is filtered to it, and the running entry is dropped so the id
                                // can be submitted again.
                                btnAdd.Enabled = true;
                                btnStop.Visible = false;
                                btnStop.Enabled = false;

                                if (Convert.ToInt32(orderID) > 0)
                                {
                                    EltaDorApplication.ReportDataCache.RemoveRow("ORDERSLICING", @"OrderID", orderID);
                                    _bulkOrderGridView.ChangeFilter(@"OrderID=" + orderID);
                                }
                                if (EltaDorApplication.DicProcessRunningSlice.ContainsKey(Convert.ToInt32(orderID)))
                                {
                                    EltaDorApplication.DicProcessRunningSlice.TryRemove(Convert.ToInt32(orderID), out _);
                                }
                            }
                        }
                        #endregion

                        break;

                    case "Submit":

                        // Timer slicing requires the HasMCXSXEQ permission; otherwise Submit runs
                        // and the Add caption goes back to "Add".
                        if (!Convert.ToBoolean(ConfigurationService.HasMCXSXEQ()) && cboSliceType.Text.Equals("Timer"))
                        {
                            CommonUtility.ShowMessage("Not authorize to place Order from here, please contact admin.");
                        }
                        else
                        {
                            Submit();
                            btnAdd.Text = "Add";
                        }

                        break;

                    case "Submit All":

                        // Submit All is disabled before the permission check, so it stays disabled
                        // when the check refuses. On success, the grid view's OrderSliceId is
                        // marked Running in SliceOrder after SubmitAll.
                        btnSubmitAll.Enabled = false;
                        if (!Convert.ToBoolean(ConfigurationService.HasMCXSXEQ()) && cboSliceType.Text.Equals("Timer"))
                        {
                            CommonUtility.ShowMessage("Not authorize to place Order from here, please contact admin.");
                        }
                        else
                        {
                            SubmitAll();
                            using (OrderSliceDAL dalota = new OrderSliceDAL())
                            {
                                dalota.UpdateTabledata("Update sliceorder set SlicingStatus= 'Running' where OrderSliceId = " + _bulkOrderGridView.OrderSliceId);
                            }
                        }

                        break;

                    // Place Order runs SubmitAll with no permission check and no status update.
                    case "Place Order":

                        btnSubmitAll.Enabled = false;
                        SubmitAll();

                        break;

                    case "Clear":

                        // Outside the edit view, ControlsVisible("") resets the layout; in the
                        // edit view, Add is relabelled and the controls are enabled for the Clear
                        // caption.
                        _bulkOrderGridView.ClearTradingObject();
                        if (!_ViewName.Equals(Commands.OrderSlicingEdit.ToString()))
                        {
                            ControlsVisible("");
                        }
                        else
                        {
                            btnAdd.Text = "Add";
                            EnableDisableControl(true, ((System.Windows.Forms.Control)(sender)).Text);
                        }
                        break;

                    case "Stop Process":
                        // parm is "id!HH:mm:ss" for non-Manual slices and "id!" for Manual; only
                        // the part before '!' is used in the update below. Example: 42 started at
                        // 09:15:00 gives "42!09:15:00", and row 42 is updated. The check here
                        // compares SliceType with "Manual" case-sensitively.
                        string FAOId = "";
                        string parm = FAOId = _bulkOrderGridView.OrderSliceId.ToString();
                        if (_bulkOrderGridView.SliceType != "Manual")
                        {
                            parm += "!" + _bulkOrderGridView.StartTime.ToString("HH:mm:ss");
                        }
                        else
                        {
                            parm += "!";
                        }
                        // Status is set to Stop and the running entry is removed, so the same id
                        // can be submitted again.
                        _bulkOrderGridView.Status = "Stop";
                        if (EltaDorApplication.DicProcessRunningSlice.ContainsKey(Convert.ToInt32(FAOId)))
                        {
                            EltaDorApplication.DicProcessRunningSlice.TryRemove(Convert.ToInt32(FAOId), out _);
                        }

                        btnStop.Enabled = false;
                        btnSubmitAll.Enabled = false;
                        btnSubmitAll.Visible = false;
                        btnStop.Enabled = false;
                        // The next click is routed by caption: Re-Slicing for non-POV slices,
                        // Re-Submit for POV.
                        if (!Slice_Type.ToUpper().Equals("POV"))
                        {
                            btnAdd.Text = "Re-Slicing";
                        }
                        else
                        {
                            btnAdd.Text = "Re-Submit";
                        }
                        // Manual slices only reopen the slicing group; other types re-enable the
                        // controls for the Stop Process caption.
                        if (Slice_Type.ToUpper().Equals("MANUAL"))
                        {
                            grpSlicing.Enabled = true;
                        }
                        else
                        {
                            EnableDisableControl(true, ((System.Windows.Forms.Control)(sender)).Text);
                        }
                        QtyUpdate = false;
                        using (OrderSliceDAL orderobj = new OrderSliceDAL())
                        {
                            orderobj.UpdateTabledata("Update sliceorder set SlicingStatus= 'Stop' where OrderSliceId = " + parm.Split('!')[0]);

                        }
                        break;

                    // A successful modify marks the form changed; outside the edit and view modes
                    // the controls are re-shown, otherwise Add is relabelled. The first grid row
                    // is selected either way.
                    case "Modify":
                        Select(true, true);
                        if (_bulkOrderGridView.SetModifyTradingObject())
                        {
                            _isChange = true;
                            if (!_ViewName.Equals(Commands.OrderSlicingEdit.ToString())
                                && !_ViewName.Equals(Commands.OrderSlicingView.ToString()))
                            {
                                ControlsVisible("");
                            }
                            else
                            {
                                btnAdd.Text = "Add";
                            }
                        }
                        grdBulkOrderUpload.SelectRow(0);
                        break;

                    case "Apply":
                    case "Apply To All":
                        // The caption decides whether the touch line calculation applies to all
                        // rows.
                        bool isApplyAll = ((System.Windows.Forms.Control)(sender)).Text.Replace("&", "").Equals("Apply To All") ? true : false;
                        CalculateTouchLine(isApplyAll);
                        break;

                    case "CSV":
                        _isCSVFile = true;
                        LoadData(@"Button", string.Empty, @"All");
                        break;

                }
            }
            catch (Exception ex)
            {
                // Any exception re-enables Add and shows its message; other controls keep the
                // state they had when it was thrown, for example a removed close box.
                btnAdd.Enabled = true;
                CommonUtility.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Handles mouse click.
        /// </summary>
        /// <param name="sender">sender for grid</param>
        /// <param name="e">the event args.</param>
        private void grdBulkOrderUpload_MouseClick(object sender, MouseEventArgs e)
        {
            // The checks run in order, so the selected row's BUY_SELL value is read only when
            // there is a selection and at least one row; a value of "Xmitted" resets the Add
            // caption. The help tooltip is hidden on every click.
            if (_bulkOrderGridView.GetSelectedItemIndexes() != null && _bulkOrderGridView.GetSelectedItemIndexes().Count > 0 && _bulkOrderGridView.RowCount > 0 && _bulkOrderGridView.GetValueOfSelectedTradingObject(GridColumns.BUY_SELL).ToString() == "Xmitted")
            {
                btnAdd.Text = "Add";
            }
            toolTipWhatisThis.Hide(this);
        }
        #endregion
    }
}
