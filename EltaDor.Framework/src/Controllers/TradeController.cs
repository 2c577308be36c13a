/*
 * Routes trading-server replies into two queues and drains them on background threads, then pushes
 * refreshes and row notifications to registered views. The constructor builds the column mappers
 * and queues, then starts five endless background loops. ProcessRequest sorts each message by the
 * text tag in its first element: report replies go to ReportsQueue and everything else to
 * TradeQueue. It also starts one reader thread on first use. That reader handles report replies as
 * they come, but holds trade messages until DownloadCompleted and
 * ConfigurationService.Inmemoryloaded are both true. A polling loop turns refresh flags into
 * UpdateView calls on views looked up by key in registeredViews, and three more loops forward
 * queued notification holders to their SendAsync methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using EltaDor.Utility;
using System.Threading;
using System.Collections.Concurrent;
using EltaDor.DataFeed;
using T = EltaDor.TradeAPI;
using TE = EltaDor.TradeAPI.Entity;
using TM = EltaDor.TradeAPI.Manager;
using ORD = EltaDor.Framework.Trading;
using CryptoCS;
using DT = EltaDor.Framework.Trading;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.DAL;
using EltaDor.Framework.Views;
using EltaDor.Framework.Services;

namespace EltaDor.Framework.Controllers
{
    public partial class TradeController : ITradeController, ITradeMessageView
    {
        /// <summary>
        /// Status-text templates; each has one {0} placeholder.
        /// </summary>
        protected const string ReportRequestFormat = "Download request to TradingServer for {0} ";
        protected const string ReportDownloadStart = "{0} Report Loading...";
        protected const string ReportDownloadCompleted = "{0} Loaded.";
        /// <summary>
        /// To Download Complete report.
        /// </summary>
        public bool IsDownLoadCompleteReport
        {
            // Backed by _IsDownLoadComplete; the queue reader sets it to true when handling a
            // report reply throws.
            get { return _IsDownLoadComplete; }
            set { _IsDownLoadComplete = value; }
        }

        #region "-- Private Variable(s) --"

        /// <summary>
        /// Refresh flags polled by startProcessingRefreshViews. That loop clears the order book and
        /// trade book flags before it notifies the views, so a flag raised again during
        /// notification causes another pass.
        /// </summary>
        private bool isRefreshOrderBook = false;
        private bool isRefreshOrderHistory = false;
        private bool isRefreshTradeBook = false;
        /// <summary>
        /// Cleared only inside the NETPOSITION view loop. If no NETPOSITION view is registered, it
        /// stays true and keeps the refresh loop on its 50 ms interval.
        /// </summary>
        private bool isRefreshNetPosition = false;

        /// <summary>
        /// Maps a view key to the list of views registered under it. The refresh loop reads the
        /// keys NETPOSITION, MARKETPICTURE, MARKETDEPTH, ORDERSBOOK, ALERTLOG, TRADE and
        /// DPHOLDINGREPORT. The constructor replaces this initial instance.
        /// </summary>
        private ConcurrentDictionary<string, ArrayList> registeredViews = new ConcurrentDictionary<string, ArrayList>();
        /// <summary>
        /// Pending market depth update. Elements 0 and 1 are joined with "!" and matched against
        /// each view's MDepthMapKey; for example "A" and "B" match a view whose key is "A!B". An
        /// empty or null element 0 means nothing is pending.
        /// </summary>
        private string[] MdepthMapkey = new string[5];
        private DataTable _reportdata = null;

        #endregion

        #region "-- Protected Field(s)"

        /// <summary>
        /// Associates trading objects with the view that shows their messages.
        /// </summary>
        protected Dictionary<TradingObject, ITradeMessageView> _orderViewMapping;
        protected Dictionary<string, string> _indexMappings = new Dictionary<string, string>();
        #endregion

        #region "-- Private Array List --"
        /// <summary>
        /// Per-report column maps from a key to an array of column names, filled by
        /// CreateColumnMapper in the constructor.
        /// </summary>
        Dictionary<string, string[]> _ordersBookColumnMapper;
        Dictionary<string, string[]> _tradeColumnMapper;
        Dictionary<string, string[]> _netPositionColumnMapper;
        Dictionary<string, string[]> _clientMarginColumnMapper;
        Dictionary<string, string[]> _DPHoldingColumnMapper;
        Dictionary<string, string[]> _MTFPositionColumnMapper;
        Dictionary<string, string[]> _ClientInfoMapper;
        Dictionary<string, string[]> _DeliveryMargin;
        Dictionary<string, string[]> _ExerciseReportMapper;
        Dictionary<string, string[]> _ObligationColumnMapper;
        Dictionary<string, string[]> _DealerPoolColumnMapper;
        ArrayList ClientMap;
        #endregion

        /// <summary>
        /// The dictionaries must exist before CreateColumnMapper fills them. The queues must exist
        /// before the threads start, because each loop reads its queue right away.
        /// </summary>
        public TradeController()
        {
            _RMSViewMapping = new Dictionary<RMSObjects, ITradeMessageView>();
            _orderViewMapping = new Dictionary<TradingObject, ITradeMessageView>();
            registeredViews = new ConcurrentDictionary<string, ArrayList>();
            _ordersBookColumnMapper = new Dictionary<string, string[]>();
            _tradeColumnMapper = new Dictionary<string, string[]>();
            _netPositionColumnMapper = new Dictionary<string, string[]>();
            _clientMarginColumnMapper = new Dictionary<string, string[]>();
            _DPHoldingColumnMapper = new Dictionary<string, string[]>();
            _MTFPositionColumnMapper = new Dictionary<string, string[]>();
            _ClientInfoMapper = new Dictionary<string, string[]>();
            _DeliveryMargin = new Dictionary<string, string[]>();
            _ExerciseReportMapper = new Dictionary<string, string[]>();
            _ObligationColumnMapper = new Dictionary<string, string[]>();
            _DealerPoolColumnMapper = new Dictionary<string, string[]>();
            // Runs after every mapper dictionary above has been created.
            CreateColumnMapper();

            // Reports and trade messages are queued separately so report replies can be handled
            // while trade messages wait for the download to finish.
            ReportsQueue = new ConcurrentQueue<object[]>();
            TradeQueue = new ConcurrentQueue<object[]>();
            ReverseQueue = new ConcurrentQueue<EltaDor.DAL.TradesEntity>();
            NotificationQueue = new ConcurrentQueue<NotificationQueueHolder>();
            OrderBookNotificationQueue = new ConcurrentQueue<NotificationQueueHolder>();
            NetPositionNotificationQueue = new ConcurrentQueue<NotificationQueueHolder>();
            // These threads run endless loops and are marked as background threads, so they end
            // when the process exits.
            tProcessReverseMessage = new System.Threading.Thread(startProcessingReverseMessage);
            tProcessNotificationQueue = new System.Threading.Thread(startProcessingNotificationQueue);
            tOrderBookProcessNotificationQueue = new System.Threading.Thread(startProcessingOrderBookNotificationQueue);
            tNetPositionProcessNotificationQueue = new System.Threading.Thread(startProcessingNetPositionNotificationQueue);
            tProcessRefreshViews = new System.Threading.Thread(startProcessingRefreshViews);
            tProcessReverseMessage.IsBackground = true;
            tProcessNotificationQueue.IsBackground = true;
            tOrderBookProcessNotificationQueue.IsBackground = true;
            tNetPositionProcessNotificationQueue.IsBackground = true;
            tProcessRefreshViews.IsBackground = true;
            // The threads start inside the constructor, so their loops may already be running
            // before the caller receives the object.
            tProcessReverseMessage.Start();
            tProcessNotificationQueue.Start();
            tOrderBookProcessNotificationQueue.Start();
            tNetPositionProcessNotificationQueue.Start();
            tProcessRefreshViews.Start();
        }

        public bool IsFromDownloadReportForm
        {
            get { return _isFromDownloadReportForm; }
            set { _isFromDownloadReportForm = value; }
        }

        public bool IsFromDownloadMasterForm
        {
            get { return _isFromDownloadMasterForm; }
            set { _isFromDownloadMasterForm = value; }
        }

        public bool IsDownloadScripMaster
        {
            get { return _isDownloadScripMaster; }
            set { _isDownloadScripMaster = value; }
        }

        /// <summary>
        ///This Method separate the process and sends to respective queue for further computation
        /// </summary>
        public void ProcessRequest(Object[] queueArguments)
        {
            // Only the two report tags go to ReportsQueue. Any other tag goes to TradeQueue, even
            // one that the reader's switch does not handle; such a message is dequeued later and
            // dropped. A null array or null first element throws here, before anything is queued.
            if ((queueArguments[0].ToString() == "ReportResponse" || queueArguments[0].ToString() == "DTSReportResponse"))
            {
                ReportsQueue.Enqueue(queueArguments);
            }
            else
            {
                TradeQueue.Enqueue(queueArguments);
            }

            // The queue-reading thread is started lazily on the first request. The flag is checked
            // and set under a lock, so only one reader thread is ever started.
            lock (_lockObject)
            {
                if (!isQueueRunning)
                {
                    isQueueRunning = true;
                    tProcessMessage = new System.Threading.Thread(startProcessingQueue);
                    tProcessMessage.IsBackground = true;
                    tProcessMessage.Start();
                }
            }
        }

        #region "Reports And Trade Queue Methods"

        private string[] reportList;
        private bool isDealerLoginforFulldownLoad = false;
        /// <summary>
        /// Per-report parameter sets keyed by report name.
        /// </summary>
        private Dictionary<string, bool[]> rptList = new Dictionary<string, bool[]>();
        private Dictionary<string, object[]> rptListFA = new Dictionary<string, object[]>();
        private Dictionary<string, object[]> rptExtendedProp = new Dictionary<string, object[]>();

        private bool[] boolrptParameters = new bool[2];
        /// <summary>
        /// Default four-element parameter set: two false flags, an empty string and the
        /// DownloadDatabase download type.
        /// </summary>
        private object[] boolrptParametersFA = new object[] { false, false, "", EltaDor.Utility.Enums.ReportDownloadType.DownloadDatabase };

        /// <summary>
        /// Guards isQueueRunning, so concurrent ProcessRequest calls start only one reader thread.
        /// </summary>
        private Object _lockObject = new object();
        private bool blDeque = true;
        private bool isRequested = true;

        #endregion

        #region "In Memory Tables"
        /// <summary>
        /// Static, so every TradeController instance shares these in-memory tables.
        /// </summary>
        private static DataTable _OrderBook = null;
        private static DataTable _TradesTable = null;
        private static DataTable _NetPosition = null;
        private static DataTable _ClientMargin = null;
        private static DataTable _DPHolding = null;
        private static DataTable _DealerClientMap = null;
        private static DataTable _DeliveryReport = null;
        private static DataTable _ObligationReport = null;
        private static DataTable _OrderHistory = null;
        private static DataTable _ExerciseReport = null;
        private static DataTable _NetPositionMarketPrice = null;

        #endregion
        #region "ProcessReports"

        /// <summary>
        /// Public wrapper over the IsSingleDownload field.
        /// </summary>
        public bool _isSingleDownload
        {
            set { IsSingleDownload = value; }
            get { return IsSingleDownload; }
        }

        /// <summary>
        /// Public wrapper over the IsDealer field, which starts as true.
        /// </summary>
        public bool _isDealer
        {
            set { IsDealer = value; }
            get { return IsDealer; }
        }

        /// <summary>
        /// Returns the ClientMap list itself, so callers see and share the same instance.
        /// </summary>
        public ArrayList DealerClientMap
        {
            get { return ClientMap; }
        }
        DataURL _dataURL;

        private bool IsDPHWithName = true;
        private bool IsCMWithName = true;
        protected bool _isTruncated = false;


        bool IsSingleDownload = false;
        /// <summary>
        /// Gates trade message handling in startProcessingQueue. While it is false, trade messages
        /// stay queued rather than being dropped.
        /// </summary>
        protected bool DownloadCompleted = false;
        protected bool _isFromDownloadReportForm = false;
        protected bool _isFromDownloadMasterForm = false;
        protected bool _isDownloadScripMaster = false;

        bool _IsDownLoadComplete;
        DataTable RMdataTable;
        bool _isClientInfo = false;
        bool IsDealer = true;
        protected object lockObject = new object();
        protected object lockObjectMP = new object();
        protected object lockObjectMPSL = new object();
        protected object lockObjectMPPM = new object();
        protected object _lockRemoveView = new object();
        #endregion

        #region "-- RMS --"
        /// <summary>
        /// Associates RMS objects with the view that shows their messages.
        /// </summary>
        protected Dictionary<RMSObjects, ITradeMessageView> _RMSViewMapping;
        #endregion

        #region "--Receiving Reply--"
        ConcurrentQueue<object[]> ReportsQueue;
        ConcurrentQueue<object[]> TradeQueue;
        /// <summary>
        /// Set once under _lockObject in ProcessRequest and never reset here, so the reader thread
        /// is created once per instance.
        /// </summary>
        private bool isQueueRunning = false;
        #endregion

        #region " -- Reverse Connect  -- "
        Thread tProcessReverseMessage;
        Thread tProcessNotificationQueue;
        Thread tOrderBookProcessNotificationQueue;
        Thread tNetPositionProcessNotificationQueue;
        Thread tProcessMessage;
        Thread tProcessRefreshViews;
        ConcurrentQueue<EltaDor.DAL.TradesEntity> ReverseQueue;
        ConcurrentQueue<NotificationQueueHolder> NotificationQueue;
        ConcurrentQueue<NotificationQueueHolder> OrderBookNotificationQueue;
        ConcurrentQueue<NotificationQueueHolder> NetPositionNotificationQueue;
        /// <summary>
        /// Delegate field for notification processing.
        /// </summary>
        NotificationQueueDelegate processController;



        #endregion

        #region " -- EltaDorAPI Background Process  -- "
        /// <summary>
        /// Each pass handles at most one report reply and then at most one trade message, so a
        /// report backlog drains at one item per pass alongside trade traffic.
        /// </summary>
        private void startProcessingQueue()
        {
            while (true)
            {
                Object[] objResponse;
                if (ReportsQueue.Count > 0)
                {
                    try
                    {
                        objResponse = null;
                        // If no item could be dequeued, the pass moves on without touching the
                        // download state.
                        if (!ReportsQueue.TryDequeue(out objResponse)) { continue; }
                        // A DTSReportResponse passes its payload object as it is, while a
                        // ReportResponse passes it as a string, so the two reach different
                        // OnReportResponse overloads.
                        string sType = (objResponse[0]).ToString();
                        if (sType.Equals("DTSReportResponse"))
                        {
                            OnReportResponse(objResponse[1]);
                        }

                        else { OnReportResponse(objResponse[1].ToString()); }
                    }
                    catch (Exception ex) { EltaDor.Utility.Logging.ErrorLogger.HandleError("startProcessingQueue: ", ex, ""); IsDownLoadCompleteReport = true; }
                }
                // Trade messages wait until both the report download and the in-memory load are
                // finished; until then TradeQueue only grows.
                if (DownloadCompleted && ConfigurationService.Inmemoryloaded && TradeQueue.Count > 0)
                {
                    try
                    {
                        objResponse = null;
                        TradeQueue.TryDequeue(out objResponse);
                        // After logout, each dequeued message is discarded without being handled.
                        if (!ConfigurationService.IsLogOut)
                        {
                            string type = (objResponse[0]).ToString();
                            switch (type)
                            {
                                case "OrderResponse":
                                    if (DownloadCompleted)
                                    {
                                        // A null order reply text is passed on as an empty string,
                                        // together with the trading object in element 2.
                                        if (objResponse[1] != null)
                                        {
                                            OnPlaceOrderResponse((objResponse[1]).ToString(), (T.Manager.ITradingObject)objResponse[2]);
                                        }
                                        else { OnPlaceOrderResponse("", (T.Manager.ITradingObject)objResponse[2]); }

                                    }
                                    break;
                                case "TradeResponse":
                                    if (DownloadCompleted)
                                    {
                                        // Element 1 holds the message text and element 2 its
                                        // TradeAPI MessageType.
                                        OnTradeMessageReceived((objResponse[1].ToString()), (EltaDor.TradeAPI.Entity.MessageType)objResponse[2]);
                                    }
                                    break;

                                case "RMSResponse":
                                    if (DownloadCompleted)
                                    {
                                        // Element 2 carries the trading object the RMS reply
                                        // belongs to.
                                        OnRMSMessageRecieved((objResponse[1]).ToString(), (T.Manager.ITradingObject)objResponse[2]);
                                    }
                                    break;
                                case "RMSMessageResponse":
                                    if (DownloadCompleted)
                                    {
                                        OnRMSMessageArrived((objResponse[1]).ToString(), (EltaDor.TradeAPI.Entity.MessageType)objResponse[2]);
                                    }
                                    break;
                            }

                        }
                    }
                    catch { }
                }
                // A 1 ms pause ends each pass, so the loop polls about once per millisecond when
                // idle.
                System.Threading.Thread.Sleep(1);
            }

        }
        #endregion

        #region " -- startProcessingRefreshViews  -- "
        /// <summary>
        /// A polling loop with no wake-up signal, so views see changes only at the next pass. Any
        /// exception ends the current pass silently, and the loop carries on.
        /// </summary>
        private void startProcessingRefreshViews()
        {
            while (true)
            {
                try
                {
                    // Either the mark-to-market flag or the local flag triggers the net position
                    // refresh. The shared flag is cleared first, so a new request made during the
                    // update is kept for the next pass.
                    if (ConfigurationService.shouldNetPositionRefreshForM2M || isRefreshNetPosition)
                    {
                        ConfigurationService.shouldNetPositionRefreshForM2M = false;
                        ArrayList rview;
                        if (registeredViews.TryGetValue("NETPOSITION", out rview))
                        {
                            for (int i = 0; i < rview.Count; i++)
                            {
                                ITradeMessageView _rView = (ITradeMessageView)rview[i];
                                // A row update with no payload; each view reloads its own data.
                                _rView.UpdateView(UpdateType.DFCRowUpdate, null);
                                System.Threading.Thread.Sleep(1);
                                // For Fresh Row Insert alone changing the property
                                if (isRefreshNetPosition == true)
                                {
                                    ConfigurationService.IsFreshRowInsertNetPosition = false;
                                    isRefreshNetPosition = false;
                                }
                            }
                        }

                        // Added for Market Picture DFC update.
                        if (MdepthMapkey[0] != null && !MdepthMapkey[0].Equals(""))
                        {
                            if (registeredViews.TryGetValue("MARKETPICTURE", out rview))
                            {
                                for (int i = 0; i < rview.Count; i++)
                                {
                                    ITradeMessageView _rView = (ITradeMessageView)rview[i];
                                    // Every view under this key is cast to MarketPictureView. A
                                    // view of any other type throws, and the outer catch then ends
                                    // the pass.
                                    if (((MarketPictureView)_rView).MDepthMapKey.Equals(MdepthMapkey[0] + "!" + MdepthMapkey[1]))
                                    {
                                        _rView.UpdateView(UpdateType.DFCRowUpdate, MdepthMapkey);
                                        System.Threading.Thread.Sleep(1);
                                    }
                                }
                            }
                            if (registeredViews.TryGetValue("MARKETDEPTH", out rview))
                            {
                                for (int i = 0; i < rview.Count; i++)
                                {
                                    ITradeMessageView _rView = (ITradeMessageView)rview[i];
                                    // Views under MARKETDEPTH are also cast to MarketPictureView
                                    // and matched on the same "!"-joined key.
                                    if (((MarketPictureView)_rView).MDepthMapKey.Equals(MdepthMapkey[0] + "!" + MdepthMapkey[1]))
                                    {
                                        _rView.UpdateView(UpdateType.DFCRowUpdate, MdepthMapkey);
                                        System.Threading.Thread.Sleep(1);
                                    }
                                }
                            }
                            // Clearing element 0 marks the depth update as done, even if no view
                            // matched it.
                            MdepthMapkey[0] = "";

                        }
                    }
                    // The flag is cleared before the views are notified, so a request raised
                    // during notification is handled on the next pass.
                    if (isRefreshOrderBook)
                    {
                        isRefreshOrderBook = false;
                        ArrayList rview;
                        if (registeredViews.TryGetValue("ORDERSBOOK", out rview))
                        {
                            for (int i = 0; i < rview.Count; i++)
                            {
                                ITradeMessageView _rView = (ITradeMessageView)rview[i];
                                // Views get a RowInsert with no payload and reload new order rows
                                // themselves.
                                _rView.UpdateView(UpdateType.RowInsert, null);
                                System.Threading.Thread.Sleep(1);
                            }
                        }
                    }


                    #region "Alert Logs Update"
                    // Driven by a shared ConfigurationService flag instead of a field of this
                    // class.
                    if (ConfigurationService.isRefreshAlertLog)
                    {
                        ConfigurationService.isRefreshAlertLog = false;
                        ArrayList rview;
                        if (registeredViews.TryGetValue("ALERTLOG", out rview))
                        {
                            for (int i = 0; i < rview.Count; i++)
                            {
                                ITradeMessageView _rView = (ITradeMessageView)rview[i];
                                _rView.UpdateView(UpdateType.RowInsert, null);
                                System.Threading.Thread.Sleep(1);
                            }
                        }
                    }
                    #endregion
                    if (isRefreshTradeBook)
                    {
                        isRefreshTradeBook = false;

                        ArrayList rview;
                        if (registeredViews.TryGetValue("TRADE", out rview))
                        {
                            for (int i = 0; i < rview.Count; i++)
                            {
                                ITradeMessageView _rView = (ITradeMessageView)rview[i];
                                _rView.UpdateView(UpdateType.RowInsert, null);
                                System.Threading.Thread.Sleep(1);
                            }
                        }
                        // Runs on every trade refresh, even when no TRADE view is registered, so
                        // the status bar net value for all exchanges stays current.
                        DisplayStatusBarNetValueAllExchange("ALL");
                        System.Threading.Thread.Sleep(1);
                    }
                    #region " -- DP Holding Update  -- "
                    // Another shared ConfigurationService flag, cleared before the DP holding
                    // views are told to insert rows.
                    if (ConfigurationService.shouldDPHoldingRefresh == true)
                    {
                        ConfigurationService.shouldDPHoldingRefresh = false;
                        ArrayList cm;
                        if (registeredViews.TryGetValue("DPHOLDINGREPORT", out cm))
                        {
                            for (int i = 0; i < cm.Count; i++)
                            {
                                ITradeMessageView cmv = (ITradeMessageView)cm[i];
                                cmv.UpdateView(UpdateType.RowInsert, null);
                                System.Threading.Thread.Sleep(1);
                            }
                        }
                    }
                    #endregion
                }
                catch { }
                // Polls faster (50 ms) while a net position or order book refresh is pending, and
                // otherwise waits 250 ms.
                if (isRefreshNetPosition || isRefreshOrderBook) { System.Threading.Thread.Sleep(50); } else { System.Threading.Thread.Sleep(250); }
            }
        }

        #endregion
        #region " -- startProcessingReverseMessage  -- "
        /// <summary>
        /// Forwards each queued holder's ReportName, updateType and row to SendAsyncNotification,
        /// one item per pass. It sleeps 1 ms whether or not the queue had work.
        /// </summary>
        private void startProcessingNotificationQueue()
        {
            while (true)
            {
                if (NotificationQueue.Count > 0)
                {
                    NotificationQueueHolder _notificationQueue;
                    // A failed dequeue leaves the holder at its default, which is then used
                    // directly on the next line.
                    NotificationQueue.TryDequeue(out  _notificationQueue);
                    SendAsyncNotification(_notificationQueue.ReportName, _notificationQueue.updateType, _notificationQueue.row);
                    System.Threading.Thread.Sleep(1);
                }
                else
                {
                    System.Threading.Thread.Sleep(1);
                }

            }
        }
        /// <summary>
        /// Same pattern for order book notifications, but it waits 10 ms when the queue is empty.
        /// </summary>
        private void startProcessingOrderBookNotificationQueue()
        {
            while (true)
            {
                if (OrderBookNotificationQueue.Count > 0)
                {
                    NotificationQueueHolder _orderNotificationQueue;
                    OrderBookNotificationQueue.TryDequeue(out  _orderNotificationQueue);
                    // Each holder is handled in turn, so order book notifications reach
                    // SendAsyncOrderBookNotification in enqueue order.
                    SendAsyncOrderBookNotification(_orderNotificationQueue.ReportName, _orderNotificationQueue.updateType, _orderNotificationQueue.row);
                    System.Threading.Thread.Sleep(1);
                }
                else
                {
                    System.Threading.Thread.Sleep(10);
                }
            }
        }
        /// <summary>
        /// Same pattern for net position notifications, forwarding to
        /// SendAsyncNetPositionNotification, with a 10 ms wait when the queue is empty.
        /// </summary>
        private void startProcessingNetPositionNotificationQueue()
        {
            while (true)
            {
                if (NetPositionNotificationQueue.Count > 0)
                {
                    NotificationQueueHolder _netPosnQueue;
                    NetPositionNotificationQueue.TryDequeue(out  _netPosnQueue);
                    SendAsyncNetPositionNotification(_netPosnQueue.ReportName, _netPosnQueue.updateType, _netPosnQueue.row);
                    System.Threading.Thread.Sleep(1);
                }
                else
                {
                    System.Threading.Thread.Sleep(10);
                }
            }
        }
        #endregion
    }
}
