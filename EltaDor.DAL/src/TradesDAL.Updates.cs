/*
 * Writes order, trade, net-position, client-margin and index-mapping data through the shared
 * _dbHelper. It uses stored procedures for order updates, trade inserts and several batch
 * routines, and parameterized SQL text for most net-position, margin and index-mapping changes.
 * Where parameters are used, each is staged on _dbHelper with AddParameter or AddParameterFP
 * before the execute call. Several update and delete methods then call GetRow with a report name
 * and key string and return its result: deletes read that row before removing it, updates read it
 * after changing it. Every failure is logged through ErrorLogger, then either rethrown or turned
 * into a null or empty result, depending on the method.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Data;

using EltaDor.Utility;
using EltaDor.Utility.Logging;

#endregion

namespace EltaDor.DAL
{
    public partial class TradesDAL:IDisposable
    {
        #region Methods

        /// <summary>
        /// This method is used to call the Stored Procedure which is used
        /// to Update the Order Status based on the Incoming Order Response.
        /// </summary>
        public object[] UpdateOrder(TradesEntity tradesEntity)
        {

            // Each of the three slots receives the first row of the matching result table from
            // usp_UpdateOrder: table 0 fills slot 0, table 1 fills slot 1, and so on. A slot stays
            // null when its table is absent or empty, so callers must check each slot on its own.
            object[] tableData = new object[3];
            try
            {
                // Text fields pass through as given. The numeric fields below are converted from
                // strings, with a null-or-empty guard that sends 0: a RemainingQty of "" becomes
                // @PendingQuantity 0, and "25" becomes 25. Text that is non-empty but not numeric
                // makes Convert throw, which lands in the catch below.
                _dbHelper.AddParameterFP("@ExchangeOrderNumber", tradesEntity.ExchangeOrderId);
                _dbHelper.AddParameterFP("@ClientCode", tradesEntity.ClientCode);
                _dbHelper.AddParameterFP("@OrderPlacedBy", tradesEntity.OrderPlacedBy);
                _dbHelper.AddParameterFP("@TranID", tradesEntity.BrokerTranID);
                _dbHelper.AddParameterFP("@PreviousTranID", (string.IsNullOrEmpty(tradesEntity.PreviousBrokerTranId) ? 0 : Convert.ToInt32(tradesEntity.PreviousBrokerTranId)));
                _dbHelper.AddParameterFP("@PendingQuantity", (string.IsNullOrEmpty(tradesEntity.RemainingQty) ? 0 : Convert.ToInt32(tradesEntity.RemainingQty)));
                // Any price containing "Market", compared case-sensitively, is sent as "0.0". So
                // "Market" and "Market Order" both map to "0.0", while "MARKET" passes through
                // unchanged. A null Price throws here.
                if (tradesEntity.Price.Contains("Market"))
                {
                    _dbHelper.AddParameterFP("@Price", "0.0");
                }
                else
                {
                    _dbHelper.AddParameterFP("@Price", tradesEntity.Price);
                }
                _dbHelper.AddParameterFP("@DisclosedQuantity", (string.IsNullOrEmpty(tradesEntity.DisclosedQuantity) ? 0 : Convert.ToInt32(tradesEntity.DisclosedQuantity)));
                _dbHelper.AddParameterFP("@TriggerPrice", (string.IsNullOrEmpty(tradesEntity.TriggerPrice) ? 0 : Convert.ToDouble(tradesEntity.TriggerPrice)));
                _dbHelper.AddParameterFP("@OrderTerms", tradesEntity.OrderTerms);
                // A validity of "0", after trimming, is treated as no validity and cleared. The
                // cleared value is written back to the caller's entity. A null TermValidity throws
                // at Trim.
                if (tradesEntity.TermValidity.Trim().Equals("0"))
                    tradesEntity.TermValidity = string.Empty;
                // Only GTD or VTD terms, compared trimmed and case-insensitively, with a non-empty
                // validity are passed through ConversionUtility.SqlDateTypeConvertFromMMDDYYYY.
                // The converted text replaces the entity's TermValidity. Any other term keeps the
                // validity text as it stands, including the empty string set above. A null
                // OrderTerms throws when the validity is non-empty.
                if (!String.IsNullOrEmpty(tradesEntity.TermValidity.ToString()) && ((tradesEntity.OrderTerms.ToUpper().Trim().Equals("GTD") || tradesEntity.OrderTerms.ToUpper().Trim().Equals("VTD"))))
                {
                    tradesEntity.TermValidity = ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(tradesEntity.TermValidity.ToString());
                }
                else
                {
                    tradesEntity.TermValidity = tradesEntity.TermValidity.ToString();

                }
                _dbHelper.AddParameterFP("@GoodTillDaysOrDates", tradesEntity.TermValidity);
                // OrderDate is trimmed, then joined to OrderTime with one space, and the combined
                // text goes to the DD/MM/YYYY conversion. So the date part is expected in
                // day-first form.
                _dbHelper.AddParameterFP("@OrderDateTime", ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(tradesEntity.OrderDate.ToString().Trim() + " " + tradesEntity.OrderTime));
                _dbHelper.AddParameterFP("@AuctionNo", tradesEntity.AuctionNo);
                _dbHelper.AddParameterFP("@UserRemarks", tradesEntity.Remarks);
                _dbHelper.AddParameterFP("@Status", tradesEntity.OrderStatus);
                _dbHelper.AddParameterFP("@CPBrokerId", tradesEntity.CounterPartyBrokerID);
                // @ProtectionPer is taken from SingleFillIndicator, parsed as a double, with empty
                // or null giving 0.
                _dbHelper.AddParameterFP("@ProtectionPer", (string.IsNullOrEmpty(tradesEntity.SingleFillIndicator) ? 0 : Convert.ToDouble(tradesEntity.SingleFillIndicator)));
                _dbHelper.AddParameterFP("@TradingAccount", tradesEntity.TradingAccount);
                _dbHelper.AddParameterFP("@Quantity", Convert.ToInt32(tradesEntity.Quantity));
                _dbHelper.AddParameterFP("@MarketOrder", (string.IsNullOrEmpty(tradesEntity.MarketOrder) ? 0 : Convert.ToInt32(tradesEntity.MarketOrder)));
                _dbHelper.AddParameterFP("@OrderType", tradesEntity.OrderType);
                _dbHelper.AddParameterFP("@AccRefCode", tradesEntity.AccRefCode);
                _dbHelper.AddParameterFP("@ErrorCode", tradesEntity.Errorcode);
                _dbHelper.AddParameterFP("@Message", tradesEntity.ErrorMessage);
                // ContractSize defaults to 1 rather than 0 when empty: "" sends 1, and "50" sends
                // 50.0.
                _dbHelper.AddParameterFP("@ContractSize", (string.IsNullOrEmpty(tradesEntity.ContractSize) ? 1 : Convert.ToDouble(tradesEntity.ContractSize)));
                _dbHelper.AddParameterFP("@OrderCategory", tradesEntity.OrderCategory);
                _dbHelper.AddParameterFP("@TradeType", tradesEntity.TradeType);
                _dbHelper.AddParameterFP("@TotalExecutedQuantity", (string.IsNullOrEmpty(tradesEntity.TradedQuantity) ? 0 : Convert.ToInt32(tradesEntity.TradedQuantity)));
                _dbHelper.AddParameterFP("@TotalQuantity", Convert.ToInt32(tradesEntity.TotalQuantity));
                _dbHelper.AddParameterFP("@SegmentAccount", tradesEntity.Segment);
                _dbHelper.AddParameterFP("@OrderID", tradesEntity.OREOrderID);

                DataSet ds = new DataSet();
                // All parameters staged above go to usp_UpdateOrder in this single call. The
                // DataSet created just before is replaced by whatever the helper returns.
                ds = _dbHelper.ExecuteDataSet("usp_UpdateOrder", CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLUpdateOrder");

                // Each of up to three result tables is checked for existence and for at least one
                // row before its first row is taken; any later rows are ignored.
                if (ds != null)
                {
                    if (ds.Tables.Count > 0)
                    { 
                        if (ds.Tables[0].Rows.Count > 0)
                            tableData[0] = ds.Tables[0].Rows[0];
                    }
                    if (ds.Tables.Count > 1)
                    {
                        if (ds.Tables[1].Rows.Count > 0)
                            tableData[1] = ds.Tables[1].Rows[0];
                    }
                    if (ds.Tables.Count > 2)
                    {
                        if (ds.Tables[2].Rows.Count > 0)
                            tableData[2] = ds.Tables[2].Rows[0];
                    }
                }

                return tableData;

            }
            catch (Exception err)
            {
                // The message is logged with the method tag before the exception is rethrown, so
                // callers still see the failure.
                ErrorLogger.Errorlog("(TradesDAL)UpdateOrder :" + err.Message);
                throw err;
            }
        }

        /// <summary>
        /// Removes the net-position row matching client, scrip, trading account, exchange and net
        /// position type. It returns GetRow's result for that row as it stood just before the
        /// delete; the one-slot array only carries that value.
        /// </summary>
        public object DeleteFullProductConversion(TradesEntity tradeEntity, string reportName, string NetPosType)
        {

            object[] tableDelete = new object[1];
            try
            {

                string queryDelete = "";

                // The DELETE matches on the same five columns as the key string built below, so
                // GetRow and the DELETE select by the same values.
                queryDelete = "DELETE From NetPosition WHERE ClientCode = @ClientCode AND Scrip = @Scrip AND TradingAccount= @TradingAccount AND Exchange = @Exchange AND NetPositionType = @NetPositionType";

                try
                {
                    // The key opens with the bare ClientCode value, and each later condition is
                    // quoted, with every value passed through EscapeLiteral first. For ClientCode
                    // C1, Scrip X, TradingAccount T, Exchange E and type Daily, it reads C1' AND
                    // Scrip = 'X' AND TradingAccount= 'T' AND Exchange = 'E' AND NetPositionType =
                    // 'Daily'.
                    string KeyStr = EscapeLiteral(tradeEntity.ClientCode) + "' AND Scrip = '" + EscapeLiteral(tradeEntity.Scrip) + "' AND TradingAccount= '" + EscapeLiteral(tradeEntity.TradingAccount) + "' AND Exchange = '" + EscapeLiteral(tradeEntity.Exchange) + "' AND NetPositionType = '" + EscapeLiteral(NetPosType) + "'";
                    // GetRow runs before the DELETE, so the row still exists when it is read. It
                    // also runs before any parameter is staged here, so the five parameters below
                    // are added only for the DELETE.
                    tableDelete[0] = GetRow(reportName, KeyStr, _dbHelper);
                    _dbHelper.AddParameter("@ClientCode", tradeEntity.ClientCode);
                    _dbHelper.AddParameter("@Scrip", tradeEntity.Scrip);
                    _dbHelper.AddParameter("@TradingAccount", tradeEntity.TradingAccount);
                    _dbHelper.AddParameter("@Exchange", tradeEntity.Exchange);
                    _dbHelper.AddParameter("@NetPositionType", NetPosType);
                    _dbHelper.ExecuteNonQuery(queryDelete, ConnectionState.KeepOpen, false);
                }
                catch
                { throw; }

                return tableDelete[0];
            }
            catch (Exception err)
            {
                // The report name and net position type are added to the log line, so a failed
                // conversion can be identified before the exception is rethrown.
                ErrorLogger.Errorlog("(TradesDAL)DeleteFullProductConversion :" + err.Message + "::: ReportName: " + reportName + "  And NetPosType: " + NetPosType);
                throw err;
            }
        }

        /// <summary>
        /// Rewrites the quantity and amount of one trade row and returns GetRow's result for the
        /// caller-supplied KeyStr. When RemainingQty contains a minus sign, it returns null without
        /// touching the database.
        /// </summary>
        public object UpdatePartialConversionTrade(TradesEntity tradeEntity, string reportName, string KeyStr)
        {
            object[] tableTrade = new object[1];

            try
            {

                // A RemainingQty such as "-5" skips the update and returns null. A null
                // RemainingQty throws here, and the exception is logged and rethrown.
                if (!tradeEntity.RemainingQty.Contains("-"))
                {

                    // The trade is matched on trade ID, order number, exchange and trading
                    // account. Quantity is replaced by the remaining quantity: a trade of 100 with
                    // RemainingQty "40" is stored as 40, with Amount taken from the entity as
                    // given.
                    string query = "UPDATE Trade SET Quantity= @Quantity, Amount= @Amount WHERE  ExchangeTradeID = @ExchangeTradeID and ExchangeOrderNumber = @ExchangeOrderNumber and Exchange = @Exchange and TradingAccount = @TradingAccount";

                    _dbHelper.AddParameter("@Quantity", Convert.ToDouble(tradeEntity.RemainingQty));
                    _dbHelper.AddParameter("@Amount", Convert.ToDouble(tradeEntity.Amount));
                    _dbHelper.AddParameter("@ExchangeTradeID", tradeEntity.ExchangeTradeID);
                    _dbHelper.AddParameter("@ExchangeOrderNumber", tradeEntity.ExchangeOrderId);
                    _dbHelper.AddParameter("@Exchange", tradeEntity.Exchange);
                    _dbHelper.AddParameter("@TradingAccount", tradeEntity.TradingAccount);
                    _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);

                    // GetRow runs after the UPDATE, so it sees the new quantity and amount. Its
                    // key is the caller's KeyStr, not the entity fields used in the WHERE above.
                    tableTrade[0] = GetRow(reportName, KeyStr, _dbHelper);
                    return tableTrade[0];

                }
                else
                {
                    return null;
                }

            }
            catch (Exception err)
            {
                ErrorLogger.Errorlog("(TradesDAL)UpdatePartialConversionTrade :" + err.Message + "::: ReportName: " + reportName);
                throw err;
            }
        }

        /// <summary>
        /// Deletes the trade rows selected by the caller's KeyStr. It returns GetRow's result for a
        /// key built from the entity, read before the delete runs.
        /// </summary>
        public object DeleteTrade(TradesEntity tradeEntity, string reportName, string KeyStr)
        {

            object[] tableTrade = new object[1];

            try
            {

                string queryDeleteTrade = "";

                // KeyStr is appended after WHERE exactly as given, so it must be a complete
                // condition. No parameters are staged for this statement.
                queryDeleteTrade = "DELETE From Trade WHERE " + KeyStr;

                try
                {
                    // This key starts with the bare ExchangeTradeID, then chains the order number,
                    // the exchange and a ProductType condition that carries the TradingAccount
                    // value. For trade 7, order 9, exchange E and account T, it reads 7' and
                    // ExchangeOrderNumber = '9' and Exchange = 'E' and ProductType ='T
                    string key = tradeEntity.ExchangeTradeID + "' and ExchangeOrderNumber = '" + tradeEntity.ExchangeOrderId + "' and Exchange = '" + tradeEntity.Exchange + "' and ProductType ='" + tradeEntity.TradingAccount;
                    // Reading the row first keeps it available as the return value after the
                    // DELETE has run.
                    tableTrade[0] = GetRow(reportName, key, _dbHelper);
                    _dbHelper.ExecuteNonQuery(queryDeleteTrade, ConnectionState.KeepOpen, false);
                }
                catch
                { throw; }

                return tableTrade[0];

            }
            catch (Exception err)
            {
                ErrorLogger.Errorlog("(TradesDAL)DeleteTrade :" + err.Message + "::: ReportName: " + reportName);
                throw err;
            }
        }

        /// <summary>
        /// Update MyNetPosition table
        /// </summary>
        public void UpdateMyNetPosition(TradesEntity tradesEntity)
        {
            try
            {
                // Runs Usp_UpdateMyNetPosition for one exchange, scrip, client, trading account
                // and placer. The DataSet it returns is discarded.
                _dbHelper.AddParameterFP("@Exchange", tradesEntity.Exchange);
                _dbHelper.AddParameterFP("@Scrip", tradesEntity.Scrip);
                _dbHelper.AddParameterFP("@ClientCode", tradesEntity.ClientCode);
                _dbHelper.AddParameterFP("@TradingAccount", tradesEntity.TradingAccount);
                _dbHelper.AddParameterFP("@OrderPlacedBy", tradesEntity.OrderPlacedBy);
                _dbHelper.ExecuteDataSet("Usp_UpdateMyNetPosition", CommandType.StoredProcedure, ConnectionState.KeepOpen, "UpdateMyNetPosition");
            }
            catch (Exception err)
            {
                // A failure here is only logged, not rethrown, so callers get no sign that the
                // procedure failed.
                ErrorLogger.Errorlog("(TradesDAL)UpdateMyNetPosition :" + err.Message + "::: ReportName: MyNetPosition");
            }

        }

        /// <summary>
        /// Overwrites the buy, sell, open and break-even figures of one net-position row, using
        /// either the Daily or the M2M figures on the entity. It then returns GetRow's result for
        /// that row after the update.
        /// </summary>
        public object UpdatePartialProductConversion(TradesEntity tradeEntity, string reportName, string NetPosType)
        {
            object[] tablePartial = new object[1];

            try
            {
                // Empty M2M quantities are set to "0" on the caller's entity, so the comparisons
                // below can parse them. Any other non-numeric text still throws.
                if(string.IsNullOrEmpty(tradeEntity.M2MBuyQty))
                {
                    tradeEntity.M2MBuyQty = "0";
                }
                if(string.IsNullOrEmpty(tradeEntity.M2MSellQty))
                {
                    tradeEntity.M2MSellQty = "0";
                }

                // The side with the larger M2M quantity becomes the open side: buy 10 and sell 4
                // give "B", buy 3 and sell 8 give "S", and equal quantities give an empty
                // indicator. Only the non-daily branch sends this indicator.
                if (Convert.ToInt32( tradeEntity.M2MBuyQty) > Convert.ToInt32(tradeEntity.M2MSellQty))
                {
                    tradeEntity.M2MBuySellInd = "B";            
                }
                else if (Convert.ToInt32(tradeEntity.M2MSellQty) > Convert.ToInt32(tradeEntity.M2MBuyQty))
                {
                    tradeEntity.M2MBuySellInd = "S";                    
                }
                else
                {
                    tradeEntity.M2MBuySellInd = "";
                    
                }
                string query = "";
                // NetPosType is upper-cased before comparing with DAILY, so "daily" and "Daily"
                // both match; a null NetPosType throws. Both branches use identical statement text
                // and differ only in which entity fields fill the parameters.
                if (NetPosType.ToUpper().Equals("DAILY"))
                {
                    query = "UPDATE NetPosition SET BuyQty = @BuyQty, BuyVal= @BuyVal" +
                            ",BuyAvg = @BuyAvg , SellQty = @SellQty, SellVal= @SellVal" +
                            ",SellAvg = @SellAvg, OpenQuantity= @OpenQuantity, NetQty= @NetQty, BPL= @BPL,BEPrice=@BEPrice,OpenPosition=@OpenPosition, OpenPrice =@OpenPrice" +
                            " WHERE ClientCode =@ClientCode AND Scrip = @Scrip AND TradingAccount= @TradingAccount AND Exchange = @Exchange AND NetPositionType = @NetPositionType";
                    _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradeEntity.DailyBuyQty));
                    // Daily values are rebuilt as price times contract size times quantity.
                    // DailyBuyPrice 100.5, ContractSize 2 and DailyBuyQty 10 give a BuyVal of
                    // 2010, and the sell side follows the same formula.
                    _dbHelper.AddParameter("@BuyVal", (Convert.ToDouble(tradeEntity.DailyBuyPrice) * Convert.ToDouble(tradeEntity.ContractSize)) * Convert.ToInt32(tradeEntity.DailyBuyQty));
                    _dbHelper.AddParameter("@BuyAvg", tradeEntity.DailyBuyPrice);
                    _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradeEntity.DailySellQty));
                    _dbHelper.AddParameter("@SellVal", (Convert.ToDouble(tradeEntity.DailySellPrice) * Convert.ToDouble(tradeEntity.ContractSize)) * Convert.ToInt32(tradeEntity.DailySellQty));
                    _dbHelper.AddParameter("@SellAvg", tradeEntity.DailySellPrice);
                    // OpenQuantity and NetQty both take DailyOpenQty, so the two columns hold the
                    // same value after a daily update.
                    _dbHelper.AddParameter("@OpenQuantity", tradeEntity.DailyOpenQty);
                    _dbHelper.AddParameter("@NetQty", tradeEntity.DailyOpenQty);
                    _dbHelper.AddParameter("@BPL", tradeEntity.DailyBPL);
                    _dbHelper.AddParameter("@BEPrice", tradeEntity.DailyBEPrice);
                    // The daily branch takes its open position from DailyBuySellind, not from the
                    // M2M indicator computed above.
                    _dbHelper.AddParameter("@OpenPosition", tradeEntity.DailyBuySellind);
                    _dbHelper.AddParameter("@OpenPrice", Convert.ToDouble(tradeEntity.DailyOpenPrice));
                }
                else
                {
                    query = "UPDATE NetPosition SET BuyQty = @BuyQty, BuyVal= @BuyVal" +
                            ",BuyAvg = @BuyAvg , SellQty = @SellQty, SellVal= @SellVal" +
                            ",SellAvg = @SellAvg, OpenQuantity= @OpenQuantity, NetQty= @NetQty, BPL= @BPL,BEPrice=@BEPrice,OpenPosition=@OpenPosition, OpenPrice =@OpenPrice" +
                            " WHERE ClientCode =@ClientCode AND Scrip = @Scrip AND TradingAccount= @TradingAccount AND Exchange = @Exchange AND NetPositionType = @NetPositionType";
                    _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradeEntity.M2MBuyQty));
                    // M2M values start from the already totalled BuyValue and SellValue and are
                    // scaled only by contract size. BuyValue 500 with ContractSize 10 gives 5000;
                    // no quantity factor is applied here.
                    _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradeEntity.BuyValue) * Convert.ToDouble(tradeEntity.ContractSize));
                    _dbHelper.AddParameter("@BuyAvg", tradeEntity.M2MBuyPrice);
                    _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradeEntity.M2MSellQty));
                    _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradeEntity.SellValue) * Convert.ToDouble(tradeEntity.ContractSize));
                    _dbHelper.AddParameter("@SellAvg", tradeEntity.M2MSellPrice);
                    _dbHelper.AddParameter("@OpenQuantity", tradeEntity.M2MOpenQty);
                    _dbHelper.AddParameter("@NetQty", tradeEntity.M2MOpenQty);
                    _dbHelper.AddParameter("@BPL", tradeEntity.BPL);
                    _dbHelper.AddParameter("@BEPrice", tradeEntity.BEPrice);
                    _dbHelper.AddParameter("@OpenPosition", tradeEntity.M2MBuySellInd);
                    _dbHelper.AddParameter("@OpenPrice", Convert.ToDouble(tradeEntity.M2MOpenPrice));

                }
                // The five key parameters are shared by both statements and use the same five
                // columns as the key string built after the update.
                _dbHelper.AddParameter("@ClientCode", tradeEntity.ClientCode);
                _dbHelper.AddParameter("@Scrip", tradeEntity.Scrip);
                _dbHelper.AddParameter("@TradingAccount", tradeEntity.TradingAccount);
                _dbHelper.AddParameter("@Exchange", tradeEntity.Exchange);
                _dbHelper.AddParameter("@NetPositionType", NetPosType);

                try
                {
                    // The UPDATE runs before GetRow, so the row that is read shows the new
                    // figures.
                    _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);
                    string KeyStr = EscapeLiteral(tradeEntity.ClientCode) + "' AND Scrip = '" + EscapeLiteral(tradeEntity.Scrip) + "' AND TradingAccount= '" + EscapeLiteral(tradeEntity.TradingAccount) + "' AND Exchange = '" + EscapeLiteral(tradeEntity.Exchange) + "' AND NetPositionType = '" + EscapeLiteral(NetPosType) + "'";
                    tablePartial[0] = GetRow(reportName, KeyStr, _dbHelper);
                }

                catch
                { throw; }
                return tablePartial[0];

            }
            catch (Exception err)
            {
                ErrorLogger.Errorlog("(TradesDAL)UpdatePartialProductConversion :" + err.Message + "::: ReportName: " + reportName);
                throw err;
            }
        }

        /// <summary>
        /// Updates one side of a net-position row from the M2M figures, chosen by BuySellIndicator,
        /// along with OpenQuantity and NetQty. It returns GetRow's result for the row afterwards.
        /// </summary>
        public object UpdatePartialTradeModification(TradesEntity tradeEntity, string reportName, string NetPosType)
        {
            object[] tablePartial = new object[1];

            try
            {

                string query = "";
                // Only "B", compared case-sensitively, takes the buy side. Any other value,
                // including "b" or "S", takes the sell side, and a null indicator throws.
                if (tradeEntity.BuySellIndicator.Equals("B"))
                {

                    query = "UPDATE NetPosition SET BuyQty = @BuyQty, BuyVal= @BuyVal" +
                             " , OpenQuantity= @OpenQuantity, NetQty= @NetQty WHERE ClientCode =@ClientCode" +

                             " AND Scrip = @Scrip AND TradingAccount= @TradingAccount AND Exchange = @Exchange" +
                             " AND NetPositionType = @NetPositionType";
                    // OpenQuantity gets the same quantity as the side being updated. M2MBuyQty
                    // "12" sets both BuyQty and OpenQuantity to 12, and BuyVal is BuyValue times
                    // contract size.
                    _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradeEntity.M2MBuyQty));
                    _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradeEntity.BuyValue) * Convert.ToDouble(tradeEntity.ContractSize));
                    _dbHelper.AddParameter("@OpenQuantity", tradeEntity.M2MBuyQty);
                }
                else
                {
                    query = "UPDATE NetPosition SET SellQty = @SellQty, SellVal= @SellVal" +
                              ", OpenQuantity= @OpenQuantity, NetQty= @NetQty WHERE ClientCode =@ClientCode" +

                           " AND Scrip = @Scrip AND TradingAccount= @TradingAccount AND Exchange = @Exchange" +
                           " AND NetPositionType = @NetPositionType";
                    // The sell side mirrors the buy side: SellQty and OpenQuantity come from
                    // M2MSellQty, and SellVal is SellValue times ContractSize.
                    _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradeEntity.M2MSellQty));
                    _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradeEntity.SellValue) * Convert.ToDouble(tradeEntity.ContractSize));
                    _dbHelper.AddParameter("@OpenQuantity", tradeEntity.M2MSellQty);
                }
                // NetQty comes from M2MOpenQty for either side. It and the key parameters are
                // staged once after the branch, since both statements use them.
                _dbHelper.AddParameter("@NetQty", tradeEntity.M2MOpenQty);
                _dbHelper.AddParameter("@ClientCode", tradeEntity.ClientCode);
                _dbHelper.AddParameter("@Scrip", tradeEntity.Scrip);
                _dbHelper.AddParameter("@TradingAccount", tradeEntity.TradingAccount);
                _dbHelper.AddParameter("@Exchange", tradeEntity.Exchange);
                _dbHelper.AddParameter("@NetPositionType", NetPosType);

                try
                {
                    // The UPDATE runs first, so GetRow below reads the changed row through the
                    // same five-column key.
                    _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);

                    string KeyStr = EscapeLiteral(tradeEntity.ClientCode) + "' AND Scrip = '" + EscapeLiteral(tradeEntity.Scrip) + "' AND TradingAccount= '" + EscapeLiteral(tradeEntity.TradingAccount) + "' AND Exchange = '" + EscapeLiteral(tradeEntity.Exchange) +
                           "' AND NetPositionType = '" + EscapeLiteral(NetPosType) + "'";

                    tablePartial[0] = GetRow(reportName, KeyStr, _dbHelper);
                }

                catch
                { throw; }
                return tablePartial[0];

            }
            catch (Exception err)
            {
                ErrorLogger.Errorlog("(TradesDAL)UpdatePartialTradeModification :" + err.Message + "::: ReportName: " + reportName);
                throw err;
            }
        }
        /// <summary>
        /// This method is used to Get the Order Count from OrderHistory
        /// </summary>
        public int GetOrderCount(string OREOrderID)
        {

            // COUNT yields 0 when no OrderHistory row has the given OrderId, so a result of 0
            // means no history exists for that order.
            int count = 0;
            string selectQuery = "SELECT Count(OrderID) FROM OrderHistory WHERE OrderId = @OrderId";
            try
            {
                _dbHelper.AddParameter("@OrderId", OREOrderID);
                count = Convert.ToInt32(_dbHelper.ExecuteScalar(selectQuery, ConnectionState.KeepOpen));
            }
            catch (Exception err)
            {
                ErrorLogger.Errorlog("(TradesDAL)GetOrderCount :" + err.Message + "::: OREOrderID: " + OREOrderID);
                // The exception is logged with the order ID and then rethrown unchanged.
                throw;
            }
            return count;
        }

        /// <summary>
        /// This method is used to Compute using Filters.
        /// </summary>
        public DataSet Compute(string TableName, string filterExpression)
        {

            try
            {
                // The table name and filter go to usp_GetOrderTradeDetails as plain parameters;
                // how they are applied is left to that procedure.
                _dbHelper.AddParameterFP("@TableName", TableName);
                _dbHelper.AddParameterFP("@Filter", filterExpression);
                DataSet compute = new DataSet();
                compute = _dbHelper.ExecuteDataSet("usp_GetOrderTradeDetails", CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLOrder");

                // A null result from the helper gives null; otherwise the DataSet is returned as
                // it came back.
                if (compute != null)
                {
                    return compute;
                }
                return null;
            }
            catch (Exception err)
            {
                ErrorLogger.Errorlog("(TradesDAL)Compute :" + err.Message + "::: TableName: " + TableName);
                throw err;
            }
        }

        /// <summary>
        /// This method is used to Update client Margin
        /// </summary>
        public object UpdateClientMargin(TradesEntity tradesEntity)
        {
            object table = null;
            try
            {
                // Overwrites the margin figures of the CLIENTMARGIN rows for one client code and
                // segment account. Only BPL is converted, with empty giving 0; every other value
                // is passed as the entity holds it.
                string updateQuery = "UPDATE CLIENTMARGIN SET CashDeposited = @CashDeposited,\r\n                    CashUsed = @CashUsed, GrossAllocatedExposure = @GrossAllocatedExposure,\r\n                    GrossUsedExposure = @GrossUsedExposure, NetAllocatedExposure = @NetAllocatedExposure,\r\n                    NetUsedExposure = @NetUsedExposure, LedgerBalance = @LedgerBalance,\r\n                    Collateral = @Collateral, CreditForSale = @CreditForSale, IntradayFundTransfers = @IntradayFundTransfers,\r\n                    EFFECTIVELEDGERBALANCE = @EFFECTIVELEDGERBALANCE,HighestMarginUsed = @HighestMarginUsed,BPL = @BPL\r\n                    WHERE ClientCode = @ClientCode and segmentAccount = @Segment";

                _dbHelper.AddParameter("@CashDeposited", tradesEntity.CashDeposited);
                _dbHelper.AddParameter("@CashUsed", tradesEntity.CashUsed);
                _dbHelper.AddParameter("@GrossAllocatedExposure", tradesEntity.GrossAllocatedExposure);
                _dbHelper.AddParameter("@GrossUsedExposure", tradesEntity.GrossUsedExposure);
                _dbHelper.AddParameter("@NetAllocatedExposure", tradesEntity.NetAllocatedExposure);
                _dbHelper.AddParameter("@NetUsedExposure", tradesEntity.NetUsedExposure);
                _dbHelper.AddParameter("@LedgerBalance", tradesEntity.ledgerBalance);
                _dbHelper.AddParameter("@Collateral", tradesEntity.fundsAgainstCollateral);
                _dbHelper.AddParameter("@CreditForSale", tradesEntity.creditforsale);
                _dbHelper.AddParameter("@IntradayFundTransfers", tradesEntity.intradayFundTransfer);
                _dbHelper.AddParameter("@ClientCode", tradesEntity.ClientCode);
                _dbHelper.AddParameter("@Segment", tradesEntity.Segment);
                _dbHelper.AddParameter("@EFFECTIVELEDGERBALANCE", tradesEntity.EffectiveLedgerBalence);
                _dbHelper.AddParameter("@HighestMarginUsed", tradesEntity.HighestMarginUsed);
                _dbHelper.AddParameter("@BPL", (string.IsNullOrEmpty(tradesEntity.BPL) ? 0 : Convert.ToDouble(tradesEntity.BPL)));
                _dbHelper.ExecuteNonQuery(updateQuery, ConnectionState.KeepOpen);

                // The row is read after the update. The key is the bare ClientCode followed by the
                // segment condition: C1 and EQ give C1' and segmentAccount ='EQ
                table = GetRow("CLIENTMARGIN", tradesEntity.ClientCode + "' and segmentAccount ='" + tradesEntity.Segment, _dbHelper);

                return table;
            }
            catch (Exception err)
            {
                // Failures return null rather than throwing, so a null result can mean either a
                // failed update or a null from GetRow.
                ErrorLogger.Errorlog("(TradesDAL)UpdateClientMargin :" + err.Message);
                return null;
            }

        }

        /// <summary>
        /// Inserts one trade through usp_InsertTradeOrder. It returns the rows of the first result
        /// table whose ProductType equals the entity's TradingAccount. When no rows come back, or
        /// on any failure, it returns null, and failures are only logged.
        /// </summary>
        public object InsertTradeInfo(TradesEntity tradesEntity)
        {
            object table = null;
            try
            {
                string strPrice = "";
                _dbHelper.AddParameterFP("@ExchangeTradeID", tradesEntity.ExchangeTradeID);
                _dbHelper.AddParameterFP("@ExchangeOrderNo", tradesEntity.ExchangeOrderId);
                _dbHelper.AddParameterFP("@Exchange", tradesEntity.Exchange); 
                _dbHelper.AddParameterFP("@Group", tradesEntity.Group);
                _dbHelper.AddParameterFP("@BuySellIndicator", tradesEntity.BuySellIndicator);
                _dbHelper.AddParameterFP("@Scrip", tradesEntity.Scrip);
                _dbHelper.AddParameterFP("@Quantity", Convert.ToInt32(tradesEntity.Quantity));
                // MARKET in any letter case becomes "0.0". For the three listed exchanges, the
                // numeric price is formatted with four decimals, so "74.5" becomes "74.5000".
                // Every other price is passed as given. The MARKET check runs first, so a market
                // price on those exchanges still sends "0.0".
                if (!String.IsNullOrEmpty(tradesEntity.Price) && tradesEntity.Price.ToUpper() == "MARKET")
                {
                    strPrice = "0.0";
                }
                else if (tradesEntity.Exchange == "MCXSX" || tradesEntity.Exchange == "CDNSE" || tradesEntity.Exchange == "CDBSE")
                {
                    strPrice = String.Format("{0:F4}", Convert.ToDouble(tradesEntity.Price));
                }
                else
                {
                    strPrice = tradesEntity.Price;
                }
                _dbHelper.AddParameterFP("@Price", strPrice);
                _dbHelper.AddParameterFP("@Amount", Convert.ToDouble(tradesEntity.Amount));
                // The trade date is trimmed and converted day-first on its own, while the trade
                // time goes in as a separate parameter.
                _dbHelper.AddParameterFP("@ExchangeTradeDate", ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(tradesEntity.ExchangeTradeDate.ToString().Trim()));

                _dbHelper.AddParameterFP("@ExchangeTradeTime", tradesEntity.ExchangeTradeTime);
                // @BrokerTranID is filled from OREOrderID, and @PQFactor further down takes
                // ContractSize as given.
                _dbHelper.AddParameterFP("@BrokerTranID", tradesEntity.OREOrderID);
                _dbHelper.AddParameterFP("@ClientCode", tradesEntity.ClientCode);
                _dbHelper.AddParameterFP("@TradingAccount", tradesEntity.TradingAccount);
                _dbHelper.AddParameterFP("@OrderPlacedBy", tradesEntity.OrderPlacedBy);
                _dbHelper.AddParameterFP("@Currency", tradesEntity.Currency);
                _dbHelper.AddParameterFP("@OrderType", tradesEntity.OrderType);
                _dbHelper.AddParameterFP("@ProductType", tradesEntity.ProductType);
                _dbHelper.AddParameterFP("@Expirydate", tradesEntity.ExpiryDate);
                _dbHelper.AddParameterFP("@TradeType", tradesEntity.TradeType);
                _dbHelper.AddParameterFP("@SymbolScripID", tradesEntity.SymbolScripID);
                _dbHelper.AddParameterFP("@InstrumentType", tradesEntity.InstrumentType);
                _dbHelper.AddParameterFP("@InstrumentName", tradesEntity.InstrumentName);
                _dbHelper.AddParameterFP("@ScripCode", tradesEntity.ScripCode);
                _dbHelper.AddParameterFP("@OptionType", tradesEntity.OptionType);
                _dbHelper.AddParameterFP("@ScripName", tradesEntity.ScripName);
                _dbHelper.AddParameterFP("@Series", tradesEntity.Series);
                // An empty StrikePrice sends 0, and null or empty remarks send an empty string.
                _dbHelper.AddParameterFP("@StrikePrice", (string.IsNullOrEmpty(tradesEntity.StrikePrice) ? 0 : Convert.ToDouble(tradesEntity.StrikePrice)));
                _dbHelper.AddParameterFP("@DFCScripCode", tradesEntity.DFCScripCode);
                _dbHelper.AddParameterFP("@PQFactor", tradesEntity.ContractSize);
                _dbHelper.AddParameterFP("@AccRefCode", tradesEntity.AccRefCode);
                _dbHelper.AddParameterFP("@Remarks", string.IsNullOrEmpty(tradesEntity.UserRemarks) ? string.Empty: tradesEntity.UserRemarks);

                DataSet ds = new DataSet();
                ds = _dbHelper.ExecuteDataSet("usp_InsertTradeOrder", CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLTradeOrder");
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                {
                    // DataTable.Select returns a DataRow array, with the TradingAccount value
                    // quoted inside the filter expression. If no row matches, the result is an
                    // empty array rather than null.
                    table = ds.Tables[0].Select("ProductType = '" + tradesEntity.TradingAccount + "'");
                }
            }
            catch (Exception err)
            {
                ErrorLogger.Errorlog("(TradesDAL)InsertTradeInfo :" + err.Message);
            }
            return table;
        }
        public void InsertIndicesDetails(List<string> Indices)
        {
            try
            {
                string query = "Insert Into IndexMapping (Exchange,Token,DisplayIndex,TradingIndex) values(@Exchange,@Token,@DisplayIndex,@TradingIndex)";
                foreach (string indexEntry in Indices)
                {
                    // Each entry is split on commas. Fields 0 to 3 fill Exchange, Token,
                    // DisplayIndex and TradingIndex, and any extra fields are ignored. "E,101,idx
                    // one,IDX1" inserts E, 101, "IDX ONE" and IDX1.
                    string[] fields = indexEntry.Split(',');
                    // Entries with fewer than four fields are logged and skipped, and the loop
                    // moves on.
                    if (fields.Length < 4)
                    {
                        ErrorLogger.Errorlog("(TradesDAL)InsertIndicesDetails : entry skipped: " + indexEntry);
                        continue;
                    }
                    _dbHelper.AddParameter("@Exchange", fields[0]);
                    _dbHelper.AddParameter("@Token", fields[1]);
                    _dbHelper.AddParameter("@DisplayIndex", fields[2].ToUpper());
                    _dbHelper.AddParameter("@TradingIndex", fields[3]);
                    // Each entry runs as its own INSERT. A failure stops the loop at that entry,
                    // rows inserted earlier remain, and the error is logged, not rethrown.
                    _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);

                }           
            }
            catch (Exception err)
            {
                ErrorLogger.Errorlog("(TradesDAL)InsertIndicesDetails :" + err.Message);
            }
        }

        public void UpdateDBAfterTradeDownload(string ClientCode)
        {
            try
            {
                // Runs Usp_UpdateDBAfterTradeDownload for one client through the ExecuteNonQuery
                // overload that takes a CommandType and no ConnectionState. Failures are only
                // logged.
                _dbHelper.AddParameterFP("@ClientCode", ClientCode);
                _dbHelper.ExecuteNonQuery("Usp_UpdateDBAfterTradeDownload", CommandType.StoredProcedure);
            }
            catch (Exception err)
            {
                ErrorLogger.Errorlog("(TradesDAL)Usp_UpdateDBAfterTradeDownload :" + err.Message);
            }

        }

        public void InsertIndicesDetailsInScripMaster()
        {
            try
            {
                // The procedure receives the fixed exchange value "ALL"; failures are only logged.
                _dbHelper.AddParameterFP("@Exchange", "ALL");
                _dbHelper.ExecuteNonQuery("Usp_InsertIndexScripInScripMaster", CommandType.StoredProcedure);
            }
            catch (Exception err)
            {
                ErrorLogger.Errorlog("(TradesDAL)Usp_InsertIndexScripInScripMaster :" + err.Message);
            }

        }

        public void DeleteSpreadContractFromScripMaster()
        {
            try
            {
                // Runs the procedure with no parameters; failures are only logged.
                _dbHelper.ExecuteNonQuery("Usp_DeleteSpreadContractFromScripMaster", CommandType.StoredProcedure);
            }
            catch (Exception err)
            {
                ErrorLogger.Errorlog("(TradesDAL)Usp_DeleteSpreadContractFromScripMaster :" + err.Message);
            }

        }
        public void ReplaceDashFromScripMaster()
        {
            try
            {
                // Runs Usp_ReplaceDasFromScripMaster with no parameters; failures are only logged.
                _dbHelper.ExecuteNonQuery("Usp_ReplaceDasFromScripMaster", CommandType.StoredProcedure);
            }
            catch (Exception err)
            {
                ErrorLogger.Errorlog("(TradesDAL)Usp_ReplaceDasFromNSEBSEOFSNSE :" + err.Message);
            }
           
        }

        public void TruncateIndicesDetails()
        {
            string strQuery = string.Empty;
            try
            {
                // Truncation removes every IndexMapping row for all exchanges, whereas
                // DeleteIndicesDetails removes only one exchange's rows.
                strQuery = "Truncate table IndexMapping";
                _dbHelper.ExecuteNonQuery(strQuery, ConnectionState.KeepOpen);
            }
            catch (Exception err)
            {
                ErrorLogger.Errorlog("(TradesDAL)TruncateIndicesDetails :" + err.Message);
            }
        }

        public void DeleteIndicesDetails(string exchange)
        {
            string strQuery = string.Empty;
            try
            {
                // Only rows whose Exchange equals the given value are removed; failures are
                // logged, not rethrown.
                strQuery = "Delete from IndexMapping where Exchange = @Exchange";
                _dbHelper.AddParameter("@Exchange", exchange);
                _dbHelper.ExecuteNonQuery(strQuery, ConnectionState.KeepOpen);
            }
            catch (Exception err)
            {
                ErrorLogger.Errorlog("(TradesDAL)DeleteIndicesDetails :" + err.Message);
            }
        }

        public void DeleteOthersExchangeDataFromIndicesDetails(string exchangeList)
        {
            string strQuery = string.Empty;
            try
            {
                // exchangeList is placed inside NOT IN exactly as written, so it must already be a
                // comma-separated list of quoted values. Passing 'E1','E2' keeps those two
                // exchanges' rows and deletes all others.
                strQuery = "Delete from IndexMapping where Exchange not in (" + exchangeList + ")";
                _dbHelper.ExecuteNonQuery(strQuery, ConnectionState.KeepOpen);
            }
            catch (Exception err)
            {
                ErrorLogger.Errorlog("(TradesDAL)DeleteOthersExchangeDataFromIndicesDetails :" + err.Message);
            }
        }

        #endregion

    }
}
