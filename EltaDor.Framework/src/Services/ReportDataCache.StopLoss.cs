/*
 * Keeps trailing (advancing) stop-loss rules in memory and in the trailingstoploss table, and
 * subscribes their scrips to the quote feed. It also runs a background loop that moves the trigger
 * price of matching pending orders as the last traded price moves. CreateTrailingStopLoss adds or
 * removes one rule, and GetAdvancingStopLossData reloads saved rules when the in-memory table is
 * empty. AdvancingStoploss starts or stops the thread running UpdateLTPTrailingStopLoss, which
 * joins fresh prices onto the rules under LockObjectAdvancingSL and hands each new trigger to
 * ModifyOrderTriggerPrice. AddFeedsForNetPosition separately builds feed keys for net positions
 * and primes their prices through getLTP.
 */
#region using Directives
using System;
using System.Data;
using System.Windows.Forms;

using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms;
using System.Linq;
using EltaDor.DAL;
using System.Threading;
using EltaDor.DataFeed;

#endregion

namespace EltaDor.Framework.Services
{
    public partial class ReportDataCache: IReportDataCache
    {
        /// <summary>
        /// Adds a rule for OreOrderId, or removes every rule for it when buysellindicator is
        /// "RemoveRow". On add, the row goes into dtTrailingStopLoss before the database insert.
        /// Every exception is caught and ignored, so a failure partway through returns silently
        /// with whatever steps already ran.
        /// </summary>
        public void CreateTrailingStopLoss(string Exchange, string dfc, string buysellindicator, string firstOrderPrice, string LTPChange, string ModifyTrigger, string umc, int OreOrderId)
        {
                // The first order price serves both as the rule's starting InitialPrice and as its
                // starting LTP, and it is written to both places in the insert.
                double initialOrderLTP = 0;
                try
                {
                    if (buysellindicator.Equals("RemoveRow"))
                    {
                        using (OrdersBookDAL objOrdersBookDAL = new OrdersBookDAL())
                        {
                            // The delete is keyed only on OrderId, so every saved rule for that
                            // order goes at once.
                            objOrdersBookDAL.ExecuteNonQuery("Delete from trailingstoploss where OrderId = " + OreOrderId);
                        }

                        // The rule is removed from the database first, then from memory. Remove
                        // takes the rows out of the table at once.
                        lock (LockObjectAdvancingSL)
                        {
                            // ToList copies the matches first, because removing rows from the
                            // table while enumerating it would change the collection during
                            // enumeration.
                            dtTrailingStopLoss.AsEnumerable().Where(r=>r.Field<int>("OrderId") == OreOrderId).ToList().ForEach
                                (row => dtTrailingStopLoss.Rows.Remove(row));
                        }
                        

                    }
                    else
                    {


                        // FONSE and FOBSE are reduced to NSE and BSE before anything is stored. As
                        // a result the Exchange column, the DFC prefix and the feed key all carry
                        // the base exchange.
                        if (Exchange.Equals("FONSE"))
                        {
                            Exchange = "NSE";
                        }
                        else if (Exchange.Equals("FOBSE"))
                        {
                            Exchange = "BSE";
                        }

                    // NewRow only gives a row with the table's schema. The row is not part of the
                    // table, and not visible to the loop, until Rows.Add under the lock below.
                    DataRow dr = dtTrailingStopLoss.NewRow();
                    dr["IsTrailingStopLoss"] = true;
                    dr["BuyOrSell"] = buysellindicator;
                    dr["InitialPrice"] = String.IsNullOrEmpty(firstOrderPrice) ? 0 : Convert.ToDouble(firstOrderPrice);
                    dr["OnLTPChange"] = String.IsNullOrEmpty(LTPChange) ? 0 : Convert.ToDouble(LTPChange);
                    dr["TriggerGap"] = String.IsNullOrEmpty(ModifyTrigger) ? 0 : Convert.ToDouble(ModifyTrigger);
                    dr["OrderId"] = OreOrderId;
                    dr["Exchange"] = Exchange;
                    // DFC is stored as exchange, "!" and the code. For example, Exchange "FONSE"
                    // and dfc "abc" give "NSE!abc". The loop joins this value against DFCCode from
                    // the market price cache, and GetAdvancingStopLossData splits it on '!' to get
                    // the code back.
                    dr["DFC"] = Exchange + "!" + dfc;
                    dr["UMC"] = umc;
                    initialOrderLTP = String.IsNullOrEmpty(firstOrderPrice) ? 0 : Convert.ToDouble(firstOrderPrice);
                    dr["LTP"] = initialOrderLTP;
                    // IsUpdatedLTP 0 keeps the new rule out of both selections in the loop until a
                    // market price has been joined onto it.
                    dr["IsUpdatedLTP"] = 0;

                    // A one-row jagged array whose five fields are exchange, upper-cased code, UMC
                    // and two empty strings. GetAdvancingStopLossData builds keys of the same
                    // shape.
                    string[][] keyFields = new string[1][];
                    string[] feedKey = new string[5];
                    if (Exchange.Equals("FONSE"))
                    {
                        feedKey[0] = "NSE"; 
                    }
                    else if (Exchange.Equals("FOBSE"))
                    {
                        feedKey[0] = "BSE" ;
                    }
                    else
                    {
                        feedKey[0] = Exchange ;
                    }

                    feedKey[1] = dfc.ToUpper();
                    feedKey[2] = umc;
                    feedKey[3] = "";
                    feedKey[4] = "";

                    keyFields[0] = feedKey;

                    // Subscribes the scrip to the trailing stop-loss grid so the price cache read
                    // by the loop receives updates for it.
                    EltaDorApplication.WatchController.AddScripsTrailingSL(ObjVirtualGridTrailingSL, keyFields);

                     // The current quote is read here only to take the tick size.
                     QuotePacket qp = EltaDorApplication.WatchController.GetQuotePacket(null,Exchange, dfc, umc, null, null);

                     // Tick size stays 0 when there is no quote or the field is empty or zero. A
                     // stored 0 makes the loop use the computed trigger without tick rounding.
                     double tickSize = 0;
                     if (qp != null)
                     {
                         if (!string.IsNullOrEmpty(qp.getFieldValue("TickSize")))
                         {
                             if (Convert.ToDouble(qp.getFieldValue("TickSize")) != 0)
                             {
                                 tickSize = Convert.ToDouble(qp.getFieldValue("TickSize"));
                             }
                         }
                     }

                     dr["TickSize"] = tickSize;

                        // The same lock guards removal and the loop's join and update, so the add
                        // cannot interleave with a pass over the rows.
                        lock (LockObjectAdvancingSL)
                        {
                            dtTrailingStopLoss.Rows.Add(dr);
                        }

                    using (OrdersBookDAL objOrdersBookDAL = new OrdersBookDAL())
                    {
                        // The values are positional, with no column list. They are: flag true,
                        // InitialPrice, OnLTPChange, TriggerGap, side, OrderId, Exchange, DFC,
                        // UMC, tick size, 1, initial LTP and 0, so the table's column order must
                        // match. Text values go through QuoteSqlValue; numbers are appended with
                        // ToString.
                        objOrdersBookDAL.ExecuteNonQuery("Insert Into trailingstoploss values(true," + dr["InitialPrice"].ToString() + "," + dr["OnLTPChange"].ToString() + "," + dr["TriggerGap"].ToString() + "," + QuoteSqlValue(buysellindicator) + "," + dr["OrderId"].ToString() + "," + QuoteSqlValue(dr["Exchange"].ToString()) + "," + QuoteSqlValue(dr["DFC"].ToString()) + "," + QuoteSqlValue(dr["UMC"].ToString()) + "," + tickSize + ", 1, " + initialOrderLTP + ", 0)");
                    }
                    }
                }
                catch
                {
                }
        }

        /// <summary>
        /// Wraps a value in single quotes after doubling each backslash and each single quote. For
        /// example, a'b\c becomes 'a''b\\c'. Null gives two quotes with nothing between them.
        /// </summary>
        private static string QuoteSqlValue(string value)
        {
            if (value == null)
            {
                return "''";
            }
            return "'" + value.Replace("\\", "\\\\").Replace("'", "''") + "'";
        }


        /// <summary>
        /// Builds one six-field feed key per net position row and fills in current prices from
        /// existing quotes through getLTP. Only then does it register the keys with ObjVirtualGrid1
        /// and add that grid as the "StaticDC" view. Any exception is ignored.
        /// </summary>
        public void AddFeedsForNetPosition()
        {
            try
            {
                DataTable dtScrip;

                    // RMSUserType picks the self net position query, and otherwise the general
                    // one. Both use the filter " 1 = 1", which keeps every row.
                    if (ConfigurationService.RMSUserType)
                    {
                        dtScrip = GetScripForNPFeed("SelfNetPositionQuery", " 1 = 1");
                    }
                    else
                    {
                        dtScrip = GetScripForNPFeed("NetPositionQuery", " 1 = 1");
                    }
                    

                // The array has one slot per result row, and rowcount fills the slots in row
                // order. An empty result gives an empty array, and each later call then has no
                // keys to work on.
                string[][] keyFields = new string[dtScrip.Rows.Count][];
                int rowcount = 0;
                foreach (DataRow dr in dtScrip.Rows)
                {
                    string[] feedKey = new string[6];
                    // FONSE and FOBSE map to NSE and BSE for the feed lookup; every other exchange
                    // passes through unchanged.
                    if (dr["Exchange"].ToString().Equals("FONSE"))
                    {
                        feedKey[0] = "NSE";
                    }
                    else if (dr["Exchange"].ToString().Equals("FOBSE"))
                    {
                        feedKey[0] = "BSE";
                    }
                    else
                    {
                        feedKey[0] = dr["Exchange"].ToString();
                    }

                    // Key layout: exchange, upper-cased code, UMC, scrip, scrip name and
                    // underlying. getLTP reads the first five fields in this order.
                    feedKey[1] = dr["DFCScripCode"].ToString().ToUpper();
                    feedKey[2] = dr["UMC"].ToString();
                    feedKey[3] = dr["Scrip"].ToString();
                    feedKey[4] = dr["ScripName"].ToString();
                    feedKey[5] = dr["Underlying"].ToString();

                    keyFields[rowcount] = feedKey;
                    rowcount++;
                }

                // Runs before the grid registration, so positions already carry the last known
                // LTP, bid and offer when the view is added.
                getLTP(keyFields);
                    
                    EltaDorApplication.WatchController.AddNetPostionScrips(ObjVirtualGrid1, keyFields);
                    EltaDorApplication.TradeController.AddView(@"StaticDC", ObjVirtualGrid1);
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// For each key with a non-zero LTP in its quote, updates the net position with LTP, bid
        /// and offer. A scrip whose prices do not convert is skipped; the later ones are still updated.
        /// </summary>
        private void getLTP(string[][] mapkeys)
        {
            // The inner try is what lets one bad scrip be skipped. The outer try only covers the
            // loop itself.
            try
            {
            
                    
                foreach (string[] carray in mapkeys)
                {
                    try
                    {
                        // Looks the quote up by exchange, code, UMC, scrip and scrip name, the
                        // first five key fields.
                        QuotePacket qp = EltaDorApplication.WatchController.GetQuotePacket(null, carray[0], carray[1], carray[2], carray[3], carray[4]);
                        if (qp != null)
                        {
                            if (!string.IsNullOrEmpty(qp.getFieldValue("LTP")))
                            {
                                // A zero LTP is treated as no price yet and leaves the position
                                // unchanged.
                                if (Convert.ToDouble(qp.getFieldValue("LTP")) != 0)
                                {
                                    bool Calendar = false;
                                    // A code containing "~" is passed to UpdateNetPosition as a
                                    // calendar scrip. For example, "A~B" gives true and "AB" gives
                                    // false.
                                    if (carray[1].Contains("~"))
                                    {
                                        Calendar = true;

                                    }
                                    // Passes UMC (field 2) and exchange (field 0) together with
                                    // LTP, BIDPRICE and OFFERPRICE converted to double. If any of
                                    // these fails to convert, the inner catch skips this key.
                                    UpdateNetPosition(carray[2], Convert.ToDouble(qp.getFieldValue("LTP")), carray[0], Calendar, Convert.ToDouble(qp.getFieldValue("BIDPRICE")), Convert.ToDouble(qp.getFieldValue("OFFERPRICE")));
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// The body of the thread started by AdvancingStoploss, repeated while
        /// IsAdvancingStopLossRunning is set. A sell rule qualifies when LTP &gt;= InitialPrice +
        /// OnLTPChange and gets trigger LTP − TriggerGap. A buy rule qualifies when LTP &lt;=
        /// InitialPrice − OnLTPChange and gets trigger LTP + TriggerGap. After each modify,
        /// InitialPrice moves to that LTP, so the next step is measured from the new level.
        /// </summary>
        public void UpdateLTPTrailingStopLoss()
        {
            // Waits half a second before the first pass.
            Thread.Sleep(500);
            int iSleepTime = 500;
            double newprice = 0;
            string strTicksize = "";
            // This column list is used only when DataCache has no OrdersBookQuery table, to load
            // the order straight from the database view.
            string selectStr = "Select MarketOrders,Symbol,OrderID,InstrumentType,`Code`,OrderCategory,OrderType,Quantity,"
                              + "ClientCode,ExchangeOrderNumber,OrderDateTime,`Client`,TriggerPrice,PendingQuantity,Exchange,"
                              + "FilterTime,InstrumentName,Scrip,BS,Price,`Status`,ProOrCli,DisclosedQuantity,GoodTillDaysOrDates,"
                              + "TotalExecutedQuantity,UserRemarks,ProductType,BrokerTranID,CPBrokerId,AuctionNo,MarketSegment,"
                              + "MarketOrder,OrderPlacedBy,OrderTerms,DeliveryFlag,ScripName,ExpiryDate,StrikePrice,OptionType,TotalQuantity,"
                              + "Message,AvgPrice,LastModifiedTime,Series,TradeType,ClientName,ProtectionPer,OrderInitiator,OrderStage,"
                              + "IsTrailingStopLoss,ActiveTrailingStopLoss,OnLTPChange,InitialPrice from ordersbookquery ";

                // The flag is read at the top of every pass, so clearing it stops the loop once
                // the current pass and its sleep finish.
                while (IsAdvancingStopLossRunning)
                {
                    try
                    {
                        // Until the advancing price cache exists, the loop only sleeps one second
                        // per pass.
                        if ((MarketPriceCache.dtAdvancingCache) != null)
                        {
                            try
                            {

                                // With no updated prices, the pass sleeps one second and skips the
                                // normal half-second wait at the end.
                                System.Data.DataTable dts = MarketPriceCache.GetUpdatedLTPCache();
                                if (dts == null || dts.Rows.Count == 0)
                                {
                                    Thread.Sleep(1000);
                                    continue;
                                }

                                if (dtTrailingStopLoss != null)
                                {
                                    // With no rules, the pass sleeps one second and retries; with
                                    // a null table it does the same through the else branch.
                                    if (dtTrailingStopLoss.Rows.Count == 0)
                                    {
                                        Thread.Sleep(1000);
                                        continue;
                                    }
                                    // The lock is held through the join, both selections and every
                                    // ModifyOrderTriggerPrice call. If that call shows a
                                    // confirmation box, CreateTrailingStopLoss waits until the
                                    // user answers.
                                    lock (LockObjectAdvancingSL)
                                    {
                                        try
                                        {
                                        (from r1 in dtTrailingStopLoss.Rows.Cast<DataRow>()
                                         join r2 in dts.Rows.Cast<DataRow>() on new { A = r1["DFC"] } equals new { A = r2["DFCCode"] }
                                         select new { r1, r2 }).ToList().ForEach(o =>
                                         {    
                                             // Rules are joined to prices on rule DFC equal to
                                             // cache DFCCode. Each match copies MarketPrice into
                                             // LTP and sets IsUpdatedLTP to 1. Nothing here resets
                                             // the flag, so once priced, a rule is checked on
                                             // every later pass.
                                             o.r1.SetField("LTP", o.r2["MarketPrice"]);
                                             o.r1.SetField("IsUpdatedLTP", 1);   
                                         });


                                        //Calculate price for Sell TSL
                                        var lstTradingSL = from order in dtTrailingStopLoss.AsEnumerable()
                                                           where order.Field<int>("IsUpdatedLTP") == 1
                                                           && order.Field<string>("BuyOrSell") == "S" 
                                                           && order.Field<decimal>("LTP") >=
                                                           order.Field<decimal>("InitialPrice") + order.Field<decimal>("OnLTPChange") 
                                                           select order;
                                        if (lstTradingSL != null)
                                        {
                                            foreach (DataRow drTSL in lstTradingSL)
                                            {
                                                // Only rules whose exchange is in the dealer's
                                                // ExchangeList are acted on; others stay in the
                                                // table unchanged.
                                                if (drTSL != null && EltaDorApplication.DealerInfo.ExchangeList.Contains(drTSL["Exchange"].ToString()))
                                                {
                                                    DataTable dt = null;
                                                    DataRow[] drOrdersbookQ = null;
                                                    // The cached order book is preferred. The filter
                                                    // keeps an order only if it is accepted, not a
                                                    // CANCEL, has pending quantity, has a positive
                                                    // trigger and is marked Active for trailing.
                                                    // DataTable.Select returns the cache's own rows, so
                                                    // the edits below change the cached order directly.
                                                    if (DataCache.Tables["OrdersBookQuery"] != null)
                                                    {
                                                        drOrdersbookQ = DataCache.Tables["OrdersBookQuery"].Select("OrderId = " + drTSL["OrderId"] + "  and ordertype <> 'CANCEL' and `Status` = 'ACCEPTED' and PendingQuantity > 0 and triggerprice > 0.0 and ActiveTrailingStopLoss ='Active'");
                                                    }
                                                    else
                                                    {
                                                        using (OrdersBookDAL objOrdersBookDAL = new OrdersBookDAL())
                                                        {
                                                            dt = objOrdersBookDAL.GetDatatable(selectStr + " where OrderId=" + drTSL["OrderId"] + " and ordertype <> 'CANCEL' and `Status` = 'ACCEPTED' and PendingQuantity > 0 and triggerprice > 0.0 and ActiveTrailingStopLoss ='Active'");
                                                        }
                                                        if (dt.Rows.Count > 0)
                                                        {
                                                            // Only the first database row for the order is used.
                                                            drOrdersbookQ = new DataRow[] { dt.Rows[0] };
                                                        }
                                                    }
                                                    if (drOrdersbookQ != null && drOrdersbookQ.Length > 0)
                                                    {
                                                        // Example: InitialPrice 100, OnLTPChange 2 and LTP
                                                        // 102.5 satisfy the sell condition (102.5 >= 102).
                                                        // With TriggerGap 1.5, the new price is 101.
                                                        newprice = Convert.ToDouble(drTSL["LTP"]) - Convert.ToDouble(drTSL["TriggerGap"]);

                                                        // Alignment is tested with a decimal remainder. With
                                                        // tick 0.05, 101 % 0.05 is 0, so 101 is kept as the
                                                        // trigger. A tick size of 0 yields "0" here, so the
                                                        // unrounded price is used.
                                                        strTicksize = (Convert.ToDouble(drTSL["TickSize"]) == 0 ? 0 : Convert.ToDecimal(newprice) % Convert.ToDecimal(drTSL["TickSize"])).ToString();
                                                        if (Convert.ToDouble(strTicksize).Equals(0))
                                                        {
                                                            drOrdersbookQ[0]["TriggerPrice"] = newprice;
                                                        }
                                                        else
                                                        {
                                                            // A misaligned price is rounded down to a tick. For
                                                            // example, 101.03 with tick 0.05 leaves remainder
                                                            // 0.03, giving about 101.00.
                                                            drOrdersbookQ[0]["TriggerPrice"] = newprice - (newprice % (Convert.ToDouble(drTSL["TickSize"])));
                                                        }


                                                        // The order's Price is cleared to 0.0 before the
                                                        // modified order row is handed on.
                                                        drOrdersbookQ[0]["Price"] = 0.0;
                                                        string BS = drTSL["BuyOrSell"].ToString();
                                                        BuyOrSellType type = BS.Equals("B") ? BuyOrSellType.Buy : BuyOrSellType.Sell;

                                                        //update price in TrailingStopLoss Table
                                                        var drTSLDB = from s in dtTrailingStopLoss.AsEnumerable()
                                                                      where s["OrderId"].Equals(Convert.ToInt32(drTSL["OrderId"]))
                                                                          select s;
                                                        // Sets InitialPrice to the current LTP on every rule
                                                        // for this order id. This ratchet means the next
                                                        // move must again exceed OnLTPChange from here; in
                                                        // the example above, the next sell step needs LTP >=
                                                        // 104.5.
                                                        drTSLDB.ToList().ForEach(D => { D.SetField("InitialPrice", drTSL["LTP"]); });

                                                        // Passes the edited order row, which
                                                        // ModifyOrderTriggerPrice turns into a Modify
                                                        // command after any confirmation.
                                                        ModifyOrderTriggerPrice(type, drOrdersbookQ[0]);
                                                    }
                                                }
                                            }

                                        }

                                        //Calculate price for Buy TSL
                                        var lstTradingBL = from order in dtTrailingStopLoss.AsEnumerable()
                                                           where order.Field<int>("IsUpdatedLTP") == 1
                                                           && order.Field<string>("BuyOrSell") == "B" 
                                                           && order.Field<decimal>("LTP") <= 
                                                           order.Field<decimal>("InitialPrice") - order.Field<decimal>("OnLTPChange") 
                                                           select order;
                                        if (lstTradingBL != null)
                                        {
                                            foreach (DataRow drTSL in lstTradingBL)
                                            {
                                                if (drTSL != null && EltaDorApplication.DealerInfo.ExchangeList.Contains(drTSL["Exchange"].ToString()))
                                                {
                                                    DataTable dt = null;
                                                    DataRow[] drOrdersbookQ = null;
                                                    if (DataCache.Tables["OrdersBookQuery"] != null)
                                                    {
                                                        drOrdersbookQ = DataCache.Tables["OrdersBookQuery"].Select("OrderId = " + drTSL["OrderId"] + "  and ordertype <> 'CANCEL' and `Status` = 'ACCEPTED' and PendingQuantity > 0 and triggerprice > 0.0 and ActiveTrailingStopLoss ='Active'");
                                                    }
                                                    else
                                                    {
                                                        using (OrdersBookDAL objOrdersBookDAL = new OrdersBookDAL())
                                                        {
                                                            dt = objOrdersBookDAL.GetDatatable(selectStr + " where OrderId=" + drTSL["OrderId"] + "  and ordertype <> 'CANCEL' and `Status` = 'ACCEPTED' and PendingQuantity > 0 and triggerprice > 0.0 and ActiveTrailingStopLoss ='Active'");
                                                        }
                                                        if (dt.Rows.Count > 0)
                                                        {
                                                            drOrdersbookQ = new DataRow[] { dt.Rows[0] };
                                                        }
                                                    }
                                                    if (drOrdersbookQ != null && drOrdersbookQ.Length > 0)
                                                    {
                                                        newprice = Convert.ToDouble(drTSL["LTP"]) + Convert.ToDouble(drTSL["TriggerGap"]);
                                                        
                                                        strTicksize = (Convert.ToDouble(drTSL["TickSize"]) == 0 ? 0 : Convert.ToDecimal(newprice) % Convert.ToDecimal(drTSL["TickSize"])).ToString();
                                                        if (Convert.ToDouble(strTicksize).Equals(0))
                                                        {
                                                            drOrdersbookQ[0]["TriggerPrice"] = newprice;
                                                        }
                                                        else
                                                        {
                                                            // A buy trigger is also rounded down. For example,
                                                            // 99.43 with tick 0.05 becomes about 99.40.
                                                            drOrdersbookQ[0]["TriggerPrice"] = newprice - (newprice % (Convert.ToDouble(drTSL["TickSize"])));
                                                        }
                                                        

                                                        drOrdersbookQ[0]["Price"] = 0.0;
                                                        string BS = drTSL["BuyOrSell"].ToString();
                                                        BuyOrSellType type = BS.Equals("B") ? BuyOrSellType.Buy : BuyOrSellType.Sell;

                                                        //update price in TrailingStopLoss Table
                                                        var drTSLDB = from s in dtTrailingStopLoss.AsEnumerable()
                                                                      where s["OrderId"].Equals(Convert.ToInt32(drTSL["OrderId"]))
                                                                      select s;
                                                        // As for sells, the rule's base moves to the LTP
                                                        // that caused this step.
                                                        drTSLDB.ToList().ForEach(D => { D.SetField("InitialPrice", drTSL["LTP"]); });

                                                        ModifyOrderTriggerPrice(type, drOrdersbookQ[0]);
                                                    }
                                                }
                                            }

                                        }
                                        }
                                        catch (Exception ex)
                                        {
                                            // An error inside the locked block ends the rest of
                                            // this pass's selections, but the loop continues to
                                            // the half-second wait.
                                            EltaDor.Utility.Logging.ErrorLogger.Errorlog("UpdateLTPTrailingStopLoss () :::" + ex.Message);
                                        }
                                    }
                                    
                                }
                                else
                                {
                                    Thread.Sleep(1000);
                                    continue;
                                }
                            }
                            catch (Exception ex)
                            {
                                EltaDor.Utility.Logging.ErrorLogger.Errorlog("UpdateLTPTrailingStopLoss () :::" + ex.Message);
                            }

                            // The normal gap between passes that found prices and rules.
                            Thread.Sleep(iSleepTime);
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(1000);
                        }
                    }
                    catch
                    {
                        // On any other error the pass waits one second and the loop goes on. A
                        // ThreadAbortException from AdvancingStoploss is raised again at the end
                        // of this catch, which ends the thread.
                        System.Threading.Thread.Sleep(1000);
                    }
                    
                }//WHILE
           
        }

        /// <summary>
        /// Each exchange has its own preference flag. When the order's exchange matches and its
        /// flag is set, a Yes/No box shows the order id, scrip, InitialPrice labelled as LTP, and
        /// the new trigger. If no branch matches, result stays None and the modify proceeds without
        /// asking; any exception is ignored.
        /// </summary>
        public void ModifyOrderTriggerPrice(BuyOrSellType buySell, DataRow dr)
        {
            try
            {
                DialogResult result = DialogResult.None;
                if (dr["Exchange"].Equals("FONSE") && PreferencesController.IsOneTouchSmartSLModify_NSEFO)
                {
                    result = MessageBox.Show("Smart StopLoss Notification for OrdNo: " + dr["OrderId"].ToString() + " and Scrip: " + dr["Scrip"].ToString() + "[LTP:" + dr["InitialPrice"].ToString() + "]. \nDo you want to modify the Advancing Trigger Price(" + dr["TriggerPrice"].ToString() + ")?", "Confirmation! Advancing StopLoss...", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else if (dr["Exchange"].Equals("NSE") && PreferencesController.IsOneTouchSmartSLModify_NSEEQ)
                {
                    result = MessageBox.Show("Smart StopLoss Notification for OrdNo: " + dr["OrderId"].ToString() + " and Scrip: " + dr["Scrip"].ToString() + "[LTP:" + dr["InitialPrice"].ToString() + "]. \nDo you want to modify the Advancing Trigger Price(" + dr["TriggerPrice"].ToString() + ")?", "Confirmation! Advancing StopLoss...", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else if (dr["Exchange"].Equals("BSE") && PreferencesController.IsOneTouchSmartSLModify_BSEEQ)
                {
                    result = MessageBox.Show("Smart StopLoss Notification for OrdNo: " + dr["OrderId"].ToString() + " and Scrip: " + dr["Scrip"].ToString() + "[LTP:" + dr["InitialPrice"].ToString() + "]. \nDo you want to modify the Advancing Trigger Price(" + dr["TriggerPrice"].ToString() + ")?", "Confirmation! Advancing StopLoss...", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else if (dr["Exchange"].Equals("FOBSE") && PreferencesController.IsOneTouchSmartSLModify_BSEFO)
                {
                    result = MessageBox.Show("Smart StopLoss Notification for OrdNo: " + dr["OrderId"].ToString() + " and Scrip: " + dr["Scrip"].ToString() + "[LTP:" + dr["InitialPrice"].ToString() + "]. \nDo you want to modify the Advancing Trigger Price(" + dr["TriggerPrice"].ToString() + ")?", "Confirmation! Advancing StopLoss...", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else if (dr["Exchange"].Equals("MCX") && PreferencesController.IsOneTouchSmartSLModify_MCX)
                {
                    result = MessageBox.Show("Smart StopLoss Notification for OrdNo: " + dr["OrderId"].ToString() + " and Scrip: " + dr["Scrip"].ToString() + "[LTP:" + dr["InitialPrice"].ToString() + "]. \nDo you want to modify the Advancing Trigger Price(" + dr["TriggerPrice"].ToString() + ")?", "Confirmation! Advancing StopLoss...", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else if (dr["Exchange"].Equals("NCDEX") && PreferencesController.IsOneTouchSmartSLModify_NCDEX)
                {
                    result = MessageBox.Show("Smart StopLoss Notification for OrdNo: " + dr["OrderId"].ToString() + " and Scrip: " + dr["Scrip"].ToString() + "[LTP:" + dr["InitialPrice"].ToString() + "]. \nDo you want to modify the Advancing Trigger Price(" + dr["TriggerPrice"].ToString() + ")?", "Confirmation! Advancing StopLoss...", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else if (dr["Exchange"].Equals("COMNSE") && PreferencesController.IsOneTouchSmartSLModify_COMNSE)                
                {
                    result = MessageBox.Show("Smart StopLoss Notification for OrdNo: " + dr["OrderId"].ToString() + " and Scrip: " + dr["Scrip"].ToString() + "[LTP:" + dr["InitialPrice"].ToString() + "]. \nDo you want to modify the Advancing Trigger Price(" + dr["TriggerPrice"].ToString() + ")?", "Confirmation! Advancing StopLoss...", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else if (dr["Exchange"].Equals("CDNSE") && PreferencesController.IsOneTouchSmartSLModify_CDNSE)
                {
                    result = MessageBox.Show("Smart StopLoss Notification for OrdNo: " + dr["OrderId"].ToString() + " and Scrip: " + dr["Scrip"].ToString() + "[LTP:" + dr["InitialPrice"].ToString() + "]. \nDo you want to modify the Advancing Trigger Price(" + dr["TriggerPrice"].ToString() + ")?", "Confirmation! Advancing StopLoss...", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else if (dr["Exchange"].Equals("CDBSE") && PreferencesController.IsOneTouchSmartSLModify_CDBSE)
                {
                    result = MessageBox.Show("Smart StopLoss Notification for OrdNo: " + dr["OrderId"].ToString() + " and Scrip: " + dr["Scrip"].ToString() + "[LTP:" + dr["InitialPrice"].ToString() + "]. \nDo you want to modify the Advancing Trigger Price(" + dr["TriggerPrice"].ToString() + ")?", "Confirmation! Advancing StopLoss...", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else if (dr["Exchange"].Equals("MCXSX") && PreferencesController.IsOneTouchSmartSLModify_MCXSX)
                {
                    result = MessageBox.Show("Smart StopLoss Notification for OrdNo: " + dr["OrderId"].ToString() + " and Scrip: " + dr["Scrip"].ToString() + "[LTP:" + dr["InitialPrice"].ToString() + "]. \nDo you want to modify the Advancing Trigger Price(" + dr["TriggerPrice"].ToString() + ")?", "Confirmation! Advancing StopLoss...", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }

                // A Yes answer, or no question asked, sends a Modify command for the order row
                // with the side given by the caller. A No answer leaves the order unchanged, but
                // InitialPrice has already moved in the loop.
                if (result.Equals(DialogResult.Yes) || result.Equals(DialogResult.None))
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.TradegridActions, Commands.Modify, buySell, dr));
            }
            catch
            {
            }
        }

        /// <summary>
        /// isStart true starts the loop thread if it is not already running, so repeated starts
        /// create one thread only. isStart false clears the flag and aborts the thread. Errors are
        /// logged with the word Start or Stop.
        /// </summary>
        public void AdvancingStoploss(bool isStart)
        {
            try
            {
                if (isStart)
                {
                    if (!IsAdvancingStopLossRunning)
                    {
                        // The flag is set before Start, so the new thread's first check of the
                        // while condition sees true.
                        IsAdvancingStopLossRunning = true;
                            tAdvancingStopLoss = new Thread(new ThreadStart(this.UpdateLTPTrailingStopLoss));
                            tAdvancingStopLoss.Start();
                    }

                }
                else
                {
                    if (IsAdvancingStopLossRunning)
                    {
                        // The flag is cleared before Abort, so the loop also ends at its next
                        // check if the abort does not take effect at once.
                        IsAdvancingStopLossRunning = false;
                        if (tAdvancingStopLoss != null)
                        {
                            tAdvancingStopLoss.Abort();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string strProcess = isStart ? "Start" : "Stop";
                ErrorLogger.HandleError("ReportDataCache-AdvancingStoploss() During " + strProcess + " ", ex, "");
            }
        }

        /// <summary>
        /// Loads saved rules only when the in-memory table is empty, so calling it again after
        /// rules exist does nothing. It replaces the table with the stored procedure's result, then
        /// subscribes each loaded rule's scrip to the trailing stop-loss grid, one key per call.
        /// </summary>
        public void GetAdvancingStopLossData()
        {
            try
            {
                if (dtTrailingStopLoss.Rows.Count > 0)
                {
                    return ;
                }

                using (OrdersBookDAL objOrdersBookDAL = new OrdersBookDAL())
                {

                    // The table reference is replaced outside LockObjectAdvancingSL; the loop
                    // picks up the new reference on its next read of the field.
                    dtTrailingStopLoss = objOrdersBookDAL.RemoveandGetTrailingStopLoss("USP_RemoveFetchTrailingStopLossEntry");
                }

                if (dtTrailingStopLoss.Rows.Count > 0)
                {
                    //Add Feeds for TrailingStopLoss Scrips


                    foreach (DataRow row in dtTrailingStopLoss.Rows)
                    {
                        string[][] keyFields = new string[1][];
                        string[] feedKey = new string[5];
                        if (row["Exchange"].ToString().Equals("FONSE"))
                        {
                            feedKey[0] = "NSE";
                        }
                        else if (row["Exchange"].ToString().Equals("FOBSE"))
                        {
                            feedKey[0] = "BSE";
                        }
                        else
                        {
                            feedKey[0] = row["Exchange"].ToString();
                        }

                        // Takes the code after '!' from the stored DFC and upper-cases it, so
                        // "NSE!abc" gives "ABC". A DFC without '!' throws here, and the remaining
                        // rows are not subscribed.
                        feedKey[1] = row["DFC"].ToString().Split('!')[1].ToUpper();
                        feedKey[2] = row["UMC"].ToString();
                        feedKey[3] = "";
                        feedKey[4] = "";

                        keyFields[0] = feedKey;

                        EltaDorApplication.WatchController.AddScripsTrailingSL(ObjVirtualGridTrailingSL, keyFields);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ReportDataCache-GetAdvancingStopLossData()",ex, "");
            }
        }
    }
}
