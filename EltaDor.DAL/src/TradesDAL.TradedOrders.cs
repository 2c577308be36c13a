/*
 * Writes trade responses, modify and cancel results, trade-modify log rows and exercise rows to
 * the database, and reads the affected rows back for the caller. Each method adds its values to
 * the shared _dbHelper with AddParameter and then runs one command with them. Where the SQL
 * differs by provider, ConfigurationService picks the text: the SQL Server version uses isnull and
 * [brackets], the MySQL version uses ifnull and backticks. Most write methods then fetch the
 * changed row through GetRow, keyed by order id or broker transaction id. Methods with a catch
 * block log the message and rethrow, except CreateTradeModify, which logs and returns null.
 */
using System;
using System.Data;
using EltaDor.Utility.Logging;
using EltaDor.Utility;

namespace EltaDor.DAL
{
    /// <summary>
    /// This class will handles all the transaxtions
    /// with data list related to the Trades 
    /// </summary>
    public partial class TradesDAL : IDisposable
    {
        #region Methods 

        /// <summary>
        /// To Update the Trade Response
        /// </summary>
        /// <param name="tradesEntity">TradesEntity object</param>
        public object[] UpdateTradedOrder(TradesEntity tradesEntity)
        {
            // Slot 0 receives the order-book row and slot 1 the order-history row; either stays
            // null when its lookup finds nothing.
            object[] objects = new object[2];
            try
            {

                string query = string.Empty;
                // This writes "0" back into the caller's entity, so the caller sees the changed
                // RemainingQty after the call returns.
                if (string.IsNullOrEmpty(tradesEntity.RemainingQty))
                {
                    tradesEntity.RemainingQty = "0";
                }
                // The order-book row is read before the update so the code can check its
                // MarketOrder flag when it chooses the UPDATE text.
                objects[0] = GetRow("ORDERSBOOK^OREORDERID", tradesEntity.OREOrderID, _dbHelper);
                if (objects[0] != null)
                {
                    if (!string.IsNullOrEmpty(objects[0].ToString()))
                    {
                        // If neither provider flag is set, query stays empty and the UPDATE below
                        // is skipped, but the row is still read again afterwards.
                        if (ConfigurationService.IsDataBaseProviderSqlExpress)
                        {
                            // The flag test ignores case, so "True", "TRUE" and "true" all take
                            // the market-order branch, which also writes Price and copies
                            // MarketOrder back into the history row.
                            if (!string.IsNullOrEmpty(((DataRow)objects[0])["MarketOrder"].ToString()) &&
                                ((DataRow)objects[0])["MarketOrder"].ToString().ToUpper().Equals("TRUE"))
                            {
                                // Quantities are put into the SQL text as integers, so non-numeric
                                // RemainingQty text, or empty TradedQuantity text, makes
                                // Convert.ToInt32 throw; a null TradedQuantity becomes 0.
                                // DisclosedQuantity is cleared when it exceeds the new pending
                                // quantity: with 40 remaining, a disclosed 50 becomes 0 and a
                                // disclosed 30 stays 30. Only rows whose Status is 'ACCEPTED' are
                                // changed.
                                query = "UPDATE OrderHistory " +
                                      "SET PendingQuantity = " + Convert.ToInt32(tradesEntity.RemainingQty) +
                                          ", DisclosedQuantity = Case When isnull(DisclosedQuantity,0) > " + Convert.ToInt32(tradesEntity.RemainingQty) + " then 0 else isnull(DisclosedQuantity,0) End " +
                                          ", TotalExecutedQuantity = " + Convert.ToInt32(tradesEntity.TradedQuantity) +
                                          ", ExchangeOrderNumber = @ExchangeOrderNumber" +
                                          ", AvgPrice = @AvgPrice" +
                                          ", Price = @Price" +
                                          ", MarketOrder='" + Convert.ToString(((DataRow)objects[0])["MarketOrder"]) + "'" +
                                      " WHERE Status = 'ACCEPTED' " +
                                      " and OrderID = @OrderID";
                            }
                            else
                            {
                                query = "UPDATE OrderHistory " +
                                      "SET PendingQuantity = " + Convert.ToInt32(tradesEntity.RemainingQty) +
                                          ", DisclosedQuantity = Case When isnull(DisclosedQuantity,0) > " + Convert.ToInt32(tradesEntity.RemainingQty) + " then 0 else isnull(DisclosedQuantity,0) End " +
                                          ", TotalExecutedQuantity = " + Convert.ToInt32(tradesEntity.TradedQuantity) +
                                          ", ExchangeOrderNumber = @ExchangeOrderNumber" +
                                          ", AvgPrice = @AvgPrice" +
                                      " WHERE Status = 'ACCEPTED' " +
                                      " and OrderID = @OrderID";
                            }
                        }
                        else if (ConfigurationService.IsDataBaseProviderMySql)
                        {
                            // This matches the SQL Server branch above, but uses ifnull instead of
                            // isnull.
                            if (!string.IsNullOrEmpty(((DataRow)objects[0])["MarketOrder"].ToString()) &&
                                ((DataRow)objects[0])["MarketOrder"].ToString().ToUpper().Equals("TRUE"))
                            {
                                // Here MarketOrder is written as the integer Convert.ToInt32 makes
                                // from the row's value, not as quoted text like the SQL Server
                                // branch.
                                query = "UPDATE OrderHistory " +
                                      "SET PendingQuantity = " + Convert.ToInt32(tradesEntity.RemainingQty) +
                                          ", DisclosedQuantity = Case When ifnull(DisclosedQuantity,0) > " + Convert.ToInt32(tradesEntity.RemainingQty) + " then 0 else ifnull(DisclosedQuantity,0) End " +
                                          ", TotalExecutedQuantity = " + Convert.ToInt32(tradesEntity.TradedQuantity) +
                                          ", ExchangeOrderNumber = @ExchangeOrderNumber" +
                                          ", AvgPrice = @AvgPrice" +
                                          ", Price = @Price" +
                                          ", MarketOrder=" + Convert.ToInt32(((DataRow)objects[0])["MarketOrder"]) +
                                      " WHERE Status = 'ACCEPTED' " +
                                      " and OrderID = @OrderID";
                            }
                            else
                            {
                                query = "UPDATE OrderHistory " +
                                      "SET PendingQuantity = " + Convert.ToInt32(tradesEntity.RemainingQty) +
                                          ", DisclosedQuantity = Case When ifnull(DisclosedQuantity,0) > " + Convert.ToInt32(tradesEntity.RemainingQty) + " then 0 else ifnull(DisclosedQuantity,0) End " +
                                          ", TotalExecutedQuantity = " + Convert.ToInt32(tradesEntity.TradedQuantity) +
                                          ", ExchangeOrderNumber = @ExchangeOrderNumber" +
                                          ", AvgPrice = @AvgPrice" +
                                      " WHERE Status = 'ACCEPTED' " +
                                      " and OrderID = @OrderID";
                            }
                        }
                    }
                }
                int count;
                // An empty query means no UPDATE runs, and count is never used.
                if (!string.IsNullOrEmpty(query))
                {
                    AddTradedOrderParameters(tradesEntity);
                    count = _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);
                    // A result of zero rows, for example when the history row is not yet ACCEPTED,
                    // starts the retry loop.
                    if (count <= 0)
                    {
                        // The parameters are added again before every attempt, so no attempt
                        // depends on parameters left from an earlier execution.
                        int retryCount = 0;
                        while (true)
                        {
                            AddTradedOrderParameters(tradesEntity);
                            count = _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);
                            // retryCount is tested before it is incremented, so the loop runs with
                            // retryCount 0 through 5: up to six retries, seven executions in
                            // total, with no wait between them. The loop ends silently even if no
                            // row was updated.
                            if (count > 0 || retryCount > 4)
                            {
                                break;
                            }
                            retryCount++;
                        }
                    }
                }
                // The row is read again so the caller gets the order-book state as it is after the
                // update.
                objects[0] = GetRow("ORDERSBOOK^OREORDERID", tradesEntity.OREOrderID, _dbHelper);

                string orderhistorykey = "";
                if (objects[0] != null)
                {
                    // The key is taken from the first row of the table the returned row belongs
                    // to, then used to look up the order-history row.
                    orderhistorykey = ((DataRow)objects[0]).Table.Rows[0]["BrokerTranID"].ToString();
                    ((DataRow)objects[0]).Table.Rows[0]["Status"].ToString();
                }
                // An empty BrokerTranID, or no order-book row, leaves slot 1 null.
                if (!orderhistorykey.Equals(""))
                {
                    objects[1] = GetRow("ORDERHISTORY", orderhistorykey, _dbHelper);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("(TradesDAL)UpdateTradedOrder :" + ex.Message);
                throw ex;
            }
            // The array is returned whether or not any row was updated; callers cannot tell a
            // finished update from one that ran out of retries.
            return objects;
        }

        /// <summary>
        /// Adds the values used by the traded order update
        /// </summary>
        /// <param name="tradesEntity">TradesEntity object</param>
        private void AddTradedOrderParameters(TradesEntity tradesEntity)
        {
            // Null ids and price become empty strings; TradePrice is passed as it is. @Price is
            // added even for the non-market UPDATE, whose text does not use it.
            _dbHelper.AddParameter("@ExchangeOrderNumber", tradesEntity.ExchangeOrderId ?? string.Empty);
            _dbHelper.AddParameter("@AvgPrice", tradesEntity.TradePrice);
            _dbHelper.AddParameter("@Price", tradesEntity.Price ?? string.Empty);
            _dbHelper.AddParameter("@OrderID", tradesEntity.OREOrderID ?? string.Empty);
        }

        /// <summary>
        /// To get current Qty or Order
        /// </summary>
        public object getCurrentQuantity(string query)
        {
            // The caller's SQL text is run as it is and the scalar result is returned without
            // conversion; unlike the other calls, no ConnectionState is passed.
            return _dbHelper.ExecuteScalar(query);
        }

        public object[] UpdateModifyCancelStatus(TradesEntity tradesEntity)
        {
            // Slots 0 and 1 hold the first row of the first and second result tables.
            object[] objects = new object[2];
            try
            {
                this.AddSqlParametersForModifyCancel(tradesEntity, _dbHelper);
                DataSet finalResultSet = new DataSet();
                // The flag picks the stored procedure; both get the same parameters from
                // AddSqlParametersForModifyCancel.
                if (tradesEntity.InprocessOrderModifyCancel)
                {
                    finalResultSet = _dbHelper.ExecuteDataSet("usp_InprocessOrderModifyCancelStatus", CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLOrder");
                }
                else
                {
                    finalResultSet = _dbHelper.ExecuteDataSet("usp_UpdateModifyCancelStatus", CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLOrder");
                }

                if (finalResultSet != null)
                {
                    // Table count is not checked, so a result with fewer than two tables makes the
                    // indexer throw, and the exception is logged and rethrown.
                    if (finalResultSet.Tables[0] != null && finalResultSet.Tables[0].Rows.Count > 0)
                    {
                        objects[0] = finalResultSet.Tables[0].Rows[0];
                    }
                    if (finalResultSet.Tables[1] != null && finalResultSet.Tables[1].Rows.Count > 0)
                    {
                        objects[1] = finalResultSet.Tables[1].Rows[0];
                    }
                }
                return objects;
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("(TradesDAL)UpdateModifyCancelStatus :" + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Create Trade Modify Log
        /// </summary>
        /// <param name="tradesEntity">TradeEntity object</param>
        public object CreateTradeModify(TradesEntity tradesEntity)
        {
            // Stays null if the insert or the read-back throws, since the catch does not rethrow.
            object dataRow = null;
            try
            {
                string query = string.Empty;
                // If neither provider flag is set, query stays empty but the parameters are still
                // added and ExecuteNonQuery is still called.
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    query = @"INSERT INTO TradeModifyLog(ExchangeTradeID,ExchangeOrderNo, 
                                Exchange, [Group], BuySellIndicator, Scrip, Quantity, Price, ExchangeTradeDate, 
                                ExchangeTradeTime, BrokerTranId, ClientCode, OldClientCode, OriginalClientCode, 
                                TradingAccount, TradeModifyPlacedBy, TradeModifyTime, TradeType)
                                VALUES(@ExchangeTradeID,@ExchangeOrderNo,@Exchange,@Group,@BuySellIndicator,@Scrip,@Quantity,@Price,@ExchangeTradeDate,
                                @ExchangeTradeTime,@BrokerTranId,@ClientCode,@OldClientCode,@OriginalClientCode,@TradingAccount,@TradeModifyPlacedBY,
                                @TradeModifyTime,@TradeType)";
                }
                else if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    // Group is a reserved word, so it is quoted with backticks here and with
                    // brackets in the SQL Server text.
                    query = @"INSERT INTO TradeModifyLog(ExchangeTradeID,ExchangeOrderNo, 
                                Exchange, `Group`, BuySellIndicator, Scrip, Quantity, Price, ExchangeTradeDate, 
                                ExchangeTradeTime, BrokerTranId, ClientCode, OldClientCode, OriginalClientCode, 
                                TradingAccount, TradeModifyPlacedBy, TradeModifyTime, TradeType)
                                VALUES(@ExchangeTradeID,@ExchangeOrderNo,@Exchange,@Group,@BuySellIndicator,@Scrip,@Quantity,@Price,@ExchangeTradeDate,
                                @ExchangeTradeTime,@BrokerTranId,@ClientCode,@OldClientCode,@OriginalClientCode,@TradingAccount,@TradeModifyPlacedBY,
                                @TradeModifyTime,@TradeType)";
                }

                _dbHelper.AddParameter("@ExchangeTradeID", tradesEntity.ExchangeTradeID);
                _dbHelper.AddParameter("@ExchangeOrderNo", tradesEntity.ExchangeOrderId);
                _dbHelper.AddParameter("@Exchange", tradesEntity.Exchange);
                _dbHelper.AddParameter("@Group", tradesEntity.Group);
                _dbHelper.AddParameter("@BuySellIndicator", tradesEntity.BuySellIndicator);
                _dbHelper.AddParameter("@Scrip", tradesEntity.Scrip);
                _dbHelper.AddParameter("@Quantity", tradesEntity.Quantity);
                _dbHelper.AddParameter("@Price", tradesEntity.Price);
                _dbHelper.AddParameter("@ExchangeTradeDate", ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(tradesEntity.ExchangeTradeDate));
                _dbHelper.AddParameter("@ExchangeTradeTime", tradesEntity.ExchangeTradeTime);
                _dbHelper.AddParameter("@BrokerTranId", tradesEntity.BrokerTranID);
                _dbHelper.AddParameter("@ClientCode", tradesEntity.ClientCode);
                // The OldClientCode column gets the entity's ClientName.
                _dbHelper.AddParameter("@OldClientCode", tradesEntity.ClientName);
                _dbHelper.AddParameter("@OriginalClientCode", tradesEntity.OriginalClientCode);
                _dbHelper.AddParameter("@TradingAccount", tradesEntity.TradingAccount);
                _dbHelper.AddParameter("@TradeModifyPlacedBY", tradesEntity.OrderPlacedBy);
                _dbHelper.AddParameter("@TradeModifyTime", tradesEntity.TradeModifyTime);
                _dbHelper.AddParameter("@TradeType", tradesEntity.TradeType);
                _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);
                //DataRow Object
                string lastFilter = (EscapeLiteral(tradesEntity.ExchangeTradeID) +
                   "' And Exchange = '" + EscapeLiteral(tradesEntity.Exchange) +
                   "' And ExchangeOrderNo = '" + EscapeLiteral(tradesEntity.ExchangeOrderId) +
                   "' And ClientCode = '" + EscapeLiteral(tradesEntity.ClientCode) +
                   "' And OldClientCode = '" + EscapeLiteral(tradesEntity.ClientName) +
                   "' And OriginalClientCode = '" + EscapeLiteral(tradesEntity.OriginalClientCode) +
                   "' ORDER BY TradeLogId Desc");
                // The filter starts with the escaped trade id and a closing quote, so it makes a
                // whole condition only when it follows text ending in an opening quote. Every
                // value passes through EscapeLiteral, and the ORDER BY on TradeLogId descending
                // puts the newest matching log row first.
                dataRow = GetRow("TRADEMODIFY", lastFilter, _dbHelper);
                return dataRow;
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("(TradesDAL)CreateTradeModify :" + ex.Message);
            }
            // Reached only after a caught exception; the caller gets null, or a row if only the
            // code after GetRow failed.
            return dataRow;
        }

        /// <summary>
        /// Escapes a value for use inside a quoted SQL string literal
        /// </summary>
        /// <param name="value">Value to escape</param>
        private static string EscapeLiteral(object value)
        {
            // A null value becomes an empty string here, so the filter compares against ''.
            string text = Convert.ToString(value);
            if (ConfigurationService.IsDataBaseProviderMySql)
            {
                // On MySQL a backslash is an escape character inside quotes, so it is doubled: a\b
                // becomes a\\b.
                text = text.Replace("\\", "\\\\");
            }
            // Each single quote is doubled, so O'Brien becomes O''Brien and the literal stays
            // closed where intended.
            return text.Replace("'", "''");
        }

        /// <summary>
        /// To get ClientName based upon the ClientCode
        /// </summary>
        /// <param name="clientCode">Client Code</param>
        /// <returns>ClientName</returns>
        public string GetClientName(string clientCode)
        {
            try
            {
                // Any of the ClientName values that match is returned; an unknown ClientID gives
                // an empty string.
                string qryClientName = "SELECT ClientName FROM DEALERCLIENTMAP WHERE ClientID = @ClientID";
                _dbHelper.AddParameter("@ClientID", clientCode);
                object objClientCode = _dbHelper.ExecuteScalar(qryClientName, ConnectionState.KeepOpen);
                // A null scalar gives an empty string.
                if (objClientCode != null)
                {
                    return objClientCode.ToString();
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("(TradesDAL)GetClientName :" + ex.Message);
                throw ex;
            }
        }

        public int GetOpenQty(string tradekey)
        {
            try
            {
                // tradekey is appended after WHERE as raw SQL, so the caller must pass a complete
                // condition with its values already quoted.
                string originalQuery = "SELECT Quantity FROM Trade WHERE " + tradekey;
                object result = _dbHelper.ExecuteScalar(originalQuery, ConnectionState.KeepOpen);
                if (result != null)
                {
                    // Convert.ToInt32 turns numeric text or a number into an int; a DBNull value
                    // throws, and the exception is logged and rethrown.
                    return Convert.ToInt32(result);
                }
                return 0;
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("(TradesDAL)GetOpenQty :" + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Create Exercise Entry
        /// </summary>
        /// <param name="tradesEntity">TradeEntity object</param>
        public object CreateExerciseEntry(TradesEntity tradesEntity)
        {
            object objects = null;
            try
            {
                string query = string.Empty;
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    // The column list matches the VALUES list one for one, so a column added to
                    // one must be added to the other at the same position.
                    query = @"INSERT INTO ExerciseReport(Exchange,BrokerTranID,
                                ClientCode,[Group],ExchangeScripType,Contract,LatestOrderID,
                                RemainingQty,ExchangeOrderNo,BrokerOrderDate,OrderPlacedBy,
                                BrokerOrderTime,[Currency],Remarks,OrderStatus,
                                ModifyUnderProcess,CancelUnderProcess,TradingAccount,
                                Quantity,OrderType,ErrorCode,Message,ExpiryDate,DeliveryType,
                                WareHouse,Demat,Scrip,ExerciseType,InstrumentName,
                                SymbolScripID,StrikePrice,OptionType,
                                ProClientIndicator,ParticipantCode,WareHouseLocation,
                                TMId,TMClient,InstrumentType,ScripCode,ScripName,Series, ClientName)
                                VALUES (
                                @Exchange,@BrokerTranID,@ClientCode,@Group,@ExchangeScripType,@Contract,@LatestOrderID,
                                @RemainingQty,@ExchangeOrderNo,@BrokerOrderDate,@OrderPlacedBy,@BrokerOrderTime,@Currency,
                                @Remarks,@OrderStatus,@ModifyUnderProcess,@CancelUnderProcess,@TradingAccount,
                                @Quantity,@OrderType,@ErrorCode,@Message,@ExpiryDate,@DeliveryType,@WareHouse,
                                @Demat,@Scrip,@ExerciseType,@InstrumentName,@SymbolScripID,@StrikePrice,@OptionType,
                                @ProClientIndicator,@ParticipantCode,@WareHouseLocation,@TMId,@TMClient,
                                @InstrumentType,@ScripCode,@ScripName,@Series, @ClientName)";
                }
                else if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    query = @"INSERT INTO ExerciseReport(Exchange,BrokerTranID,
                                ClientCode,`Group`,ExchangeScripType,Contract,LatestOrderID,
                                RemainingQty,ExchangeOrderNo,BrokerOrderDate,OrderPlacedBy,
                                BrokerOrderTime,`Currency`,Remarks,OrderStatus,
                                ModifyUnderProcess,CancelUnderProcess,TradingAccount,
                                Quantity,OrderType,ErrorCode,Message,ExpiryDate,DeliveryType,
                                WareHouse,Demat,Scrip,ExerciseType,InstrumentName,
                                SymbolScripID,StrikePrice,OptionType,
                                ProClientIndicator,ParticipantCode,WareHouseLocation,
                                TMId,TMClient,InstrumentType,ScripCode,ScripName,Series, ClientName)
                                VALUES (
                                @Exchange,@BrokerTranID,@ClientCode,@Group,@ExchangeScripType,@Contract,@LatestOrderID,
                                @RemainingQty,@ExchangeOrderNo,@BrokerOrderDate,@OrderPlacedBy,@BrokerOrderTime,@Currency,
                                @Remarks,@OrderStatus,@ModifyUnderProcess,@CancelUnderProcess,@TradingAccount,
                                @Quantity,@OrderType,@ErrorCode,@Message,@ExpiryDate,@DeliveryType,@WareHouse,
                                @Demat,@Scrip,@ExerciseType,@InstrumentName,@SymbolScripID,@StrikePrice,@OptionType,
                                @ProClientIndicator,@ParticipantCode,@WareHouseLocation,@TMId,@TMClient,
                                @InstrumentType,@ScripCode,@ScripName,@Series, @ClientName)";
                }

                _dbHelper.AddParameter("@Exchange", tradesEntity.Exchange);
                _dbHelper.AddParameter("@BrokerTranID", tradesEntity.BrokerTranID);
                _dbHelper.AddParameter("@ClientCode", tradesEntity.ClientCode);
                _dbHelper.AddParameter("@Group", tradesEntity.Group);
                // Several columns get a fixed empty string and take no value from the entity.
                _dbHelper.AddParameter("@ExchangeScripType", "");
                _dbHelper.AddParameter("@Contract", "");
                _dbHelper.AddParameter("@LatestOrderID", tradesEntity.OREOrderID);
                // Empty or null quantities are stored as 0; any other non-numeric text throws and
                // the exception is logged and rethrown.
                _dbHelper.AddParameter("@RemainingQty",
                                        (string.IsNullOrEmpty(tradesEntity.RemainingQty) == true ? 0 : Convert.ToInt32(tradesEntity.RemainingQty)));
                _dbHelper.AddParameter("@ExchangeOrderNo", tradesEntity.ExchangeOrderId);
                // OrderDate and ExpiryDate are read as DD/MM/YYYY text; a null date makes ToString
                // throw before the insert runs.
                _dbHelper.AddParameter("@BrokerOrderDate", ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(tradesEntity.OrderDate.ToString().Trim()));
                _dbHelper.AddParameter("@OrderPlacedBy", tradesEntity.OrderPlacedBy);
                _dbHelper.AddParameter("@BrokerOrderTime", tradesEntity.OrderTime);
                _dbHelper.AddParameter("@Currency", tradesEntity.Currency);
                _dbHelper.AddParameter("@Remarks", tradesEntity.Remarks);
                _dbHelper.AddParameter("@OrderStatus", tradesEntity.OrderStatus);
                _dbHelper.AddParameter("@ModifyUnderProcess", tradesEntity.ModifyUnderProcess);
                _dbHelper.AddParameter("@CancelUnderProcess", tradesEntity.CancelUnderProcess);
                _dbHelper.AddParameter("@TradingAccount", tradesEntity.TradingAccount);
                _dbHelper.AddParameter("@Quantity", string.IsNullOrEmpty(tradesEntity.Quantity) == true ? 0 : Convert.ToInt32(tradesEntity.Quantity));
                _dbHelper.AddParameter("@OrderType", tradesEntity.OrderType);
                _dbHelper.AddParameter("@ErrorCode", tradesEntity.Errorcode);
                _dbHelper.AddParameter("@Message", tradesEntity.ErrorMessage);
                _dbHelper.AddParameter("@ExpiryDate", ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(tradesEntity.ExpiryDate.ToString().Trim()));
                _dbHelper.AddParameter("@DeliveryType", "");
                _dbHelper.AddParameter("@WareHouse", "");
                _dbHelper.AddParameter("@Demat","");
                _dbHelper.AddParameter("@Scrip", tradesEntity.Scrip);
                // Numeric codes and text forms are stored as the same label, ignoring case: "1" or
                // "exercise" gives "Exercise", "0" or "do not exercise" gives "Do Not Exercise",
                // and "2" or "DELIVERY" gives "Delivery".
                if (tradesEntity.ExerciseType == "1"
                    || (tradesEntity.ExerciseType ?? string.Empty).ToUpper().Equals("EXERCISE"))
                {
                    _dbHelper.AddParameter("@ExerciseType", "Exercise");
                }
                else if (tradesEntity.ExerciseType == "0"
                         || (tradesEntity.ExerciseType ?? string.Empty).ToUpper().Equals("DO NOT EXERCISE"))
                {
                    _dbHelper.AddParameter("@ExerciseType", "Do Not Exercise");
                }
                else if (tradesEntity.ExerciseType == "2"
                         || (tradesEntity.ExerciseType ?? string.Empty).ToUpper().Equals("DELIVERY"))
                {
                    _dbHelper.AddParameter("@ExerciseType", "Delivery");
                }
                else
                {
                    // Any other value is stored unchanged, and null is stored as an empty string.
                    _dbHelper.AddParameter("@ExerciseType", tradesEntity.ExerciseType ?? string.Empty);
                }
                _dbHelper.AddParameter("@InstrumentName", tradesEntity.InstrumentName);
                _dbHelper.AddParameter("@SymbolScripID", tradesEntity.SymbolScripID);
                _dbHelper.AddParameter("@StrikePrice", string.IsNullOrEmpty(tradesEntity.StrikePrice) == true ? 0 : Convert.ToDouble(tradesEntity.StrikePrice));
                _dbHelper.AddParameter("@OptionType", tradesEntity.OptionType);
                // ProClientIndicator takes AccRefCode and ParticipantCode takes CPBrokerID, as in
                // the trade entry procedure parameters.
                _dbHelper.AddParameter("@ProClientIndicator", tradesEntity.AccRefCode);
                _dbHelper.AddParameter("@ParticipantCode", tradesEntity.CPBrokerID);
                _dbHelper.AddParameter("@WareHouseLocation", "");
                _dbHelper.AddParameter("@TMId", "");
                _dbHelper.AddParameter("@TMClient", "");
                _dbHelper.AddParameter("@InstrumentType", tradesEntity.InstrumentType);
                _dbHelper.AddParameter("@ScripCode", tradesEntity.ScripCode);
                _dbHelper.AddParameter("@ScripName", tradesEntity.ScripName);
                _dbHelper.AddParameter("@Series", tradesEntity.Series);
                _dbHelper.AddParameter("@ClientName", tradesEntity.ClientName);
                _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);
                // The new row is read back by BrokerTranID, so that id has to be set on the
                // entity.
                objects = GetRow("EXERCISEREPORT", tradesEntity.BrokerTranID, _dbHelper);
                return objects;
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("(TradesDAL)CreateExerciseEntry :" + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Update Exercise Entry
        /// </summary>
        /// <param name="tradesEntity">TradeEntity object</param>
        public object UpdateExerciseEntry(TradesEntity tradesEntity)
        {
            object objects = null;
            string query = "";
            try
            {
                // The row to change is found by LatestOrderID, but the read-back below finds it by
                // BrokerTranID, so both ids must refer to the same report row.
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    query = @"UPDATE EXERCISEREPORT SET 
                                   Exchange = @Exchange, BrokerTranID = @BrokerTranID, ClientCode = @ClientCode, [Group] = @Group, 
                                   ExchangeScripType = @ExchangeScripType, Contract = @Contract, RemainingQty = @RemainingQty, 
                                   ExchangeOrderNo = @ExchangeOrderNo, BrokerOrderDate = @BrokerOrderDate, OrderPlacedBy = @OrderPlacedBy, BrokerOrderTime = @BrokerOrderTime, 
                                   Currency = @Currency, Remarks = @Remarks, OrderStatus = @OrderStatus, ModifyUnderProcess = @ModifyUnderProcess, 
                                   CancelUnderProcess = @CancelUnderProcess, TradingAccount = @TradingAccount, Quantity = @Quantity, OrderType = @OrderType,
                                   ErrorCode = @ErrorCode, Message = @Message, ExpiryDate = @ExpiryDate, DeliveryType = @DeliveryType,WareHouse = @WareHouse, 
                                   Demat = @Demat, Scrip = @Scrip, ExerciseType = @ExerciseType, InstrumentName = @InstrumentName, SymbolScripID = @SymbolScripID, StrikePrice = @StrikePrice,
                                   OptionType = @OptionType, BuySellIndicator = @BuySellIndicator, ParticipantCode = @ParticipantCode, WareHouseLocation = @WareHouseLocation,TMId = @TMId, 
                                   TMClient = @TMClient, InstrumentType = @InstrumentType, ScripCode = @ScripCode,ScripName = @ScripName, Series = @Series  
                                   WHERE LatestOrderID  =  @LatestOrderID";
                }
                else if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    query = @"UPDATE EXERCISEREPORT SET 
                                   Exchange = @Exchange, BrokerTranID = @BrokerTranID, ClientCode = @ClientCode, `Group` = @Group, 
                                   ExchangeScripType = @ExchangeScripType, Contract = @Contract, RemainingQty = @RemainingQty, 
                                   ExchangeOrderNo = @ExchangeOrderNo, BrokerOrderDate = @BrokerOrderDate, OrderPlacedBy = @OrderPlacedBy, BrokerOrderTime = @BrokerOrderTime, 
                                   Currency = @Currency, Remarks = @Remarks, OrderStatus = @OrderStatus, ModifyUnderProcess = @ModifyUnderProcess, 
                                   CancelUnderProcess = @CancelUnderProcess, TradingAccount = @TradingAccount, Quantity = @Quantity, OrderType = @OrderType,
                                   ErrorCode = @ErrorCode, Message = @Message, ExpiryDate = @ExpiryDate, DeliveryType = @DeliveryType,WareHouse = @WareHouse, 
                                   Demat = @Demat, Scrip = @Scrip, ExerciseType = @ExerciseType, InstrumentName = @InstrumentName, SymbolScripID = @SymbolScripID, StrikePrice = @StrikePrice,
                                   OptionType = @OptionType, BuySellIndicator = @BuySellIndicator, ParticipantCode = @ParticipantCode, WareHouseLocation = @WareHouseLocation,TMId = @TMId, 
                                   TMClient = @TMClient, InstrumentType = @InstrumentType, ScripCode = @ScripCode,ScripName = @ScripName, Series = @Series  
                                   WHERE LatestOrderID  =  @LatestOrderID";
                }

                _dbHelper.AddParameter("@Exchange", tradesEntity.Exchange);
                _dbHelper.AddParameter("@BrokerTranID", tradesEntity.BrokerTranID);
                _dbHelper.AddParameter("@ClientCode", tradesEntity.ClientCode);
                _dbHelper.AddParameter("@Group", tradesEntity.Group);
                _dbHelper.AddParameter("@ExchangeScripType", "");
                _dbHelper.AddParameter("@Contract", "");
                _dbHelper.AddParameter("@RemainingQty",
                                      (string.IsNullOrEmpty(tradesEntity.RemainingQty) == true ? 0 : Convert.ToInt32(tradesEntity.RemainingQty)));
                _dbHelper.AddParameter("@ExchangeOrderNo", tradesEntity.ExchangeOrderId);
                _dbHelper.AddParameter("@BrokerOrderDate", ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(tradesEntity.OrderDate.ToString().Trim()));
                _dbHelper.AddParameter("@OrderPlacedBy", tradesEntity.OrderPlacedBy);
                _dbHelper.AddParameter("@BrokerOrderTime", tradesEntity.OrderTime);
                _dbHelper.AddParameter("@Currency", tradesEntity.Currency);
                _dbHelper.AddParameter("@Remarks", tradesEntity.Remarks);
                _dbHelper.AddParameter("@OrderStatus", tradesEntity.OrderStatus);
                _dbHelper.AddParameter("@ModifyUnderProcess", tradesEntity.ModifyUnderProcess);
                _dbHelper.AddParameter("@CancelUnderProcess", tradesEntity.CancelUnderProcess);
                _dbHelper.AddParameter("@TradingAccount", tradesEntity.TradingAccount);
                _dbHelper.AddParameter("@Quantity", string.IsNullOrEmpty(tradesEntity.Quantity) == true ? 0 : Convert.ToInt32(tradesEntity.Quantity));
                _dbHelper.AddParameter("@OrderType", tradesEntity.OrderType);
                _dbHelper.AddParameter("@ErrorCode", tradesEntity.Errorcode);
                _dbHelper.AddParameter("@Message", tradesEntity.ErrorMessage);
                _dbHelper.AddParameter("@ExpiryDate", ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(tradesEntity.ExpiryDate.ToString().Trim()));
                _dbHelper.AddParameter("@DeliveryType", "");
                _dbHelper.AddParameter("@WareHouse", "");
                _dbHelper.AddParameter("@Demat","");
                _dbHelper.AddParameter("@Scrip", tradesEntity.Scrip);
                // Unlike CreateExerciseEntry, ExerciseType is passed as given here, so a code such
                // as "1" is stored as "1", not as "Exercise".
                _dbHelper.AddParameter("@ExerciseType", tradesEntity.ExerciseType);
                _dbHelper.AddParameter("@InstrumentName", tradesEntity.InstrumentName);
                _dbHelper.AddParameter("@SymbolScripID", tradesEntity.SymbolScripID);
                _dbHelper.AddParameter("@StrikePrice", string.IsNullOrEmpty(tradesEntity.StrikePrice) == true ? 0 : Convert.ToDouble(tradesEntity.StrikePrice));
                _dbHelper.AddParameter("@OptionType", tradesEntity.OptionType);
                // BuySellIndicator is set by this UPDATE but not written by the insert in
                // CreateExerciseEntry.
                _dbHelper.AddParameter("@BuySellIndicator", tradesEntity.BuySellIndicator);
                _dbHelper.AddParameter("@ParticipantCode", tradesEntity.CPBrokerID);
                _dbHelper.AddParameter("@WareHouseLocation", "");
                _dbHelper.AddParameter("@TMId", "");
                _dbHelper.AddParameter("@TMClient", "");
                _dbHelper.AddParameter("@InstrumentType", tradesEntity.InstrumentType);
                _dbHelper.AddParameter("@ScripCode", tradesEntity.ScripCode);
                _dbHelper.AddParameter("@ScripName", tradesEntity.ScripName);
                _dbHelper.AddParameter("@Series", tradesEntity.Series);
                // This is the WHERE key: OREOrderID is matched against the LatestOrderID column
                // the insert filled from the same property.
                _dbHelper.AddParameter("@LatestOrderID", tradesEntity.OREOrderID);
                _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);
                // If no row matched the UPDATE, this still returns whatever row GetRow finds for
                // BrokerTranID.
                objects = GetRow("EXERCISEREPORT", tradesEntity.BrokerTranID, _dbHelper);
                return objects;
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("(TradesDAL)UpdateExerciseEntry :" + ex.Message);
                throw ex;
            }
        }

        public object UpdateModifyCancelExcerciseOrderStatus(TradesEntity tradesEntity)
        {
            object objects = null;
            try
            {
                // Only the order type, message, quantities and status change; the row is matched
                // by BrokerTranID.
                string query = @"UPDATE EXERCISEREPORT SET OrderType = @OrderType, 
                Message = @Message, Quantity = @Quantity, OrderStatus = @OrderStatus, 
                RemainingQty = @RemainingQty  WHERE BrokerTranID = @BrokerTranID";
                _dbHelper.AddParameter("@OrderType", tradesEntity.OrderType);
                _dbHelper.AddParameter("@Message", tradesEntity.ErrorMessage);
                _dbHelper.AddParameter("@Quantity", string.IsNullOrEmpty(tradesEntity.Quantity) == true ? 0 : Convert.ToInt32(tradesEntity.Quantity));
                // The status is always set to INPROCESS, whatever status the entity holds.
                _dbHelper.AddParameter("@OrderStatus", "INPROCESS");
                _dbHelper.AddParameter("@RemainingQty",
                                     (string.IsNullOrEmpty(tradesEntity.RemainingQty) == true ? 0 : Convert.ToInt32(tradesEntity.RemainingQty)));
                _dbHelper.AddParameter("@BrokerTranID", tradesEntity.BrokerTranID);
                _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);
                // The row is read after the UPDATE, so it shows the INPROCESS status.
                objects = GetRow("EXERCISEREPORT", tradesEntity.BrokerTranID, _dbHelper);
                return objects;
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("(TradesDAL)UpdateModifyCancelExcerciseOrderStatus :" + ex.Message);
                throw ex;
            }
        }

        #endregion
    }
}
