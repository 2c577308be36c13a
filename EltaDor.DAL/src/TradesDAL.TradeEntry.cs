/*
 * Records one trade by handing every field of a trade entity to the usp_CreateTradeEntry stored
 * procedure, then returns the first row of each of up to nine result tables. Each value is added
 * as a parameter on the class's _dbHelper field. ExecuteDataSet then runs the procedure with those
 * parameters against the "SQLTradeOrder" connection. Prices on three named exchanges are formatted
 * to four decimals and all others to two. Any exception is logged and makes the method return null
 * instead of the array.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using System.Data.SqlClient;

namespace EltaDor.DAL
{
    public partial class TradesDAL : IDisposable
    {
        /// <summary>
        /// Returns a nine-element array in which slot i holds the first DataRow of result table i,
        /// or null when that table is missing or has no rows. The whole result is null when any
        /// conversion, date parse or database call throws.
        /// </summary>
        public object[] CreateTradeEntry(TradesEntity tradesEntity)
        {
            try
            {

                // The length 9 fixes how many result tables are read, so any table after index 8
                // is ignored.
                object[] objTempArry = new object[9];
                string strPrice = string.Empty;
                _dbHelper.AddParameterFP("@ClientCode", tradesEntity.ClientCode);
                _dbHelper.AddParameterFP("@OrderPlacedBy", tradesEntity.OrderPlacedBy);
                _dbHelper.AddParameterFP("@ExchangeTradeID", tradesEntity.ExchangeTradeID);
                _dbHelper.AddParameterFP("@ExchangeOrderNo", tradesEntity.ExchangeOrderId);
                _dbHelper.AddParameterFP("@OrderID", tradesEntity.OREOrderID);
                _dbHelper.AddParameterFP("@Exchange", tradesEntity.Exchange);
                _dbHelper.AddParameterFP("@BuySellIndicator", tradesEntity.BuySellIndicator);
                _dbHelper.AddParameterFP("@TradingAccount", tradesEntity.TradingAccount);
                _dbHelper.AddParameterFP("@Group", tradesEntity.Group);
                _dbHelper.AddParameterFP("@Scrip", tradesEntity.Scrip);
                _dbHelper.AddParameterFP("@PQFactor", tradesEntity.ContractSize);
                _dbHelper.AddParameterFP("@Quantity", tradesEntity.Quantity);
                // The exchange test is exact and case-sensitive. For example, a price of 74.5
                // becomes "74.5000" on CDNSE and "74.50" on any other exchange. The formatted
                // string, not a number, is passed as @Price.
                if (tradesEntity.Exchange == "MCXSX" || tradesEntity.Exchange == "CDNSE" || tradesEntity.Exchange == "CDBSE")
                {
                    strPrice = string.Format("{0:F4}", Convert.ToDouble(tradesEntity.Price));
                }
                else
                {
                    strPrice = string.Format("{0:F2}", Convert.ToDouble(tradesEntity.Price));
                }
                _dbHelper.AddParameterFP("@Price", strPrice);
                _dbHelper.AddParameterFP("@Amount", Convert.ToDouble(tradesEntity.Amount));
                // The trade date is trimmed and converted from day-month-year text. The same
                // conversion also feeds @LastUpdatedDate below, so both parameters carry the trade
                // date.
                _dbHelper.AddParameterFP("@ExchangeTradeDate", ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(tradesEntity.ExchangeTradeDate.ToString().Trim()));
                _dbHelper.AddParameterFP("@ExchangeTradeTime", ConversionUtility.ConvertTimeInProperFormat(tradesEntity.ExchangeTradeTime.ToString()));

                _dbHelper.AddParameterFP("@OrderType", tradesEntity.OrderType);
                _dbHelper.AddParameterFP("@ProductType", tradesEntity.ProductType);
                _dbHelper.AddParameterFP("@TradeType", tradesEntity.TradeType);
                _dbHelper.AddParameterFP("@Remarks", tradesEntity.UserRemarks);
                _dbHelper.AddParameterFP("@AccRefCode", tradesEntity.AccRefCode);
                _dbHelper.AddParameterFP("@RemainingQty", tradesEntity.RemainingQty);
                // A null or empty TradedQuantity is sent as 0. Non-numeric text throws a
                // FormatException, which reaches the catch and makes the method return null.
                _dbHelper.AddParameterFP("@TotalExecutedQuantity", string.IsNullOrEmpty(tradesEntity.TradedQuantity) ? 0 : Convert.ToInt32(tradesEntity.TradedQuantity));
                _dbHelper.AddParameterFP("@AvgTradePrice", tradesEntity.TradePrice);
                _dbHelper.AddParameterFP("@BuyQty", tradesEntity.M2MBuyQty);
                _dbHelper.AddParameterFP("@BuyAvg", Convert.ToDouble(tradesEntity.M2MBuyPrice));
                _dbHelper.AddParameterFP("@SellQty", tradesEntity.M2MSellQty);
                _dbHelper.AddParameterFP("@SellAvg", Convert.ToDouble(tradesEntity.M2MSellPrice));
                _dbHelper.AddParameterFP("@OpenPosition", tradesEntity.M2MBuySellInd);
                _dbHelper.AddParameterFP("@OpenQuantity", tradesEntity.M2MOpenQty);
                _dbHelper.AddParameterFP("@OpenPrice", Convert.ToDouble(tradesEntity.M2MOpenPrice));
                _dbHelper.AddParameterFP("@M2M", tradesEntity.M2M);
                _dbHelper.AddParameterFP("@BPL", tradesEntity.BPL);
                _dbHelper.AddParameterFP("@LastUpdatedDate", ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(tradesEntity.ExchangeTradeDate.ToString().Trim()));
                // Receives the raw ExchangeTradeTime value, not the reformatted one passed as
                // @ExchangeTradeTime.
                _dbHelper.AddParameterFP("@LastUpdatedTime", tradesEntity.ExchangeTradeTime);

                _dbHelper.AddParameterFP("@BEPrice", tradesEntity.BEPrice);
                _dbHelper.AddParameterFP("@DailyBuyQty", tradesEntity.DailyBuyQty);
                _dbHelper.AddParameterFP("@DailySellQty", tradesEntity.DailySellQty);
                _dbHelper.AddParameterFP("@DailyBuyAvg", tradesEntity.DailyBuyPrice);
                _dbHelper.AddParameterFP("@DailySellAvg", tradesEntity.DailySellPrice);
                _dbHelper.AddParameterFP("@DailyOpenPosition", tradesEntity.DailyBuySellind);
                _dbHelper.AddParameterFP("@DailyOpenQuantity", tradesEntity.DailyOpenQty);
                _dbHelper.AddParameterFP("@DailyOpenPrice", tradesEntity.DailyOpenPrice);
                _dbHelper.AddParameterFP("@DailyM2M", tradesEntity.DailyM2MValue);
                _dbHelper.AddParameterFP("@DailyBPL", tradesEntity.DailyBPL);
                _dbHelper.AddParameterFP("@DailyBEPrice", tradesEntity.DailyBEPrice);
                _dbHelper.AddParameterFP("@CPBrokerId", tradesEntity.CPBrokerID);
                _dbHelper.AddParameterFP("@OpenReport", tradesEntity.OpenReport);

                DataSet localDtSet = new DataSet();
                // Runs the procedure with every parameter added above. A null result skips the row
                // extraction, so the caller gets an array of nine nulls.
                localDtSet = _dbHelper.ExecuteDataSet("usp_CreateTradeEntry", CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLTradeOrder");

                if (localDtSet != null)
                {
                    // Each check tests both the table count and the row count before indexing, so
                    // a short or empty result never throws here. For example, three returned
                    // tables with the second one empty fill slots 0 and 2 and leave slot 1 and
                    // slots 3 through 8 null. Only the first row of each table is kept.
                    if (localDtSet.Tables.Count > 0 && localDtSet.Tables[0].Rows.Count > 0)
                    {
                        objTempArry[0] = localDtSet.Tables[0].Rows[0];
                    }
                    if (localDtSet.Tables.Count > 1 && localDtSet.Tables[1].Rows.Count > 0)
                    {
                        objTempArry[1] = localDtSet.Tables[1].Rows[0];
                    }
                    if (localDtSet.Tables.Count > 2 && localDtSet.Tables[2].Rows.Count > 0)
                    {
                        objTempArry[2] = localDtSet.Tables[2].Rows[0];
                    }
                    if (localDtSet.Tables.Count > 3 && localDtSet.Tables[3].Rows.Count > 0)
                    {
                        objTempArry[3] = localDtSet.Tables[3].Rows[0];
                    }
                    if (localDtSet.Tables.Count > 4 && localDtSet.Tables[4].Rows.Count > 0)
                    {
                        objTempArry[4] = localDtSet.Tables[4].Rows[0];
                    }
                    if (localDtSet.Tables.Count > 5 && localDtSet.Tables[5].Rows.Count > 0)
                    {
                        objTempArry[5] = localDtSet.Tables[5].Rows[0];
                    }
                    if (localDtSet.Tables.Count > 6 && localDtSet.Tables[6].Rows.Count > 0)
                    {
                        objTempArry[6] = localDtSet.Tables[6].Rows[0];
                    }
                    if (localDtSet.Tables.Count > 7 && localDtSet.Tables[7].Rows.Count > 0)
                    {
                        objTempArry[7] = localDtSet.Tables[7].Rows[0];
                    }
                    if (localDtSet.Tables.Count > 8 && localDtSet.Tables[8].Rows.Count > 0)
                    {
                        objTempArry[8] = localDtSet.Tables[8].Rows[0];
                    }
                }
                // Callers must test each slot for null and cast it to DataRow before reading
                // columns.
                return objTempArry;

            }

            catch (Exception generalEx)
            {
                // Only the exception message, prefixed with the class and method name, is logged.
                // Returning null lets callers tell a failure apart from a run that produced no
                // rows, which yields an array of nulls.
                ErrorLogger.Errorlog("(TradesDAL)CreateTradeEntry :" + generalEx.Message);
                return null;
            }
        }
    }
}
