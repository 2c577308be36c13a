using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EltaDor.Collections;
using EltaDor.DAL;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
namespace EltaDor.Framework.Services
{
    public partial class ReportDataCache : IReportDataCache
    {
        #region public Methods
        #region CombinedNetPositionMethods
        /// <summary>
        /// Serves combined net position rows from the cached table when the report is mapped and
        /// already cached, and reloads from the database otherwise. Everything runs under
        /// LockObjCombinedNetPositionCache so a reload cannot interleave with a read. The rows
        /// returned belong to a new table with totals added, so callers never get rows from the
        /// cache itself.
        /// </summary>
        private DataRow[] GetDataCombinedNetPosition(string TableName, string filterExpression, string sortExp)
        {
            DataTable DataUpdate = null;
            DataView dataView = null;
            bool IsRefresh = true;
            lock (LockObjCombinedNetPositionCache)
            {
                try
                {
                    if (isMappedReport(TableName))
                    {
                        // Check in DataSet DataCache using TableName for NetPosition
                        if (DataCache.Tables.Contains(TableName))
                        {
                            //IsRefresh indicates whether data has to be fetched from database based on the result 
                            try
                            {
                                // Cleared before the view is built: if the filter or sort
                                // expression throws, the catch sets it back to true and the table
                                // is reloaded from the database instead of failing.
                                IsRefresh = false;
                                dataView = new DataView(DataCache.Tables[TableName], filterExpression, sortExp, DataViewRowState.CurrentRows);
                                DataUpdate = dataView.ToTable();
                            }
                            catch
                            {
                                IsRefresh = true;
                            }
                        }
                    }
                    if (IsRefresh)
                    {
                        // if Table not in Cache Fetch data from Database and add into DataSet
                        using (OrdersBookDAL ordersBook = new OrdersBookDAL())
                        {
                            // The reload passes only the sort expression and an empty filter, so
                            // the cache gets every row; filterExpression is applied to the view later.
                            DataUpdate = ordersBook.GetOrdersDetails(TableName, sortExp, "");
                            dataView = new DataView(DataUpdate);
                        }
                        if ((DataUpdate != null) && isMappedReport(TableName))
                        {
                            //If the table already exists in the cache we need to delete the rows before adding 
                            if (DataCache.Tables.Contains(TableName))
                            {
                                DataCache.Tables.Remove(TableName);
                            }
                            // we can add the data to cache as the table is not existing in cache
                            if (!(DataCache.Tables.Contains(TableName)))
                            {
                                // Clone copies only the schema, and the rows are added from their
                                // ItemArray values, so the cached table keeps no rows that belong
                                // to DataUpdate.
                                DataCache.Tables.Add(DataUpdate.Clone());
                                foreach (DataRow rowd in DataUpdate.Rows)
                                {
                                    DataCache.Tables[TableName].Rows.Add(rowd.ItemArray);
                                }
                            }
                        }
                        dataView.RowFilter = filterExpression;
                    }
                }
                catch
                {
                }

                // For the net position report a filter containing "1 = 2" yields null rather than
                // an empty array. This is checked after any reload, so the cache is still filled.
                if (TableName == _netPosition)
                {
                    if (filterExpression != null && filterExpression.Contains("1 = 2"))
                    {
                        return null;
                    }
                }
                if (filterExpression == null)
                {
                    filterExpression = "";
                }
                if (sortExp == null)
                {
                    sortExp = "";
                }
                // dataView is always assigned whenever DataUpdate is, so this branch can
                // dereference it. Totals are added to a detached copy, so the cached table is
                // never changed.
                if (dataView != null || DataUpdate != null)
                {
                    DataTable dt = dataView.ToTable();
                    addCombinedNetpositionTotals(dt ,filterExpression);
                    return dt.Select();
                }
                else
                {
                    return null;
                }

            }


        }
        #endregion


        /// <summary>
        /// This methods initializes cache for BulkOrder
        /// </summary>
        /// <param name="colmprofile">Profile used to initialize cache for BulkOrder</param>
        public void CreateBulkOrderCache(ColumnProfile colmprofile)
        {
            // Columns follow the profile order and are untyped, apart from SequenceNO (Int64) and
            // the ISChecked column. Any existing BULKORDER table is replaced. No primary key is
            // set here, and UpdateCacheTable's Find on BulkOrder depends on one.
            dtbulkorder = new DataTable();
            dtbulkorder.TableName = "BULKORDER";
            for (int i = 0; i < colmprofile.AvailableColumnList.Count; i++)
            {
                DataColumn OrderBookColumn = new DataColumn(colmprofile.AvailableColumnList[i].ToString());
                dtbulkorder.Columns.Add(OrderBookColumn);
            }


            DataColumn dc = new DataColumn("SequenceNO", typeof(Int64));
            dtbulkorder.Columns.Add(dc);

            DataColumn dc1 = new DataColumn("ISChecked");
            dtbulkorder.Columns.Add(dc1);

            if (DataCache.Tables.Contains("BULKORDER"))
            {
                DataCache.Tables.Remove("BULKORDER");
            }
            DataCache.Tables.Add(dtbulkorder);

        }

        /// <summary>
        /// Returns "0" for null or empty input so the value can still be parsed or computed as a
        /// number.
        /// </summary>
        private string CheckNullOrEmpty(string data)
        {
            //Set the data to 0 if its null or empty
            if (string.IsNullOrEmpty(data))
                return "0";
            else
                return data;
        }

        #region Method Declaration's
        /// <summary>
        /// Binary search for the row whose key column matches the given value
        /// </summary>
        /// <param name="rows">rows sorted by the key column</param>
        /// <param name="keyName">key column name</param>
        /// <param name="value">value to search for</param>
        /// <returns>Matching row or null</returns>
        public static DataRow SearchRow(DataRow[] rows, string keyName, IComparable value)
        {

            int min = 0;
            int max = rows.Length - 1;
            int guess = (max - min) / 2;
            DataRow Row = null;
            // Handle Empty array
            if (rows.Length == 0)
                return Row;
            // The first probe is the middle row. Example: 5 rows gives min 0, max 4, guess 2.
            int compareResult = ((IComparable)rows[guess][keyName]).CompareTo(value);
            if (compareResult == 0)
                return rows[guess];

            do
            {
                if (compareResult < 0)
                {
                    min = guess;
                    // Ceiling makes guess move by at least one row toward max. Example: min 2, max
                    // 4 gives guess 3.
                    guess = min + (int)Math.Ceiling((max - (double)min) / 2);

                }
                else
                {
                    max = guess;
                    // Mirrors the step above toward min, so the loop ends when guess reaches a
                    // bound. With a single row min, max and guess are all 0, and the loop exits
                    // after one pass.
                    guess = max - (int)Math.Ceiling(((double)max - min) / 2);
                }
                compareResult = ((IComparable)rows[guess][keyName]).CompareTo(value);
            }
            while (Row == null && guess != min && guess != max && compareResult != 0);

            // Only an exact match at the last probe is returned. A bound reached without a match
            // gives null.
            if (compareResult == 0)
                Row = rows[guess];




            return Row;
        }
        /// <summary>
        /// This method will update the net position with the new market price irrespective of current report.
        /// </summary>
        public void UpdateNetPosition(string UMCCode, double MarketPrice, string exchange, bool futures, double BidPrice, double OfferPrice)
        {

            if (ConfigurationService.inMemoryReportsDataNetposition)
            {


                if (EltaDor.Utility.LTPCache.dtLTPCache != null)
                {
                    {

                        EltaDor.Utility.LTPCache.UpdateLTPCache(UMCCode, MarketPrice, exchange, futures, BidPrice, OfferPrice);
                    }
                }
            }
        }
        /// <summary>
        /// Periodically applies updated market and underlying prices to the cached net position.
        /// </summary>
        public void UpdateNetPosition()
        {

            System.Threading.Thread.Sleep(500);


            // Default pause of 500 ms between passes, replaced by the interval configured for the
            // dealer's client type.
            int id = 500;

            id = Utility.ConfigurationService.getTimeIntervalReportUpdation(EltaDorApplication.DealerInfo.ClientType);


            string ConstantReport = "";
            DataTable dtUpdate = null, uldata = null;

            while (IsM2MCalRunning)
            {
                try
                {
                    // Chosen on each pass, so a My Net Position opened after the login is priced
                    // too. RMS users get no report unless My Net Position is open. That check
                    // comes second, so when it is open (and has rows) SELFNETPOSITIONQUERY wins for
                    // every user type; the net position's report, when the user has one, is priced
                    // beside it and takes the underlying prices (My Net Position has no
                    // UnderlyingPrice column).
                    ConstantReport = "";
                    if (!ConfigurationService.RMSUserType)
                    {
                        ConstantReport = _netPosition;
                    }
                    if (PreferencesController.IsMyNetPositionOpen && DataCache.Tables.Contains("SELFNETPOSITIONQUERY") && DataCache.Tables["SELFNETPOSITIONQUERY"].Rows.Count > 0)
                    {
                        ConstantReport = "SELFNETPOSITIONQUERY";
                    }
                    string netPositionReport = !ConfigurationService.RMSUserType && DataCache.Tables.Contains(_netPosition) ? _netPosition : ConstantReport;

                    if (LTPCache.dtLTPCache == null)
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }




                    try
                    {


                        dtUpdate = LTPCache.GetUpdatedLTPCache();
                        uldata = LTPCache.GetUpdatedUnderlyingCache();



                        // Nothing to apply: the loop waits 1 s instead of the configured interval.
                        if ((dtUpdate == null || dtUpdate.Rows.Count == 0) &&
                            (uldata == null || uldata.Rows.Count == 0))
                        {

                            System.Threading.Thread.Sleep(1000);
                            continue;

                        }
                        if (DataCache.Tables.Contains(ConstantReport))
                        {
                            // An empty report has no rows to match, so the loop waits 1 s and
                            // checks again.
                            if (DataCache.Tables[ConstantReport].Rows.Count == 0)
                            {
                                System.Threading.Thread.Sleep(1000);
                                continue;

                            }
                            // Writes take LockObjectNetPositionCache, the same lock the net
                            // position row counts use, so counts never see a half-applied pass.
                            lock (LockObjectNetPositionCache)
                            {
                                try
                                {


                                    if ((dtUpdate != null) && (dtUpdate.Rows.Count > 0))
                                    {

                                        // In in-memory mode the prices always go into
                                        // NETPOSITIONQUERY, whatever ConstantReport is.
                                        // SELFNETPOSITIONQUERY is also updated only when the
                                        // trading source is "6".
                                        if (ConfigurationService.inMemoryReportsDataNetposition)
                                        {

                                            (from r1 in DataCache.Tables["NETPOSITIONQUERY"].Rows.Cast<DataRow>()
                                             join r2 in dtUpdate.Rows.Cast<DataRow>()
                                             on new { UMC = r1["ExchangeId"] } equals new { UMC = r2["ExchangeId"] }
                                             select new { r1, r2 })
                                .ToList().ForEach(o =>
                                {
                                    o.r1.SetField("BidPrice", o.r2["BidPrice"]);
                                    o.r1.SetField("OfferPrice", o.r2["OfferPrice"]);
                                    o.r1.SetField("MarketPrice", o.r2["MarketPrice"]);
                                });
                                            if (Utility.ConfigurationService.getTradingSource().Equals("6"))
                                            {
                                                (from r1 in DataCache.Tables["SELFNETPOSITIONQUERY"].Rows.Cast<DataRow>()
                                                 join r2 in dtUpdate.Rows.Cast<DataRow>()
                                                 on new { UMC = r1["ExchangeId"] } equals new { UMC = r2["ExchangeId"] }
                                                 select new { r1, r2 })
                                    .ToList().ForEach(o =>
                                    {
                                        o.r1.SetField("BidPrice", o.r2["BidPrice"]);
                                        o.r1.SetField("OfferPrice", o.r2["OfferPrice"]);
                                        o.r1.SetField("MarketPrice", o.r2["MarketPrice"]);
                                    });
                                            }
                                        }
                                        else
                                        {
                                            foreach (string report in new[] { ConstantReport, netPositionReport }.Distinct())
                                            (from r1 in DataCache.Tables[report].Rows.Cast<DataRow>()
                                             join r2 in dtUpdate.Rows.Cast<DataRow>()
                                             on new { UMC = r1["ExchangeId"] } equals new { UMC = r2["ExchangeId"] }
                                             select new { r1, r2 })
                                .ToList().ForEach(o =>
                                {
                                    o.r1.SetField("BidPrice", o.r2["BidPrice"]);
                                    o.r1.SetField("OfferPrice", o.r2["OfferPrice"]);
                                    o.r1.SetField("MarketPrice", o.r2["MarketPrice"]);
                                });
                                        }
                                    }
                                    // Underlying prices go only to FONSE rows that have a strike
                                    // price, and only from update rows that carry a non-empty
                                    // UnderlyingPrice. The rows are matched on Underlying.
                                    if ((uldata != null) && (uldata.Rows.Count > 0))
                                    {
                                        (from r1 in DataCache.Tables[netPositionReport].Rows.Cast<DataRow>().Where(r1 => r1["Exchange"].ToString().Equals("FONSE")).Where(r1 => !(string.IsNullOrEmpty(r1["StrikePrice"].ToString())))
                                         join r2 in uldata.Rows.Cast<DataRow>().Where(r2 => !(string.IsNullOrEmpty(r2["UnderlyingPrice"].ToString())))
                                         on new { UMC = r1["Underlying"] } equals new { UMC = r2["Underlying"] }
                                         select new { r1, r2 })
                            .ToList().ForEach(o =>
                            {
                                o.r1.SetField("UnderlyingPrice", o.r2["UnderlyingPrice"]);
                            });

                                    }

                                    // Set after the prices are applied so that M2M is recalculated
                                    // from the new values. It is not set if a write above throws.
                                    ConfigurationService.shouldNetPositionRefreshForM2M = true;
                                }
                                catch
                                {
                                }
                            }

                            #region To Get My net positon details
                            try
                            {
                                if (PreferencesController.IsDisplayM2MBPLInSecurityToolbar)
                                {
                                    // The toolbar refresh runs after the lock is released, so it
                                    // does not hold up net position reads.
                                    if (Utility.ConfigurationService.getTradingSource().Trim().Equals("7") ||
                                        (EltaDorApplication.DealerInfo.ClientType.Equals("A") &&
                                        !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) ||
                                        !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                                        EltaDorApplication.MainFormController.DisplayM2MBPLInSecuritytoolBar();
                                }
                            }
                            catch
                            {
                            }

                            #endregion
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(1000);
                            continue;

                        }
                    }
                    catch (System.Threading.ThreadAbortException)
                    {

                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.Errorlog("UpdateNetPositon (" + ConstantReport + ") :::" + ex.Message);
                    }
                    // The configured pause is used only after a pass that reached here. The early
                    // exits above wait 1 s instead.
                    System.Threading.Thread.Sleep(id);
                }
                catch
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }
        }
        #endregion

        /// <summary>
        /// For BulkOrder the row is found through the table's primary key, so primarykey is not
        /// used and that table needs a primary key set. Other reports match primarykey against the
        /// value, with single quotes doubled. Returns false when the table is missing, no row
        /// matched or an exception occurred, and true after an update.
        /// </summary>
        public bool UpdateCacheTable(string primarykey, string primarykeyvalue, string updatingcolumn, string updatingvalue, string reportname)
        {
            string TableName = reportname;
            DataRow[] Row = null;
            var Flag = false;
            if (DataCache.Tables.Contains(TableName))
            {
                lock (LockObjectDataCache)
                {
                    try
                    {
                        if (reportname.Equals("BulkOrder"))
                        {
                            DataRow Row1 = DataCache.Tables[TableName].Rows.Find(primarykeyvalue);
                            if (Row1 != null)
                            {
                                Row1[updatingcolumn] = updatingvalue;
                                Flag = true;

                            }
                        }
                        else
                        {
                            Row = DataCache.Tables[TableName].Select(primarykey + " = '" + (primarykeyvalue ?? "").Replace("'", "''") + "'");
                            foreach (var row in Row)
                            {
                                if (row != null)
                                {
                                    row[updatingcolumn] = updatingvalue;
                                    Flag = true;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.Errorlog("UpdateCacheTable :::" + ex.Message);
                        Flag = false;
                    }
                }
            }
            return Flag;
        }

        /// <summary>
        /// Always returns false and changes nothing.
        /// </summary>
        public bool UpdateBulkOrderCacheTable(string Exchange, string Scrip, string BS, String Price, string reportname)
        {
            return false;
        }
        /// <summary>
        /// Method help find out primaryKey
        /// </summary>
        /// <param name="TableName">TableName for which key to be fetched</param>
        /// <returns></returns>
        private string returnPrimaryKey(string TableName)
        {
            foreach (var s in _reportMapper)
            {
                if (s[0].Equals(TableName.ToUpper()))
                {
                    return s[1];
                }
            }
            return "";
        }

        /// <summary>
        /// this method helps to create Profile report which shows orderbook datilsl select by filter
        /// </summary>
        /// <param name="TableName">tableName for which data has to be selected</param>
        /// <param name="filterQuery">Filter query based on which profile is created</param>
        /// <returns>Return DataTable with Profile </returns>
        public DataTable GetProfileData(string TableName, string filterQuery)
        {
            DataTable dt = null;
            using (OrdersBookDAL dao = new OrdersBookDAL())
            {
                // The table name and filterQuery are put into the SQL text as given, so both must
                // already be valid SQL. An empty filter selects every row.
                string orderQuery = "SELECT DISTINCT Code as Token,InstrumentType, Exchange as ExchangeCode FROM " + TableName;
                if (!String.IsNullOrEmpty(filterQuery))
                {
                    orderQuery += " Where " + filterQuery;
                }
                dt = dao.GetOrdersQty(orderQuery);
            }
            return dt;
        }

        /// <summary>
        /// Computes Cache Table
        /// </summary>
        /// <param name="TableName">Table Name</param>
        /// <param name="ComputeExpression">Expression used to compute</param>
        /// <param name="filterExpression">Filter expression for computation</param>
        /// <returns>calculated value from DataTable</returns>
        public string ComputeValueOrderBook(string TableName, string ComputeExpression, string filterExpression)
        {
            string result = "0";
            lock (LockObjectOrderCache)
            {
                if (DataCache.Tables.Contains(TableName))
                {
                    // Compute yields DBNull when no row matches, and DBNull.ToString() is empty,
                    // so that case returns "0". A missing table also returns "0".
                    result = DataCache.Tables[TableName].Compute(ComputeExpression, filterExpression).ToString();
                    if (result == "" || result == null)
                        result = "0";
                }
            }
            return result;
        }
        /// <summary>
        /// Compute value for LiquidityReport,PriceSensitive,TmBrokerage
        /// </summary>
        /// <param name="TableName">Name of ReportGrid that need to be computed</param>
        /// <param name="filterExpression">Filter Query</param>
        /// <returns>DataSet Fetched</returns>
        public DataSet ComputeValue(string TableName, string filterExpression)
        {
            using (TradesDAL tradesDAL = new TradesDAL())
            {
                return tradesDAL.Compute(TableName, filterExpression);
            }
        }
        /// <summary>
        /// Method to get Fresh Data from DataBase
        /// </summary>
        /// <param name="TableName">TableName</param>
        /// <returns>Fresh DataTables from DataBase</returns>
        private DataTable GetFreshData(string TableName)
        {
            DataTable DataUpdate = null;
            using (OrdersBookDAL ordersBook = new OrdersBookDAL())
            {
                DataUpdate = ordersBook.GetOrdersDetails(TableName, "", "");
            }
            if ((DataUpdate != null) && isMappedReport(TableName))
            {
                //If the table already exists in the cache we need to delete the rows before adding 
                if (DataCache.Tables.Contains(TableName))
                {
                    DataCache.Tables.Remove(TableName);
                }
                // we can add the data to cache as the table is not existing in cache
                if (!(DataCache.Tables.Contains(TableName)))
                {
                    DataCache.Tables.Add(DataUpdate.Clone());
                    foreach (DataRow rowd in DataUpdate.Rows)
                    {
                        DataCache.Tables[TableName].Rows.Add(rowd.ItemArray);
                    }
                }
            }
            return DataUpdate;
        }

        /// <summary>
        /// Method to get Fresh Data from DataBase
        /// </summary>
        /// <param name="TableName">TableName</param>
        /// <returns>Fresh DataTables from DataBase</returns>
        public DataTable GetFreshAlertData(string TableName, string _filterExpression)
        {
            DataTable alertData = null;

            using (MesssageLogDAL msslogDAL = new MesssageLogDAL())
            {
                alertData = msslogDAL.AlertLog(_filterExpression);
                // The name is set before Clone, so the cached copy is registered under TableName
                // and Tables[TableName] finds it.
                alertData.TableName = TableName;
            }

            if ((alertData != null) && isMappedReport(TableName))
            {
                //If the table already exists in the cache we need to delete the rows before adding 
                if (DataCache.Tables.Contains(TableName))
                {
                    DataCache.Tables.Remove(TableName);
                }
                // we can add the data to cache as the table is not existing in cache
                if (!(DataCache.Tables.Contains(TableName)))
                {
                    DataCache.Tables.Add(alertData.Clone());
                    foreach (DataRow rowd in alertData.Rows)
                    {
                        DataCache.Tables[TableName].Rows.Add(rowd.ItemArray);
                    }
                }
            }

            return alertData;
        }

        /// <summary>
        /// Counts only tables already in the cache and never loads from the database. Tables that
        /// are not cached, or not mapped, give 0.
        /// </summary>
        public int GetDataCount_RowCount(string TableName, string filterExpression)
        {
            //Check if TableName is SettlementReport ,BeforeStarts with NSESETTLEMENT
            if (TableName == "NSESETTLEMENT" || TableName == "CLIENTWISE" || TableName == "SECURITYWISE" || TableName == "PARTICULARCLIENT" || TableName == "PARTICULARSECURITY" || TableName == "DAILY" || TableName == "DAILYINTEGRATED")
            {
                // DAILYINTEGRATED is counted from the net position table.
                if (TableName.Equals("DAILYINTEGRATED"))
                {
                    TableName = _netPosition;
                }
               
            }
            //Make the three tables into one for easy searching
            if (TableName == "TradeModifyLog")
                TableName = "TRADEMODIFYQUERY";
            DataTable DataUpdate = null;
            int count = 0;
            try
            {
                // The lock follows the table group: net position, orders book, then everything
                // else. This is the same lock the writers of that group use.
                if (TableName.Equals("NETPOSITIONQUERY") || TableName.Equals("SELFNETPOSITIONQUERY"))
                {
                    lock (LockObjectNetPositionCache)
                    {
                        if (isMappedReport(TableName) && DataCache.Tables.Contains(TableName))
                        {
                            DataUpdate = DataCache.Tables[TableName];
                        }

                        if (DataUpdate == null)
                        {
                            return 0;
                        }
                        if (filterExpression == null)
                        {
                            filterExpression = "";
                        }
                        //make the filter case insensitive
                        DataUpdate.CaseSensitive = false;
                        if (String.IsNullOrEmpty(filterExpression))
                        {
                            count = DataUpdate.Rows.Count;
                        }
                        else
                        {
                            count = DataUpdate.Select(filterExpression).Length;
                        }
                    }
                }
                else if (TableName.ToUpper().Equals("ORDERSBOOK") || TableName.ToUpper().Equals("ORDERSBOOKQUERY"))
                {
                    lock (LockObjectOrderCache)
                    {
                        if (isMappedReport(TableName) && DataCache.Tables.Contains(TableName))
                        {
                            DataUpdate = DataCache.Tables[TableName];
                        }

                        if (DataUpdate == null)
                        {
                            return 0;
                        }
                        if (filterExpression == null)
                        {
                            filterExpression = "";
                        }
                        //make the filter case insensitive
                        DataUpdate.CaseSensitive = false;
                        if (String.IsNullOrEmpty(filterExpression))
                        {
                            count = DataUpdate.Rows.Count;
                        }
                        else
                        {
                            count = DataUpdate.Select(filterExpression).Length;
                        }
                    }
                }
                else
                {
                    lock (LockObjectDataCache)
                    {
                        if (isMappedReport(TableName) && DataCache.Tables.Contains(TableName))
                        {
                            DataUpdate = DataCache.Tables[TableName];
                        }
                        //Modify report designing, if table is not available in cache means, we will not update Grid Row count.
                        if (DataUpdate == null)
                        {
                            return 0;
                        }
                        if (filterExpression == null)
                        {
                            filterExpression = "";
                        }
                        //make the filter case insensitive
                        DataUpdate.CaseSensitive = false;
                        if (String.IsNullOrEmpty(filterExpression))
                        {
                            count = DataUpdate.Rows.Count;
                        }
                        else
                        {
                            count = DataUpdate.Select(filterExpression).Length;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the count already set is returned, which is 0 when Select
                // threw.
                ErrorLogger.Errorlog(DateTime.Now + ex.Message + "   " + ex.StackTrace);
            }
            finally
            {
                DataUpdate = null;
            }
            return count;
        }
        /// <summary>
        /// Method to get DataCount for OrderBook
        /// </summary>
        /// <param name="TableName">Name of the Report</param>
        /// <param name="filterExpression">Filter expression for DataView</param>
        /// <returns>DataCount value</returns>
        private int GetDataCountOrdersBook(string TableName, string filterExpression)
        {
            DataTable DataUpdate = null;
            int DataFlag = 0;
            try
            {
                lock (LockObjectOrderCache)
                {
                    if (isMappedReport(TableName) && DataCache.Tables.Contains(TableName))
                    {
                        DataUpdate = DataCache.Tables[TableName];
                    }
                    else
                    {
                        using (OrdersBookDAL ordersBook = new OrdersBookDAL())
                        {
                            DataUpdate = ordersBook.GetOrdersDetails(TableName, "", "");
                        }
                        if ((DataUpdate != null) && isMappedReport(TableName))
                        {
                            //If the table already exists in the cache we need to delete the rows before adding 
                            if (DataCache.Tables.Contains(TableName))
                            {
                                DataCache.Tables.Remove(TableName);
                            }
                            // we can add the data to cache as the table is not existing in cache
                            if (!(DataCache.Tables.Contains(TableName)))
                            {
                                DataCache.Tables.Add(DataUpdate.Copy());
                            }
                        }
                    }
                    //Modify report designing, if table is not available in cache means, we will not update Grid Row count.
                    if (DataUpdate == null)
                    {
                        return 0;
                    }
                    if (filterExpression == null)
                    {
                        filterExpression = "";
                    }
                    //make the filter case insensitive
                    DataUpdate.CaseSensitive = false;
                    if (String.IsNullOrEmpty(filterExpression))
                    {
                        DataFlag = DataUpdate.Rows.Count;

                    }
                    else
                    {
                        DataFlag = DataUpdate.Select(filterExpression).Length;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog(DateTime.Now + ex.Message + "   " + ex.StackTrace);
            }
            finally
            {
                DataUpdate = null;
            }
            return DataFlag;
        }

        #region CombinedNetPosition_GetRowCount
        /// <summary>
        /// Same as GetDataCountOrdersBook but under LockObjCombinedNetPositionCache, adding the
        /// CalcM2M expression to COMBINEDNETPOSITION before caching.
        /// </summary>
        private int GetDataCountCombinedNetposition(string TableName, string filterExpression)
        {
            DataTable DataUpdate = null;
            int DataFlag = 0;
            try
            {
                lock (LockObjCombinedNetPositionCache)
                {
                    if (isMappedReport(TableName) && DataCache.Tables.Contains(TableName))
                    {
                        DataUpdate = DataCache.Tables[TableName];
                    }
                    else
                    {
                        using (OrdersBookDAL ordersBook = new OrdersBookDAL())
                        {
                            DataUpdate = ordersBook.GetOrdersDetails(TableName, "", "");
                        }

                        if (TableName == "COMBINEDNETPOSITION")
                        {
                            // Runs only on a fresh load, before the table is copied into the
                            // cache, so the cached copy carries the computed column. Rows whose
                            // ClientCode is '(All)' keep M2M. A zero or null MarketPrice gives 0.
                            // Commodity and Currency rows give (Buy Qty - Sell Qty) * (MarketPrice
                            // - Net Price) * ContractSize / LotSize, and other segments leave out
                            // the ContractSize / LotSize factor. Example: buy 10, sell 4, market
                            // 105, net 100, contract 1000, lot 100 gives 6 * 5 * 1000 / 100 = 300
                            // for Commodity and 6 * 5 = 30 for other segments. A null result from
                            // the load throws here, and the catch logs it and returns 0.
                            DataUpdate.Columns["CalcM2M"].Expression = "IIF( ClientCode = '(All)' , M2M ,IIF(ISNULL(MarketPrice,0) = 0 , 0,  IIF(MarketSegment in ('Commodity','Currency'), ((ISNULL([Buy Qty],0) - ISNULL([Sell Qty],0)) * (ISNULL(MarketPrice,0)-ISNULL([Net Price],0) ) * ISNULL( CONVERT( ContractSize , System.Double),1) / LotSize)  , (ISNULL([Buy Qty],0) - ISNULL([Sell Qty],0))  * (ISNULL(MarketPrice,0)- CONVERT(ISNULL([Net Price],0), System.Decimal ) ) ) ))";
                        }

                        if ((DataUpdate != null) && isMappedReport(TableName))
                        {
                            //If table already exists in cache we need to delete stale data and create new one
                            if (DataCache.Tables.Contains(TableName))
                            {
                                DataCache.Tables.Remove(TableName);
                            }
                            // add table to cache as it does not exists in cache
                            if (!(DataCache.Tables.Contains(TableName)))
                            {
                                DataCache.Tables.Add(DataUpdate.Copy());
                            }
                        }
                    }
                    //Modify report designing, if table is not available in cache means, we will not update Grid Row count.
                    if (DataUpdate == null)
                    {
                        return 0;
                    }
                    if (filterExpression == null)
                    {
                        filterExpression = "";
                    }
                    //make the filter case insensitive
                    DataUpdate.CaseSensitive = false;
                    if (String.IsNullOrEmpty(filterExpression))
                    {
                        DataFlag = DataUpdate.Rows.Count;
                    }
                    else
                    {
                        DataFlag = DataUpdate.Select(filterExpression).Length;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog(DateTime.Now + ex.Message + "   " + ex.StackTrace);
            }
            finally
            {
                DataUpdate = null;
            }
            return DataFlag;
        }
        #endregion
        /// <summary>
        /// Method to get DataCount for AlertLog
        /// </summary>
        /// <param name="TableName">Name of the Report</param>
        /// <param name="filterExpression">Filter expression for DataView</param>
        /// <returns>DataCount value</returns>
        private int GetDataCountAlertLog(string TableName, string filterExpression)
        {
            DataTable DataUpdate = null;
            int DataFlag = 0;
            try
            {
                lock (LockObjectAlertLogCache)
                {
                    if (isMappedReport(TableName) && DataCache.Tables.Contains(TableName))
                    {
                        DataUpdate = DataCache.Tables[TableName];
                    }
                    else
                    {
                        using (OrdersBookDAL ordersBook = new OrdersBookDAL())
                        {
                            DataUpdate = ordersBook.GetOrdersDetails(TableName, "", "");
                        }
                        if ((DataUpdate != null) && isMappedReport(TableName))
                        {
                            //If table already exists in cache we need to delete stale data and create new one
                            if (DataCache.Tables.Contains(TableName))
                            {
                                DataCache.Tables.Remove(TableName);
                            }
                            // add table to cache as it does not exists in cache
                            if (!(DataCache.Tables.Contains(TableName)))
                            {
                                DataCache.Tables.Add(DataUpdate.Copy());
                            }
                        }
                    }
                    //Modify report designing, if table is not available in cache means, we will not update Grid Row count.
                    if (DataUpdate == null)
                    {
                        return 0;
                    }
                    if (filterExpression == null)
                    {
                        filterExpression = "";
                    }
                    //make the filter case insensitive
                    DataUpdate.CaseSensitive = false;
                    if (String.IsNullOrEmpty(filterExpression))
                    {
                        DataFlag = DataUpdate.Rows.Count;

                    }
                    else
                    {
                        DataFlag = DataUpdate.Select(filterExpression).Length;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog(DateTime.Now + ex.Message + "   " + ex.StackTrace);
            }
            finally
            {
                DataUpdate = null;
            }
            return DataFlag;

        }

        #endregion
    }
}
