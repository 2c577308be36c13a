/*
 * Reads, filters, counts and deletes rows in order-book, trade, SIP and report tables through one
 * DatabaseHelper that each instance owns. Every method builds its SQL text by concatenating
 * strings. Values that go inside quoted literals pass through EscapeSqlValue, while table names,
 * filter expressions, sort fields and search criteria are appended exactly as given, so callers
 * pass them as SQL fragments. Most readers reduce the helper's DataSet to its first table or null,
 * and many catch exceptions, log some of them, and return null, false or 0 instead. Dispose nulls
 * the helper, so it must be the last call on an instance.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.Common;
using EltaDor.Utility.Logging;
using EltaDor.Utility;

namespace EltaDor.DAL
{
    public class OrdersBookDAL : IDisposable
    {
        /// <summary>
        /// Created in the constructor and released and set to null by Dispose; every query method
        /// goes through it.
        /// </summary>
        private DatabaseHelper _dbHelper;
        /// <summary>
        /// Set only on a disposing call, so repeated Dispose calls release the helper only once.
        /// </summary>
        private bool _disposed;

        public OrdersBookDAL()
        {
            _dbHelper = new DatabaseHelper();
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, and under
        /// MySQL also doubles each backslash. For example, O'Neil becomes O''Neil, and under MySQL
        /// a\b becomes a\\b. A null value returns null, and concatenating null yields an empty
        /// string, so a null argument ends up compared with ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (value == null)
                return null;
            string escaped = value.Replace("'", "''");
            if (EltaDor.Utility.ConfigurationService.IsDataBaseProviderMySql)
                escaped = escaped.Replace("\\", "\\\\");
            return escaped;
        }

        /// <summary>
        /// To get Trade details report data
        /// </summary>
        /// <returns>Dataset</returns>

        public DataSet GetTradeDetails()
        {
            string sqlQuery = string.Empty;
            // Returns every column of every OrdersBook row with no filter.
            sqlQuery = "SELECT * FROM OrdersBook";
            return _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);
        }

        public DataSet GetTradeDetails(string StrSelected)
        {
            string sqlQuery = string.Empty;
            // StrSelected must equal the Status value exactly; it is escaped before it goes
            // between the quotes.
            sqlQuery = "SELECT * FROM OrdersBook where Status='" + EscapeSqlValue(StrSelected) + "'";
            return _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);
        }

        /// <summary>
        /// Get Orders quantity as on time
        /// </summary>
        public DataTable GetOrdersQty(String reportName)
        {
            DataSet ds = new DataSet();

            // reportName is both the command text and the helper's last argument.
            ds = _dbHelper.ExecuteDataSet(reportName, CommandType.Text, ConnectionState.KeepOpen, reportName);

            // An empty or absent DataSet gives null rather than an empty table, so callers must
            // check for null.
            if (ds != null && ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        ///  Get SIP Code from SIPFrequencyMaster
        /// </summary>
        /// <returns>int Value</returns>
        public int GetSIPFrequency(String Name)
        {
            // 0 is the result when no row matches; when several rows match, the value from the
            // last row read is returned.
            int SIPId = 0;
            IDataReader r1 = _dbHelper.ExecuteReader("SELECT FrequencyID FROM SIPFrequencyMaster where Name= '" + EscapeSqlValue(Name) + "' ");
            while (r1.Read())
            {
                // The first column is converted through its string form, so a value that is not
                // numeric throws here.
                SIPId = Convert.ToInt32(r1[0].ToString());
            }
            // Closes the reader after the loop so the connection is released before the method
            // returns.
            r1.Close();

            return SIPId;

        }

        /// <summary>
        ///  SIP Transactions data
        /// </summary>
        public DataSet GetSIPTrancationTable()
        {
            string sqlQuery = null;
            DataSet ds = null;
            // The delete on SIPTransactionDetails runs and its result is discarded before the
            // select on the same table is built.
            _dbHelper.ExecuteDataSet("delete from SIPTransactionDetails");
            // The provider flags pick the cast syntax: SQL Express casts WeightedPercent to
            // INTEGER, while MySQL needs Unsigned INTEGER. If neither flag is set, sqlQuery stays
            // null and is passed to the helper as null.
            if (EltaDor.Utility.ConfigurationService.IsDataBaseProviderSqlExpress)
            {
                sqlQuery = "Select SIPCode,Exchange,Scrip,BuySellIndicator,cast(WeightedPercent AS INTEGER) as WeightedPercent,LTP,Quantity,Value,Priority from SIPTransactionDetails";
            }
            else if (EltaDor.Utility.ConfigurationService.IsDataBaseProviderMySql)
            {
                sqlQuery = "Select SIPCode,Exchange,Scrip,BuySellIndicator,cast(WeightedPercent AS Unsigned INTEGER) as WeightedPercent,LTP,Quantity,Value,Priority from SIPTransactionDetails";
            }
            ds = _dbHelper.ExecuteDataSet(sqlQuery);

            return ds;


        }

        /// <summary>
        ///  SIP Transactions data
        /// </summary>
        public DataSet GetSIPTrancationData(string sipcode)
        {
            string sqlQuery = null;
            DataSet ds = null;
            // Uses the same provider switch as GetSIPTrancationTable, limited to one escaped
            // SIPCode; with neither provider flag set, the query stays null.
            if (EltaDor.Utility.ConfigurationService.IsDataBaseProviderSqlExpress)
            {
                sqlQuery = "Select SIPCode,Exchange,Scrip,BuySellIndicator,cast(WeightedPercent AS INTEGER) as WeightedPercent,LTP,Quantity,Value,Priority from SIPTransactionDetails where SIPCode = '" + EscapeSqlValue(sipcode) + "'";
            }
            else if (EltaDor.Utility.ConfigurationService.IsDataBaseProviderMySql)
            {
                sqlQuery = "Select SIPCode,Exchange,Scrip,BuySellIndicator,cast(WeightedPercent AS Unsigned INTEGER) as WeightedPercent,LTP,Quantity,Value,Priority from SIPTransactionDetails where SIPCode = '" + EscapeSqlValue(sipcode) + "'";
            }
            ds = _dbHelper.ExecuteDataSet(sqlQuery);

            return ds;


        }

        /// <summary>
        /// Get SIP Report data
        /// </summary>
        public DataTable GetSIPReportData()
        {
            string reportName = null;
            DataSet tradeDetails = null;

            reportName = "Select * from SIPDetailMaster";

            tradeDetails = _dbHelper.ExecuteDataSet(reportName);

            // The same first-table-or-null rule as GetOrdersQty applies.
            if (tradeDetails != null && tradeDetails.Tables.Count > 0)
            {
                return tradeDetails.Tables[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Get Orders details as on time
        /// </summary>
        public DataTable GetOrdersDetails(string reportName, string sortField, string filterExpression, int startRec, int maxRec)
        {
            try
            {
                string sqlQuery = string.Empty;

                DataSet tradeDetails = null;
                // The uppercased text is checked for "SELECT " with its trailing space. If it is
                // absent, reportName is treated as a table or view name, so OrdersBook becomes
                // SELECT * FROM OrdersBook. If it is present, reportName is used as the whole
                // query. A null reportName throws here and the outer catch returns null.
                if (!reportName.ToUpper().Contains("SELECT "))
                {
                    sqlQuery = "SELECT * FROM " + reportName;
                }
                else
                {
                    sqlQuery = reportName;
                }

                // The filter goes in before the sort, because WHERE must come before ORDER BY.
                // Null, empty and whitespace-only filter or sort values add nothing.
                if (filterExpression != null && filterExpression.Trim().Length > 0)
                {
                    sqlQuery = sqlQuery + " Where " + filterExpression;
                }

                if (sortField != null && sortField.Trim().Length > 0)
                {
                    sqlQuery = sqlQuery + " ORDER BY " + sortField;
                }

                // startRec and maxRec go to the helper together with the query and the report
                // name.
                tradeDetails = _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text, ConnectionState.KeepOpen, startRec, maxRec, reportName);

                if (tradeDetails != null && tradeDetails.Tables.Count > 0)
                {
                    return tradeDetails.Tables[0];
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                // Any failure, including a null reportName or a helper exception, gives null, the
                // same result as an empty DataSet.
                return null;
            }
        }

        public DataTable GetOrdersDetails(string reportName, string sortField, string filterExpression)
        {
            try
            {
                string sqlQuery = string.Empty;

                DataSet tradeDetails = null;
                // Known report names are matched without regard to case, by uppercasing them, and
                // are replaced with fixed column lists. For example, NetPositionQuery matches
                // NETPOSITIONQUERY. Backtick-quoted identifiers in these lists are MySQL syntax.
                if (!reportName.ToUpper().Contains("SELECT "))
                {
                    if (reportName.ToUpper().Equals("NETPOSITIONQUERY"))
                    {
                        // MarketPrice is selected a second time as UnderlyingPrice, and InTheMoney
                        // is added as an empty string column.
                        sqlQuery = "Select ExchangeId,Scrip,NetPositionId,IsUpdate,ClientCode,TradingAccount,`Exchange`,`Group`,`Name`,Series,ScripName,UMC,InstrumentType,StrikePrice,InstrumentName,OptionType,DFCScripcode,ClientType,Symbol,`Buy Qty`,`Buy Val`,`Buy Avg`,`Sell Qty`,`Sell Val`,`Sell Avg`,`Net Qty`,`Net Val`,`Net Price`,`Break Even Price`,MarketPrice,MTMVPos,`MTMG/L`,BPL,LastUpdatedDate,BuyLot,SellLot,NetLot,BuyWeight,SellWeight,NetWeight,LotSize,NetPositionType,ContractSize,TradeType,M2M,OpenPosition,MaxSingleOrderQty,Underlying,MarketPrice as UnderlyingPrice,CalcM2M,`CalcMTMG/L`,`CalcMTMVPos`,`TouchLine`,`BidPrice`,`OfferPrice`,`IsM2MCal`,BuyAverage,SellAverage, '' as InTheMoney FROM " + reportName;
                    }
                    else if (reportName.ToUpper().Equals("SELFNETPOSITIONQUERY"))
                    {
                        sqlQuery = "Select ExchangeId,NetPositionId,IsUpdate,`Name`,Scrip,Series,ScripName,`Buy Qty`,`Buy Val`,`Buy Avg`,`Sell Qty`,`Sell Val`,`Sell Avg`,`Net Qty`,`Net Val`,`Net Price`,`Break Even Price`,MarketPrice,MTMVPos,`MTMG/L`,ClientCode,`Group Id`,`Group`,BPL,TradingAccount,Exchange,LastUpdatedDate,Cast(UMC as char(20)) AS UMC,InstrumentType,StrikePrice,InstrumentName,OptionType,BuyLot,SellLot,NetLot,BuyWeight,SellWeight,NetWeight,LotSize,NetPositionType,ContractSize,TradeType,DFCScripCode,ClientType,Symbol,M2M,OpenPosition,MaxSingleOrderQty,Underlying,MarketPrice as UnderlyingPrice,`CalcM2M`,`CalcMTMG/L`,`CalcMTMVPos`, `cM2M`,`TouchLine`,`BidPrice`,`OfferPrice`,`IsM2MCal`,'' as InTheMoney FROM " + reportName;
                    }
                    else if (reportName.ToUpper().Equals("ALERTLOG"))
                    {
                        // This preset already ends with ORDER BY alerttime desc, so the newest
                        // alerts come first.
                        sqlQuery = "select AlertLogId, Exchange,Scrip,AlertType,AlertSubType,Code,Symbol,Series,ExpiryDate,StrikePrice,OptionType,AlertTime,AlertCondition,AlertName,Message, AlertDate from AlertLog order by alerttime desc";
                    }
                    else if (reportName.ToUpper().Equals("COMBINEDNETPOSITION"))
                    {
                        // Runs the stored procedure with 'ALL' for each of its four arguments
                        // instead of selecting from a table.
                        sqlQuery = "Call USP_CombinedNetPosition ('ALL','ALL','ALL','ALL')";
                    }
                    else if (reportName.ToUpper().Equals("MESSAGELOG"))
                    {
                        // Edate is ETime formatted as text. Subject is the part of Message before
                        // the first colon. Action becomes BasketTrading when Subject equals
                        // 'Research Basket Call ' with its trailing space, and otherwise takes BS.
                        // For example, the message "Research Basket Call :X" yields that Subject,
                        // so Action is BasketTrading.
                        sqlQuery = "select SrNo,MessageType,Message,ETime,`Client`,Exchange,Scrip,`ShortName`,`Series`,    `Token`,`Price`,`Quantity`,`CoverTargetPrice`,`CoverTriggerPrice`,`BS`,`TradingAccount`, `BasketName`, DATE_FORMAT(ETime, '%Y-%m-%d %H:%i:%s %p') as Edate,SUBSTRING_INDEX(SUBSTRING_INDEX(Message, ':', 1), ':', -1) as Subject,case when SUBSTRING_INDEX(SUBSTRING_INDEX(Message, ':', 1), ':', -1) = 'Research Basket Call ' then 'BasketTrading' else `BS` end `Action` from MessageLog";
                    }
                    else if (reportName.ToUpper().Equals("VTDBOOK"))
                    {
                        sqlQuery = "select OrderId,ClientCode,TradingAccount,Exchange,Scrip,Quantity,Price,BuySellIndicator,OrderPlacedBy,OrderStatus,MarketOrder as MarketOrders,OrderDateTime,LastModifiedDateTime as LastModifiedTime,Validity as TERMVALIDITY,OrderTerms,TriggerPrice from VTDBOOK";
                    }
                    else
                        sqlQuery = "SELECT * FROM " + reportName;
                }
                else
                {
                    sqlQuery = reportName;
                }

                if (filterExpression != null && filterExpression.Trim().Length > 0)
                {
                    sqlQuery = sqlQuery + " Where " + filterExpression;
                }

                if (sortField != null && sortField.Trim().Length > 0)
                {
                    sqlQuery = sqlQuery + " ORDER BY " + sortField;
                }
                try
                {
                    // Only the helper's last argument changes here; the SQL text was built earlier
                    // from the original reportName.
                    if (reportName.ToUpper().Contains("SELECT * FROM CLIENTMARGIN"))
                    {
                        reportName = "CLIENTMARGIN";
                    }
                    // Contains is case-sensitive, so this matches only when the table name was
                    // passed in uppercase. The match replaces the whole query text, including any
                    // Where or ORDER BY appended above. CashAvailable is CashDeposited minus
                    // CashUsed, so 1000 and 400 give 600. ClientName falls back to ClientCode when
                    // it is an empty string.
                    if (sqlQuery.Contains("SELECT * FROM CLIENTMARGIN"))
                    {
                        sqlQuery = "select ClientCode,SegmentAccount,CashDeposited,CashUsed,(CashDeposited - CashUsed) as CashAvailable,GrossAllocatedExposure,GrossUsedExposure,(GrossAllocatedExposure - GrossUsedExposure) as GrossAvailableExposure,NetAllocatedExposure,NetUsedExposure,LedgerBalance,EFFECTIVELEDGERBALANCE,AdhocCash,Collateral,CreditForSale,IntradayFundTransfers,case when ClientName <> '' then ClientName else ClientCode end as ClientName,BPL,M2M,`M2M+BPL`,IPOCASH,OtherApprovedDeposit,HighestMarginUsed from CLIENTMARGIN";
                    }

                    // Same exact-uppercase match as CLIENTMARGIN: SELECT * on TRADEDETAILS becomes
                    // a fixed column list, and any appended filter or sort is dropped.
                    if (sqlQuery.Contains("SELECT * FROM TRADEDETAILS"))
                    {
                        sqlQuery = "select `Exchange` , Symbol , TradeId , StrikePrice , OptionType , SymbolScripID , OrderType , BS , Quantity , Price , ProOrCli , `Client` , ClientName , OrderNo , ETime , EDate , ClientCode , ExchangeOrderNumber , ProductType , InstrumentType,InstrumentName , ExpiryDate , `Code` , ScripName , TradeLogId , BrokerTranID , OrderPlacedBy ,Currency , Scrip , Series , FilterTime , Total , Amount , PQFactor , DFCScripCode , ProClientId , Remarks , CPBrokerId , OrderEntryTime , IsModified from tradedetails";
                    }

                    // Same substitution for ORDERSBOOKQUERY, giving the order-book columns in a
                    // fixed order.
                    if (sqlQuery.Contains("SELECT * FROM ORDERSBOOKQUERY"))
                    {
                        sqlQuery = "select MarketOrders,Symbol,OrderID, InstrumentType , `Code`,OrderCategory, OrderType,Quantity,ClientCode,ExchangeOrderNumber,OrderDateTime,`Client`,TriggerPrice,PendingQuantity,`Exchange`,FilterTime,InstrumentName,Scrip,BS,Price,`Status`,ProOrCli,DisclosedQuantity,GoodTillDaysOrDates,TotalExecutedQuantity,UserRemarks,ProductType,BrokerTranID, CPBrokerId,AuctionNo,MarketSegment,MarketOrder,OrderPlacedBy,OrderTerms,DeliveryFlag,ScripName,ExpiryDate,StrikePrice, OptionType,TotalQuantity,Message,AvgPrice,LastModifiedTime,Series,TradeType,ClientName,ProtectionPer,OrderInitiator ,OrderStage,IsTrailingStopLoss,ActiveTrailingStopLoss,SPREADDesc,OnLTPChange,InitialPrice,TriggerGap from ORDERSBOOKQUERY";
                    }
                    tradeDetails = _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text, ConnectionState.KeepOpen, reportName);
                }
                catch (Exception ex)
                {
                    // The log entry holds the final query text, and the method then returns null
                    // because tradeDetails stays null.
                    ErrorLogger.Errorlog("GetOrdersDetails" + sqlQuery + " :: " + ex.Message);
                }
                if (tradeDetails != null && tradeDetails.Tables.Count > 0)
                {
                    return tradeDetails.Tables[0];
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Deletes every row of TableName when Filter is null or empty; otherwise Filter is used as
        /// the raw WHERE condition. Every exception is swallowed, so the caller cannot tell whether
        /// the delete ran.
        /// </summary>
        public void RemoveDatafromCache(string TableName, string Filter)
        {
            try
            {
                string sqlQuery = string.Empty;
                if (string.IsNullOrEmpty(Filter))
                {
                    sqlQuery = "Delete from " + TableName;
                }
                else
                {
                    sqlQuery = "Delete from " + TableName + " where " + Filter;
                }
                _dbHelper.ExecuteNonQuery(sqlQuery);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works like GetOrdersDetails without the preset substitutions: reportName is always
        /// placed after SELECT * FROM, so it can be a table name or a parenthesized subquery.
        /// </summary>
        public DataTable GetTradeOrdersDetails(string reportName, string sortField, string filterExpression)
        {
            try
            {
                string sqlQuery = "SELECT * FROM " + reportName;

                DataSet tradeDetails = null;

                if (filterExpression != null && filterExpression.Trim().Length > 0)
                {
                    sqlQuery = sqlQuery + " Where " + filterExpression;
                }

                if (sortField != null && sortField.Trim().Length > 0)
                {
                    sqlQuery = sqlQuery + " ORDER BY " + sortField;
                }
                // When reportName contains a closing parenthesis and the provider string is
                // exactly SQLExpress, the alias text " a" is appended to the end of the query.
                if (reportName.Contains(")") &&  EltaDor.Utility.ConfigurationService.DataBaseProvider == "SQLExpress")
                {
                    sqlQuery += " a";
                }
                
                try
                {
                    tradeDetails = _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text, ConnectionState.KeepOpen, reportName);
                }
                catch (Exception ex)
                {
                    EltaDor.Utility.Logging.ErrorLogger.Errorlog("GetOrdersDetails" + sqlQuery + " :: " + ex.Message);
                }

                if (tradeDetails != null && tradeDetails.Tables.Count > 0)
                {
                    return tradeDetails.Tables[0];
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the same FROM, filter, sort and alias text as GetTradeOrdersDetails, but counts
        /// rows instead of returning them.
        /// </summary>
        public Boolean IsTrade(string reportName, string sortField, string filterExpression)
        {
            try
            {
                string sqlQuery = "SELECT count(1) FROM " + reportName;

                DataSet tradeDetails = null;

                if (filterExpression != null && filterExpression.Trim().Length > 0)
                {
                    sqlQuery = sqlQuery + " Where " + filterExpression;
                }

                if (sortField != null && sortField.Trim().Length > 0)
                {
                    sqlQuery = sqlQuery + " ORDER BY " + sortField;
                }
                if (reportName.Contains(")") && EltaDor.Utility.ConfigurationService.DataBaseProvider == "SQLExpress")
                {
                    sqlQuery += " a";
                }

                try
                {
                    tradeDetails = _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text, ConnectionState.KeepOpen, reportName);
                }
                catch (Exception ex)
                {
                    EltaDor.Utility.Logging.ErrorLogger.Errorlog("GetOrdersDetails" + sqlQuery + " :: " + ex.Message);
                }

                // True only when the first cell of the first row is above zero; a count of 3 gives
                // true and 0 gives false. A DBNull cell makes Convert.ToInt32 throw, and the outer
                // catch returns false.
                if (tradeDetails != null && tradeDetails.Tables.Count > 0 && tradeDetails.Tables[0].Rows.Count > 0 && Convert.ToInt32(tradeDetails.Tables[0].Rows[0][0]) > 0)
                {
                    return true;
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

        /// <summary>
        /// Get Orders Count as on time
        /// </summary>
        public int GetOrdersCount(string reportName, string filterExpression)
        {
            try
            {
                string sqlQuery = "SELECT count(*) FROM " + reportName;

                if (filterExpression != null && filterExpression.Trim().Length > 0)
                {
                    sqlQuery = sqlQuery + " WHERE " + filterExpression;
                }

                return Convert.ToInt32(_dbHelper.ExecuteScalar(sqlQuery, CommandType.Text));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Get All In-Process Order
        /// </summary>
        /// <returns>Dataset</returns>
        public DataSet GetAllInProcessOrder(string client)
        {
            try
            {
                DataSet orderbook;
                string sqlQuery;
                // A null or empty client returns all INPROCESS orders; otherwise only that
                // client's orders, with the code escaped.
                if (string.IsNullOrEmpty(client))
                {
                    sqlQuery = "SELECT * FROM OrdersBook  Where Status = 'INPROCESS'";
                }
                else
                {
                    sqlQuery = "SELECT * FROM OrdersBook Where ClientCode='" + EscapeSqlValue(client) + "' AND Status = 'INPROCESS'";
                }
                orderbook = _dbHelper.ExecuteDataSet(sqlQuery);
                return orderbook;
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception that carries only the original message, so the
                // original exception type and stack are not passed on.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Get All Accepted Order-Status='ACCEPTED'.
        /// </summary>
        /// <returns>Dataset</returns>
        public DataSet GetFilteredProcessOrder(string reportName, string queryString)
        {
            try
            {
              
                // For OrdersBookQuery, only the exact text " AND Underlying = '1'" is removed. For
                // example, "ClientCode='A' AND Underlying = '1'" becomes "ClientCode='A'". Any
                // other spelling of that condition stays in place.
                if (reportName == "OrdersBookQuery" && queryString != null && queryString.Contains("Underlying"))
                {
                    queryString = queryString.Replace(" AND Underlying = '1'", "");
                }

                DataSet orderbook;
                string sqlQuery;

                // queryString is joined with AND after the fixed ACCEPTED status test, so it must
                // be a complete condition.
                if (queryString != null && queryString.Trim().Length > 0)
                {
                    sqlQuery = "SELECT * FROM " + reportName + " Where Status = 'ACCEPTED' AND " + queryString;
                }
                else
                {
                    sqlQuery = "SELECT * FROM " + reportName + " Where Status = 'ACCEPTED'";
                }
                orderbook = _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text, ConnectionState.KeepOpen, reportName);
                return orderbook;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns "(ALL)" followed by the distinct client codes in ORDERSBOOKQUERY, optionally
        /// limited by searchCriteria as a raw WHERE condition.
        /// </summary>
        public ArrayList GetClientfromOrdersBookQuery(string searchCriteria)
        {
            string sqlQuery = string.Empty;
            ArrayList clients = new ArrayList();
            // Under MySQL the rows are sorted by ClientCode inside the derived table. Other
            // providers sort the outer result by order1, where "(ALL)" has 0 and client codes have
            // 1, so "(ALL)" comes first.
            if (EltaDor.Utility.ConfigurationService.IsDataBaseProviderMySql)
            {
                if (string.IsNullOrEmpty(searchCriteria))
                {
                    sqlQuery = "SELECT ClientCode FROM ( select '(ALL)' as ClientCode, 0 as order1 union select DISTINCT ClientCode, 1 as order1 from ORDERSBOOKQUERY order by ClientCode) a";                        
                }
                else
                {
                    sqlQuery = "SELECT ClientCode FROM ( select '(ALL)' as ClientCode, 0 as order1 union select DISTINCT ClientCode, 1 as order1 from ORDERSBOOKQUERY where " + searchCriteria + "  order by ClientCode) a";                        
                }
            }
            else
            {
                if (string.IsNullOrEmpty(searchCriteria))
                {
                    sqlQuery = "SELECT ClientCode FROM ( select '(ALL)' as ClientCode, 0 as order1 union select DISTINCT ClientCode, 1 as order1 from ORDERSBOOKQUERY ) a order by order1";
                }
                else
                {
                    sqlQuery = "SELECT ClientCode FROM ( select '(ALL)' as ClientCode, 0 as order1 union select DISTINCT ClientCode, 1 as order1 from ORDERSBOOKQUERY where " + searchCriteria + " ) a order by order1";
                }
            }
            DbDataReader r = _dbHelper.ExecuteReader(sqlQuery, CommandType.Text);

            // Each row's ClientCode is added as a string, in the order the reader returns them.
            while (r.Read())
                clients.Add(r["ClientCode"].ToString());

            r.Close();

            return clients;
        }

        public DataSet GetSymbolOrder()
        {
            // "(ALL)" gets order1 0 so it sorts before the scrips. ifnull turns a null Scrip into
            // '', so null and empty scrips are both excluded.
            string sqlQuery = "SELECT Scrip FROM ( select '(ALL)' as Scrip, 0 as order1 union select DISTINCT Scrip, 1 as order1 from ORDERSBOOKQUERY Where ifnull(Scrip,'') <> '' ) a order by order1";
            return _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);
        }

        public DataSet DeleteDuplicateOrderinOrderBook(string report)
        {
            try
            {
                // report is a stored procedure name, and SQLOrder is passed as the helper's last
                // argument; any failure returns null.
                return _dbHelper.ExecuteDataSet(report, CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLOrder");
            }
            catch
            {
                return null;
            }
        }

        public DataTable GetInstrumentName(string Exchange)
        {
            try
            {
                // The comparison is exact and case-sensitive. NSE and BSE get a one-row EQUITY
                // table built in memory without a query. Any other exchange reads distinct
                // non-empty instrument names from the table named by the exchange plus
                // scripmaster, so ABC reads ABCscripmaster. A null Exchange, or a DataSet with no
                // tables, throws and gives null.
                if (Exchange.Equals("NSE") || Exchange.Equals("BSE"))
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add(new DataColumn("InstrumentName"));
                    DataRow dr = dt.NewRow();
                    dr["InstrumentName"] = "EQUITY";
                    dt.Rows.Add(dr);
                    return dt;
                }
                else
                {
                    string sqlQuery = "select distinct InstrumentName from " + Exchange + "scripmaster where InstrumentName <> '' order by 1";
                    return _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text, ConnectionState.KeepOpen, "SQLOrder").Tables[0];
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Runs caller-supplied query text as is; a helper failure is logged with the query and
        /// gives null.
        /// </summary>
        public DataTable GetDatatable(string sqlQuery)
        {
            try
            {
                DataSet tradeDetails = null;

                try
                {
                    tradeDetails = _dbHelper.ExecuteDataSet(sqlQuery);
                }
                catch (Exception ex)
                {
                    ErrorLogger.Errorlog("OrdersBookDAL-GetDatatable :" + sqlQuery + " :: " + ex.Message);
                }

                if (tradeDetails != null && tradeDetails.Tables.Count > 0)
                {
                    return tradeDetails.Tables[0];
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        public void ExecuteNonQuery(string qry)
        {
            try
            {
                // Errors are logged with the query text and not rethrown, so callers get no signal
                // that the statement failed.
                _dbHelper.ExecuteNonQuery(qry, CommandType.Text);
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("OrdersBookDAL-ExecuteNonQuery :" + qry + " :: " + ex.Message);


            }


        }

        #region TrailingStopLoss
        public DataTable RemoveandGetTrailingStopLoss(string procName)
        {
            try
            {                
                DataSet orderbook = new DataSet();
                // Runs procName as a stored procedure and returns its first table. A failure,
                // including a DataSet with no tables, gives null.
                orderbook = _dbHelper.ExecuteDataSet(procName, CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLOrder");
                return orderbook.Tables[0];
            }
            catch
            {
                return null;
            }
        }
        #endregion TrailingStopLoss

        #region Dispose()

        /// <summary>
        /// To Dispose the object of DatabaseHelper
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // No finalizer exists in this class, so this call only follows the standard dispose
            // pattern.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // A call with disposing false does nothing and leaves _disposed false. A second call
            // with true finds _disposed set and does nothing.
            if (!this._disposed)
                if (disposing)
                {
                    if (_dbHelper != null)
                    {
                        _dbHelper.Dispose();
                        _dbHelper = null;
                    }
                    this._disposed = true;
                }
        }

        #endregion
    }
}
