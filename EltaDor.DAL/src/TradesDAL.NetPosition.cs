/*
 * Keeps the NetPosition table in line with incoming trades and reads position rows back for the
 * market-depth view. UpdateNetPosition reads the row keyed by the trade's client, scrip, trading
 * account, position type and exchange. If that row exists, it builds an UPDATE whose side columns
 * depend on the buy/sell indicator, the exchange group and whether the position type is daily; if
 * not, it calls the insert stored procedure. Either way it then refreshes the last traded price
 * for the instrument. Both methods add named parameters to the class's shared _dbHelper just
 * before the command that uses them. UpdateNetPosition also changes AccRefCode and DailyOpenPrice
 * on the entity it is given.
 */
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace EltaDor.DAL
{
    public partial class TradesDAL : IDisposable
    {
        /// <summary>
        /// Applies one trade to the NetPosition row for its client, scrip, trading account,
        /// position type and exchange, or creates that row if none exists. Returns true only when
        /// the insert path was taken, even if the insert itself failed and was logged. Every other
        /// failure is logged and returns false.
        /// </summary>
        public bool UpdateNetPosition(TradesEntity tradesEntity, string NetPositionType)
        {
            // Set only for option instruments and passed only to the insert.
            string Otype = "";
            // This check runs before the try block, so a null InstrumentType throws
            // NullReferenceException straight to the caller instead of being logged.
            if (tradesEntity.InstrumentType.StartsWith("O"))
            {
                Otype = tradesEntity.OptionType;
            }
            // Declared outside the try so the finally block can still close the reader if an
            // exception strikes before it is closed normally.
            DbDataReader dr = null;
            // This flag is set as soon as the insert path is chosen, before any insert parameter
            // is built. An exception while preparing the insert therefore still reaches the outer
            // catch with the flag true, and the method returns true.
            bool isInserted = false;
            string strQuery = string.Empty;
            try
            {
                // The five key columns match the values the insert procedure receives, so a later
                // trade with the same client, scrip, account, position type and exchange finds the
                // row created here.
                strQuery = "SELECT NetPositionId, BuyVal, " +
                                    "SellVal, BuyQty, SellQty, SellAvg, BuyAvg, BPL  FROM NetPosition WHERE ClientCode=@ClientCode AND " +
                                    "Scrip=@Scrip AND TradingAccount=@TradingAccount AND NetPositionType = @NetPositionType AND Exchange = @Exchange ";

                // These five parameters belong to the SELECT executed just below. The UPDATE and
                // LTP refresh later add their own parameters before they run.
                _dbHelper.AddParameter("@ClientCode", tradesEntity.ClientCode);
                _dbHelper.AddParameter("@Scrip", tradesEntity.Scrip);
                _dbHelper.AddParameter("@TradingAccount", tradesEntity.TradingAccount);
                _dbHelper.AddParameter("@NetPositionType", NetPositionType);
                _dbHelper.AddParameter("@Exchange", tradesEntity.Exchange);
                dr = _dbHelper.ExecuteReader(strQuery);
                int iNetPositionId = 0;
                double dBuyVal = 0;
                double dSellVal = 0;
                double dSellAvg = 0;
                double dBuyAvg = 0;
                // Quantities are held as long, but each trade quantity added to them goes through
                // Convert.ToInt32 first.
                long iBuyQty = 0;
                long iSellQty = 0;
                // If several rows match, the last one read wins. With no match, iNetPositionId
                // stays 0 and the insert path is taken.
                while (dr.Read())
                {
                    
                    // A NULL id reads as 0, which sends control to the insert path just as if no
                    // row had matched.
                    iNetPositionId = dr["NetPositionId"] != DBNull.Value ? Convert.ToInt32(dr["NetPositionId"]) : 0;
                    // NULL columns become 0 only in these local copies. The UPDATE statement works
                    // on the stored column values, not on these variables.
                    dBuyVal = dr["BuyVal"] != DBNull.Value ? Convert.ToDouble(dr["BuyVal"]) : 0;
                    dSellVal = dr["SellVal"] != DBNull.Value ? Convert.ToDouble(dr["SellVal"]) : 0;
                    iBuyQty = dr["BuyQty"] != DBNull.Value ? Convert.ToInt64(dr["BuyQty"]) : 0;
                    iSellQty = dr["SellQty"] != DBNull.Value ? Convert.ToInt64(dr["SellQty"]) : 0;
                    dSellAvg = dr["SellAvg"] != DBNull.Value ? Convert.ToDouble(dr["SellAvg"]) : 0;
                    dBuyAvg = dr["BuyAvg"] != DBNull.Value ? Convert.ToDouble(dr["BuyAvg"]) : 0;
                    double dBpl = dr["BPL"] != DBNull.Value ? Convert.ToDouble(dr["BPL"]) : 0;
                }
                // The reader is closed before any further command runs on the same kept-open
                // connection, because a connection cannot run a new command while a reader is
                // still open on it.
                if (dr != null)
                {
                    dr.Close();
                    // Setting the reference to null stops the finally block from closing the same
                    // reader a second time.
                    dr = null;
                }
                // A positive id means the row exists and is updated in place by that id.
                if (iNetPositionId > 0)
                {
                    // The statement is built in three pieces: a side-specific SET fragment ending
                    // in a comma, the common column list, and a WHERE on the id read above.
                    strQuery = "UPDATE NetPosition SET ";
                    // The comparison ignores case, and any indicator other than "b" is treated as
                    // a sell.
                    if (tradesEntity.BuySellIndicator.ToLower().Equals("b"))
                    {
                        // An exchange in none of these lists adds no buy columns. The UPDATE then
                        // sets only the common columns below.
                        if (tradesEntity.Exchange == "MCX" || tradesEntity.Exchange == "NCDEX" || tradesEntity.Exchange == "COMNSE" ||
                            tradesEntity.Exchange.Equals("ACE") || tradesEntity.Exchange.Equals("MCXSXEQ") || tradesEntity.Exchange.Equals("MCXSXFO"))
                        {
                            // NetPositionType is upper-cased before the comparison, so "daily",
                            // "Daily" and "DAILY" all take the accumulating branch.
                            if (NetPositionType.ToUpper() == "DAILY")
                            {
                                // The SET order matters in MySQL, which evaluates single-table
                                // UPDATE assignments left to right. BuyAvg must read the old
                                // BuyVal, so the trade amount is passed separately as @BuyVal1 and
                                // BuyVal is increased only after. Example: old BuyVal 1000, Amount
                                // 500 and @BuyQty1 30 give BuyAvg = 1500 / 30 = 50.
                                strQuery += "BuyQty = BuyQty + @BuyQty, BuyAvg = ((BuyVal + @BuyVal1) / (@BuyQty1)) , BuyVal = BuyVal + @BuyVal,";
                                // If Quantity cannot be converted to an int, Convert.ToInt32
                                // throws here. That lands in the outer catch, the row stays
                                // unchanged and the method returns false.
                                _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.Quantity));
                                _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.Amount));
                                _dbHelper.AddParameter("@BuyVal1", Convert.ToDouble(tradesEntity.Amount));
                                // After this addition, iBuyQty is the total that BuyQty = BuyQty +
                                // @BuyQty will leave in the row, and it is what @BuyQty1 is
                                // computed from.
                                iBuyQty = iBuyQty + Convert.ToInt32(tradesEntity.Quantity);
                                dBuyVal = dBuyVal + Convert.ToDouble(tradesEntity.Amount);
                                // The local totals mirror what the row will hold after the UPDATE.
                                // A ContractSize of zero makes this division yield infinity or NaN
                                // rather than throw.
                                dBuyAvg = (dBuyVal) / (iBuyQty) / Convert.ToDouble(tradesEntity.ContractSize);
                                // MCX is the only exchange that appears both in the outer list and
                                // here. So within this branch only MCX scales by ContractSize,
                                // while NCDEX, COMNSE, ACE, MCXSXEQ and MCXSXFO scale by LotSize.
                                // Example: total quantity 3 and LotSize 10 give @BuyQty1 = 30.
                                if (tradesEntity.Exchange.ToString().Equals("CDNSE") || tradesEntity.Exchange.ToString().Equals("CDBSE") || tradesEntity.Exchange.ToString().Equals("MCXSX") || tradesEntity.Exchange.ToString().Equals("MCX"))
                                {
                                    // @BuyQty1 is the new total quantity scaled by ContractSize
                                    // (or LotSize), so BuyAvg comes out per unit. Convert.ToInt32
                                    // rounds to the nearest integer and throws OverflowException
                                    // outside the int range. That exception lands in the outer
                                    // catch, and the row is not updated.
                                    _dbHelper.AddParameter("@BuyQty1", Convert.ToInt32((iBuyQty) * Convert.ToDouble(tradesEntity.ContractSize)));
                                }
                                else
                                {
                                    _dbHelper.AddParameter("@BuyQty1", Convert.ToInt32((iBuyQty) * Convert.ToDouble(tradesEntity.LotSize)));
                                }
                            }
                            else
                            {
                                // For non-daily positions the side is overwritten with the M2M
                                // snapshot rather than accumulated. Value = qty * price *
                                // ContractSize, e.g. 2 * 100 * 5 = 1000.
                                strQuery += "BuyQty =@BuyQty, BuyVal =@BuyVal, BuyAvg = @BuyAvg ,";
                                _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.M2MBuyQty));
                                _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.M2MBuyQty) * Convert.ToDouble(tradesEntity.M2MBuyPrice) * Convert.ToDouble(tradesEntity.ContractSize));
                                // The stored average is the M2M price itself, not value divided by
                                // quantity, so it leaves out the ContractSize multiplier that
                                // @BuyVal includes.
                                _dbHelper.AddParameter("@BuyAvg", Convert.ToDouble(tradesEntity.M2MBuyPrice));
                            }
                        }
                        else if (tradesEntity.Exchange == "BSE" || tradesEntity.Exchange == "NSE" || tradesEntity.Exchange=="NSEL")
                        {
                            // For cash-segment exchanges, quantity and average come from the M2M
                            // figures on the entity, while value still accumulates the trade
                            // amount.
                            strQuery += "BuyQty =@BuyQty, BuyVal = BuyVal + @BuyVal, BuyAvg = @BuyAvg ,";
                            _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.M2MBuyQty));
                            _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.Amount));
                            _dbHelper.AddParameter("@BuyAvg", Convert.ToDouble(tradesEntity.M2MBuyPrice));
                        }
                        else if (tradesEntity.Exchange == "FONSE" || tradesEntity.Exchange == "CDNSE" || tradesEntity.Exchange == "CDBSE" || tradesEntity.Exchange == "MCXSX" || tradesEntity.Exchange == "FOBSE")
                        {
                            if (NetPositionType.ToUpper() == "DAILY")
                            {
                                // This is the same accumulating fragment as in the commodity
                                // branch. Only the way @BuyQty1 is derived differs.
                                strQuery += "BuyQty = BuyQty + @BuyQty, BuyAvg = ((BuyVal + @BuyVal1) / (@BuyQty1)) , BuyVal = BuyVal + @BuyVal,";
                                _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.Quantity));
                                _dbHelper.AddParameter("@BuyVal", Convert.ToDouble(tradesEntity.Amount));
                                _dbHelper.AddParameter("@BuyVal1", Convert.ToDouble(tradesEntity.Amount));

                                iBuyQty = iBuyQty + Convert.ToInt32(tradesEntity.Quantity);
                                dBuyVal = dBuyVal + Convert.ToDouble(tradesEntity.Amount);

                                if (tradesEntity.Exchange.ToString().Equals("CDNSE") || tradesEntity.Exchange.ToString().Equals("CDBSE") || tradesEntity.Exchange.ToString().Equals("MCXSX"))
                                {
                                    // Currency averages are per unit of the contract, at 4
                                    // decimals. Example: value 82000, quantity 1, ContractSize
                                    // 1000 gives 82.0000. Other exchanges in this group divide by
                                    // quantity only, at 2 decimals.
                                    dBuyAvg = Math.Round(dBuyVal / (iBuyQty * Convert.ToDouble(tradesEntity.ContractSize)), 4);
                                }
                                else
                                {
                                    dBuyAvg = Math.Round(dBuyVal / (iBuyQty), 2);
                                }

                                if (tradesEntity.Exchange.ToString().Equals("CDNSE") || tradesEntity.Exchange.ToString().Equals("CDBSE") || tradesEntity.Exchange.ToString().Equals("MCXSX"))
                                {
                                    Math.Round(Math.Round(dSellAvg, 4) - dBuyAvg, 4);
                                }
                                else
                                {
                                    Math.Round(Math.Round(dSellAvg, 2) - dBuyAvg, 2);
                                }
                                // For currency exchanges @BuyQty1 is the total quantity times
                                // ContractSize, so the stored BuyAvg comes out per unit of the
                                // contract. Example: old BuyVal 82000, Amount 82000, total
                                // quantity 2 and ContractSize 1000 give @BuyQty1 2000 and BuyAvg
                                // 164000 / 2000 = 82.
                                if (tradesEntity.Exchange.ToString().Equals("CDNSE") || tradesEntity.Exchange.ToString().Equals("CDBSE") || tradesEntity.Exchange.ToString().Equals("MCXSX"))
                                {
                                    try
                                    {
                                        // Here an overflow or format error in scaling is caught,
                                        // and the unscaled total quantity is used as the divisor
                                        // instead.
                                        _dbHelper.AddParameter("@BuyQty1", Convert.ToInt32(iBuyQty * Convert.ToDouble(tradesEntity.ContractSize)));
                                    }
                                    catch
                                    {
                                        // With this fallback the divisor is the plain total
                                        // quantity, so the stored average comes out per contract
                                        // rather than per unit.
                                        _dbHelper.AddParameter("@BuyQty1", iBuyQty);
                                    }
                                }
                                else
                                {
                                    // FONSE and FOBSE always divide by the unscaled total
                                    // quantity. Example: old BuyVal 2400 plus Amount 600 over a
                                    // total quantity of 20 gives BuyAvg 150.
                                    _dbHelper.AddParameter("@BuyQty1", iBuyQty);
                                }
                            }
                            else
                            {
                                // Non-daily rows in this group are overwritten from the M2M
                                // snapshot, as in the commodity branch.
                                strQuery += "BuyQty =@BuyQty, BuyVal =@BuyVal, BuyAvg = @BuyAvg ,";
                                _dbHelper.AddParameter("@BuyQty", Convert.ToInt32(tradesEntity.M2MBuyQty));
                                // Only the currency exchanges in this group multiply the value by
                                // ContractSize. For FONSE and FOBSE the value is qty * price, e.g.
                                // M2MBuyQty 4 at price 250 gives 1000.
                                if (tradesEntity.Exchange.ToString().Equals("CDNSE") || tradesEntity.Exchange.ToString().Equals("CDBSE") || tradesEntity.Exchange.ToString().Equals("MCXSX"))
                                {
                                    try
                                    {
                                        // If ContractSize cannot be parsed, value falls back to
                                        // qty * price without the contract multiplier.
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
                                _dbHelper.AddParameter("@BuyAvg", Convert.ToDouble(tradesEntity.M2MBuyPrice));
                            }
                        }
                    }
                    else
                    {
                        // Mirrors the buy-side branches with the Sell columns and the M2MSell
                        // fields. An exchange in none of the three lists adds no sell fragment,
                        // and only the common columns are set.
                        if (tradesEntity.Exchange == "MCX" || tradesEntity.Exchange == "NCDEX" || tradesEntity.Exchange == "COMNSE" ||
                            tradesEntity.Exchange.Equals("ACE") || tradesEntity.Exchange.Equals("MCXSXEQ") || tradesEntity.Exchange.Equals("MCXSXFO"))
                        {
                            if (NetPositionType.ToUpper() == "DAILY")
                            {
                                // Same left-to-right rule as on the buy side: SellAvg reads the
                                // old SellVal plus @SellVal1 before SellVal itself is increased.
                                strQuery += "SellQty = SellQty + @SellQty, SellAvg = ((SellVal + @SellVal1) / (@SellQty1)) , SellVal = SellVal + @SellVal,";
                                _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.Quantity));
                                _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.Amount));
                                _dbHelper.AddParameter("@SellVal1", Convert.ToDouble(tradesEntity.Amount));
                                iSellQty = iSellQty + Convert.ToInt32(tradesEntity.Quantity);
                                dSellVal = dSellVal + Convert.ToDouble(tradesEntity.Amount);
                                dSellAvg = (dSellVal) / (iSellQty) / Convert.ToDouble(tradesEntity.ContractSize);
                                // As on the buy side, only MCX in this branch scales the divisor
                                // by ContractSize. NCDEX, COMNSE, ACE, MCXSXEQ and MCXSXFO scale
                                // by LotSize, e.g. total sell quantity 4 and LotSize 25 give
                                // @SellQty1 = 100.
                                if (tradesEntity.Exchange.ToString().Equals("CDNSE") || tradesEntity.Exchange.ToString().Equals("CDBSE") || tradesEntity.Exchange.ToString().Equals("MCXSX") || tradesEntity.Exchange.ToString().Equals("MCX"))
                                {
                                    _dbHelper.AddParameter("@SellQty1", Convert.ToInt32((iSellQty) * Convert.ToDouble(tradesEntity.ContractSize)));
                                }
                                else
                                {
                                    _dbHelper.AddParameter("@SellQty1", Convert.ToInt32((iSellQty) * Convert.ToDouble(tradesEntity.LotSize)));
                                }
                            }
                            else
                            {
                                strQuery += "SellQty =@SellQty, SellVal =@SellVal, SellAvg = @SellAvg ,";
                                _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.M2MSellQty));
                                // The value is qty * price * ContractSize, e.g. 3 * 40 * 10 =
                                // 1200, while SellAvg stores the M2M sell price unscaled.
                                _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.M2MSellQty) * Convert.ToDouble(tradesEntity.M2MSellPrice) * Convert.ToDouble(tradesEntity.ContractSize));
                                _dbHelper.AddParameter("@SellAvg", Convert.ToDouble(tradesEntity.M2MSellPrice));
                            }
                        }
                        else if (tradesEntity.Exchange == "BSE" || tradesEntity.Exchange == "NSE" || tradesEntity.Exchange == "NSEL")
                        {
                            strQuery += "SellQty =@SellQty, SellVal = SellVal + @SellVal, SellAvg = @SellAvg ,";
                            _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.M2MSellQty));
                            _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.Amount));
                            _dbHelper.AddParameter("@SellAvg", Convert.ToDouble(tradesEntity.M2MSellPrice));
                        }
                        else if (tradesEntity.Exchange == "FONSE" || tradesEntity.Exchange == "CDNSE" || tradesEntity.Exchange == "CDBSE" || tradesEntity.Exchange == "MCXSX" || tradesEntity.Exchange == "FOBSE")
                        {
                            if (NetPositionType.ToUpper() == "DAILY")
                            {
                                // The SET order follows the buy side, so SellAvg reads the old
                                // SellVal before SellVal is increased.
                                strQuery += "SellQty = SellQty + @SellQty, SellAvg = ((SellVal + @SellVal1) / (@SellQty1)) , SellVal = SellVal + @SellVal,";
                                _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.Quantity));
                                _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.Amount));
                                _dbHelper.AddParameter("@SellVal1", Convert.ToDouble(tradesEntity.Amount));
                                iSellQty = iSellQty + Convert.ToInt32(tradesEntity.Quantity);
                                dSellVal = dSellVal + Convert.ToDouble(tradesEntity.Amount);

                                if (tradesEntity.Exchange.ToString().Equals("CDNSE") || tradesEntity.Exchange.ToString().Equals("CDBSE") || tradesEntity.Exchange.ToString().Equals("MCXSX"))
                                {
                                    dSellAvg = Math.Round(dSellVal / (iSellQty * Convert.ToDouble(tradesEntity.ContractSize)), 4);
                                }
                                else
                                {
                                    dSellAvg = Math.Round(dSellVal / (iSellQty), 2);
                                }


                                if (tradesEntity.Exchange.ToString().Equals("CDNSE") || tradesEntity.Exchange.ToString().Equals("CDBSE") || tradesEntity.Exchange.ToString().Equals("MCXSX"))
                                {
                                    Math.Round(dSellAvg - Math.Round(dBuyAvg, 4), 4);
                                }
                                else
                                {
                                    Math.Round(dSellAvg - Math.Round(dBuyAvg, 2), 2);
                                }

                                // For currency exchanges @SellQty1 scales the total sell quantity
                                // by ContractSize, so SellAvg is per unit. If the scaling throws,
                                // the plain total sell quantity is used.
                                if (tradesEntity.Exchange.ToString().Equals("CDNSE") || tradesEntity.Exchange.ToString().Equals("CDBSE") || tradesEntity.Exchange.ToString().Equals("MCXSX"))
                                {
                                    try
                                    {
                                        _dbHelper.AddParameter("@SellQty1", Convert.ToInt32(iSellQty * Convert.ToDouble(tradesEntity.ContractSize)));
                                    }
                                    catch
                                    {
                                        _dbHelper.AddParameter("@SellQty1", iSellQty);
                                    }
                                }
                                else
                                {
                                    // FONSE and FOBSE divide the sell value by the unscaled total
                                    // sell quantity. Example: old SellVal 900 plus Amount 300 over
                                    // a total of 8 gives SellAvg 150.
                                    _dbHelper.AddParameter("@SellQty1", iSellQty);
                                }
                            }
                            else
                            {
                                strQuery += "SellQty =@SellQty, SellVal =@SellVal, SellAvg = @SellAvg ,";
                                _dbHelper.AddParameter("@SellQty", Convert.ToInt32(tradesEntity.M2MSellQty));
                                if (tradesEntity.Exchange == "CDNSE" || tradesEntity.Exchange == "CDBSE" || tradesEntity.Exchange == "MCXSX")
                                {
                                    try
                                    {
                                        // If ContractSize cannot be converted, the sell value
                                        // falls back to qty * price without the contract
                                        // multiplier, as on the buy side.
                                        _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.M2MSellQty) * Convert.ToDouble(tradesEntity.M2MSellPrice) * Convert.ToDouble(tradesEntity.ContractSize));
                                    }
                                    catch
                                    {
                                        _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.M2MSellQty) * Convert.ToDouble(tradesEntity.M2MSellPrice));
                                    }
                                }
                                else
                                {
                                    _dbHelper.AddParameter("@SellVal", Convert.ToDouble(tradesEntity.M2MSellQty) * Convert.ToDouble(tradesEntity.M2MSellPrice));
                                }
                                _dbHelper.AddParameter("@SellAvg", Convert.ToDouble(tradesEntity.M2MSellPrice));
                            }
                        }
                    }

                    // Each side branch ends its fragment with a comma so this common column list
                    // can follow directly.
                    strQuery += "OpenQuantity = @OpenQuantity, OpenPrice = @OpenPrice, LastTradedPrice = @LastTradedPrice," +
                                                "M2M = @M2M, BPL = @BPL, LastUpdatedDate = @LastUpdatedDate, LastUpdatedTime = @LastUpdatedTime, " +
                                                "MarketPrice = @MarketPrice, OpenPosition = @OpenPosition, " +
                                                "BuyLot = @BuyLot , SellLot = @SellLot, ClientType = @ClientType ";

                    // The id read by the lookup limits the UPDATE to that one row. Other rows
                    // sharing the same five key values are left as they are.
                    strQuery += " WHERE NetPositionId=@NetPositionId";

                    // The common columns are filled the same way for both sides. OpenQuantity
                    // comes from the entity's M2M open quantity, not from this trade's quantity.
                    _dbHelper.AddParameter("@OpenQuantity", Convert.ToInt32(tradesEntity.M2MOpenQty));
                    if (tradesEntity.DailyOpenPrice == "")
                    {
                        tradesEntity.DailyOpenPrice = "0";
                    }
                    // Daily rows take the day's open price, and every other position type takes
                    // the M2M open price.
                    if (NetPositionType.ToUpper() == "DAILY")
                    {
                        _dbHelper.AddParameter("@OpenPrice", Convert.ToDouble(tradesEntity.DailyOpenPrice));
                    }
                    else
                    {
                        _dbHelper.AddParameter("@OpenPrice", Convert.ToDouble(tradesEntity.M2MOpenPrice));
                    }
                    // LastTradedPrice and MarketPrice both receive this trade's price.
                    _dbHelper.AddParameter("@LastTradedPrice", Convert.ToDouble(tradesEntity.Price));
                    _dbHelper.AddParameter("@M2M", Convert.ToDouble(tradesEntity.M2M));
                    if (NetPositionType.ToUpper() == "DAILY")
                    {
                        // Daily BPL is kept at 2 decimals for equity and 4 for currency exchanges.
                        // The other exchanges use DailyBPL instead of BPL.
                        if (tradesEntity.Exchange == "BSE" || tradesEntity.Exchange == "NSE")
                        {
                            _dbHelper.AddParameter("@BPL", Math.Round(Convert.ToDouble(tradesEntity.BPL), 2));
                        }
                        else if (tradesEntity.Exchange == "CDNSE" || tradesEntity.Exchange == "CDBSE")
                        {
                            _dbHelper.AddParameter("@BPL", Math.Round(Convert.ToDouble(tradesEntity.DailyBPL), 4));
                        }
                        else
                        {
                            _dbHelper.AddParameter("@BPL", Math.Round(Convert.ToDouble(tradesEntity.DailyBPL), 2));
                        }
                    }
                    else
                    {
                        // Non-daily rows store the entity's BPL without rounding, whatever the
                        // exchange.
                        _dbHelper.AddParameter("@BPL", Convert.ToDouble(tradesEntity.BPL));
                    }

                    // The trade date text is trimmed before ConversionUtility converts it. The
                    // insert path passes the untrimmed value.
                    _dbHelper.AddParameter("@LastUpdatedDate", EltaDor.Utility.ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(tradesEntity.ExchangeTradeDate.ToString().Trim()));
                    _dbHelper.AddParameter("@LastUpdatedTime", tradesEntity.ExchangeTradeTime);
                    _dbHelper.AddParameter("@MarketPrice", Convert.ToDouble(tradesEntity.Price));
                    // The update stores the M2M buy/sell indicator as OpenPosition, whereas the
                    // insert stores this trade's own indicator.
                    _dbHelper.AddParameter("@OpenPosition", tradesEntity.M2MBuySellInd);
                    // BuyLot and SellLot are both overwritten with this trade's LotSize, whichever
                    // side traded.
                    _dbHelper.AddParameter("@BuyLot", tradesEntity.LotSize);
                    _dbHelper.AddParameter("@SellLot", tradesEntity.LotSize);
                    _dbHelper.AddParameter("@NetPositionId", iNetPositionId);
                    // "SELF" is stored as "CLI". The entity is changed in place, so the caller
                    // sees "CLI" afterwards.
                    if (tradesEntity.AccRefCode.Equals("SELF"))
                    {
                        tradesEntity.AccRefCode = "CLI";
                    }
                    _dbHelper.AddParameter("@ClientType", tradesEntity.AccRefCode);
                    // This runs on the connection kept open from the lookup. If it throws, the
                    // outer catch logs the error, the LTP refresh below is skipped and the method
                    // returns false.
                    _dbHelper.ExecuteNonQuery(strQuery, ConnectionState.KeepOpen);
                }
                else
                {
                    isInserted = true;
                    // The first daily position for a client on an exchange is queued as
                    // "Exchange|ClientCode" while the net-position view is open.
                    if (ConfigurationService.IsNetPositionOpen && NetPositionType.ToUpper().Trim().Equals("DAILY"))
                        ConfigurationService.NetPositionQueue.Enqueue(tradesEntity.Exchange + "|" + tradesEntity.ClientCode);
                    _dbHelper.AddParameterFP("@ClientCode", tradesEntity.ClientCode);
                    _dbHelper.AddParameterFP("@TradingAccount", tradesEntity.TradingAccount);
                    _dbHelper.AddParameterFP("@Exchange", tradesEntity.Exchange);
                    _dbHelper.AddParameterFP("@Group", tradesEntity.Group);
                    _dbHelper.AddParameterFP("@Scrip", tradesEntity.Scrip);
                    int iLot = 0;
                    // An empty lot size counts as 0. A non-numeric one throws and ends the whole
                    // update.
                    iLot = string.IsNullOrEmpty(tradesEntity.LotSize) ? 0 : Convert.ToInt32(tradesEntity.LotSize);
                    // Only "s" in any case seeds the sell side, and every other indicator inserts
                    // as a buy. In the update path the test is reversed: only "b" counts as a buy.
                    if (tradesEntity.BuySellIndicator.ToLower().Equals("s"))
                    {
                        _dbHelper.AddParameterFP("@SellQty", Convert.ToInt32(tradesEntity.Quantity));
                        _dbHelper.AddParameterFP("@SellVal", Convert.ToDouble(tradesEntity.Amount));
                        // Both lot columns get the same lot size whichever side the trade is on.
                        _dbHelper.AddParameterFP("@SellLot", Convert.ToInt32(iLot));
                        _dbHelper.AddParameterFP("@BuyVal", 0.00f);
                        _dbHelper.AddParameterFP("@BuyLot", (string.IsNullOrEmpty(tradesEntity.LotSize) ? 0 : Convert.ToInt32(tradesEntity.LotSize)));
                        _dbHelper.AddParameterFP("@BuyQty", "0");
                    }
                    else
                    {
                        _dbHelper.AddParameterFP("@SellQty", "0");
                        _dbHelper.AddParameterFP("@SellVal", 0.00f);
                        _dbHelper.AddParameterFP("@SellLot", Convert.ToInt32(iLot));
                        _dbHelper.AddParameterFP("@BuyVal", Convert.ToDouble(tradesEntity.Amount));
                        _dbHelper.AddParameterFP("@BuyLot", (string.IsNullOrEmpty(tradesEntity.LotSize) ? 0 : Convert.ToInt32(tradesEntity.LotSize)));
                        _dbHelper.AddParameterFP("@BuyQty", Convert.ToInt32(tradesEntity.Quantity));
                    }
                    _dbHelper.AddParameterFP("@OpenPosition", tradesEntity.BuySellIndicator);
                    _dbHelper.AddParameterFP("@OpenQuantity", Convert.ToInt32(tradesEntity.M2MOpenQty));
                    if (tradesEntity.DailyOpenPrice.ToString() == "")
                    {
                        tradesEntity.DailyOpenPrice = "0";
                    }
                    if (NetPositionType.ToUpper() == "DAILY")
                    {
                        _dbHelper.AddParameterFP("@OpenPrice", Convert.ToDouble(tradesEntity.DailyOpenPrice));
                    }
                    else
                    {
                        _dbHelper.AddParameterFP("@OpenPrice", Convert.ToDouble(tradesEntity.M2MOpenPrice));
                    }
                    _dbHelper.AddParameterFP("@LastTradedPrice", Convert.ToDouble(tradesEntity.Price));
                    _dbHelper.AddParameterFP("@M2M", Convert.ToDouble(tradesEntity.M2M));
                    if (NetPositionType.ToUpper() == "DAILY")
                    {
                        // A new daily row starts with BPL 0, ignoring the entity's BPL and
                        // DailyBPL.
                        _dbHelper.AddParameterFP("@BPL", 0d);
                    }
                    else
                    {
                        _dbHelper.AddParameterFP("@BPL", Convert.ToDouble(tradesEntity.BPL));
                    }
                    _dbHelper.AddParameterFP("@LastUpdatedDate", EltaDor.Utility.ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(tradesEntity.ExchangeTradeDate));
                    _dbHelper.AddParameterFP("@LastUpdatedTime", tradesEntity.ExchangeTradeTime);
                    _dbHelper.AddParameterFP("@ProductType", tradesEntity.ProductType);
                    // Trailing NUL characters are removed from these fixed-width fields before
                    // storing them.
                    _dbHelper.AddParameterFP("@TradeType", tradesEntity.TradeType.TrimEnd('\0'));
                    _dbHelper.AddParameterFP("@ContractSize", tradesEntity.ContractSize.TrimEnd('\0'));
                    _dbHelper.AddParameterFP("@InstrumentName", tradesEntity.InstrumentName);
                    _dbHelper.AddParameterFP("@InstrumentType", tradesEntity.InstrumentType);
                    _dbHelper.AddParameterFP("@ScripCode", tradesEntity.ScripCode);
                    _dbHelper.AddParameterFP("@ScripName", tradesEntity.ScripName);
                    // Holds the option type only for instrument types starting with "O", otherwise
                    // an empty string.
                    _dbHelper.AddParameterFP("@OptionType", Otype);
                    _dbHelper.AddParameterFP("@MarketPrice", tradesEntity.Price);
                    _dbHelper.AddParameterFP("@Series", tradesEntity.Series);
                    _dbHelper.AddParameterFP("@UMC", tradesEntity.UMC);
                    // A null or empty StrikePrice is stored as 0. Any other value must convert to
                    // a double, or the insert is abandoned through the outer catch.
                    _dbHelper.AddParameterFP("@StrikePrice", string.IsNullOrEmpty(tradesEntity.StrikePrice) ? 0 : Convert.ToDouble(tradesEntity.StrikePrice));
                    if (NetPositionType.ToUpper() == "DAILY")
                    {
                        // New daily equity rows take averages from the M2M prices. Other exchanges
                        // seed only the traded side with the trade price.
                        if (tradesEntity.Exchange == "BSE" || tradesEntity.Exchange == "NSE")
                        {
                            _dbHelper.AddParameterFP("@BuyAvg", Convert.ToDouble(tradesEntity.M2MBuyPrice));
                            _dbHelper.AddParameterFP("@SellAvg", Convert.ToDouble(tradesEntity.M2MSellPrice));
                        }
                        else
                        {
                            // Here "b" in any case seeds the buy average and anything else seeds
                            // the sell average. An indicator that is neither "b" nor "s" therefore
                            // gets its quantity on the buy side but its average on the sell side.
                            if (tradesEntity.BuySellIndicator.ToLower().Equals("b"))
                            {
                                _dbHelper.AddParameterFP("@BuyAvg", Convert.ToDouble(tradesEntity.Price));
                                _dbHelper.AddParameterFP("@SellAvg", 0.00f);
                            }
                            else
                            {
                                _dbHelper.AddParameterFP("@BuyAvg", 0.00f);
                                _dbHelper.AddParameterFP("@SellAvg", Convert.ToDouble(tradesEntity.Price));
                            }
                        }
                    }
                    else
                    {
                        // Non-daily inserts take both averages from the M2M prices on every
                        // exchange.
                        _dbHelper.AddParameterFP("@BuyAvg", Convert.ToDouble(tradesEntity.M2MBuyPrice));
                        _dbHelper.AddParameterFP("@SellAvg", Convert.ToDouble(tradesEntity.M2MSellPrice));
                    }
                    _dbHelper.AddParameterFP("@NetPositionType", NetPositionType);
                    _dbHelper.AddParameterFP("@DFCScripCode", tradesEntity.DFCScripCode);
                    // This applies the same SELF-to-CLI mapping as the update path, again changing
                    // the entity the caller passed in.
                    if (tradesEntity.AccRefCode.Equals("SELF"))
                    {
                        tradesEntity.AccRefCode = "CLI";
                    }
                    _dbHelper.AddParameterFP("@ClientType", tradesEntity.AccRefCode);
                    _dbHelper.AddParameterFP("@SymbolScripID", tradesEntity.SymbolScripID);
                    try
                    {
                        // An insert failure is logged with the exchange trade id and swallowed.
                        // isInserted stays true, and the LTP refresh below still runs.
                        _dbHelper.ExecuteNonQuery("usp_Trade_InsertNetPosition", CommandType.StoredProcedure, ConnectionState.KeepOpen);

                    }
                    catch (Exception ex)
                    {
                        // The log line is the local timestamp, ":::", the exchange trade id and
                        // the exception message, with no separator between the last two.
                        ErrorLogger.Errorlog(DateTime.Now.ToString() + ":::" + tradesEntity.ExchangeTradeID + ex.Message);
                    }
                }
                // Refreshes the last traded price on every row with this UMC and exchange, across
                // all clients and position types. It runs after both the insert and update paths,
                // and any failure here is ignored.
                try
                {
                    _dbHelper.AddParameter("@LtpPrice", Convert.ToDouble(tradesEntity.Price));
                    _dbHelper.AddParameter("@LtpUMC", tradesEntity.UMC);
                    _dbHelper.AddParameter("@LtpExchange", tradesEntity.Exchange);
                    _dbHelper.ExecuteNonQuery("UPDATE Netposition set LastTradedPrice=@LtpPrice where UMC=@LtpUMC AND Exchange=@LtpExchange", ConnectionState.KeepOpen);
                }
                catch
                {
                }
            }
            catch (Exception Ex)
            {
                // Only the message is logged, without the trade id. The method then returns
                // whatever isInserted holds at that point.
                ErrorLogger.Errorlog("(TradesDAL)UpdateNetPosition :" + Ex.Message);
            }
            finally
            {
                // Closes the reader if an exception struck before it was closed above.
                if (dr != null)
                {
                    dr.Close();
                }
            }
            return isInserted;
        }

        /// <summary>
        /// Fetches position rows for the market-depth view through the stored procedure. It uses
        /// Exec syntax for SQL Server Express and Call syntax for MySQL. If neither provider flag
        /// is set, the query string stays empty.
        /// </summary>
        public DataTable GetNetPositionData(string umc, string exchange, string TableName, string NetPositionType, string MarketPrice, string ClientCode, string OrderPalcedBy)
        {
            try
            {
                string strQuery = string.Empty;

                // SQL Server Express is tested first, so if both provider flags are set the Exec
                // form is used.
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    // Both forms pass the seven parameters by position, so their order here must
                    // match the stored procedure's parameter list.
                    strQuery = " Exec usp_GetNetPositionDataForMDepth @Umc, @Exchange, @TableName, @NetPositionType, @MarketPrice, @ClientCode, @OrderPalcedBy";
                }
                else if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    strQuery = " Call usp_GetNetPositionDataForMDepth (@Umc, @Exchange, @TableName, @NetPositionType, @MarketPrice, @ClientCode, @OrderPalcedBy)";
                }

                // The parameters are added even when strQuery stayed empty. MarketPrice is passed
                // on as the caller's string, without conversion.
                _dbHelper.AddParameter("@Umc", umc);
                _dbHelper.AddParameter("@Exchange", exchange);
                _dbHelper.AddParameter("@TableName", TableName);
                _dbHelper.AddParameter("@NetPositionType", NetPositionType);
                _dbHelper.AddParameter("@MarketPrice", MarketPrice);
                _dbHelper.AddParameter("@ClientCode", ClientCode);
                _dbHelper.AddParameter("@OrderPalcedBy", OrderPalcedBy);

                // Only the first result table is returned.
                return _dbHelper.ExecuteDataSet(strQuery).Tables[0];
            }
            catch 
            {
                // Any failure returns null, so callers must check for it.
                return null;
            }
        }
    }
}
