/*
 * Drains ReverseQueue one item per pass in an endless loop and dispatches each TradesEntity on its
 * Work string to a data-access call. The rows that call returns are pushed to views through
 * SendNotification. Most branches open a fresh DAL inside a using block and get back an object
 * array whose slots feed different views. A slot is sent only when the array is long enough and
 * the slot is non-null. Exceptions raised inside a branch's try blocks are logged or swallowed
 * there, so the loop goes on with the next item, and a Work value that matches no branch is
 * dequeued and dropped. Between passes the loop sleeps 1 ms.
 */
#region NameSpaces

using System;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Threading;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.DAL;
#endregion

namespace EltaDor.Framework.Controllers
{
    public partial class TradeController : ITradeController, ITradeMessageView
    {
        #region Private Methods

        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal, and
        /// passes null through unchanged; for example, O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Never returns, because the loop has no break or return, so whatever calls it is blocked
        /// for good.
        /// </summary>
        private void startProcessingReverseMessage()
        {

            while (true)
            {
                // An empty queue falls straight through to the 1 ms sleep at the bottom of the
                // loop.
                if (ReverseQueue.Count > 0)
                {
                    TradesEntity objTrade;
                    // TryDequeue takes the oldest item, so items are handled in the order they
                    // were queued, one per pass.
                    ReverseQueue.TryDequeue(out objTrade);

                    // Holds the array a DAL call returns; the meaning of each slot depends on
                    // which DAL method filled it, as described in each branch.
                    object[] DC = null;
                    // Picks RowInsert over RowUpdate for the net position notifications, and is
                    // later reused for MYNETPOSITION.
                    bool insert = false;
                    // Set when the net position flag row is missing or its flag is empty, and then
                    // no NETPOSITION notification is sent for this trade.
                    bool breakOperations = false;

                    if (objTrade.Work.Equals("AddRequest"))
                    {
                        // For AddRequest the order entry is created, then slot 0 goes to
                        // ORDERSBOOK and slot 1 to ORDERHISTORY, both as inserts.
                        try
                        {
                            using (TradesDAL dal = new TradesDAL())
                            {
                                // The DAL is disposed at the end of the using block, before any
                                // notification goes out.
                                DC = dal.CreateOrderEntry(objTrade);
                            }
                            if (DC != null)
                            {
                                SendNotification("ORDERSBOOK", UpdateType.RowInsert, DC[0]);
                                SendNotification("ORDERHISTORY", UpdateType.RowInsert, DC[1]);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The log line is the local time text followed directly by the
                            // exception message, with no separator.
                            DateTime dt = DateTime.Now;
                            ErrorLogger.Errorlog(dt.ToString() + ex.Message);
                        }
                    }
                    else if (objTrade.Work.Equals("19"))
                    {
                        // For Work "19" the same order-entry insert and notifications as
                        // AddRequest happen first, and then a message-log row is written.
                        try
                        {
                            using (TradesDAL tDAL = new TradesDAL())
                            {
                                DC = tDAL.CreateOrderEntry(objTrade);
                            }
                            if (DC != null)
                            {
                                SendNotification("ORDERSBOOK", UpdateType.RowInsert, DC[0]);
                                SendNotification("ORDERHISTORY", UpdateType.RowInsert, DC[1]);
                            }

                            DataRow drmsgLog = null;
                            using (MesssageLogDAL MesssageLogDAL = new MesssageLogDAL())
                            {
                                // NUL characters are trimmed from both ends of the error text and
                                // every "O|" is removed; for example, "O|Bad price\0\0" is stored
                                // as "Bad price" under the InternalOrderRejection label.
                                drmsgLog = MesssageLogDAL.InsertOrdersTrades(objTrade, "InternalOrderRejection", objTrade.ErrorMessage.Trim(new char[] { '\0' }).Replace("O|", ""));
                            }
                            // The log row is inserted whether or not MESSAGELOG is registered;
                            // only the notification depends on it.
                            if (this.registeredViews.ContainsKey("MESSAGELOG"))
                            {
                                SendNotification("MESSAGELOG", UpdateType.RowInsert, drmsgLog);
                            }                            
                        }
                        catch (Exception ex)
                        {
                            DateTime dt = DateTime.Now;
                            ErrorLogger.Errorlog(dt.ToString() + ex.Message);
                        }
                    }
                    else if (objTrade.Work.Equals("ModifyCancelRequest"))
                    {
                        try
                        {
                            using (TradesDAL tDAL = new TradesDAL())
                            {
                                // Slots 0 and 1 of the result go to ORDERSBOOK and ORDERHISTORY as
                                // updates rather than inserts, because the order rows already
                                // exist.
                                DC = tDAL.UpdateModifyCancelStatus(objTrade);
                            }

                            if (DC != null)
                            {
                                SendNotification("ORDERSBOOK", UpdateType.RowUpdate, DC[0]);
                                SendNotification("ORDERHISTORY", UpdateType.RowUpdate, DC[1]);
                            }
                        }
                        catch (Exception ex)
                        {
                            DateTime dt = DateTime.Now;
                            ErrorLogger.Errorlog(dt.ToString() + ex.Message);
                        }
                    }
                    else if (objTrade.Work.Equals("26"))
                    {
                        // Holds the slot 5 row, whose NetPositionInsert and SelfNetPositionInsert
                        // columns decide insert versus update and whether net position
                        // notifications are sent.
                        DataRow netposRef = null;
                        try
                        {
                            // OpenReport is set before CreateTradeEntry runs, so the DAL sees
                            // whether the MyNetPosition view is open.
                            if (PreferencesController.IsMyNetPositionOpen)
                            {
                                objTrade.OpenReport = "MyNetPosition";
                            }

                            using (TradesDAL tDAL = new TradesDAL())
                            {
                                // As read below, the slots are 0 for the trade row, 1 and 2 for
                                // net position rows, 3 for the order book row, 4 for the order
                                // history row and 5 for the flag row; a slot past the array's
                                // length is treated as absent.
                                DC = tDAL.CreateTradeEntry(objTrade);
                            }
                            if (DC != null)
                            {
                                // With the self-only preference on, order book, trade and history
                                // rows are sent only when OrderPlacedBy equals
                                // DealerInfo.ClientCode; with it off they are sent for every
                                // trade. The net position handling below runs in both cases.
                                if (!PreferencesController.PreferredSelfOrderTrade ||
                                   (PreferencesController.PreferredSelfOrderTrade && objTrade.OrderPlacedBy == EltaDorApplication.DealerInfo.ClientCode))
                                {
                                    // The length checks let a shorter array skip the optional
                                    // slots without an index error; the order book update goes out
                                    // before the trade insert.
                                    if (DC.Length > 3 && DC[3] != null)
                                    {
                                        SendNotification("ORDERSBOOK", UpdateType.RowUpdate, DC[3]);
                                    }
                                    SendNotification("TRADE", UpdateType.RowInsert, DC[0]);
                                    if (DC.Length > 4 && DC[4] != null)
                                    {
                                        SendNotification("ORDERHISTORY", UpdateType.RowUpdate, DC[4]);
                                    }
                                }

                                // An empty NetPositionInsert sets breakOperations. "2" leaves
                                // insert false, which means an update. Any other value goes to
                                // Convert.ToBoolean, which throws for text it cannot read as a
                                // boolean and lands in the branch catch.
                                if (DC.Length > 5 && DC[5] != null)
                                {
                                    netposRef = (DataRow)DC[5];
                                    if (!string.IsNullOrEmpty(netposRef["NetPositionInsert"].ToString()))
                                    {
                                        if (!netposRef["NetPositionInsert"].ToString().Equals("2"))
                                        {
                                            insert = Convert.ToBoolean(netposRef["NetPositionInsert"]);
                                        }
                                    }
                                    else
                                    {
                                        breakOperations = true;
                                    }
                                }
                                else if (!PreferencesController.IsMyNetPositionOpen) {
                                    // This branch is reached only when slot 5 is absent or null,
                                    // so netposRef is null here and breakOperations is set. When
                                    // MyNetPosition is open neither branch runs, breakOperations
                                    // stays false, and the net position rows are sent as updates.
                                    netposRef = DC.Length > 5 ? (DataRow)DC[5] : null;
                                    if (netposRef != null && !string.IsNullOrEmpty(netposRef["NetPositionInsert"].ToString()))
                                    {
                                        if (!netposRef["NetPositionInsert"].ToString().Equals("2"))
                                        {
                                            insert = Convert.ToBoolean(netposRef["NetPositionInsert"]);
                                        }
                                    }
                                    else
                                    {
                                        breakOperations = true;
                                    }                                
                                }


                                if (!breakOperations)
                                {
                                    // The key has the form exchange, pipe, client code, for
                                    // example "NSE|C001". It is queued only for an inserted net
                                    // position row while the net position view is open, and the
                                    // Contains check keeps a key that is still waiting from being
                                    // added twice.
                                    if (insert && DC.Length > 1 && DC[1] != null
                                        && ConfigurationService.IsNetPositionOpen
                                        && !ConfigurationService.NetPositionQueue.Contains(objTrade.Exchange + "|" + objTrade.ClientCode))
                                    {
                                        ConfigurationService.NetPositionQueue.Enqueue(objTrade.Exchange + "|" + objTrade.ClientCode);
                                    }
                                    if (DC.Length > 1 && DC[1] != null)
                                    {
                                        // Slots 1 and 2 both go to NETPOSITION with the same
                                        // insert or update choice.
                                        SendNotification("NETPOSITION", (insert ? UpdateType.RowInsert : UpdateType.RowUpdate), DC[1]);
                                    }
                                    if (DC.Length > 2 && DC[2] != null)
                                    {
                                        SendNotification("NETPOSITION", (insert ? UpdateType.RowInsert : UpdateType.RowUpdate), DC[2]);
                                    }
                                }
                                // insert is reset so that the self flag alone decides the
                                // MYNETPOSITION update type; an empty or "2" self flag, or a null
                                // netposRef, leaves it false.
                                insert = false;
                                if (netposRef != null && !string.IsNullOrEmpty(netposRef["SelfNetPositionInsert"].ToString())
                                    && !(netposRef["SelfNetPositionInsert"].ToString().Equals("2")))
                                {
                                    insert = Convert.ToBoolean(netposRef["SelfNetPositionInsert"]);
                                }
                            }

                            // Stays null when the trading source is "7", and then the combined net
                            // position fallback at the end has no rows to use.
                            DataRowCollection DCSub = null;

                            // Trading source "7" skips the scrip lookup, the MyNetPosition update
                            // and its notifications.
                            if (!ConfigurationService.getTradingSource().Equals("7"))
                            {
                                // The lookup fills SymbolScripID, DFCScripCode and ISINCode, which
                                // the combined net position call uses later; when it returns null,
                                // those fields keep whatever the trade already carried.
                                ExternalFields EFLookUp = LookUpService.ScripCodeGetDetails(objTrade.Exchange, objTrade.Scrip);
                                if (EFLookUp != null)
                                {
                                    objTrade.SymbolScripID = EFLookUp.GetFieldValue("SHORTNAME").ToString();
                                    // A scrip containing "~S:" keeps its text as it is.
                                    if (objTrade.Scrip.Contains("~S:"))
                                    {
                                        string concatFuture = objTrade.Scrip; 
                                        objTrade.Scrip = concatFuture;
                                    }
                                    else
                                    {
                                        // For other scrips with a tilde, the part before the first
                                        // "~" is replaced by the looked-up short name when the two
                                        // differ. For example, "ABC~FUT" with SHORTNAME "XYZ"
                                        // becomes "XYZ~FUT"; a scrip with no tilde is left
                                        // unchanged.
                                        if (objTrade.Scrip.Contains("~"))
                                        {
                                            string symbolVar = objTrade.Scrip.Substring(0, objTrade.Scrip.IndexOf("~"));
                                            if (!objTrade.SymbolScripID.Equals(string.Empty) && !symbolVar.Equals(objTrade.SymbolScripID.ToString()))
                                            {
                                                if (!symbolVar.Equals(string.Empty) && !symbolVar.Equals(null))
                                                {
                                                    string ConCatString = objTrade.SymbolScripID + objTrade.Scrip.Substring(symbolVar.Length);
                                                    objTrade.Scrip = ConCatString;
                                                }
                                            }
                                        }
                                    }
                                    objTrade.DFCScripCode = EFLookUp.GetFieldValue("DFCSCRIPCODE").ToString();
                                    objTrade.ISINCode = EFLookUp.GetFieldValue("ISINCODE").ToString();
                                }

                                // Only trades whose OrderPlacedBy equals DealerInfo.ClientCode
                                // rebuild MYNETPOSITION, but the read below runs for every trade
                                // in this branch.
                                if (objTrade.OrderPlacedBy == EltaDorApplication.DealerInfo.ClientCode)
                                {
                                    using (TradesDAL dal = new TradesDAL())
                                    {
                                        dal.UpdateMyNetPosition(objTrade);
                                    }
                                }

                                // The filter text is spliced into a query whose opening and
                                // closing quotes come from GetRow, so the leading client code
                                // carries no opening quote and the trailing exchange no closing
                                // quote; each value passes through EscapeSqlValue so an embedded
                                // apostrophe cannot end the literal early.
                                // The client's rows of the scrip under every product, which the
                                // update above rebuilds (a modified or converted trade leaves its
                                // old product's rows at zero).
                                string strColumns = EscapeSqlValue(objTrade.ClientCode) + "' AND Scrip='" + EscapeSqlValue(objTrade.Scrip) + "' AND Exchange='" + EscapeSqlValue(objTrade.Exchange);

                                using (TradesDAL dal = new TradesDAL())
                                {
                                    // Every row returned is sent to MYNETPOSITION with the insert
                                    // or update type chosen from the self flag.
                                    DCSub = dal.GetRow("MYNETPOSITION", strColumns);
                                }

                                if (DCSub != null)
                                {
                                    foreach (DataRow row in DCSub)
                                    {
                                        SendNotification("MYNETPOSITION", (insert ? UpdateType.RowInsert : UpdateType.RowUpdate), row);
                                    }
                                }
                            }

                            // The ticker is built only for trades placed by DealerInfo.ClientCode,
                            // or for every trade under trading source "7", and only while
                            // IsTradeTickerVisible returns a non-empty string.
                            if (objTrade.OrderPlacedBy == EltaDorApplication.DealerInfo.ClientCode || ConfigurationService.getTradingSource().Equals("7"))
                            {
                                if (!string.IsNullOrEmpty(EltaDorApplication.MainFormController.IsTradeTickerVisible()))
                                {
                                    // Any failure while building the ticker text is swallowed
                                    // here, so the combined net position step below still runs.
                                    try
                                    {
                                        // Status is 1 for a buy ("B" in any case) and -1 for
                                        // anything else.
                                        int Status = 0;
                                        string strTradeTickerInput = "";
                                        string tradeTickerContent = string.Empty;
                                        if (DC != null)
                                        {
                                            DataRow dr = (DataRow)DC[0];
                                            string exchange = Convert.ToString(dr["Exchange"]);
                                            // CDNSE, MCXSX and CDBSE prices keep 4 decimals, all
                                            // others 2. For example, quantity 100 at 74.123456
                                            // gives "100 @ 74.1235" for the first group and "100 @
                                            // 74.12" otherwise.
                                            if (exchange.Equals("CDNSE") || exchange.Equals("MCXSX") || exchange.Equals("CDBSE"))
                                            {
                                                strTradeTickerInput = dr["Quantity"] + " @ " + Math.Round(Convert.ToDecimal(dr["Price"]), 4).ToString();
                                            }
                                            else
                                            {
                                                strTradeTickerInput = dr["Quantity"] + " @ " + Math.Round(Convert.ToDecimal(dr["Price"]), 2).ToString();
                                            }
                                            if (Convert.ToString(dr["BS"]).ToUpper().Equals("B"))
                                            {
                                                Status = 1;
                                            }
                                            else
                                            {
                                                Status = -1;
                                            }
                                            // Equity text is the symbol, the upper-cased series
                                            // and " N", and only for the listed exchanges; an
                                            // equity on another exchange leaves the content empty.
                                            if (Convert.ToString(dr["InstrumentType"]).ToUpper().Equals("EQUITIES"))
                                            {
                                                if (exchange.ToUpper().Equals("NSE") || exchange.ToUpper().Equals("FONSE") || exchange.ToUpper().Equals("NCDEX") || exchange.ToUpper().Equals("BSE") || exchange.ToUpper().Equals("MCX") 
                                                    ||  exchange.ToUpper().Equals("NSEL") || exchange.ToUpper().Equals("FOBSE") || exchange.ToUpper().Equals("MCXSX"))
                                                {
                                                    tradeTickerContent = Convert.ToString(dr["SymbolScripID"]) + " " + Convert.ToString(dr["SERIES"]).ToUpper() + " N";
                                                }
                                            }
                                            // Futures text adds the instrument name and expiry;
                                            // options text also appends the strike price and
                                            // option type.
                                            if (Convert.ToString(dr["InstrumentType"]).ToUpper().Equals("FUTURES"))
                                            {
                                                string expiryDate = Convert.ToString(dr["ExpiryDate"]);
                                                tradeTickerContent = Convert.ToString(dr["InstrumentName"]) + " " + Convert.ToString(dr["SymbolScripID"]) + " " + expiryDate;
                                            }
                                            else if (Convert.ToString(dr["InstrumentType"]).ToUpper().Equals("OPTIONS"))
                                            {
                                                string expiryDate = Convert.ToString(dr["ExpiryDate"]);
                                                tradeTickerContent = Convert.ToString(dr["InstrumentName"]) + " " + Convert.ToString(dr["SymbolScripID"]) + " " + expiryDate + " " + Convert.ToString(dr["StrikePrice"]) + " " + Convert.ToString(dr["OptionType"]);
                                            }

                                            // Because this test runs last, a CDNSE trade always
                                            // ends up with the instrument, symbol and expiry text,
                                            // whatever its instrument type.
                                            if (exchange.ToUpper().Equals("CDNSE"))
                                            {
                                                string expiryDate = Convert.ToString(dr["ExpiryDate"]);
                                                tradeTickerContent = Convert.ToString(dr["InstrumentName"]) + " " + Convert.ToString(dr["SymbolScripID"]) + " " + expiryDate;
                                            }
                                            // The content text, the quantity-at-price text and the
                                            // buy or sell status are passed together.
                                            EltaDorApplication.MainFormController.buildTradeTickerData(tradeTickerContent, strTradeTickerInput, Status);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }

                            string strCombinedNetPos = string.Empty;
                            // NSE and BSE trades are keyed by ISINCode and all other exchanges by
                            // DFCScripCode. With ClientCode C001 and TradingAccount T1, the call
                            // reads " Call USP_CombinedNetPosition ('C001','T1','<code>', '')".
                            if (objTrade.Exchange.Equals("NSE") || objTrade.Exchange.Equals("BSE"))
                            {
                                strCombinedNetPos = " Call USP_CombinedNetPosition ('" + EscapeSqlValue(objTrade.ClientCode) + "','" + EscapeSqlValue(objTrade.TradingAccount) + "','" + EscapeSqlValue(objTrade.ISINCode) + "', '')";
                            }
                            else
                            {
                                strCombinedNetPos = " Call USP_CombinedNetPosition ('" + EscapeSqlValue(objTrade.ClientCode) + "','" + EscapeSqlValue(objTrade.TradingAccount) + "','" + EscapeSqlValue(objTrade.DFCScripCode) + "', '')";
                            }

                            DataRowCollection dc = null;
                            using (TradesDAL dal = new TradesDAL())
                            {
                                dc = dal.ExecuteStoreProcedure(strCombinedNetPos);
                            }

                            // The first row of the procedure's result is sent. If the result is
                            // empty, the second MYNETPOSITION row is used instead, but only when
                            // DCSub holds more than one row.
                            if (dc != null)
                            {
                                if (dc.Count >= 1)
                                {
                                    SendNotification("COMBINEDNETPOSITION", UpdateType.RowUpdate, dc[0]);
                                }
                                else if (DCSub != null && DCSub.Count > 1)
                                {
                                    SendNotification("COMBINEDNETPOSITION", UpdateType.RowUpdate, DCSub[1]);
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            DateTime dt = DateTime.Now;
                            ErrorLogger.Errorlog(dt.ToString() + ex.Message);
                        }

                    }
                    else if (objTrade.Work.Equals("21"))
                    {
                        try
                        {
                            // For Work "21" CreateOrderEntry is called, but its rows are sent as
                            // updates, and the self-only filter also accepts a match on
                            // OrderInitiator.
                            using (TradesDAL tDAL = new TradesDAL())
                            {
                                DC = tDAL.CreateOrderEntry(objTrade);
                            }
                            if (DC != null)
                            {                                
                                if(!PreferencesController.PreferredSelfOrderTrade 
                                    || (PreferencesController.PreferredSelfOrderTrade
                                    && (objTrade.OrderPlacedBy == EltaDorApplication.DealerInfo.ClientCode || objTrade.OrderInitiator == EltaDorApplication.DealerInfo.ClientCode)))
                                {
                                    SendNotification("ORDERSBOOK", UpdateType.RowUpdate, DC[0]);
                                    // Slots 1 and 2 both go to ORDERHISTORY.
                                    if (DC.Length > 1 && DC[1] != null)
                                    {
                                        SendNotification("ORDERHISTORY", UpdateType.RowUpdate, DC[1]);
                                    }
                                    if (DC.Length > 2 && DC[2] != null)
                                    {
                                        SendNotification("ORDERHISTORY", UpdateType.RowUpdate, DC[2]);
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // This catch logs only the order id, not the exception text.
                            ErrorLogger.Errorlog("Catch::Record available in Orderbook (OnTradeMessageReceive): For OrderId: " + objTrade.OREOrderID.ToString());
                        }
                    }
                    else if (objTrade.Work.Equals("31"))
                    {
                        // An item with no client code is dropped. The continue jumps straight to
                        // the next pass, skipping the 1 ms sleep.
                        if (string.IsNullOrEmpty(objTrade.ClientCode))
                        {
                            continue;
                        }

                        try
                        {
                            using (MapClientDAL dal = new MapClientDAL())
                            {
                                // The item is dropped for an unmapped client only when all of
                                // these hold: the user is a dealer, the trading source is neither
                                // "0" nor "7", and the client did not place the order itself. A
                                // failing check also drops the item.
                                if (!dal.IsClientIdPresent(objTrade.ClientCode) && _isDealer
                                    && !ConfigurationService.getTradingSource().Equals("0")
                                    && !ConfigurationService.getTradingSource().Equals("7")
                                    && !objTrade.OrderPlacedBy.Equals(objTrade.ClientCode))
                                {
                                    continue;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorLogger.Errorlog(DateTime.Now.ToString() + " Client mapping check issue, " + ex.Message);
                            continue;
                        }

                        try
                        {
                            object objClientMargin = null;
                            using (TradesDAL tDAL = new TradesDAL())
                            {
                                // A non-null margin result is pushed both to the CLIENTMARGIN view
                                // and to the client dashboard.
                                objClientMargin = tDAL.UpdateClientMargin(objTrade);
                            }
                            if (objClientMargin != null)
                            {
                                SendNotification("CLIENTMARGIN", UpdateType.RowUpdate, objClientMargin);
                                EltaDorApplication.MainFormController.RefreshClientDashboard("CLIENTMARGIN", objClientMargin);
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorLogger.Errorlog(DateTime.Now.ToString() + " Client Margin update issue, " + ex.Message);
                        }

                        try
                        {
                            // The margin ticker text is the segment followed by deposited minus
                            // used; for example, CashDeposited 5000 and CashUsed 1200 give
                            // "<segment> : 3800". Source "7" always shows it; otherwise it needs
                            // client type "A" and a trade client equal to ActiveClient, ignoring
                            // case and outer spaces.
                            if (PreferencesController.IsDisplayM2MBPLInSecurityToolbar)
                            {
                                if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                {
                                    string strMarginTicker = objTrade.Segment + " : " + (Convert.ToDouble(objTrade.CashDeposited) - Convert.ToDouble(objTrade.CashUsed));
                                    EltaDorApplication.MainFormController.LoadMarginTicker(strMarginTicker);
                                }
                                else if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && objTrade.ClientCode.Trim().ToUpper().Equals(EltaDorApplication.DealerInfo.ActiveClient.Trim().ToUpper()))
                                {
                                    string strMarginTicker = objTrade.Segment + " : " + (Convert.ToDouble(objTrade.CashDeposited) - Convert.ToDouble(objTrade.CashUsed));
                                    EltaDorApplication.MainFormController.LoadMarginTicker(strMarginTicker);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    else if (objTrade.Work.Equals("25"))
                    {
                        try
                        {
                            // After the prefix is removed, records are split on "|" and fields on
                            // "#". Each record needs at least 7 fields, or 9 under AutoAsset, or
                            // an index error sends the rest of the packet to the catch. The fields
                            // are written onto the same objTrade for every record.
                            objTrade.AssetPacket = objTrade.AssetPacket.Replace("MessageType = 25^", "");
                            string[] AssetStringValues = objTrade.AssetPacket.Split(new char[] { '|' });
                            foreach (string value in AssetStringValues)
                            {
                                string[] StringValue = value.Split(new char[] { '#' });
                                objTrade.AssetOpenQty = StringValue[0].ToString();
                                objTrade.AssetPendingQty = StringValue[1].ToString();
                                objTrade.AssetTradedQty = StringValue[2].ToString();
                                objTrade.AssetAvailableQty = StringValue[3].ToString();
                                objTrade.AssetLTP = StringValue[4].ToString();
                                objTrade.AssetAMSID = StringValue[5].ToString();
                                objTrade.AssetCollateralValue = StringValue[6].ToString();

                                // Anything from the first "^" onward is dropped; for example,
                                // "100^" becomes "100".
                                if (objTrade.AssetCollateralValue.Contains('^'))
                                {
                                    objTrade.AssetCollateralValue = (objTrade.AssetCollateralValue.Split(new char[] { '^' })[0]);
                                }

                                // AutoAsset decides between the asset report and the DP holding
                                // report. In either case a row is sent only when its AMSID is
                                // already present in that report's cache.
                                if (ConfigurationService.AutoAsset)
                                {
                                    objTrade.CollateralQty = StringValue[7].ToString();

                                    objTrade.CFSQty = StringValue[8].ToString();
                                    if (objTrade.CFSQty.Contains('^'))
                                    {
                                        objTrade.CFSQty = (objTrade.CFSQty.Split(new char[] { '^' })[0]);
                                    }
                                    using (TradesDAL df = new TradesDAL())
                                    {
                                        DC = df.UpdateAssetReport(objTrade);
                                    }
                                    if (EltaDorApplication.ReportDataCache.IsDataInDataCache("ASSETREPORTVIEW", "AMSID", objTrade.AssetAMSID)
                                            && DC != null && DC[0] != null)
                                    {
                                        SendNotification("ASSETREPORTVIEW", UpdateType.RowUpdate, DC[0]);
                                    }
                                }
                                else
                                {
                                    using (TradesDAL dal = new TradesDAL())
                                    {
                                        DC = dal.UpdateDPHoldingReport(objTrade);
                                    }
                                    if (EltaDorApplication.ReportDataCache.IsDataInDataCache("DPHOLDINGREPORTVIEW", "AMSID", objTrade.AssetAMSID)
                                        && DC != null && DC[0] != null)
                                    {
                                        SendNotification("DPHOLDINGREPORTVIEW", UpdateType.RowUpdate, DC[0]);
                                    }
                                }
                            }
                        }
                        catch
                        {
                            ErrorLogger.Errorlog("Catch:: For 25 Packet Update Asset Info AMSID: " + Convert.ToString(objTrade.AssetAMSID));
                        }
                    }
                    else if (objTrade.Work.Equals("45"))
                    {
                        try
                        {
                            string closeMultipleWindow = string.Empty;
                            using (TradesDAL dal = new TradesDAL())
                            {
                                // For Work "45" the remarks are updated and slot 0 is sent to
                                // ORDERSBOOK without a null check, so a null result ends in the
                                // catch below.
                                DC = dal.UpdateRemarks(objTrade);
                            }
                            SendNotification("ORDERSBOOK", UpdateType.RowUpdate, DC[0]);

                            // Registered trade and order history views give the window list
                            // "TradesForm", "OrderHistoryDetailsForm" or both joined by "|".
                            if (this.registeredViews.ContainsKey("TRADE"))
                            {
                                closeMultipleWindow = "TradesForm";
                            }
                            if (this.registeredViews.ContainsKey("ORDERHISTORY"))
                            {
                                if (string.IsNullOrEmpty(closeMultipleWindow))
                                {
                                    closeMultipleWindow = "OrderHistoryDetailsForm";
                                }
                                else
                                {
                                    closeMultipleWindow = "TradesForm|OrderHistoryDetailsForm";
                                }
                            }
                            if (!string.IsNullOrEmpty(closeMultipleWindow))
                            {
                                EltaDorApplication.MainFormController.Closewindow(closeMultipleWindow);
                            }
                            // The cached TRADEDETAILS table is removed and counted again in three
                            // cases: under source "7"; for client type "A" with an ActiveClient
                            // while DynamicDealerAllClientsData is off; or when
                            // inMemoryOrderAndTrade is set.
                            if (ConfigurationService.getTradingSource().Trim().Equals("7") || (((EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)) && !ConfigurationService.DynamicDealerAllClientsData) || ConfigurationService.inMemoryOrderAndTrade))
                            {
                                EltaDorApplication.ReportDataCache.RemoveTable("TRADEDETAILS");
                                // The 50 ms pause runs on this loop's thread, so it also delays
                                // the next queued item.
                                Thread.Sleep(50);
                                EltaDorApplication.ReportDataCache.GetDataCount("TRADEDETAILS", "");
                            }
                        }
                        catch
                        {
                            ErrorLogger.Errorlog("Catch::Record available in Orderbook (OnTradeMessageReceive): For OrderId: " + objTrade.OREOrderID.ToString());
                        }
                    }
                }
                // Runs after every pass, idle or not, and keeps the polling loop from spinning
                // without yielding.
                Thread.Sleep(1);
            }
        }
        #endregion
    }
}
