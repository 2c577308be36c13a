/*
 * Holds downloaded report tables in one DataSet and keeps track of which views are registered for
 * each report table, under a single lock. The constructor registers the static market-watch grid
 * with the trade controller. It then fills a mapper from report download types to a query or table
 * name, unique key columns and a third name. AddView and RemoveView maintain the registrations,
 * and ReportsPolling rereads them on each pass to re-request four order-book based reports. When
 * the last view of a table goes away, RemoveView decides from configuration flags and the user
 * type whether the cached table is dropped or kept in memory.
 */
#region USING DIRECTIVES
using System;
using System.Linq;
using System.Data;
using System.Threading;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;

using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Framework.Views;
using EltaDor.Framework.Interfaces;
#endregion
namespace EltaDor.Framework.Services
{
    public partial class ReportDataCache : IReportDataCache
    {
        private const int STATUS = 20;

        /// <summary>
        /// Same instance that the constructor registers with the trade controller under
        /// "StaticMWatch" and that GetStaticMWatchVirtualGrid hands out, so both sides share one
        /// grid.
        /// </summary>
        public Views.VirtualGridDataView ObjVirtualGrid = new VirtualGridDataView("StaticMWatch", "RS");

        public Views.VirtualGridDataView ObjVirtualGrid1 = new VirtualGridDataView("StaticDC", "RS");

        public Views.VirtualGridDataView ObjVirtualGridTrailingSL = new VirtualGridDataView("TrailingStopLoass", "RS");

        /// <summary>
        /// Replaced wholesale by CreateTrailingStopLossTable, so any reference taken before that
        /// call keeps pointing at the old, schema-less table.
        /// </summary>
        DataTable dtTrailingStopLoss = new DataTable();

        /// <summary>
        /// Keeps all the Views registered for this Reports data cache 
        /// along with the filter conditions.
        /// </summary>
        private ConcurrentDictionary<string, ArrayList> registeredViews;

        /// <summary>
        /// The main data cache holds all the downloaded data till the application runs.
        /// </summary>
        private DataSet DataCache;

        /// <summary>
        /// Exposed as-is through reportTimeStamp, whose setter swaps in a whole new dictionary
        /// rather than copying entries.
        /// </summary>
        private Dictionary<string, DateTime> _reportTimeStamp = new Dictionary<string, DateTime>();


        private string dph_filter = string.Empty;

        /// <summary>
        /// Filled by SetNetPositionTableName. It must be set before the constructor builds
        /// _reportMapper, and it is also the table name RemoveView falls back to for the detailed
        /// net-position views.
        /// </summary>
        private string _netPosition = string.Empty;




        /// <summary>
        /// Data Table that holds all the tables, this is just a reference to the actual data tables 
        /// held in the dataset also supports table updates in real time.
        /// </summary>
        private DataTable NPTable_ref = new DataTable();

        private string maxRows = "999999998";
        private string maxRowsPlusone = "999999999";
        private string maxClientCodeSize = "999999999998";

        /// <summary>
        /// Exposed through htUmcltpCache; assigning that property replaces this Hashtable instance
        /// rather than merging into it.
        /// </summary>
        private Hashtable htUmc = new Hashtable();

        public string totalAssetVal
        {
            get { return _totalAssetVal; }
            set { _totalAssetVal = value; }
        }

        public string totalAssetMarketVal
        {
            get { return _totalAssetMarketVal; }
            set { _totalAssetMarketVal = value; }
        }

        public string totalAssetValStatusBar
        {
            get { return _totalAssetValStatusBar; }
            set { _totalAssetValStatusBar = value; }
        }

        public string DPHolding_Filter
        {
            get { return dph_filter; }
            set { dph_filter = value; }
        }

        public Dictionary<string, DateTime> reportTimeStamp
        {
            get { return _reportTimeStamp; }
            set { _reportTimeStamp = value; }
        }

        public Hashtable htUmcltpCache
        {
            get { return htUmc; }
            set { htUmc = value; }
        }

        /// <summary>
        /// Public backing fields, so callers can write them directly and bypass the matching
        /// properties above; both paths change the same value.
        /// </summary>
        public String _totalAssetVal = String.Empty;
        public String _totalAssetMarketVal = String.Empty;
        public String _totalAssetValStatusBar = String.Empty;

        /// <summary>
        /// Maps the Report types to the table names and the unique key columns.
        /// </summary>
        private string[][] _reportMapper;

        #region Lock Objects
        private object LockObjectDataCache;
        private object LockObjectOrderCache;
        private object LockObjectAlertLogCache;
        private object LockObjectNetPositionCache;
        private object LockObjCombinedNetPositionCache;
        private object LockObjectAdvancingSL;
        private object LockObjectAsset;
        private object LockObjectForSecurity;
        /// <summary>
        /// The only lock taken in this file; it serializes ReportsPolling, AddView and RemoveView
        /// over registeredViews.
        /// </summary>
        private object LockRegisterdView;
        #endregion

        /// <summary>
        /// Threads to do the M2M calculation
        /// </summary>
        private Thread tProcessM2M;
        private Thread tProcessM2MOnAsset;
        private Thread tProcessM2MOnCombinedNetposition;
        private Thread tAdvancingStopLoss;
        private bool IsM2MCalRunning;
        private bool IsM2MCalRunningOnAsset;
        private bool IsM2MCalRunningOnCombinedNetposition;
        private bool IsAdvancingStopLossRunning;
        /// <summary>
        /// Cleared by RemoveView whenever the NETPOSITIONQUERY or SELFNETPOSITIONQUERY registration
        /// is dropped.
        /// </summary>
        private DataTable dtTotal;
        /// <summary>
        /// Constructor
        /// </summary>
        public ReportDataCache()
        {
            // Registers the market-watch grid before anything else, so the trade controller can
            // reach it as soon as the cache is constructed.
            EltaDorApplication.TradeController.AddView("StaticMWatch", ObjVirtualGrid);

            // Must run before the mapper rows below: the NetPosition row reads _netPosition, and
            // calling this later would leave that row holding an empty string.
            SetNetPositionTableName();
            registeredViews = new ConcurrentDictionary<string, ArrayList>();
            DataCache = new DataSet();
            // Sixteen slots, one per mapped report type; any ReportDownloadType whose value is 16
            // or more would throw IndexOutOfRangeException when used as an index here.
            _reportMapper = new string[16][];

            LockObjectDataCache = new object();
            LockObjectOrderCache = new object();
            LockObjectAlertLogCache = new object();
            LockRegisterdView = new object();
            LockObjectForSecurity = new object();
            LockObjectNetPositionCache = new object();
            LockObjCombinedNetPositionCache = new object();
            LockObjectAdvancingSL = new object();
            LockObjectAsset = new object();
            _reportMapper[(int)ReportDownloadType.OrderBook] = new string[] { "ORDERSBOOKQUERY", "ORDERID", "ORDERSBOOK", null };
            _reportMapper[(int)ReportDownloadType.TradeLog] = new string[] { "TRADEDETAILS", "TradeLogId", "TRADE", null };
            _reportMapper[(int)ReportDownloadType.ClientMargin] = new string[] { "CLIENTMARGIN", "ClientCode,SegmentAccount", "CLIENTMARGIN" };
            _reportMapper[(int)ReportDownloadType.OrderHistory] = new string[] { "ORDERDETAILSQUERY", "BrokerTranID", "ORDERHISTORY" };
            // Uses the field rather than a literal, so this row always carries whatever
            // SetNetPositionTableName assigned, currently "NETPOSITIONQUERY".
            _reportMapper[(int)ReportDownloadType.NetPosition] = new string[] { _netPosition, "NETPOSITIONID", "NETPOSITION" };
            _reportMapper[(int)ReportDownloadType.MessageLog] = new string[] { "MESSAGELOG", "SrNo", "MESSAGELOG" };
            _reportMapper[(int)ReportDownloadType.PortfolioNetworth] = new string[] { "PORTFOLIONETWORTH", "PortfolioNetWorthID", "PORTFOLIONETWORTH" };
            _reportMapper[(int)ReportDownloadType.MyNetPosition] = new string[] { "SELFNETPOSITIONQUERY", "ClientCode,TradingAccount,Exchange,Scrip,NetpositionType", "MYNETPOSITION" };
            _reportMapper[(int)ReportDownloadType.BulkOrder] = new string[] { "BULKORDER", "SequenceNO", "BULKORDER" };
            _reportMapper[(int)ReportDownloadType.AlertLog] = new string[] { "ALERTLOG", "Exchange,Scrip,AlertType", "ALERTLOG" };
            _reportMapper[(int)ReportDownloadType.SIPRejectedReport] = new string[] { "SIPREJECTEDREPORT", "TranID", "SIPREJECTEDREPORT" };
            _reportMapper[(int)ReportDownloadType.DPHoldingReport] = new string[] { "DPHOLDINGREPORTVIEW", "InternalDPId", "DPHOLDINGREPORTVIEW" };
            _reportMapper[(int)ReportDownloadType.AssetReport] = new string[] { "ASSETREPORTVIEW", "InternalDPId", "ASSETREPORTVIEW" };
            _reportMapper[(int)ReportDownloadType.CombinedNetPosition] = new string[] { "COMBINEDNETPOSITION", "ClientCode,TradingAccount,InstrumentType,ScripId,ISINCode,NetpositionType", "COMBINEDNETPOSITION" };
            _reportMapper[(int)ReportDownloadType.SliceOrder] = new string[] { "ORDERSLICING", "OrderSliceID,SequenceNO", "ORDERSLICING" };
            _reportMapper[(int)ReportDownloadType.VirtualOrderBook] = new string[] { "VTDBOOK", "OrderID", "VTDBOOK" };
        }

        public Views.VirtualGridDataView GetStaticMWatchVirtualGrid()
        {
            return ObjVirtualGrid;
        }

        private void SetNetPositionTableName()
        {
            _netPosition = "NETPOSITIONQUERY";
        }

        private void CreateTrailingStopLossTable()
        {
            // Builds a fresh empty table with twelve typed columns and no rows. Any exception is
            // swallowed by the empty catch, which can leave dtTrailingStopLoss as a new table with
            // only some of its columns.
            try
            {
                dtTrailingStopLoss = new DataTable();
                dtTrailingStopLoss.Columns.Add("IsTrailingStopLoss", typeof(bool));
                dtTrailingStopLoss.Columns.Add("InitialPrice", typeof(double));
                dtTrailingStopLoss.Columns.Add("OnLTPChange", typeof(double));
                dtTrailingStopLoss.Columns.Add("TriggerGap", typeof(double));
                dtTrailingStopLoss.Columns.Add("BuyOrSell", typeof(string));
                dtTrailingStopLoss.Columns.Add("OrderId", typeof(double));
                dtTrailingStopLoss.Columns.Add("Exchange", typeof(string));
                dtTrailingStopLoss.Columns.Add("DFC", typeof(string));
                dtTrailingStopLoss.Columns.Add("UMC", typeof(int));
                dtTrailingStopLoss.Columns.Add("TickSize", typeof(double));
                dtTrailingStopLoss.Columns.Add("LTP", typeof(double));
                dtTrailingStopLoss.Columns.Add("IsUpdatedLTP", typeof(bool));
            }
            catch
            {
            }
        }

        private Thread pollingThread;

        public DataTable dtbulkorder;
        public DataTable dtSliceOrder;

        /// <summary>
        /// Runs forever and never returns, so it can only be hosted on its own thread. Each pass
        /// sleeps for the configured download delay first, which means the first requests go out
        /// one full delay after the loop starts.
        /// </summary>
        private void ReportsPolling()
        {
            bool lockTaken;
            object objLock = null;

            while (true)
            {
                // The delay is read again on every pass, so a changed configuration value takes
                // effect from the next iteration.
                Thread.Sleep(ConfigurationService.GetDownloadDelayTime());

                lockTaken = false;

                try
                {
                    // The lock is taken through the lockTaken overload so that the finally block
                    // releases it only if it was actually acquired.
                    Monitor.Enter(objLock = LockRegisterdView, ref lockTaken);

                    // Only four registration keys trigger a request; every other registered table
                    // is skipped here. Each of the four asks for a ReportDownloadType.OrderBook
                    // download under its own report name. The requests are issued while the lock
                    // is held, so AddView and RemoveView wait until every request call in the pass
                    // has returned.
                    if (registeredViews.Count > 0)
                    {
                        foreach (KeyValuePair<string, ArrayList> kvp in registeredViews)
                        {
                            if (kvp.Key.Equals("FATERMINALOIBOOK"))
                            {
                                EltaDorApplication.ApplicationController.GetTradeReport("FATerminalOIBook", ReportDownloadType.OrderBook, "");
                            }
                            else if (kvp.Key.Equals("FADEALERPOOLAREA"))
                            {
                                EltaDorApplication.ApplicationController.GetTradeReport("FADealerPoolArea", ReportDownloadType.OrderBook, "");
                            }
                            else if (kvp.Key.Equals("FADEALEROIBOOK"))
                            {
                                EltaDorApplication.ApplicationController.GetTradeReport("FADealerOIBook", ReportDownloadType.OrderBook, "");
                            }
                            else if (kvp.Key.Equals("CLIENTINFORMATION"))
                            {
                                EltaDorApplication.ApplicationController.GetTradeReport("DealerClientMap", ReportDownloadType.OrderBook, "");
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(objLock);
                    }
                }
            }
        }

        /// <summary>
        /// Gets called for each view that need to be registered for a particular report type.
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="viewControl"></param>
        public void AddView(string TableName, Interfaces.ITradeMessageView viewControl)
        {
            object objLock = null;
            ArrayList ReportViews;
            ITradeMessageView viewControl_new = null;
            bool lockTaken = false;

            try
            {

                Monitor.Enter(objLock = LockRegisterdView, ref lockTaken);

                // Must run before the upper-casing below only because it tests the upper-cased
                // copy itself; for example "select * from ClientMargin" becomes "CLIENTMARGIN".
                if (TableName.ToUpper().Contains("FROM CLIENTMARGIN")) { TableName = "CLIENTMARGIN"; }

                TableName = TableName.ToUpper();

                if (!registeredViews.ContainsKey(TableName))
                {
                    ReportViews = new ArrayList();
                    ReportViews.Add(viewControl);
                    registeredViews.TryAdd(TableName, ReportViews);
                }
                else
                {
                    // ORDERSLICING keeps a replace-first policy: the view at index 0 of the
                    // existing list is removed and the new view is appended at the end. With a
                    // one-element list this leaves just the new view, while any further entries
                    // stay in place.
                    if (TableName.ToUpper() == "ORDERSLICING")
                    {
                        foreach (KeyValuePair<string, ArrayList> kvp in registeredViews)
                        {
                            // Keys are already upper-case, so this scan amounts to finding the
                            // single entry whose key equals TableName.
                            if (kvp.Key.ToUpper() == TableName.ToUpper())
                            {
                                if (kvp.Value != null)
                                {
                                    viewControl_new = (ITradeMessageView)kvp.Value[0];

                                    registeredViews[TableName].Remove(viewControl_new);
                                    registeredViews[TableName].Add(viewControl);
                                    break;
                                }
                                else
                                {
                                    registeredViews[TableName].Add(viewControl);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The list is not checked for the view, so registering the same view twice
                        // stores it twice. RemoveView then has to be called once per copy, because
                        // ArrayList.Remove drops only the first match.
                        registeredViews[TableName].Add(viewControl);
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(objLock);
                }
            }
        }

        /// <summary>
        /// Unregisters a view from every table it appears under. When a table's list empties, or
        /// the table is MESSAGELOG, the registration is dropped and the cached DataTable may be
        /// removed from DataCache. Whether it is removed depends on configuration flags, the
        /// dealer's client type and active client, and whether the user is an RMS user type.
        /// </summary>
        public void RemoveView(ITradeMessageView viewControl)
        {
            ArrayList viewKeys;
            ArrayList removeViews;
            bool lockTaken = false;
            object objLock = null;

            try
            {
                Monitor.Enter(objLock = LockRegisterdView, ref lockTaken);

                viewKeys = new ArrayList();

                // Matching keys are gathered first and processed in a second loop, so the
                // dictionary is never changed while it is being enumerated.
                foreach (KeyValuePair<string, ArrayList> kvp in registeredViews)
                {
                    if (kvp.Value.Contains(viewControl))
                    {
                        viewKeys.Add(kvp.Key);
                    }
                }

                for (int i = 0; i < viewKeys.Count; i++)
                {
                    string viewKey = viewKeys[i].ToString();

                    if (registeredViews[viewKey].Contains(viewControl))
                    {
                        registeredViews[viewKey].Remove(viewControl);
                    }

                    // MESSAGELOG is unregistered as soon as any of its views leaves, even when
                    // other views are still in its list.
                    if ((registeredViews[viewKey].Count == 0) || (viewKey.ToUpper().Trim().Equals("MESSAGELOG") && registeredViews.ContainsKey(viewKey)))
                    {
                        removeViews = new ArrayList();

                        registeredViews.TryRemove(viewKey, out removeViews);

                        viewKey = viewKey.ToUpper();

                        // These detailed-view keys have no table of their own; they are mapped to
                        // the net-position table name so that table is the one considered for
                        // removal. ORDERSLICING is excluded just below and is never removed from
                        // DataCache here.
                        if ((viewKey == "NSESETTLEMENT") || (viewKey == "CLIENTWISE") || (viewKey == "SECURITYWISE") || (viewKey == "PARTICULARCLIENT") || (viewKey == "PARTICULARSECURITY") || (viewKey == "DAILY") || (viewKey == "DAILYINTEGRATED")) //Handled For DetailedView
                        {
                            viewKey = _netPosition;
                        }

                        if (DataCache.Tables.Contains(viewKey) && !viewKey.Equals("ORDERSLICING"))
                        {
                            if (ConfigurationService.inMemoryReportsDataNetposition)
                            {
                                // Enters the keep-in-memory branch when any of these holds: the
                                // trading source is "7"; the dealer is type "A" with an active
                                // client and without the all-clients flag; or order/trade or asset
                                // reports are configured in memory.
                                if (ConfigurationService.getTradingSource().Trim().Equals("7") || ((EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && !ConfigurationService.DynamicDealerAllClientsData) || (ConfigurationService.inMemoryOrderAndTrade || ConfigurationService.inMemoryAssetReport)))
                                {
                                    // With order and trade data in memory, both RMS and non-RMS
                                    // users keep the same six tables: NETPOSITIONQUERY,
                                    // SELFNETPOSITIONQUERY, ORDERSBOOKQUERY, TRADEDETAILS,
                                    // ALERTLOG and ASSETREPORTVIEW. Every other table is dropped,
                                    // so the two inner branches differ only in how they test
                                    // RMSUserType.
                                    if (ConfigurationService.inMemoryOrderAndTrade)
                                    {
                                        if (!ConfigurationService.RMSUserType)
                                        {
                                            if (!viewKey.ToUpper().Equals("NETPOSITIONQUERY") && !viewKey.ToUpper().Equals("SELFNETPOSITIONQUERY") && !viewKey.ToUpper().Equals("ORDERSBOOKQUERY") && !viewKey.ToUpper().Equals("TRADEDETAILS") && !viewKey.ToUpper().Equals("ALERTLOG") && !viewKey.ToUpper().Equals("ASSETREPORTVIEW"))
                                            {
                                                DataCache.Tables.Remove(viewKey);
                                            }
                                        }

                                        else if (ConfigurationService.RMSUserType && !viewKey.ToUpper().Equals("NETPOSITIONQUERY") && !viewKey.ToUpper().Equals("SELFNETPOSITIONQUERY") && !viewKey.ToUpper().Equals("ORDERSBOOKQUERY") && !viewKey.ToUpper().Equals("TRADEDETAILS") && !viewKey.ToUpper().Equals("ALERTLOG") && !viewKey.ToUpper().Equals("ASSETREPORTVIEW"))
                                        {
                                            DataCache.Tables.Remove(viewKey);
                                        }
                                    }

                                    // Checked regardless of the order/trade flag. For example,
                                    // with trading source "7" and inMemoryAssetReport false,
                                    // ASSETREPORTVIEW is dropped here while all other tables are
                                    // kept.
                                    if (!ConfigurationService.inMemoryAssetReport && viewKey.ToUpper().Equals("ASSETREPORTVIEW"))
                                    {
                                        DataCache.Tables.Remove(viewKey);
                                    }
                                }

                                else if (!ConfigurationService.RMSUserType)
                                {
                                    if (viewKey.ToUpper() != "NETPOSITIONQUERY" && viewKey.ToUpper() != "ALERTLOG")
                                    {
                                        DataCache.Tables.Remove(viewKey);
                                    }
                                }
                                else if (ConfigurationService.RMSUserType && viewKey.ToUpper() != "SELFNETPOSITIONQUERY" && viewKey.ToUpper() != "ALERTLOG")
                                {
                                    DataCache.Tables.Remove(viewKey);
                                }
                            }
                            else
                            {
                                // Net-position data is not held in memory. ASSETREPORTVIEW stays
                                // cached only while inMemoryAssetReport is set, and every other
                                // table goes through the dealer check below.
                                if (!viewKey.ToUpper().Equals("ASSETREPORTVIEW") || (!ConfigurationService.inMemoryAssetReport && viewKey.ToUpper().Equals("ASSETREPORTVIEW")))
                                {
                                    if ((EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && !ConfigurationService.DynamicDealerAllClientsData))
                                    {
                                        if (!ConfigurationService.RMSUserType)
                                        {
                                            if (viewKey.ToUpper() != "NETPOSITIONQUERY" && viewKey.ToUpper() != "ALERTLOG")
                                            {
                                                DataCache.Tables.Remove(viewKey);
                                            }
                                        }

                                        else if (ConfigurationService.RMSUserType && viewKey.ToUpper() != "SELFNETPOSITIONQUERY" && viewKey.ToUpper() != "ALERTLOG")
                                        {
                                            DataCache.Tables.Remove(viewKey);
                                        }
                                    }
                                    else
                                    {
                                        // Outside the dealer case every table except ALERTLOG is
                                        // dropped. This includes the net-position tables, whose
                                        // totals are cleared on the next line as well.
                                        if (DataCache.Tables.Contains(viewKey) && viewKey.ToUpper() != "ALERTLOG")
                                        {
                                            DataCache.Tables.Remove(viewKey);
                                        }

                                        if (viewKey.Equals("NETPOSITIONQUERY") || viewKey.Equals("SELFNETPOSITIONQUERY"))
                                        {
                                            dtTotal = null;
                                        }
                                    }
                                }
                            }
                        }

                        // Runs whether or not the table itself was removed, so the net-position
                        // totals are always cleared once their registration goes.
                        if (viewKey.Equals("NETPOSITIONQUERY") || viewKey.Equals("SELFNETPOSITIONQUERY"))
                        {
                            dtTotal = null;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(objLock);
                }
            }
        }

        /// <summary>
        /// Removes the named table from DataCache if present and does nothing otherwise. Both
        /// branches do the same thing, so the DP holding and asset names get no special treatment.
        /// </summary>
        public void RemoveTable(string Tablename)
        {
            if (Tablename.ToUpper().Equals("DPHOLDINGREPORTVIEW") || Tablename.ToUpper().Equals("ASSETREPORTVIEW"))
            {
                if (DataCache.Tables.Contains(Tablename))
                {
                    DataCache.Tables.Remove(Tablename);
                }
            }
            else
            {
                if (DataCache.Tables.Contains(Tablename))
                {
                    DataCache.Tables.Remove(Tablename);
                }
            }
        }

        /// <summary>
        /// Asset
        /// </summary>
        public bool IsDataInDataCache(string ReportName, string ColumnName, string ColumnValue)
        {
            try
            {
                // Missing tables yield false rather than an exception.
                if (DataCache.Tables.Contains(ReportName))//ASSETREPORTVIEW
                {
                    // Reads ColumnName as int and compares it with ColumnValue parsed as Int32.
                    // For example, ("ASSETREPORTVIEW", "InternalDPId", "42") is true when any row
                    // holds 42. A non-numeric string, a non-int column or a DBNull cell throws,
                    // and the catch turns that into false.
                    return (from rw in DataCache.Tables[ReportName].AsEnumerable() where rw.Field<int>(ColumnName).Equals(Convert.ToInt32(ColumnValue)) select rw).Count() > 0;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }



        #region Static Cache 
        /// <summary>
        /// Delegates to LTPCache.GetLTPTable and ignores the returned value; nothing in this class
        /// stores it.
        /// </summary>
        public void CreateLTPCache()
        {
            LTPCache.GetLTPTable();
        }
        #endregion
    }
}
