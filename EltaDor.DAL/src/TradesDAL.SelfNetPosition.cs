/*
 * Turns one trade into an insert or an update of a single SelfNetPosition row, found by client
 * code, scrip, trading account, net position type and exchange. The method first reads any
 * matching row. If it finds one, it builds an UPDATE whose buy or sell columns depend on the trade
 * side, the exchange group and whether the type is DAILY, then appends columns shared by every
 * update. If it finds none, it may queue the exchange and client, then inserts a new row in the
 * dialect of the configured database provider. Parameters are added to the shared _dbHelper before
 * each command runs, and a failed insert re-runs the whole method once.
 */
using System;
using EltaDor.Utility;
using System.Data;
using EltaDor.Utility.Logging;

namespace EltaDor.DAL
{
    public partial class TradesDAL : IDisposable
    {
        /// <summary>
        /// Method to update Self Trader Net Position
        /// </summary>
        public void UpdateSelfNetPosition(TradesEntity tradesEntity , string NetPositionType)
        {
            // Public callers always start with isRetry false, so a failed insert gets exactly one
            // re-run.
            UpdateSelfNetPosition(tradesEntity, NetPositionType, false);
        }

        /// <summary>
        /// isRetry is true only on the re-run started from the insert catch block. A second insert
        /// failure then rethrows instead of recursing, so there are at most two passes.
        /// </summary>
        private void UpdateSelfNetPosition(TradesEntity tradesEntity , string NetPositionType, bool isRetry)
        {
            // Holds the affected-row count returned by ExecuteNonQuery, which the update retry
            // loop checks.
            int i = 0;
            string series = "";
            string OptionType = "";
            // Declared outside the try so the finally block can still close the reader if an
            // exception occurs after it opens but before the explicit close.
            System.Data.Common.DbDataReader _IDataReader = null;
            try
            {
                // Instrument types starting with F or O get a series built from the expiry date as
                // a two-digit day, month abbreviation and four-digit year, upper-cased. Other
                // types use the entity's Series unchanged.
                if (tradesEntity.InstrumentType.StartsWith("F") || tradesEntity.InstrumentType.StartsWith("O"))
                {
                    series = Convert.ToDateTime(tradesEntity.ExpiryDate).ToString("ddMMMyyyy").ToUpper();
                }
                else
                {
                    series = tradesEntity.Series;
                }
                // Only O-prefixed instruments carry an option type. For all others an empty string
                // is stored on insert.
                if (tradesEntity.InstrumentType.StartsWith("O"))
                {
                    OptionType = tradesEntity.OptionType;
                }
                string queryString = string.Empty;
                // The five WHERE columns form the lookup key for a position row.
                queryString = @"SELECT NetPositionId, BuyVal, 
                                    SellVal, BuyQty, SellQty, SellAvg, BuyAvg, BPL  FROM SelfNetPosition WHERE ClientCode=@ClientCode AND 
                                    Scrip=@Scrip AND TradingAccount=@TradingAccount AND NetPositionType = @NetPositionType AND Exchange = @Exchange";
                // These values bind to the five named placeholders in the SELECT that follows.
                _dbHelper.AddParameter("@ClientCode", tradesEntity.ClientCode);
                _dbHelper.AddParameter("@Scrip", tradesEntity.Scrip);
                _dbHelper.AddParameter("@TradingAccount", tradesEntity.TradingAccount);
                _dbHelper.AddParameter("@NetPositionType", NetPositionType);
                _dbHelper.AddParameter("@Exchange", tradesEntity.Exchange);
                _IDataReader = _dbHelper.ExecuteReader(queryString);

                int _NetPositionID = 0;
                double _BuyVal = 0;
                double _SellVal = 0;
                double _SellAvg = 0;
                double _BuyAvg = 0;
                long _BuyQty = 0;
                long _SellQty = 0;
                // Each row read overwrites the locals, so if several rows match the key, the
                // values from the last one read are kept. If no row matches, every local stays 0.
                while (_IDataReader.Read())
                {
                    // A NULL column reads as 0. A NULL NetPositionId therefore looks the same as a
                    // missing row and sends the trade down the insert path.
                    _NetPositionID = (_IDataReader["NetPositionId"] != DBNull.Value) ? Convert.ToInt32(_IDataReader["NetPositionId"]) : 0;
                    _BuyVal = (_IDataReader["BuyVal"] != DBNull.Value) ? Convert.ToDouble(_IDataReader["BuyVal"]) : 0;
                    _SellVal = (_IDataReader["SellVal"] != DBNull.Value) ? Convert.ToDouble(_IDataReader["SellVal"]) : 0;
                    _BuyQty = (_IDataReader["BuyQty"] != DBNull.Value) ? Convert.ToInt64(_IDataReader["BuyQty"]) : 0;
                    _SellQty = (_IDataReader["SellQty"] != DBNull.Value) ? Convert.ToInt64(_IDataReader["SellQty"]) : 0;

                    _SellAvg = (_IDataReader["SellAvg"] != DBNull.Value) ? Convert.ToDouble(_IDataReader["SellAvg"]) : 0;
                    _BuyAvg = (_IDataReader["BuyAvg"] != DBNull.Value) ? Convert.ToDouble(_IDataReader["BuyAvg"]) : 0;
                }

                // The reader is closed before any further command runs. Setting it to null stops
                // the finally block from closing it a second time.
                if (_IDataReader != null)
                {
                    _IDataReader.Close();
                    _IDataReader = null;
                }

                // A positive id means an existing row to update. An id of 0 (no row, or a NULL id)
                // leads to the insert path.
                if (_NetPositionID > 0)
                {
                    // The SET clause is built in pieces. The side-specific fragment always ends
                    // with a comma, because the shared columns are appended after it.
                    queryString = "UPDATE SelfNetPosition SET ";
                    // The indicator is compared case-insensitively with "b". Any other value, not
                    // just "s", takes the sell branch.
                    if (tradesEntity.BuySellIndicator.ToLower().Equals("b"))
                    {
                        #region MCX - BUY

                        // Exchange names are matched exactly and case-sensitively. An exchange in
                        // none of the three groups adds no buy columns, but the common columns are
                        // still updated.
                        if (tradesEntity.Exchange == "MCX" || tradesEntity.Exchange == "NCDEX" || tradesEntity.Exchange == "COMNSE")
                        {
                            // DAILY is matched case-insensitively. Any other type overwrites the
                            // buy columns with M2M snapshot values instead of accumulating.
                            if (NetPositionType.ToUpper() == "DAILY")
                            {
                                // BuyAvg appears before BuyVal is reassigned, so it reads the
                                // stored BuyVal. The trade amount is therefore added explicitly
                                // through @BuyVal1, and the sum is divided by @BuyQty1.
                                queryString += "BuyQty = BuyQty + @BuyQty, BuyAvg = ((BuyVal + @BuyVal1) / (@BuyQty1)) , BuyVal = BuyVal + @BuyVal,";
                                _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.Quantity));
                                _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.Amount));
                                _dbHelper.AddParameter("@BuyVal1", Convert.ToDouble(tradesEntity.Amount));
                                _BuyQty = _BuyQty + Convert.ToInt32(tradesEntity.Quantity);
                                // @BuyQty1 is the new cumulative quantity times LotSize, rounded
                                // to an int. Example: stored BuyQty 2 plus trade Quantity 3 gives
                                // 5. With LotSize "100" that is 500. Stored BuyVal 1000 plus
                                // Amount 1500 gives 2500, so BuyAvg becomes 2500 / 500 = 5.
                                _dbHelper.AddParameter("@BuyQty1", Convert.ToInt32(_BuyQty * Convert.ToDouble(tradesEntity.LotSize)));
                                _BuyVal = _BuyVal + Convert.ToDouble(tradesEntity.Amount);
                                _BuyAvg = _BuyVal / _BuyQty / Convert.ToDouble(tradesEntity.ContractSize);
                            }
                            else
                            {
                                // Non-DAILY positions take quantity and price straight from the
                                // M2M fields. Value is quantity × price × ContractSize, for
                                // example 4 × 250 × 10 = 10000.
                                queryString += "BuyQty =@BuyQty, BuyVal =@BuyVal, BuyAvg = @BuyAvg ,";
                                _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.M2MBuyQty));
                                _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.M2MBuyQty) * Convert.ToDouble(tradesEntity.M2MBuyPrice) * Convert.ToDouble(tradesEntity.ContractSize));
                                _dbHelper.AddParameter("@BuyAvg", Convert.ToDouble(tradesEntity.M2MBuyPrice));
                            }
                        }
                        else if (tradesEntity.Exchange == "BSE" || tradesEntity.Exchange == "NSE" || tradesEntity.Exchange == "NSEL")
                        {
                            // For this group NetPositionType is not consulted. BuyQty and BuyAvg
                            // are overwritten from the M2M fields, while BuyVal accumulates the
                            // trade Amount.
                            queryString += "BuyQty =@BuyQty, BuyVal = BuyVal + @BuyVal, BuyAvg = @BuyAvg ,";
                            _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.M2MBuyQty));
                            _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.Amount));
                            _dbHelper.AddParameter("@BuyAvg", Convert.ToDouble(tradesEntity.M2MBuyPrice));
                        }
                        else if (tradesEntity.Exchange == "FONSE" || tradesEntity.Exchange == "CDNSE" || tradesEntity.Exchange == "CDBSE" || tradesEntity.Exchange == "MCXSX" || tradesEntity.Exchange == "FOBSE")
                        {
                            // The DAILY accumulation uses the same SQL as the commodity group, but
                            // only CDNSE, CDBSE and MCXSX scale the divisor by LotSize. FONSE and
                            // FOBSE divide by the plain cumulative quantity.
                            if (NetPositionType.ToUpper() == "DAILY")
                            {
                                queryString += "BuyQty = BuyQty + @BuyQty, BuyAvg = ((BuyVal + @BuyVal1) / (@BuyQty1)) , BuyVal = BuyVal + @BuyVal,";
                                _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.Quantity));
                                _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.Amount));
                                _dbHelper.AddParameter("@BuyVal1", Convert.ToDouble(tradesEntity.Amount));
                                _BuyQty = _BuyQty + Convert.ToInt32(tradesEntity.Quantity);
                                if (tradesEntity.Exchange.ToString().Equals("CDNSE") || tradesEntity.Exchange.ToString().Equals("CDBSE") || tradesEntity.Exchange.ToString().Equals("MCXSX"))
                                {
                                    try
                                    {
                                        _dbHelper.AddParameter("@BuyQty1", Convert.ToInt32(_BuyQty * Convert.ToDouble(tradesEntity.LotSize)));
                                    }
                                    catch
                                    {
                                        _dbHelper.AddParameter("@BuyQty1", _BuyQty);
                                    }
                                }
                                else
                                {
                                    // Example for FONSE: stored BuyQty 50 and BuyVal 5000, plus a
                                    // trade of 50 for 6000, gives 100 units, so BuyAvg = 11000 /
                                    // 100 = 110.
                                    _dbHelper.AddParameter("@BuyQty1", _BuyQty);
                                }
                                _BuyVal += Convert.ToDouble(tradesEntity.Amount);
                                if (tradesEntity.Exchange.ToString().Equals("CDNSE") || tradesEntity.Exchange.ToString().Equals("CDBSE") || tradesEntity.Exchange.ToString().Equals("MCXSX"))
                                {
                                    _BuyAvg = Math.Round(_BuyVal / (_BuyQty * Convert.ToDouble(tradesEntity.ContractSize)), 4);
                                }
                                else {
                                    _BuyAvg = Math.Round(_BuyVal / _BuyQty, 2);
                                }
                            }
                            else
                            {
                                // Snapshot branch: BuyQty and BuyAvg come from the M2M fields, and
                                // BuyVal is recomputed rather than accumulated.
                                queryString += "BuyQty =@BuyQty, BuyVal =@BuyVal, BuyAvg = @BuyAvg ,";
                                _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.M2MBuyQty));
                                if (tradesEntity.Exchange.ToString().Equals("CDNSE") || tradesEntity.Exchange.ToString().Equals("CDBSE") || tradesEntity.Exchange.ToString().Equals("MCXSX"))
                                {
                                    // For the currency-style exchanges the value includes
                                    // ContractSize. If ContractSize cannot be parsed, the catch
                                    // drops that factor and stores quantity × price.
                                    try
                                    {
                                        _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.M2MBuyQty) * Convert.ToDouble(tradesEntity.M2MBuyPrice) * Convert.ToDouble(tradesEntity.ContractSize));
                                    }
                                    catch
                                    {
                                        _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.M2MBuyQty) * Convert.ToDouble(tradesEntity.M2MBuyPrice));
                                    }
                                }
                                else
                                {
                                    _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.M2MBuyQty) * Convert.ToDouble(tradesEntity.M2MBuyPrice));
                                }
                                // BuyAvg stores the M2M buy price as given, with no division.
                                _dbHelper.AddParameter("@BuyAvg", Convert.ToDouble(tradesEntity.M2MBuyPrice));
                            }
                        }

                        #endregion
                    }
                    else
                    {
                        #region MCX - SELL

                        // Mirrors the buy region using the Sell columns and the M2MSell fields.
                        // The exchange groups, the DAILY test and the fallbacks are the same.
                        if (tradesEntity.Exchange == "MCX" || tradesEntity.Exchange == "NCDEX" || tradesEntity.Exchange == "COMNSE")
                        {
                            if (NetPositionType.ToUpper() == "DAILY")
                            {
                                // SellAvg appears before SellVal is reassigned, so it reads the
                                // stored SellVal. That is why the trade amount is supplied again
                                // as @SellVal1.
                                queryString += "SellQty = SellQty + @SellQty, SellAvg = ((SellVal + @SellVal1) / (@SellQty1)) , SellVal = SellVal + @SellVal,";
                                _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.Quantity));
                                _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.Amount));
                                _dbHelper.AddParameter("@SellVal1", Convert.ToDouble(tradesEntity.Amount));
                                _SellQty = _SellQty + Convert.ToInt32(tradesEntity.Quantity);
                                // Example: stored SellQty 1 plus Quantity 1 gives 2, times LotSize
                                // "10" gives 20. Stored SellVal 400 plus Amount 600 gives 1000, so
                                // SellAvg = 1000 / 20 = 50.
                                _dbHelper.AddParameter("@SellQty1", Convert.ToInt32(_SellQty * Convert.ToDouble(tradesEntity.LotSize)));
                                _SellVal = _SellVal + Convert.ToDouble(tradesEntity.Amount);
                                _SellAvg = _SellVal / _SellQty / Convert.ToDouble(tradesEntity.ContractSize);
                            }
                            else
                            {
                                queryString += "SellQty =@SellQty, SellVal =@SellVal, SellAvg = @SellAvg ,";
                                _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.M2MSellQty));
                                _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.M2MSellQty) * Convert.ToDouble(tradesEntity.M2MSellPrice) * Convert.ToDouble(tradesEntity.ContractSize));
                                _dbHelper.AddParameter("@SellAvg", Convert.ToDouble(tradesEntity.M2MSellPrice));
                            }
                        }
                        else if (tradesEntity.Exchange == "BSE" || tradesEntity.Exchange == "NSE" || tradesEntity.Exchange == "NSEL")
                        {
                            // As on the buy side, SellQty and SellAvg are overwritten from the M2M
                            // fields and SellVal accumulates the trade Amount, whatever the net
                            // position type.
                            queryString += "SellQty =@SellQty, SellVal = SellVal + @SellVal, SellAvg = @SellAvg ,";
                            _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.M2MSellQty));
                            _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.Amount));
                            _dbHelper.AddParameter("@SellAvg", Convert.ToDouble(tradesEntity.M2MSellPrice));
                        }
                        else if (tradesEntity.Exchange == "FONSE" || tradesEntity.Exchange == "CDNSE" || tradesEntity.Exchange.ToString().Equals("CDBSE") || tradesEntity.Exchange== "MCXSX" || tradesEntity.Exchange == "FOBSE")
                        {
                            // Only CDNSE, CDBSE and MCXSX multiply the cumulative sell quantity by
                            // LotSize in the divisor. FONSE and FOBSE use the raw quantity.
                            if (NetPositionType.ToUpper() == "DAILY")
                            {
                                queryString += "SellQty = SellQty + @SellQty, SellAvg = ((SellVal + @SellVal1) / (@SellQty1)) , SellVal = SellVal + @SellVal,";
                                _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.Quantity));
                                _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.Amount));
                                _dbHelper.AddParameter("@SellVal1", Convert.ToDouble(tradesEntity.Amount));
                                _SellQty = _SellQty + Convert.ToInt32(tradesEntity.Quantity);
                                if (tradesEntity.Exchange.ToString().Equals("CDNSE") || tradesEntity.Exchange.ToString().Equals("CDBSE") || tradesEntity.Exchange.ToString().Equals("MCXSX"))
                                {
                                    // If LotSize cannot be converted, or the product overflows,
                                    // the unscaled cumulative sell quantity is used.
                                    try
                                    {
                                        _dbHelper.AddParameter("@SellQty1", Convert.ToInt32(_SellQty * Convert.ToDouble(tradesEntity.LotSize)));
                                    }
                                    catch
                                    {
                                        _dbHelper.AddParameter("@SellQty1", _SellQty);
                                    }
                                }
                                else {
                                    _dbHelper.AddParameter("@SellQty1", _SellQty);
                                }
                                _SellVal = _SellVal + Convert.ToDouble(tradesEntity.Amount);
                                if (tradesEntity.Exchange.ToString().Equals("CDNSE") || tradesEntity.Exchange.ToString().Equals("CDBSE") || tradesEntity.Exchange.ToString().Equals("MCXSX"))
                                {
                                    _SellAvg = Math.Round(_SellVal / (_SellQty * Convert.ToDouble(tradesEntity.ContractSize)), 4);
                                }
                                else {
                                    _SellAvg = Math.Round(_SellVal / _SellQty, 2);
                                }
                            }
                            else
                            {
                                // Snapshot branch for sells: quantity and average come from the
                                // M2M fields, and the value is recomputed from them.
                                queryString += "SellQty =@SellQty, SellVal =@SellVal, SellAvg = @SellAvg ,";
                                _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.M2MSellQty));
                                if (tradesEntity.Exchange == "CDNSE" || tradesEntity.Exchange.ToString().Equals("CDBSE") || tradesEntity.Exchange == "MCXSX")
                                {
                                    // ContractSize is included in the value when it parses. If it
                                    // does not, the catch stores M2M quantity × price only.
                                    try
                                    {
                                        _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.M2MSellQty) * Convert.ToDouble(tradesEntity.M2MSellPrice) * Convert.ToDouble(tradesEntity.ContractSize));
                                    }
                                    catch
                                    {
                                        _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.M2MSellQty) * Convert.ToDouble(tradesEntity.M2MSellPrice));
                                    }
                                }
                                else {
                                    _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.M2MSellQty) * Convert.ToDouble(tradesEntity.M2MSellPrice));
                                }
                                _dbHelper.AddParameter("@SellAvg", Convert.ToDouble(tradesEntity.M2MSellPrice));
                            }
                        }
                        #endregion
                    }

                    // These columns are written for every matched row, whatever the side or
                    // exchange. LastTradedPrice and MarketPrice both take the trade Price, both
                    // lot columns take LotSize, and OpenPosition takes the buy/sell indicator.
                    queryString += @"OpenQuantity = @OpenQuantity, OpenPrice = @OpenPrice, LastTradedPrice = @LastTradedPrice,
                                                M2M = @M2M, LastUpdatedDate = @LastUpdatedDate, LastUpdatedTime = @LastUpdatedTime, 
                                                MarketPrice = @MarketPrice, OpenPosition = @OpenPosition, 
                                                BuyLot = @BuyLot , SellLot = @SellLot , ClientType = @ClientType";


                    // The update targets the single row by the id read earlier, not by the
                    // five-column key.
                    queryString += " WHERE NetPositionId=@NetPositionId";
                    _dbHelper.AddParameter("@OpenQuantity", Convert.ToInt32(tradesEntity.M2MOpenQty));
                    _dbHelper.AddParameter("@OpenPrice", Convert.ToDouble(tradesEntity.M2MOpenPrice));
                    _dbHelper.AddParameter("@LastTradedPrice", Convert.ToDouble(tradesEntity.Price));
                    _dbHelper.AddParameter("@M2M", Convert.ToDouble(tradesEntity.M2M));
                    // On this path the trade date text is trimmed before conversion. The insert
                    // path passes ExchangeTradeDate without trimming.
                    _dbHelper.AddParameter("@LastUpdatedDate", ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(tradesEntity.ExchangeTradeDate.ToString().Trim()));
                    _dbHelper.AddParameter("@LastUpdatedTime", tradesEntity.ExchangeTradeTime);
                    _dbHelper.AddParameter("@MarketPrice", Convert.ToDouble(tradesEntity.Price));
                    _dbHelper.AddParameter("@OpenPosition", tradesEntity.BuySellIndicator);
                    _dbHelper.AddParameter("@BuyLot", tradesEntity.LotSize);
                    _dbHelper.AddParameter("@SellLot", tradesEntity.LotSize);
                    _dbHelper.AddParameter("@NetPositionId", _NetPositionID);
                    // The comparison is exact and case-sensitive. Only "SELF" becomes "CLI", and
                    // any other code is stored as it is.
                    if (tradesEntity.AccRefCode.Equals("SELF"))
                    {
                        tradesEntity.AccRefCode = "CLI";
                    }
                    _dbHelper.AddParameter("@ClientType", tradesEntity.AccRefCode);

                    // ExecuteNonQuery returns the number of affected rows. A result of zero or
                    // less means no row changed and triggers the retries below.
                    i = _dbHelper.ExecuteNonQuery(queryString, ConnectionState.KeepOpen);
                    if (i <= 0)
                    {
                        // The counter runs from 0 through 5, giving up to six more attempts with
                        // no pause, and stops at the first positive count. If every attempt
                        // affects nothing, the method returns without raising an error.
                        for (int count = 0; count <= 5; count++)
                        {
                            i = _dbHelper.ExecuteNonQuery(queryString, ConnectionState.KeepOpen);
                            if (i > 0)
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {

                    // Runs only when no row exists, the queue flag is on and the type is DAILY
                    // (trimmed, case-insensitive). The entry is exchange and client code joined by
                    // a pipe, for example "NSE|C001". Because it is queued before the insert runs,
                    // the entry remains even if the insert fails, and a retry pass that again
                    // finds no row queues a second one.
                    if (ConfigurationService.IsNetPositionOpen && NetPositionType.ToUpper().Trim().Equals("DAILY"))
                    {
                        ConfigurationService.NetPositionQueue.Enqueue(tradesEntity.Exchange + "|" + tradesEntity.ClientCode);
                    }
                    // The two INSERT statements differ only in how the Group column name is
                    // quoted: square brackets for the SQL Server Express provider and backticks
                    // for MySQL.
                    if (ConfigurationService.IsDataBaseProviderSqlExpress)
                    {
                        queryString = @"INSERT INTO SelfNetPosition(ClientCode, TradingAccount, Exchange, 
                                                [Group], Scrip, SellQty, SellVal, SellLot,
                                                BuyVal, BuyLot, BuyQty, OpenPosition, 
                                                OpenQuantity, OpenPrice, LastTradedPrice, M2M, 
                                                LastUpdatedDate, LastUpdatedTime, ProductType,
                                                TradeType, ContractSize, InstrumentName,
                                                InstrumentType, ScripCode, ScripName, OptionType, MarketPrice, Series, 
                                                UMC, StrikePrice, BuyAvg, SellAvg, NetPositionType,ClientType) 
                                                VALUES(@ClientCode,@TradingAccount,@Exchange,@Group,@Scrip,@SellQty,
                                                @SellVal,@SellLot,@BuyVal,@BuyLot,@BuyQty,@OpenPosition,
                                                @OpenQuantity,@OpenPrice,@LastTradedPrice,@M2M,@LastUpdatedDate,
                                                @LastUpdatedTime,@ProductType,@TradeType,@ContractSize,@InstrumentName,@InstrumentType,
                                                @ScripCode,@ScripName,@OptionType,@MarketPrice,@Series,@UMC,@StrikePrice,@BuyAvg,@SellAvg,@NetPositionType,@ClientType)";
                    }
                    else if (ConfigurationService.IsDataBaseProviderMySql)
                    {
                        queryString = @"INSERT INTO SelfNetPosition(ClientCode, TradingAccount, Exchange, 
                                                `Group`, Scrip, SellQty, SellVal, SellLot,
                                                BuyVal, BuyLot, BuyQty, OpenPosition, 
                                                OpenQuantity, OpenPrice, LastTradedPrice, M2M, 
                                                LastUpdatedDate, LastUpdatedTime, ProductType,
                                                TradeType, ContractSize, InstrumentName,
                                                InstrumentType, ScripCode, ScripName, OptionType, MarketPrice, Series, 
                                                UMC, StrikePrice, BuyAvg, SellAvg, NetPositionType,ClientType) 
                                                VALUES(@ClientCode,@TradingAccount,@Exchange,@Group,@Scrip,@SellQty,
                                                @SellVal,@SellLot,@BuyVal,@BuyLot,@BuyQty,@OpenPosition,
                                                @OpenQuantity,@OpenPrice,@LastTradedPrice,@M2M,@LastUpdatedDate,
                                                @LastUpdatedTime,@ProductType,@TradeType,@ContractSize,@InstrumentName,@InstrumentType,
                                                @ScripCode,@ScripName,@OptionType,@MarketPrice,@Series,@UMC,@StrikePrice,@BuyAvg,@SellAvg,@NetPositionType,@ClientType)";
                    }
                    // These five key parameters are bound again here, for the INSERT statement.
                    _dbHelper.AddParameter("@ClientCode", tradesEntity.ClientCode);
                    _dbHelper.AddParameter("@TradingAccount", tradesEntity.TradingAccount);
                    _dbHelper.AddParameter("@Exchange", tradesEntity.Exchange);
                    _dbHelper.AddParameter("@Group", tradesEntity.Group);
                    _dbHelper.AddParameter("@Scrip", tradesEntity.Scrip);
                    int _LotSize = 0;
                    // A null or empty LotSize is stored as 0 in both lot columns. Any other value
                    // must parse as an int.
                    _LotSize = string.IsNullOrEmpty(tradesEntity.LotSize)?0: Convert.ToInt32(tradesEntity.LotSize);
                    // Here the indicator is tested against "s", while the update path tests "b".
                    // An indicator such as "x" is therefore treated as a sell when updating but as
                    // a buy when inserting.
                    if (tradesEntity.BuySellIndicator.ToLower().Equals("s"))
                    {
                        // A new sell row records the trade quantity and amount on the sell side
                        // and zeros on the buy side. Both lot columns still receive the lot size.
                        _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.Quantity));
                        _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.Amount));
                        _dbHelper.AddParameter("@SellLot", _LotSize);
                        _dbHelper.AddParameter("@BuyVal", 0.00F);
                        _dbHelper.AddParameter("@BuyLot", string.IsNullOrEmpty(tradesEntity.LotSize)?0:Convert.ToInt32(tradesEntity.LotSize));
                        _dbHelper.AddParameter("@BuyQty", "0");
                    }
                    else
                    {
                        // A new buy row is the mirror case: zero sell quantity and value, and the
                        // trade quantity and amount on the buy side.
                        _dbHelper.AddParameter("@SellQty", "0");
                        _dbHelper.AddParameter("@SellVal", 0.00F);
                        _dbHelper.AddParameter("@SellLot", _LotSize);
                        _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.Amount));
                        _dbHelper.AddParameter("@BuyLot", string.IsNullOrEmpty(tradesEntity.LotSize)?0:Convert.ToInt32(tradesEntity.LotSize));
                        _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.Quantity));
                    }
                    // The opening snapshot columns are filled from the same M2M and price fields
                    // the update path uses.
                    _dbHelper.AddParameter("@OpenPosition", tradesEntity.BuySellIndicator);
                    _dbHelper.AddParameter("@OpenQuantity", Convert.ToInt32(tradesEntity.M2MOpenQty));
                    _dbHelper.AddParameter("@OpenPrice", Convert.ToDouble(tradesEntity.M2MOpenPrice));
                    _dbHelper.AddParameter("@LastTradedPrice",Convert.ToDouble(tradesEntity.Price));
                    _dbHelper.AddParameter("@M2M", Convert.ToDouble(tradesEntity.M2M));
                    _dbHelper.AddParameter("@LastUpdatedDate", ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(tradesEntity.ExchangeTradeDate));
                    _dbHelper.AddParameter("@LastUpdatedTime", tradesEntity.ExchangeTradeTime);
                    _dbHelper.AddParameter("@ProductType", tradesEntity.ProductType);
                    // Trailing NUL characters are stripped from TradeType and ContractSize before
                    // storing, so "10\0\0" becomes "10".
                    _dbHelper.AddParameter("@TradeType", tradesEntity.TradeType.TrimEnd('\0'));
                    _dbHelper.AddParameter("@ContractSize", tradesEntity.ContractSize.TrimEnd('\0'));
                    _dbHelper.AddParameter("@InstrumentName", tradesEntity.InstrumentName);
                    _dbHelper.AddParameter("@InstrumentType", tradesEntity.InstrumentType);
                    _dbHelper.AddParameter("@ScripCode", tradesEntity.ScripCode);
                    _dbHelper.AddParameter("@ScripName", tradesEntity.ScripName);
                    // OptionType and series are the values derived at the top of the method.
                    _dbHelper.AddParameter("@OptionType", OptionType);
                    _dbHelper.AddParameter("@MarketPrice", tradesEntity.Price);
                    _dbHelper.AddParameter("@Series", series);
                    _dbHelper.AddParameter("@UMC", tradesEntity.UMC);
                    // An empty or null strike price is stored as 0.
                    _dbHelper.AddParameter("@StrikePrice", (string.IsNullOrEmpty(tradesEntity.StrikePrice)? 0 : Convert.ToDouble(tradesEntity.StrikePrice)));
                    // BSE and NSE rows start with averages from the M2M buy and sell prices. All
                    // other exchanges, including NSEL, put the trade Price on the traded side and
                    // 0 on the other.
                    if (tradesEntity.Exchange == "BSE" || tradesEntity.Exchange == "NSE")
                    {
                        _dbHelper.AddParameter("@BuyAvg", Convert.ToDouble(tradesEntity.M2MBuyPrice));
                        _dbHelper.AddParameter("@SellAvg", Convert.ToDouble(tradesEntity.M2MSellPrice));
                    }
                    else if (tradesEntity.BuySellIndicator.ToLower().Equals("b"))
                    {
                        _dbHelper.AddParameter("@BuyAvg", Convert.ToDouble(tradesEntity.Price));
                        _dbHelper.AddParameter("@SellAvg", 0.00F);
                    }
                    else
                    {
                        _dbHelper.AddParameter("@BuyAvg", 0.00F);
                        _dbHelper.AddParameter("@SellAvg", Convert.ToDouble(tradesEntity.Price));
                    }
                    _dbHelper.AddParameter("@NetPositionType", NetPositionType);
                    if (tradesEntity.AccRefCode.Equals("SELF"))
                    {
                        tradesEntity.AccRefCode = "CLI";
                    }
                    _dbHelper.AddParameter("@ClientType", tradesEntity.AccRefCode);


                    // If the insert fails, the exception is logged and the whole method runs
                    // again once. That pass re-reads the table, so a row inserted meanwhile is updated
                    // instead of inserted twice.
                    try
                    {
                        i = _dbHelper.ExecuteNonQuery(queryString, ConnectionState.KeepOpen);
                    }
                    catch (Exception ex)
                    {
                        // The log line includes ExchangeTradeID so the failed trade can be
                        // identified.
                        ErrorLogger.Errorlog("handled exception and cleaning up the data pointers for recovery " + ex.Message + ":::" + tradesEntity.ExchangeTradeID);
                        if (isRetry)
                        {
                            // A failure on the re-run is rethrown with its stack intact. It also
                            // passes through each pass's outer catch, so it is logged more than
                            // once.
                            throw;
                        }
                        UpdateSelfNetPosition(tradesEntity, NetPositionType, true);
                    }
                       
                }
            }
            catch (Exception ex)
            {
                // Every failure is logged with the method name and rethrown. Rethrowing with
                // "throw ex" resets the stack trace so it starts at this method.
                ErrorLogger.Errorlog("(TradesDAL)UpdateSelfNetPosition :" + ex.Message);
                throw ex;
            }
            finally
            {
                // The reader is still open here only if an exception occurred before the explicit
                // close, because it is set to null once it is closed.
                if (_IDataReader != null)
                {
                    _IDataReader.Close();
                }
            }
        }
    }
}
