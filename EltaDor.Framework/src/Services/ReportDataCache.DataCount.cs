/*
 * Counts the rows of report tables, either taken from the shared DataCache DataSet or reloaded
 * through OrdersBookDAL, and keeps per-client and per-instrument data in that cache. GetDataCount
 * sends net position, orders book, alert log and combined net position names to their own
 * counters; all other names follow one path. The path has four steps: reuse a cached table or load
 * one, set DataColumn expressions for M2M, market value, touch line and moneyness, store a copy
 * for mapped reports, then count the rows that match an optional filter. GetDataCount and
 * AddRemoveDPHReportCache hold LockObjectDataCache, while GetDataCountNetPosition holds
 * LockObjectNetPositionCache. The other members fetch one instrument's net position totals,
 * replace bulk order tables, prune message log rows, and reload one client's holding rows. Most
 * members log or discard errors instead of throwing, so callers get zero or unchanged cache state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.DAL;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.Framework.Services
{
    public partial class ReportDataCache : IReportDataCache
    {
        #region "IReportDataCache Members"

        /// <summary>
        ///     Returns the data count for the given SQL statement.
        /// </summary>
        /// <param name="TableName">The Table name for which the count has to be found.</param>
        /// <param name="filterExpression"></param>
        /// <returns>Integer of the count of datarows for the reportname.</returns>
        public int GetDataCount(string TableName, string filterExpression = "")
        {
            //UPDATE DERIVATIVES  
            if (TableName.Equals("SELFNETPOSITIONQUERY") || TableName == "NSESETTLEMENT" || TableName == "CLIENTWISE" || TableName == "SECURITYWISE" || TableName == "PARTICULARCLIENT" || TableName == "PARTICULARSECURITY" || TableName == "DAILY" || TableName == "DAILYINTEGRATED" || TableName == "NETPOSITIONQUERY")
            {
                // These nine names are compared with exact case, so a lower-case
                // "netpositionquery" does not match here and goes through the general path below.
                return GetDataCountNetPosition(TableName, filterExpression);
            }
            else if (TableName.ToUpper().Equals("ORDERSBOOK") || TableName.ToUpper().Equals("ORDERSBOOKQUERY"))
            {
                // Orders book names are upper-cased before the compare, so any casing of either
                // name reaches the orders book counter.
                return GetDataCountOrdersBook(TableName, filterExpression);
            }
            else if (TableName.ToUpper().Equals("ALERTLOG"))
            {
                // Alert log counting is handed off whole; nothing below runs for it.
                return GetDataCountAlertLog(TableName, filterExpression);
            }
            else if (TableName.ToUpper().Equals("COMBINEDNETPOSITION"))
            {
                // Any casing of the combined net position name is counted by its own method and
                // returns here.
                return GetDataCountCombinedNetposition(TableName, filterExpression);
            }

            // Holds either the live table from DataCache or a newly loaded one; the finally block
            // clears only this local reference.
            DataTable ordersDataSet = null;
            int count = 0;

            // Only this exact casing is renamed, so the cache lookup, the DAL load and the cache
            // key all use the query name instead.
            if (TableName == "TradeModifyLog")
            {
                TableName = "TRADEMODIFYQUERY";
            }

            try
            {
                // The lookup, reload, cache swap and count all run under one lock, so another
                // holder of LockObjectDataCache never sees the cache between the Remove and the
                // Add below.
                lock (LockObjectDataCache)
                {
                    // When the cached table is reused, the count runs against the cached table
                    // itself, and the CaseSensitive change below stays on it.
                    if (isMappedReport(TableName) && DataCache.Tables.Contains(TableName))
                    {
                        ordersDataSet = DataCache.Tables[TableName];
                    }
                    else
                    {
                        // The DAL object is disposed as soon as the table is loaded, before any
                        // expressions are set.
                        using (OrdersBookDAL orderBook = new OrdersBookDAL())
                        {
                            // For this table the DAL gets the filter, and the returned rows are
                            // filtered again by Select further down.
                            if (TableName.Equals("SIPDETAILTABLE")) // Call special procedure to pickup dataset
                            {
                                ordersDataSet = orderBook.GetOrdersDetails(TableName, "", filterExpression);
                            }
                            else if (TableName.Equals("DPHOLDINGREPORTVIEW") || TableName.Equals("ASSETREPORTVIEW"))
                            {
                                // These two views also pass the filter to the DAL, so they return
                                // only the rows it selects.
                                ordersDataSet = orderBook.GetOrdersDetails(TableName, "", filterExpression);//To reflect the existing values in Cache
                            }
                            else
                            {
                                // Every other table loads unfiltered, and the filter is applied in
                                // memory when the rows are counted.
                                ordersDataSet = orderBook.GetOrdersDetails(TableName, "", "");
                            }
                        }

                        // The column lookups below return null when the loaded view lacks a
                        // column, and assigning Expression then throws; the catch logs this and
                        // the count stays 0.
                        if (TableName.Equals("DPHOLDINGREPORTVIEW") || TableName.Equals("ASSETREPORTVIEW"))
                        {
                            if (TableName.Equals("DPHOLDINGREPORTVIEW"))
                            {
                                // The "(All)" summary row copies M2M, a zero ClosePrice gives 0,
                                // and other rows get (LastTradedPrice - ClosePrice) *
                                // AvailableQty, e.g. (105 - 100) * 10 = 50.
                                ordersDataSet.Columns["CalcM2M"].Expression = "IIF( ClientCode = '(All)' , M2M ,  IIF( ClosePrice = 0 , (0), ( ISNULL( CONVERT( LastTradedPrice , System.Decimal),0) - ISNULL( CONVERT( ClosePrice , System.Decimal),0)) * (ISNULL(AvailableQty,0) ) ) ) ";
                            }
                            else
                            {
                                // With AssetAvgPrice set, asset M2M is measured against
                                // HoldAvgPrice instead of ClosePrice, and the two percentage
                                // columns are set as well.
                                if (ConfigurationService.AssetAvgPrice == true)
                                {
                                    if (PreferencesController.AssetReportM2MCalcIncludePendingQty == true)
                                    {
                                        // Sell-pending quantity is added to the held quantity,
                                        // e.g. LTP 120, HoldAvgPrice 100, AvailableQty 10 and
                                        // SellPendingOrder 5 give 20 * 15 = 300.
                                        ordersDataSet.Columns["CalcM2M"].Expression = "IIF( ClientCode = '(All)' , M2M ,  IIF( HoldAvgPrice = 0 , (0), ( ISNULL( CONVERT( LastTradedPrice , System.Decimal),0) - ISNULL( CONVERT( HoldAvgPrice , System.Decimal),0)) * (ISNULL(AvailableQty,0)  +  ISNULL(SellPendingOrder,0)) ) ) ";
                                    }
                                    else
                                    {
                                        // The same as above without the pending quantity, so the
                                        // same row gives 20 * 10 = 200.
                                        ordersDataSet.Columns["CalcM2M"].Expression = "IIF( ClientCode = '(All)' , M2M ,  IIF( HoldAvgPrice = 0 , (0), ( ISNULL( CONVERT( LastTradedPrice , System.Decimal),0) - ISNULL( CONVERT( HoldAvgPrice , System.Decimal),0)) * (ISNULL(AvailableQty,0) ) ) ) ";
                                    }
                                    // The day change in percent against ClosePrice, e.g. LTP 110
                                    // and close 100 give 10. A null or zero close yields 0, which
                                    // keeps the division from running on zero.
                                    ordersDataSet.Columns["DayChange%"].Expression = "IIF( ClientCode = '(All)' , (0) ,  IIF( ISNULL(ClosePrice,0) = 0 , (0), ((  CONVERT( ISNULL(LastTradedPrice,0) , System.Decimal) -  CONVERT( ISNULL(ClosePrice,0) , System.Decimal))) / ( CONVERT( ISNULL(ClosePrice, 1) , System.Decimal) ) * 100 ) ) ";
                                    // The change in percent against HoldAvgPrice, computed in
                                    // Double, e.g. LTP 90 and average 100 give -10; a zero average
                                    // yields 0.
                                    ordersDataSet.Columns["NetChange%"].Expression = "IIF( ClientCode = '(All)' , (0) ,  IIF( HoldAvgPrice = 0 , (0), (( ISNULL( CONVERT( LastTradedPrice , System.Double),0) - ISNULL( CONVERT( HoldAvgPrice , System.Double),0))) / (ISNULL( CONVERT( HoldAvgPrice , System.Double), 1) ) * 100 ) ) ";

                                }
                                else if (PreferencesController.AssetReportM2MCalcIncludePendingQty == true)
                                {
                                    // Without average pricing, M2M is measured against ClosePrice
                                    // and includes SellPendingOrder in the quantity.
                                    ordersDataSet.Columns["CalcM2M"].Expression = "IIF( ClientCode = '(All)' , M2M ,  IIF( ClosePrice = 0 , (0), ( ISNULL( CONVERT( LastTradedPrice , System.Decimal),0) - ISNULL( CONVERT( ClosePrice , System.Decimal),0)) * (ISNULL(AvailableQty,0) +  ISNULL(SellPendingOrder,0)) ) ) ";
                                }
                                else
                                {
                                    // Without average pricing or pending quantity, this is the
                                    // same formula as the DP holding view.
                                    ordersDataSet.Columns["CalcM2M"].Expression = "IIF( ClientCode = '(All)' , M2M ,  IIF( ClosePrice = 0 , (0), ( ISNULL( CONVERT( LastTradedPrice , System.Decimal),0) - ISNULL( CONVERT( ClosePrice , System.Decimal),0)) * (ISNULL(AvailableQty,0) ) ) ) ";
                                }

                                // Collateral is price * CollateralQty * (100 - HairCut) / 100,
                                // where the price is LTP or, when LTP is null or zero, ClosePrice.
                                // For example 200 * 10 * 80 / 100 = 1600; a null HairCut counts as
                                // 100 and gives 0.
                                ordersDataSet.Columns["CollateralValue"].Expression = "IIF( ISNULL(LastTradedPrice,0) = 0 , ( (ISNULL(CONVERT( ClosePrice , System.Decimal),0) * (ISNULL(CollateralQty,0) ) * (100 - ISNULL(HairCut,100)) ) /100 ), ((ISNULL( CONVERT( LastTradedPrice , System.Decimal),0) * (ISNULL(CollateralQty,0) ) * (100 - ISNULL(HairCut,100)) ) /100 ) ) ";
                            }
                            // Set for both views: the stored MarketValue is kept when there is no
                            // usable LTP, otherwise LTP * AvailableQty is used, e.g. 105 * 10 =
                            // 1050.
                            ordersDataSet.Columns["CalcMarketValue"].Expression = " IIF( ISNULL(LastTradedPrice,0) = 0 , MarketValue ,  CONVERT(  ISNULL(LastTradedPrice,0) , System.Decimal)  * ISNULL(AvailableQty,0) ) ";
                            // Gives the same figure as ClosePrice-based M2M, except that the
                            // "(All)" row gets 0 here instead of a copy of M2M.
                            ordersDataSet.Columns["DailyGainloss"].Expression = "IIF( ClientCode = '(All)' , (0) ,  IIF( ClosePrice = 0 , (0), (( ISNULL( CONVERT( LastTradedPrice , System.Decimal),0) - ISNULL( CONVERT( ClosePrice , System.Decimal),0))) * (ISNULL(AvailableQty,0) ) ) ) ";
                        }

                        // Special calculation for m2m calculation for commodity for combined table.
                        if (TableName == "COMBINEDNETPOSITION")
                        {
                            //// BuyLot is different from Buy Lot us contractsize having double value.
                            ordersDataSet.Columns["CalcM2M"].Expression = "IIF( ClientCode = '(All)' , M2M , IIF(MarketSegment in ('Commodity','Currency'), (ISNULL([BuyLot],0) * ISNULL( CONVERT( ContractSize , System.Double),1) - ISNULL([SellLot],0) * ISNULL( CONVERT( ContractSize , System.Double),1)) * (ISNULL(MarketPrice,0)-ISNULL([Net Price],0) ) , (ISNULL([Buy Qty],0) - ISNULL([Sell Qty],0))  * (ISNULL(MarketPrice,0)- CONVERT(ISNULL([Net Price],0), System.Decimal ) ) ) )";
                        }

                        // Only mapped reports are cached. A copy is stored, so the cached table
                        // and the one counted below are separate objects from here on.
                        if (ordersDataSet != null && isMappedReport(TableName))
                        {
                            if (DataCache.Tables.Contains(TableName))
                            {
                                // The old entry is removed first, because DataTableCollection.Add
                                // throws when a table with the same name is already present.
                                DataCache.Tables.Remove(TableName);
                            }

                            // Later lookups by TableName find the copy only if the loaded table's
                            // own TableName equals TableName.
                            if (!DataCache.Tables.Contains(TableName))
                            {
                                DataCache.Tables.Add(ordersDataSet.Copy());
                            }
                        }
                    }

                    if (ordersDataSet != null)
                    {
                        // A null filter is normalised to empty, which counts every row.
                        if (filterExpression == null) filterExpression = "";

                        // This makes string compares in the Select below ignore case, e.g.
                        // ClientCode = 'abc' matches "ABC".
                        ordersDataSet.CaseSensitive = false;
                        if (string.IsNullOrEmpty(filterExpression))
                        {
                            // With no filter the count is simply Rows.Count.
                            count = ordersDataSet.Rows.Count;
                        }
                        else
                        {
                            // Select parses the filter here. A malformed expression or unknown
                            // column throws, and the catch leaves count at 0.
                            count = ordersDataSet.Select(filterExpression).Length;
                        }
                    }
                    else
                    {
                        // A null load returns 0 from inside the lock; the finally block still
                        // runs.
                        return 0;
                    }
                }
            }
            catch (Exception exe)
            {
                // The log line holds the time, message and stack trace; the method then returns
                // count, which is 0 when the failure came before it was set.
                ErrorLogger.Errorlog(DateTime.Now.ToString() + exe.Message + "   " + exe.StackTrace);
            }
            finally
            {
                // Clears only the local reference; a cached table stays in DataCache.
                ordersDataSet = null;
            }

            return count;
        }

        /// <summary>
        ///    GetDataCountNetPosition method 
        /// </summary>
        /// <returns></returns>
        public int GetDataCountNetPosition(string TableName, string filterExpression)
        {
            // Counts net position tables with the same reuse-or-reload-and-copy pattern as
            // GetDataCount, but sets touch-line and moneyness expressions and afterwards fills the
            // touchline instrument map.
            DataTable ordersDataSet = null;
            int count = 0;
            // The integrated daily view is counted from the table whose name is held in
            // _netPosition, and that name is used from here on.
            if (TableName.Equals("DAILYINTEGRATED"))
            {
                TableName = _netPosition;
            }
            try
            {
                // This lock orders net position counts against each other. It is a different lock
                // object from the one GetDataCount holds, even though both read and change
                // DataCache.
                lock (LockObjectNetPositionCache)
                {
                    // A cached table is reused only when the report is mapped and already cached.
                    // Otherwise the table is reloaded from the DAL, its expression columns are set
                    // again, and a copy replaces the cache entry.
                    // A mapped table is swapped for the own table before the cache check, so the
                    // own table is loaded when it is not cached yet.
                    if (PreferencesController.IsMyNetPositionOpen == true && isMappedReport(TableName))
                    {
                        // From here on, the cache key, the DAL load and the expression checks all
                        // use the own-position name.
                        TableName = "SELFNETPOSITIONQUERY";
                    }

                    if (isMappedReport(TableName) && DataCache.Tables.Contains(TableName))
                    {
                        ordersDataSet = DataCache.Tables[TableName];
                    }
                    else
                    {
                        // Like GetDataCount, the DAL is disposed right after the load.
                        using (OrdersBookDAL orderBook = new OrdersBookDAL())
                        {
                            // Only this table sends the filter to the DAL; all other net position
                            // tables load unfiltered.
                            if (TableName.Equals("SIPDETAILTABLE")) // Call special procedure to pickup dataset
                            {
                                ordersDataSet = orderBook.GetOrdersDetails(TableName, "", filterExpression);
                            }
                            else
                            {
                                ordersDataSet = orderBook.GetOrdersDetails(TableName, "", "");
                            }
                        }

                        /// UPDATING the derivative expression changes for Calc M2M and CalcMTMGL
                        if (TableName == "NETPOSITIONQUERY" || TableName == "SELFNETPOSITIONQUERY")
                        {
                            /// Touch line calculation.
                            ordersDataSet.Columns["TouchLine"].Expression = "IIF( OpenPosition = 'S', ISNULL(OfferPrice,MarketPrice), IIF(OpenPosition = 'B', ISNULL(BidPrice,MarketPrice), MarketPrice ) )";

                            // When this preference is set, CalcM2M and CalcMTMVPos ignore the
                            // IsM2MCal flag, and the "(All)" row keeps its M2M even when the price
                            // is zero. When it is not set, the zero-price check comes first, so
                            // that row gets 0.
                            if (PreferencesController.OptionBuyM2MCalInNP == true)
                            {
                                // TouchLine, set just above, uses OfferPrice for open sells and
                                // BidPrice for open buys, and falls back to MarketPrice when those
                                // are null.
                                if (PreferencesController.IsMTMCalculationUsingTouchLine == true)
                                {
                                    // For the listed exchanges, lots are scaled by ContractSize,
                                    // e.g. BuyLot 3, SellLot 1, size 100, TouchLine 52 and Net
                                    // Price 50 give 200 * 2 = 400. Other rows use quantity, e.g.
                                    // (10 - 4) * (105 - 100) = 30.
                                    ordersDataSet.Columns["CalcM2M"].Expression = "IIF( ClientCode = '(All)' , M2M ,  IIF(ISNULL(TouchLine,0) = 0 , 0,  IIF(Exchange in ('MCX','NCDEX','CDNSE','CDBSE','MCXSX','COMNSE'), (ISNULL([BuyLot],0) * ISNULL( CONVERT( ContractSize , System.Double),1) - ISNULL([SellLot],0) * ISNULL( CONVERT( ContractSize , System.Double),1)) * (ISNULL(TouchLine,0)-ISNULL([Net Price],0) ) , (ISNULL([Buy Qty],0) - ISNULL([Sell Qty],0))  * CONVERT(ISNULL(TouchLine,0)- ISNULL([Net Price],0) , System.Double ) ) ) )";
                                    // The position value is NetLot * price * ContractSize for the
                                    // listed exchanges, e.g. 2 * 52 * 100 = 10400, and otherwise
                                    // Net Qty * price. A null ContractSize counts as 0 here but as
                                    // 1 in CalcM2M.
                                    ordersDataSet.Columns["CalcMTMVPos"].Expression = "IIF( ClientCode = '(All)' , MTMVPos , IIF(Exchange in ('MCX','NCDEX','CDNSE','CDBSE','MCXSX','COMNSE'), (CONVERT(ISNULL(NetLot,0), System.Int64) * CONVERT(ISNULL(TouchLine,0), System.Double) * CONVERT(ISNULL(ContractSize,0), System.Double)), (CONVERT(ISNULL([Net Qty],0), System.Int64) * CONVERT(ISNULL(TouchLine,0), System.Double) )) )";
                                }
                                else
                                {
                                    // The same formulas as the touch-line branch, priced at
                                    // MarketPrice.
                                    ordersDataSet.Columns["CalcM2M"].Expression = "IIF( ClientCode = '(All)' , M2M ,  IIF(ISNULL(MarketPrice,0) = 0 , 0,  IIF(Exchange in ('MCX','NCDEX','CDNSE','CDBSE','MCXSX','COMNSE'), (ISNULL([BuyLot],0) * ISNULL( CONVERT( ContractSize , System.Double),1) - ISNULL([SellLot],0) * ISNULL( CONVERT( ContractSize , System.Double),1)) * (ISNULL(MarketPrice,0)-ISNULL([Net Price],0) ) , (ISNULL([Buy Qty],0) - ISNULL([Sell Qty],0))  * CONVERT(ISNULL(MarketPrice,0)- ISNULL([Net Price],0) , System.Double ) ) ) )";
                                    // The position value priced at MarketPrice, with the same lot
                                    // and quantity split.
                                    ordersDataSet.Columns["CalcMTMVPos"].Expression = "IIF( ClientCode = '(All)' , MTMVPos , IIF(Exchange in ('MCX','NCDEX','CDNSE','CDBSE','MCXSX','COMNSE'), (CONVERT(ISNULL(NetLot,0), System.Int64) * CONVERT(ISNULL(MarketPrice,0), System.Double) * CONVERT(ISNULL(ContractSize,0), System.Double)), (CONVERT(ISNULL([Net Qty],0), System.Int64) * CONVERT(ISNULL(MarketPrice,0), System.Double) )) )";
                                }
                            }
                            else
                            {
                                // In this branch, rows with IsM2MCal = '0' get 0 for both M2M and
                                // position value, before any other check.
                                if (PreferencesController.IsMTMCalculationUsingTouchLine == true)
                                {
                                    // With the IsM2MCal flag on, the order is: zero TouchLine
                                    // gives 0, then the "(All)" row copies M2M, then the lot or
                                    // quantity formula applies.
                                    ordersDataSet.Columns["CalcM2M"].Expression = "IIF(IsM2MCal = '0', 0,  IIF(ISNULL(TouchLine,0) = 0 , 0, IIF( ClientCode = '(All)' , M2M , IIF(Exchange in ('MCX','NCDEX','CDNSE','CDBSE','MCXSX','COMNSE'), (ISNULL([BuyLot],0) * ISNULL( CONVERT( ContractSize , System.Double),1) - ISNULL([SellLot],0) * ISNULL( CONVERT( ContractSize , System.Double),1)) * (ISNULL(TouchLine,0)-ISNULL([Net Price],0) ) , (ISNULL([Buy Qty],0) - ISNULL([Sell Qty],0))  * CONVERT(ISNULL(TouchLine,0)- ISNULL([Net Price],0) , System.Double ) ) ) ) )";
                                    // Position value at TouchLine, with the IsM2MCal flag applied
                                    // first.
                                    ordersDataSet.Columns["CalcMTMVPos"].Expression = "IIF(IsM2MCal = '0', 0, IIF( ClientCode = '(All)' , MTMVPos , IIF(Exchange in ('MCX','NCDEX','CDNSE','CDBSE','MCXSX','COMNSE'), (CONVERT(ISNULL(NetLot,0), System.Int64) * CONVERT(ISNULL(TouchLine,0), System.Double) * CONVERT(ISNULL(ContractSize,0), System.Double)), (CONVERT(ISNULL([Net Qty],0), System.Int64) * CONVERT(ISNULL(TouchLine,0), System.Double) )) ))";
                                }
                                else
                                {
                                    // The MarketPrice counterpart of the flagged touch-line M2M.
                                    ordersDataSet.Columns["CalcM2M"].Expression = "IIF(IsM2MCal = '0', 0,  IIF(ISNULL(MarketPrice,0) = 0 , 0, IIF( ClientCode = '(All)' , M2M , IIF(Exchange in ('MCX','NCDEX','CDNSE','CDBSE','MCXSX','COMNSE'), (ISNULL([BuyLot],0) * ISNULL( CONVERT( ContractSize , System.Double),1) - ISNULL([SellLot],0) * ISNULL( CONVERT( ContractSize , System.Double),1)) * (ISNULL(MarketPrice,0)-ISNULL([Net Price],0) ) , (ISNULL([Buy Qty],0) - ISNULL([Sell Qty],0))  * CONVERT(ISNULL(MarketPrice,0)- ISNULL([Net Price],0) , System.Double ) ) ) ) )";
                                    // The MarketPrice counterpart of the flagged position value.
                                    ordersDataSet.Columns["CalcMTMVPos"].Expression = "IIF(IsM2MCal = '0', 0, IIF( ClientCode = '(All)' , MTMVPos , IIF(Exchange in ('MCX','NCDEX','CDNSE','CDBSE','MCXSX','COMNSE'), (CONVERT(ISNULL(NetLot,0), System.Int64) * CONVERT(ISNULL(MarketPrice,0), System.Double) * CONVERT(ISNULL(ContractSize,0), System.Double)), (CONVERT(ISNULL([Net Qty],0), System.Int64) * CONVERT(ISNULL(MarketPrice,0), System.Double) )) ) )";
                                }
                            }

                            // This relies on CalcM2M being set above, e.g. CalcM2M 400 and BPL
                            // -150 give 250.
                            ordersDataSet.Columns["CalcMTMG/L"].Expression = "CalcM2M + BPL";
                            // Only FONSE options are labelled. For CE, an underlying above the
                            // strike is ITM, below is OTM and equal is ATM, and PE is the reverse.
                            // For example, underlying 18100 and strike 18000 give ITM for CE and
                            // OTM for PE; null prices count as 0.
                            ordersDataSet.Columns["InTheMoney"].Expression = @"
                                                    IIF(Exchange='FONSE' AND OptionType ='CE' AND (ISNULL(UnderlyingPrice,0)-ISNULL(StrikePrice,0) > 0), 'ITM',
                                                        IIF(Exchange='FONSE' AND OptionType ='CE' AND (ISNULL(UnderlyingPrice,0)-ISNULL(StrikePrice,0) < 0), 'OTM',
                                                            IIF(Exchange='FONSE' AND OptionType ='CE' AND (ISNULL(UnderlyingPrice,0)-ISNULL(StrikePrice,0) = 0), 'ATM',
                                                                IIF(Exchange='FONSE' AND OptionType ='PE' AND (ISNULL(UnderlyingPrice,0)-ISNULL(StrikePrice,0) > 0), 'OTM',
                                                                    IIF(Exchange='FONSE' AND OptionType ='PE' AND (ISNULL(UnderlyingPrice,0)-ISNULL(StrikePrice,0) < 0), 'ITM',
                                                                        IIF(Exchange='FONSE' AND OptionType ='PE' AND (ISNULL(UnderlyingPrice,0)-ISNULL(StrikePrice,0) = 0), 'ATM', '')
                                                                    )
                                                                )
                                                            )
                                                        )
                                                    )";
                        }

                        // The mapped table is replaced by a copy, exactly as in GetDataCount.
                        if (ordersDataSet != null && isMappedReport(TableName))
                        {
                            if (DataCache.Tables.Contains(TableName))
                            {
                                DataCache.Tables.Remove(TableName);
                            }

                            if (!DataCache.Tables.Contains(TableName))
                            {
                                DataCache.Tables.Add(ordersDataSet.Copy());
                            }
                        }
                    }

                    // Counting follows the same rules as GetDataCount, including case-insensitive
                    // string compares.
                    if (ordersDataSet != null)
                    {
                        if (filterExpression == null) filterExpression = "";

                        ordersDataSet.CaseSensitive = false;
                        if (string.IsNullOrEmpty(filterExpression))
                        {
                            count = ordersDataSet.Rows.Count;
                        }
                        else
                        {
                            count = ordersDataSet.Select(filterExpression).Length;
                        }
                        // When the touchline feed is integrated, the instrument map takes the
                        // instruments of the table just counted.
                        if(ConfigurationService.getTouchLineFeedIntegrated())
                        GetTouchLineDict(ordersDataSet);
                    }
                    else
                    {
                        // A null load returns 0 and skips the touchline map update.
                        return 0;
                    }
                }
            }
            catch (Exception exe)
            {
                // Errors are logged, and count keeps 0 when the failure came before it was set.
                ErrorLogger.Errorlog(DateTime.Now.ToString() + exe.Message + "   " + exe.StackTrace);
            }
            finally
            {
                // Clears only the local; the cached table stays in DataCache.
                ordersDataSet = null;
            }

            return count;
        }

        /// <summary>
        /// Distinct compares the anonymous objects by all three values, so rows with the same
        /// exchange and scrip but different UMC yield two items, and only the first one reaches the
        /// map.
        /// </summary>
        public void GetTouchLineDict(DataTable dt)
        {
            // A missing or non-string column makes Field<string> throw. The loop stops, the
            // exception is discarded, and entries added before the failure stay in the map.
            try
            {
                // The key is Exchange + "!" + DFCScripcode and the value is UMC. The instruments
                // are added to those the map holds (another net position window's, or rows
                // inserted since), so counting My Net Position's table keeps the integrated one's;
                // a key held already keeps its UMC.
                foreach (var s in (from row in dt.AsEnumerable()
                                   select new
                                   {
                                       // Field<string> returns null for DBNull, and concatenation
                                       // turns null into an empty string, so a row without an
                                       // Exchange gives a key that starts with "!".
                                       attribute1_name = row.Field<string>("Exchange"),
                                       attribute2_name = row.Field<string>("DFCScripcode"),
                                       attribute3_name = row.Field<string>("UMC")
                                   }).Distinct())
                {
                    // Called from GetDataCountNetPosition while LockObjectNetPositionCache is
                    // held, which orders this check-then-add against other net position counts.
                    if (!ConfigurationService.TouchLinedic.ContainsKey(s.attribute1_name + "!" + s.attribute2_name))
                        ConfigurationService.TouchLinedic.Add(s.attribute1_name + "!" + s.attribute2_name, s.attribute3_name);
                }

            }
            catch 
            { 
            }
        }

        /// <summary>
        ///     Removes the given Instrument details from the Data Cache.
        /// </summary>
        /// <param name="TableName">The Table name for which the cache has to be removed.</param>
        /// <param name="View">The view for which the cache has to be removed from the view.</param>
        public void ClearDataCacheMessageLog(string TableName, string View)
        {
            // Removes rows from the DAL-side store first, then from DataCache for MESSAGELOG only.
            // View is a DataTable filter expression, and errors here are not caught but reach the
            // caller.
            DataRow[] Rows;

            using (OrdersBookDAL orderBook = new OrdersBookDAL())
            {
                // The DAL removal runs for every table name, not only the message log.
                orderBook.RemoveDatafromCache(TableName, View);
            }

            // The name compare ignores case, but the DataCache lookup below returns null if no
            // such table is cached, and the Select on it then throws.
            if (TableName.ToUpper().Equals("MESSAGELOG"))
            {
                if (!string.IsNullOrEmpty(View))
                {
                    // Select returns an array snapshot, so rows can be removed from the collection
                    // while this array is walked.
                    Rows = DataCache.Tables[TableName].Select(View);
                    foreach (DataRow row in Rows)
                    {
                        // Rows.Remove takes the row out at once, unlike Delete, which only marks
                        // it until AcceptChanges.
                        DataCache.Tables[TableName].Rows.Remove(row);
                    }
                }
                else
                {
                    // An empty View clears every row but keeps the table and its columns.
                    DataCache.Tables[TableName].Rows.Clear();
                }
            }
        }

        /// <summary>
        /// This will calculated the M2M and BPL for the given client based upon the market price and according to MarketDepth price calculated values.
        /// </summary>
        /// <param name="ReportName">report name</param>
        /// <param name="UMC">UMC Code of Instrument</param>
        /// <param name="MarketPrice">ltp price of the instrument.</param>
        /// <param name="exchange">Exchnge of the instrument</param>
        /// <returns>Returns the value of M2M/BPL</returns>
        public double[] GetUpdateBPL_ForMD(string ReportName, string UMC, double MarketPrice, string exchange)
        {
            // The eight slots are M2M, BPL, M2MGainLoss, M2MPosition, NetQty, NetVal,
            // PendingBuyQty and PendingSellQty, in that order. They stay all zero when no row is
            // returned or any step fails.
            double[] Values = { 0, 0, 0, 0, 0, 0, 0, 0 };
            try
            {
                // The report name is mapped to its table name first, and the own-position check
                // below tests that mapped name.
                string TradeTablename = GetTableName(ReportName);

                double m2mTotal = 0;
                double bplTotal = 0;
                double m2mgTotal = 0;
                double m2mpTotal = 0;
                double netqtyTotal = 0;
                double netvalTotal = 0;
                double pendingbuyQty = 0;
                double pendingsellQty = 0;
                string clientCode = string.Empty;

                // For the own net position the dealer's client code narrows the query; for other
                // tables an empty client code is passed.
                if (TradeTablename.ToUpper().Equals("SELFNETPOSITIONQUERY"))
                {
                    clientCode = EltaDorApplication.DealerInfo.ClientCode;
                }

                DataTable NetPosition;

                using (TradesDAL tradeDal = new TradesDAL())
                {
                    // Type "A" dealers pass their ActiveClient; other dealers pass an empty
                    // string. MarketPrice is passed as text formatted with the current culture.
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                    {
                        NetPosition = tradeDal.GetNetPositionData(UMC, exchange, TradeTablename, "Daily", MarketPrice.ToString(), EltaDorApplication.DealerInfo.ActiveClient, clientCode);
                    }
                    else
                    {
                        NetPosition = tradeDal.GetNetPositionData(UMC, exchange, TradeTablename, "Daily", MarketPrice.ToString(), "", clientCode);
                    }
                }

                // Only the first returned row is read; any further rows are ignored.
                if (NetPosition != null && NetPosition.Rows.Count > 0)
                {
                    DataRow dr = NetPosition.Rows[0];

                    m2mTotal = Convert.ToDouble(dr["M2M"]);
                    bplTotal = Convert.ToDouble(dr["BPL"]);
                    m2mgTotal = Convert.ToDouble(dr["M2MGainLoss"]);
                    m2mpTotal = Convert.ToDouble(dr["M2MPosition"]);
                    // For NCDEX with quantity display on, NetQty is counted in lots and scaled,
                    // e.g. 3 lots * LotSize 10 = 30.
                    if (exchange.Equals("NCDEX") && ConfigurationService.IsQty_ForNCDEX)
                    {
                        netqtyTotal = Convert.ToDouble(dr["NetQty"]) * Convert.ToDouble(dr["LotSize"]);
                    }
                    else
                    {
                        netqtyTotal = Convert.ToDouble(dr["NetQty"]);
                    }
                    netvalTotal = Convert.ToDouble(dr["NetVal"]);
                    pendingbuyQty = Convert.ToDouble(dr["PendingBuyQty"]);
                    pendingsellQty = Convert.ToDouble(dr["PendingSellQty"]);
                }
                // Copying happens only after every read has succeeded, so a failure never leaves a
                // partly filled result.
                Values[0] = m2mTotal;
                Values[1] = bplTotal;
                Values[2] = m2mgTotal;
                Values[3] = m2mpTotal;
                Values[4] = netqtyTotal;
                Values[5] = netvalTotal;
                Values[6] = pendingbuyQty;
                Values[7] = pendingsellQty;
            }
            catch (Exception Exe)
            {
                // Only the message is logged, and the zero array is still returned.
                ErrorLogger.Errorlog("GetUpdateBPL_ForMD :::" + Exe.Message);
            }

            return Values;
        }

        /// <summary>
        ///     Sets the given details in the Cache.
        /// </summary>
        /// <param name="ReportName">The Table name in which the details from the cache has to be retrived.</param>
        /// <param name="bulkTable">Bulk table from which the details have to be retrieved.</param>
        public void InsertBulkRows(string ReportName, DataTable bulkTable)
        {
            // Any failure in this method is discarded, so the cache may be left without the table
            // or with it only partly updated.
            try
            {
                string TableName = GetTableName(ReportName);

                // The caller's own table object is renamed and stored, not a copy, so later
                // changes to it by the caller show up in the cache. Add throws if the table
                // already belongs to another DataSet.
                bulkTable.TableName = TableName;

                // The replacement runs without taking LockObjectDataCache.
                if (DataCache.Tables.Contains(TableName))
                    DataCache.Tables.Remove(TableName);

                DataCache.Tables.Add(bulkTable);

                // These two ifs have no braces, so the AUTO rewrite runs only for tables other
                // than ORDERSLICING and only when both flags are set.
                if(!TableName.Equals("ORDERSLICING"))
                if (ConfigurationService.AutoAsset == true && ConfigurationService.BulkOrderOpenFromDPH == true)
                {
                    // This rewrites the BULKORDER table, whatever TableName was just inserted.
                    // ToList forces the Select, whose lambda is what sets each value; a null Delv.
                    // Type also differs from "AUTO" and is set too.
                    DataCache.Tables["BULKORDER"].AsEnumerable()
                                                 .Where(row => row.Field<string>("Delv. Type") != "AUTO")
                                                 .Select(b =>
                                                 {
                                                     b["Delv. Type"] = "AUTO";
                                                     return b["Delv. Type"];
                                                 }).ToList();

                    // Resetting the flag means the AUTO rewrite happens once per opening from the
                    // holdings view.
                    ConfigurationService.BulkOrderOpenFromDPH = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Remove and add the DP Holding report on deleting log.
        /// </summary>
        /// <param name="TableName">DPHolding Report of ClientReportCollectionController</param>
        public void AddRemoveDPHReportCache(string ClientCode, string TableName)
        {
            // Replaces one client's rows in a cached holdings table with a fresh load, under the
            // same lock that GetDataCount holds, so a count never sees the table half replaced.
            DataTable dt;
            try
            {
                lock (LockObjectDataCache)
                {
                    // Starts as an empty table; it is replaced by the DAL result when the table is
                    // cached.
                    dt = new DataTable();

                    // Nothing happens unless TableName is already cached.
                    if (DataCache != null && DataCache.Tables.Contains(TableName))
                    {
                        // Single quotes are doubled so the code fits inside the SQL string
                        // literal, e.g. AB'C becomes AB''C.
                        string safeClientCode = (ClientCode ?? string.Empty).Replace("'", "''");

                        using (OrdersBookDAL ordersBook = new OrdersBookDAL())
                        {
                            if (ConfigurationService.AutoAsset)
                            {
                                // AutoAsset picks the source view, and this choice does not depend
                                // on TableName.
                                dt = ordersBook.GetOrdersQty("select * from AssetReportView where clientcode='" + safeClientCode + "'");
                            }
                            else
                            {
                                dt = ordersBook.GetOrdersQty("select * from DPHoldingReportView where clientcode='" + safeClientCode + "'");
                            }
                        }

                        // A failed reload keeps the cached rows.
                        if (dt == null)
                            return;

                        // ClientCode and the row value are both trimmed and upper-cased, so rows
                        // stored in any case are deleted. A null ClientCode
                        // in a row throws, and the empty catch swallows it.
                        DataCache.Tables[TableName].AsEnumerable().Where(r => r.Field<string>("ClientCode").Trim().ToUpper() == ClientCode.Trim().ToUpper()).ToList().ForEach(row => row.Delete());

                        // AcceptChanges removes the rows that Delete only marked, and it also
                        // commits any other pending changes in the cached table.
                        DataCache.Tables[TableName].AcceptChanges();

                        // The reloaded rows are added by position, so the view's columns must line
                        // up in order and type with the cached table. A mismatch throws, and the
                        // empty catch leaves that client's old rows deleted.
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Each ItemArray creates a new row in the cached table; the source
                            // rows in dt are not moved.
                            DataCache.Tables[TableName].Rows.Add(dr.ItemArray);
                        }
                    }
                }
            }
            catch { }
        }
        #endregion // IReportDataCache
    }
}
