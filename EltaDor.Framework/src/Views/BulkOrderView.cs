/*
 * Drives a grid of bulk orders and order slices. Orders come in from CSV, text or binary files,
 * from order-book and position datasets, or from the data entry view. Each is checked with
 * TradingObject.RunRules and placed through EltaDorApplication.TradeController.PlaceOrder. Bulk
 * rows live in the report cache table "BulkOrder" and slice rows in "ORDERSLICING"; OrderSliceDAL
 * also writes slice plans to the SliceOrder tables. For slicing, AddTradingObjectToGrid must run
 * first: it saves the plan and fills OrderDictionary, keyed by slice sequence number.
 * ParallelOrderProcess (manual), AsycTimerSubmitAll (timer) and OrderProcess_POV (volume) later
 * clone those templates on background threads, share Status and RemainingHeldQty, and stop once
 * the plan's key leaves EltaDorApplication.DicProcessRunningSlice. For POV runs, BindData turns
 * each incoming quote packet's TTQ into per-interval volume windows that it queues in
 * FeedpacketQueue under LockObjectSlicing.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;

namespace EltaDor.Framework.Views
{
    /// <summary>
    /// This view represents BulkOrderView class for virtual grid view of BulkOrder
    /// </summary>
    public class BulkOrderView : VirtualGridDataView, IBaseView, ITradeMessageView
    {
        #region Private Declerations
        private const string _statusNXmitted = "N.Xmitted";
        private const string _statusXmitted = "Xmitted";
        /// <summary>
        /// The exact, case-sensitive status text that most checks here compare against. Only
        /// Submit(TradingObject, string, int) compares it without regard to case.
        /// </summary>
        private const string _statusInprocess = "Inprocess";
        /// <summary>
        /// ReadFromCSVFile splits rows on this CR LF pair when the text contains one, and on
        /// _newLine alone otherwise.
        /// </summary>
        private const string _carriageReturnNewLine = "\r\n";
        private const string _newLine = "\n";
        private const string _columnSeperator = ",";
        /// <summary>
        /// Data entry view whose OrderTradingObject is the order being built or edited. The add,
        /// modify, slicing and rule-failure paths all read it or set focus in it.
        /// </summary>
        private DataEntryView _dataEntryView;
        /// <summary>
        /// The order last picked for editing by GetModifyTradingObject,
        /// GetModifyTradingObjectBulkOrder or GetSliceObject. The SetModify methods find it again
        /// with ArrayList.IndexOf in the grid data so they can replace it at the same position.
        /// </summary>
        private TradingObject _modifiedTradeObj;
        /// <summary>
        /// Total quantity to slice. ParallelOrderProcess caps the held quantity at it, and the
        /// end-of-run code marks a plan Completed only when this value minus the quantity placed is
        /// zero.
        /// </summary>
        private int _qtySlicing;
        /// <summary>
        /// Set by the slicing constructor. AddTradingObjectToGrid builds a slice plan only while
        /// this is true and QtySlicing is above zero.
        /// </summary>
        private bool _isSlicing;
        /// <summary>
        /// Price step that SetNewSlicedPrice applies between slices. Zero or less leaves the price
        /// unchanged.
        /// </summary>
        private double _incrementOrDecrementPrice;
        /// <summary>
        /// Direction for _incrementOrDecrementPrice: true adds the step to the price and false
        /// subtracts it.
        /// </summary>
        private bool _isIncrement;
        /// <summary>
        /// Time of day a timer or POV plan starts. Only its time-of-day part is used when working
        /// out waits.
        /// </summary>
        private DateTime _startTime;
        private bool _IsOldCsvFormat;
        /// <summary>
        /// Newest quote packet pushed to this view. BindData reads its LTQ and TTQ fields. It is
        /// cleared when the grid closes or a POV run ends.
        /// </summary>
        private QuotePacket _quotePacket;
        /// <summary>
        /// Quantity carried by each slice order. The closing code counts the quantity placed as
        /// slices placed times this value.
        /// </summary>
        private int _qtyPerSlicing;
        /// <summary>
        /// Count of slices: AddTradingObjectToGrid creates this many ORDERSLICING rows and stores
        /// the value as NumberOfSlice.
        /// </summary>
        private int _slicingQty;
        /// <summary>
        /// Seconds between timer slices and the length of each POV volume window, since the code
        /// passes it to AddSeconds and to Thread.Sleep in multiples of 1000 ms.
        /// </summary>
        private int _timeInterval;
        /// <summary>
        /// Time of day a timer or POV plan stops. Timer runs end once it is more than five seconds
        /// past.
        /// </summary>
        private DateTime _endTime;
        /// <summary>
        /// Slicing mode, such as "Manual", "Timer" or "POV". Some checks compare it exactly and
        /// others after ToUpper, so its casing matters.
        /// </summary>
        private string _SliceType = string.Empty;
        /// <summary>
        /// Form whose UI thread BindData runs on. Only the slicing constructor sets it.
        /// </summary>
        private Form _form;
        /// <summary>
        /// Slice plan header saved to the SliceOrder table. AddTradingObjectToGrid,
        /// SaveInOrderSlicingDetail and UpdateOrderSliceDal overwrite its fields before every
        /// InsertUpdateSliceOrder. Its OrderSliceID also builds the grid filters.
        /// </summary>
        private OrderSliceEntity _sliceEntry;
        /// <summary>
        /// Maps each slice's SequenceNo to the order template that slice places.
        /// AddTradingObjectToGrid stores the same TradingObject instance under every key, so the
        /// slicing loops clone it before setting per-slice values.
        /// </summary>
        public ConcurrentDictionary<int, TradingObject> OrderDictionary;
        /// <summary>
        /// Quantity placed so far in the current POV run. OrderProcess_POV resets it at the start
        /// and raises it with Interlocked.Add after each order.
        /// </summary>
        private int ProcessedOrdQty;
        #endregion


        #region Properties


        /// <summary>
        /// Total slicing quantity read from the slice master while sizing POV disclosed quantities.
        /// For dealer slicing it can also become the held quantity that SaveInOrderSlicingDetail
        /// and UpdateOrderSliceDal save.
        /// </summary>
        public int TotalOiQty { get; set; }
        /// <summary>
        /// Gets or sets BlockValue
        /// </summary>
        public int BlockValue { get; set; }

        /// <summary>
        /// Gets or sets Percentage
        /// </summary>
        public double Percentage { get; set; }
        /// <summary>
        /// Gets or sets RemainingHeldQty
        /// </summary>
        public int RemainingHeldQty { get; set; }
        /// <summary>
        /// get or sets QtySlicing
        /// </summary>
        public int QtySlicing
        {
            get { return _qtySlicing; }
            set { _qtySlicing = value; }
        }

        /// <summary>
        /// Get or sets ExecutedQty
        /// </summary>
        public int ExecutedQty { get; set; }

        /// <summary>
        /// Set Property of Processed data entry view
        /// </summary>
        public DataEntryView ProcessedDataEntry
        {
            // Replaces the data entry view that the add, modify and slicing methods read their
            // order from.
            set { _dataEntryView = value; }
        }

        /// <summary>
        /// Quantity per slice. AddTradingObjectToGrid writes it into the slice template's total
        /// quantity and into each row's QuantityPerSlice.
        /// </summary>
        public int QtyPerSlicing
        {
            get { return _qtyPerSlicing; }
            set { _qtyPerSlicing = value; }
        }

        /// <summary>
        /// get or sets slicing quatity
        /// </summary>
        public int SlicingQty
        {
            get { return _slicingQty; }
            set { _slicingQty = value; }
        }

        /// <summary>
        /// Get or sets IsSlicing
        /// </summary>
        public bool IsSlicing
        {
            get { return _isSlicing; }
            set { _isSlicing = value; }
        }

        /// <summary>
        /// Get or sets IncrementOrDecrementPrice
        /// </summary>
        public double IncrementOrDecrementPrice
        {
            get { return _incrementOrDecrementPrice; }
            set { _incrementOrDecrementPrice = value; }
        }

        /// <summary>
        /// get or sets value is increment or decrement
        /// </summary>
        public bool IsIncrement
        {
            get { return _isIncrement; }
            set { _isIncrement = value; }
        }

        /// <summary>
        /// Get or sets Time Interval
        /// </summary>
        public int TimeInterval
        {
            get { return _timeInterval; }
            set { _timeInterval = value; }
        }

        /// <summary>
        /// Get or sets start time
        /// </summary>
        public DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        /// <summary>
        /// Get or sets order status
        /// </summary>
        public string Status = string.Empty;

        /// <summary>
        /// Get or sets EndTime
        /// </summary>
        public DateTime EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        /// <summary>
        /// Get or sets SliceType
        /// </summary>
        public string SliceType
        {
            get { return _SliceType; }
            set { _SliceType = value; }
        }

        /// <summary>
        /// Get or sets Order ID
        /// </summary>
        public int OrderID { get; set; }

        /// <summary>
        /// Get or Sets OrderSliceId
        /// </summary>
        public int OrderSliceId { get; set; }

        /// <summary>
        /// Get or Sets SliceName
        /// </summary>
        public string SliceName { get; set; }

        /// <summary>
        /// Get or Sets User Remarks
        /// </summary>
        public string UserRemarks { get; set; }

        /// <summary>
        /// Get or Sets LotSize
        /// </summary>
        public int LotSize { get; set; }

        public static string ProCli = "CLI";
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="BulkOrderView"/>
        /// </summary>
        /// <param name="grid">
        /// The grid.
        /// </param>
        /// <param name="contextMenu">
        /// The context menu strip.
        /// </param>
        /// <param name="dataSourceType">
        /// Type of the data source.
        /// </param>
        /// <param name="viewName">
        /// LookUp type
        /// </param>
        /// <param name="multipleRowSelection">
        /// A boolean value specifying multiple rows can be selected
        /// </param>        
        public BulkOrderView(IVirtualGrid grid, ContextMenuStrip contextMenu, string dataSourceType, string viewName, bool multipleRowSelection, Form form, EltaDor.Utility.Enums.Action action, BuyOrSellType buyOrSell, TradeOrderType tradeOrderType, object data)
            : base(grid, contextMenu, dataSourceType, viewName, multipleRowSelection)
        {
            // The form name steers later branches. Names starting with "Bulk" keep the BulkOrder
            // cache rows in step, and "BasketManagement" adds orders even when their rules fail.
            FormName = form.Name;
            // The data entry view is built from the same action, side, order type and data, so its
            // OrderTradingObject starts as the order handed in.
            _dataEntryView = new DataEntryView(form, action, buyOrSell, tradeOrderType, data);
            SetDataToBulkOrder(data);
            // Passes the view's column profile to the report cache's CreateBulkOrderCache. Only
            // this constructor does so.
            EltaDorApplication.ReportDataCache.CreateBulkOrderCache(ViewColumnProfile);
        }

        /// <summary>
        /// Raised at the end of each submit or slicing run with the final status. Plain bulk
        /// submits pass an empty string; slicing runs pass "End" or "Stop", and a POV run also
        /// passes "INPROCESS" when it starts.
        /// </summary>
        public event ResetSubmitButton ResetButton;

        /// <summary>
        /// Raised with the grid row count and slice type after a plan is built. A rule failure
        /// passes -99, and queuing a POV run passes 0 with "POV".
        /// </summary>
        public event SetSubmitButton ButtonEnableDisable;

        /// <summary>
        /// Raised once, with QtySlicing, after every planned slice row has been counted into the
        /// cache.
        /// </summary>
        public event UpdateProgressBar ProgressBar;

        public delegate void ResetSubmitButton(string status);

        public delegate void SetSubmitButton(int count, string sliceType);

        public delegate void UpdateProgressBar(int valu);

        /// <summary>
        /// Initializes a new instance of the <see cref="BulkOrderView"/> or BasketView
        /// </summary>
        /// <param name="grid">
        /// The grid.
        /// </param>
        /// <param name="contextMenu">
        /// The context menu strip.
        /// </param>
        /// <param name="dataSourceType">
        /// Type of the data source.
        /// </param>
        /// <param name="viewName">
        /// LookUp type
        /// </param>
        /// <param name="multipleRowSelection">
        /// A boolean value specifying multiple rows can be selected
        /// </param>
        /// <param name="form">
        /// Form Object
        /// </param>
        /// <param name="action">
        /// action can be buy or sell
        /// </param>
        /// <param name="buyOrSell">
        /// buyorsell value
        /// </param>
        /// <param name="tradeOrderType">
        /// trade order typr
        /// </param>
        /// <param name="data">
        /// object data contains a trading object
        /// </param>
        /// <param name="reportname">
        /// report name contain type of report
        /// </param>
        public BulkOrderView(IVirtualGrid grid, ContextMenuStrip contextMenu, string dataSourceType, string viewName, bool multipleRowSelection, Form form, EltaDor.Utility.Enums.Action action, BuyOrSellType buyOrSell, TradeOrderType tradeOrderType, object data, string reportname)
            : base(grid, contextMenu, dataSourceType, viewName, reportname, string.Empty, multipleRowSelection, null)
        {
            // Unlike the first constructor, this one gives the view's columns their order field
            // ids before the data is set, and does not set up the bulk-order cache.
            FormName = form.Name;
            _dataEntryView = new DataEntryView(form, action, buyOrSell, tradeOrderType, data);
            TakeOrderFieldIds();
            SetDataToBulkOrder(data);
        }

        /// <summary>
        /// Only wraps the base view. No data entry view is created, so methods that read
        /// TradeEntryView or _dataEntryView need one set through DataEntryView or
        /// ProcessedDataEntry first.
        /// </summary>
        public BulkOrderView(IVirtualGrid grid, ContextMenuStrip contextMenu, string dataSourceType, string viewName, string reportName, string filterCondition, bool multipleRowSelection)
            : base(grid, contextMenu, dataSourceType, viewName, reportName, filterCondition, multipleRowSelection, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BulkOrderView"/> for order slicing
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="contextMenu"></param>
        /// <param name="dataSourceType"></param>
        /// <param name="viewName"></param>
        /// <param name="multipleRowSelection"></param>
        /// <param name="form"></param>
        /// <param name="action"></param>
        /// <param name="buyOrSell"></param>
        /// <param name="tradeOrderType"></param>
        /// <param name="data"></param>
        /// <param name="reportName"></param>
        /// <param name="filter"></param>
        public BulkOrderView(IVirtualGrid grid, ContextMenuStrip contextMenu, string dataSourceType, string viewName, bool multipleRowSelection, Form form, EltaDor.Utility.Enums.Action action, BuyOrSellType buyOrSell, TradeOrderType tradeOrderType, object data, string reportName, string filter)
            : base(grid, contextMenu, dataSourceType, viewName, reportName, filter, multipleRowSelection)
        {
            // Only this constructor sets _form, which PrepareUpdate uses to run BindData on the UI
            // thread.
            _form = form;
            _filter = filter;
            // the orders of a view built for order slicing are cut into slices
            _isSlicing = true;
            _dataEntryView = new DataEntryView(form, action, buyOrSell, tradeOrderType, data);
            // Column ids must be taken before cache rows are built, because AddCompleted_DataRow
            // fills cells by those ids.
            TakeOrderFieldIds();
            // Passes the column profile to CreateSliceOrderCache, which sets up the ORDERSLICING
            // data the slicing methods read and write.
            EltaDorApplication.ReportDataCache.CreateSliceOrderCache(ViewColumnProfile);
            // A fresh entity holds the plan header that AddTradingObjectToGrid and
            // UpdateOrderSliceDal fill and save.
            if (_sliceEntry == null)
            {
                _sliceEntry = new OrderSliceEntity();
            }

            // The LTP table is loaded only when the data entry order is not already in slicing
            // mode.
            if (!TradeEntryView.OrderTradingObject.IsSlicing)
                EltaDor.Utility.LTPCache.GetLTPTable(string.Empty);

            if (this.OrderDictionary == null)
            {
                this.OrderDictionary = new ConcurrentDictionary<int, TradingObject>();
            }
            // BindData and OrderProcess_POV both lock on this object, and it is created only in
            // this constructor.
            LockObjectSlicing = new object();
        }
        #endregion

        /// <summary>
        /// The view's columns that name an order field (a key TradingObject.GetValue reads) take that field's id, from which
        /// AddCompleted_DataRow and AddCompleted fill their cells; the columns of a grid with no stored profile are numbered in order.
        /// </summary>
        private void TakeOrderFieldIds()
        {
            foreach (ColumnDefinition column in ViewColumnProfile.AvailableColumnList)
                foreach (ColumnDefinition field in EltaDorApplication.ColumnDefinitions)
                    if (field.Source == "TO" && field.Key.Equals(column.Key, StringComparison.OrdinalIgnoreCase))
                    {
                        column.ID = field.ID;
                        // The first order field with a matching key supplies the id; later
                        // definitions with the same key are ignored.
                        break;
                    }
        }

        /// <summary>
        /// get or sets trade view
        /// </summary>
        public DataEntryView TradeEntryView
        {
            get { return _dataEntryView; }
        }

        /// <summary>
        /// Sets data entry view
        /// </summary>
        public DataEntryView DataEntryView
        {
            set { _dataEntryView = value; }
        }

        /// <summary>
        /// Gets or sets IsOldCsvFormat
        /// </summary>
        public bool IsOldCsvFormat
        {
            get { return _IsOldCsvFormat; }
            set { _IsOldCsvFormat = value; }
        }

        /// <summary>
        /// Get or sets Bulk Order
        /// </summary>
        public Dictionary<int, object> dictionaryAllUploadedData = new Dictionary<int, object>();

        /// <summary>
        /// Last filter applied to the grid. The SetModify methods reapply it after replacing a row,
        /// so the view keeps its current slice or exchange selection.
        /// </summary>
        private string _filter = "ALL";
        /// <summary>
        /// Name of the owning form, compared by prefix to decide which cache table rows to update
        /// and which commands OrderStatus allows.
        /// </summary>
        private string FormName = string.Empty;
        private object _lock = new object();


        private string prev_ltt = "";
        private double prevLtp;
        private long prev_LtqValue = 0;
        bool IsFirst = true;
        /// <summary>
        /// End of the current POV volume window. OrderProcess_POV sets it to StartTime plus
        /// TimeInterval, and BindData moves it forward one interval each time a window closes.
        /// </summary>
        private DateTime ProcessTimeStart;

        /// <summary>
        /// The volume window being collected: key 1 holds the first TTQ seen in it and key 2 the
        /// latest one.
        /// </summary>
        private Dictionary<int, long> dicpacket = new Dictionary<int, long>();

        /// <summary>
        /// Guards dicpacket and FeedpacketQueue, which BindData fills on the UI thread and
        /// OrderProcess_POV drains on a pool thread.
        /// </summary>
        private object LockObjectSlicing;

        /// <summary>
        /// Closed volume windows waiting for OrderProcess_POV, oldest first. Each entry is a copy
        /// taken when its window ended.
        /// </summary>
        private ConcurrentQueue<Dictionary<int, long>> FeedpacketQueue = new ConcurrentQueue<Dictionary<int, long>>();

        /// <summary>
        /// Parallel order process
        /// </summary>
        private void ParallelOrderProcess()
        {
            // Reads the ORDERSLICING rows of the grid. The first row supplies the plan's exchange,
            // scrip, quantities, currency and OrderSliceId.
            var dtrows = GetQuotePacketData("ORDERSLICING");
            DataRow trow = null;
            int totalSlicing = 0;
            string orginalSeqNo = "";


            if (dtrows != null && dtrows.Count > 0)
            {
                trow = dtrows[0] as DataRow;
                // Puts the data entry order into slicing mode for the run; the closing block turns
                // it off again.
                TradeEntryView.OrderTradingObject.IsSlicing = true;
                // RemainingHeldQty starts from the plan's SlicingQuantity, or from the row count
                // when that is blank, and is capped at QtySlicing. For example, "1200" with
                // QtySlicing 1000 gives 1000.
                string strList = Convert.ToString(trow["SlicingQuantity"]);
                if (!string.IsNullOrEmpty(strList))
                    RemainingHeldQty = Convert.ToInt32(strList);
                else
                    RemainingHeldQty = dtrows.Count;

                if (RemainingHeldQty > QtySlicing)
                {
                    RemainingHeldQty = QtySlicing;
                }
                try
                {
                    // Looks up the scrip to get its DFCSCRIPCODE token. AddScrip then registers
                    // that token with market depth and the watch so this view receives quote
                    // packets for it.
                    ExternalFields obj = LookUpService.GetLookUpValue(Convert.ToString(trow["Exchange"]), Convert.ToString(trow["Kcode"]), Convert.ToString(trow["Ksymbol"]), null, true);
                    string buyselltype = obj.GetFieldValue("DFCSCRIPCODE").ToString();
                    orginalSeqNo = Convert.ToString(trow["SequenceNO"]);
                    string curr = Convert.ToString(trow["CURRENCY"]);
                    this.AddScrip(Convert.ToString(trow["Exchange"]), buyselltype, Convert.ToString(trow["Kcode"]), Convert.ToString(trow["Ksymbol"]), Convert.ToString(trow["KScripName"]), "");
                    // Saves the plan as Started before any slice is placed, so the SliceOrder
                    // table shows the run in progress.
                    UpdateOrderSliceDal("Manual", "Started", false, RemainingHeldQty, trow);
                    // object1 is created per call, so the lock below only orders this loop's own
                    // iterations; another run uses its own object.
                    var object1 = new object();
                    foreach (DataRow dr in dtrows)
                    {
                        bool lockTaken = false;
                        try
                        {
                            Monitor.Enter(object1, ref lockTaken);
                            var row = dr;
                            // Only rows that have a template in OrderDictionary are placed; others
                            // pass straight to the short sleep and the End check.
                            if (OrderDictionary != null && OrderDictionary.ContainsKey(Convert.ToInt32(row["SequenceNo"])))
                            {
                                TradingObject oriTObj = null;
                                OrderDictionary.TryGetValue(Convert.ToInt32(row["SequenceNo"]), out oriTObj);
                                if (oriTObj == null)
                                    continue;
                                // Each slice is a clone, so the shared template is never changed.
                                // The clone takes the row's SequenceNo and the SLICEORDER marker.
                                var sliceOrder = (TradingObject)oriTObj.Clone();
                                sliceOrder.SetValue(TradingObject.COLUMNDEFID_BULK_SEQUENCENO, Convert.ToString(row["SequenceNo"]));
                                sliceOrder.SetValue(TradingObject.COLUMNDEFID_SLICE_IDENTIFIER, "SLICEORDER");
                                orginalSeqNo = sliceOrder.GetValue(TradingObject.COLUMNDEFID_BULK_SEQUENCENO).ToString();


                                // Stop check. When this plan's OrderSliceId is no longer a key in
                                // DicProcessRunningSlice, the view unregisters from the watch and
                                // the loop ends before placing the row.
                                if (!EltaDorApplication.DicProcessRunningSlice.ContainsKey(Convert.ToInt32(trow["OrderSliceId"].ToString())))
                                {
                                    var exg = "";
                                    string symb = "";
                                    if (trow != null)
                                    {
                                        exg = Convert.ToString(trow["Exchange"]);
                                        symb = Convert.ToString(trow["Ksymbol"]);
                                        if (exg == "FONSE")
                                        {
                                            exg = "NSE";
                                        }
                                        if (exg == "NSE")
                                        {
                                            symb += "EQ";
                                        }
                                        EltaDorApplication.WatchController.RemoveView(this);
                                    }
                                    break;
                                }

                                // A template whose total quantity is zero or less is not placed
                                // and does not count toward totalSlicing.
                                if (Convert.ToInt32(sliceOrder.GetValue(TradingObject.COLUMNDEFID_TRADE_TOTALQTY).ToString()) > 0)
                                {
                                    sliceOrder.SetValue(TradingObject.COLUMNDEFID_SLICE_TYPE, "Manual");
                                    // For currencies other than DEALER_SLICING, field 624 is set
                                    // to "Slicing_Manual"; DEALER_SLICING orders keep their value.
                                    if (curr.ToUpper() != "DEALER_SLICING")
                                    {
                                        sliceOrder.SetValue(624, "Slicing_Manual");
                                    }
                                    Thread.Sleep(1);
                                    // The remark is the user's text, or "OrderSlicing_" plus
                                    // SliceName when none was given.
                                    sliceOrder.SetValue(TradingObject.COLUMNDEFID_TRADE_USERREMARK, string.IsNullOrEmpty(this.UserRemarks) ? "OrderSlicing_" + SliceName : this.UserRemarks);
                                    sliceOrder.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_SLICEORDERID, Convert.ToString(OrderSliceId));
                                    // The slice's own row, tagged with OrderSliceID, goes into
                                    // ORDERSLICING before the order is placed. The original row is
                                    // then marked Submitted.
                                    var datRow = AddCompleted_DataRow(sliceOrder);
                                    datRow["OrderSliceID"] = OrderSliceId;
                                    EltaDorApplication.ReportDataCache.InsertUpdateRow("ORDERSLICING", datRow, UpdateType.RowInsert);

                                    EltaDorApplication.TradeController.PlaceOrder(sliceOrder, this);
                                    EltaDorApplication.ReportDataCache.UpdateCacheTable("SequenceNO", orginalSeqNo.ToString(), "SliceStatus", "Submitted", "ORDERSLICING");
                                    Interlocked.Increment(ref totalSlicing);
                                    // Keeps the grid filtered to this plan's rows as new slice
                                    // rows arrive.
                                    ChangeFilter("OrderSliceId=" + this._sliceEntry.OrderSliceID);
                                }
                            }
                            Thread.Sleep(2);
                        }
                        finally
                        {
                            // Ensure that the lock is released.
                            if (lockTaken)
                                Monitor.Exit(object1);
                        }
                        // When every row has been placed the run becomes End. A skipped row keeps
                        // totalSlicing below the row count, so Status keeps its previous value.
                        if (dtrows.Count == totalSlicing)
                        {
                            Status = "End";
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Logs the message, the stack trace and the first frame's line number. An
                    // error ends the remaining slices, but the closing block below still runs.
                    var st = new StackTrace(exception, true);
                    var frame = st.GetFrame(0);
                    var line = frame.GetFileLineNumber();
                    ErrorLogger.Errorlog("ParallelOrderProcess() :: " + (exception.Message) + ", StackTrace :: " + (exception.StackTrace) + ", Exception Line:: " + Convert.ToString(line));
                }
            }

            // The closing block runs only when a ResetButton handler is attached, so without one
            // no final state is saved and the slicing mode is left on.
            if (ResetButton != null)
            {
                int totalOrderQty = 0;
                TradeEntryView.OrderTradingObject.IsSlicing = false;
                // A run that never reached End is treated as stopped.
                if (string.IsNullOrEmpty(Status))
                {
                    Status = "Stop";
                }

                if (trow != null && !string.IsNullOrEmpty(Convert.ToString(trow["TotalQuantity"])))
                {
                    totalOrderQty = Convert.ToInt32(trow["TotalQuantity"]);
                }

                // An End run holds nothing. Otherwise the held quantity is the larger of
                // TotalQuantity and RemainingHeldQty, minus what was placed. For example, 1000
                // held with TotalQuantity 100 and 4 slices of 100 leaves 1000 - 400 = 600.
                if (Status.Trim().ToUpper() == "END")
                {
                    RemainingHeldQty = 0;
                }
                else
                {
                    if (totalOrderQty > 0 && totalOrderQty > RemainingHeldQty)
                    {
                        RemainingHeldQty = totalOrderQty;
                    }

                    RemainingHeldQty = RemainingHeldQty - (totalSlicing * QtyPerSlicing);
                }

                // Held quantity never goes below zero.
                if (RemainingHeldQty < 0)
                    RemainingHeldQty = 0;

                if (Status.ToUpper() == "END")
                {
                    // An End run is saved as End when nothing is left or more than one slice's
                    // worth remains. Otherwise it is saved as Stop: with QtyPerSlicing 100, a
                    // remainder of 50 saves Stop and a remainder of 300 saves End.
                    if (RemainingHeldQty == 0 || RemainingHeldQty > QtyPerSlicing)
                    {
                        UpdateOrderSliceDal("Manual", "End", true, RemainingHeldQty, trow);
                        Status = "End";
                    }
                    else
                    {
                        UpdateOrderSliceDal("Manual", "Stop", true, RemainingHeldQty, trow);
                        Status = "Stop";
                    }
                }
                else
                {
                    UpdateOrderSliceDal("Manual", "Stop", true, RemainingHeldQty, trow);
                    Status = "Stop";
                }
                // Passes the original SequenceNo to Update_OIBookSlicingMode, which removes that
                // key from DicProcessRunningSlice.
                if (!string.IsNullOrEmpty(orginalSeqNo))
                    this.Update_OIBookSlicingMode(System.Convert.ToInt32(orginalSeqNo), "Stop");
                // Recomputed after the database write, so only later readers of RemainingHeldQty
                // see this value.
                if (Status.Trim().ToUpper() == "END" && totalOrderQty > 0 && totalOrderQty != (totalSlicing * QtyPerSlicing))
                {
                    RemainingHeldQty = totalOrderQty - (totalSlicing * QtyPerSlicing);
                }

                // For an End run, the SliceOrder row is marked Completed = 1 when QtySlicing
                // equals slices placed times QtyPerSlicing (for example 1000 = 10 × 100);
                // otherwise it is marked Partial Complete with Completed = 0. Database errors here
                // are ignored.
                if (Status.ToUpper().Equals("END"))
                {
                    try
                    {
                        string slicingStatus = "Completed";
                        using (OrderSliceDAL orderslice = new OrderSliceDAL())
                        {
                            if ((this._qtySlicing - totalSlicing * QtyPerSlicing).Equals(0))
                            {
                                orderslice.UpdateTabledata("Update sliceorder set SlicingStatus= '" + slicingStatus + "', Completed = " + 1 + " where OrderSliceId = " + Convert.ToInt32(trow["OrderSliceId"].ToString()));
                            }
                            else
                            {
                                if (Status.ToUpper().Equals("END"))
                                    slicingStatus = "Partial Complete";
                                else
                                    slicingStatus = "Stoped";

                                orderslice.UpdateTabledata("Update sliceorder set SlicingStatus= '" + slicingStatus + "', Completed = " + 0 + " where OrderSliceId = " + Convert.ToInt32(trow["OrderSliceId"].ToString()));
                            }
                        }
                    }
                    catch { }
                }
                // Reports the final status to the form.
                ResetButton(Status);
            }
        }
        
        public void SubmitAll()
        {
            // Picks the run for SliceType, compared case-insensitively. POV plans are started
            // through SubmitPOV instead.
            if (SliceType.ToUpper().Equals("MANUAL"))
            {
                // Manual runs go to a thread-pool thread through the delegate's BeginInvoke, so
                // the caller returns at once.
                System.Action TempProcess = () =>
                    {
                        this.ParallelOrderProcess();
                    };
                TempProcess.BeginInvoke(null, null);
            }
            else if (SliceType.ToUpper().Equals("TIMER"))
            {
                // A timer plan starts only while StartTime is still ahead; at or after StartTime
                // this call does nothing.
                if (DateTime.Now < StartTime)
                {
                    AsyncSubmitHandler handler = AsycTimerSubmitAll;
                    handler.BeginInvoke(null, null);
                }
            }
            else
            {
                // Any other slice type submits the grid's bulk orders on the calling thread.
                AsycSubmitAll();
            }
        }


        public void AsycTimerSubmitAll()
        {
            // Timer runs read the same ORDERSLICING rows as manual runs. Each row's
            // SLICESCHEDULEDTIME travels with its order.
            ArrayList records = GetQuotePacketData("ORDERSLICING");
            int totalSlicing = 0;
            DataRow trow = null;
            string orginalSeqNo = "";            
            if (records != null && records.Count > 0)
            {
                trow = records[0] as DataRow;
                // Held quantity starts at the full QtySlicing.
                RemainingHeldQty = QtySlicing;
                this.UpdateOrderSliceDal("Timer", "Started", false, RemainingHeldQty, trow);
                orginalSeqNo = Convert.ToString(trow["SequenceNo"]);
                if (DateTime.Now < StartTime)
                {
                    // Seconds between now and StartTime by time of day only, since both sides are
                    // reparsed from "HH:mm:ss" onto today's date. For example, 09:14:30 to
                    // 09:15:00 gives 30 one-second waits.
                    TimeSpan result = DateTime.Parse(Convert.ToDateTime(DateTime.Now).ToString("HH:mm:ss")).Subtract(DateTime.Parse(Convert.ToDateTime(StartTime).ToString("HH:mm:ss"))).Duration();
                    var ResultTime = Convert.ToInt32(result.TotalSeconds);
                    for (int i = 0; ResultTime > i; i++)
                    {
                        // Stop check made every second while waiting for the start.
                        if (!EltaDorApplication.DicProcessRunningSlice.ContainsKey(Convert.ToInt32(trow["OrderSliceId"].ToString())))
                        {
                            var exg = "";
                            string symb = "";
                            if (trow != null)
                            {
                                exg = Convert.ToString(trow["Exchange"]);
                                symb = Convert.ToString(trow["Ksymbol"]);
                                if (exg == "FONSE")
                                {
                                    exg = "NSE";
                                }
                                if (exg == "NSE")
                                {
                                    symb += "EQ";
                                }
                                EltaDorApplication.WatchController.RemoveView(this);
                            }

                            //Update row
                            EltaDorApplication.ReportDataCache.UpdateCacheTable("SequenceNO", orginalSeqNo, "Status", "Submitted", "BulkOrder");
                            this.UpdateOrderSliceDal("Timer", "Stop", true, this.RemainingHeldQty, trow);
                            this.Status = "Stop";
                            break;
                        }
                        Thread.Sleep(1000);
                    }
                    // After a stop, the held quantity becomes the plan row's TotalQuantity.
                    if (Status.ToUpper() == "STOP" || Status.ToUpper() == "NOT STARTED")
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(trow["TotalQuantity"])))
                        {
                            RemainingHeldQty = Convert.ToInt32(trow["TotalQuantity"]);
                        }
                    }
                }


                ExternalFields obj = LookUpService.GetLookUpValue(Convert.ToString(trow["Exchange"]), Convert.ToString(trow["Kcode"]), Convert.ToString(trow["Ksymbol"]), null, true);
                string buyselltype = obj.GetFieldValue("DFCSCRIPCODE").ToString();
                string curr = Convert.ToString(trow["CURRENCY"]);

                // Number of rows to place. Reaching it ends the run with End.
                int totalCount = records.Count;
                var watch = new Stopwatch();

                // orderInterval starts at 1, so the first slice waits TimeInterval - 1 seconds;
                // after the reset to 0, later slices wait TimeInterval seconds. With 10 that is 9
                // s, then 10 s each.
                int orderInterval = 1;

                foreach (DataRow dr in records)
                {
                    try
                    {
                        TradingObject oriTObj = null;
                        // Rows without a template in OrderDictionary are skipped without waiting.
                        if (OrderDictionary != null && OrderDictionary.ContainsKey(Convert.ToInt32(dr["SequenceNo"])))
                        {
                             OrderDictionary.TryGetValue(Convert.ToInt32(dr["SequenceNo"]), out oriTObj);                            
                        }
                        if (oriTObj == null)
                            continue;

                        // A clone keeps the shared template unchanged while this slice gets its
                        // own sequence number, marker and scheduled time.
                        var sliceOrder = (TradingObject)oriTObj.Clone();

                        sliceOrder.IsSlicing = true;
                        sliceOrder.SetValue(TradingObject.COLUMNDEFID_BULK_SEQUENCENO, Convert.ToString(dr["SequenceNo"]));
                        sliceOrder.SetValue(TradingObject.COLUMNDEFID_SLICE_IDENTIFIER, "SLICEORDER");
                        sliceOrder.SetValue(TradingObject.COLUMNDEFID_SLICE_SCHEDULEDTIME, Convert.ToString(dr["SLICESCHEDULEDTIME"]));

                        int totalOpenQuantity = Convert.ToInt32(sliceOrder.GetValue(TradingObject.COLUMNDEFID_TRADE_TOTALQTY).ToString());
                        if (totalOpenQuantity > 0)
                        {
                            // The per-second wait between slices checks for a stop and for the end
                            // time on every tick.
                            if (TimeInterval > 0)
                            {
                                for (; orderInterval < TimeInterval; orderInterval++)
                                {
                                    if (!EltaDorApplication.DicProcessRunningSlice.ContainsKey(Convert.ToInt32(trow["OrderSliceId"].ToString())))
                                    {
                                        var exg = "";
                                        string symb = "";
                                        if (trow != null)
                                        {
                                            exg = Convert.ToString(trow["Exchange"]);
                                            symb = Convert.ToString(trow["Ksymbol"]);
                                            if (exg == "FONSE")
                                            {
                                                exg = "NSE";
                                            }
                                            if (exg == "NSE")
                                            {
                                                symb += "EQ";
                                            }
                                            EltaDorApplication.WatchController.RemoveView(this);
                                            DeregisteredMDepth(exg, symb);
                                        }
                                        this.Status = "Stop";
                                        break;
                                    }
                                    // Once the clock is more than five seconds past EndTime, the
                                    // run ends with End and no more slices are placed.
                                    if (EndTime.AddSeconds(5) < DateTime.Now)
                                    {
                                        this.Status = "End";
                                        break;
                                    }
                                    Thread.Sleep(1000);
                                }
                                watch.Start();
                                orderInterval = 0;
                            }

                            // A stop seen during the wait ends the loop before this slice is
                            // placed.
                            if (this.Status.ToUpper().Equals("STOP"))
                                break;

                            // orginalSeqNo follows the SequenceNo of the slice being placed, so
                            // the Submitted mark below lands on that slice's row.
                            if (string.IsNullOrEmpty(orginalSeqNo))
                            {
                                orginalSeqNo = sliceOrder.GetValue(TradingObject.COLUMNDEFID_BULK_SEQUENCENO).ToString();
                            }
                            else
                            {
                                if (!(Convert.ToInt32(orginalSeqNo).Equals(Convert.ToInt32(sliceOrder.GetValue(TradingObject.COLUMNDEFID_BULK_SEQUENCENO).ToString()))))
                                {
                                    orginalSeqNo = sliceOrder.GetValue(TradingObject.COLUMNDEFID_BULK_SEQUENCENO).ToString();
                                }
                            }

                            // For currencies other than DEALER_SLICING, field 624 is set to
                            // "Slicing_Timer".
                            if (curr.ToUpper() != "DEALER_SLICING")
                            {
                                sliceOrder.SetValue(624, "Slicing_Timer");
                            }
                            sliceOrder.SetValue(TradingObject.COLUMNDEFID_SLICE_TYPE, "Timer");
                            sliceOrder.SetValue(TradingObject.COLUMNDEFID_TRADE_USERREMARK, string.IsNullOrEmpty(this.UserRemarks) ? "OrderSlicing_" + SliceName : this.UserRemarks);
                            // The plan's OrderSliceId goes into the order's slice-order key.
                            sliceOrder.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_SLICEORDERID, Convert.ToString(trow["OrderSliceId"]));
                            EltaDorApplication.TradeController.PlaceOrder(sliceOrder, this);
                            EltaDorApplication.ReportDataCache.UpdateCacheTable("SequenceNO", orginalSeqNo.ToString(), "SliceStatus", "Submitted", "ORDERSLICING");

                            Interlocked.Increment(ref totalSlicing);
                            ChangeFilter("OrderSliceId=" + this._sliceEntry.OrderSliceID);
                        }

                        // End once every row has been placed; each placement counts one slice in
                        // totalSlicing.
                        if (totalCount == totalSlicing)
                        {
                            this.Status = "End";
                        }

                        if (this.Status.ToUpper().Equals("END"))
                        {
                            break;
                        }
                        watch.Stop();
                    }
                    catch (Exception exception)
                    {
                        // An error is logged and the loop moves on to the next row.
                        var st = new StackTrace(exception, true);
                        var frame = st.GetFrame(0);
                        var line = frame.GetFileLineNumber();
                        ErrorLogger.Errorlog("AsycSubmitAll() :: " + (exception.Message) + ", StackTrace :: " + (exception.StackTrace) + ", Exception Line:: " + Convert.ToString(line));
                    }
                }
            }
            // Closing block: runs only when a ResetButton handler is attached, and turns off
            // slicing mode on the data entry order.
            if (ResetButton != null)
            {
                TradeEntryView.OrderTradingObject.IsSlicing = false;
                int totalQuantity = 0;
                if (trow != null && !string.IsNullOrEmpty(Convert.ToString(trow["TotalQuantity"])))
                {
                    totalQuantity = Convert.ToInt32(trow["TotalQuantity"]);
                }
                // Held quantity drops by slices placed times QtyPerSlicing and is floored at 0.
                // For example, 1000 - 7 × 100 = 300.
                RemainingHeldQty = RemainingHeldQty - (totalSlicing * QtyPerSlicing);
                if (RemainingHeldQty < 0)
                    RemainingHeldQty = 0;

                // End and Stop are saved as they are. Any other status is saved as End when
                // nothing or more than one slice remains, and otherwise becomes Stop without a
                // database write.
                if (this.Status.ToUpper().Equals("END"))
                {
                    UpdateOrderSliceDal("Timer", "End", true, RemainingHeldQty, trow);
                    this.Status = "End";
                }
                else if (this.Status.ToUpper().Equals("STOP"))
                {
                    UpdateOrderSliceDal("Timer", "Stop", true, RemainingHeldQty, trow);
                    this.Status = "Stop";
                }
                else if (RemainingHeldQty > QtyPerSlicing || RemainingHeldQty == 0)
                {
                    UpdateOrderSliceDal("Timer", "End", true, RemainingHeldQty, trow);
                    this.Status = "End";
                }
                else
                {
                    this.Status = "Stop";
                }
                Thread.Sleep(500);
                // Recomputed from the row's TotalQuantity after the save, so only later readers of
                // RemainingHeldQty see it.
                if (totalQuantity > 0 && totalQuantity != (totalSlicing * QtyPerSlicing))
                {
                    RemainingHeldQty = totalQuantity - (totalSlicing * QtyPerSlicing);
                }
                // Same completion rule as the manual run: Completed only when QtySlicing equals
                // slices placed times QtyPerSlicing, else Partial Complete. Errors are ignored.
                if (Status.ToUpper().Equals("END"))
                {
                    try
                    {
                        string slicingStatus = "Completed";
                        using (OrderSliceDAL orderslice = new OrderSliceDAL())
                        {
                            if ((this._qtySlicing - totalSlicing * QtyPerSlicing).Equals(0))
                            {
                                orderslice.UpdateTabledata("Update sliceorder set SlicingStatus= '" + slicingStatus + "', Completed = " + 1 + " where OrderSliceId = " + Convert.ToInt32(trow["OrderSliceId"].ToString()));
                            }
                            else
                            {
                                if (Status.ToUpper().Equals("END"))
                                    slicingStatus = "Partial Complete";
                                else
                                    slicingStatus = "Stoped";

                                orderslice.UpdateTabledata("Update sliceorder set SlicingStatus= '" + slicingStatus + "', Completed = " + 0 + " where OrderSliceId = " + Convert.ToInt32(trow["OrderSliceId"].ToString()));
                            }
                        }
                    }
                    catch { }
                }
                ResetButton(Status);
            }
        }

        public void AsycSubmitAll()
        {
            // Works over every grid item from GetQuotePacketData, each cast to TradingObject. A
            // non-TradingObject item throws InvalidCastException.
            ArrayList collection = GetQuotePacketData();
            if (collection != null)
            {
                foreach (TradingObject bulkOrder in collection)
                {
                    // An order whose status and flag both read Submitted only triggers the
                    // broadcast message.
                    if (bulkOrder.GetValue(TradingObject.COLUMNDEFID_BULK_STATUS).ToString().ToUpper().Equals("SUBMITTED") && bulkOrder.GetValue(TradingObject.COLUMNDEFID_BULK_STATUSFLAG).ToString().ToUpper().Equals("SUBMITTED"))
                    {
                        EltaDorApplication.MainFormController.SetBroadcastMessage("Orders already submitted to exchange.");
                    }
                    else
                    {
                        // Only orders whose status and flag are both exactly Inprocess are checked
                        // and placed. The grid object itself is placed and then flagged Submitted,
                        // so a second run sees the changed flag.
                        if (bulkOrder.GetValue(TradingObject.COLUMNDEFID_BULK_STATUS).ToString().Equals(_statusInprocess) && bulkOrder.GetValue(TradingObject.COLUMNDEFID_BULK_STATUSFLAG).ToString().Equals(_statusInprocess))
                        {
                            if (RunRulesSuccessFully(bulkOrder))
                            {
                                EltaDorApplication.TradeController.PlaceOrder(bulkOrder, this);
                                bulkOrder.SetValue(TradingObject.COLUMNDEFID_BULK_STATUSFLAG, "Submitted");
                            }
                        }
                        // The grid is refreshed after every order, placed or not.
                        UpdateView(UpdateType.RowUpdate);
                        Thread.Sleep(1);
                    }
                }
            }
            // An empty status tells the form that a plain bulk submit finished.
            if (ResetButton != null)
            {
                ResetButton(string.Empty);
            }
        }

        /// <summary>
        /// Same as the parameterless version, for a list the caller gives. It also sets the order's
        /// status to Submitted and, for forms named "Bulk...", marks its BulkOrder cache row.
        /// </summary>
        public void AsycSubmitAll(ArrayList selectedTradeObj)
        {
            if (selectedTradeObj != null)
            {
                foreach (TradingObject bulkOrder in selectedTradeObj)
                {
                    if (bulkOrder.GetValue(TradingObject.COLUMNDEFID_BULK_STATUS).ToString().ToUpper().Equals("SUBMITTED") && bulkOrder.GetValue(TradingObject.COLUMNDEFID_BULK_STATUSFLAG).ToString().ToUpper().Equals("SUBMITTED"))
                    {
                        EltaDorApplication.MainFormController.SetBroadcastMessage("Orders already submitted to exchange.");
                    }
                    else
                    {
                        if (bulkOrder.GetValue(TradingObject.COLUMNDEFID_BULK_STATUS).ToString().Equals(_statusInprocess) && bulkOrder.GetValue(TradingObject.COLUMNDEFID_BULK_STATUSFLAG).ToString().Equals(_statusInprocess))
                        {
                            if (RunRulesSuccessFully(bulkOrder))
                            {
                                EltaDorApplication.TradeController.PlaceOrder(bulkOrder, this);
                                bulkOrder.SetValue(TradingObject.COLUMNDEFID_BULK_STATUSFLAG, "Submitted");
                                bulkOrder.SetValue(TradingObject.COLUMNDEFID_BULK_STATUS, "Submitted");
                                if (FormName.StartsWith("Bulk"))
                                {
                                    EltaDorApplication.ReportDataCache.UpdateCacheTable("SequenceNO", bulkOrder.GetValue(TradingObject.COLUMNDEFID_BULK_SEQUENCENO).ToString(), "Status", "Submitted", "BulkOrder");
                                }
                            }
                        }
                        UpdateView(UpdateType.RowUpdate);
                        Thread.Sleep(1);
                    }
                }
            }
            if (ResetButton != null)
            {
                ResetButton(string.Empty);
            }
        }

        /// <summary>
        /// Validate the row
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool ValidateRecord(TradingObject obj, int SequenceNo, bool RecordStatus)
        {
            if (obj != null)
            {
                try
                {
                    // A submitted order only raises a message; the method still returns true.
                    if (obj.GetValue(TradingObject.COLUMNDEFID_BULK_STATUS).ToString().ToUpper().Equals("SUBMITTED") && obj.GetValue(TradingObject.COLUMNDEFID_BULK_STATUSFLAG).ToString().ToUpper().Equals("SUBMITTED"))
                    {
                        EltaDorApplication.MainFormController.SetBroadcastMessage("Selected order already submitted to exchange.");
                    }
                    // RunRulesSuccessFully is reached only for Inprocess orders and marks the row
                    // itself on failure, after which the grid refreshes. Otherwise, a false
                    // RecordStatus marks the row Invalid with "Invalid Data".
                    if (obj.GetValue(TradingObject.COLUMNDEFID_BULK_STATUS).ToString().Equals(_statusInprocess) && obj.GetValue(TradingObject.COLUMNDEFID_BULK_STATUSFLAG).ToString().Equals(_statusInprocess) && !RunRulesSuccessFully(obj))
                    {
                        UpdateView(UpdateType.RowUpdate);
                    }
                    else if (!RecordStatus)
                    {
                        SetMessageToGridRecord(SequenceNo.ToString(), "Invalid Data");
                    }
                }
                catch
                {
                    // Any error while reading the order's fields gives false; a null order also
                    // gives false.
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// To Submit all the trading objects in the collection.
        /// </summary>
        public void Submit()
        {
            // Works on the selected items only. Each is expected to be a TradingObject.
            ArrayList collection = (ArrayList)GetSelectedItem();
            if (collection != null)
            {
                foreach (TradingObject bulkOrder in collection)
                {
                    if (bulkOrder.GetValue(TradingObject.COLUMNDEFID_BULK_STATUS).ToString().ToUpper().Equals("SUBMITTED") && bulkOrder.GetValue(TradingObject.COLUMNDEFID_BULK_STATUSFLAG).ToString().ToUpper().Equals("SUBMITTED"))
                    {
                        EltaDorApplication.MainFormController.SetBroadcastMessage("Selected order already submitted to exchange.");
                    }
                    if (bulkOrder.GetValue(TradingObject.COLUMNDEFID_BULK_STATUS).ToString().Equals(_statusInprocess) && bulkOrder.GetValue(TradingObject.COLUMNDEFID_BULK_STATUSFLAG).ToString().Equals(_statusInprocess))
                    {
                        // A selected order that is Inprocess in both fields and passes its rules
                        // is placed as a clone, and the grid original is flagged Submitted.
                        if (RunRulesSuccessFully(bulkOrder))
                        {
                            EltaDorApplication.TradeController.PlaceOrder(bulkOrder.Clone() as TradingObject, this);
                            bulkOrder.SetValue(TradingObject.COLUMNDEFID_BULK_STATUSFLAG, "Submitted");
                        }
                    }
                    UpdateView(UpdateType.RowUpdate);
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// Validate the row
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool Submit(TradingObject obj, string Status, int SequenceNo)
        {
            if (obj != null)
            {
                try
                {
                    // Status is the caller's value, not the order's. "SUBMITTED" in any casing
                    // only broadcasts a message.
                    if (Status.ToUpper().Equals("SUBMITTED"))
                    {
                        EltaDorApplication.MainFormController.SetBroadcastMessage("Selected order already submitted to exchange.");
                    }
                    // Inprocess in any casing places a clone without running the rules here. Forms
                    // named Bulk or one of the two square-off names also mark their BulkOrder
                    // cache row Submitted.
                    if (Status.ToString().ToUpper().Equals(_statusInprocess.ToUpper()))
                    {
                        EltaDorApplication.TradeController.PlaceOrder(obj.Clone() as TradingObject, this);
                        if (FormName.StartsWith("Bulk") ||
                            FormName.StartsWith("Square Off All From DPHReport") ||
                            FormName.StartsWith("Square Off and Cancel Pending Order"))
                        {
                            EltaDorApplication.ReportDataCache.UpdateCacheTable("SequenceNO", SequenceNo.ToString(), "Status", "Submitted", "BulkOrder");
                        }
                    }
                    Thread.Sleep(1);
                }
                catch
                {
                    // Any error gives false; a null order gives false without placing anything.
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// To Submit all the trading objects in the collection.
        /// </summary>
        public void Submit(TradingObject[] tradingobject)
        {
            if (tradingobject != null)
            {
                for (int i = 0; i < tradingobject.Length; i++)
                {
                    // Works on fields 822 and 2003. Both reading Submitted only broadcasts a
                    // message. Both exactly Inprocess runs the rules and places a clone, after
                    // which field 2003 is set to Submitted.
                    if (tradingobject[i].GetValue(822).ToString().ToUpper().Equals("SUBMITTED") && tradingobject[i].GetValue(2003).ToString().ToUpper().Equals("SUBMITTED"))
                    {
                        EltaDorApplication.MainFormController.SetBroadcastMessage("Selected order already submitted to exchange.");
                    }
                    if (tradingobject[i].GetValue(822).ToString().Equals(_statusInprocess) && tradingobject[i].GetValue(2003).ToString().Equals(_statusInprocess))
                    {
                        if (RunRulesSuccessFully(tradingobject[i]))
                        {
                            EltaDorApplication.TradeController.PlaceOrder(tradingobject[i].Clone() as TradingObject, this);
                            tradingobject[i].SetValue(2003, "Submitted");
                        }
                    }
                    UpdateView(UpdateType.RowUpdate);
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// To Copy TradingOjects.
        /// </summary>
        public void CopyTradingObject()
        {
            ArrayList collection = (ArrayList)GetSelectedItem();
            if (collection != null)
            {
                foreach (TradingObject bulkOrder in collection)
                {
                    // The selected original is set to Inprocess first, so the clone added as a new
                    // row starts Inprocess too.
                    bulkOrder.SetValue(TradingObject.COLUMNDEFID_BULK_STATUS, _statusInprocess);
                    AddCompleted(bulkOrder.Clone());
                }
            }
        }

        public string AddBasketTradingObjectToGrid()
        {
            try
            {
                if (_dataEntryView.OrderTradingObject != null)
                {
                    // Adds a clone of the data entry order without running its rules. Errors show
                    // a warning box, and the method always returns an empty string.
                    AddCompleted(_dataEntryView.OrderTradingObject.Clone());
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return "";
        }

        public DataRow GetSelectedBulkOrder()
        {
            // Returns the first selected item as a DataRow, or null when it is not one or reading
            // it fails. No selection at all makes the Count check throw before the try.
            ArrayList collection = GetSelectedItem() as ArrayList;
            ArrayList collection1 = null;
            DataRow drow = null;
            if (collection.Count > 0 && collection != null)
            {
                try
                {
                    Type t = collection.GetType();
                    if (t.Name == "ArrayList" && collection != null)
                    {
                        collection1 = collection;
                        if (collection1 != null && collection1.Count > 0)
                        {
                            drow = collection1[0] as DataRow;
                        }
                    }
                }
                catch
                {
                    drow = null;
                }
            }
            return drow;
        }

        public DataRow AddTradingObjectToGridBulk()
        {
            try
            {
                if (_dataEntryView.OrderTradingObject != null)
                {
                    // RunRules returns an empty string on success and "fieldId~message" on
                    // failure. The id picks the field to focus and the text is shown.
                    string ret = _dataEntryView.OrderTradingObject.RunRules();
                    string[] tobj = ret.Split('~');
                    // BasketManagement adds the order even when its rules fail.
                    if (string.IsNullOrEmpty(ret) || FormName.Equals("BasketManagement"))
                    {
                        // The live OrderTradingObject is added, not a clone. Then ORGQTY is
                        // cleared and focused for the next entry.
                        DataRow dr = AddCompleted(_dataEntryView.OrderTradingObject);
                        this._dataEntryView.Clear((int)Fields.ORGQTY);
                        this._dataEntryView.SetFocus((int)Fields.ORGQTY);
                        return dr;
                    }
                    else
                    {
                        MessageBox.Show(tobj[1], "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this._dataEntryView.SetFocus(Int32.Parse(tobj[0]));
                        return null;
                    }
                }
            }
            catch
            {

            }
            // Null when there is no data entry order, when the rules fail, or on any error.
            return null;
        }


        public string AddTradingObjectToGrid()
        {
            // Builds a slice plan from the data entry order: runs the rules, saves the SliceOrder
            // header, then creates one ORDERSLICING row per slice (a single row for POV), each
            // backed by the same template in OrderDictionary. Returns "" on success or when there
            // is nothing to do, the exception message on an error, or the rule's message on a rule
            // failure.
            if (_dataEntryView.OrderTradingObject != null)
            {
                string message = string.Empty;
                string ret = _dataEntryView.OrderTradingObject.RunRules();
                string[] tobj = ret.Split('~');
                string orderSliceid = string.Empty;
                if (string.IsNullOrEmpty(ret))
                {
                    // Nothing is built unless the view is slicing and QtySlicing is positive.
                    if (IsSlicing && QtySlicing > 0)
                    {
                        var sliceid = 0;
                        string Scrip = string.Empty;
                        // Field 3174 is kept as orderSliceid. When positive, the ORDERSLICING row
                        // with that SequenceNo in this plan is removed before the new rows go in.
                        orderSliceid = Convert.ToString(_dataEntryView.GetValue(3174));
                        message = this.SliceType;
                        // Manual plans save empty start and end times; other types save the times
                        // of day as HH:mm:ss.
                        if (this.SliceType != "Manual")
                        {
                            this._sliceEntry.StartTime = this.StartTime.ToString("HH:mm:ss");
                        }
                        else
                        {
                            this._sliceEntry.StartTime = "";
                        }
                        if (this.SliceType != "Manual")
                        {
                            this._sliceEntry.EndTime = this.EndTime.ToString("HH:mm:ss");
                        }
                        else
                        {
                            this._sliceEntry.EndTime = "";
                        }
                        if (QtySlicing == 0)
                        {
                            QtySlicing = Convert.ToInt32(_dataEntryView.GetValue(169));
                        }
                        // The saved total adds ExecutedQty to QtySlicing; for example, 800 still
                        // to slice plus 200 executed gives 1000.
                        this._sliceEntry.TotalSlicingQty = this.QtySlicing + ExecutedQty;
                        this._sliceEntry.QtyPerSlice = this.QtyPerSlicing;
                        this._sliceEntry.SlicingType = SliceType;
                        this._sliceEntry.SlicingStatus = "Not Started";
                        this._sliceEntry.RejectedQty = 0;
                        this._sliceEntry.SlicingDate = DateTime.Now.ToString("dd/MM/yyyy");
                        // A manual plan's remaining quantity comes from field 169; other types use
                        // QtySlicing.
                        if (SliceType == "Manual")
                        {
                            this._sliceEntry.RemainingSliceQty = Convert.ToInt32(this._dataEntryView.GetValue(169));
                        }
                        else
                        {
                            _sliceEntry.RemainingSliceQty = this.QtySlicing;
                        }
                        this._sliceEntry.Completed = false;
                        this._sliceEntry.SlicingHeldQty = 0;
                        this._sliceEntry.Exchange = Convert.ToString(_dataEntryView.GetValue(164));
                        this._sliceEntry.ScripCode = Convert.ToString(_dataEntryView.GetValue(166));
                        this._sliceEntry.Symbol = Convert.ToString(_dataEntryView.GetValue(167));
                        this._sliceEntry.TradingAccount = Convert.ToString(_dataEntryView.GetValue(177));
                        this._sliceEntry.Price = Convert.ToString(_dataEntryView.GetValue(170));
                        this._sliceEntry.ProCli = Convert.ToString(_dataEntryView.GetValue(172));
                        this._sliceEntry.BuySellIndicator = Convert.ToString(_dataEntryView.GetValue(322));
                        this._sliceEntry.ClientCode = Convert.ToString(_dataEntryView.GetValue(174));
                        this._sliceEntry.TriggerPrice = Convert.ToString(_dataEntryView.GetValue(181));
                        this._sliceEntry.ExpiryDate = Convert.ToString(_dataEntryView.GetValue(383));
                        this._sliceEntry.StrikePrice = Convert.ToString(_dataEntryView.GetValue(384));
                        this._sliceEntry.OptionType = Convert.ToString(_dataEntryView.GetValue(385));
                        this._sliceEntry.Scrip = Convert.ToString(_dataEntryView.GetValue(662));
                        this._sliceEntry.ProductType = Convert.ToString(_dataEntryView.GetValue(620));
                        this._sliceEntry.OrderType = Convert.ToString(_dataEntryView.GetValue(626));
                        this._sliceEntry.TermValidity = Convert.ToString(_dataEntryView.GetValue(324));
                        this._sliceEntry.SliceName = this.SliceName;

                        // A new plan gets max(OrderSliceId) + 1 from SliceOrder, for example 41
                        // after 40. A nonzero OrderSliceId is reused, so saving updates that plan
                        // instead of adding one.
                        if (OrderSliceId.Equals(0))
                        {
                            using (OrderSliceDAL sliceEntryDal = new OrderSliceDAL())
                            {
                                sliceid = sliceEntryDal.GetOrderSliceId("Select max(OrderSliceId) AS OrderSliceId from SliceOrder");
                            }
                            sliceid++;
                        }
                        else
                        {
                            sliceid = OrderSliceId;
                        }

                        // Both the entity and the OrderSliceId property take the id, which the
                        // grid filters, the slice rows and the slicing loops use.
                        _sliceEntry.OrderSliceID = sliceid.ToString();
                        OrderSliceId = sliceid;
                        using (OrderSliceDAL sliceEntryDal = new OrderSliceDAL())
                        {
                            sliceEntryDal.InsertUpdateSliceOrder(_sliceEntry);
                        }

                        // An existing dictionary is replaced by an empty one, so templates from an
                        // earlier plan do not stay under old sequence numbers.
                        if (OrderDictionary != null)
                        {
                            OrderDictionary = new ConcurrentDictionary<int, TradingObject>();
                        }
                        try
                        {
                            string intervalValhrs = "00";
                            string intervalValmins = "00";
                            string intervalValsecs = "00";


                            // Splits TimeInterval seconds into hours, minutes and seconds. For
                            // example, 3725 gives 1 hour (3725 / 3600 floored), 125 seconds left,
                            // then 2 minutes and 5 seconds, stored as "01", "02" and "05".
                            if (Convert.ToInt32(this.TimeInterval) > 0)
                            {
                                decimal hours = 0;
                                decimal timeinterval = Convert.ToInt64(this.TimeInterval);
                                decimal HH = (timeinterval / (60 * 60));
                                hours = Math.Floor(HH);
                                decimal MM = 0;
                                if (hours > 0)
                                {
                                    timeinterval = timeinterval - (hours * (60 * 60));
                                    MM = (timeinterval / 60);
                                }
                                else
                                {
                                    MM = (timeinterval / 60);

                                }
                                decimal minutes = 0;
                                minutes = Math.Floor(MM);
                                decimal SS = 0;
                                if (minutes > 0)
                                {
                                    timeinterval = timeinterval - (minutes * 60);
                                    SS = timeinterval;
                                }
                                else
                                {
                                    SS = timeinterval;
                                }
                                decimal seconds = 0;
                                seconds = Math.Floor(SS);

                                if (hours > 0)
                                {
                                    intervalValhrs = hours.ToString("00");
                                }
                                if (minutes > 0)
                                {
                                    intervalValmins = minutes.ToString("00");
                                }
                                if (seconds > 0)
                                {
                                    intervalValsecs = seconds.ToString("00");
                                }
                            }

                            double intervalHH = 0;
                            double intervalmm = 0;
                            double intervalss = 0;

                            // Turns the parts back into numbers; a zero part stays 0 and is not
                            // added to the schedule below.
                            if (Convert.ToInt32(intervalValhrs) > 0)
                            {
                                intervalHH = Convert.ToDouble(intervalValhrs);
                            }
                            if (Convert.ToInt32(intervalValmins) > 0)
                            {
                                intervalmm = Convert.ToDouble(intervalValmins);
                            }

                            if (Convert.ToInt32(intervalValsecs) > 0)
                            {
                                intervalss = Convert.ToDouble(intervalValsecs);
                            }

                            // The template is a clone, so later edits in the data entry view do
                            // not reach the planned slices.
                            TradingObject _tradObject = _dataEntryView.OrderTradingObject.Clone() as TradingObject;
                            // A DEALERSLICING order is given the BUY action in its template.
                            if (!string.IsNullOrEmpty(Convert.ToString(_tradObject.GetValue(TradingObject.COLUMNDEFID_ORDERTYPE))) && _tradObject.GetValue(TradingObject.COLUMNDEFID_ORDERTYPE).ToString() == "DEALERSLICING")
                                _tradObject.SetValue(TradingObject.COLUMNDEFID_TRADE_ACTION, EltaDor.Utility.Enums.Action.BUY.ToString());

                            _tradObject.SetValue(TradingObject.COLUMNDEFID_SLICE_Process, "");//When Slicing is Done to the Processed Order
                            // Every slice carries QtyPerSlicing as its quantity and starts with
                            // slice status Inprocess.
                            _tradObject.SetValue(TradingObject.COLUMNDEFID_TRADE_TOTALQTY, QtyPerSlicing);
                            _tradObject.SetValue(TradingObject.COLUMNDEFID_SLICE_STATUS, _statusInprocess);


                            if (!string.IsNullOrEmpty(orderSliceid) && Convert.ToInt32(orderSliceid) > 0)
                            {
                                EltaDorApplication.ReportDataCache.RemoveRow("ORDERSLICING",
                                                                             "SequenceNo",
                                                                             orderSliceid + " AND OrderSliceId = " + OrderSliceId);
                            }
                            //fill slicing related cachetable
                            DataRow drow = AddCompleted_DataRow(_tradObject);

                            drow["TotalQuantity"] = Convert.ToString(QtyPerSlicing);
                            // Timer and POV rows keep start, end and interval; manual rows leave
                            // them blank.
                            if (this.SliceType.ToUpper() != "MANUAL")
                            {
                                drow["SliceStartTime"] = StartTime.ToString("HH:mm:ss");
                                drow["SliceEndTime"] = EndTime.ToString("HH:mm:ss");
                                drow["SliceIntervalTime"] = Convert.ToString(TimeInterval);
                            }
                            else
                            {
                                drow["SliceStartTime"] = "";
                                drow["SliceEndTime"] = "";
                                drow["SliceIntervalTime"] = "";
                                drow["SliceType"] = Convert.ToString(SliceType);
                            }

                            // A POV row keeps block volume and percentage with no per-slice
                            // quantity or count, since POV sizes its orders from traded volume.
                            // Other types keep QtyPerSlicing and SlicingQty.
                            if (this.SliceType.ToUpper() == "POV")
                            {
                                drow["BlockVolume"] = Convert.ToString(this.BlockValue);
                                drow["VolumePercentage"] = Convert.ToString(this.Percentage);
                                drow["QuantityPerSlice"] = 0;
                                drow["NumberOfSlice"] = "";
                                drow["SliceType"] = "POV";
                            }
                            else
                            {
                                drow["QuantityPerSlice"] = Convert.ToInt32(QtyPerSlicing);
                                drow["NumberOfSlice"] = Convert.ToString(this.SlicingQty);
                                drow["SliceType"] = Convert.ToString(SliceType);
                            }
                            drow["SlicingQuantity"] = Convert.ToString(this.QtySlicing);
                            // The ProductType column is filled from the template's trading account
                            // field.
                            drow["ProductType"] = Convert.ToString(_tradObject.GetValue(TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT));
                            drow["OrderSliceId"] = _sliceEntry.OrderSliceID;
                            // Sequence numbers continue after the highest SequenceNo already in
                            // ORDERSLICING; for example, a maximum of 12 gives slices 13, 14 and
                            // so on, and an empty table starts at 1.
                            DataTable dtRows = EltaDorApplication.ReportDataCache.GetDataTable("ORDERSLICING");
                            var sequence = 0;
                            if (dtRows.Rows.Count > 0)
                            {
                                sequence = Convert.ToInt32(dtRows.Compute("MAX([SequenceNo])", ""));
                            }
                            var seqNumber = sequence;

                            var progressvalue = 0;

                            Scrip = _tradObject.GetValue(TradingObject.COLUMNDEFID_TRADE_SCRIP).ToString();
                            if (!SliceType.Equals("POV"))
                            {
                                DateTime sliceScheduletime = StartTime;
                                var syncParallel = new object();
                                // Parallel.For runs the iterations on pool threads, but the lock
                                // makes each iteration run whole. Sequence numbers therefore stay
                                // consecutive and each scheduled time is one interval after the
                                // previous one, whatever order the iterations take.
                                System.Threading.Tasks.Parallel.For(0, SlicingQty, i =>
                                    {
                                        lock (syncParallel)
                                        {
                                            drow["SequenceNo"] = sequence = sequence + 1;
                                            // Timer slices are spaced by the interval parts from
                                            // StartTime. With StartTime 09:15:00 and parts of 1 h
                                            // 2 m 5 s, the first slice is scheduled at 10:17:05
                                            // and the second at 11:19:10.
                                            if (this.SliceType.ToUpper() == "TIMER")
                                            {
                                                if (Convert.ToInt32(this.TimeInterval) > 0)
                                                {
                                                    if (intervalHH > 0)
                                                    {
                                                        sliceScheduletime = sliceScheduletime.AddHours(intervalHH);
                                                    }
                                                    if (intervalmm > 0)
                                                    {
                                                        sliceScheduletime = sliceScheduletime.AddMinutes(intervalmm);
                                                    }
                                                    if (intervalss > 0)
                                                    {
                                                        sliceScheduletime = sliceScheduletime.AddSeconds(intervalss);
                                                    }
                                                    drow["SLICESCHEDULEDTIME"] = sliceScheduletime.ToString("HH:mm:ss");
                                                }
                                            }

                                            // The row goes into the cache, its sequence number
                                            // into OrderDictionary, and the detail into the
                                            // database; database errors are ignored.
                                            EltaDorApplication.ReportDataCache.InsertUpdateRow("ORDERSLICING", drow, UpdateType.RowInsert);
                                            Interlocked.Increment(ref progressvalue);
                                            Interlocked.Increment(ref seqNumber);
                                            // TryAdd keeps an existing entry when the sequence
                                            // number is already a key.
                                            OrderDictionary.TryAdd(sequence, _tradObject);
                                            try
                                            {
                                                using (OrderSliceDAL dalOrderSlice = new OrderSliceDAL())
                                                {
                                                    dalOrderSlice.InsertOrderSlicingDetails(drow, sliceid, Scrip);
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                        Thread.Sleep(1);
                                    });
                            }
                            else
                            {
                                // A POV plan gets a single row with the next sequence number;
                                // OrderProcess_POV later adds one row per order it places.
                                drow["SequenceNo"] = sequence = sequence + 1;
                                EltaDorApplication.ReportDataCache.InsertUpdateRow("ORDERSLICING", drow,
                                                                                     UpdateType.RowInsert);

                                OrderDictionary.TryAdd(sequence, _tradObject);
                                //Saving the Data into Slicing Detail Table
                                try
                                {
                                    using (OrderSliceDAL dalOrderSlice = new OrderSliceDAL())
                                    {
                                        dalOrderSlice.InsertOrderSlicingDetails(drow, sliceid, Scrip);
                                    }

                                }
                                catch
                                {
                                }

                            }

                            // Shows only this plan's rows.
                            ChangeFilter("OrderSliceID = " + _sliceEntry.OrderSliceID);
                            Thread.Sleep(5);
                            if (this.SliceType.ToUpper() == "POV")
                            {
                                message = "POV";
                            }
                            // The form is told the row count only when rows exist.
                            if (RowCount > 0 && ButtonEnableDisable != null)
                            {
                                ButtonEnableDisable(this.RowCount, message);
                            }
                            // Slicing mode is turned off again once the plan is built.
                            TradeEntryView.OrderTradingObject.IsSlicing = false;

                            // ProgressBar fires only when the counted iterations equal SlicingQty.
                            // For POV progressvalue stays 0, so it fires there only when
                            // SlicingQty is 0.
                            if (ProgressBar != null && this.SlicingQty == progressvalue)
                                ProgressBar(this.QtySlicing);

                        }
                        catch (Exception ex)
                        {
                            // The error is logged and its message returned to the caller.
                            ErrorLogger.Errorlog("AddTradingObjectToGrid() :: " + ex.Message + ", StackTrace :: " + ex.StackTrace);
                            return ex.Message;
                        }
                    }
                }
                else
                {
                    // On a rule failure the message is shown and returned. For the re-process
                    // slice message, the named field takes field 1549's value and 1549 becomes
                    // "0"; any other failure clears the named field. Either way the field gets
                    // focus and ButtonEnableDisable receives -99.
                    MessageBox.Show(tobj[1], "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    message = Convert.ToString(tobj[1]);
                    if (tobj[1].Contains("cannot be worsen for Re-Process slice Order!"))
                    {
                        _dataEntryView.SetValue(Int32.Parse(tobj[0]), Convert.ToString(_dataEntryView.GetValue(1549)));
                        _dataEntryView.SetValue(1549, "0");
                    }
                    else
                    {
                        this.TradeEntryView.Clear(Int32.Parse(tobj[0]));
                    }

                    this._dataEntryView.SetFocus(Int32.Parse(tobj[0]));
                    string sliceType = this.SliceType;
                    if (this.SliceType.ToUpper() == "POV")
                    {
                        sliceType = "POV";
                    }
                    if (ButtonEnableDisable != null)
                    {
                        ButtonEnableDisable(-99, sliceType);
                    }
                    return message;
                }
            }
            return "";
        }
        /// <summary>
        /// To Get ModifyTradingObject.
        /// </summary>
        public void GetModifyTradingObject()
        {
            ArrayList collection = (ArrayList)GetSelectedItem();
            if (collection != null)
            {
                if (collection.Count > 0)
                {
                    // _modifiedTradeObj is set even when the order is not Inprocess, but only an
                    // Inprocess order is loaded into the data entry view.
                    _modifiedTradeObj = collection[0] as TradingObject;
                    if (_modifiedTradeObj != null && _modifiedTradeObj.GetValue(TradingObject.COLUMNDEFID_BULK_STATUS).ToString().Equals(_statusInprocess))
                    {
                        _dataEntryView.SetValue(_modifiedTradeObj.Clone() as TradingObject);
                    }
                }
            }
        }

        public void GetModifyTradingObjectBulkOrder(TradingObject selectedTradeObjs)
        {
            if (selectedTradeObjs != null)
            {
                _modifiedTradeObj = selectedTradeObjs;
                // the order takes every field of the selected row, as AddCompleted builds the modified row from them
                DataRow selectedRow = GetSelectedBulkOrder();
                // Each available column's DisplayText must be a column of the selected row; its
                // value is written into the order under the column's ID.
                foreach (ColumnDefinition cd in AvailableColumns)
                    _modifiedTradeObj.Data[cd.ID] = selectedRow[cd.DisplayText];
                // Only an Inprocess order is switched to MODIFYORDER and loaded, as a clone, into
                // the data entry view.
                if (_modifiedTradeObj != null && _modifiedTradeObj.GetValue(TradingObject.COLUMNDEFID_BULK_STATUS).ToString().Equals(_statusInprocess))
                {
                    _modifiedTradeObj.SetValue(TradingObject.COLUMNDEFID_TRADE_ACTION, "MODIFYORDER");
                    _dataEntryView.SetValue(_modifiedTradeObj.Clone() as TradingObject);
                }
            }
        }

        /// <summary>
        /// To Set ModifyBasketTradingObject.
        /// </summary>
        public bool SetModifyBasketTradingObject()
        {
            // Swaps the edited order for a clone of the data entry order at the same position,
            // without a rule check. Returns false when the original is no longer found, and true
            // otherwise, including when nothing was picked.
            ArrayList collection = GetQuotePacketData();
            int index = -1;
            if (_modifiedTradeObj != null)
            {
                index = collection.IndexOf(_modifiedTradeObj);
                if (index == -1)
                {
                    return false;
                }
                collection[index] = _dataEntryView.OrderTradingObject.Clone();
                ChangeFilter(_filter);
            }
            return true;
        }

        public bool SetModifyTradingObjectBulk()
        {
            ArrayList collection = GetQuotePacketData();
            int index = -1;
            if (_modifiedTradeObj != null)
            {
                // An Inprocess order is replaced only after the edited order passes its rules. A
                // non-Inprocess order is added as a new row through AddTradingObjectToGridBulk
                // instead.
                if (_modifiedTradeObj.GetValue(TradingObject.COLUMNDEFID_BULK_STATUS).ToString().Equals(_statusInprocess))
                {
                    string ret = _dataEntryView.OrderTradingObject.RunRules();
                    string[] tobj = ret.Split('~');

                    if (string.IsNullOrEmpty(ret))
                    {
                        index = collection.IndexOf(_modifiedTradeObj);
                        if (index == -1)
                        {
                            return false;
                        }
                        collection[index] = _dataEntryView.OrderTradingObject.Clone();
                        ChangeFilter(_filter);
                        // After a replacement, DISQTY is cleared when field 176 holds text and
                        // TRGPRC when field 181 does, then ORGQTY is cleared and focused.
                        if (!string.IsNullOrEmpty(_dataEntryView.GetValue(176).ToString()))
                        {
                            _dataEntryView.Clear((int)Fields.DISQTY);
                        }
                        if (!string.IsNullOrEmpty(_dataEntryView.GetValue(181).ToString()))
                        {
                            _dataEntryView.Clear((int)Fields.TRGPRC);
                        }

                        this._dataEntryView.Clear((int)Fields.ORGQTY);
                        this._dataEntryView.SetFocus((int)Fields.ORGQTY);
                    }
                    else
                    {
                        // A rule failure shows the message, clears and focuses the field the rule
                        // named, and returns false with the grid unchanged.
                        MessageBox.Show(tobj[1], "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.TradeEntryView.Clear(Int32.Parse(tobj[0]));
                        this._dataEntryView.SetFocus(Int32.Parse(tobj[0]));
                        return false;
                    }
                }
                else
                {
                    this.AddTradingObjectToGridBulk();
                }
            }
            return true;
        }

        /// <summary>
        /// To Set ModifyTradingObject.
        /// </summary>
        public bool SetModifyTradingObject()
        {
            ArrayList collection = GetQuotePacketData();
            int index = -1;
            if (_modifiedTradeObj != null)
            {
                // Same flow as SetModifyTradingObjectBulk, except that a non-Inprocess order goes
                // through AddTradingObjectToGrid, which builds a slice plan on slicing views.
                if (_modifiedTradeObj.GetValue(TradingObject.COLUMNDEFID_BULK_STATUS).ToString().Equals(_statusInprocess))
                {
                    string ret = _dataEntryView.OrderTradingObject.RunRules();
                    string[] tobj = ret.Split('~');

                    if (string.IsNullOrEmpty(ret))
                    {
                        index = collection.IndexOf(_modifiedTradeObj);
                        if (index == -1)
                        {
                            return false;
                        }
                        collection[index] = _dataEntryView.OrderTradingObject.Clone();
                        ChangeFilter(_filter);
                        if (!string.IsNullOrEmpty(_dataEntryView.GetValue(176).ToString()))
                        {
                            _dataEntryView.Clear((int)Fields.DISQTY);
                        }
                        if (!string.IsNullOrEmpty(_dataEntryView.GetValue(181).ToString()))
                        {
                            _dataEntryView.Clear((int)Fields.TRGPRC);
                        }

                        this._dataEntryView.Clear((int)Fields.ORGQTY);
                        this._dataEntryView.SetFocus((int)Fields.ORGQTY);
                    }
                    else
                    {
                        MessageBox.Show(tobj[1], "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.TradeEntryView.Clear(Int32.Parse(tobj[0]));
                        this._dataEntryView.SetFocus(Int32.Parse(tobj[0]));
                        return false;
                    }
                }
                else
                {
                    this.AddTradingObjectToGrid();
                }
            }
            return true;
        }

        /// <summary>
        /// To Clear TradingObject.
        /// </summary>
        public void ClearTradingObject()
        {
            _dataEntryView.Clear();
        }

        /// <summary>
        /// Add Scrip
        /// </summary>
        /// <param name="sourceName">
        /// The source name.
        /// </param>
        /// <param name="scripCode">
        /// The scrip code.
        /// </param>
        /// <param name="umc">
        /// The umc.
        /// </param>
        /// <param name="shortName">
        /// The short name.
        /// </param>
        /// <param name="longName">
        /// The long name.
        /// </param>
        public void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName)
        {

            _dataEntryView.AddScrip(sourceName, scripCode, umc, shortName, longName);
        }

        /// <summary>
        /// Method to add ScripFor SlicingOrder
        /// </summary>
        /// <param name="sourceName"></param>
        /// <param name="scripCode"></param>
        /// <param name="umc"></param>
        /// <param name="shortName"></param>
        /// <param name="longName"></param>
        /// <param name="Slicing"></param>
        private void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName, string Slicing)
        {
            // FONSE is registered as NSE. The scrip goes to market depth and, after a 10 ms pause,
            // to the watch, both with this view as the receiver of packets.
            if (sourceName == "FONSE")
            {
                sourceName = "NSE";
            }
            EltaDorApplication.MarketDepthController.AddScrip(this, sourceName, scripCode, umc, shortName, longName);
            System.Threading.Thread.Sleep(10);
            EltaDorApplication.WatchController.AddScrip(this, sourceName, scripCode, umc, shortName, longName);
        }

        /// <summary>
        /// Change Filter.
        /// </summary>
        /// <param name="filterExpression">The filter expression.</param>
        public new void ChangeFilter(string filterExpression)
        {
            try
            {
                // The expression is stored before it is applied, so _filter keeps the new text
                // even if the base call fails; such errors are ignored.
                _filter = filterExpression;
                base.ChangeFilter(_filter);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Remove.
        /// </summary>
        public void Remove()
        {
            if (GetSelectedItemIndexes() != null)
            {
                if (GetSelectedItemIndexes().Count > 0)
                {
                    // Only the first selected index is deleted.
                    int index = Convert.ToInt32(GetSelectedItemIndexes()[0]);
                    base.DeleteRow(index);
                }
            }
        }

        /// <summary>
        /// Remove Bulk Order.
        /// </summary>
        public void RemoveBulkOrder()
        {
            try
            {
                ArrayList collection = GetSelectedItem() as ArrayList;
                DataRow dr = null;
                if (collection != null)
                {
                    if (collection.Count > 0)
                    {
                        Type t = collection.GetType();
                        if (t.Name == "ArrayList")
                        {
                            int rowval = 0;
                            for (int i = 0; i < collection.Count; i++)
                            {
                                // Each selected item must be a DataRow. It leaves the BulkOrder
                                // cache, and its SequenceNo leaves dictionaryAllUploadedData.
                                dr = collection[i] as DataRow;
                                // Convert.ToInt16 accepts SequenceNo values up to 32767; a larger
                                // one throws, and the outer catch ends the removal without
                                // refreshing the grid.
                                rowval = Convert.ToInt16(dr["SequenceNo"]);
                                EltaDorApplication.ReportDataCache.RemoveRow("BulkOrder", dr, UpdateType.RowDelete);
                                if (dictionaryAllUploadedData.ContainsKey(rowval))
                                {
                                    dictionaryAllUploadedData.Remove(rowval);
                                }
                            }
                        }
                    }
                }

                // The grid is refreshed once, after all removals.
                RefreshGrid();
                UpdateView(UpdateType.RowDelete);
            }
            catch { }
        }

        #region IBaseView Members

        /// <summary>
        /// To Add CompletedPacket event
        /// </summary>
        /// <param name="qP">
        /// The qP.
        /// </param>
        void IBaseView.AddCompleted(IPacket qP)
        {

            // Keeps the newest quote packet for BindData. Other packet types leave the previous
            // one in place but still trigger an update.
            if (qP is QuotePacket)
            {
                _quotePacket = (QuotePacket)qP;
            }
            PrepareUpdate();
        }

        /// <summary>
        /// Refresh.
        /// </summary>
        /// <param name="exchange">The exchange.</param>
        /// <param name="umc">The umc.</param>
        /// <param name="scripCode">The scrip code.</param>
        /// <param name="shortName">The short code.</param>
        /// <param name="longName">The long code.</param>
        /// <param name="Futures">True, if it is a F&amp;O script.</param>
        /// <param name="sourceNumber">Source number of the DLL.</param>
        /// <param name="sID">The s ID.</param>
        /// <param name="dataPacket">DataPacket object common for MarketWatch and MarketDepth.</param>
        void IBaseView.Refresh(int sourceNumber, string exchange, string umc, string scripCode, string shortName, string longName, bool Futures, string sID, object dataPacket)
        {
            // Every refresh runs the same volume update as a new packet.
            PrepareUpdate();
        }

        void ITradeMessageView.DisplayMessage(string message)
        {
            // The message text is not shown; the grid is only refreshed so row statuses can
            // change.
            RefreshGrid();
        }
        #endregion


        /// <summary>
        /// Method to Prepare Update
        /// </summary>
        private void PrepareUpdate()
        {
            try
            {
                // BindData must run on _form's UI thread; from other threads Invoke blocks until
                // it has finished there.
                if (_form.InvokeRequired)
                {
                    UpdateData BindData = new UpdateData(this.BindData);
                    _form.Invoke(BindData);
                }
                else
                {
                    this.BindData();
                }
            }
            catch (Exception exp)
            {
                ErrorLogger.Errorlog("BulkOrderView :: Exception in  PrepareUpdate " + exp.Message + exp.StackTrace);
            }
        }

        public delegate void UpdateData();

        /// <summary>
        /// Method to BindData
        /// </summary>
        private void BindData()
        {
            string ltt = string.Empty;
            string ltq = string.Empty;
            try
            {
                // Falls back to the application's selected packet when none has been pushed to
                // this view.
                if (EltaDorApplication.ApplicationController.SelectedPacket != null && _quotePacket == null)
                    _quotePacket = EltaDorApplication.ApplicationController.SelectedPacket as QuotePacket;

                if (_quotePacket != null)
                {
                    bool lockTaken = false;
                    try
                    {
                        // Holds the lock while the window dictionary and queue change, so
                        // OrderProcess_POV never reads a half-built window.
                        Monitor.Enter(this.LockObjectSlicing, ref lockTaken);

                        // Inside the current window only packets with an LTQ value count. The
                        // first records TTQ under key 1 and later ones overwrite key 2.
                        if (ProcessTimeStart >= DateTime.Now)
                        {
                            if (!string.IsNullOrEmpty(_quotePacket.getFieldValue("LTQ")))
                            {
                                if (dicpacket.Count > 1)
                                {
                                    dicpacket[2] = Convert.ToInt64(_quotePacket.getFieldValue("TTQ"));
                                }
                                else
                                {
                                    dicpacket.Add(dicpacket.Count + 1, Convert.ToInt64(_quotePacket.getFieldValue("TTQ")));
                                }
                            }
                        }
                        else
                        {
                            // When the window has ended it moves forward one TimeInterval. A copy
                            // of the finished window is queued, because the dictionary is cleared
                            // next, and the current packet opens the new window. For example, TTQ
                            // 10000 at the start and 15000 at the last packet queues {1: 10000, 2:
                            // 15000}, which OrderProcess_POV reads as 5000 traded.
                            ProcessTimeStart = ProcessTimeStart.AddSeconds(TimeInterval);
                            // A window holding only key 1 is still queued, but OrderProcess_POV
                            // skips it because it needs two entries.
                            FeedpacketQueue.Enqueue(new Dictionary<int, long>(dicpacket));
                            dicpacket.Clear();

                            if (!string.IsNullOrEmpty(_quotePacket.getFieldValue("LTQ")))
                            {
                                if (dicpacket.Count > 1)
                                {
                                    dicpacket[2] = Convert.ToInt64(_quotePacket.getFieldValue("TTQ"));
                                }
                                else
                                {
                                    dicpacket.Add(dicpacket.Count + 1, Convert.ToInt64(_quotePacket.getFieldValue("TTQ")));
                                }
                            }

                        }
                    }
                    finally
                    {
                        // Ensure that the lock is released.
                        if (lockTaken)
                            Monitor.Exit(LockObjectSlicing);
                    }
                }
            }
            catch (Exception exp)
            {
                // Errors, such as a TTQ value that cannot be parsed, are only logged.
                ErrorLogger.Errorlog("BindData: " + exp.Message);
            }
        }
        public void CloseGridView()
        {
            // Stops packet delivery to this view and clears both the shared selected packet and
            // the local one.
            EltaDorApplication.WatchController.RemoveView(this);
            EltaDorApplication.ApplicationController.SelectedPacket = null;
            _quotePacket = null;
        }
        public void RemoveAllBulkOrder()
        {
            ArrayList collection = GetQuotePacketData();
            DataRow dr = null;

            Type t = collection.GetType();

            // Every grid row is removed from the BulkOrder cache one at a time. Afterwards the
            // grid refreshes and the uploaded-data dictionary is cleared, even when there were no
            // rows.
            if (t.Name == "ArrayList" && collection != null && collection != null && collection.Count > 0)
            {
                for (int i = 0; i < collection.Count; i++)
                {
                    dr = collection[i] as DataRow;
                    EltaDorApplication.ReportDataCache.RemoveRow("BulkOrder", dr, UpdateType.RowDelete);
                    Thread.Sleep(1);
                }
            }
            RefreshGrid();
            UpdateView(UpdateType.RowDelete);
            dictionaryAllUploadedData.Clear();
        }

        /// <summary>
        /// Removes.
        /// </summary>
        /// <param name="val">if set to <c>true</c> [val].</param>
        public void Remove(bool val)
        {
            if (GetSelectedItemIndexes() != null)
            {
                if (GetSelectedItemIndexes().Count > 0)
                {
                    // Deletes only the first selected index, passing true to DeleteRow.
                    int index = Convert.ToInt32(GetSelectedItemIndexes()[0]);
                    DeleteRow(index, true);
                }
            }
        }

        /// <summary>
        /// Removes all rows and uploaded data.
        /// </summary>
        public void RemoveAll()
        {
            // Clears the grid data and the uploaded-data dictionary together, so sequence numbers
            // stored there do not outlive their rows.
            ClearData();
            dictionaryAllUploadedData.Clear();
        }

        /// <summary>
        /// Method to Save to TextFile
        /// </summary>
        /// <param name="fileName">filename</param>
        public void SaveToTextFile(string fileName)
        {
            try
            {
                using (FileStream filestream = new FileStream(fileName, FileMode.Create))
                {
                    BinaryFormatter binaryFormatter = new BinaryFormatter();
                    // The grid's DataRows cannot be serialized: they are written as a table of their columns.
                    ArrayList rows = GetQuotePacketData();
                    // The schema comes from the first row, so an empty grid throws here. The catch
                    // hides it, and the file stays empty because FileMode.Create has already
                    // truncated it.
                    DataTable orderTable = ((DataRow)rows[0]).Table.Clone();
                    foreach (DataRow row in rows)
                        orderTable.ImportRow(row);
                    // The whole DataTable is written in binary form; ReadFromTextFile reads it
                    // back.
                    binaryFormatter.Serialize(filestream, orderTable);
                }
            }
            catch { }
        }

        /// <summary>
        /// Method to Read from TextFile
        /// </summary>
        /// <param name="fileName">filename</param>
        /// <param name="exchange">exchange</param>
        public void ReadFromTextFile(string fileName, string exchange)
        {
            // The stream is opened before the try, so a missing file raises FileNotFoundException
            // instead of the "Not a Valid file" error.
            FileStream filestream = new FileStream(fileName, FileMode.Open);
            try
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                // Deserialization resolves types through KnownTypesBinder.DataTableBinder, and the
                // result must be a DataTable or the cast fails.
                binaryFormatter.Binder = KnownTypesBinder.DataTableBinder;
                DataTable orderCollection = (DataTable)binaryFormatter.Deserialize(filestream);
                DataTable tempOrderCollection = orderCollection.Clone();
                // "ALL" keeps every row; any other value keeps the rows whose Market Segment
                // equals it exactly.
                if (exchange.Equals("ALL"))
                {
                    tempOrderCollection = orderCollection;
                }
                else
                {
                    foreach (DataRow tradingObj in orderCollection.Rows)
                    {
                        if (tradingObj["Market Segment"].Equals(exchange))
                        {
                            tempOrderCollection.ImportRow(tradingObj);
                        }
                    }
                }
                // the rows go into the grid as a loaded csv file's do
                ProcessNewFileStructure(tempOrderCollection);
            }
            catch
            {
                // Every read, cast or processing error is rethrown as the same "Not a Valid file"
                // exception.
                throw new Exception(" Not a Valid file");
            }
            finally
            {
                filestream.Close();
            }
        }

        public void ReadTextFile(string fileName, string exchange)
        {
            StreamReader sr = null;
            // A missing file makes the method return without touching the grid.
            if (File.Exists(fileName))
            {
                sr = new StreamReader(fileName);
            }

            try
            {
                if (sr == null)
                    return;
                DataTable dataTable = new DataTable();
                int i = 0;
                string strLine = string.Empty;
                ArrayList orderCollection = new ArrayList();
                DataTable dtbBulkOrdTableBind = EltaDorApplication.ReportDataCache.GetDataTable("BULKORDER"); 
                // Existing bulk rows are removed before the file is read, so a failure part-way
                // leaves the grid holding only the lines already inserted.
                RemoveAllBulkOrder();
                while ((strLine = sr.ReadLine()) != null)
                {
                    if (i == 0)
                    {
                        // The first line is the header. Empty column names are skipped, and
                        // Reason/Message, SequenceNO and ISChecked are added after the file's
                        // columns.
                        String[] colName = strLine.Split(',');
                        for (int j = 0; j < colName.Length; j++)
                        {
                            if (!string.IsNullOrEmpty(colName[j].ToString()))
                            {
                                dataTable.Columns.Add(colName[j].ToString());
                            }
                        }
                        if (!dataTable.Columns.Contains("Reason/Message"))
                        {
                            dataTable.Columns.Add("Reason/Message");
                        }
                        dataTable.Columns.Add("SequenceNO");
                        dataTable.Columns.Add("ISChecked");
                        i++;
                    }
                    else
                    {
                        if (dtbBulkOrdTableBind != null && dataTable != null)
                        {
                            var line = strLine;
                            // The line is split on plain commas. DataRowCollection.Add fills
                            // columns by position and throws when there are more values than
                            // columns, which surfaces as "Not a Valid file".
                            string[] fields = line.Split(',');
                            DataRow drow = null;
                            dataTable.Rows.Add(fields);
                            // Leaves drow at the last row, the one just added.
                            for (int j = 0; j < dataTable.Rows.Count; j++)
                            {
                                drow = dataTable.Rows[j];
                            }
                            // SequenceNO is the line number with the header counted as 0, so the
                            // first data line gets 1.
                            drow["SequenceNO"] = Convert.ToString(i);
                            drow["ISChecked"] = "False";
                            EltaDorApplication.ReportDataCache.InsertUpdateRow("BulkOrder", drow, UpdateType.RowInsert);
                        }
                        strLine = "";
                        i++;    
                    }
                }
                // The whole table goes into the grid once every line has been inserted into the
                // cache.
                AddCompleted(dataTable);
                UpdateView(UpdateType.RowInsert);
            }
            catch
            {
                throw new Exception(" Not a Valid file");
            }
            finally
            {
                if (sr != null)
                    sr.Close();
            }
        }
        public void ApplyPercentageCounterTouchLine(string source, string value, bool isApplyAll)
        {
            ArrayList collection;
            // Reprices every grid order, or only the selected ones, from market quotes using the
            // TOUCHLINE source and the percentage text in value. Only the order objects change;
            // cache rows are not updated here.
            if (isApplyAll)
            {
                collection = GetQuotePacketData();
            }
            else
            {
                collection = (ArrayList)GetSelectedItem();
            }

            foreach (TradingObject bulkOrder in collection)
            {
                string exchange = bulkOrder.GetValue(TradingObject.COLUMNDEFID_TRADE_EXCHANGE).ToString();
                string token = bulkOrder.GetValue(TradingObject.DFCSCRIPCODE).ToString();
                string price = String.Empty;

                // BFO scrips are quoted under BSE.
                if (exchange == ExchangeList.BFO.ToString())
                {
                    exchange = ExchangeList.BSE.ToString();
                }

                // For the touchline and weighted sources a sell prices off OFFER and a buy off
                // BID; all other sources take the opposite side.
                if (source == TOUCHLINE.PERCENTAGETOUCHLINE.ToString() ||
                    source == TOUCHLINE.PERCENTAGEweigtedlower.ToString()
                    )
                {
                    if (bulkOrder.GetValue(TradingObject.COLUMNDEFID_TRADE_BUYORSELL).ToString().StartsWith("S"))
                    {
                        price = PRICE.OFFER.ToString();
                    }
                    else
                    {
                        price = PRICE.BID.ToString();
                    }
                }
                else
                {
                    if (bulkOrder.GetValue(TradingObject.COLUMNDEFID_TRADE_BUYORSELL).ToString().StartsWith("S"))
                    {
                        price = PRICE.BID.ToString();
                    }
                    else
                    {
                        price = PRICE.OFFER.ToString();
                    }
                }

                // With no token on the order the scrip is looked up first, and the token is read
                // again afterwards.
                if (String.IsNullOrEmpty(token))
                {
                    LookUpService.GetLookUpValue(exchange, bulkOrder.GetValue(TradingObject.COLUMNDEFID_CODE).ToString(), bulkOrder.GetValue(TradingObject.COLUMNDEFID_SYMBOL).ToString(), bulkOrder.GetValue(TradingObject.COLUMNDEFID_SERIES).ToString(), true);
                    token = bulkOrder.GetValue(TradingObject.DFCSCRIPCODE).ToString();
                }


                QuotePacket objQuotePacket = EltaDorApplication.WatchController.GetQuotePacket(bulkOrder, exchange, token, bulkOrder.GetValue(TradingObject.COLUMNDEFID_CODE).ToString(), bulkOrder.GetValue(TradingObject.COLUMNDEFID_SYMBOL).ToString(), bulkOrder.GetValue(TradingObject.COLUMNDEFID_SCRIPNAME).ToString());
                String marketPrice = "0.00";
                String marketPrice1 = "0.00";
                if (objQuotePacket != null)
                {
                    // Weighted uses both sides of the quote, STOP forces 0, MARKETPRICE uses LTP,
                    // and every other source uses the side chosen above. With no packet both
                    // prices stay 0.00.
                    if (source == TOUCHLINE.PERCENTAGEweigtedlower.ToString())
                    {
                        marketPrice = objQuotePacket.getFieldValue(PRICE.BID.ToString());
                        marketPrice1 = objQuotePacket.getFieldValue(PRICE.OFFER.ToString());
                    }
                    else if (source.Equals(TOUCHLINE.PERCENTAGESTOP.ToString()))
                    {
                        marketPrice = "0.00";
                    }
                    else if (source.Equals(TOUCHLINE.PERCENTAGEMARKETPRICE.ToString()))
                    {
                        marketPrice = objQuotePacket.getFieldValue("LTP");
                    }
                    else
                    {
                        marketPrice = objQuotePacket.getFieldValue(price);
                    }
                }
                double dvalue = DoCalculateTouchLine(Convert.ToDouble(marketPrice), Convert.ToDouble(marketPrice1), source, bulkOrder.GetValue(TradingObject.COLUMNDEFID_TRADE_BUYORSELL).ToString(), value);
                try
                {
                    if (source.Equals(TOUCHLINE.PERCENTAGELASTLOWER.ToString()) ||
                        source.Equals(TOUCHLINE.PERCENTAGEweigtedlower.ToString()) ||
                        source.Equals(TOUCHLINE.PERCENTAGELASTHIGHER.ToString()))
                    {
                        // Rounds down to the tick size only when the price has a fraction. A whole
                        // price prints without '.', the index throws, and the catch leaves the
                        // price as calculated. For example, 204.37 with tick 0.05 becomes about
                        // 204.35.
                        if (Convert.ToInt32(dvalue.ToString().Split('.')[1]) > 0)
                        {
                            dvalue = TouchlinePricewithTickSize(dvalue, Convert.ToInt32(bulkOrder.GetValue(TradingObject.COLUMNDEFID_CODE).ToString()), bulkOrder.GetValue(TradingObject.COLUMNDEFID_TRADE_EXCHANGE).ToString());
                        }
                    }
                }
                catch
                {

                }
                bulkOrder.SetValue(TradingObject.COLUMNDEFID_TRADE_PRICE, dvalue);
            }
            RefreshGrid();
        }
        public void ApplyPercentageCounterTouchLineForBulkOrder(string source, string value, bool isApplyAll, ArrayList selectedTradeObj)
        {
            try
            {
                foreach (TradingObject bulkOrder in selectedTradeObj)
                {
                    string exchange = bulkOrder.GetValue(TradingObject.COLUMNDEFID_TRADE_EXCHANGE).ToString();
                    string token = bulkOrder.GetValue(TradingObject.DFCSCRIPCODE).ToString();
                    string price = String.Empty;
                    double dvalue = 0;

                    if (exchange == ExchangeList.BFO.ToString())
                    {
                        exchange = ExchangeList.BSE.ToString();
                    }

                    // STOP skips the quote lookup and prices the order at 0.
                    if (source.Equals(TOUCHLINE.PERCENTAGESTOP.ToString()))
                    {
                        dvalue = 0;
                    }
                    else
                    {
                        // Here PERCENTAGELASTHIGHER also takes OFFER for sells and BID for buys,
                        // unlike in ApplyPercentageCounterTouchLine.
                        if (source == TOUCHLINE.PERCENTAGETOUCHLINE.ToString() ||
                       source == TOUCHLINE.PERCENTAGEweigtedlower.ToString() ||
                       source == TOUCHLINE.PERCENTAGELASTHIGHER.ToString()
                       )
                        {
                            if (bulkOrder.GetValue(TradingObject.COLUMNDEFID_TRADE_BUYORSELL).ToString().StartsWith("S"))
                            {
                                price = PRICE.OFFER.ToString();
                            }
                            else
                            {
                                price = PRICE.BID.ToString();
                            }
                        }
                        else
                        {
                            if (bulkOrder.GetValue(TradingObject.COLUMNDEFID_TRADE_BUYORSELL).ToString().StartsWith("S"))
                            {
                                price = PRICE.BID.ToString();
                            }
                            else
                            {
                                price = PRICE.OFFER.ToString();
                            }
                        }

                        if (String.IsNullOrEmpty(token))
                        {
                            LookUpService.GetLookUpValue(exchange, bulkOrder.GetValue(TradingObject.COLUMNDEFID_CODE).ToString(), bulkOrder.GetValue(TradingObject.COLUMNDEFID_SYMBOL).ToString(), bulkOrder.GetValue(TradingObject.COLUMNDEFID_SERIES).ToString(), true);
                            token = bulkOrder.GetValue(TradingObject.DFCSCRIPCODE).ToString();
                        }
                        
                        QuotePacket objQuotePacket = EltaDorApplication.WatchController.GetQuotePacket(bulkOrder, exchange, token, bulkOrder.GetValue(TradingObject.COLUMNDEFID_CODE).ToString(), bulkOrder.GetValue(TradingObject.COLUMNDEFID_SYMBOL).ToString(), bulkOrder.GetValue(TradingObject.COLUMNDEFID_SCRIPNAME).ToString());
                        string marketPrice = "0.00";
                        string marketPrice1 = "0.00";
                        if (objQuotePacket != null)
                        {
                            if (source.Equals(TOUCHLINE.PERCENTAGEweigtedlower.ToString()))
                            {
                                marketPrice = objQuotePacket.getFieldValue(PRICE.BID.ToString());
                                marketPrice1 = objQuotePacket.getFieldValue(PRICE.OFFER.ToString());
                            }
                            else if (source.Equals(TOUCHLINE.PERCENTAGESTOP.ToString()))
                            {
                                marketPrice = "0.00";
                            }
                            else if (source.Equals(TOUCHLINE.PERCENTAGEMARKETPRICE.ToString()))
                            {
                                marketPrice = objQuotePacket.getFieldValue("LTP");
                            }
                            else
                            {
                                marketPrice = objQuotePacket.getFieldValue(price);
                            }
                        }
                        else if (PreferencesController.IsGetMarketPriceFromService)
                        {
                            var fields = "LTP,OfferPrice,BidPrice";

                            // The token is URL-encoded; the exchange and column list go in as they
                            // are.
                            string urlParams = "Tickers=" + exchange + "." + HttpUtility.UrlEncode(token) + "&Columns=" + fields;
                            var ser = new JavaScriptSerializer();
                            string Url = (ConfigurationService.GetAPIServerDetail()) + "/FeedAPI/Services.GetSpecifiedQuote?" + urlParams;
                            WebRequestProcessor processor = new WebRequestProcessor(Url);
                            string respose = processor.GetResponse();
                            // The response is a JSON object whose "data" entry is itself JSON text
                            // holding a list of quote dictionaries. Only the first quote is used,
                            // and empty prices become "0.0".
                            Dictionary<string, string> ResData = ser.Deserialize<Dictionary<string, string>>(respose);
                            if (ResData != null)
                            {
                                List<Dictionary<string, string>> dataTmp = ser.Deserialize<List<Dictionary<string, string>>>(ResData["data"].ToString());
                                if (dataTmp != null && dataTmp.Count > 0)
                                {
                                    Dictionary<string, string> reTemp = dataTmp[0];
                                    if (source == TOUCHLINE.PERCENTAGEweigtedlower.ToString())
                                    {
                                        marketPrice = reTemp["BidPrice"].Equals("") ? "0.0" : reTemp["BidPrice"];
                                        marketPrice1 = reTemp["OfferPrice"].Equals("") ? "0.0" : reTemp["OfferPrice"];
                                    }
                                    else if (source.Equals(TOUCHLINE.PERCENTAGESTOP.ToString()))
                                    {
                                        marketPrice = "0.00";
                                    }
                                    else if (source.Equals(TOUCHLINE.PERCENTAGEMARKETPRICE.ToString()))
                                    {
                                        if (!string.IsNullOrEmpty(reTemp["LTP"]))
                                        {
                                            marketPrice = reTemp["LTP"].Equals("") ? "0.0" : reTemp["LTP"];
                                        }
                                        else
                                        {
                                            marketPrice = "0.00";
                                        }
                                    }
                                    else if (price.Equals(PRICE.BID.ToString()))
                                    {
                                        marketPrice = reTemp["BidPrice"].Equals("") ? "0.0" : reTemp["BidPrice"];
                                    }
                                    else
                                    {
                                        marketPrice = reTemp["OfferPrice"].Equals("") ? "0.0" : reTemp["OfferPrice"];
                                    }
                                }
                            }
                        }
                        dvalue = DoCalculateTouchLine(Convert.ToDouble(marketPrice), Convert.ToDouble(marketPrice1), source, bulkOrder.GetValue(TradingObject.COLUMNDEFID_TRADE_BUYORSELL).ToString(), value);
                        try
                        {
                            // For these sources the price is always rounded down to the tick size;
                            // lookup or parse errors leave it unrounded.
                            if (source.Equals(TOUCHLINE.PERCENTAGELASTLOWER.ToString()) ||
                                source.Equals(TOUCHLINE.PERCENTAGEweigtedlower.ToString()) ||
                                source.Equals(TOUCHLINE.PERCENTAGELASTHIGHER.ToString()))
                            {
                                dvalue = TouchlinePricewithTickSize(dvalue, Convert.ToInt32(bulkOrder.GetValue(TradingObject.COLUMNDEFID_CODE).ToString()), bulkOrder.GetValue(TradingObject.COLUMNDEFID_TRADE_EXCHANGE).ToString());
                            }
                        }
                        catch { }
                    }

                    // STOP marks a non-SL order as market ("1") and, outside MCX, MCXSX and NCDEX,
                    // sets its category to MO. MARKETPRICE sets "0" and LO in the same cases.
                    if (source.Equals(TOUCHLINE.PERCENTAGESTOP.ToString()))
                    {
                        if (!bulkOrder.GetValue(TradingObject.COLUMNDEFID_ORDERCATEGORY).ToString().ToUpper().Equals("SL"))
                        {
                            bulkOrder.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_MARKET, "1");
                            if (!exchange.Equals("MCX") && !exchange.Equals("MCXSX") && !exchange.Equals("NCDEX"))
                            {
                                bulkOrder.SetKeyValues(TradingObject.COLUMNDEFID_ORDERCATEGORY, "MO");
                            }
                        }
                    }
                    else if (source.Equals(TOUCHLINE.PERCENTAGEMARKETPRICE.ToString()))
                    {
                        if (!bulkOrder.GetValue(TradingObject.COLUMNDEFID_ORDERCATEGORY).ToString().ToUpper().Equals("SL"))
                        {
                            bulkOrder.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_MARKET, "0");
                            if (!exchange.Equals("MCX") && !exchange.Equals("MCXSX") && !exchange.Equals("NCDEX"))
                            {
                                bulkOrder.SetKeyValues(TradingObject.COLUMNDEFID_ORDERCATEGORY, "LO");
                            }
                        }
                    }

                    // The price goes into the order and, formatted to two decimals, into the
                    // order's BulkOrder cache row.
                    bulkOrder.SetValue(TradingObject.COLUMNDEFID_TRADE_PRICE, dvalue);
                    EltaDorApplication.ReportDataCache.UpdateCacheTable("SequenceNO", bulkOrder.GetValue(TradingObject.COLUMNDEFID_BULK_SEQUENCENO).ToString(), "Price", dvalue.ToString("0.00"), "BulkOrder");

                    // A price of zero or less switches an LO order to MO, except on MCX, MCXSX and
                    // NCDEX.
                    if (!(dvalue > 0) || (bulkOrder.GetValue(TradingObject.COLUMNDEFID_ORDERTYPE).ToString().ToUpper().Equals("BULKORDER") && !bulkOrder.GetValue(TradingObject.COLUMNDEFID_INSTRUMENTNAME).ToString().ToUpper().Equals("SPREAD") && dvalue.ToString().StartsWith("-")))
                    {
                        if (!exchange.Equals("MCX") && !exchange.Equals("MCXSX") && !exchange.Equals("NCDEX") && bulkOrder.GetValue(TradingObject.COLUMNDEFID_ORDERCATEGORY).ToString().ToUpper().Equals("LO"))
                        {
                            bulkOrder.SetKeyValues(TradingObject.COLUMNDEFID_ORDERCATEGORY, "MO");
                            EltaDorApplication.ReportDataCache.UpdateCacheTable("SequenceNO", bulkOrder.GetValue(TradingObject.COLUMNDEFID_BULK_SEQUENCENO).ToString(), "Category", bulkOrder.GetValue(TradingObject.COLUMNDEFID_ORDERCATEGORY).ToString(), "BulkOrder");
                        }
                    }

                    // A positive price switches a non-spread MO order back to LO outside those
                    // exchanges. So a STOP source (price 0) keeps MO, while a market price of
                    // 250.5 turns MO into LO.
                    if (dvalue > 0)
                    {
                        if (!bulkOrder.GetValue(TradingObject.COLUMNDEFID_INSTRUMENTNAME).ToString().ToUpper().Equals("SPREAD"))
                        {
                            if (bulkOrder.GetValue(TradingObject.COLUMNDEFID_ORDERCATEGORY).ToString().ToUpper().Equals("MO"))
                            {
                                if (!exchange.Equals("MCX") && !exchange.Equals("MCXSX") && !exchange.Equals("NCDEX"))
                                {
                                    if (bulkOrder.GetValue(TradingObject.COLUMNDEFID_ORDERCATEGORY).ToString().ToUpper().Equals("MO"))
                                    {
                                        bulkOrder.SetKeyValues(TradingObject.COLUMNDEFID_ORDERCATEGORY, "LO");
                                        EltaDorApplication.ReportDataCache.UpdateCacheTable("SequenceNO", bulkOrder.GetValue(TradingObject.COLUMNDEFID_BULK_SEQUENCENO).ToString(), "Category", bulkOrder.GetValue(TradingObject.COLUMNDEFID_ORDERCATEGORY).ToString(), "BulkOrder");
                                    }
                                }
                            }
                        }
                    }

                    // STOP and MARKETPRICE always write the category back to the cache, since they
                    // may have set it above.
                    if (source.Equals(TOUCHLINE.PERCENTAGESTOP.ToString()) || source.Equals(TOUCHLINE.PERCENTAGEMARKETPRICE.ToString()))
                    {
                        EltaDorApplication.ReportDataCache.UpdateCacheTable("SequenceNO", bulkOrder.GetValue(TradingObject.COLUMNDEFID_BULK_SEQUENCENO).ToString(), "Category", bulkOrder.GetValue(TradingObject.COLUMNDEFID_ORDERCATEGORY).ToString(), "BulkOrder");
                    }
                    // The grid row is refreshed after each order. Any error ends the loop for the
                    // remaining orders without a message.
                    UpdateView(UpdateType.RowUpdate);
                }
                RefreshGrid();
            }
            catch
            {

            }
        }
        private double TouchlinePricewithTickSize(double value, int umc, string exchange)
        {
            double price = 0;
            string query = string.Empty;
            string tickSize = string.Empty;
            // Reads the scrip's TickSize by token from the exchange's ScripMaster table, whose
            // name keeps only letters and digits through SqlName.
            query = "select TickSize from " + SqlName(exchange) + "ScripMaster where Token = " + umc;
            using (ScripMappingDAL sdal = new ScripMappingDAL())
            {
                tickSize = sdal.GetUMCDetails(query);
            }
            // Subtracting the remainder rounds down to a multiple of the tick: 204.37 % 0.05 is
            // about 0.02, giving about 204.35. An empty or non-numeric tick size throws to the
            // caller.
            price = value % Convert.ToDouble(tickSize);
            price = value - price;
            return price;
        }

        /// <summary>
        /// Escapes a value placed inside single quotes of a SQL text.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Null becomes an empty string, and each ' becomes '', so a'b turns into a''b.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only letters and digits of a value used as part of a table name.
        /// </summary>
        private static string SqlName(string value)
        {
            // Null becomes an empty string; for example, "NSE-FO" becomes "NSEFO".
            return value == null ? string.Empty : new string(value.Where(char.IsLetterOrDigit).ToArray());
        }

        /// <summary>
        /// Order Status.
        /// </summary>
        /// <returns></returns>
        public bool OrderStatus()
        {
            try
            {
                // Tells whether the command held in Name may act on the selection. Forms named
                // Bulk, Square Off, Cancel Pending Order or BasketManagement read DataRow status
                // columns; other forms read TradingObject fields.
                ArrayList collection = (ArrayList)GetSelectedItem();
                if (FormName.StartsWith("Bulk") || FormName.StartsWith("Square Off") || FormName.StartsWith("Cancel Pending Order") || FormName.Equals("BasketManagement"))
                {
                    Type t = null;
                    if (collection.Count > 0)
                    {
                        t = collection[0].GetType();
                    }
                    // For a DataRow selection, modify, place and slicing commands are decided by
                    // the first row: true for BasketManagement or an Inprocess Status, otherwise
                    // false. Delete, reset and submit are allowed once any Inprocess row is found.
                    if (t.Name == "DataRow")
                    {
                        if (collection != null)
                        {
                            if ((collection).Count > 0)
                            {
                                DataRow dr = null;
                                for (int i = 0; i < collection.Count; i++)
                                {
                                    dr = collection[i] as DataRow;
                                    if ((Name.Equals(Commands.MODIFYBULKORDER.ToString()) || Name.ToUpper().Equals(Commands.MODIFY.ToString()) || Name.ToUpper().Equals(Commands.PLACE.ToString()) || Name.ToUpper().Equals(Commands.SLICING.ToString())))
                                    {
                                        if (FormName.Equals("BasketManagement"))
                                        {
                                            return true;
                                        }
                                        else if (dr["Status"].ToString() == _statusInprocess)
                                        {
                                            return true;
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                    else if ((Name.Equals(Commands.DELETEBULKORDER.ToString()) || Name.Equals(Commands.RESETBULKORDER.ToString()) || Name.Equals(Commands.SUBMITBULKORDER.ToString())))
                                    {
                                        if (dr["Status"].ToString() == _statusInprocess)
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // For order objects, modify, place and slicing are allowed whenever
                        // anything is selected; delete, reset and submit need a StatusFlag of
                        // Inprocess.
                        foreach (TradingObject bulkOrder in collection)
                        {
                            if ((Name.Equals(Commands.MODIFYBULKORDER.ToString()) || Name.ToUpper().Equals(Commands.MODIFY.ToString()) || Name.ToUpper().Equals(Commands.PLACE.ToString()) || Name.ToUpper().Equals(Commands.SLICING.ToString())))
                            {
                                return true;
                            }
                            else if ((Name.Equals(Commands.DELETEBULKORDER.ToString()) || Name.Equals(Commands.RESETBULKORDER.ToString()) || Name.Equals(Commands.SUBMITBULKORDER.ToString())) && bulkOrder.GetValue(TradingObject.COLUMNDEFID_BULK_STATUSFLAG).ToString() == _statusInprocess)
                            {
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    foreach (TradingObject bulkOrder in collection)
                    {
                        if ((Name.Equals(Commands.MODIFYBULKORDER.ToString()) || Name.ToUpper().Equals(Commands.MODIFY.ToString()) || Name.ToUpper().Equals(Commands.PLACE.ToString()) || Name.ToUpper().Equals(Commands.SLICING.ToString())))
                        {
                            return true;
                        }
                        else if ((Name.Equals(Commands.DELETEBULKORDER.ToString()) || Name.Equals(Commands.RESETBULKORDER.ToString()) || Name.Equals(Commands.SUBMITBULKORDER.ToString())) && bulkOrder.GetValue(TradingObject.COLUMNDEFID_BULK_STATUSFLAG).ToString() == _statusInprocess)
                        {
                            return true;
                        }
                    }
                }
            }
            catch { }
            // Errors, an empty selection and unmatched commands all give false.
            return false;
        }
        /// <summary>
        /// To Get ValueOfSelectedTradingObject.
        /// </summary>
        /// <param name="ColumnDefinitionID">The column definition ID.</param>
        /// <returns></returns>
        public object GetValueOfSelectedTradingObject(int ColumnDefinitionID)
        {
            try
            {
                ArrayList collection = (ArrayList)GetSelectedItem();
                if (collection != null)
                {
                    // A value is returned only when exactly one item is selected; otherwise, or on
                    // an error, the result is an empty string.
                    if (collection.Count == 1)
                    {
                        return ((TradingObject)collection[0]).GetValue(ColumnDefinitionID);
                    }
                }
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Set DataToBulkOrder
        /// </summary>
        /// <param name="data">
        /// The data.
        /// </param>
        public void SetDataToBulkOrder(object data)
        {
        }

        /// <summary>
        /// Add data to grid.
        /// </summary>
        /// <param name="data"></param>
        public void AddDataToGrid(object data)
        {
            if (data != null)
            {
                TradingObject tobj = (TradingObject)(data);
                // An order without a scrip is not added.
                if (tobj.GetValue(TradingObject.COLUMNDEFID_TRADE_SCRIP).ToString() != "")
                {
                    AddCompleted(tobj);
                }
            }
        }

        /// <summary>
        /// To set DataForBulkOrder.
        /// </summary>
        /// <param name="data">The data.</param>
        public void SetDataForBulkOrder(object data)
        {
            // Anything other than a TradingObject array is ignored. Otherwise the grid is cleared
            // first and each order with a scrip is added.
            if (data != null && data is TradingObject[])
            {
                if (RowCount > 0)
                {
                    ClearData();
                }
                foreach (TradingObject tobj in (data as TradingObject[]))
                {
                    if (tobj.GetValue(TradingObject.COLUMNDEFID_TRADE_SCRIP).ToString() != "")
                    {
                        AddCompleted(tobj);
                    }
                }
            }
        }

        /// <summary>
        /// Read from CSV File.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        public bool ReadFromCSVFile(string fileName)
        {
            DataTable dt;
            string text = ParseCSVFile(fileName);

            // A missing or empty file returns false without a message.
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            // Rows end at CR LF when the text contains one, otherwise at LF; columns are split on
            // commas.
            if (text.Contains(_carriageReturnNewLine))
            {
                dt = EltaDorApplication.ProcessCSVFile.ParseCSVFile(text, _carriageReturnNewLine, _columnSeperator);
            }
            else
            {
                dt = EltaDorApplication.ProcessCSVFile.ParseCSVFile(text, _newLine, _columnSeperator);
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                // Bulk forms start from an empty grid.
                if (FormName.StartsWith("Bulk"))
                {
                    RemoveAllBulkOrder();
                }
                // An Exchange column marks the old layout. After a warning, each row with an
                // exchange becomes a TradingObject; Bulk forms add the raw row numbered from 1,
                // and other forms add the order itself. Rows without a scrip are skipped.
                if (dt.Columns.Contains("Exchange"))
                {
                    _IsOldCsvFormat = true;
                    MessageBox.Show("You are using old formatted file." + Environment.NewLine + "To use new formatted csv file, Save these records from Save option as csv and load it again..", "File format change", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    int rowval = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["Exchange"].ToString() != "")
                        {
                            // DoEvents keeps the form responsive while rows are converted on the
                            // UI thread.
                            Application.DoEvents();
                            TradingObject tradingobject = new TradingObject(CommandContextSender.TRADEENTRYVIEW, EltaDor.Utility.Enums.Action.BUY, BuyOrSellType.BUY, TradeOrderType.RETAIL, dr);
                            tradingobject.SetValue(7008, "");
                            if (tradingobject.GetValue(TradingObject.COLUMNDEFID_TRADE_SCRIP).ToString() != "")
                            {
                                if (FormName.StartsWith("Bulk"))
                                {
                                    rowval++;
                                    AddToBulkGridOldFormatedFile(dr, rowval);
                                }
                                else
                                {
                                    AddCompleted(tradingobject);
                                }
                            }
                        }

                        Thread.Sleep(1);
                    }
                }
                else if (dt.Columns.Contains("Market Segment"))
                {
                    ProcessNewFileStructure(dt);
                }
                else
                {
                    // A file with neither column, or with no rows, shows "Invalid File.." and
                    // returns false.
                    MessageBox.Show("Invalid File..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Invalid File..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Method to process NewFileStructure.
        /// </summary>
        /// <param name="bulkTable">
        /// The bulk table.
        /// </param>
        private bool ProcessNewFileStructure(DataTable bulkTable)
        {
            // Columns the grid does not use are dropped and missing grid columns are added, so the
            // column set can match the BulkOrder cache table exactly.
            if (bulkTable.Columns.Contains("Column1"))
            {
                bulkTable.Columns.Remove("Column1");
            }
            if (bulkTable.Columns.Contains("Open/Close"))
            {
                bulkTable.Columns.Remove("Open/Close");
            }
            if (bulkTable.Columns.Contains("Cover/Uncover"))
            {
                bulkTable.Columns.Remove("Cover/Uncover");
            }
            if (bulkTable.Columns.Contains("Misc"))
            {
                bulkTable.Columns.Remove("Misc");
            }
            if (bulkTable.Columns.Contains("Sett. Days"))
            {
                bulkTable.Columns.Remove("Sett. Days");
            }

            if (!bulkTable.Columns.Contains("Reason/Message"))
            {
                bulkTable.Columns.Add("Reason/Message");
            }
            if (!bulkTable.Columns.Contains("SequenceNO"))
            {
                bulkTable.Columns.Add("SequenceNO", typeof(int));
            }
            if (!bulkTable.Columns.Contains("ISChecked"))
            {
                bulkTable.Columns.Add("ISChecked");
            }
            if (!bulkTable.Columns.Contains("User Remarks"))
            {
                bulkTable.Columns.Add("User Remarks");
            }
            if (!bulkTable.Columns.Contains("Type"))
            {
                bulkTable.Columns.Add("Type");
            }
            if (!bulkTable.Columns.Contains("Weightage"))
            {
                bulkTable.Columns.Add("Weightage");
            }
            // A failed check returns false before the cache or the grid is touched.
            if (!ValidateCsvUploadedDataColumnsAndReorderColumns(ref bulkTable))
            {
                return false;
            }
            int i = 1;
            Application.DoEvents();
            foreach (DataRow dr in bulkTable.Rows)
            {
                // Rows are renumbered from 1 in file order, replacing any SequenceNO the input
                // carried, and all start unchecked.
                dr["SequenceNO"] = Convert.ToString(i);
                dr["ISChecked"] = "False";
                i++;
            }
            // SequenceNO becomes the primary key, so a table with duplicate numbers cannot exist
            // at this point.
            bulkTable.PrimaryKey = new DataColumn[] { bulkTable.Columns["SequenceNO"] };
            // The cache receives a copy, so the grid's table and the cache's table are separate
            // objects.
            EltaDorApplication.ReportDataCache.InsertBulkRows("BulkOrder",bulkTable.Copy());
            AddCompleted(bulkTable);
            UpdateView(UpdateType.RowInsert);
            return true;
        }

        /// <summary>
        /// Method to read from ClientGrouptable.
        /// </summary>
        /// <param name="bulkTable">
        /// The bulk table.
        /// </param>
        public bool ReadfromClientGrouptable(DataTable bulkTable)
        {
            try
            {
                // Appends rows after the highest SequenceNo in BulkOrder (7 gives 8, 9, and so
                // on), starting at 1 when it is empty. Each row goes to the cache and the whole
                // table to the grid; any error returns false.
                DataTable dtBulkOrder = EltaDorApplication.ReportDataCache.GetDataTable("BulkOrder");
                if (!bulkTable.Columns.Contains("SequenceNO"))
                {
                    bulkTable.Columns.Add("SequenceNO");
                }
                if (!bulkTable.Columns.Contains("ISChecked"))
                {
                    bulkTable.Columns.Add("ISChecked");
                }
                int i = 0;

                if (dtBulkOrder.Rows.Count > 0)
                {
                    i = Convert.ToInt32(dtBulkOrder.Compute("MAX([SequenceNo])", "")) + 1;
                }
                else
                {
                    i = 1;
                }

                foreach (DataRow dr in bulkTable.Rows)
                {
                    dr["SequenceNO"] = Convert.ToString(i);
                    dr["ISChecked"] = "False";
                    Application.DoEvents();
                    EltaDorApplication.ReportDataCache.InsertUpdateRow("BulkOrder", dr, UpdateType.RowInsert);
                    Thread.Sleep(1);
                    i++;
                }
                AddCompleted(bulkTable);
                UpdateView(UpdateType.RowInsert);
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Method to load SquareOffWithdrawData.
        /// </summary>
        /// <param name="BulkData">
        /// The bulk data.
        /// </param>
        public bool LoadSquareOffWithdrawData(DataSet BulkData)
        {
            try
            {
                // Rows are built in the BulkOrder cache's schema, then loaded like a new-layout
                // file. An empty result returns true with nothing loaded.
                DataTable bulkOrderTable = EltaDorApplication.ReportDataCache.GetDataTable("BulkOrder").Clone();
                for (int i = 0; i < BulkData.Tables.Count; i++)
                {
                    DataTable ordersBookQuery = BulkData.Tables[i];
                    if (ordersBookQuery != null)
                    {
                        if (ordersBookQuery.Rows.Count > 0)
                        {
                            if (ordersBookQuery.TableName.Equals("OrdersBookQuery"))
                            {
                                // Order-book rows become cancellation rows: price 0, Type DELETE,
                                // category MO, and the order id stored in the ProductType column.
                                // B and S map to BUY and SELL; any other value leaves B/S empty.
                                foreach (DataRow dr in ordersBookQuery.Rows)
                                {
                                    DataRow bulkOrderRow = bulkOrderTable.NewRow();
                                    bulkOrderRow["Market Segment"] = dr["Exchange"];
                                    bulkOrderRow["Instrument Name"] = dr["InstrumentName"];
                                    bulkOrderRow["Code"] = dr["Code"];
                                    bulkOrderRow["Symbol"] = dr["Symbol"];
                                    bulkOrderRow["Sr. /Grp."] = dr["Series"];
                                    bulkOrderRow["Expiry Date"] = dr["ExpiryDate"];
                                    bulkOrderRow["Strike Price"] = dr["StrikePrice"];
                                    bulkOrderRow["Option Type"] = dr["OptionType"];
                                    bulkOrderRow["OrderType"] = dr["MarketSegment"];
                                    if (dr["BS"].ToString().Equals("B"))
                                    {
                                        bulkOrderRow["B/S"] = "BUY";
                                    }
                                    else if (dr["BS"].ToString().Equals("S"))
                                    {
                                        bulkOrderRow["B/S"] = "SELL";
                                    }
                                    bulkOrderRow["Quantity"] = dr["Quantity"];
                                    bulkOrderRow["Price"] = 0;
                                    bulkOrderRow["Pro/Cli"] = "";
                                    bulkOrderRow["Client"] = dr["ClientCode"];
                                    bulkOrderRow["Status"] = _statusInprocess;
                                    bulkOrderRow["Reason/Message"] = "";
                                    bulkOrderRow["Product Type"] = dr["ProductType"];
                                    bulkOrderRow["Delv. Type"] = dr["DeliveryFlag"];
                                    bulkOrderRow["Disclosed Quantity"] = dr["DisclosedQuantity"];
                                    bulkOrderRow["CP Broker"] = dr["CPBrokerId"].ToString().Trim();
                                    bulkOrderRow["Validity"] = dr["OrderTerms"];
                                    bulkOrderRow["Type"] = "DELETE";
                                    bulkOrderRow["Trigger Price"] = dr["TriggerPrice"];
                                    bulkOrderRow["Auction No"] = dr["AuctionNo"];
                                    bulkOrderRow["Good Till Days"] = dr["GoodTillDaysOrDates"];
                                    bulkOrderRow["Category"] = "MO";
                                    bulkOrderRow["ProductType"] = dr["OrderID"];
                                    bulkOrderRow["Scrip Name"] = dr["ScripName"];
                                    bulkOrderRow["User Remarks"] = "";
                                    bulkOrderRow["Reason/Message"] = "";
                                    bulkOrderTable.Rows.Add(bulkOrderRow);
                                }
                            }
                            else if (ordersBookQuery.TableName.Equals("ResearchBasket"))
                            {
                                foreach (DataRow dr in ordersBookQuery.Rows)
                                {
                                    // A GRP row expands into one BUY row per client of the group
                                    // named in ClientCode; other rows map one to one.
                                    if (dr["Pro/Cli"].ToString().ToUpper().Equals("GRP"))
                                    {

                                        DataTable groupClients = new DataTable();
                                        using (MapClientDAL mapClientIDal = new MapClientDAL())
                                        {
                                            // The group name is quoted through EscapeSqlValue.
                                            groupClients = mapClientIDal.GetClients("select clientcode,PercentageQty from clientgroupmap where groupname = '" + EscapeSqlValue(dr["ClientCode"].ToString()) + "'");
                                        }
                                        if (groupClients != null && groupClients.Rows.Count > 0)
                                        {
                                            int Res = 0;

                                            foreach (DataRow mapdr in groupClients.Rows)
                                            {
                                                try
                                                {
                                                    // Each client's quantity is Quantity × PercentageQty
                                                    // / 100, rounded half away from zero: 25 at 10% is
                                                    // 2.5, giving 3. A parse failure keeps the last
                                                    // computed value.
                                                    Res = Convert.ToInt32(Math.Round(Convert.ToDouble((Convert.ToInt32(dr["Quantity"].ToString()) * Convert.ToDouble(mapdr["PercentageQty"].ToString()) / 100)), MidpointRounding.AwayFromZero));
                                                }
                                                catch
                                                {

                                                }
                                                DataRow bulkOrderRow = bulkOrderTable.NewRow();
                                                bulkOrderRow["Market Segment"] = dr["Exchange"];
                                                bulkOrderRow["Instrument Name"] = dr["InstrumentName"];

                                                bulkOrderRow["Code"] = dr["UMC"];
                                                bulkOrderRow["Symbol"] = dr["Symbol"];
                                                bulkOrderRow["Sr. /Grp."] = dr["Series"];
                                                bulkOrderRow["Strike Price"] = "";
                                                bulkOrderRow["Option Type"] = "";
                                                bulkOrderRow["B/S"] = "BUY";
                                                bulkOrderRow["Quantity"] = Res.ToString();
                                                bulkOrderRow["Price"] = dr["LTP"];
                                                bulkOrderRow["Client"] = mapdr["ClientCode"].ToString().Trim();
                                                bulkOrderRow["Status"] = _statusInprocess;
                                                bulkOrderRow["Reason/Message"] = "";
                                                
                                                bulkOrderRow["Product Type"] = dr["TradingAccount"];
                                                bulkOrderRow["Disclosed Quantity"] = 0;
                                                bulkOrderRow["CP Broker"] = "";
                                                bulkOrderRow["Validity"] = "DAY";
                                                bulkOrderRow["Trigger Price"] = 0;
                                                bulkOrderRow["Auction No"] = "";
                                                bulkOrderRow["Good Till Days"] = 0;
                                                // A positive LTP makes the row a limit order (LO) at
                                                // that price; otherwise it becomes MO.
                                                if (Convert.ToDouble(dr["LTP"]) > 0)
                                                {
                                                    bulkOrderRow["Category"] = "LO";
                                                }
                                                else
                                                {
                                                    bulkOrderRow["Category"] = "MO";
                                                }
                                                bulkOrderRow["ProductType"] = "CASH";
                                                bulkOrderRow["Scrip Name"] = "";
                                                bulkOrderRow["User Remarks"] = dr["UserRemarks"];
                                                bulkOrderRow["Reason/Message"] = "";

                                                bulkOrderTable.Rows.Add(bulkOrderRow);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        DataRow bulkOrderRow = bulkOrderTable.NewRow();
                                        bulkOrderRow["Market Segment"] = dr["Exchange"];
                                        bulkOrderRow["Instrument Name"] = dr["InstrumentName"];
                                        bulkOrderRow["Code"] = dr["UMC"];
                                        bulkOrderRow["Symbol"] = dr["Symbol"];
                                        bulkOrderRow["Sr. /Grp."] = dr["Series"];
                                        bulkOrderRow["Strike Price"] = "";
                                        bulkOrderRow["Option Type"] = "";
                                        bulkOrderRow["B/S"] = "BUY";
                                        bulkOrderRow["Quantity"] = dr["Quantity"];
                                        bulkOrderRow["Price"] = dr["LTP"];
                                        bulkOrderRow["Pro/Cli"] = dr["Pro/Cli"];
                                        bulkOrderRow["Client"] = dr["ClientCode"];
                                        bulkOrderRow["Status"] = _statusInprocess;
                                        bulkOrderRow["Reason/Message"] = "";
                                        bulkOrderRow["Product Type"] = dr["TradingAccount"];
                                        bulkOrderRow["Disclosed Quantity"] = 0;
                                        bulkOrderRow["CP Broker"] = "";
                                        bulkOrderRow["Validity"] = "DAY";
                                        bulkOrderRow["Trigger Price"] = 0;
                                        bulkOrderRow["Auction No"] = "";
                                        bulkOrderRow["Good Till Days"] = 0;
                                        if (Convert.ToDouble(dr["LTP"]) > 0)
                                        {
                                            bulkOrderRow["Category"] = "LO";
                                        }
                                        else
                                        {
                                            bulkOrderRow["Category"] = "MO";
                                        }
                                        bulkOrderRow["ProductType"] = "CASH";
                                        bulkOrderRow["Scrip Name"] = "";
                                        bulkOrderRow["User Remarks"] = dr["UserRemarks"];
                                        bulkOrderRow["Reason/Message"] = "";
                                        bulkOrderTable.Rows.Add(bulkOrderRow);
                                    }
                                }
                            }
                            else if (ordersBookQuery.TableName.Equals("CombinedNetposition"))
                            {
                                // Net-position rows square off: an open B becomes SELL and an open
                                // S becomes BUY. MCX, NCDEX and MCXSX quantities come from NetLot,
                                // all others from Net Qty.
                                foreach (DataRow dr in ordersBookQuery.Rows)
                                {
                                    DataRow bulkOrderRow = bulkOrderTable.NewRow();
                                    string market = string.Empty;
                                    market = dr["MarketPriceOf"].ToString();
                                    bulkOrderRow["Market Segment"] = market;
                                    bulkOrderRow["Instrument Name"] = dr["InstrumentName"];
                                    bulkOrderRow["Code"] = "";
                                    bulkOrderRow["Symbol"] = dr["ScripId"];
                                    bulkOrderRow["Sr. /Grp."] = "";
                                    bulkOrderRow["Strike Price"] = dr["StrikePrice"];
                                    bulkOrderRow["Option Type"] = dr["OptionType"];
                                    if (dr["OpenPosition"].ToString().Equals("B"))
                                    {
                                        bulkOrderRow["B/S"] = "SELL";
                                    }
                                    else if (dr["OpenPosition"].ToString().Equals("S"))
                                    {
                                        bulkOrderRow["B/S"] = "BUY";
                                    }

                                    if (market.ToUpper() != ExchangeList.MCX.ToString() && market.ToUpper() != ExchangeList.NCDEX.ToString() && !market.ToUpper().Equals(ExchangeList.MCXSX.ToString()))
                                    {
                                        bulkOrderRow["Quantity"] = dr["Net Qty"];
                                    }
                                    else
                                    {
                                        bulkOrderRow["Quantity"] = dr["NetLot"];
                                    }
                                    bulkOrderRow["Price"] = 0;
                                    bulkOrderRow["Pro/Cli"] = "";
                                    bulkOrderRow["Client"] = dr["ClientCode"];
                                    bulkOrderRow["Status"] = _statusInprocess;
                                    bulkOrderRow["Reason/Message"] = "";
                                    bulkOrderRow["Product Type"] = dr["TradingAccount"];
                                    string delType = dr["TradeType"].ToString();
                                    // A DEL sell becomes AUTO or DP FREE STOCK depending on
                                    // ConfigurationService.AutoAsset. Other TradeType codes are
                                    // mapped to the grid's delivery names, and unknown codes pass
                                    // through unchanged.
                                    if (delType.Equals("DEL") && bulkOrderRow["B/S"].ToString().Equals("SELL"))
                                    {
                                        if (ConfigurationService.AutoAsset)
                                        {
                                            bulkOrderRow["Delv. Type"] = "AUTO";
                                        }
                                        else
                                        {
                                            bulkOrderRow["Delv. Type"] = "DP FREE STOCK";
                                        }
                                    }
                                    else
                                    {
                                        if ((delType).Equals("DPF"))
                                        {
                                            delType = "DP FREE STOCK";
                                        }
                                        else if ((delType).Equals("DPH"))
                                        {
                                            delType = "DP HOLDING";
                                        }
                                        else if ((delType).Equals("BEN"))
                                        {
                                            delType = "BENEFICIARY";
                                        }
                                        else if ((delType).Equals("MPT"))
                                        {
                                            delType = "MARGINPLUS";
                                        }
                                        else if ((delType).Equals("DEL"))
                                        {
                                            delType = "DELIVERY";
                                        }
                                        bulkOrderRow["Delv. Type"] = delType;
                                    }
                                    bulkOrderRow["Disclosed Quantity"] = 0;
                                    bulkOrderRow["CP Broker"] = "";
                                    bulkOrderRow["Validity"] = "DAY";
                                    bulkOrderRow["Trigger Price"] = 0;
                                    bulkOrderRow["Auction No"] = "";
                                    bulkOrderRow["Good Till Days"] = 0;
                                    bulkOrderRow["Category"] = "MO";

                                    string symbol = string.Empty;
                                    // For NSE rows without '~', DFCScripCode is read as
                                    // EXCH!symbol entries. From a comma list, the symbol of the
                                    // entry starting with the market is taken; a single BSE entry
                                    // gives its symbol plus "EQ"; any other single entry gives its
                                    // symbol. All other rows use ScripId.
                                    if (market.Equals("NSE") && (!dr["DFCScripCode"].ToString().Contains("~")))
                                    {
                                        if (dr["DFCScripCode"].ToString().Contains(","))
                                        {
                                            string[] codeArray = dr["DFCScripCode"].ToString().Split(',');
                                            foreach (string code in codeArray)
                                            {
                                                if (code.StartsWith(market))
                                                {
                                                    symbol = code.Split('!')[1].ToString();
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (dr["DFCScripCode"].ToString().Split('!')[0].ToString().Equals("BSE"))
                                            {
                                                symbol = dr["DFCScripCode"].ToString().Split('!')[1].ToString() + "EQ";
                                            }
                                            else
                                            {
                                                symbol = dr["DFCScripCode"].ToString().Split('!')[1].ToString();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        symbol = dr["ScripId"].ToString();
                                    }
                                    // The ~F, ~O and ~S markers in the symbol choose FUTURE,
                                    // OPTION or SPREAD; anything else is CASH.
                                    if (symbol.Contains("~F"))
                                    {
                                        bulkOrderRow["ProductType"] = "FUTURE";
                                    }
                                    else if (symbol.Contains("~O"))
                                    {
                                        bulkOrderRow["ProductType"] = "OPTION";
                                    }
                                    else if (symbol.Contains("~S"))
                                    {
                                        bulkOrderRow["ProductType"] = "SPREAD";
                                    }
                                    else
                                    {
                                        bulkOrderRow["ProductType"] = "CASH";
                                    }

                                    bulkOrderRow["Scrip Name"] = dr["ScripName"];
                                    bulkOrderRow["User Remarks"] = "";
                                    bulkOrderRow["Reason/Message"] = "";
                                    bulkOrderTable.Rows.Add(bulkOrderRow);
                                }
                            }
                            else
                            {
                                // Any other table is read as positions, like the net-position
                                // rows, but takes code and exchange from their own columns and the
                                // product type from the uppercased DFCScripCode.
                                foreach (DataRow dr in ordersBookQuery.Rows)
                                {
                                    DataRow bulkOrderRow = bulkOrderTable.NewRow();
                                    bulkOrderRow["Market Segment"] = dr["Exchange"];
                                    bulkOrderRow["Instrument Name"] = dr["InstrumentName"];
                                    bulkOrderRow["Code"] = dr["UMC"];
                                    bulkOrderRow["Symbol"] = dr["Symbol"];
                                    bulkOrderRow["Sr. /Grp."] = dr["Series"];
                                    bulkOrderRow["Strike Price"] = dr["StrikePrice"];
                                    bulkOrderRow["Option Type"] = dr["OptionType"];
                                    if (dr["OpenPosition"].ToString().Equals("B"))
                                    {
                                        bulkOrderRow["B/S"] = "SELL";
                                    }
                                    else if (dr["OpenPosition"].ToString().Equals("S"))
                                    {
                                        bulkOrderRow["B/S"] = "BUY";
                                    }

                                    if (dr["Exchange"].ToString().Trim().ToUpper() != ExchangeList.MCX.ToString() && dr["Exchange"].ToString().Trim().ToUpper() != ExchangeList.NCDEX.ToString() && !dr["Exchange"].ToString().Trim().ToUpper().Equals(ExchangeList.MCXSX.ToString()))
                                    {
                                        bulkOrderRow["Quantity"] = dr["Net Qty"];
                                    }
                                    else
                                    {
                                        bulkOrderRow["Quantity"] = dr["NetLot"];
                                    }
                                    bulkOrderRow["Price"] = 0;
                                    bulkOrderRow["Pro/Cli"] = "";
                                    bulkOrderRow["Client"] = dr["ClientCode"];
                                    bulkOrderRow["Status"] = _statusInprocess;
                                    bulkOrderRow["Reason/Message"] = "";
                                    bulkOrderRow["Product Type"] = dr["TradingAccount"];
                                    string delType = dr["TradeType"].ToString();
                                    if (delType.Equals("DEL") && bulkOrderRow["B/S"].ToString().Equals("SELL"))
                                    {
                                        if (ConfigurationService.AutoAsset)
                                        {
                                            bulkOrderRow["Delv. Type"] = "AUTO";
                                        }
                                        else
                                        {
                                            bulkOrderRow["Delv. Type"] = "DP FREE STOCK";
                                        }
                                    }
                                    else
                                    {
                                        if ((delType).Equals("DPF"))
                                        {
                                            delType = "DP FREE STOCK";
                                        }
                                        else if ((delType).Equals("DPH"))
                                        {
                                            delType = "DP HOLDING";
                                        }
                                        else if ((delType).Equals("BEN"))
                                        {
                                            delType = "BENEFICIARY";
                                        }
                                        else if ((delType).Equals("MPT"))
                                        {
                                            delType = "MARGINPLUS";
                                        }
                                        else if ((delType).Equals("DEL"))
                                        {
                                            delType = "DELIVERY";
                                        }
                                        bulkOrderRow["Delv. Type"] = delType;
                                    }
                                    bulkOrderRow["Disclosed Quantity"] = 0;
                                    bulkOrderRow["CP Broker"] = "";
                                    bulkOrderRow["Validity"] = "DAY";
                                    bulkOrderRow["Trigger Price"] = 0;
                                    bulkOrderRow["Auction No"] = "";
                                    bulkOrderRow["Good Till Days"] = 0;
                                    bulkOrderRow["Category"] = "MO";

                                    string symbol = dr["DFCScripCode"].ToString().ToUpper();
                                    if (symbol.Contains("~F"))
                                    {
                                        bulkOrderRow["ProductType"] = "FUTURE";
                                    }
                                    else if (symbol.Contains("~O"))
                                    {
                                        bulkOrderRow["ProductType"] = "OPTION";
                                    }
                                    else if (symbol.Contains("~S"))
                                    {
                                        bulkOrderRow["ProductType"] = "SPREAD";
                                    }
                                    else
                                    {
                                        bulkOrderRow["ProductType"] = "CASH";
                                    }

                                    bulkOrderRow["Scrip Name"] = dr["ScripName"];
                                    bulkOrderRow["User Remarks"] = "";
                                    bulkOrderRow["Reason/Message"] = "";
                                    bulkOrderTable.Rows.Add(bulkOrderRow);
                                }
                            }
                        }
                    }
                }
                if (bulkOrderTable != null && bulkOrderTable.Rows.Count > 0)
                {
                    return ProcessNewFileStructure(bulkOrderTable);
                }
                else
                {
                    return true;
                }

            }
            catch (Exception ex)
            {
                // Any error is logged and gives false; rows built so far are not loaded.
                ErrorLogger.HandleError("BulkOrderView-LoadSquareOffWithdrawData(DataSet BulkData) :", ex);
                return false;
            }
        }
        /// <summary>
        /// Method to Load Order Slicing Data
        /// </summary>
        /// <param name="OrderSlicing"></param>        
        public bool LoadOrderSlicingData(DataSet OrderSlicing)
        {
            try
            {
                // Rebuilds ORDERSLICING rows from stored slice details, table by table, then loads
                // them through ProcessOrderSlicingStructure.
                DataTable bulkOrderTable =
                    EltaDorApplication.ReportDataCache.GetDataTable("ORDERSLICING").Clone();
                for (int i = 0; i < OrderSlicing.Tables.Count; i++)
                {
                    DataTable o = OrderSlicing.Tables[i];
                    if (o != null)
                    {
                        if (o.Rows.Count > 0)
                        {
                            string series = string.Empty;
                            using (OrderSliceDAL dal = new OrderSliceDAL())
                            {
                                // The series is looked up only for BSE and NSE, from the first
                                // row's code, and applied to every row of that table.
                                if ((o.Rows[0]["Exchange"]).ToString().Equals("BSE") || (o.Rows[0]["Exchange"]).ToString().Equals("NSE"))
                                {
                                    series = dal.GetScalarValue("Select Series from " + SqlName(o.Rows[0]["Exchange"].ToString()) +
                                                                "ScripMaster where Token = '" + EscapeSqlValue(o.Rows[0]["Code"].ToString()) +
                                                                "'");
                                }
                            }
                            foreach (DataRow or in o.Rows)
                            {
                                DataRow drow = bulkOrderTable.NewRow();
                                drow["Exchange"] = or["Exchange"];
                                drow["KCode"] = or["Code"];
                                drow["KSymbol"] = or["Symbol"];
                                drow["KSeries"] = series;
                                drow["SliceStatus"] = or["SliceStatus"];
                                drow["SliceType"] = or["SlicingType"];
                                drow["SliceStartTime"] = or["StartTime"];
                                drow["SliceEndTime"] = or["EndTime"];
                                drow["KProCli"] = or["ProOrCli"];
                                drow["CLIENTCODE"] = or["CLIENTCODE"];
                                drow["Quantity"] = or["Quantity"];
                                drow["PRICE"] = or["PRICE"];
                                drow["KD5"] = or["ExpiryDate"];
                                drow["StrikePrice"] = or["StrikePrice"];
                                drow["KD7"] = or["OptionType"];
                                drow["PRODUCTTYPE"] = or["ProductType"];
                                drow["BUYSELLTYPE"] = or["BuySellType"].ToString();
                                drow["SlicingHeldQty"] = or["SlicingHeldQty"];
                                drow["SliceName"] = or["SliceName"];
                                drow["QuantityPerSlice"] = or["QtyPerSlice"];
                                // Quantity still to slice is TotalSlicingQty minus SlicingHeldQty,
                                // and the slice count is that divided by QtyPerSlice, truncated.
                                // For example, 1000 total with 200 held at 100 per slice gives 800
                                // and 8, and 850 at 100 also gives 8. A QtyPerSlice of 0 throws
                                // and the method returns false.
                                drow["SlicingQuantity"] =
                                    Convert.ToString(Convert.ToInt32(or["TotalSlicingQty"]) -
                                                     Convert.ToInt32(or["SlicingHeldQty"]));
                                drow["NumberOfSlice"] =
                                    Convert.ToString(
                                        (Convert.ToInt32(or["TotalSlicingQty"]) -
                                         Convert.ToInt32(or["SlicingHeldQty"])) /
                                        Convert.ToInt32(or["QtyPerSlice"]));
                                drow["OrderSliceId"] = or["OrderSliceId"];
                                drow["SLICESCHEDULEDTIME"] = or["SLICESCHEDULEDTIME"];
                                drow["OrderId"] = or["OrderId"];
                                // The stored SliceDetailId becomes the row's SequenceNO.
                                drow["SequenceNO"] = or["SliceDetailId"];
                                bulkOrderTable.Rows.Add(drow);
                            }
                        }
                    }
                }

                if (bulkOrderTable != null && bulkOrderTable.Rows.Count > 0)
                {
                    return ProcessOrderSlicingStructure(bulkOrderTable);
                }
                return true;

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("BulkOrderView-LoadSquareOffWithdrawData(DataSet BulkData) :", ex);
                return false;
            }

        }

        private bool ProcessOrderSlicingStructure(DataTable bulkTable)
        {
            if (bulkTable.Columns.Contains("Column1"))
            {
                bulkTable.Columns.Remove("Column1");
            }
            if (bulkTable.Columns.Contains("Open/Close"))
            {
                bulkTable.Columns.Remove("Open/Close");
            }
            if (bulkTable.Columns.Contains("Cover/Uncover"))
            {
                bulkTable.Columns.Remove("Cover/Uncover");
            }
            if (bulkTable.Columns.Contains("Misc"))
            {
                bulkTable.Columns.Remove("Misc");
            }
            if (bulkTable.Columns.Contains("Sett. Days"))
            {
                bulkTable.Columns.Remove("Sett. Days");
            }

            if (!bulkTable.Columns.Contains("SequenceNO"))
            {
                bulkTable.Columns.Add("SequenceNO", typeof(int));
            }
            if (!ValidateOrderSlicingDataColumnsAndReorderColumns(ref bulkTable))
            {
                return false;
            }
            int i = 1;
            Application.DoEvents();
            foreach (DataRow dr in bulkTable.Rows)
            {
                // Only non-positive sequence numbers are replaced, counting from 1; stored ones
                // are kept.
                if (Convert.ToInt32(dr["SequenceNO"]) <= 0)
                {
                    dr["SequenceNO"] = Convert.ToString(i);
                    i++;
                }
            }
            // OrderSliceID and SequenceNO together form the key, so the same sequence number may
            // appear once in each plan.
            bulkTable.PrimaryKey = new DataColumn[] { bulkTable.Columns["OrderSliceID"], bulkTable.Columns["SequenceNO"] };
            // The cache receives a copy, separate from the table shown in the grid.
            EltaDorApplication.ReportDataCache.InsertBulkRows("ORDERSLICING",bulkTable.Copy());
            AddCompleted(bulkTable);
            UpdateView(UpdateType.RowInsert);
            return true;
        }
        public bool ValidateOrderSlicingDataColumnsAndReorderColumns(ref DataTable table)
        {
            // Same check as ValidateCsvUploadedDataColumnsAndReorderColumns, but against the slice
            // cache table.
            DataTable bulkOrderColumns = EltaDorApplication.ReportDataCache.GetDataTable("OrderSlicing");

            //First Check Column Count
            if (bulkOrderColumns.Columns.Count != table.Columns.Count)
            {
                MessageBox.Show("Invalid File..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            int i = 0;
            foreach (DataColumn dc in bulkOrderColumns.Columns)
            {
                if (!table.Columns.Contains(dc.ColumnName))
                {
                    MessageBox.Show("Invalid File..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else
                {
                    table.Columns[dc.ColumnName].SetOrdinal(i);
                    i++;
                }
            }
            return true;
        }


        /// <summary>
        /// Method to Load SquareOffAll FromDPH
        /// </summary>
        /// <param name="BulkData">
        /// The Bulk Data.
        /// </param>
        public bool LoadSquareOffAllFromDPH(DataSet BulkData)
        {
            try
            {
                // Only the first table is used. Its position columns are renamed to the grid's
                // names before the missing ones are added.
                DataTable bulkTable = BulkData.Tables[0];

                if (bulkTable.Columns.Contains("Exchange"))
                {
                    bulkTable.Columns["Exchange"].ColumnName = "Market Segment";
                }
                if (bulkTable.Columns.Contains("DfcScripCode"))
                {
                    bulkTable.Columns["DfcScripCode"].ColumnName = "Symbol";
                }
                if (bulkTable.Columns.Contains("TradingAccount"))
                {
                    bulkTable.Columns["TradingAccount"].ColumnName = "Product Type";
                }
                if (bulkTable.Columns.Contains("ClientCode"))
                {
                    bulkTable.Columns["ClientCode"].ColumnName = "Client";
                }
                if (bulkTable.Columns.Contains("OpenPosition"))
                {
                    bulkTable.Columns["OpenPosition"].ColumnName = "B/S";
                }
                if (bulkTable.Columns.Contains("Net Qty"))
                {
                    bulkTable.Columns["Net Qty"].ColumnName = "Quantity";
                }
                if (!bulkTable.Columns.Contains("Instrument Name"))
                {
                    bulkTable.Columns.Add("Instrument Name", typeof(string));
                }
                if (!bulkTable.Columns.Contains("Sr. /Grp."))
                {
                    bulkTable.Columns.Add("Sr. /Grp.", typeof(string));
                }
                if (!bulkTable.Columns.Contains("Expiry Date"))
                {
                    bulkTable.Columns.Add("Expiry Date", typeof(string));
                }
                if (!bulkTable.Columns.Contains("Strike Price"))
                {
                    bulkTable.Columns.Add("Strike Price", typeof(string));
                }
                if (!bulkTable.Columns.Contains("Option Type"))
                {
                    bulkTable.Columns.Add("Option Type", typeof(string));
                }
                // Missing Price, Status, Validity and User Remarks columns get defaults that fill
                // every existing row: "0", "INPROCESS", "DAY" and the DP-holding remark.
                if (!bulkTable.Columns.Contains("Price"))
                {
                    DataColumn dc = new DataColumn("Price", typeof(string));
                    dc.DefaultValue = "0";
                    bulkTable.Columns.Add(dc);
                }
                if (!bulkTable.Columns.Contains("Pro/Cli"))
                {
                    bulkTable.Columns.Add("Pro/Cli", typeof(string));
                }
                if (!bulkTable.Columns.Contains("Status"))
                {
                    DataColumn dc = new DataColumn("Status", typeof(string));
                    dc.DefaultValue = "INPROCESS";
                    bulkTable.Columns.Add(dc);
                }
                if (!bulkTable.Columns.Contains("Reason/Message"))
                {
                    bulkTable.Columns.Add("Reason/Message", typeof(string));
                }
                if (!bulkTable.Columns.Contains("Disclosed Quantity"))
                {
                    bulkTable.Columns.Add("Disclosed Quantity", typeof(string));
                }
                if (!bulkTable.Columns.Contains("Validity"))
                {
                    DataColumn dc = new DataColumn("Validity", typeof(string));
                    dc.DefaultValue = "DAY";
                    bulkTable.Columns.Add(dc);
                }
                if (!bulkTable.Columns.Contains("Type"))
                {
                    bulkTable.Columns.Add("Type", typeof(string));
                }
                if (!bulkTable.Columns.Contains("Trigger Price"))
                {
                    bulkTable.Columns.Add("Trigger Price", typeof(string));
                }
                if (!bulkTable.Columns.Contains("Auction No"))
                {
                    bulkTable.Columns.Add("Auction No", typeof(string));
                }
                if (!bulkTable.Columns.Contains("User Remarks"))
                {
                    DataColumn dc = new DataColumn("User Remarks", typeof(string));
                    dc.DefaultValue = "SquareOff from DPHolding";
                    bulkTable.Columns.Add(dc);
                }
                if (!bulkTable.Columns.Contains("CP Broker"))
                {
                    bulkTable.Columns.Add("CP Broker", typeof(string));
                }

                // Extra position columns are dropped so the column count can match the BulkOrder
                // table.
                if (bulkTable.Columns.Contains("NetLot"))
                {
                    bulkTable.Columns.Remove("NetLot");
                }
                if (bulkTable.Columns.Contains("LotSize"))
                {
                    bulkTable.Columns.Remove("LotSize");
                }
                if (bulkTable.Columns.Contains("MarketPrice"))
                {
                    bulkTable.Columns.Remove("MarketPrice");
                }
                if (bulkTable.Columns.Contains("ContractSize"))
                {
                    bulkTable.Columns.Remove("ContractSize");
                }

                // Validation, numbering and loading follow the new-layout file path; any error
                // gives false.
                return ProcessNewFileStructure(bulkTable);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Method to Validate CsvUploaded Data Columns And Reorder Columns
        /// </summary>
        /// <param name="table">
        /// The table.
        /// </param>
        /// <returns></returns>
        public bool ValidateCsvUploadedDataColumnsAndReorderColumns(ref DataTable table)
        {
            // The column set must match exactly. A file with one extra column fails the count
            // check and one with a renamed column fails the name check, both with "Invalid
            // File..". On success the columns are reordered in place to the cache table's order.
            DataTable bulkOrderColumns = EltaDorApplication.ReportDataCache.GetDataTable("BulkOrder");

            //First Check Column Count
            if (bulkOrderColumns.Columns.Count != table.Columns.Count)
            {
                MessageBox.Show("Invalid File..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            int i = 0;
            foreach (DataColumn dc in bulkOrderColumns.Columns)
            {
                if (!table.Columns.Contains(dc.ColumnName))
                {
                    MessageBox.Show("Invalid File..", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else
                {
                    table.Columns[dc.ColumnName].SetOrdinal(i);
                    i++;
                }
            }
            return true;
        }

        public void ModifyExistingOrderSlice(bool isSliceQtyChange, string totalQty, string orderSliceID)
        {
            // Nothing happens unless the slice quantity changed.
            if (!isSliceQtyChange)
                return;

            if (TradeEntryView.OrderTradingObject != null)
            {
                // The new total is set before the rules run, so the check covers it.
                TradeEntryView.OrderTradingObject.SetValue(TradingObject.COLUMNDEFID_TRADE_TOTALQTY, totalQty);
                string ret = TradeEntryView.OrderTradingObject.RunRules();
                string[] tobj = ret.Split('~');
                if (string.IsNullOrEmpty(ret) && IsSlicing && QtySlicing > 0)
                {
                    using (OrderSliceDAL sliceData = new OrderSliceDAL())
                    {
                        // The plan's stored slice details are deleted before the slices are
                        // rebuilt.
                        sliceData.DeleteOrderSliceDetails(orderSliceID, string.Empty);
                    }

                    // Full slices and the leftover: a total of 1050 at 200 gives 5 slices of 200
                    // and one of 50.
                    int iquot = Convert.ToInt32(totalQty) / QtySlicing;
                    int ipend = Convert.ToInt32(totalQty) % QtySlicing;

                    _dataEntryView.SetValue((int)Fields.EXECUTEDQTY, totalQty);
                    int totalSlicing = 0;
                    // Clears the grid and the uploaded data before the new slices are added.
                    RemoveAll();
                    for (int i = 1; i <= iquot; i++)
                    {
                        totalSlicing += QtySlicing;
                        // Each full slice sets field 169 to QtySlicing and adds a clone to the
                        // grid. PENDINGQTY tracks the running total, for example 200, 400, 600.
                        _dataEntryView.SetValue(169, QtySlicing);

                        SaveSlicedOrder(_dataEntryView.OrderTradingObject, false, Convert.ToInt32(orderSliceID));
                        _dataEntryView.SetValue((int)Fields.PENDINGQTY, totalSlicing);
                        AddCompleted(_dataEntryView.OrderTradingObject.Clone());

                        // The price moves by the step after each slice, so slices go out at
                        // successive prices.
                        SetNewSlicedPrice();
                    }
                    if (ipend != 0)
                    {
                        _dataEntryView.SetValue(169, ipend);
                        SaveSlicedOrder(_dataEntryView.OrderTradingObject, false, Convert.ToInt32(orderSliceID));
                        AddCompleted(_dataEntryView.OrderTradingObject.Clone());
                        _dataEntryView.SetValue((int)Fields.PENDINGQTY, totalSlicing);
                        SetNewSlicedPrice();
                    }
                    // The master row takes the per-slice quantity.
                    UpdateOrderSliceMasterSliceQty(orderSliceID, QtySlicing.ToString());
                }


            }
        }

        /// <summary>
        /// Method to get a column of the slice master details
        /// </summary>
        /// <param name="orderSliceId"></param>
        /// <returns></returns>
        public string GetMasterDetails(string orderSliceId, string ColName)
        {
            using (OrderSliceDAL dal = new OrderSliceDAL())
            {
                // Returns the column from the first row of the first table, or an empty string
                // when no dataset comes back.
                DataSet ds = dal.GetOrderedMasterDetails(orderSliceId);
                if (ds != null)
                {
                    return ds.Tables[0].Rows[0][ColName].ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// To Get ModifyTradingObject.
        /// </summary>
        public void GetSliceObject()
        {
            ArrayList collection = (ArrayList)GetSelectedItem();
            if (collection != null)
            {
                if (collection.Count > 0)
                {
                    // Unlike GetModifyTradingObject, the first selected order is loaded whatever
                    // its status.
                    _modifiedTradeObj = collection[0] as TradingObject;
                    if (_modifiedTradeObj != null)
                    {
                        _dataEntryView.SetValue(_modifiedTradeObj.Clone() as TradingObject);
                    }
                }
            }
        }

        /// <summary>
        /// Method to SetMessageToGridRecord
        /// </summary>
        /// <param name="seqno"></param>
        /// <param name="msg"></param>
        public void SetMessageToGridRecord(string seqno, string msg)
        {
            // Marks the row Invalid and stores the message in Reason/Message, then refreshes the
            // grid.
            EltaDorApplication.ReportDataCache.UpdateCacheTable("SequenceNO", seqno, "Status", "Invalid", "BulkOrder");
            EltaDorApplication.ReportDataCache.UpdateCacheTable("SequenceNO", seqno, "Reason/Message", msg, "BulkOrder");
            UpdateView(UpdateType.RowUpdate);

        }

        /// <summary>
        /// A bool will get retured, value of true indicate the RunRules for that particular trading object is 
        /// success and false indicates it not sucessfull.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private bool RunRulesSuccessFully(TradingObject obj)
        {
            string ret = obj.RunRules();
            string[] tobj = ret.Split('~');
            // On failure, Bulk forms mark the row's cache entry Invalid with the rule's message.
            if (!string.IsNullOrEmpty(ret))
            {
                int.Parse(tobj[0]);


                if (FormName.StartsWith("Bulk"))
                {
                    string SeqNO = obj.GetValue(TradingObject.COLUMNDEFID_BULK_SEQUENCENO).ToString();
                    EltaDorApplication.ReportDataCache.UpdateCacheTable("SequenceNO", SeqNO, "Status", "Invalid", "BulkOrder");
                    EltaDorApplication.ReportDataCache.UpdateCacheTable("SequenceNO", SeqNO, "Reason/Message", tobj[1], "BulkOrder");
                }
                AsyncProcessHandler handler = DisplayPopUpMessage;
                // The message pops up on a pool thread through BeginInvoke, so the submit loop
                // does not wait for it to close.
                handler.BeginInvoke(tobj[1], null, null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// To Display message.
        /// </summary>
        /// <param name="sMessage">The message.</param>
        private void DisplayPopUpMessage(string sMessage)
        {

            // Passes 2000 as the box's closing time.
            AutoClosingMessageBox.Show(sMessage, "EltaDor", 2000);
        }

        private double DoCalculateTouchLine(double marketPrice, double marketPrice1, string source, string BuySellType, string value)
        {
            double newPrice = 0;
            // A value of "." alone is read as 0.
            if (value.Equals("."))
                value = "0.0";

            // ATMARKET, and any source not listed below, returns the market price unchanged.
            if (source == TOUCHLINE.ATMARKET.ToString())
            {
                newPrice = marketPrice;
            }
            else if (source == TOUCHLINE.PERCENTAGELASTLOWER.ToString())
            {
                // For PERCENTAGELASTLOWER a buy adds the percentage and a sell subtracts it: 200
                // at 2% gives 204 for a buy and 196 for a sell. A price of 0 gives 0.
                if (marketPrice > 0)
                {
                    if (BuySellType.ToUpper() == BuyOrSellType.BUY.ToString())
                    {
                        newPrice = marketPrice + ((marketPrice * (Convert.ToDouble(value)) / 100));
                    }
                    else
                    {
                        newPrice = marketPrice - ((marketPrice * (Convert.ToDouble(value)) / 100));
                    }
                }
                else
                {
                    newPrice = 0;
                }
            }
            else if (source == TOUCHLINE.PERCENTAGEweigtedlower.ToString())
            {
                // For the weighted source the percentage applies to the spread: with bid 100,
                // offer 102 and 25%, the step is 0.5, giving 100.5 for a buy (from bid) and 101.5
                // for a sell (from offer). A missing side or a non-positive spread gives 0.
                if (marketPrice > 0 && marketPrice1 > 0 && (marketPrice1 - marketPrice) > 0)
                {
                    newPrice = (marketPrice1 - marketPrice) * (Convert.ToDouble(value)) / 100;
                    if (BuySellType.ToUpper() == BuyOrSellType.BUY.ToString())
                    {
                        newPrice = marketPrice + newPrice;
                    }
                    else
                    {
                        newPrice = marketPrice1 - newPrice;
                    }
                }
                else
                {
                    newPrice = 0;
                }
            }
            else if (source == TOUCHLINE.PERCENTAGELASTHIGHER.ToString())
            {
                // PERCENTAGELASTHIGHER uses the same formula as PERCENTAGELASTLOWER; the callers
                // differ only in which quote side they pass.
                if (marketPrice > 0)
                {
                    newPrice = marketPrice * (Convert.ToDouble(value)) / 100;
                    if (BuySellType.ToUpper() == BuyOrSellType.BUY.ToString())
                    {
                        newPrice = marketPrice + newPrice;
                    }
                    else
                    {
                        newPrice = marketPrice - newPrice;
                    }
                }
                else
                {
                    newPrice = 0;
                }
            }
            else
            {
                newPrice = marketPrice;
            }

            return newPrice;
        }

        /// <summary>
        /// Method to Parse CSVFile
        /// </summary>
        /// <param name="fileName">
        /// The fileName.
        /// </param>
        /// <returns></returns>
        private String ParseCSVFile(String fileName)
        {
            // A missing file gives an empty string, which ReadFromCSVFile treats as a failure.
            String textValue = String.Empty;
            FileInfo info = new FileInfo(fileName);
            if (info.Exists)
            {
                using (StreamReader reader = new StreamReader(fileName))
                {
                    textValue = reader.ReadToEnd();
                }
            }
            return textValue;
        }

        private void SetNewSlicedPrice()
        {
            // Moves field 170, the value AddTradingObjectToGrid saves as the slice's Price, by the
            // step: 100 with step 0.5 gives 100.5 when incrementing. A non-positive price or step
            // leaves it alone.
            if (IncrementOrDecrementPrice > 0)
            {
                double originalprice = Convert.ToDouble(_dataEntryView.GetValue(170));
                if (originalprice > 0)
                {
                    if (IsIncrement)
                    {
                        _dataEntryView.SetValue(170, (originalprice + IncrementOrDecrementPrice));
                    }
                    else
                    {
                        _dataEntryView.SetValue(170, (originalprice - IncrementOrDecrementPrice));
                    }
                }
            }
        }

        /// <summary>
        /// Save the sliced order
        /// </summary>
        /// <param name="DTO"></param>
        /// <returns></returns>
        private int SaveSlicedOrder(TradingObject DTO, bool isMaster, int OrderSliceID)
        {
            return OrderSliceID;
        }

        private void UpdateOrderSliceMasterSliceQty(string orderSliceID, string sliceQty)
        {
            // Saves the per-slice quantity on the master row.
            using (OrderSliceDAL orderSlice = new OrderSliceDAL())
            {
                orderSlice.UpdateOrderSliceMasterSliceQty(orderSliceID, sliceQty);
            }
        }

        public string GetHeldQty(string OrderID)
        {
            using (OrderSliceDAL orderSlice = new OrderSliceDAL())
            {
                DataSet HeldQty = orderSlice.GetOrderHeldQty(OrderID);
                // Quantity still to slice is TotalSlicingQty minus SlicingHeldQty from the first
                // row, for example 1000 - 200 = "800"; no rows gives "0".
                if (HeldQty != null && HeldQty.Tables[0].Rows.Count > 0)
                {
                    return Convert.ToString(Convert.ToInt32(HeldQty.Tables[0].Rows[0]["TotalSlicingQty"].ToString()) - Convert.ToInt32(HeldQty.Tables[0].Rows[0]["SlicingHeldQty"].ToString()));
                }
            }
            return "0";
        }

        /// <summary>
        /// Check before a slice is submitted again: the quantity already executed must leave part
        /// of the slice's total quantity to slice. Otherwise the user is warned and false returned.
        /// </summary>
        public bool UnAuthSlicingValidation(int executedQty)
        {
            // A SlicingQty of 0 never blocks. With 10, an executedQty of 10 blocks and 9 passes.
            if (SlicingQty > 0 && executedQty >= SlicingQty)
            {
                MessageBox.Show("Total slicing quantity [" + SlicingQty + "] is already submitted.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        public void SlicingHeldQty(string OrderID, out string OrderDetailsID, out string SlicingHeldQty, out string rejectedQty)
        {
            using (OrderSliceDAL orderSlice = new OrderSliceDAL())
            {
                try
                {
                    // An empty id is read as 0. Missing rows or any error give "0", "" and "0".
                    if (string.IsNullOrEmpty(OrderID))
                    {
                        OrderID = "0";
                    }
                    DataSet HeldQty = orderSlice.GetDetails_Sliced(Convert.ToInt32(OrderID));
                    if (HeldQty != null && HeldQty.Tables[0].Rows.Count > 0)
                    {
                        SlicingHeldQty = string.IsNullOrEmpty(Convert.ToString(HeldQty.Tables[0].Rows[0]["SlicingHeldQty"])) ? "0" : Convert.ToString(HeldQty.Tables[0].Rows[0]["SlicingHeldQty"]);
                        OrderDetailsID = Convert.ToString(HeldQty.Tables[0].Rows[0]["OrderSliceID"]);
                        rejectedQty = string.IsNullOrEmpty(Convert.ToString(HeldQty.Tables[0].Rows[0]["RejectedQty"])) ? "0" : Convert.ToString(HeldQty.Tables[0].Rows[0]["RejectedQty"]);
                    }
                    else
                    {
                        SlicingHeldQty = "0";
                        OrderDetailsID = "";
                        rejectedQty = "0";
                    }
                }
                catch
                {
                    SlicingHeldQty = "0";
                    OrderDetailsID = "";
                    rejectedQty = "0";
                }
            }
        }

        public int GetRemaingHeldQty(int OrderID)
        {
            int strRemaingHeldQty = 0;
            using (OrderSliceDAL orderSlice = new OrderSliceDAL())
            {
                // The held quantity comes straight from the DAL's GetRemaingHeldQty for the order
                // id.
                strRemaingHeldQty = orderSlice.GetRemaingHeldQty(OrderID);
            }
            return strRemaingHeldQty;
        }

        public DataRow[] GetSliceDetails(string orderSliceID)
        {
            DataRow[] drReturn = null;
            using (OrderSliceDAL orderSlice = new OrderSliceDAL())
            {
                DataSet ds = orderSlice.GetOrderSliceDetails(orderSliceID);
                // All rows of the first table, or null when there are none.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    drReturn = ds.Tables[0].Select();
                }
                else
                {
                    drReturn = null;
                }
            }
            return drReturn;
        }

        public void CloseViewData()
        {
            // Unregisters this view from the watch so it gets no more packets.
            EltaDorApplication.WatchController.RemoveView((IBaseView)this);
        }

        public void SaveLastUsedProfile(string type)
        {
            // The column layout is saved only when last-used profiles are enabled, columns are
            // selected, and no slicing run is active.
            if (PreferencesController.IsLastUsed && ViewColumnProfile.SelectedColumnList.Count > 0 && EltaDorApplication.DicProcessRunningSlice.Count == 0)
            {
                ColumnProfile.SaveLastUsedProfile(type, this.ViewColumnProfile);
            }
        }

        public void DeregisteredMDepth(string sourceName, string scripKey)
        {
            try
            {
                if (!String.IsNullOrEmpty(sourceName) && !String.IsNullOrEmpty(scripKey))
                {
                    // The feed is dropped only when the watch no longer has the exchange!scrip key
                    // registered (-1), so other views keep their quotes.
                    if (EltaDorApplication.WatchController.GetRegisteredKey(sourceName + "!" + scripKey) == -1)
                    {
                        EltaDorApplication.ApplicationController.RemoveMdepthUMCKey(sourceName, scripKey);
                        this.RemoveFromCollection(sourceName, scripKey);
                    }
                }
            }
            catch
            { }
        }

        public void RemoveFromCollection(string sourceName, string scripKey)
        {
            // Removes the scrip from both the watch and market depth for this view.
            EltaDorApplication.WatchController.RemoveScrip(this, sourceName, scripKey);
            EltaDorApplication.MarketDepthController.RemoveScrip(this, sourceName, scripKey);
        }

        /// <summary>
        /// Method to Update the time for store in database
        /// </summary>
        /// <param name="orderSliceId"></param>
        /// <returns></returns>
        public bool UpdateSlicedTime(string orderSliceId, string columnName, string value)
        {
            bool updated = false;
            using (OrderSliceDAL orderSlice = new OrderSliceDAL())
            {
                // Updates one column of the plan row found by OrderSliceID.
                updated = orderSlice.UpdatSliceStartTime("OrderSliceID", orderSliceId, columnName, value);
            }
            return updated;
        }
        #region ::POV::
        public bool UpdateSliceDetail(string ConditionColumn, string orderSliceId, string columnName, string value)
        {
            bool updated = false;
            using (OrderSliceDAL orderSlice = new OrderSliceDAL())
            {
                // Same update with a caller-chosen condition column.
                updated = orderSlice.UpdatSliceStartTime(ConditionColumn, orderSliceId, columnName, value);
            }
            return updated;
        }

        /// <summary>
        /// Starts the POV slicing process
        /// </summary>
        /// <param name="endTime"></param>
        public void SubmitPOV(DateTime endTime)
        {
            // A POV run starts only while StartTime is still ahead; it runs on a pool thread, and
            // the form is told through ButtonEnableDisable(0, "POV").
            if (DateTime.Now < this.StartTime)
            {
                AsyncSubmitPOVHandler handler = this.OrderProcess_POV;
                handler.BeginInvoke(endTime, null, null);
                if (ButtonEnableDisable != null)
                {
                    ButtonEnableDisable(0, "POV");
                }
            }
        }
        /// <summary>
        ///     When Slicing order is complete or revoked then this method will be invoked and
        ///     entry in the DictionayOIBookSlicing will be removed.
        /// </summary>
        /// <param name="faId"></param>
        /// <param name="status"></param>
        public void Update_OIBookSlicingMode(int faId, string status)
        {
            bool value;
            if (EltaDorApplication.DicProcessRunningSlice.ContainsKey(faId))
            {
                // Any other status, such as "Start", leaves the entry in place.
                if (status.ToUpper().Trim() == "STOP" || status.ToUpper().Trim() == "END")
                {
                    EltaDorApplication.DicProcessRunningSlice.TryRemove(faId, out value);
                }
            }
        }

        private delegate void AsyncSubmitHandler();

        private delegate void AsyncSubmitPOVHandler(DateTime dt);

        private delegate void AsyncProcessHandler(string Msg);

        /// <summary>
        /// Method to Process for POV
        /// </summary>
        public void OrderProcess_POV(DateTime endTime)
        {
            ArrayList collection = GetQuotePacketData("ORDERSLICING");
            // Quantity placed resets at the start of every run.
            ProcessedOrdQty = 0;


            DataRow trow = null;
            string orderSliceid = "";
            string orderSliceId = "";
            bool isCancelOrder = false;
            int remainingQty = 0;
            string exchange = "";
            string symbol = "";
            if (collection != null && collection.Count > 0)
            {
                string originalSeqno = "";
                decimal routeQty = 0;
                trow = collection[0] as DataRow;

                string orderSliceKey = "";
                if (trow != null)
                {
                    // The FONSE and NSE name adjustments give the exchange and symbol used to drop
                    // the depth feed when the run ends.
                    exchange = (Convert.ToString(trow["Exchange"]));
                    symbol = Convert.ToString(trow["Ksymbol"]);
                    if (exchange == "FONSE")
                    {
                        exchange = "NSE";
                    }
                    if (exchange == "NSE")
                    {
                        symbol += "EQ";
                    }
                }
                // The first volume window ends one TimeInterval after StartTime.
                this.ProcessTimeStart = StartTime.AddSeconds(TimeInterval);
                // remainingQty caps the total this run may place.
                remainingQty = Convert.ToInt32(trow["SlicingQuantity"]);
                // Key "SequenceNo!HH:mm:ss" passed to GetMasterDetails when the disclosed quantity
                // is sized.
                orderSliceKey = Convert.ToString(trow["SequenceNo"]) + "!" + _startTime.ToString("HH:mm:ss");
                orderSliceid = Convert.ToString(trow["SequenceNo"]);
                orderSliceId = Convert.ToString(trow["OrderSliceId"]);
                this.QtySlicing = Convert.ToInt32(trow["SlicingQuantity"]);
                // The plan is saved as Started under slice type "Market Volume".
                RemainingHeldQty = this.QtySlicing;
                UpdateOrderSliceDal("Market Volume", "Started", false, RemainingHeldQty, trow);
                Update_OIBookSlicingMode(Convert.ToInt32(orderSliceid), "Start");
                if (DateTime.Now < StartTime)
                {
                    // Same time-of-day wait as the timer run, but the loop starts at 1, so it
                    // waits one second less than the gap.
                    TimeSpan result = DateTime.Parse(Convert.ToDateTime(DateTime.Now).ToString("HH:mm:ss")).Subtract(DateTime.Parse(Convert.ToDateTime(StartTime).ToString("HH:mm:ss"))).Duration();
                    var ResultTime = Convert.ToInt32(result.TotalSeconds);


                    for (int i = 1; ResultTime > i; i++)
                    {
                        if (!EltaDorApplication.DicProcessRunningSlice.ContainsKey(Convert.ToInt32(orderSliceId)))
                        {
                            var exg = "";
                            string symb = "";
                            if (trow != null)
                            {
                                exg = Convert.ToString(trow["Exchange"]);
                                symb = Convert.ToString(trow["Ksymbol"]);
                                if (exg == "FONSE")
                                {
                                    exg = "NSE";
                                }
                                if (exg == "NSE")
                                {
                                    symb += "EQ";
                                }
                                EltaDorApplication.WatchController.RemoveView(this);
                                DeregisteredMDepth(exg, symb);
                            }
                            // Status ends as "Not Started", which the check below treats like a
                            // stop; the form receives "Stop".
                            Status = "Stop";
                            Status = "Not Started";
                            if (ResetButton != null)
                            {
                                ResetButton("Stop");
                            }
                            break;
                        }
                        Thread.Sleep(1000);
                    }
                }

                // Only the plan's Inprocess row stays visible until orders are placed.
                ChangeFilter("OrderSliceId = " + this._sliceEntry.OrderSliceID + " AND SliceStatus = 'Inprocess'");
                if (ResetButton != null)
                {
                    ResetButton("INPROCESS");
                }

                // A plan stopped during the wait skips the volume loop but still runs the closing
                // block.
                if (Status.ToUpper() != "STOP" && Status.ToUpper() != "NOT STARTED")
                {
                    EltaDor.Utility.LTPCache.DeleteFromSliceCache(this.OrderSliceId, false);

                    Thread.Sleep(1000);
                    string token = string.Empty;
                    // The scrip name column queried depends on the exchange: SCrip for NSE,
                    // ShortName for BSE and ContractName for all others. The exchange name passes
                    // through SqlName and the token through EscapeSqlValue.
                    string exchangeTable = SqlName(Convert.ToString(trow["Exchange"]));
                    string scripToken = EscapeSqlValue(Convert.ToString(trow["Kcode"]));
                    using (SecuritiesDAL dal = new SecuritiesDAL())
                    {
                        if (Convert.ToString(trow["Exchange"]).ToUpper().Equals("NSE"))
                        {
                            token = dal.GetIndexToken("Select SCrip from " + exchangeTable + "ScripMaster where Token = '" + scripToken + "'");
                        }
                        else if (Convert.ToString(trow["Exchange"]).ToUpper().Equals("BSE"))
                        {
                            token = dal.GetIndexToken("Select ShortName from " + exchangeTable + "ScripMaster where Token = '" + scripToken + "'");
                        }
                        else
                        {
                            token = dal.GetIndexToken("Select ContractName from " + exchangeTable + "ScripMaster where Token = '" + scripToken + "'");
                        }
                    }

                    // Registering the scrip starts the quote packets that BindData turns into
                    // volume windows.
                    this.AddScrip(Convert.ToString(trow["Exchange"]), token, Convert.ToString(trow["Kcode"]), Convert.ToString(trow["Ksymbol"]), Convert.ToString(trow["KScripName"]), "");
                    TradingObject oriTObj = null;

                    string curr = Convert.ToString(trow["CURRENCY"]);

                    string futrSliceTime = "";
                    int sequence = 0;
                    // Only the first row with a template does the work: the inner loop runs until
                    // the end time or a stop, and the checks after it always leave this outer
                    // loop.
                    foreach (DataRow dr in collection)
                    {
                        if (OrderDictionary != null && OrderDictionary.ContainsKey(Convert.ToInt32(dr["SequenceNo"])))
                        {
                            OrderDictionary.TryGetValue(Convert.ToInt32(dr["SequenceNo"]), out oriTObj);
                        }
                        if (oriTObj != null)
                        {
                            TradingObject sliceOrder = oriTObj.Clone() as TradingObject;
                            int waitTime = 0;
                            futrSliceTime = Convert.ToString(dr["SequenceNo"]);
                            sliceOrder.IsSlicing = true;
                            // Each pass waits one interval, reads one closed volume window, and
                            // places a percentage of that window's volume.
                            while (endTime >= DateTime.Now)
                            {

                                try
                                {
                                    if (TimeInterval > 0 )
                                    {
                                        // The body runs once per pass: waitTime starts at 0, and
                                        // after one sleep it jumps past TimeInterval. The sleep is
                                        // 1000 × TimeInterval − 100 ms, so 4900 ms for an interval
                                        // of 5.
                                        for (; TimeInterval >= waitTime; waitTime = 1 + TimeInterval)
                                        {
                                            // More than five seconds past endTime ends the run.
                                            if (endTime.AddSeconds(5) < DateTime.Now)
                                            {
                                                Status = "End";
                                                break;
                                            }
                                            // A missing DicProcessRunningSlice key stops the run
                                            // and drops the watch and depth feeds.
                                            if (!EltaDorApplication.DicProcessRunningSlice.ContainsKey(Convert.ToInt32(orderSliceId)))
                                            {
                                                var exg = "";
                                                string symb = "";
                                                if (trow != null)
                                                {
                                                    exg = Convert.ToString(trow["Exchange"]);
                                                    symb = Convert.ToString(trow["Ksymbol"]);
                                                    if (exg == "FONSE")
                                                    {
                                                        exg = "NSE";
                                                    }
                                                    if (exg == "NSE")
                                                    {
                                                        symb += "EQ";
                                                    }
                                                    EltaDorApplication.WatchController.RemoveView(this);
                                                    DeregisteredMDepth(exg, symb);
                                                }
                                                Status = "Stop";
                                                break;
                                            }
                                            Thread.Sleep(1000 * TimeInterval - 100);
                                        }
                                    }

                                    if (Status.ToUpper().Equals("END"))
                                    {
                                        break;
                                    }

                                    if (Status.ToUpper().Equals("STOP"))
                                    {
                                        break;
                                    }
                                    int futrQty = 0;
                                    double calcFutrQty = 0;
                                    long packetVolume = 0;
                                    bool lockTaken = false;
                                    try
                                    {
                                        // One closed window is taken under the lock, and its
                                        // volume is key 2 minus key 1. An empty queue or a
                                        // single-entry window gives 0.
                                        Monitor.Enter(this.LockObjectSlicing, ref lockTaken);

                                        Dictionary<int, long> packet;
                                        if (FeedpacketQueue.TryDequeue(out packet) && packet.Count > 1)
                                        {
                                            packetVolume = Convert.ToInt64(packet[2]) - Convert.ToInt64(packet[1]);
                                        }
                                    }
                                    finally
                                    {
                                        // Ensure that the lock is released.
                                        if (lockTaken)
                                            Monitor.Exit(LockObjectSlicing);
                                    }
                                    // With a lot size, the quantity is the percentage of volume
                                    // rounded down to whole lots: 10% of 5000 is 500, and with lot
                                    // 75 that is 6 lots, 450. Less than one lot places nothing
                                    // this pass.
                                    if (packetVolume > 0)
                                    {
                                        LotSize = Convert.ToInt32(sliceOrder.GetValue(TradingObject.COLUMNDEFID_LOTSIZE));
                                        if (LotSize > 0)
                                        {
                                            calcFutrQty = Percentage * 0.01 * packetVolume;
                                            double lotval = 0;
                                            lotval = calcFutrQty / LotSize;
                                            if (calcFutrQty >= LotSize)
                                            {
                                                lotval = Math.Floor(lotval);
                                                futrQty = Convert.ToInt32(lotval * LotSize);
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                            if (futrQty < LotSize)
                                            {
                                                continue;
                                            }
                                            else if (futrQty == 0)
                                            {
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            // Without a lot size the quantity is floored: 2.5% of
                                            // 70 is 1.75, giving 1. Anything under 1 places
                                            // nothing.
                                            calcFutrQty = Percentage * 0.01 * packetVolume;
                                            if (calcFutrQty == 0)
                                            {
                                                continue;
                                            }
                                            else if (calcFutrQty > 0 && calcFutrQty < 1)
                                            {
                                                continue;
                                            }
                                            calcFutrQty = Math.Floor(calcFutrQty);
                                            futrQty = Convert.ToInt32(calcFutrQty);
                                        }
                                    }
                                    else
                                    {
                                        // No traded volume in the window means no order this pass.
                                        continue;
                                    }
                                    // The quantity is capped at QtySlicing and at what is left:
                                    // with 1000 allowed and 900 placed, a computed 450 becomes
                                    // 100.
                                    if (this.QtySlicing < futrQty)
                                    {
                                        futrQty = this.QtySlicing;
                                    }
                                    if (ProcessedOrdQty + futrQty > remainingQty)
                                    {
                                        futrQty = remainingQty - ProcessedOrdQty;
                                    }
                                    // Nothing left to place ends the run.
                                    if (Convert.ToInt32(remainingQty - ProcessedOrdQty) == 0)
                                    {
                                        Status = "End";
                                        break;
                                    }

                                    if (string.IsNullOrEmpty(originalSeqno))
                                    {
                                        originalSeqno = sliceOrder.GetValue(TradingObject.COLUMNDEFID_BULK_SEQUENCENO).ToString();
                                    }
                                    // The disclosed quantity is read once from the first slice and
                                    // reused.
                                    if (routeQty == 0)
                                    {
                                        routeQty = string.IsNullOrEmpty(sliceOrder.GetValue(TradingObject.COLUMNDEFID_TRADE_DISCLOSEQTY).ToString()) ? 0 : Convert.ToInt32(sliceOrder.GetValue(TradingObject.COLUMNDEFID_TRADE_DISCLOSEQTY).ToString());
                                    }
                                    int futrOrdQty = 0;

                                    // The disclosed quantity scales with the order: disclosed 100
                                    // of a 1000 master total, on an order of 450, gives 0.1 × 450
                                    // = 45, rounded up.
                                    if (routeQty > 0)
                                    {
                                        string strTotalHeldQty = "0";

                                        strTotalHeldQty = GetMasterDetails(orderSliceKey, "TotalSlicingQty");
                                        TotalOiQty = Convert.ToInt32(strTotalHeldQty);
                                        decimal dRoute = Convert.ToDecimal(strTotalHeldQty);
                                        if (dRoute > 0)
                                        {
                                            decimal calcRouteQty = 0;
                                            decimal routeDiv = routeQty / dRoute;

                                            calcRouteQty = routeDiv * futrQty;
                                            futrOrdQty = Convert.ToInt32(Math.Ceiling(calcRouteQty));
                                        }
                                    }
                                    // The price moves by the configured step before each order.
                                    this.SetNewSlicedPrice();
                                    // The plan's Inprocess placeholder row is removed once orders
                                    // start going out.
                                    EltaDorApplication.ReportDataCache.RemoveRow("ORDERSLICING", "SequenceNo", Convert.ToString(orderSliceid) + " AND SliceStatus = 'Inprocess'");
                                    sliceOrder.SetValue(TradingObject.COLUMNDEFID_TRADE_TOTALQTY, futrQty);
                                    if (futrOrdQty > 0)
                                    {
                                        sliceOrder.SetValue(TradingObject.COLUMNDEFID_TRADE_DISCLOSEQTY, futrOrdQty);
                                    }
                                    else
                                    {
                                        sliceOrder.SetValue(TradingObject.COLUMNDEFID_TRADE_DISCLOSEQTY, 0);
                                    }
                                    if (futrQty > 0)
                                    {
                                        // Orders are placed under the dealer's client code. Field
                                        // 624 is set to "Slicing_POV" unless the currency is
                                        // DEALER_SLICING.
                                        sliceOrder.SetValue(TradingObject.COLUMNDEFID_TRADE_ORDERPLACEDBY, EltaDorApplication.DealerInfo.ClientCode);
                                        if (curr.ToUpper() != "DEALER_SLICING")
                                        {
                                            sliceOrder.SetValue(624, "Slicing_POV");
                                        }
                                        TradingObject BSEOBJ;
                                        BSEOBJ = (TradingObject)sliceOrder.Clone();
                                        DataRow drow = AddCompleted_DataRow(BSEOBJ);
                                        if (!string.IsNullOrEmpty(futrSliceTime))
                                        {

                                            DataTable dtRows = EltaDorApplication.ReportDataCache.GetDataTable("ORDERSLICING");
                                            // Each placed order gets its own row, numbered 1, 2, 3
                                            // within this run, with the current time as its
                                            // scheduled time and the placed quantity in both
                                            // quantity columns.
                                            drow["SequenceNo"] = sequence = sequence + 1;
                                            drow["BlockVolume"] = Convert.ToString(this.BlockValue);
                                            drow["VolumePercentage"] = Convert.ToString(this.Percentage);
                                            drow["SliceStartTime"] = StartTime.ToString("HH:mm:ss");
                                            drow["SliceEndTime"] = EndTime.ToString("HH:mm:ss");
                                            drow["SliceIntervalTime"] = Convert.ToString(this.TimeInterval);
                                            drow["SliceType"] = "POV";
                                            drow["SLICESCHEDULEDTIME"] = DateTime.Now.ToString("HH:mm:ss");
                                            drow["TotalQuantity"] = futrQty;
                                            drow["SlicingQuantity"] = futrQty;
                                            drow["OrderSliceID"] = this.OrderSliceId;

                                            sliceOrder.SetValue(TradingObject.COLUMNDEFID_BULK_SEQUENCENO, sequence);
                                            sliceOrder.SetValue(TradingObject.COLUMNDEFID_SLICE_IDENTIFIER, "SLICEORDER");
                                            sliceOrder.SetValue(TradingObject.COLUMNDEFID_SLICE_TYPE, "POV");
                                            sliceOrder.SetValue(TradingObject.COLUMNDEFID_SLICE_SCHEDULEDTIME, Convert.ToString(drow["SLICESCHEDULEDTIME"]));

                                            sliceOrder.SetValue(TradingObject.COLUMNDEFID_TRADE_USERREMARK, string.IsNullOrEmpty(this.UserRemarks) ? "OrderSlicing_" + SliceName : this.UserRemarks);
                                            sliceOrder.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_SLICEORDERID, Convert.ToString(orderSliceId));

                                        }
                                        // The detail row is saved before the order is placed;
                                        // database errors are ignored.
                                        try
                                        {
                                            using (OrderSliceDAL dalOrderSlice = new OrderSliceDAL())
                                            {
                                                drow["ProductType"] = sliceOrder.GetValue(TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT).ToString();
                                                dalOrderSlice.InsertOrderSlicingDetails(drow, OrderSliceId, sliceOrder.GetValue(TradingObject.COLUMNDEFID_TRADE_SCRIP).ToString());
                                            }

                                        }
                                        catch
                                        {
                                        }

                                        EltaDorApplication.TradeController.PlaceOrder(sliceOrder, this);

                                        // The row is inserted as Submitted, and the placed
                                        // quantity is added to ProcessedOrdQty with
                                        // Interlocked.Add.
                                        drow["SliceStatus"] = "Submitted";
                                        EltaDorApplication.ReportDataCache.InsertUpdateRow("ORDERSLICING", drow, UpdateType.RowInsert);
                                        Interlocked.Add(ref ProcessedOrdQty, futrQty);
                                        EltaDor.Utility.LTPCache.DeleteFromSliceCache(
                                            Convert.ToInt32(this.OrderSliceId), false);
                                        EltaDorApplication.ReportDataCache.UpdateCacheTable("SequenceNO", originalSeqno.ToString(), "SliceStatus", "Submitted", "ORDERSLICING");

                                        Thread.Sleep(20);
                                        ChangeFilter("OrderSliceId=" + this._sliceEntry.OrderSliceID + " and SliceStatus =  'Submitted'");
                                    }
                                    // Reaching QtySlicing ends the run; isCancelOrder makes the
                                    // checks after the loop set End.
                                    if (QtySlicing == ProcessedOrdQty)
                                    {
                                        isCancelOrder = true;
                                        break;
                                    }
                                    // Resetting waitTime makes the next pass wait a full interval
                                    // again.
                                    waitTime = 0;
                                }
                                catch (Exception exception)
                                {
                                    // Errors are logged, and the loop goes on with the next pass.
                                    var st = new StackTrace(exception, true);
                                    var frame = st.GetFrame(0);
                                    var line = frame.GetFileLineNumber();
                                    ErrorLogger.Errorlog("OrderProcess_POV(DateTime endTime) :: " + (exception.Message) + ", StackTrace :: " + (exception.StackTrace) + ", Exception Line:: " + Convert.ToString(line));
                                }
                            }
                            // After the volume loop, a stop breaks out at once. Otherwise a past
                            // endTime or a finished quantity sets End, and the outer loop ends.
                            if (Status.ToUpper().Equals("STOP"))
                            {
                                break;
                            }
                            else if (string.IsNullOrEmpty(Status) && endTime < DateTime.Now)
                            {
                                Status = "End";
                            }
                            if (endTime <= DateTime.Now)
                            {
                                Status = "End";
                            }
                            if (Status.ToUpper().Equals("END"))
                            {
                                isCancelOrder = true;
                            }
                            if (isCancelOrder)
                            {
                                Status = "End";
                                break;
                            }
                            if (Status.ToUpper() == "END")
                            {
                                break;
                            }

                        }
                    }
                    // The template leaves slicing mode, and the watch, depth feed and stored
                    // packet are released.
                    if (oriTObj != null)
                    {
                        oriTObj.IsSlicing = false;
                    }
                    EltaDorApplication.WatchController.RemoveView((IBaseView)this);
                    DeregisteredMDepth(exchange, symbol);
                    _quotePacket = null;
                }
            }
            else
            {
                // Without rows the user is asked to slice again from the order book, and the
                // plan's key is removed; ResetButton is not raised.
                MessageBox.Show("Due to some problem unable to place slice order." + "\n" + " Please try to slice the order from OIBook [SequenceNo :" + OrderID + "]", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bool value;
                if (EltaDorApplication.DicProcessRunningSlice.ContainsKey(OrderSliceId))
                {
                    EltaDorApplication.DicProcessRunningSlice.TryRemove(OrderSliceId, out value);
                }

                return;
            }
            if (ResetButton != null)
            {
                // Closing block: runs only when a ResetButton handler is attached.
                TradeEntryView.OrderTradingObject.IsSlicing = false;
                int totalSlicing = 0;
                if (trow != null && !string.IsNullOrEmpty(Convert.ToString(trow["TotalQuantity"])))
                {
                    totalSlicing = Convert.ToInt32(this.QtySlicing);
                }

                // Held quantity is QtySlicing minus what was placed, floored at 0; for example,
                // 1000 - 650 = 350.
                RemainingHeldQty = this.QtySlicing - ProcessedOrdQty;
                if (RemainingHeldQty < 0)
                    RemainingHeldQty = 0;


                EltaDor.Utility.LTPCache.DeleteFromSliceCache(this.OrderSliceId, false);

                // End and Stop are saved as they are, and a zero remainder is saved as End. Not
                // Started becomes Stop without a write; anything else is saved as Stop with
                // completed set to false.
                if (Status.ToUpper().Equals("END"))
                {
                    UpdateOrderSliceDal("Market Volume", "End", true, RemainingHeldQty, trow);
                    Status = "End";
                }
                else if (Status.ToUpper().Equals("STOP"))
                {
                    UpdateOrderSliceDal("Market Volume", "Stop", true, RemainingHeldQty, trow);
                    Status = "Stop";
                }
                else if (RemainingHeldQty == 0)
                {
                    UpdateOrderSliceDal("Market Volume", "End", true, RemainingHeldQty, trow);
                    Status = "End";
                }
                else if (Status.ToUpper().Equals("NOT STARTED"))
                {
                    Status = "Stop";
                }
                else
                {
                    UpdateOrderSliceDal("Market Volume", "Stop", false, RemainingHeldQty, trow);
                    Status = "Stop";
                }

                if (totalSlicing > 0 && totalSlicing != QtySlicing)
                {
                    RemainingHeldQty = totalSlicing - ProcessedOrdQty;
                }
                if (totalSlicing > 0)
                {
                    if (isCancelOrder)
                    {
                        RemainingHeldQty = totalSlicing - ProcessedOrdQty;
                    }
                }
                // Passes OrderID to Update_OIBookSlicingMode, which removes that key from
                // DicProcessRunningSlice on End or Stop.
                Update_OIBookSlicingMode(OrderID, Status);
                // The run counts as Completed only when QtySlicing equals ProcessedOrdQty;
                // otherwise it is Partial Complete. Errors are ignored.
                if (Status.ToUpper().Equals("END"))
                {
                    try
                    {
                        string slicingStatus = "Completed";
                        using (OrderSliceDAL orderslice = new OrderSliceDAL())
                        {
                            if ((this._qtySlicing - ProcessedOrdQty).Equals(0))
                            {
                                orderslice.UpdateTabledata("Update sliceorder set SlicingStatus= '" + slicingStatus + "', Completed = " + 1 + " where OrderSliceId = " + Convert.ToInt32(trow["OrderSliceId"].ToString()));
                            }
                            else
                            {
                                if (Status.ToUpper().Equals("END"))
                                    slicingStatus = "Partial Complete";
                                else
                                    slicingStatus = "Stoped";

                                orderslice.UpdateTabledata("Update sliceorder set SlicingStatus= '" + slicingStatus + "', Completed = " + 0 + " where OrderSliceId = " + Convert.ToInt32(trow["OrderSliceId"].ToString()));
                            }
                        }
                    }
                    catch { }
                }
                ResetButton(Status);
            }
        }
        #endregion
        #region ::Timer::
        public void SaveInOrderSlicingDetail()
        {
            try
            {
                // Saves only the plan header, with no slice rows; any error is ignored.
                var sliceType = SliceType;
                if (SliceType != "Manual")
                {
                    this._sliceEntry.StartTime = this.StartTime.ToString("HH:mm:ss");
                }
                else
                {
                    this._sliceEntry.StartTime = "";
                }
                if (this.SliceType != "Manual")
                {
                    this._sliceEntry.EndTime = this.EndTime.ToString("HH:mm:ss");
                }
                else
                {
                    this._sliceEntry.EndTime = "";
                }
                if (QtySlicing == 0)
                {
                    QtySlicing = Convert.ToInt32(_dataEntryView.GetValue(169));
                }
                this._sliceEntry.TotalSlicingQty = this.QtySlicing;
                this._sliceEntry.QtyPerSlice = this.QtyPerSlicing;
                this._sliceEntry.SlicingType = SliceType;
                this._sliceEntry.SlicingStatus = "Not Started";
                this._sliceEntry.RejectedQty = 0;
                this._sliceEntry.SlicingDate = DateTime.Now.ToString("dd/MM/yyyy");
                if (SliceType == "Manual")
                {
                    this._sliceEntry.RemainingSliceQty = Convert.ToInt32(this._dataEntryView.GetValue(169));
                }
                else
                {
                    this._sliceEntry.RemainingSliceQty = this.QtySlicing;
                }
                this._sliceEntry.Completed = false;

                // For a DEALERSLICING order that is not a REPROCESS, with TotalOiQty above field
                // 169, the held quantity is TotalOiQty. Otherwise it is field 169 minus slices
                // times per-slice quantity: 1000 - 8 × 100 = 200.
                this._sliceEntry.SlicingHeldQty = (Convert.ToString(this._dataEntryView.GetValue(165)).ToUpper().Equals("DEALERSLICING") && TotalOiQty > Convert.ToInt32(Convert.ToInt32(this._dataEntryView.GetValue(169))) && !Convert.ToString(this._dataEntryView.GetValue(2001)).ToUpper().Equals("REPROCESS")) ? TotalOiQty : Convert.ToInt32(Convert.ToInt32(this._dataEntryView.GetValue(169)) - (this.SlicingQty * this.QtyPerSlicing));
                this._sliceEntry.Exchange = Convert.ToString(this._dataEntryView.GetValue(164));
                this._sliceEntry.ScripCode = Convert.ToString(this._dataEntryView.GetValue(166));
                this._sliceEntry.Symbol = Convert.ToString(this._dataEntryView.GetValue(167));
                this._sliceEntry.TradingAccount = Convert.ToString(this._dataEntryView.GetValue(177));
                this._sliceEntry.Price = Convert.ToString(this._dataEntryView.GetValue(170));
                this._sliceEntry.ProCli = Convert.ToString(this._dataEntryView.GetValue(172));
                this._sliceEntry.BuySellIndicator = Convert.ToString(this._dataEntryView.GetValue(322));
                this._sliceEntry.ClientCode = Convert.ToString(this._dataEntryView.GetValue(174));
                this._sliceEntry.TriggerPrice = Convert.ToString(this._dataEntryView.GetValue(181));
                this._sliceEntry.ExpiryDate = Convert.ToString(this._dataEntryView.GetValue(383));
                this._sliceEntry.StrikePrice = Convert.ToString(this._dataEntryView.GetValue(384));
                this._sliceEntry.OptionType = Convert.ToString(this._dataEntryView.GetValue(385));
                this._sliceEntry.Scrip = Convert.ToString(this._dataEntryView.GetValue(662));
                this._sliceEntry.ProductType = Convert.ToString(this._dataEntryView.GetValue(620));
                this._sliceEntry.OrderType = Convert.ToString(this._dataEntryView.GetValue(626));
                this._sliceEntry.TermValidity = Convert.ToString(this._dataEntryView.GetValue(324));
                this._sliceEntry.SliceName = this.SliceName;

                int sliceid = 0;
                string Scrip = string.Empty;
                // A new id is max(OrderSliceId) + 1. Unlike AddTradingObjectToGrid, the new id is
                // not stored back into OrderSliceId.
                if (OrderSliceId.Equals(0))
                {
                    using (OrderSliceDAL sliceEntryDal = new OrderSliceDAL())
                    {
                        sliceid = sliceEntryDal.GetOrderSliceId("Select max(OrderSliceId) AS OrderSliceId from SliceOrder");
                    }
                    sliceid++;
                }
                else
                {
                    sliceid = OrderSliceId;
                }
                this._sliceEntry.OrderSliceID = sliceid.ToString();
                using (OrderSliceDAL sliceEntryDal = new OrderSliceDAL())
                {
                    sliceEntryDal.InsertUpdateSliceOrder(_sliceEntry);
                }
            }
            catch
            { }
        }

        public void UpdateOrderSliceDal(string sliceType, string status, bool completed, int remainingQty, DataRow tobject)
        {
            // With no plan row nothing is saved, and the running-slice key is not removed.
            if (tobject == null) return;
            using (OrderSliceDAL sliceEntryDal = new OrderSliceDAL())
            {
                // Timer and POV plans save their configured times. A manual plan records now as
                // its start when it starts, and now as its end on every save.
                if (sliceType != "Manual")
                {
                    this._sliceEntry.StartTime = this.StartTime.ToString("HH:mm:ss");
                }
                else if (status.ToUpper() == "STARTED")
                {
                    this._sliceEntry.StartTime = DateTime.Now.ToString("HH:mm:ss");
                }
                if (sliceType != "Manual")
                {
                    this._sliceEntry.EndTime = this.EndTime.ToString("HH:mm:ss");
                }
                else
                {
                    this._sliceEntry.EndTime = DateTime.Now.ToString("HH:mm:ss");
                }

                this._sliceEntry.TotalSlicingQty = QtySlicing;
                this._sliceEntry.QtyPerSlice = QtyPerSlicing;
                this._sliceEntry.SlicingType = sliceType;
                this._sliceEntry.SlicingStatus = status;
                this._sliceEntry.SlicingDate = DateTime.Now.ToString("dd/MM/yy");
                this._sliceEntry.RemainingSliceQty = remainingQty;
                this._sliceEntry.Completed = completed;

                this._sliceEntry.RejectedQty = 0;
                int totalQty = 0;
                // The base total is TotalOiQty for dealer slicing when it exceeds field 169 (not
                // for Market Volume), otherwise field 169, or QtySlicing when that field is empty.
                if (Convert.ToString(tobject["CURRENCY"]).ToUpper().Equals("DEALER_SLICING") && TotalOiQty > Convert.ToInt32(Convert.ToInt32(this._dataEntryView.GetValue(169))) && sliceType.ToUpper() != "MARKET VOLUME")
                {
                    totalQty = TotalOiQty;
                }
                else if (!String.IsNullOrEmpty(Convert.ToString(this._dataEntryView.GetValue(169))))
                    totalQty = Convert.ToInt32(Convert.ToInt32(this._dataEntryView.GetValue(169)));
                else
                    totalQty = this.QtySlicing;

                int divQty = 0;
                if (sliceType.ToUpper() != "MARKET VOLUME")
                {
                    // A stopped manual plan holds exactly the remaining quantity.
                    if (status.ToUpper() == "STOP" && sliceType.ToUpper() == "MANUAL")
                    {
                        this._sliceEntry.SlicingHeldQty = remainingQty;
                        this._sliceEntry.RemainingSliceQty = remainingQty;
                    }
                    else
                    {
                        // Otherwise held = total − min(slices × per-slice, QtySlicing) +
                        // remaining. For example, 1000 total, 8 × 100 sliced and 300 remaining
                        // gives 1000 − 800 + 300 = 500. A result above the total falls back to the
                        // remaining quantity.
                        if (SlicingQty * QtyPerSlicing < QtySlicing)
                        {
                            divQty = SlicingQty * QtyPerSlicing;
                        }
                        else
                        {
                            divQty = QtySlicing;
                        }
                        this._sliceEntry.SlicingHeldQty = Convert.ToInt32(totalQty - divQty) + remainingQty;
                        this._sliceEntry.RemainingSliceQty = this._sliceEntry.SlicingHeldQty;
                        if (this._sliceEntry.SlicingHeldQty > totalQty)
                        {
                            this._sliceEntry.SlicingHeldQty = remainingQty;
                            this._sliceEntry.RemainingSliceQty = remainingQty;
                        }
                    }
                }
                else
                {
                    // For Market Volume the held quantity is the remaining quantity as given.
                    this._sliceEntry.SlicingHeldQty = remainingQty;
                }
                sliceEntryDal.InsertUpdateSliceOrder(_sliceEntry);
            }

            bool value;

            // Stop and End remove the plan's key from DicProcessRunningSlice, which also tells any
            // loop still checking that key to stop.
            if (EltaDorApplication.DicProcessRunningSlice.ContainsKey(OrderSliceId))
            {
                if (status.ToUpper().Trim() == "STOP" || status.ToUpper().Trim() == "END")
                {
                    EltaDorApplication.DicProcessRunningSlice.TryRemove(OrderSliceId, out value);
                }
            }
        }

        #endregion
    }
}
