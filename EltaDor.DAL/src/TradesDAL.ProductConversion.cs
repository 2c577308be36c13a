/*
 * Writes one trade's product-type conversion into the NetPosition table. A lookup by client,
 * scrip, trading account, position type and exchange finds any existing row, and that row's id
 * decides between an UPDATE built as text and an insert through the usp_Trade_InsertNetPosition
 * stored procedure. Parameters for each command are queued on the class's _dbHelper before the
 * command runs: AddParameter for the inline SQL and AddParameterFP for the procedure. The values
 * written depend on three choices: the buy/sell indicator, the exchange group, and whether
 * NetPositionType is DAILY (Daily* fields) or anything else (M2M* and Expiry* fields).
 */
using System;
using System.Data;
using System.Data.Odbc;

//App Ref
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using System.Data.Common;

namespace EltaDor.DAL
{
    public partial class TradesDAL: IDisposable
    {

        /// <summary>
        /// Records the net position touched by a product-type conversion. If a matching row exists
        /// it is updated; otherwise a new row is inserted through a stored procedure.
        /// NetPositionType is compared case-insensitively against "DAILY", and any other value
        /// takes the expiry-wise (M2M) branches. Returns true only when the insert path was taken
        /// and the insert succeeded.
        /// </summary>
        public bool UpdateNetPositionForProductConversion(TradesEntity tradesEntity, string NetPositionType)
        {
            // Holds the value that goes into the Series column, and only on the insert path. For
            // futures and options it is the expiry date reformatted; for anything else it is the
            // entity's own Series.
            string expDate = "";
            string odType = "";
            // Stays false on the update path. On the insert path it ends up as the procedure's
            // success flag, so it is what the method returns.
            bool isNew = false;
            // Declared outside the try so the finally block can still close the reader if a read
            // or conversion throws while it is open.
            DbDataReader reader = null;
            try
            {
                // A prefix test on InstrumentType: anything starting with F or O counts as a
                // future or option. A null InstrumentType throws here, which the outer catch logs
                // and rethrows.
                if (tradesEntity.InstrumentType.StartsWith("F") || (tradesEntity.InstrumentType.StartsWith("O")))
                {
                    // The "ddMMMyyyy" format gives a two-digit day, the current culture's
                    // abbreviated month name and a four-digit year, and the result is upper-cased.
                    // An ExpiryDate that Convert.ToDateTime cannot parse throws and aborts the
                    // whole call.
                    expDate = Convert.ToDateTime(tradesEntity.ExpiryDate).ToString("ddMMMyyyy").ToUpper();

                }
                else
                {
                    // Non-derivative instruments carry their series text straight into the Series
                    // column unchanged.
                    expDate = tradesEntity.Series;

                }
                // Only instruments whose type starts with O get an option type. Every other
                // instrument inserts an empty string for @OptionType.
                if (tradesEntity.InstrumentType.StartsWith("O"))
                {
                    odType = tradesEntity.OptionType;
                }


                string strSQL = string.Empty;

                // ToUpper makes the DAILY test case-insensitive; every later branch repeats the
                // same comparison. A null NetPositionType throws at this point.
                if (NetPositionType.ToUpper().Equals("DAILY"))
                {
                    // Looks for the single position row keyed on client code, scrip, trading
                    // account, position type and exchange. Only these five parameters are bound
                    // before the reader runs.
                    strSQL = "SELECT NetPositionId, BuyVal, SellVal, BuyQty, SellQty, SellAvg, BuyAvg, BPL " +
                        " FROM NetPosition WHERE ClientCode = @ClientCode AND \r\n                    " +
                        "Scrip = @Scrip AND TradingAccount = @TradingAccount AND NetPositionType = @NetPositionType" +
                        " AND Exchange = @Exchange ";
                }
                else
                {
                    strSQL = "SELECT NetPositionId, BuyVal, SellVal, BuyQty, SellQty, SellAvg, BuyAvg, BPL " +
                       " FROM NetPosition WHERE ClientCode = @ClientCode AND \r\n                    " +
                       "Scrip = @Scrip AND TradingAccount = @TradingAccount AND NetPositionType = @NetPositionType" +
                       " AND Exchange = @Exchange ";
                }

                // The parameter names must match the @ placeholders in strSQL exactly, because the
                // helper binds them by name.
                _dbHelper.AddParameter("@ClientCode", tradesEntity.ClientCode);
                _dbHelper.AddParameter("@Scrip", tradesEntity.Scrip);
                _dbHelper.AddParameter("@TradingAccount", tradesEntity.TradingAccount);
                _dbHelper.AddParameter("@NetPositionType", NetPositionType);
                _dbHelper.AddParameter("@Exchange", tradesEntity.Exchange);
                // The returned reader keeps the lookup open until it is closed below, so the write
                // commands are issued only after that close.
                reader = _dbHelper.ExecuteReader(strSQL);
                // These locals start at zero, so a missing row leaves netPositionID at 0. That
                // zero is what sends execution to the insert branch.
                int netPositionID = 0;
                double buyVal = 0;
                double sellVal = 0;
                double sellAvg = 0;
                double buyAvg = 0;
                long buyQty = 0;
                long sellQty = 0;
                // If several rows match, each Read overwrites the locals, and the last row
                // returned supplies the id and totals used below.
                while (reader.Read())
                {
                    // Every column falls back to 0 when it is DBNull. A row whose NetPositionId is
                    // NULL is therefore treated the same as no row and leads to an insert.
                    netPositionID = (reader["NetPositionId"] != DBNull.Value) ? Convert.ToInt32(reader["NetPositionId"]) : 0;
                    buyVal = (reader["BuyVal"] != DBNull.Value) ? Convert.ToDouble(reader["BuyVal"]) : 0;
                    sellVal = (reader["SellVal"] != DBNull.Value) ? Convert.ToDouble(reader["SellVal"]) : 0;
                    // Quantities are read as Int64 because they are later multiplied by the
                    // contract size before being narrowed to Int32 for @BuyQty1 and @SellQty1.
                    buyQty = (reader["BuyQty"] != DBNull.Value) ? Convert.ToInt64(reader["BuyQty"]) : 0;
                    sellQty = (reader["SellQty"] != DBNull.Value) ? Convert.ToInt64(reader["SellQty"]) : 0;
                    sellAvg = (reader["SellAvg"] != DBNull.Value) ? Convert.ToDouble(reader["SellAvg"]) : 0;
                    buyAvg = (reader["BuyAvg"] != DBNull.Value) ? Convert.ToDouble(reader["BuyAvg"]) : 0;
                }
                // Closing the reader before the UPDATE or procedure call frees the command for
                // reuse. Setting it to null stops the finally block from closing it a second time.
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }

                // A positive id means a stored row exists, so its figures are rewritten in place.
                // Otherwise a new row is created in the else branch.
                if (netPositionID > 0)
                {
                    // The SET list is assembled from fragments. Each buy or sell fragment ends
                    // with a comma, so the common column list appended later continues it without
                    // a syntax gap.
                    strSQL = "UPDATE NetPosition SET ";
                    // Only "b", in any case, takes the buy side; every other indicator takes the
                    // sell branch below. A null BuySellIndicator throws here.
                    if (tradesEntity.BuySellIndicator.ToLower().Equals("b"))
                    {
                        // Commodity exchanges. Their daily incremental figures are scaled by
                        // ContractSize in the average's divisor.
                        if (tradesEntity.Exchange == "MCX" || tradesEntity.Exchange == "NCDEX" || tradesEntity.Exchange == "COMNSE")
                        {
                            if (NetPositionType.ToUpper() == "DAILY")
                            {
                                // An empty DailyBuyAmount means no daily totals were supplied. The
                                // trade's Quantity and Amount are then added onto the stored
                                // totals instead of replacing them.
                                if (string.IsNullOrEmpty(tradesEntity.DailyBuyAmount))
                                {
                                    // In this SET list the right-hand BuyVal refers to the stored
                                    // value before this statement. So the new average is the old
                                    // value plus this trade's amount, divided by the new total
                                    // quantity in contract units.
                                    strSQL = strSQL + "BuyQty = BuyQty + @BuyQty, BuyAvg = ((BuyVal + @BuyVal1) / (@BuyQty1)) , BuyVal = BuyVal + @BuyVal,";
                                    _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.Quantity));
                                    _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.Amount));
                                    _dbHelper.AddParameter("@BuyVal1", Convert.ToDouble(tradesEntity.Amount));
                                    // Rebuilds the new totals in memory from the values just read,
                                    // because the SQL divisor has to be passed in as a ready
                                    // parameter.
                                    buyQty = buyQty + Convert.ToInt32(tradesEntity.Quantity);
                                    buyVal = buyVal + Convert.ToDouble(tradesEntity.Amount);
                                    buyAvg = buyVal / buyQty / Convert.ToDouble(tradesEntity.ContractSize);
                                    // Worked example: stored BuyQty 10 and BuyVal 5000, trade
                                    // Quantity 5, Amount 2600, ContractSize 10. This gives buyQty
                                    // 15 and @BuyQty1 150, so BuyAvg becomes 7600 / 150, about
                                    // 50.67. A zero divisor would fail in the database.
                                    _dbHelper.AddParameter("@BuyQty1", Convert.ToInt32(buyQty * Convert.ToDouble(tradesEntity.ContractSize)));
                                }
                                else
                                {
                                    // When daily totals are supplied, they replace the stored buy
                                    // quantity, value and average outright rather than adding to
                                    // them.
                                    strSQL = strSQL + "BuyQty =@BuyQty, BuyVal =@BuyVal, BuyAvg = @BuyAvg ,";
                                    _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.DailyBuyQty));
                                    _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.DailyBuyAmount));
                                    _dbHelper.AddParameter("@BuyAvg", Convert.ToDouble(tradesEntity.DailyBuyPrice));
                                }
                            }
                            else
                            {
                                // Non-daily positions always overwrite the stored buy figures with
                                // the entity's M2M quantity and price.
                                strSQL = strSQL + "BuyQty =@BuyQty, BuyVal =@BuyVal, BuyAvg = @BuyAvg ,";
                                if (string.IsNullOrEmpty(tradesEntity.ExpiryBuyAmount))
                                {
                                    _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.M2MBuyQty));
                                    // Without an expiry amount, the value is quantity × price ×
                                    // contract size; for example, 3 × 100 × 10 gives 3000. An
                                    // empty or non-numeric ContractSize throws, because there is
                                    // no fallback in this branch.
                                    _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.M2MBuyQty) * Convert.ToDouble(tradesEntity.M2MBuyPrice) * Convert.ToDouble(tradesEntity.ContractSize));
                                    _dbHelper.AddParameter("@BuyAvg", Convert.ToDouble(tradesEntity.M2MBuyPrice));
                                }
                                else
                                {
                                    _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.M2MBuyQty));
                                    // A supplied ExpiryBuyAmount is stored as the value unchanged,
                                    // while quantity and average still come from the M2M fields.
                                    _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.ExpiryBuyAmount));
                                    _dbHelper.AddParameter("@BuyAvg", Convert.ToDouble(tradesEntity.M2MBuyPrice));
                                }

                            }
                        }
                        else if (tradesEntity.Exchange == "BSE" || tradesEntity.Exchange == "NSE" || tradesEntity.Exchange == "NSEL")
                        {
                            // Cash-market exchanges always overwrite the buy figures, and their
                            // value never involves a contract size.
                            strSQL = strSQL + "BuyQty =@BuyQty, BuyVal = @BuyVal, BuyAvg = @BuyAvg ,";
                            if (NetPositionType.ToUpper() == "DAILY")
                            {
                                _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.DailyBuyQty));
                                // The value is the daily quantity, narrowed to Int32, times the
                                // daily price; for example, 20 × 150.5 gives 3010.
                                _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(Convert.ToInt32(tradesEntity.DailyBuyQty) * Convert.ToDouble(tradesEntity.DailyBuyPrice)));
                                _dbHelper.AddParameter("@BuyAvg", Convert.ToDouble(tradesEntity.DailyBuyPrice));
                            }
                            else
                            {
                                // The same overwrite using the M2M quantity and price, for
                                // non-daily positions.
                                _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.M2MBuyQty));
                                _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(Convert.ToInt32(tradesEntity.M2MBuyQty) * Convert.ToDouble(tradesEntity.M2MBuyPrice)));
                                _dbHelper.AddParameter("@BuyAvg", Convert.ToDouble(tradesEntity.M2MBuyPrice));
                            }
                        }
                        else if (tradesEntity.Exchange == "FONSE" || tradesEntity.Exchange == "CDNSE" ||
                            tradesEntity.Exchange.ToString().Equals("CDBSE") ||
                            tradesEntity.Exchange == "MCXSX" || tradesEntity.Exchange == "FOBSE")
                        {
                            // Derivative and currency exchanges. Among them, CDNSE, CDBSE and
                            // MCXSX scale by ContractSize, while FONSE and FOBSE do not.
                            if (NetPositionType.ToUpper() == "DAILY")
                            {
                                if (string.IsNullOrEmpty(tradesEntity.DailyBuyAmount))
                                {
                                    // Same incremental update as the commodity branch. The only
                                    // difference is how the @BuyQty1 divisor is derived below.
                                    strSQL = strSQL + "BuyQty = BuyQty + @BuyQty, BuyAvg = ((BuyVal + @BuyVal1) / (@BuyQty1)) , BuyVal = BuyVal + @BuyVal,";
                                    _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.Quantity));
                                    _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.Amount));
                                    _dbHelper.AddParameter("@BuyVal1", Convert.ToDouble(tradesEntity.Amount));
                                    buyQty = buyQty + Convert.ToInt32(tradesEntity.Quantity);
                                    buyVal = buyVal + Convert.ToDouble(tradesEntity.Amount);
                                    // The in-memory average divides by contract units for the
                                    // currency exchanges, rounded to four places. For the others
                                    // it divides by plain quantity, rounded to two places.
                                    if (tradesEntity.Exchange.ToString().Equals("CDNSE") ||
                                        tradesEntity.Exchange.ToString().Equals("CDBSE") ||
                                        tradesEntity.Exchange.ToString().Equals("MCXSX"))
                                    {
                                        buyAvg = Math.Round(buyVal / (buyQty * Convert.ToDouble(tradesEntity.ContractSize)), 4);
                                    }
                                    else
                                    {
                                        buyAvg = Math.Round(buyVal / buyQty, 2);
                                    }

                                    // For currency exchanges the divisor is the total quantity in
                                    // contract units, so the stored BuyAvg is a per-unit price.
                                    if (tradesEntity.Exchange.ToString().Equals("CDNSE") ||
                                        tradesEntity.Exchange.ToString().Equals("CDBSE") ||
                                        tradesEntity.Exchange.ToString().Equals("MCXSX"))
                                    {
                                        try
                                        {
                                            // Example: total buyQty 4 with ContractSize 1000 binds
                                            // 4000. An empty or non-numeric ContractSize, or a
                                            // product beyond Int32, throws instead.
                                            _dbHelper.AddParameter("@BuyQty1", Convert.ToInt32(buyQty * Convert.ToDouble(tradesEntity.ContractSize)));
                                        }
                                        catch
                                        {
                                            // On any conversion failure the unscaled total
                                            // quantity is bound instead, so the average falls back
                                            // to value per lot.
                                            _dbHelper.AddParameter("@BuyQty1", buyQty);
                                        }
                                    }
                                    else
                                    {
                                        // FONSE and FOBSE divide by plain quantity. For example,
                                        // stored value 9000 plus Amount 3000 over quantity 40
                                        // gives an average of 300.
                                        _dbHelper.AddParameter("@BuyQty1", buyQty);
                                    }
                                }
                                else
                                {
                                    // Supplied daily totals replace the stored buy figures
                                    // outright, exactly as in the commodity branch.
                                    strSQL = strSQL + "BuyQty =@BuyQty, BuyVal =@BuyVal, BuyAvg = @BuyAvg ,";
                                    _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.DailyBuyQty));
                                    _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.DailyBuyAmount));
                                    _dbHelper.AddParameter("@BuyAvg", Convert.ToDouble(tradesEntity.DailyBuyPrice));
                                }
                            }
                            else
                            {
                                // The non-daily quantity is always M2MBuyQty; only the value's
                                // formula varies by exchange below.
                                strSQL = strSQL + "BuyQty =@BuyQty, BuyVal =@BuyVal, BuyAvg = @BuyAvg ,";
                                _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.M2MBuyQty));
                                if (tradesEntity.Exchange.ToString().Equals("CDNSE") ||
                                    tradesEntity.Exchange.ToString().Equals("CDBSE") ||
                                    tradesEntity.Exchange.ToString().Equals("MCXSX"))
                                {
                                    // For currency exchanges without an expiry amount, the value
                                    // is scaled by ContractSize, with an unscaled fallback if that
                                    // multiplication cannot be converted.
                                    if (string.IsNullOrEmpty(tradesEntity.ExpiryBuyAmount))
                                    {
                                        try
                                        {
                                            _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.M2MBuyQty) * Convert.ToDouble(tradesEntity.M2MBuyPrice) * Convert.ToDouble(tradesEntity.ContractSize));
                                        }
                                        catch
                                        {
                                            // The fallback is quantity × price alone; for example,
                                            // 5 × 82.5 gives 412.5.
                                            _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.M2MBuyQty) * Convert.ToDouble(tradesEntity.M2MBuyPrice));
                                        }
                                    }
                                    else
                                        _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.ExpiryBuyAmount));
                                }
                                else
                                {
                                    // FONSE and FOBSE never scale by contract size. A supplied
                                    // ExpiryBuyAmount still takes precedence over quantity ×
                                    // price.
                                    if (string.IsNullOrEmpty(tradesEntity.ExpiryBuyAmount))
                                    {
                                        _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.M2MBuyQty) * Convert.ToDouble(tradesEntity.M2MBuyPrice));
                                    }
                                    else
                                    {
                                        _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.ExpiryBuyAmount));
                                    }
                                }
                                // The average is the M2M price in every sub-branch, regardless of
                                // how the value was derived.
                                _dbHelper.AddParameter("@BuyAvg", Convert.ToDouble(tradesEntity.M2MBuyPrice));
                            }
                        }

                    }
                    else
                    {
                        // The sell side mirrors the buy side branch for branch, using the Sell,
                        // DailySell*, M2MSell* and ExpirySell* fields.
                        if (tradesEntity.Exchange == "MCX" || tradesEntity.Exchange == "NCDEX" || tradesEntity.Exchange == "COMNSE")
                        {
                            if (NetPositionType.ToUpper() == "DAILY")
                            {
                                // An empty DailySellAmount adds the trade's Quantity and Amount
                                // onto the stored sell totals.
                                if (string.IsNullOrEmpty(tradesEntity.DailySellAmount))
                                {
                                    // As on the buy side, the right-hand SellVal is the pre-update
                                    // value and @SellQty1 is the new total in contract units.
                                    strSQL = strSQL + "SellQty = SellQty + @SellQty, SellAvg = ((SellVal + @SellVal1) / (@SellQty1)) , SellVal = SellVal + @SellVal,";
                                    _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.Quantity));
                                    _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.Amount));
                                    _dbHelper.AddParameter("@SellVal1", Convert.ToDouble(tradesEntity.Amount));
                                    sellQty = sellQty + Convert.ToInt32(tradesEntity.Quantity);
                                    sellVal = sellVal + Convert.ToDouble(tradesEntity.Amount);
                                    sellAvg = sellVal / sellQty / Convert.ToDouble(tradesEntity.ContractSize);
                                    // Example: stored SellQty 8 and SellVal 4000, trade Quantity
                                    // 2, Amount 1100, ContractSize 5. This gives sellQty 10 and
                                    // @SellQty1 50, so SellAvg becomes 5100 / 50 = 102.
                                    _dbHelper.AddParameter("@SellQty1", Convert.ToInt32(sellQty * Convert.ToDouble(tradesEntity.ContractSize)));
                                }
                                else
                                {
                                    strSQL = strSQL + "SellQty =@SellQty, SellVal = @SellVal, SellAvg = @SellAvg ,";
                                    _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.DailySellQty));
                                    _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.DailySellAmount));
                                    _dbHelper.AddParameter("@SellAvg", Convert.ToDouble(tradesEntity.DailySellPrice));
                                }
                            }
                            else
                            {
                                // Non-daily commodity positions overwrite the sell figures, using
                                // the expiry amount when one is present.
                                strSQL = strSQL + "SellQty =@SellQty, SellVal = @SellVal, SellAvg = @SellAvg ,";
                                if (string.IsNullOrEmpty(tradesEntity.ExpirySellAmount))
                                {
                                    _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.M2MSellQty));
                                    // Without an expiry amount, the value is quantity × price ×
                                    // contract size, with no fallback if ContractSize does not
                                    // convert.
                                    _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.M2MSellQty) * Convert.ToDouble(tradesEntity.M2MSellPrice) * Convert.ToDouble(tradesEntity.ContractSize));
                                    _dbHelper.AddParameter("@SellAvg", Convert.ToDouble(tradesEntity.M2MSellPrice));
                                }
                                else
                                {
                                    _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.M2MSellQty));
                                    _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.ExpirySellAmount));
                                    _dbHelper.AddParameter("@SellAvg", Convert.ToDouble(tradesEntity.M2MSellPrice));
                                }

                            }
                        }
                        else if (tradesEntity.Exchange == "BSE" || tradesEntity.Exchange == "NSE" || tradesEntity.Exchange == "NSEL")
                        {
                            // Cash-market sell figures are overwritten with quantity × price and
                            // never touch the contract size.
                            strSQL = strSQL + "SellQty =@SellQty, SellVal = @SellVal, SellAvg = @SellAvg ,";
                            if (NetPositionType.ToUpper() == "DAILY")
                            {
                                _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.DailySellQty));
                                _dbHelper.AddParameter("@SellVal", Convert.ToDouble(Convert.ToInt32(tradesEntity.DailySellQty) * Convert.ToDouble(tradesEntity.DailySellPrice)));
                                _dbHelper.AddParameter("@SellAvg", Convert.ToDouble(tradesEntity.DailySellPrice));
                            }
                            else
                            {
                                _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.M2MSellQty));
                                _dbHelper.AddParameter("@SellVal", Convert.ToDouble(Convert.ToInt32(tradesEntity.M2MSellQty) * Convert.ToDouble(tradesEntity.M2MSellPrice)));
                                _dbHelper.AddParameter("@SellAvg", Convert.ToDouble(tradesEntity.M2MSellPrice));
                            }
                        }
                        else if (tradesEntity.Exchange == "FONSE" || tradesEntity.Exchange == "CDNSE" ||
                            tradesEntity.Exchange.ToString().Equals("CDBSE") ||
                            tradesEntity.Exchange == "MCXSX" || tradesEntity.Exchange == "FOBSE")
                        {
                            // Daily sell handling for derivative and currency exchanges follows
                            // the buy-side rules.
                            if (NetPositionType.ToUpper() == "DAILY")
                            {
                                if (string.IsNullOrEmpty(tradesEntity.DailySellAmount))
                                {
                                    // Incremental sell update. The @SellQty1 divisor is scaled by
                                    // ContractSize only for CDNSE, CDBSE and MCXSX.
                                    strSQL = strSQL + "SellQty = SellQty + @SellQty, SellAvg = ((SellVal + @SellVal1) / (@SellQty1)) , SellVal = SellVal + @SellVal,";
                                    _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.Quantity));
                                    _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.Amount));
                                    _dbHelper.AddParameter("@SellVal1", Convert.ToDouble(tradesEntity.Amount));
                                    sellQty = sellQty + Convert.ToInt32(tradesEntity.Quantity);
                                    sellVal = sellVal + Convert.ToDouble(tradesEntity.Amount);
                                    if (tradesEntity.Exchange.ToString().Equals("CDNSE") ||
                                        tradesEntity.Exchange.ToString().Equals("CDBSE") ||
                                        tradesEntity.Exchange.ToString().Equals("MCXSX"))
                                    {
                                        sellAvg = Math.Round(sellVal / (sellQty * Convert.ToDouble(tradesEntity.ContractSize)), 4);
                                    }
                                    else
                                    {
                                        sellAvg = Math.Round(sellVal / sellQty, 2);
                                    }
                                    // For currency exchanges, contract units make the stored
                                    // SellAvg a per-unit price.
                                    if (tradesEntity.Exchange.ToString().Equals("CDNSE") ||
                                        tradesEntity.Exchange.ToString().Equals("CDBSE") ||
                                        tradesEntity.Exchange.ToString().Equals("MCXSX"))
                                    {
                                        try
                                        {
                                            _dbHelper.AddParameter("@SellQty1", Convert.ToInt32(sellQty * Convert.ToDouble(tradesEntity.ContractSize)));
                                        }
                                        catch
                                        {
                                            // If scaling throws, the unscaled total sell quantity
                                            // becomes the divisor.
                                            _dbHelper.AddParameter("@SellQty1", sellQty);
                                        }
                                    }
                                    else
                                    {
                                        // FONSE and FOBSE average over the plain total sell
                                        // quantity.
                                        _dbHelper.AddParameter("@SellQty1", sellQty);
                                    }

                                }
                                else
                                {
                                    strSQL = strSQL + "SellQty =@SellQty, SellVal =@SellVal, SellAvg = @SellAvg ,";
                                    _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.DailySellQty));
                                    _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.DailySellAmount));
                                    _dbHelper.AddParameter("@SellAvg", Convert.ToDouble(tradesEntity.DailySellPrice));
                                }
                            }
                            else
                            {
                                // Non-daily sell figures are overwritten; only the value's formula
                                // depends on the exchange.
                                strSQL = strSQL + "SellQty =@SellQty, SellVal =@SellVal, SellAvg = @SellAvg ,";
                                _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.M2MSellQty));
                                // The same currency-exchange set as before, written here with ==
                                // for two of its members.
                                if (tradesEntity.Exchange == "CDNSE" || tradesEntity.Exchange.ToString().Equals("CDBSE") ||
                                    tradesEntity.Exchange == "MCXSX")
                                {
                                    if (string.IsNullOrEmpty(tradesEntity.ExpirySellAmount))
                                    {
                                        try
                                        {
                                            // Example: 2 × 74.25 × 1000 gives 148500. Any failure
                                            // drops the contract-size factor.
                                            _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.M2MSellQty) * Convert.ToDouble(tradesEntity.M2MSellPrice) * Convert.ToDouble(tradesEntity.ContractSize));
                                        }
                                        catch
                                        {
                                            // The unscaled sell value used when ContractSize
                                            // cannot be applied.
                                            _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.M2MSellQty) * Convert.ToDouble(tradesEntity.M2MSellPrice));
                                        }
                                    }
                                    else
                                        _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.ExpirySellAmount));
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(tradesEntity.ExpirySellAmount))
                                    {
                                        _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.M2MSellQty) * Convert.ToDouble(tradesEntity.M2MSellPrice));
                                    }
                                    else
                                    {
                                        _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.ExpirySellAmount));
                                    }

                                }
                                // The sell average is the M2M sell price in every non-daily
                                // sub-branch.
                                _dbHelper.AddParameter("@SellAvg", Convert.ToDouble(tradesEntity.M2MSellPrice));
                            }

                        }
                    }

                    // These columns are appended for every exchange. An exchange matching none of
                    // the groups above therefore updates only this common set and leaves its buy
                    // and sell figures as stored.
                    strSQL = strSQL + "OpenQuantity = @OpenQuantity, OpenPrice = @OpenPrice, LastTradedPrice = @LastTradedPrice,\r\n                                                M2M = @M2M, BPL = @BPL, LastUpdatedDate = @LastUpdatedDate, LastUpdatedTime = @LastUpdatedTime, \r\n                                                MarketPrice = @MarketPrice, OpenPosition = @OpenPosition, \r\n                                                BuyLot = @BuyLot , SellLot = @SellLot, ClientType = @ClientType, BEPrice = @BEPrice, DFCScripCode = @DFCScripCode ";
                    // The update targets the one row found by the lookup; if several rows matched,
                    // that is the last one read.
                    strSQL = strSQL + " WHERE NetPositionId=@NetPositionId";

                    // LastTradedPrice and, further down, MarketPrice are both set from the trade's
                    // Price.
                    _dbHelper.AddParameter("@LastTradedPrice", Convert.ToDouble(tradesEntity.Price));

                    // The daily flavour takes the open quantity, open price and M2M from the
                    // Daily* fields; any other type uses the M2M* fields and M2M.
                    if (NetPositionType.ToUpper() == "DAILY")
                    {

                        _dbHelper.AddParameter("@OpenQuantity", Convert.ToInt32(tradesEntity.DailyOpenQty));
                        _dbHelper.AddParameter("@OpenPrice", Convert.ToDouble(tradesEntity.DailyOpenPrice));
                        _dbHelper.AddParameter("@M2M", Convert.ToDouble(tradesEntity.DailyM2MValue));
                    }
                    else
                    {

                        _dbHelper.AddParameter("@OpenQuantity", Convert.ToInt32(tradesEntity.M2MOpenQty));
                        _dbHelper.AddParameter("@OpenPrice", Convert.ToDouble(tradesEntity.M2MOpenPrice));
                        _dbHelper.AddParameter("@M2M", Convert.ToDouble(tradesEntity.M2M));
                    }

                    // Booked profit follows the same daily versus expiry-wise split.
                    if (NetPositionType.ToUpper() == "DAILY")
                    {
                        _dbHelper.AddParameter("@BPL", Convert.ToDouble(tradesEntity.DailyBPL));
                    }
                    else
                    {
                        _dbHelper.AddParameter("@BPL", Convert.ToDouble(tradesEntity.BPL));
                    }

                    // The update path passes ExchangeTradeDate as a trimmed string to the shared
                    // date converter.
                    _dbHelper.AddParameter("@LastUpdatedDate", ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(tradesEntity.ExchangeTradeDate.ToString().Trim()));
                    // The trade time is passed through unconverted.
                    _dbHelper.AddParameter("@LastUpdatedTime", tradesEntity.ExchangeTradeTime);
                    _dbHelper.AddParameter("@MarketPrice", Convert.ToDouble(tradesEntity.Price));
                    // The open-position indicator comes from the flavour-specific buy/sell
                    // indicator, not from the trade's own BuySellIndicator.
                    if (NetPositionType.ToUpper() == "DAILY")
                    {
                        _dbHelper.AddParameter("@OpenPosition", tradesEntity.DailyBuySellind);
                    }
                    else
                    {
                        _dbHelper.AddParameter("@OpenPosition", tradesEntity.M2MBuySellInd);
                    }

                    // Both lot columns receive the same LotSize value, as given on the entity,
                    // whichever side the trade is on.
                    _dbHelper.AddParameter("@BuyLot", tradesEntity.LotSize);
                    _dbHelper.AddParameter("@SellLot", tradesEntity.LotSize);
                    // This binds the WHERE clause to the row located by the lookup.
                    _dbHelper.AddParameter("@NetPositionId", netPositionID);

                    // A client type of SELF is stored as CLI. The rewrite changes the caller's
                    // entity as well as the parameter, and a null AccRefCode throws.
                    if (tradesEntity.AccRefCode.Equals("SELF"))
                    {
                        tradesEntity.AccRefCode = "CLI";
                    }
                    _dbHelper.AddParameter("@ClientType", tradesEntity.AccRefCode);
                    if (NetPositionType.ToUpper() == "DAILY")
                    {
                        _dbHelper.AddParameter("@BEPrice", tradesEntity.DailyBEPrice);
                    }
                    else
                    {
                        _dbHelper.AddParameter("@BEPrice", tradesEntity.BEPrice);
                    }
                    _dbHelper.AddParameter("@DFCScripCode", tradesEntity.DFCScripCode);
                    // The affected-row count is not checked, so the method returns false after an
                    // update whether or not any row changed.
                    _dbHelper.ExecuteNonQuery(strSQL, ConnectionState.KeepOpen);
                }
                else
                {
                    // This provisional true is replaced by the procedure's result below. An
                    // exception before that point is rethrown, so true is never returned from here
                    // unchecked.
                    isNew = true;
                    // The insert binds its values through AddParameterFP for the stored procedure
                    // call, rather than through the inline-SQL AddParameter.
                    _dbHelper.AddParameterFP("@ClientCode", tradesEntity.ClientCode);
                    _dbHelper.AddParameterFP("@TradingAccount", tradesEntity.TradingAccount);
                    _dbHelper.AddParameterFP("@Exchange", tradesEntity.Exchange);
                    _dbHelper.AddParameterFP("@Group", tradesEntity.Group);
                    _dbHelper.AddParameterFP("@Scrip", tradesEntity.Scrip);
                    _dbHelper.AddParameterFP("@DFCScripCode", tradesEntity.DFCScripCode);
                    int lotSize = 0;
                    // An empty LotSize counts as 0, but a non-numeric one throws and aborts the
                    // call.
                    lotSize = string.IsNullOrEmpty(tradesEntity.LotSize) ? 0 : Convert.ToInt32(tradesEntity.LotSize);
                    // Here only "s" takes the sell side, so an indicator that is neither "b" nor
                    // "s" is inserted as a buy even though the update path treats it as a sell.
                    if (tradesEntity.BuySellIndicator.ToLower().Equals("s"))
                    {
                        // The contract-size set for inserts differs from the update path's groups.
                        // It covers CDNSE, CDBSE, MCX, NCDEX and ACE, and leaves out COMNSE and
                        // MCXSX.
                        if (tradesEntity.Exchange.Equals("CDNSE") || tradesEntity.Exchange.ToString().Equals("CDBSE") || tradesEntity.Exchange.Equals("MCX") ||
                            tradesEntity.Exchange.Equals("NCDEX") || tradesEntity.Exchange.Equals("ACE"))
                        {
                            try
                            {
                                if (NetPositionType.ToUpper() == "DAILY")
                                {
                                    // Example: daily sell quantity 3, price 250, ContractSize 100
                                    // gives a SellVal of 75000.
                                    _dbHelper.AddParameterFP("@SellVal", Convert.ToDouble(Convert.ToInt32(tradesEntity.DailySellQty) * Convert.ToDouble(tradesEntity.DailySellPrice) * Convert.ToDouble(tradesEntity.ContractSize)));
                                }
                                else
                                {
                                    _dbHelper.AddParameterFP("@SellVal", Convert.ToDouble(Convert.ToInt32(tradesEntity.M2MSellQty) * Convert.ToDouble(tradesEntity.M2MSellPrice) * Convert.ToDouble(tradesEntity.ContractSize)));
                                }
                            }
                            catch
                            {
                                // Any failure above falls back to the same branch's quantity and
                                // price without the contract size.
                                if (NetPositionType.ToUpper() == "DAILY")
                                    _dbHelper.AddParameterFP("@SellVal", Convert.ToDouble(Convert.ToInt32(tradesEntity.DailySellQty) * Convert.ToDouble(tradesEntity.DailySellPrice)));
                                else
                                    _dbHelper.AddParameterFP("@SellVal", Convert.ToDouble(Convert.ToInt32(tradesEntity.M2MSellQty) * Convert.ToDouble(tradesEntity.M2MSellPrice)));
                            }
                        }
                        else
                        {
                            // Other exchanges store quantity × price, for example 40 × 12.5 gives
                            // 500.
                            if (NetPositionType.ToUpper() == "DAILY")
                            {
                                _dbHelper.AddParameterFP("@SellVal", Convert.ToDouble(Convert.ToInt32(tradesEntity.DailySellQty) * Convert.ToDouble(tradesEntity.DailySellPrice)));
                            }
                            else
                            {
                                _dbHelper.AddParameterFP("@SellVal", Convert.ToDouble(Convert.ToInt32(tradesEntity.M2MSellQty) * Convert.ToDouble(tradesEntity.M2MSellPrice)));
                            }
                        }
                        // A new sell row starts with zero buy value, and both lot columns hold the
                        // same lot size.
                        _dbHelper.AddParameterFP("@SellLot", lotSize);
                        _dbHelper.AddParameterFP("@BuyVal", 0.0f);
                        _dbHelper.AddParameterFP("@BuyLot", string.IsNullOrEmpty(tradesEntity.LotSize) ? 0 : Convert.ToInt32(tradesEntity.LotSize));

                    }
                    else
                    {
                        // A new buy row starts with zero sell value. The lot size is still written
                        // to both lot columns.
                        _dbHelper.AddParameterFP("@SellVal", 0.0f);
                        _dbHelper.AddParameterFP("@SellLot", lotSize);
                        // This uses the same contract-size exchange set as the sell side, with the
                        // same fallback to an unscaled value.
                        if (tradesEntity.Exchange.Equals("CDNSE") || tradesEntity.Exchange.ToString().Equals("CDBSE") || tradesEntity.Exchange.Equals("MCX") ||
                            tradesEntity.Exchange.Equals("NCDEX") || tradesEntity.Exchange.Equals("ACE"))
                        {
                            try
                            {
                                if (NetPositionType.ToUpper() == "DAILY")
                                {
                                    // Example: daily buy quantity 2, price 60, ContractSize 500
                                    // gives a BuyVal of 60000.
                                    _dbHelper.AddParameterFP("@BuyVal", Convert.ToDouble(Convert.ToInt32(tradesEntity.DailyBuyQty) * Convert.ToDouble(tradesEntity.DailyBuyPrice) * Convert.ToDouble(tradesEntity.ContractSize)));
                                }
                                else
                                {
                                    _dbHelper.AddParameterFP("@BuyVal", Convert.ToDouble(Convert.ToInt32(tradesEntity.M2MBuyQty) * Convert.ToDouble(tradesEntity.M2MBuyPrice) * Convert.ToDouble(tradesEntity.ContractSize)));

                                }
                            }
                            catch
                            {
                                // Any failure above falls back to the same branch's quantity and
                                // price without the contract size.
                                if (NetPositionType.ToUpper() == "DAILY")
                                    _dbHelper.AddParameterFP("@BuyVal", Convert.ToDouble(Convert.ToInt32(tradesEntity.DailyBuyQty) * Convert.ToDouble(tradesEntity.DailyBuyPrice)));
                                else
                                    _dbHelper.AddParameterFP("@BuyVal", Convert.ToDouble(Convert.ToInt32(tradesEntity.M2MBuyQty) * Convert.ToDouble(tradesEntity.M2MBuyPrice)));
                            }
                        }
                        else
                        {
                            if (NetPositionType.ToUpper() == "DAILY")
                            {
                                // Other exchanges use quantity × price without a contract size.
                                _dbHelper.AddParameterFP("@BuyVal", Convert.ToDouble(Convert.ToInt32(tradesEntity.DailyBuyQty) * Convert.ToDouble(tradesEntity.DailyBuyPrice)));
                            }
                            else
                            {
                                _dbHelper.AddParameterFP("@BuyVal", Convert.ToDouble(Convert.ToInt32(tradesEntity.M2MBuyQty) * Convert.ToDouble(tradesEntity.M2MBuyPrice)));
                            }
                        }


                        // BuyLot is parsed again from LotSize and gets the same value as lotSize.
                        _dbHelper.AddParameterFP("@BuyLot", string.IsNullOrEmpty(tradesEntity.LotSize) ? 0 : Convert.ToInt32(tradesEntity.LotSize));
                    }
                    // Both buy and sell quantities are inserted from the chosen flavour's fields,
                    // whichever side the trade is on.
                    if (NetPositionType.ToUpper() == "DAILY")
                    {
                        _dbHelper.AddParameterFP("@SellQty", Convert.ToInt32(tradesEntity.DailySellQty));
                        _dbHelper.AddParameterFP("@BuyQty", Convert.ToInt32(tradesEntity.DailyBuyQty));
                        _dbHelper.AddParameterFP("@OpenPosition", tradesEntity.DailyBuySellind);
                        _dbHelper.AddParameterFP("@OpenQuantity", Convert.ToInt32(tradesEntity.DailyOpenQty));
                        _dbHelper.AddParameterFP("@OpenPrice", Convert.ToDouble(tradesEntity.DailyOpenPrice));
                        _dbHelper.AddParameterFP("@M2M", Convert.ToDouble(tradesEntity.DailyM2MValue));
                        _dbHelper.AddParameterFP("@BPL", Convert.ToDouble(tradesEntity.DailyBPL));
                    }
                    else
                    {
                        _dbHelper.AddParameterFP("@SellQty", Convert.ToInt32(tradesEntity.M2MSellQty));
                        _dbHelper.AddParameterFP("@BuyQty", Convert.ToInt32(tradesEntity.M2MBuyQty));
                        _dbHelper.AddParameterFP("@OpenPosition", tradesEntity.M2MBuySellInd);
                        _dbHelper.AddParameterFP("@OpenQuantity", Convert.ToInt32(tradesEntity.M2MOpenQty));
                        _dbHelper.AddParameterFP("@OpenPrice", Convert.ToDouble(tradesEntity.M2MOpenPrice));
                        _dbHelper.AddParameterFP("@M2M", Convert.ToDouble(tradesEntity.M2M));
                        _dbHelper.AddParameterFP("@BPL", Convert.ToDouble(tradesEntity.BPL));
                    }
                    // On insert, the last traded price is converted to double while MarketPrice
                    // below is passed as the raw Price.
                    _dbHelper.AddParameterFP("@LastTradedPrice", Convert.ToDouble(tradesEntity.Price));
                    // Unlike the update path, ExchangeTradeDate is passed to the converter as is,
                    // without ToString or Trim.
                    _dbHelper.AddParameterFP("@LastUpdatedDate", ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(tradesEntity.ExchangeTradeDate));
                    _dbHelper.AddParameterFP("@LastUpdatedTime", tradesEntity.ExchangeTradeTime);
                    _dbHelper.AddParameterFP("@ProductType", tradesEntity.ProductType);


                    // Trailing NUL characters are stripped from TradeType and ContractSize before
                    // they are stored.
                    _dbHelper.AddParameterFP("@TradeType", tradesEntity.TradeType.TrimEnd(new char[] { '\0' }));
                    _dbHelper.AddParameterFP("@ContractSize", tradesEntity.ContractSize.TrimEnd(new char[] { '\0' }));
                    _dbHelper.AddParameterFP("@InstrumentName", tradesEntity.InstrumentName);
                    _dbHelper.AddParameterFP("@InstrumentType", tradesEntity.InstrumentType);
                    _dbHelper.AddParameterFP("@ScripCode", tradesEntity.ScripCode);
                    _dbHelper.AddParameterFP("@ScripName", tradesEntity.ScripName);
                    // This is empty for non-options, as set at the top of the method.
                    _dbHelper.AddParameterFP("@OptionType", odType);
                    _dbHelper.AddParameterFP("@MarketPrice", tradesEntity.Price);
                    // Series receives the formatted expiry for futures and options, or the
                    // entity's Series for anything else.
                    _dbHelper.AddParameterFP("@Series", expDate);
                    _dbHelper.AddParameterFP("@UMC", tradesEntity.UMC);
                    // An empty strike price is stored as 0.0; a non-numeric one throws.
                    _dbHelper.AddParameterFP("@StrikePrice", string.IsNullOrEmpty(tradesEntity.StrikePrice) ? 0.0d : Convert.ToDouble(tradesEntity.StrikePrice));
                    if (NetPositionType.ToUpper() == "DAILY")
                    {
                        // For BSE and NSE daily inserts, both averages come from the daily prices
                        // regardless of side.
                        if (tradesEntity.Exchange == "BSE" || tradesEntity.Exchange == "NSE")
                        {
                            _dbHelper.AddParameterFP("@BuyAvg", Convert.ToDouble(tradesEntity.DailyBuyPrice));
                            _dbHelper.AddParameterFP("@SellAvg", Convert.ToDouble(tradesEntity.DailySellPrice));
                        }
                        else if (tradesEntity.BuySellIndicator.ToLower().Equals("b"))
                        {
                            // Other exchanges fill only the traded side's average and store zero
                            // for the opposite side.
                            _dbHelper.AddParameterFP("@BuyAvg", Convert.ToDouble(tradesEntity.DailyBuyPrice));
                            _dbHelper.AddParameterFP("@SellAvg", 0.0f);
                        }
                        else
                        {
                            _dbHelper.AddParameterFP("@BuyAvg", 0.0f);
                            _dbHelper.AddParameterFP("@SellAvg", Convert.ToDouble(tradesEntity.DailySellPrice));
                        }
                    }
                    else
                    {
                        // Non-daily inserts always take both averages from the M2M prices.
                        _dbHelper.AddParameterFP("@BuyAvg", Convert.ToDouble(tradesEntity.M2MBuyPrice));
                        _dbHelper.AddParameterFP("@SellAvg", Convert.ToDouble(tradesEntity.M2MSellPrice));
                    }
                    // The position type is stored as the caller passed it, without changing its
                    // case.
                    _dbHelper.AddParameterFP("@NetPositionType", NetPositionType);
                    // The same SELF to CLI rewrite as on the update path, again applied to the
                    // caller's entity.
                    if (tradesEntity.AccRefCode.Equals("SELF"))
                    {
                        tradesEntity.AccRefCode = "CLI";
                    }
                    _dbHelper.AddParameterFP("@ClientType", tradesEntity.AccRefCode);
                    _dbHelper.AddParameterFP("@SymbolScripID", tradesEntity.SymbolScripID);
                    // The break-even price follows the daily versus expiry-wise choice.
                    if (NetPositionType.ToUpper() == "DAILY")
                    {
                        _dbHelper.AddParameterFP("@BEPrice", tradesEntity.DailyBEPrice);
                    }
                    else
                    {
                        _dbHelper.AddParameterFP("@BEPrice", tradesEntity.BEPrice);
                    }
                    _dbHelper.AddParameterFP("@ISINCode", tradesEntity.ISINCode);

                    // A failed insert is logged, with the exchange trade id when the connection
                    // cannot be opened. The method then returns false, and the caller gets no
                    // exception.
                    try
                    {
                        // Success means the procedure reported more than zero affected rows; a
                        // result of zero or less returns false.
                        isNew = _dbHelper.ExecuteNonQuery("usp_Trade_InsertNetPosition", CommandType.StoredProcedure, ConnectionState.KeepOpen) > 0;
                    }
                    catch (Exception ex)
                    {
                        // Resetting isNew ensures a failed insert never reports success.
                        isNew = false;
                        ErrorLogger.Errorlog("handled exception and cleaning up the data pointers for recovery " + ex.Message + ":::" + tradesEntity.ExchangeTradeID);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every other failure, including conversion errors and failures in the lookup or
                // update, is logged with the method name and then thrown again to the caller.
                ErrorLogger.Errorlog("(TradesDAL)UpdateNetPositionForProductConversion :" + ex.Message);
                throw ex;
            }
            finally
            {
                // This closes the reader only when an exception skipped the earlier close, because
                // that path nulls the reference.
                if (reader != null)
                    reader.Close();
            }
            // True only after a successful insert; every update path returns false.
            return isNew;
        }
    }

}
