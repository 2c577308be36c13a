/*
 * Turns one back-end place-order response string, together with the trading object it belongs to,
 * into order-book work items, pop-up messages and view notifications. OnPlaceOrderResponse holds
 * lockObject for the whole parse. It picks a branch from the first '^' segment and the trade's
 * Action value, fills a TradesEntity (mostly through CreateOrderObject) and enqueues it on
 * ReverseQueue with Work set to "AddRequest" or "ModifyCancelRequest". Exercise orders go straight
 * to TradesDAL instead. Multi-leg orders (forward plus one or two reverse legs) are queued leg by
 * leg under lockObjectMP and lockObjectMPSL, with CopyTradesEntity snapshots, because one entity
 * instance is changed for every leg. Except on early returns, the method ends by broadcasting the
 * pop-up text and starting NotifyControls asynchronously.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Web.Script.Serialization;

using EltaDor.Framework.Services;
using EltaDor.Utility;
using EltaDor.DAL;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Utility.Logging;
using EltaDor.TradeAPI.Manager;

namespace EltaDor.Framework.Controllers
{
    /// <summary>
    /// Trade Controller class
    /// </summary>
    /// <remarks>
    /// Major Functions
    /// 1. Adding Trades
    /// 2. Deleting Trades
    /// 3. Viewing Trade Book
    /// </remarks>
    public partial class TradeController : ITradeController, ITradeMessageView
    {
        #region Trade Message View...???

        #region OnPlaceOrderResponse (From API)

        /// <summary>
        /// Called by backend when Place Oder is executed. 
        /// </summary>
        /// <param name="responseString">Messages</param>
        /// <param name="tradeObj">Trading object from Back End.</param>
        public void OnPlaceOrderResponse(string responseString, ITradingObject tradeObj)
        {
            // Starts as the first '^'-separated segment of the response and later works as a
            // marker: it is compared with "DPPLEDGE" before the switch and can be set to it inside
            // the add branch.
            string strIsTradeOrAmo = string.Empty;
            string strStatusMessages = string.Empty;
            string strScrip = string.Empty;
            string strPopUpMessages = string.Empty;
            EltaDorApplication.MainFormController.IsTradeTickerVisible();
            // The raw response is logged before any parsing, and only when application-activity
            // logging is switched on, so even responses that later fail or return early leave a
            // trace.
            if (EltaDor.Utility.ConfigurationService.isLogApplicationActivityMessage())
            {
                EltaDor.Utility.Logging.FileLogger.logMessage(@"Place Order Response:" + responseString);
            }

            // Everything below runs inside this try. Any exception, such as a bad index after a
            // Split or a failed conversion, ends processing of this response, gets logged with its
            // stack trace and has its message broadcast to the user.
            try
            {
                // Responses are handled one at a time, so updates to ReverseQueue,
                // _orderViewMapping and the shared slice dictionary from overlapping responses do
                // not interleave. The nested lockObjectMP and lockObjectMPSL locks are only taken
                // while this one is held.
                lock (lockObject)
                {
                    #region variables Initilization/decleration section

                    // Split with no '^' present returns the whole string as element 0. For "Market
                    // closed^SIP" the check below broadcasts "Market closed" and returns before
                    // any DAL is created or the trade object is touched.
                    strIsTradeOrAmo = responseString.Split('^')[0].ToString();
                    if (responseString.Contains("^"))
                    {
                        if (responseString.Split('^')[1].ToString().Equals("SIP"))
                        {
                            EltaDorApplication.MainFormController.SetBroadcastMessage(strIsTradeOrAmo);
                            return;
                        }
                    }

                    // Created before the inner try so that its finally can dispose it on every
                    // later exit, including the early returns for filtered clients, DP pledges and
                    // multi-leg orders.
                    TradesDAL objTradesDal = new TradesDAL();
                    #endregion variables Initilization/decleration section

                    #region Update Grid & notify Controls
                    try
                    {
                        // Casting to the concrete TradingObject throws for any other
                        // ITradingObject implementation. A null tradeObj passes the cast but fails
                        // on GetValue; in both cases the outer catch handles it.
                        var objTrade = (TradingObject)tradeObj;
                        var requestedAction = objTrade.GetValue("Action").ToString();
                        TradesEntity tradesEntity = new TradesEntity();
                        // Client filtering is skipped for DP pledge responses and for READJUSTMENT
                        // actions.
                        if (!strIsTradeOrAmo.Equals("DPPLEDGE") && requestedAction != "READJUSTMENT")
                        {
                            using (MapClientDAL objMapClientDal = new MapClientDAL())
                            {
                                // Returns silently, with no broadcast or notification, only when
                                // all of these hold: the client code is not in the client map,
                                // this user is a dealer, the trading source is neither "0" nor
                                // "7", and the client code does not equal the OrderPlacedBy value.
                                if (!objMapClientDal.IsClientIdPresent(objTrade.GetValue("ClientCode").ToString()) && _isDealer && !EltaDor.Utility.ConfigurationService.getTradingSource().Equals("0") && !EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7") && !objTrade.GetValue("ClientCode").ToString().Equals(objTrade.GetValue("OrderPlacedBy")))
                                {
                                    return;
                                }
                            }
                        }
              
                        #region variables Initilization/decleration section
                        // Default pop-up template with placeholders {0} side, {1} time, {2} scrip,
                        // {3} quantity, {4} price, {5} exchange, {6} order id and {7} client code.
                        // The Format calls below pass eleven arguments, and string.Format ignores
                        // the ones beyond {7}.
                        strPopUpMessages = @"{0}|{1} {0} {2} {3} @ {4} accepted and sent to {5}, ORE Order id {6} for {7}";

                        // Add responses keep RowInsert. Modify and cancel change it to RowUpdate.
                        // The value is only handed on to NotifyControls.
                        UpdateType updateType = UpdateType.RowInsert;
                        // Stays null except for exercise orders, where element 0 carries the
                        // result of the TradesDAL call and element 1 is null.
                        object[] updatedValue = null;
                        string brokerTranID = "";
                        string[] responseSplit = null;
                        string ValidOrderId = string.Empty;
                        // These keyed values are set to "Submitted" on the trading object before
                        // the switch, so they are already set when any branch below returns early.
                        // The third one is set only for slicing orders.
                        objTrade.SetKeyValues(822, "Submitted");
                        objTrade.SetKeyValues(2003, "Submitted");
                        if (objTrade.IsSlicing)
                        {
                        objTrade.SetKeyValues(1748, "Submitted");
                        }

                        tradesEntity.InprocessOrderModifyCancel = false;
                        #endregion variables Initilization/decleration section
                        // Upper-casing makes the action match case-insensitively. Actions that
                        // match no case fall to default and still reach the broadcast and
                        // NotifyControls below, with an empty entity.
                        switch (requestedAction.ToUpper())
                        {
                            #region Buy/Sell
                            case "ADDORDER":
                            case "ADD":

                                //switchAddOrder
                                if (responseString.Contains("^Message="))
                                {
                                    // Keeps only the text before the first '^' and then before the
                                    // first '@'. For "OrderId=123@info^Message=ok" the status
                                    // becomes "OrderId=123".
                                    strStatusMessages = responseString.Split('^')[0].ToString();
                                    strStatusMessages = strStatusMessages.Split('@')[0].ToString();
                                     responseString.Split('^')[1].ToString();
                                    // Responses saying the order waits for the next trading or AMO
                                    // session switch the template to the "will push to {5} on next
                                    // Trading session" wording.
                                    if (responseString.Contains("next Trading session") || responseString.Contains("next AMO session"))
                                    {
                                        strPopUpMessages = "{0}|{1} {0} {2} {3} @ {4} accepted and will push to {5} on next Trading session, ORE Order id {6} for {7}";
                                    }
                                    // When the status holds no comma (a single order), the
                                    // response is cut down to it. The comma test and the '='
                                    // splits below then see only "OrderId=123", giving
                                    // brokerTranID "123".
                                    if (!strStatusMessages.Contains(","))
                                    {
                                        responseString = strStatusMessages;
                                    }
                                }
                                // A DP pledge can also be recognised from the trade's own
                                // OrderType, even when the response's first segment says
                                // otherwise.
                                if (((TradingObject)tradeObj).GetValue("Action").ToString().Trim().ToUpper().Equals("ADDORDER")
                                   && ((TradingObject)tradeObj).GetValue("OrderType").ToString().ToUpper().Trim().Equals("DPPLEDGE"))
                                {
                                    strIsTradeOrAmo = "DPPLEDGE";
                                }
                                // brokerTranID is the text between the first and second '=', with
                                // trailing NUL characters and whitespace trimmed. With no '=' it
                                // stays empty.
                                if (responseString.Split('=').Length > 1)
                                {
                                    brokerTranID = responseString.Split('=')[1].TrimEnd('\0').Trim();
                                }
                                // DP pledge responses only broadcast an "O|" message with the DB
                                // reply and return. Nothing is queued, the views are not notified,
                                // and the finally still disposes the DAL.
                                if (strIsTradeOrAmo.Equals("DPPLEDGE"))
                                {
                                    strPopUpMessages = @"O|DP Pledge/Release with DB response " + responseString.Split('=')[1].TrimEnd('\0').Trim();
                                    EltaDorApplication.MainFormController.SetBroadcastMessage(strPopUpMessages);
                                    return;
                                }

                                // The order's own currency field marks a dealer slicing order:
                                // the entity is filled from it only later, by CreateOrderObject.
                                if (Convert.ToString(objTrade.GetValue("Currency")).ToUpper().Trim().Equals("DEALER_SLICING"))
                                {
                                    int OrderSliceId_AccToOREOrder = 0;
                                    // Convert.ToInt32 throws when the slice id is missing or not
                                    // numeric, and the outer catch then abandons the whole
                                    // response.
                                    OrderSliceId_AccToOREOrder = System.Convert.ToInt32(objTrade.GetValue(TradingObject.COLUMNDEFID_TRADE_SLICEID).ToString());
                                    tradesEntity.HeldQty = objTrade.GetValue(169).ToString();
                                    // For a tracked slice, removing and re-adding resets its
                                    // stored value to 0. The slice id is then queued on SliceQueue
                                    // as a one-element array for its consumer.
                                    if (EltaDorApplication._DealerSliceOrderDictionary.ContainsKey(OrderSliceId_AccToOREOrder))
                                    {
                                        int j;
                                        EltaDorApplication._DealerSliceOrderDictionary.TryRemove(OrderSliceId_AccToOREOrder, out j);
                                        EltaDorApplication._DealerSliceOrderDictionary.TryAdd(OrderSliceId_AccToOREOrder, 0);
                                        EltaDorApplication.SliceQueue.Enqueue(new int[] { OrderSliceId_AccToOREOrder });
                                    }
                                }

                                // Expected layout here:
                                // "prefix=forwardId,reverseId1[,reverseId2]=record1|record2[|record3]".
                                // The third '='-segment holds the display records for each leg.
                                if (responseString.Contains(",")) //indicates ars order place in MO folder and can be either buy or sell always
                                {
                                    string forwardOrderid = string.Empty, reverseOrderid1 = string.Empty, reverseOrderid2 = string.Empty, forwardRecord1 = string.Empty, reverseRecord1 = string.Empty, reverseRecord2 = string.Empty;

                                    if (responseString.Contains("="))
                                    {
                                        // For "X=101,102=recA|recB" the records are recA and recB
                                        // and brokerTranID is "101,102". Fewer than three
                                        // '='-segments or fewer than two '|' parts throws and ends
                                        // processing in the outer catch.
                                        forwardRecord1 = responseString.Split('=')[2].TrimEnd('\0').Trim().Split('|')[0];
                                        reverseRecord1 = responseString.Split('=')[2].TrimEnd('\0').Trim().Split('|')[1];

                                        // A third record exists only when there are exactly three
                                        // '|' parts. MPLO is the upper-cased text after its first
                                        // '@' up to the next space, so "… @ 250.5 …" gives
                                        // "250.5".
                                        if (responseString.Split('=')[2].TrimEnd('\0').Trim().Split('|').Length == 3)
                                        {
                                            reverseRecord2 = responseString.Split('=')[2].TrimEnd('\0').Trim().Split('|')[2];
                                            if (!string.IsNullOrEmpty(reverseRecord2))
                                                tradesEntity.MPLO = reverseRecord2.ToUpper().Split('@')[1].ToString().Trim().Split(' ')[0].ToString();
                                        }
                                    }

                                    // The comma-separated ids give the forward id first, then one
                                    // or two reverse ids. Any '@' suffix is cut from the reverse
                                    // ids below.
                                    responseSplit = brokerTranID.Split(',');
                                    forwardOrderid = responseSplit[0];
                                    tradesEntity.OREOrderID = forwardOrderid;
                                    tradesEntity.BrokerTranID = forwardOrderid;

                                    if (responseSplit[1].Contains("@"))
                                    {
                                        reverseOrderid1 = responseSplit[1].Split('@')[0];
                                    }
                                    else
                                    {
                                        reverseOrderid1 = responseSplit[1];
                                    }

                                    //////MPSL

                                    if (responseSplit.Length == 3)
                                    {
                                        if (responseSplit[2].Contains("@"))
                                        {
                                            reverseOrderid2 = responseSplit[2].Split('@')[0];
                                        }
                                        else
                                        {
                                            reverseOrderid2 = responseSplit[2];
                                        }
                                    }
                                    // Rebuilds a single-order form, "prefix=forwardId" (for
                                    // example "X=101"), so that CreateOrderObject parses the
                                    // forward leg like an ordinary order.
                                    ValidOrderId = responseString.Split('=')[0].ToString() + "=" + responseSplit[0];
                                    // CreateOrderObject returns a different entity. Values set on
                                    // the earlier instance (ids, MPLO) are not carried over, which
                                    // is why OREOrderID and BrokerTranID are assigned again below.
                                    tradesEntity = CreateOrderObject(ValidOrderId, objTrade);

                                    #region Adding properties

                                    // Each display record gets a side prefix and the current time.
                                    // The forward leg uses the entity's side and the reverse legs
                                    // the opposite one. For a sell, recA becomes "S|<time> recA"
                                    // and recB becomes "B|<time> recB".
                                    if (tradesEntity.BuySellIndicator.Equals("B"))
                                    {
                                        forwardRecord1 = "B|" + DateTime.Now.ToLongTimeString() + " " + forwardRecord1;
                                        reverseRecord1 = "S|" + DateTime.Now.ToLongTimeString() + " " + reverseRecord1;
                                        if (!reverseRecord2.Equals(""))
                                        {
                                            reverseRecord2 = "S|" + DateTime.Now.ToLongTimeString() + " " + reverseRecord2;
                                        }
                                    }
                                    else
                                    {
                                        forwardRecord1 = "S|" + DateTime.Now.ToLongTimeString() + " " + forwardRecord1;
                                        reverseRecord1 = "B|" + DateTime.Now.ToLongTimeString() + " " + reverseRecord1;
                                        if (!reverseRecord2.Equals(""))
                                        {
                                            reverseRecord2 = "B|" + DateTime.Now.ToLongTimeString() + " " + reverseRecord2;
                                        }
                                    }

                                    tradesEntity.OrderInitiator = tradesEntity.OrderPlacedBy;
                                    tradesEntity.OrderType = "ADD";

                                    // The trigger price is saved before being cleared below. The
                                    // forward leg is queued without it, and the first reverse leg
                                    // gets it back.
                                    var triggerPrice = tradesEntity.TriggerPrice.ToString();
                                    tradesEntity.BrokerTranID = tradesEntity.OREOrderID;

                                    // The dealer's own code takes the name from DealerInfo. Other
                                    // clients are looked up in the database only when
                                    // CreateOrderObject left the name empty.
                                    if (tradesEntity.ClientCode == EltaDorApplication.DealerInfo.ClientCode)
                                    {
                                        tradesEntity.ClientName = EltaDorApplication.DealerInfo.ClientName;
                                    }

                                    else if (string.IsNullOrEmpty(tradesEntity.ClientName))
                                    {
                                        tradesEntity.ClientName = objTradesDal.GetClientName(tradesEntity.ClientCode);
                                    }
                                    tradesEntity.TriggerPrice = string.Empty;
                                    #endregion Adding properties

                                    // Forward leg: a snapshot is queued and its display record is
                                    // broadcast.
                                    lock (lockObjectMP)
                                    {
                                        try
                                        {
                                            tradesEntity.Work = "AddRequest";
                                            // A copy is queued because the same tradesEntity
                                            // instance is changed into the reverse legs right
                                            // after. Queuing the instance itself would let those
                                            // changes reach the forward entry.
                                            ReverseQueue.Enqueue(CopyTradesEntity(tradesEntity));
                                            strPopUpMessages = @"{0}|{1} {0} {2} {3} @ {4} accepted and sent to {5}, ORE Order id {6} for {7}";
                                            // The leg's record is shown only for orders placed
                                            // under the dealer's own code. For anyone else an
                                            // empty string is broadcast.
                                            if (tradesEntity.OrderPlacedBy == EltaDorApplication.DealerInfo.ClientCode)
                                            {
                                                strPopUpMessages = forwardRecord1;
                                            }
                                            else
                                            {
                                                strPopUpMessages = "";
                                            }

                                            updateType = UpdateType.RowInsert;
                                            EltaDorApplication.MainFormController.SetBroadcastMessage(strPopUpMessages);
                                        }
                                        catch
                                        {
                                            // A failure here is only logged with the forward order
                                            // id, and processing continues with the reverse legs.
                                            EltaDor.Utility.Logging.ErrorLogger.Errorlog("Catch::Record available in Orderbook (OnPlaceOrderResponse): " + tradesEntity.OREOrderID.ToString());
                                        }
                                    }
                                    // Waits 100 ms between queuing the forward and the first
                                    // reverse leg while still holding lockObject, so other
                                    // responses wait too.
                                    if (!string.IsNullOrEmpty(forwardOrderid) && !string.IsNullOrEmpty(reverseOrderid1))
                                    {
                                        Thread.Sleep(100);
                                    }

                                    // The entity object is reused for the first reverse leg, after
                                    // a copy of the forward leg was queued. It gets the reverse
                                    // order id, the opposite side, the MPSL
                                    // price, a limit (non-market) flag and the saved trigger
                                    // price.
                                    tradesEntity.OREOrderID = reverseOrderid1;
                                    tradesEntity.BrokerTranID = reverseOrderid1;
                                    tradesEntity.BuySellIndicator = tradesEntity.BuySellIndicator.ToString().Equals("B") ? "S" : "B";
                                    tradesEntity.BuySellType = tradesEntity.BuySellType.ToString().ToUpper().Equals("BUY") ? "SELL" : "BUY";
                                    tradesEntity.Price = tradesEntity.MPSL;
                                    tradesEntity.MarketOrder = "0";
                                    tradesEntity.TriggerPrice = triggerPrice;

                                    // First reverse leg: a snapshot is queued under lockObjectMPSL
                                    // and the reverse record is broadcast.
                                    lock (lockObjectMPSL)
                                    {
                                        try
                                        {
                                            tradesEntity.Work = "AddRequest";
                                            ReverseQueue.Enqueue(CopyTradesEntity(tradesEntity));
                                            strPopUpMessages = @"{0}|{1} {0} {2} {3} @ {4} accepted and sent to {5}, ORE Order id {6} for {7}";

                                            if (tradesEntity.OrderPlacedBy == EltaDorApplication.DealerInfo.ClientCode)
                                            {
                                                strPopUpMessages = reverseRecord1;
                                            }
                                            else
                                            {
                                                strPopUpMessages = "";
                                            }
                                            updateType = UpdateType.RowInsert;
                                            EltaDorApplication.MainFormController.SetBroadcastMessage(strPopUpMessages);
                                        }
                                        catch
                                        {
                                            EltaDor.Utility.Logging.ErrorLogger.Errorlog("Catch::Record available in Orderbook (OnPlaceOrderResponse): " + tradesEntity.OREOrderID.ToString());
                                        }
                                    }

                                    // Runs only when advancing stop loss is enabled in
                                    // configuration and the trade is flagged as trailing. At this
                                    // point the entity holds the first reverse leg's side and
                                    // order id. A non-numeric OREOrderID makes Convert.ToInt32
                                    // throw, which skips the second reverse leg and the view
                                    // notification.
                                    if (EltaDor.Utility.ConfigurationService.AdvancingStopLoss && Convert.ToBoolean(objTrade.GetValue(TradingObject.COLUMNDEFID_isTrailingStopLoss)))
                                    {
                                        EltaDorApplication.ReportDataCache.CreateTrailingStopLoss(tradesEntity.Exchange, objTrade.GetValue(TradingObject.DFCSCRIPCODE).ToString(), tradesEntity.BuySellIndicator, objTrade.GetValue(TradingObject.COLUMNDEFID_FirstOrderPrice).ToString(), objTrade.GetValue(TradingObject.COLUMNDEFID_OnLTPChange).ToString(), objTrade.GetValue(TradingObject.COLUMNDEFID_TriggerModify).ToString(), objTrade.GetValue(TradingObject.COLUMNDEFID_CODE).ToString(), Convert.ToInt32(tradesEntity.OREOrderID));
                                    }

                                    // Same 100 ms wait before the optional second reverse leg.
                                    if (!string.IsNullOrEmpty(forwardOrderid) && !string.IsNullOrEmpty(reverseOrderid2))
                                    {
                                        Thread.Sleep(100);
                                    }
                                    //The variable, reverseOrderid2, can not be null always
                                    //reverse order 2, in case of MPSL ORDER = INTRA DAY AVEO CASE(MPLO TO MPSL)
                                    if (reverseOrderid2 != string.Empty)
                                    {
                                        // The second reverse leg keeps the side already flipped
                                        // for the first reverse leg. The two assignments below
                                        // only reassign it, upper-casing BuySellType. Its price is
                                        // MPLO, and the trigger price is cleared.
                                        if (responseString.Split('=')[2].TrimEnd('\0').Trim().Split('|').Length == 3)
                                        {
                                            tradesEntity.MPLO = reverseRecord2.ToUpper().Split('@')[1].ToString().Trim().Split(' ')[0].ToString();
                                        }
                                        tradesEntity.OREOrderID = reverseOrderid2;
                                        tradesEntity.BrokerTranID = reverseOrderid2;
                                        tradesEntity.BuySellIndicator = tradesEntity.BuySellIndicator.ToString();
                                        tradesEntity.BuySellType = tradesEntity.BuySellType.ToString().ToUpper();
                                        tradesEntity.Price = tradesEntity.MPLO;
                                        tradesEntity.TriggerPrice = string.Empty;
                                        lock (lockObjectMPSL)
                                        {
                                            try
                                            {
                                                tradesEntity.Work = "AddRequest";
                                                // Queued without copying; the entity is not changed
                                                // again after this point in the multi-leg branch.
                                                ReverseQueue.Enqueue(tradesEntity);
                                                strPopUpMessages = @"{0}|{1} {0} {2} {3} @ {4} accepted and sent to {5}, ORE Order id {6} for {7}";
                                                if (tradesEntity.OrderPlacedBy == EltaDorApplication.DealerInfo.ClientCode)
                                                {
                                                    strPopUpMessages = reverseRecord2;
                                                }
                                                else
                                                {
                                                    strPopUpMessages = "";
                                                }
                                                updateType = UpdateType.RowInsert;
                                                EltaDorApplication.MainFormController.SetBroadcastMessage(strPopUpMessages);
                                            }
                                            catch
                                            {
                                                EltaDor.Utility.Logging.ErrorLogger.Errorlog("Catch::Record available in Orderbook (OnPlaceOrderResponse): " + tradesEntity.OREOrderID.ToString());
                                            }
                                        }
                                    }

                                   

                                    try
                                    {
                                        // If a view registered for this trade object, it is shown
                                        // the last pop-up text (that of the final leg) and the
                                        // mapping is removed, so it gets one message. Exceptions
                                        // from the view, or from this lookup, are swallowed.
                                        if (objTrade != null && _orderViewMapping.ContainsKey(objTrade))
                                        {
                                            var viewNotify = _orderViewMapping[objTrade];
                                            if (viewNotify != null)
                                            {
                                                try{
                                                viewNotify.DisplayMessage(strPopUpMessages);
                                                }catch{}

                                            }
                                            _orderViewMapping.Remove(objTrade);
                                        }
                                    }
                                    catch
                                    {
                                    }

                                    // The multi-leg branch returns here. The common broadcast and
                                    // NotifyControls below do not run for it, since each leg was
                                    // already broadcast, but the finally still disposes the DAL.
                                    return;
                                }
                                else
                                {
                                    #region Adding properties
                                    // Single order: the entity is built from the whole response,
                                    // with the order id taken from it.
                                    tradesEntity = CreateOrderObject(responseString, objTrade);
                                    tradesEntity.OrderInitiator = tradesEntity.OrderPlacedBy;
                                    tradesEntity.OrderType = "ADD";
                                    tradesEntity.BrokerTranID = tradesEntity.OREOrderID;
                                    if (string.IsNullOrEmpty(tradesEntity.Price)) tradesEntity.Price = "0.0";
                                    //Market LTP Added here
                                    if (tradesEntity.MarketOrder.Equals("1") || Convert.ToDouble(tradesEntity.Price).Equals(0))
                                    {
                                     // Market orders, and orders priced at zero, on BSE or NSE get
                                     // the last traded price from the feed API so the pop-up can
                                     // show it. Other exchanges keep a zero price.
                                     if (tradesEntity.Exchange.Equals("BSE")||tradesEntity.Exchange.Equals("NSE"))
                                     {
                                         try
                                         {
                                             // Builds a query such as
                                             // "Tickers=NSE.ABC&Columns=LTP" and appends it to the
                                             // configured API server address.
                                             string parameters = "Tickers=" + tradesEntity.Exchange + "." + tradesEntity.Scrip + "&Columns=LTP";
                                             JavaScriptSerializer serializer = new JavaScriptSerializer();                                               
                                             string url = EltaDor.Utility.ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?" + parameters;

                                             WebRequestProcessor webRequestProcessor = new WebRequestProcessor(url);
                                             string quoteResponse = webRequestProcessor.GetResponse();
                                             // The reply is decoded twice: an outer dictionary,
                                             // and then its "data" value, which is itself a JSON
                                             // list of dictionaries. A missing "data" or "LTP" key
                                             // throws, the empty catch swallows it and the price
                                             // stays as it was.
                                             var quoteReply = serializer.Deserialize<Dictionary<string, string>>(quoteResponse);
                                             string Price = string.Empty;
                                             if (quoteReply != null)
                                             {
                                                 var quotes = serializer.Deserialize<List<Dictionary<string, string>>>(quoteReply["data"].ToString());
                                                 if (quotes != null)
                                                 {
                                                     if (quotes.Count > 0)
                                                     {
                                                         var quote = quotes[0];

                                                         // Only the first quote is read, and an empty LTP
                                                         // leaves the price unchanged.
                                                         Price = quote["LTP"].ToString();
                                                         if (!string.IsNullOrEmpty(Price))
                                                         {
                                                             tradesEntity.Price = Price;

                                                         }
                                                     }
                                                 }
                                             }


                                         }
                                         catch
                                         {
                                         }
                                        }
                                    }
                                    
                                    //Market LTP Added here
                                    if (tradesEntity.ClientCode == EltaDorApplication.DealerInfo.ClientCode)
                                    {
                                        tradesEntity.ClientName = EltaDorApplication.DealerInfo.ClientName;
                                    }

                                    else if (string.IsNullOrEmpty(tradesEntity.ClientName))
                                    {
                                        tradesEntity.ClientName = objTradesDal.GetClientName(tradesEntity.ClientCode);
                                    }
                                    #endregion Adding properties

                                    // Exercise orders are written through TradesDAL and the result
                                    // is passed to NotifyControls. All other orders are queued,
                                    // uncopied, as an "AddRequest".
                                    if ((objTrade.GetValue(TradingObject.COLUMNDEFID_TRADE_ORDERTYPE)).ToString().ToUpper() == "EXERCISE")
                                    {
                                        updatedValue = new object[2] { objTradesDal.CreateExerciseEntry(tradesEntity), null };
                                    }
                                    else
                                    {
                                        try
                                        {

                                            tradesEntity.Work = "AddRequest";
                                            ReverseQueue.Enqueue(tradesEntity);
                                        }
                                        catch
                                        {
                                            EltaDor.Utility.Logging.ErrorLogger.Errorlog("Catch::Record available in Orderbook (OnPlaceOrderResponse): " + tradesEntity.OREOrderID.ToString());
                                        }
                                    }

                                    // newPrice only steers the pop-up wording. Market orders use
                                    // "0" even when Price now holds a fetched LTP.
                                    string newPrice = "0";
                                    newPrice = tradesEntity.Price;

                                    if (tradesEntity.MarketOrder.Equals("1"))
                                    {
                                        newPrice = "0";
                                    }
                                    //This logic is for PR qty since NCDEX OrderQtyYMultiplier is changed from 1 to 100 
                                    //so qty is sending based on lot size need to send original order  
                                    string sTradingQty = tradesEntity.Quantity;
                                    // When this configuration is set, NCDEX orders show the
                                    // quantity from the trade object instead of the entity's.
                                    // NCDEXLotSize is assigned through the type name, so it is a
                                    // static value shared by all entities, not only this one.
                                    if (tradesEntity.Exchange.Equals("NCDEX") && EltaDor.Utility.ConfigurationService.IsQty_ForNCDEX)
                                    {
                                        sTradingQty = objTrade.GetValue(868).ToString();
                                        TradesEntity.NCDEXLotSize = objTrade.GetValue(TradingObject.COLUMNDEFID_LOTSIZE).ToString();
                                    }
                                    // Detailed wording is built only for orders placed under the
                                    // dealer's own code. When neither IsDisplayOREMessage nor a
                                    // next-session response applies, the priced and market
                                    // branches leave the pop-up empty.
                                    if (tradesEntity.OrderPlacedBy == EltaDorApplication.DealerInfo.ClientCode)
                                    {

                                        if (tradesEntity.OrderType == "SPREAD" && Convert.ToDouble(newPrice) == 0)
                                        {
                                            strPopUpMessages = string.Format(strPopUpMessages, tradesEntity.BuySellIndicator, DateTime.Now.ToLongTimeString(), tradesEntity.Scrip, sTradingQty, "Market", tradesEntity.Exchange, tradesEntity.OREOrderID, tradesEntity.ClientCode, tradesEntity.Exchange, tradesEntity.OREOrderID, tradesEntity.ClientCode);
                                        }
                                        else if (Convert.ToDouble(newPrice) != 0)
                                        {
                                            if (PreferencesController.IsDisplayOREMessage || responseString.Contains("next Trading session") || responseString.Contains("next AMO session"))
                                            {
                                                strPopUpMessages = string.Format(strPopUpMessages, tradesEntity.BuySellIndicator, DateTime.Now.ToLongTimeString(), tradesEntity.Scrip, sTradingQty, tradesEntity.Price, tradesEntity.Exchange, tradesEntity.OREOrderID, tradesEntity.ClientCode, tradesEntity.Exchange, tradesEntity.OREOrderID, tradesEntity.ClientCode);
                                            }
                                            else
                                            {
                                                strPopUpMessages = "";
                                            }
                                        }
                                        else if (tradesEntity.InstrumentName.ToUpper().Equals("SPREAD") && Convert.ToDouble(newPrice) == 0)
                                        {
                                            strPopUpMessages = string.Format(strPopUpMessages, tradesEntity.BuySellIndicator, DateTime.Now.ToLongTimeString(), tradesEntity.Scrip, sTradingQty, tradesEntity.Price, tradesEntity.Exchange, tradesEntity.OREOrderID, tradesEntity.ClientCode, tradesEntity.Exchange, tradesEntity.OREOrderID, tradesEntity.ClientCode);
                                        }
                                        else
                                        {
                                            // Market or zero-priced orders say "Market", plus the
                                            // LTP when one was fetched. A market order whose LTP
                                            // came back as 101.5 has newPrice "0" and lands here,
                                            // showing "Market (LTP:101.5)".
                                            if (PreferencesController.IsDisplayOREMessage || responseString.Contains("next Trading session") || responseString.Contains("next AMO session"))
                                            {
                                                string mktPrice = "Market";
                                                if (Convert.ToDouble(tradesEntity.Price) > 0)
                                                {
                                                    mktPrice = mktPrice + " (LTP:" + tradesEntity.Price + ")";
                                                }
                                                strPopUpMessages = string.Format(strPopUpMessages, tradesEntity.BuySellIndicator, DateTime.Now.ToLongTimeString(), tradesEntity.Scrip, sTradingQty, mktPrice, tradesEntity.Exchange, tradesEntity.OREOrderID, tradesEntity.ClientCode, tradesEntity.Exchange, tradesEntity.OREOrderID, tradesEntity.ClientCode);
                                            }
                                            else
                                            {
                                                strPopUpMessages = "";
                                            }
                                        }

                                        // Cuts everything up to and including the first '|' (the
                                        // side prefix) and adds the AMO wording. If there is no
                                        // '|', IndexOf returns -1, the Substring starts at 0 and
                                        // the whole text is kept.
                                        if (tradesEntity.OrderStatus == "AMO")
                                        {
                                            strPopUpMessages = strPopUpMessages.Substring(strPopUpMessages.IndexOf("|") + 1);
                                            strPopUpMessages = "AM Order of " + strPopUpMessages;
                                            strPopUpMessages += " Order of ";                      
                                        }
                                        // VTD orders get the same prefix removal with "VTD Order
                                        // of " in front.
                                        if (tradesEntity.OrderStatus == "VTD")
                                        {
                                            strPopUpMessages = strPopUpMessages.Substring(strPopUpMessages.IndexOf("|") + 1);
                                            strPopUpMessages = "VTD Order of " + strPopUpMessages;
                                        }

                                    }
                                    else
                                    {
                                        // Orders placed by another code always show "Market" as
                                        // the price, whatever the entity holds.
                                        strPopUpMessages = string.Format(strPopUpMessages, tradesEntity.BuySellIndicator, DateTime.Now.ToLongTimeString(), tradesEntity.Scrip, sTradingQty, "Market", tradesEntity.Exchange, tradesEntity.OREOrderID, tradesEntity.ClientCode, tradesEntity.Exchange, tradesEntity.OREOrderID, tradesEntity.ClientCode);
                                    }

                                    // For AMO orders the message is rebuilt again, and the
                                    // assignment inside the try replaces both earlier AMO edits
                                    // with the full "After Market Order … routed to <exchange> on
                                    // the next trading Session." text built from CommonCode, the
                                    // quantity and the price.
                                    if (tradesEntity.OrderStatus == "AMO")
                                    {
                                        strPopUpMessages = strPopUpMessages.Substring(strPopUpMessages.IndexOf("|") + 1);
                                        strPopUpMessages = "After Market Order of " + strPopUpMessages;
                                        try
                                        {
                                            strPopUpMessages = tradesEntity.BuySellIndicator + "| " + DateTime.Now.ToLongTimeString() + " After Market Order of " + tradesEntity.BuySellIndicator + " " + tradesEntity.CommonCode + " " + sTradingQty + " @ " + tradesEntity.Price + " accepted and Order will be routed to " + tradesEntity.Exchange + " on the next trading Session.";
                                        }
                                        catch { }
                                    }

                                    //Order Post or slice Post has reacated here.the following block of code is to update the OrderSliceDetail table and OrderSlice table.
                                    try
                                    {
                                        // A missing or non-numeric slice order id throws here and
                                        // the empty catch skips the slice updates. Only positive
                                        // ids update the tables.
                                        int OrderSliceId = System.Convert.ToInt32(objTrade.GetValue(TradingObject.COLUMNDEFID_TRADE_SLICEORDERID).ToString());
                                        if (!string.IsNullOrEmpty(OrderSliceId.ToString()) && OrderSliceId > 0)
                                        {
                                            using (OrderSliceDAL objOSlice = new OrderSliceDAL())
                                            {
                                                // Marks this slice's detail row Processed and
                                                // records the order id, with any single quote in the
                                                // id doubled. The row is chosen by slice id and
                                                // SliceSeqNumber.
                                                objOSlice.UpdateTabledata("Update orderslicingdetails set orderid='" + (tradesEntity.OREOrderID ?? string.Empty).Replace("'", "''") + "', SliceStatus ='Processed' where OrderSliceId = " + OrderSliceId + " and SliceDetailId = " + Convert.ToInt64(tradesEntity.SliceSeqNumber));

                                            }
                                            using (OrderSliceDAL objOSlice = new OrderSliceDAL())
                                            {
                                                // Moves this order's quantity from remaining to
                                                // held. A 50-unit slice on an order with 200
                                                // remaining leaves 150 remaining and adds 50 to
                                                // SlicingHeldQty. Each statement uses its own DAL
                                                // instance, disposed by its using block.
                                                objOSlice.UpdateTabledata("Update sliceorder set RemainingQty= RemainingQty - " + Convert.ToInt64(tradesEntity.Quantity) + ", SlicingHeldQty = SlicingHeldQty +" + Convert.ToInt64(tradesEntity.Quantity) + "  where OrderSliceId = " + OrderSliceId + "");

                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                break;
                            #endregion

                            #region Modify
                            case "CONFIRM"://Modify Trade
                                // Modify responses look like "ID=555^Msg=Order modified". The
                                // broker id comes from the first '^' segment and the message from
                                // the second, giving brokerTranID "555" and ErrorMessage "Order
                                // modified". A response with '=' but no '^', or with no '=' at
                                // all, throws and ends in the outer catch.
                                if (responseString.Split('=').Length > 1)
                                {
                                    brokerTranID = responseString.Split('^')[0].Split('=')[1].TrimEnd('\0').Trim();
                                    responseString = responseString.Split('^')[1];

                                }
                                tradesEntity.ErrorMessage = responseString.Split('=')[1].TrimEnd('\0').Trim();
                                tradesEntity.OrderType = "MODIFY";
                                tradesEntity.BrokerTranID = brokerTranID;
                                tradesEntity.Price = objTrade.GetValue("Price").ToString();
                                tradesEntity.BuySellIndicator = objTrade.GetValue("buysellindicator").ToString();
                                tradesEntity.Quantity = objTrade.GetValue("Quantity").ToString();
                                tradesEntity.DisclosedQuantity = objTrade.GetValue(TradingObject.COLUMNDEFID_TRADE_DISCLOSEQTY).ToString();
                                tradesEntity.TriggerPrice = objTrade.GetValue(TradingObject.COLUMNDEFID_TRADE_TRIGPRICE).ToString();
                                tradesEntity.OrderTerms = objTrade.GetValue(TradingObject.COLUMNDEFID_TRADE_ORDERTERMS).ToString();
                                // The order id comes from the trading object, not from the
                                // response.
                                tradesEntity.OREOrderID = objTrade.GetValue("OREOrderId").ToString();
                                // AMO orders keep "AMO" as status, VTD-typed orders get "VTD", and
                                // everything else becomes "INPROCESS".
                                if (objTrade.GetValue(TradingObject.COLUMNDEFID_TRADE_AMOBULKINDICATOR).ToString() == "AMO")
                                {
                                    tradesEntity.OrderStatus = objTrade.GetValue(TradingObject.COLUMNDEFID_TRADE_AMOBULKINDICATOR).ToString();
                                }
                                else if (objTrade.GetValue(TradingObject.COLUMNDEFID_TYPE).ToString() == "VTD")
                                {
                                    tradesEntity.OrderStatus = "VTD";
                                }
                                else
                                {
                                    tradesEntity.OrderStatus = "INPROCESS";
                                }
                                // A modify is recorded as placed under the dealer's own code,
                                // while a cancel copies OrderPlacedBy from the trading object.
                                tradesEntity.OrderPlacedBy = EltaDorApplication.DealerInfo.ClientCode;
                                tradesEntity.Remarks = objTrade.GetValue("Remarks").ToString();
                                tradesEntity.AccRefCode = objTrade.GetValue("AccRefCode").ToString();
                                tradesEntity.TermValidity = objTrade.GetValue("Termvalidity").ToString();
                                // The flag is true only when the stored value reads "true" in any
                                // letter case. Empty or other values give false.
                                if (!string.IsNullOrEmpty(Convert.ToString(objTrade.GetValue(TradingObject.COLUMNDEFID_INPROCESSORDERMODIFYCANCEL))) && objTrade.GetValue(TradingObject.COLUMNDEFID_INPROCESSORDERMODIFYCANCEL).ToString().ToUpper().Equals("TRUE"))
                                {
                                    tradesEntity.InprocessOrderModifyCancel = true;
                                }
                                else
                                {
                                    tradesEntity.InprocessOrderModifyCancel = false;
                                }

                                // The pop-up is "<side>| <time> <message>" when a side is known,
                                // and otherwise just the response message.
                                if (!string.IsNullOrEmpty(tradesEntity.BuySellIndicator))
                                    strPopUpMessages = tradesEntity.BuySellIndicator + "| " + DateTime.Now.ToLongTimeString() + " " + tradesEntity.ErrorMessage;
                                else
                                    strPopUpMessages = tradesEntity.ErrorMessage;

                                // Exercise orders are updated directly through TradesDAL. Other
                                // modifies are queued as "ModifyCancelRequest" for the worker that
                                // reads ReverseQueue.
                                if ((objTrade.GetValue(TradingObject.COLUMNDEFID_TRADE_ORDERTYPE)).ToString().ToUpper() == "EXERCISE")
                                {
                                    updatedValue = new object[2] { objTradesDal.UpdateModifyCancelExcerciseOrderStatus(tradesEntity), null };
                                }
                                else
                                {
                                    tradesEntity.Work = "ModifyCancelRequest";
                                    ReverseQueue.Enqueue(tradesEntity);
                                }
                                updateType = UpdateType.RowUpdate;


                                break;

                            // Only sets the pop-up to the text after the first '=' (or the whole
                            // response). No entity fields are filled and updateType stays
                            // RowInsert.
                            case "MODIFYTRADE":
                                if (responseString.Split('=').Length > 1)
                                {
                                    strPopUpMessages = responseString.Split('=')[1].TrimEnd('\0').Trim();
                                }
                                else
                                {
                                    strPopUpMessages = responseString;
                                }
                                break;
                            #endregion

                            #region Cancel
                            case "DELETE":
                            case "INPROCESSREJECT"://Cancel Trade
                                // Same response layout and failure cases as CONFIRM: broker id
                                // before '^', message after it.
                                if (responseString.Split('=').Length > 1)
                                {
                                    brokerTranID = responseString.Split('^')[0].Split('=')[1].TrimEnd('\0').Trim();
                                    responseString = responseString.Split('^')[1];
                                }

                                tradesEntity.ErrorMessage = responseString.Split('=')[1].TrimEnd('\0').Trim();
                                tradesEntity.OrderType = "CANCEL";
                                tradesEntity.BrokerTranID = brokerTranID;
                                tradesEntity.Price = objTrade.GetValue("Price").ToString();
                                tradesEntity.BuySellIndicator = objTrade.GetValue("buysellindicator").ToString();
                                tradesEntity.OREOrderID = objTrade.GetValue("OREOrderId").ToString();
                                tradesEntity.Quantity = objTrade.GetValue("Quantity").ToString();
                                tradesEntity.AccRefCode = objTrade.GetValue("AccRefCode").ToString();
                                // AMO cancels are recorded with OrderType "AMO" and status
                                // CANCELLED. VTD-term cancels take their status from the VTD type
                                // field. All other cancels become "INPROCESS".
                                if (objTrade.GetValue(TradingObject.COLUMNDEFID_TRADE_AMOBULKINDICATOR).ToString() == "AMO")
                                {
                                    tradesEntity.OrderType = "AMO";
                                    tradesEntity.OrderStatus = "CANCELLED";
                                }
                                else if (objTrade.GetValue(TradingObject.COLUMNDEFID_TRADE_ORDERTERMS).ToString() == "VTD")
                                {
                                    tradesEntity.OrderType = "CANCEL";
                                    tradesEntity.OrderTerms = "VTD";
                                    if (objTrade.GetValue(TradingObject.COLUMNDEFID_TYPE).ToString() == "VTD")
                                    {
                                        tradesEntity.OrderStatus = "VTD";
                                    }
                                    else
                                    {
                                        tradesEntity.OrderStatus = "INPROCESS";
                                    }
                                }
                                else
                                {
                                    tradesEntity.OrderStatus = "INPROCESS";
                                }
                                // Replaces the OrderTerms set in the VTD branch with the trading
                                // object's own value, whichever branch ran.
                                tradesEntity.OrderTerms = objTrade.GetValue("Orderterms").ToString();
                                tradesEntity.OrderPlacedBy = objTrade.GetValue("OrderPlacedBy").ToString();

                                if (!string.IsNullOrEmpty(Convert.ToString(objTrade.GetValue(TradingObject.COLUMNDEFID_INPROCESSORDERMODIFYCANCEL))) && objTrade.GetValue(TradingObject.COLUMNDEFID_INPROCESSORDERMODIFYCANCEL).ToString().ToUpper().Equals("TRUE"))
                                {
                                    tradesEntity.InprocessOrderModifyCancel = true;
                                }
                                else
                                {
                                    tradesEntity.InprocessOrderModifyCancel = false;
                                }

                                if (!string.IsNullOrEmpty(tradesEntity.BuySellIndicator))
                                    strPopUpMessages = tradesEntity.BuySellIndicator + "| " + DateTime.Now.ToLongTimeString() + " " + tradesEntity.ErrorMessage;
                                else
                                    strPopUpMessages = tradesEntity.ErrorMessage;

                                // Exercise cancels go directly through TradesDAL. Others are
                                // queued as "ModifyCancelRequest" and reported to views as row
                                // updates.
                                if ((objTrade.GetValue(TradingObject.COLUMNDEFID_TRADE_ORDERTYPE)).ToString().ToUpper() == "EXERCISE")
                                {
                                    updatedValue = new object[2] { objTradesDal.UpdateModifyCancelExcerciseOrderStatus(tradesEntity), null };
                                }
                                else
                                {
                                    tradesEntity.Work = "ModifyCancelRequest";
                                    ReverseQueue.Enqueue(tradesEntity);
                                }
                                updateType = UpdateType.RowUpdate;
                                break;
                            #endregion

                            case "READJUSTMENT":
                                // Shows the text of the third '='-separated segment after a
                                // "READJUSTMENT- " prefix. With fewer segments the raw response is
                                // shown.
                                if (responseString.Split('=').Length > 2)
                                {
                                    strPopUpMessages = "READJUSTMENT- " + responseString.Split('=')[2].TrimEnd('\0').Trim();
                                }
                                else
                                {
                                    strPopUpMessages = responseString;
                                }
                                break;

                            //Any messages other than the above created 
                            default:
                                // Any other action leaves the pop-up as set before the switch, an
                                // empty entity and RowInsert, and still reaches the broadcast and
                                // notification below.
                                break;
                        }

                        #region Update Grid & Notify Views
                        // The message is broadcast first. NotifyControls then starts through
                        // BeginInvoke on another thread, so it can still be running after the lock
                        // is released and this method returns.
                        EltaDorApplication.MainFormController.SetBroadcastMessage(strPopUpMessages);
                        NotificationDelegate notifySubscribers = NotifyControls;
                        notifySubscribers.BeginInvoke(strPopUpMessages, updateType, objTrade, tradesEntity, updatedValue, null, null);
                        #endregion Update Grid & Notify Views

                        #endregion Update Grid & notify Controls

                        // The second log entry carries the final pop-up text with a timestamp, and
                        // only when activity logging is on.
                        if (EltaDor.Utility.ConfigurationService.isLogApplicationActivityMessage())
                        {
                            DateTime dtCurr = DateTime.Now;
                            EltaDor.Utility.Logging.FileLogger.logMessage(dtCurr.ToString() + @" Place Order Response:" + strPopUpMessages);
                        }
                       
                    }
                    finally
                    {
                        // Runs for every exit from the inner try, including its returns and
                        // exceptions, so the DAL created above is disposed once per response.
                        if (objTradesDal != null)
                        {
                            objTradesDal.Dispose();
                        }

                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Catches anything thrown while parsing or queuing: the message and stack trace
                // are logged, and the bare message is broadcast in place of a normal pop-up.
                EltaDor.Utility.Logging.ErrorLogger.Errorlog(ex.Message + ex.StackTrace);
                EltaDorApplication.MainFormController.SetBroadcastMessage(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Returns a separate copy of the entity's public values.
        /// </summary>
        private static TradesEntity CopyTradesEntity(TradesEntity source)
        {
            // Serializing to JSON and back yields a separate instance. Later changes to the
            // source, like the leg edits in OnPlaceOrderResponse, do not reach copies already
            // queued. Only members the serializer both writes and reads back are copied, and
            // TradesEntity needs a parameterless constructor.
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            return serializer.Deserialize<TradesEntity>(serializer.Serialize(source));
        }

        #endregion
    }
}
