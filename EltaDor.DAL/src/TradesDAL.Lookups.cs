/*
 * Reads lookup data for trades, such as single values, tables and row sets from order, trade,
 * net-position, margin, holding and combo-box sources, all through the shared _dbHelper. Most
 * methods first add parameters to _dbHelper with AddParameter or AddParameterFP and then run a
 * stored procedure or SQL text, so the parameters must be added before the execute call that uses
 * them. GetRow and GetRows turn a logical table name, sometimes with a caret-joined key hint, into
 * a real table or view, a key column and a SELECT. They return either the first row or all rows of
 * the first result table. Most public methods catch failures, log them through ErrorLogger and
 * return null or an empty string, while a few let exceptions reach the caller, and Dispose
 * releases _dbHelper and sets it to null.
 */
namespace EltaDor.DAL
{
    #region Using Directives
		using System;
		using System.Data;
		using System.Data.OleDb;
        using EltaDor.Utility.Logging;
        using EltaDor.Utility;
    #endregion

	
	/// <summary>
	/// Represents the data access layer for trades.
	/// </summary>
	 public partial class TradesDAL : IDisposable
	{
        #region Public Methods

        #region GetNetValue

        /// <summary>
        /// Returns the scalar that USP_GetExchangeWiseNetValue yields for one exchange and login
        /// code, as text.
        /// </summary>
        public string getSelfNetValue(string exchange, string logincode)
        {
            try
            {
                string returnval = string.Empty;
                DataSet data = new DataSet();
                // Both parameters are added to _dbHelper before the execute call below, which runs
                // the procedure with them.
                _dbHelper.AddParameterFP("@exchange", exchange);
                _dbHelper.AddParameterFP("@logincode", logincode);
               object returnData = _dbHelper.ExecuteScalar("USP_GetExchangeWiseNetValue", CommandType.StoredProcedure, ConnectionState.KeepOpen);
                // If the procedure returns no value, returnData is null and ToString throws; the
                // catch then logs the error and the method returns an empty string. A DBNull
                // result converts to an empty string.
                return returnData.ToString();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("(TradesDAL)getSelfNetValue :" + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Runs the same procedure as getSelfNetValue but keeps the whole result as a table, so
        /// callers get every row it returns rather than just the first cell.
        /// </summary>
        public DataTable getSelfNetValueALLExchange(string exchange, string logincode)
        {
            try
            {
                string returnval = string.Empty;
                DataTable data = new DataTable();
                _dbHelper.AddParameterFP("@exchange", exchange);
                _dbHelper.AddParameterFP("@logincode", logincode);
                 // The last argument, "SQLOrder", is passed to ExecuteDataTable along with the
                 // procedure name and the KeepOpen state.
                 data = _dbHelper.ExecuteDataTable("USP_GetExchangeWiseNetValue", CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLOrder");
                if (data != null)
                {
                    return data;
                }
                return null;
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("(TradesDAL)getSelfNetValueALLExchange :" + ex.Message);
                // Any failure in the call is logged and reported to the caller as null, the same
                // value returned when no table comes back.
                return null;
            }
        }

        #endregion


        /// <summary>
        /// Runs caller-built SQL text exactly as given, with no parameters, and returns the full
        /// DataSet, or null after logging if execution throws.
        /// </summary>
        public DataSet SelectScripSearch(string Query)
        {
            try
            {
                DataSet dsScrip = new DataSet();
                dsScrip = _dbHelper.ExecuteDataSet(Query, CommandType.Text, ConnectionState.KeepOpen, string.Empty);
                return dsScrip;
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("(TradesDAL)SelectScripSearch :" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Looks up a client classification in one of two ways depending on the exchange, and
        /// always returns a string, never null.
        /// </summary>
        public string GetClientType(string Code, string Exchn)
        {
            try
            {
                string strQuery = string.Empty;
                object data = null;
                // The comparison is case-sensitive and exact, so "BSE" takes the DealerClientMap
                // path while "bse" or "NSE" falls to the OrdersBook path. A null Exchn throws
                // here, is caught below, and yields an empty string.
                if (Exchn.Equals("BSE"))
                {
                    strQuery = "SELECT ClientType FROM DealerClientMap Where ClientID = @ClientID";
                    _dbHelper.AddParameter("@ClientID", Code);
                    data = _dbHelper.ExecuteScalar(strQuery, CommandType.Text);
                    // A NULL ClientType column comes back as DBNull and is turned into an empty
                    // string so that ToString below gives "" rather than depending on DBNull.
                    if (data == DBNull.Value)
                    {
                        data = "";
                    }
                }
                else
                {
                    // The first non-rejected order for this client and exchange supplies
                    // AccRefCode. SQL Express limits the result with TOP 1 and MySQL with LIMIT 1,
                    // so the query text depends on which provider flag is set.
                    if (ConfigurationService.IsDataBaseProviderSqlExpress)
                    {
                        strQuery = "Select top 1 AccRefCode From OrdersBook where ClientCode = @ClientCode and Exchange = @Exchange and status <> 'Rejected'";
                    }
                    else if (ConfigurationService.IsDataBaseProviderMySql)
                    {
                        strQuery = "Select  AccRefCode From OrdersBook where ClientCode = @ClientCode and Exchange = @Exchange and status <> 'Rejected' Limit 1";
                    }
                    _dbHelper.AddParameter("@ClientCode", Code);
                    _dbHelper.AddParameter("@Exchange", Exchn);
                    data = _dbHelper.ExecuteScalar(strQuery, ConnectionState.KeepOpen);
                }
                // A missing row gives null, which maps to an empty string. A DBNull from the
                // OrdersBook path also becomes "" through ToString.
                if (data != null)
                {                   
                    return data.ToString();
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("(TradesDAL)GetClientType :" + ex.Message);
                return string.Empty;

            }

        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Public entry to the row lookup: it uses the class's own _dbHelper and returns every
        /// matching row, or null when nothing matches.
        /// </summary>
        public DataRowCollection GetRow(string tableName, string keyValue)
        {
             
            DataRowCollection row = null;
            row = GetRows(tableName, keyValue, _dbHelper);
            return row;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Maps a logical table name to a real source and key column, builds a SELECT for it and
        /// returns all rows of the first result table. It returns null when the query yields no
        /// rows.
        /// </summary>
        private DataRowCollection GetRows(string tableName, string keyValue, DatabaseHelper dbHelper)
        {
             
            DataRowCollection row = null;

            string keyName = null;

            // The switch compares the uppercased name, so callers may pass any casing. A name with
            // a caret, such as "ORDERSBOOK^BROKERTRANID", picks both the view and the key column;
            // plain "ORDERSBOOK" keys on ExchangeOrderNumber instead.
            switch (tableName.ToUpper())
            {

                case "ORDERSBOOK^BROKERTRANID":
                    keyName = "BrokerTranID".ToUpper();
                    tableName = "OrdersBookQuery".ToUpper();
                    break;

                case "ORDERSBOOK^OREORDERID":
                    keyName = "OrderID".ToUpper();
                    tableName = "OrdersBookQuery".ToUpper();
                    break;

                case "ORDERSBOOK":
                    keyName = "ExchangeOrderNumber".ToUpper();
                    tableName = "OrdersBookQuery".ToUpper();
                    break;

                case "ORDERHISTORY":
                    keyName = "OrderID".ToUpper();
                    tableName = "ORDERDETAILSQUERY";
                    break;

                // EXERCISEREPORT and CLIENTMARGIN keep tableName exactly as the caller passed it
                // and only choose the key column.
                case "EXERCISEREPORT":
                    keyName = "BrokerTranID".ToUpper();
                    break;

                case "CLIENTMARGIN":
                    keyName = "CLIENTCODE";
                    break;

                case "TRADE":
                    keyName = "TradeID".ToUpper();
                    tableName = "TRADEDETAILS";
                    break;

                case "TRADESDETAILS":
                    keyName = "TradeID".ToUpper();
                    tableName = "TRADEDETAILS";
                    break;

                // For this composite name tableName is not rewritten. The branch below matches on
                // it and reads TRADEDETAILS with keyValue used as the entire WHERE clause.
                case "TRADE^TRADEID^EXONO^EXCHANGE":
                    keyName ="TradeID".ToUpper();
                    break;

                case "NETPOSITION":
                    keyName = "CLIENTCODE";
                    tableName = "NETPOSITIONQUERY";
                    break;
                case "FADEALEROIBOOK":
                    keyName = "FAOrderID";
                    tableName = "FADealerOIBook";
                    break;
                case "FATERMINALOIBOOK":
                    keyName = "FAOrderID";
                    tableName = "FATerminalOIBook";
                    break;
                case "FADEALERPOOLAREA":
                    keyName = "FAOrderID";
                    tableName = "FADealerPoolArea";
                    break;
                case "MYNETPOSITION":
                    keyName = "CLIENTCODE";
                    tableName = "SELFNETPOSITIONQUERY";
                    break;
            }

            string commandText = "";

            // Here keyValue must be a complete condition, for example "TradeId = 12 and Exchange =
            // 'NSE'", because nothing is added after "where".
            if (tableName.ToUpper() == "TRADE^TRADEID^EXONO^EXCHANGE")
            {
                      commandText = "Select " +
                                                    "`Exchange` , Symbol , TradeId , StrikePrice , OptionType , SymbolScripID , " + 
                                                    "OrderType , BS , Quantity , Price , ProOrCli , `Client` , ClientName , OrderNo , " +
                                                    "ETime , EDate , ClientCode , ExchangeOrderNumber , ProductType , InstrumentType," +
                                                    "InstrumentName , ExpiryDate , `Code` , ScripName , TradeLogId , BrokerTranID , " +
                                                    "OrderPlacedBy ,Currency , Scrip , Series , FilterTime , Total , Amount , PQFactor , " +
                                                    "DFCScripCode , ProClientId , Remarks , CPBrokerId , OrderEntryTime " +
                                                    "from TRADEDETAILS " +
                                                    "where " + keyValue;
             }
             else if (tableName.Equals("FADealerOIBook") || tableName.Equals("FADealerPoolArea") || tableName.Equals("FATerminalOIBook"))
             {
                 // keyValue is placed without quotes, so it must already be a numeric id or a
                 // quoted literal, for example "1045" gives "Select * from FADealerOIBook where
                 // FAOrderID = 1045".
                 commandText = "Select * from " + tableName + " where " + keyName + " = " + keyValue;
             }
             else if (tableName.Equals("ORDERDETAILSQUERY"))
             {
                 // Order history lists rows for one order key with the highest BrokerTranId first.
                 commandText = "Select * from " + tableName + " where " + keyName + " = " + keyValue + " Order by BrokerTranId Desc";
             }
            else if (tableName.Equals("NETPOSITIONQUERY"))
            {
                // Backticks quote the column names that contain spaces, slashes or reserved words,
                // such as `Buy Qty`, `MTMG/L` and `Group`. MarketPrice is selected a second time
                // under the alias UnderlyingPrice.
                commandText = "Select " +
                                  "ExchangeId," +
                                  "Scrip," +
                                  "NetPositionId," +
                                  "IsUpdate," +
                                  "ClientCode," +
                                  "TradingAccount," +
                                  "`Exchange`," +
                                  "`Group`," +
                                  "`Name`," +
                                  "Series," +
                                  "ScripName," +
                                  "UMC," +
                                  "InstrumentType," +
                                  "StrikePrice," +
                                  "InstrumentName," +
                                  "OptionType," +
                                  "DFCScripcode," +
                                  "ClientType," +
                                  "Symbol," +
                                  "`Buy Qty`," +
                                  "`Buy Val`," +
                                  "`Buy Avg`," +
                                  "`Sell Qty`," +
                                  "`Sell Val`," +
                                  "`Sell Avg`," +
                                  "`Net Qty`," +
                                  "`Net Val`," +
                                  "`Net Price`," +
                                  "`Break Even Price`," +
                                  "MarketPrice," +
                                  "MTMVPos," +
                                  "`MTMG/L`," +
                                  "BPL," +
                                  "LastUpdatedDate," +
                                  "BuyLot," +
                                  "SellLot," +
                                  "NetLot," +
                                  "BuyWeight," +
                                  "SellWeight," +
                                  "NetWeight," +
                                  "LotSize," +
                                  "NetPositionType," +
                                  "ContractSize," +
                                  "TradeType," +
                                  "M2M," +
                                  "OpenPosition," +
                                  "MaxSingleOrderQty," +
                                  "Underlying," +
                                  "MarketPrice as UnderlyingPrice " +
                              "from " +
                                  tableName + " where " + keyName + " = @KeyValue";
                // The net-position key is sent as a parameter, so keyValue here is a plain client
                // code with no quotes of its own.
                dbHelper.AddParameter("@KeyValue", keyValue);
            }
            else if (tableName.Equals("SELFNETPOSITIONQUERY"))
            {
                // The key is the trade's filter (client, scrip, trading account, exchange, each value escaped by
                // TradeController), which takes its opening and closing quotes here.
                commandText = "Select " +
                                  "ExchangeId," +
                                  "NetPositionId," +
                                  "IsUpdate," +
                                  "`Name`," +
                                  "Scrip," +
                                  "Series," +
                                  "ScripName," +
                                  "`Buy Qty`," +
                                  "`Buy Val`," +
                                  "`Buy Avg`," +
                                  "`Sell Qty`," +
                                  "`Sell Val`," +
                                  "`Sell Avg`," +
                                  "`Net Qty`," +
                                  "`Net Val`," +
                                  "`Net Price`," +
                                  "`Break Even Price`," +
                                  "MarketPrice," +
                                  "MTMVPos," +
                                  "`MTMG/L`," +
                                  "ClientCode," +
                                  "`Group Id`," +
                                  "`Group`," +
                                  "BPL," +
                                  "TradingAccount," +
                                  "Exchange," +
                                  "LastUpdatedDate," +
                                  "UMC," +
                                  "InstrumentType," +
                                  "StrikePrice," +
                                  "InstrumentName," +
                                  "OptionType," +
                                  "BuyLot," +
                                  "SellLot," +
                                  "NetLot," +
                                  "BuyWeight," +
                                  "SellWeight," +
                                  "NetWeight," +
                                  "LotSize," +
                                  "NetPositionType," +
                                  "ContractSize," +
                                  "TradeType," +
                                  "DFCScripCode," +
                                  "ClientType," +
                                  "Symbol," +
                                  "M2M," +
                                  "OpenPosition," +
                                  "MaxSingleOrderQty," +
                                  "Underlying," +
                                  "MarketPrice as UnderlyingPrice " +
                              "from " +
                                  tableName + " where " + keyName + " = '" + keyValue + "'";

            }
            else
            {
                // Every other name falls through to a generic parameterized lookup on the chosen
                // key column.
                commandText = "Select * from " + tableName + " where " + keyName + " = @KeyValue";
                dbHelper.AddParameter("@KeyValue", keyValue);
            }
            DataSet ds = new DataSet();
            // The mapped tableName is passed to ExecuteDataSet as its last argument, after the SQL
            // text, command type and KeepOpen state.
            ds = dbHelper.ExecuteDataSet(commandText, CommandType.Text, ConnectionState.KeepOpen, tableName);
            // All three checks are needed: a null DataSet, a DataSet with no tables and an empty
            // first table all leave row as null.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                row = ds.Tables[0].Rows;
            }

            return row;
        }

        /// <summary>
        /// Reads one margin row for a client and segment account from the given table, using two
        /// parameters. It returns the first row, or null when none match.
        /// </summary>
        private DataRow GetClientMarginRow(string tableName, string ClientCode, string SegmentType, DatabaseHelper dbHelper)
        {
            DataRow row = null;

            
            string commandText = "";

            commandText = "Select * from " + tableName + " where ClientCode=@ClientCode and SegmentAccount=@SegmentAccount";
            dbHelper.AddParameter("@ClientCode", ClientCode);
            dbHelper.AddParameter("@SegmentAccount", SegmentType);
            DataSet ds = new DataSet();
            ds = dbHelper.ExecuteDataSet(commandText, CommandType.Text, ConnectionState.KeepOpen, tableName);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                row = ds.Tables[0].Rows[0];
            }

            return row;
        }

        /// <summary>
        /// Single-row form of GetRows, with the same name-to-source mapping plus a few differences,
        /// returning only the first matching row or null.
        /// </summary>
        private DataRow GetRow(string tableName, string keyValue, DatabaseHelper dbHelper)
        {
           
            DataRow row = null;

            string keyName = null;

            switch (tableName.ToUpper())
            {

                case "ORDERSBOOK^BROKERTRANID":
                    keyName = "BrokerTranID".ToUpper();
                    tableName = "OrdersBookQuery".ToUpper();
                    break;

                case "ORDERSBOOK^OREORDERID":
                    keyName = "OrderID".ToUpper();
                    tableName = "OrdersBookQuery".ToUpper();
                    break;

                case "ORDERSBOOK":
                    keyName = "ExchangeOrderNumber".ToUpper();
                    tableName = "OrdersBookQuery".ToUpper();
                    break;

                // Unlike GetRows, ORDERHISTORY here keys on BrokerTranID rather than OrderID, so
                // the same keyValue selects different history rows in the two methods.
                case "ORDERHISTORY":
                    keyName = "BrokerTranID".ToUpper();
                    tableName = "ORDERDETAILSQUERY";
                    break;

                case "EXERCISEREPORT":
                    keyName = "BrokerTranID".ToUpper();
                    break;

                case "CLIENTMARGIN":
                    keyName = "CLIENTCODE";
                    break;

                case "TRADE":
                    keyName = "TradeID".ToUpper();
                    tableName = "TRADEDETAILS";
                    break;

                // TRADEMODIFY exists only in this overload and maps to TradeModifyQuery keyed on
                // ExchangeTradeID.
                case "TRADEMODIFY":
                    keyName = "ExchangeTradeID";
                    tableName = "TradeModifyQuery";
                    break;

                case "TRADE^TRADEID^EXONO^EXCHANGE":
                    keyName ="TradeID".ToUpper();
                    break;

                case "NETPOSITION":
                    keyName = "CLIENTCODE";
                    tableName = "NETPOSITIONQUERY";
                    break;

                // FATERMINALOIBOOK uppercases both names here, and the branch below matches on the
                // uppercased table name and writes the table name itself into the query.
                case "FATERMINALOIBOOK":
                    keyName = "FAOrderID".ToUpper();
                    tableName = "FATerminalOIBook".ToUpper();
                    break;

                case "FADEALEROIBOOK":
                    keyName = "FAOrderID";
                    tableName = "FADealerOIBook";
                    break;

                case "FADEALERPOOLAREA":
                    keyName = "FAOrderID";
                    tableName = "FADealerPoolArea";
                    break;
            }
      
            string commandText = "";

            if (tableName.ToUpper() == "TRADE^TRADEID^EXONO^EXCHANGE")
            {
                commandText = "Select " +
                                "`Exchange` , Symbol , TradeId , StrikePrice , OptionType , SymbolScripID , " +
                                "OrderType , BS , Quantity , Price , ProOrCli , `Client` , ClientName , OrderNo , " +
                                "ETime , EDate , ClientCode , ExchangeOrderNumber , ProductType , InstrumentType," +
                                "InstrumentName , ExpiryDate , `Code` , ScripName , TradeLogId , BrokerTranID , " +
                                "OrderPlacedBy ,Currency , Scrip , Series , FilterTime , Total , Amount , PQFactor , " +
                                "DFCScripCode , ProClientId , Remarks , CPBrokerId , OrderEntryTime " +
                                "from TRADEDETAILS " +
                                "where " + keyValue;
            }

            else if (tableName.ToUpper() == "FATERMINALOIBOOK")
            {
                // keyValue is placed without quotes, as in the other FA branches, so it must be
                // numeric or already quoted.
                commandText = "Select * from FATERMINALOIBOOK where " + keyName + " =" + keyValue;
            }
            else if (tableName.ToUpper() == "FADEALEROIBOOK")
            {
                commandText = "Select * from FADEALEROIBOOK where " + keyName + " =" + keyValue;
            }
            else if (tableName.ToUpper() == "FADEALERPOOLAREA")
            {
                commandText = "Select * from FADEALERPOOLAREA where " + keyName + " =" + keyValue;
            }
            else if (tableName.ToUpper() == "TRADEMODIFYQUERY")
            {
                // keyValue is CreateTradeModify's filter, escaped there: the trade id, then the further conditions and order
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    // Only the opening quote is written, so keyValue must close the literal. SQL
                    // Express takes the first row with TOP 1, while MySQL appends Limit 1 after
                    // keyValue.
                    commandText = "SELECT TOP 1 * FROM " + tableName + " WHERE " + keyName + " = '" + keyValue;
                }
                else if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    commandText = "SELECT * FROM " + tableName + " WHERE " + keyName + " = '" + keyValue + " Limit 1";
                }
            }
            
            else if (tableName.ToUpper().Equals("CLIENTMARGIN"))
            {
                // CashAvailable is CashDeposited minus CashUsed, for example 50000 − 12000 =
                // 38000. GrossAvailableExposure is derived the same way, and an empty ClientName
                // is replaced by ClientCode.
                commandText = "Select ClientCode,SegmentAccount,CashDeposited,CashUsed,(CashDeposited - CashUsed) as CashAvailable,GrossAllocatedExposure," +
                "GrossUsedExposure,(GrossAllocatedExposure - GrossUsedExposure) as GrossAvailableExposure,NetAllocatedExposure,NetUsedExposure,LedgerBalance,EFFECTIVELEDGERBALANCE,AdhocCash,Collateral,CreditForSale,IntradayFundTransfers,case when ClientName <> '' then ClientName else ClientCode end as ClientName,BPL,M2M,`M2M+BPL`,IPOCASH,OtherApprovedDeposit FROM CLIENTMARGIN where " + keyName + " = @KeyValue";
                dbHelper.AddParameter("@KeyValue", keyValue);
            }

            else if (tableName.ToUpper().Equals("NETPOSITIONQUERY"))
            {
                // The literal opened after "=" is not closed here, so keyValue must supply the
                // closing quote and any further conditions.
                commandText = "Select ExchangeId,Scrip,NetPositionId,IsUpdate,ClientCode,TradingAccount,`Exchange`,`Group`,`Name`,Series,ScripName,UMC,InstrumentType,StrikePrice," +
                                "InstrumentName,OptionType,DFCScripcode,ClientType,Symbol,`Buy Qty`,`Buy Val`,`Buy Avg`,`Sell Qty`,`Sell Val`,`Sell Avg`,`Net Qty`,`Net Val`,`Net Price`,`Break Even Price`,MarketPrice,MTMVPos,`MTMG/L`,BPL,LastUpdatedDate," +
                                "BuyLot,SellLot,NetLot,BuyWeight,SellWeight,NetWeight,LotSize,NetPositionType,ContractSize,TradeType,M2M,OpenPosition,MaxSingleOrderQty,Underlying,MarketPrice as UnderlyingPrice " +
                                "from " + tableName + " where " + keyName + " = '" + keyValue;
            }
            else if (tableName.Equals("SELFNETPOSITIONQUERY"))
            {
                // As with the net-position branch, keyValue must close the literal this query
                // opens.
                commandText = "Select ExchangeId,NetPositionId,IsUpdate,`Name`,Scrip,Series,ScripName,`Buy Qty`,`Buy Val`,`Buy Avg`,`Sell Qty`,`Sell Val`,`Sell Avg`,`Net Qty`,`Net Val`,`Net Price`,`Break Even Price`,MarketPrice,MTMVPos,`MTMG/L`,ClientCode,`Group Id`,`Group`,BPL,TradingAccount,Exchange,LastUpdatedDate,UMC,InstrumentType,StrikePrice,InstrumentName,OptionType,BuyLot,SellLot,NetLot,BuyWeight,SellWeight,NetWeight,LotSize,NetPositionType,ContractSize,TradeType,DFCScripCode,ClientType,Symbol,M2M,OpenPosition,MaxSingleOrderQty,Underlying,MarketPrice as UnderlyingPrice " +
                                "from " + tableName + " where " + keyName + " = '" + keyValue;

            }
            else
            {
                commandText = "Select * from " + tableName + " where " + keyName + " = @KeyValue";
                dbHelper.AddParameter("@KeyValue", keyValue);
            }

            DataSet ds = new DataSet();
            ds = dbHelper.ExecuteDataSet(commandText, CommandType.Text,ConnectionState.KeepOpen,tableName);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Only the first row is kept, even if the query returns several.
                row = ds.Tables[0].Rows[0];
            }
            return row;
        }

        #endregion

        #region Dispose Methods

        /// <summary>
        /// Performs application-defined tasks associated with freeing,
        /// releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose() 
        {

            // Passing true releases managed resources; the private overload below does nothing on
            // a second call because _disposed is already set.
            this.Dispose(true);

            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }



        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// If disposing equals false, the method has been called by the 
        /// runtime from inside the finalizer and you should not reference 
        /// other objects. Only unmanaged resources can be disposed.
        /// </summary>
        /// <param name="disposing">represents the flag</param>
        private void Dispose(bool disposing) 
        {
            // Check to see if Dispose has already been called.
            if(!this._disposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if(disposing)
                {
                    // Dispose managed resources.
                    if (_dbHelper != null)
                    {
                        // After this, _dbHelper is null, and every data method in this class goes
                        // through it.
                        _dbHelper.Dispose();
                        _dbHelper = null;
                    }
                    // _disposed is set only on the disposing path, so a call with false neither
                    // releases nor marks anything.
                    _disposed = true;
                }
            }
        }
        #endregion

      
        #region getTableSchema
        public DataTable getTableSchema(string name)
        {
            // Delegates to _dbHelper.GetTableSchema for the named table, with no error handling
            // here.
            return _dbHelper.GetTableSchema(name);
        }
        #endregion

        #region Order Window Combo box
        

        

      


        /// <summary>
        /// Six-argument form of the combo-box fill: it passes five caller filters to
        /// sp_ReportComboboxFill and sends empty strings for Filter6 and Filter7, so the procedure
        /// receives the same seven filters as the eight-argument overload.
        /// </summary>
        public DataSet GetComboboxList(string TableName, string FilterCondition1, string FilterCondition2, string FilterCondition3, string FilterCondition4, string FilterCondition5)
        {
            try
            {
                DataSet dsScrip = new DataSet();
                string commandText = "sp_ReportComboboxFill";
                _dbHelper.AddParameterFP("@TableName", TableName);
                _dbHelper.AddParameterFP("@Filter1", FilterCondition1);
                _dbHelper.AddParameterFP("@Filter2", FilterCondition2);
                _dbHelper.AddParameterFP("@Filter3", FilterCondition3);
                _dbHelper.AddParameterFP("@Filter4", FilterCondition4);
                _dbHelper.AddParameterFP("@Filter5", FilterCondition5);
                _dbHelper.AddParameterFP("@Filter6", "");
                _dbHelper.AddParameterFP("@Filter7", "");
                dsScrip = _dbHelper.ExecuteDataSet(commandText, CommandType.StoredProcedure, ConnectionState.KeepOpen, string.Empty);
                return dsScrip;
            }
            catch (Exception ex)
            {
                // The log tag GetComboboxList1 and the table name tell this overload's failures
                // apart from the eight-argument one.
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("(TradesDAL)GetComboboxList1 :" + ex.Message + "::: TableName: " + TableName);
                return null;
            }
        }

        

        public DataSet GetComboboxList(string TableName, string FilterCondition)
        {
            DataSet dsScrip = new DataSet();
            string commandText = "sp_ReportComboboxFill";
            _dbHelper.AddParameter("@Filter", FilterCondition);
            _dbHelper.AddParameter("@TableName", TableName);
            dsScrip = _dbHelper.ExecuteDataSet(commandText, CommandType.StoredProcedure, ConnectionState.CloseOnExit, string.Empty);
            return dsScrip;
        }


        /// <summary>
        /// Fills combo boxes from usp_ReportComboboxFillScripTradingAc with a table name and two
        /// filters, returning null after logging on failure.
        /// </summary>
        public DataSet GetComboboxListSecurityTrading(string TableName, string FilterCondition1, string FilterCondition2)
           {
            try
            {
                DataSet dsScrip = new DataSet();
                string commandText = "usp_ReportComboboxFillScripTradingAc";
                _dbHelper.AddParameterFP("@TableName", TableName);
                _dbHelper.AddParameterFP("@Filter1", FilterCondition1);
                _dbHelper.AddParameterFP("@Filter2", FilterCondition2);
                dsScrip = _dbHelper.ExecuteDataSet(commandText, CommandType.StoredProcedure, ConnectionState.KeepOpen, string.Empty);
                return dsScrip;
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("(TradesDAL)GetComboboxListSecurityTrading :" + ex.Message + "::: TableName: " + TableName);
                return null;
            }
        }

        /// <summary>
        /// Get ComboBox list for given Table name and Condition
        /// </summary>
        /// <param name="TableName">Table Name</param>
        /// <param name="FilterCondition1">Filter 1</param>
        /// <param name="FilterCondition2">Filter 2</param>
        /// <param name="FilterCondition3">Filter 3</param>
        /// <param name="FilterCondition4">Filter 4</param>
        /// <param name="FilterCondition5">Filter 5</param>
        /// <param name="FilterCondition6">Filter 6</param>
        /// <param name="FilterCondition7">Filter 7</param>
        public DataSet GetComboboxList(string TableName, string FilterCondition1, string FilterCondition2, string FilterCondition3, string FilterCondition4, string FilterCondition5, string FilterCondition6, string FilterCondition7)
        {
            // Passes all seven filters straight through to sp_ReportComboboxFill, in order, after
            // the table name.
            try
            {
                DataSet dsScrip = new DataSet();
                string commandText = "sp_ReportComboboxFill";
                _dbHelper.AddParameterFP("@TableName", TableName);
                _dbHelper.AddParameterFP("@Filter1", FilterCondition1);
                _dbHelper.AddParameterFP("@Filter2", FilterCondition2);
                _dbHelper.AddParameterFP("@Filter3", FilterCondition3);
                _dbHelper.AddParameterFP("@Filter4", FilterCondition4);
                _dbHelper.AddParameterFP("@Filter5", FilterCondition5);
                _dbHelper.AddParameterFP("@Filter6", FilterCondition6);
                _dbHelper.AddParameterFP("@Filter7", FilterCondition7);
                dsScrip = _dbHelper.ExecuteDataSet(commandText, CommandType.StoredProcedure, ConnectionState.KeepOpen, string.Empty);
                return dsScrip;
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("(TradesDAL)GetComboboxList2 :" + ex.Message + "::: TableName: " + TableName);
                return null;
            }
        }

        public DataSet GetComboboxDPHolding(string Source)
        {
            try
            {
                DataSet dsScrip = new DataSet();
                string commandText = "GetDPHoldingComboBoxFill";
                _dbHelper.AddParameterFP("@Source", Source);
                if (ConfigurationService.AutoAsset)
                {
                    _dbHelper.AddParameterFP("@IsSequnce", "YES");
                }
                else
                {
                    _dbHelper.AddParameterFP("@IsSequnce", "NO");
                }
                dsScrip = _dbHelper.ExecuteDataSet(commandText, CommandType.StoredProcedure, ConnectionState.KeepOpen, string.Empty);
                return dsScrip;
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("(TradesDAL)GetComboboxDPHolding :" + ex.Message + "::: Source: " + Source);
                return null;
            }
        }

        public DataSet GetComboboxSquareOffWindow()
        {
            try
            {
                DataSet dsScrip = new DataSet();
                // The parameter must be added before ExecuteDataSet runs the procedure, which is
                // why it comes ahead of the command text.
                if (ConfigurationService.AutoAsset)
                {
                    _dbHelper.AddParameterFP("@IsAutoAsset", "YES");
                }
                else
                {
                    _dbHelper.AddParameterFP("@IsAutoAsset", "NO");
                }
                string commandText = "USP_GetClientSegmentFromDPHolding";
                dsScrip = _dbHelper.ExecuteDataSet(commandText, CommandType.StoredProcedure, ConnectionState.KeepOpen, string.Empty);
                return dsScrip;
            }
            catch (Exception ex)
            {
                // Failures here are logged under the GetComboboxDPHolding label.
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("(TradesDAL)GetComboboxDPHolding :" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Runs caller-built SQL text for square-off data; failures are logged, also under the
        /// GetComboboxDPHolding label, and null is returned.
        /// </summary>
        public DataSet GetSquareOffData(string query)
        {
            try
            {
                DataSet dsScrip = new DataSet();
                dsScrip = _dbHelper.ExecuteDataSet(query, CommandType.Text, ConnectionState.KeepOpen, string.Empty);
                return dsScrip;
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("(TradesDAL)GetComboboxDPHolding :" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Runs the query through the one-argument ExecuteDataSet and returns the first table's
        /// rows as an array.
        /// </summary>
        public DataRow[] GetMarketWithDPHolding(string Query)
        {
            try
            {
                DataSet dsScrip = new DataSet();
                dsScrip = _dbHelper.ExecuteDataSet(Query);
                // Select with no filter returns every row of the table. If the result has no
                // tables, the index throws, and the catch returns null.
                return dsScrip.Tables[0].Select();
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("(TradesDAL)GetMarketWithDPHolding :" + ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Returns the first cell of the caller's query as text, or an empty string when there is
        /// no value or the call fails.
        /// </summary>
        public string GetScripFromOrderTrade(string sqlQuery)
        {
            try
            {
                object Value = _dbHelper.ExecuteScalar(sqlQuery, ConnectionState.KeepOpen);
                if (Value != null)
                {
                    return Value.ToString();
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("(TradesDAL)GetScripFromOrderTrade :" + ex.Message);
                return string.Empty;
            }
        }


        #endregion
        /// <summary>
        /// Passes Proc to the one-argument ExecuteDataSet and returns the rows of the first table.
        /// It returns null when there are no rows or on a logged failure.
        /// </summary>
        public DataRowCollection ExecuteStoreProcedure(string Proc)
        {

            try
            {

                DataRowCollection dr = null;

                DataSet dataset = new DataSet();

                dataset = _dbHelper.ExecuteDataSet(Proc);

                if (dataset != null && dataset.Tables.Count > 0 && dataset.Tables[0].Rows.Count > 0)
                {
                    dr = dataset.Tables[0].Rows;
                }

                return dr;
            }

            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("(TradesDAL)ExecuteStoreProcedure :" + ex.Message);
                return null;
            }
        }

        #region Order / Trade Filters
        /// <summary>
        /// The client type is trimmed and uppercased before the test, so " pro " also limits the
        /// list to PRO trades. Any other value lists every distinct client code in TradeDetails.
        /// </summary>
        public DataSet GetClientCode(string ClientType)
        {
            string qry;
            // A null ClientType throws here; nothing in this method catches it.
            if (ClientType.ToUpper().Trim().Equals("PRO"))
                qry = "SELECT DISTINCT ClientCode FROM TradeDetails where ProOrCli = 'PRO'";
            else
                qry = "SELECT DISTINCT ClientCode FROM TradeDetails";
            return this._dbHelper.ExecuteDataSet(qry, CommandType.Text);
        }

        /// <summary>
        /// Lists each distinct ProductType found in TradeDetails. Exceptions are not caught here.
        /// </summary>
        public DataSet GetProductType()
        {
            string qry = "SELECT DISTINCT ProductType FROM TradeDetails";
            return this._dbHelper.ExecuteDataSet(qry, CommandType.Text);
        }

        /// <summary>
        /// Runs the caller's SQL text unchanged and returns its DataSet, letting any exception
        /// reach the caller.
        /// </summary>
        public DataSet GetSymbol(string sqlQuery)
        {
            return this._dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);
        }
        #endregion
    }
}
