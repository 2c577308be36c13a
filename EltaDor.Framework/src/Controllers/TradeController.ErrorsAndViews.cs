/*
 * Handles the trade controller's outgoing text and incoming failures. GetReverseMessage turns
 * order or trade fields into one display line, while DownloadTradeReports and DownLoadReports
 * clear local report tables and request fresh reports. OnError turns a rejected request into
 * REJECTED order records on ReverseQueue, a displayed message and a message-log row. OnError runs
 * under lockObject, so error replies are handled one at a time. Views register per upper-cased
 * report name in registeredViews under _lockRemoveView, and OnError checks that registry before
 * notifying BULKORDER and MESSAGELOG views.
 */
using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using EltaDor.Utility.Logging;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.DAL;

using EltaDor.Framework.Services;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;

using EltaDor.TradeAPI;
using EltaDor.TradeAPI.Entity;

namespace EltaDor.Framework.Controllers
{
    public partial class TradeController : ITradeController, ITradeMessageView
    {

        #region Private Methods
        /// <summary>
        /// Converts through decimal with the invariant culture, so the text always uses '.' as the
        /// decimal separator whatever the machine's locale; for example a quantity of 50 gives "50"
        /// and 12.5 gives "12.5". A value that cannot convert throws, which in OnError lands in the
        /// empty catch around the slice update.
        /// </summary>
        private static string ToSqlNumber(object value)
        {
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the line shown for an order or trade reply: a header chosen by ReverseMsgType,
        /// then one fragment per entry of orderColumn in that array's order, so the caller's column
        /// list decides both which fields appear and their sequence. Column names not matched by a
        /// case add nothing. Example: ORDER with columns
        /// {"BuySellIndicator","Quantity","Scrip","Price"} and values B, 100, ABC, 250.5 gives
        /// "B|&lt;time&gt; ORDER BUY 100 ABC @ 250.5,".
        /// </summary>
        private string GetReverseMessage(string[] orderColumn, string ReverseMsgType, string BuySellIndicator, string Exchange, string ExchangeOrderId, string TradingAccount, string OREOrderID,
            string ResponseType, string Quantity, string Scrip, string Price, string OrderPlacedBy, string AccountRefCode, string ClientCode, string OrderStatus,
            string ErrorMessage, string RemainingQty, string TradedQuantity, string TotalQuantity, string ExchangeTradeID, string ExchangeTradeTime, string TriggerPrice)
        {
            string response = "";

            try
            {
                // The header puts the raw indicator before '|' and the local time after it; TRADE
                // and PARTIALTRADE add a TRADED^ prefix. Any other type leaves the header empty,
                // yet the column fragments are still appended.
                if (ReverseMsgType.Equals("ORDER"))
                {
                    response = BuySellIndicator + "|" + DateTime.Now.ToLongTimeString() + " ORDER";

                }
                else if (ReverseMsgType.Equals("TRADE"))
                {
                    response = "TRADED^" + BuySellIndicator + "|" + DateTime.Now.ToLongTimeString() + " TRADE";
                }
                else if (ReverseMsgType.Equals("PARTIALTRADE"))
                {
                    response = "TRADED^" + BuySellIndicator + "|" + DateTime.Now.ToLongTimeString() + " PARTIALTRADE";
                }
                for (int i = 0; i < orderColumn.Length; i++)
                {
                    switch (orderColumn[i])
                    {

                        case "BuySellIndicator":
                            // Maps B to BUY and S to SELL; the BUY produced by the first Replace
                            // contains no S, so the second Replace leaves it alone.
                            response += " " + BuySellIndicator.Replace("B", "BUY").Replace("S", "SELL");
                            break;

                        case "Exchange":
                            response += " " + Exchange;
                            break;

                        case "ExchangeOrderId":
                            response += " EXID#" + ExchangeOrderId;
                            break;

                        case "TradingAccount":
                            response += " " + TradingAccount;
                            break;

                        case "OREOrderID":
                            response += " ORE#" + OREOrderID;
                            break;

                        case "ResponseType":
                            response += " " + ResponseType;
                            break;

                        case "Quantity":
                            response += " " + Quantity;
                            break;

                        case "Scrip":
                            response += " " + Scrip;
                            break;

                        case "Price":
                            response += " @ " + Price + ",";
                            break;

                        case "TriggerPrice":
                            // Omitted when empty or exactly "0.0"; other spellings of zero such as
                            // "0" are still shown.
                            if (!string.IsNullOrEmpty(TriggerPrice))
                            {
                                if (!TriggerPrice.Equals("0.0"))
                                {
                                    response += " TRG@ " + TriggerPrice + " ";
                                }
                            }
                            break;

                        case "OrderPlacedBy":
                            // With trading source 7, the USER part is dropped when the placer is
                            // the client itself, compared trimmed and case-insensitively; continue
                            // moves to the next column just as break would here.
                            if (ConfigurationService.getTradingSource().Equals("7")
                                && ClientCode.ToUpper().Trim().Equals(OrderPlacedBy.ToUpper().Trim()))
                            {
                                continue;
                            }

                            response += " USER:" + OrderPlacedBy;
                            break;

                        case "AccountRefCode":
                            response += " " + AccountRefCode;
                            break;

                        case "ClientCode":
                            response += " FOR " + ClientCode;
                            break;

                        case "OrderStatus":
                            response += " " + OrderStatus;
                            break;

                        case "ErrorMessage":
                            response += " " + ErrorMessage;
                            break;

                        case "RemainingQty":
                            response += " REM:" + RemainingQty;
                            break;

                        case "TradedQuantity":
                            response += " TTQ:" + TradedQuantity;
                            break;

                        case "TotalQuantity":
                            response += " TOQ:" + TotalQuantity;
                            break;

                        case "ExchangeTradeID":
                            response += " " + ExchangeTradeID;
                            break;

                        case "ExchangeTradeTime":
                            response += " " + ExchangeTradeTime;
                            break;
                        default: //Do Nothing..
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the header and fragments built so far are returned, so the
                // caller may get a partial line or an empty string, for example when
                // ReverseMsgType is null.
                ErrorLogger.Errorlog(ex.Message + "\n " + ex.StackTrace);
            }

            return response;
        }
        #endregion Private Methods

        #region Public Methods


        /// <summary>
        /// Resets the local report tables and asks for them again. Status entries in
        /// rptExtendedProp, each starting as {false, false, "", 0, ""}, are added before any
        /// request goes out, and a start message is broadcast per entry. Scrip masters and
        /// ParticipantMaster are cleared and re-requested only on an explicit re-login; order
        /// history, trades and net positions are cleared and requested on every call.
        /// </summary>
        public void DownloadTradeReports()
        {
            // Any exception ends the sequence with no log or message, so the steps after the
            // failing one do not run.
            try
            {
                // Cleared first so the table holds only the entries added in this call.
                rptExtendedProp.Clear();

                string msg = string.Empty;

                if (EltaDorApplication.DealerInfo.IsExplicitReLogin)
                {
                    EltaDorApplication.TradeController.IsDownloadScripMaster = true;
                    foreach (string exchange in EltaDorApplication.DealerInfo.ExchangeList)
                    {
                        msg = exchange + "ScripMaster";
                        rptExtendedProp.Add(msg, new object[] { false, false, "", 0, "" });
                    }

                    // Every named scrip master table is truncated here, whether or not its
                    // exchange is in ExchangeList; only the exchanges in the list are requested
                    // again below.
                    using (TradeReportsDAL tradeReportsDAL = new TradeReportsDAL())
                    {
                        tradeReportsDAL.TruncateReport("NSEScripMaster", "");
                        tradeReportsDAL.TruncateReport("BSEScripMaster", "");
                        tradeReportsDAL.TruncateReport("FONSEScripMaster", "");
                        tradeReportsDAL.TruncateReport("FOBSEScripMaster", "");
                        tradeReportsDAL.TruncateReport("CDNSEScripMaster", "");
                        tradeReportsDAL.TruncateReport("CDBSEScripMaster", "");
                        tradeReportsDAL.TruncateReport("MCXSXScripMaster", "");
                        tradeReportsDAL.TruncateReport("MCXScripMaster", "");
                        tradeReportsDAL.TruncateReport("NCDEXScripMaster", "");
                        tradeReportsDAL.TruncateReport("OFSNSEScripMaster", "");
                        tradeReportsDAL.TruncateReport("ParticipantMaster");
                    }
                }
                using (TradeReportsDAL tradeReportsDAL = new TradeReportsDAL())
                {
                    tradeReportsDAL.TruncateReport("OrderHistory");
                    tradeReportsDAL.TruncateReport("Trade");
                    tradeReportsDAL.TruncateReport("NetPosition");
                }
                // NetPositionToday gets a status entry and a request but no truncate call in this
                // method.
                rptExtendedProp.Add("OrderHistory", new object[] { false, false, "", 0, "" });
                rptExtendedProp.Add("Trade", new object[] { false, false, "", 0, "" });
                rptExtendedProp.Add("NetPosition", new object[] { false, false, "", 0, "" });
                rptExtendedProp.Add("NetPositionToday", new object[] { false, false, "", 0, "" });

                foreach (object key in rptExtendedProp.Keys)
                {
                    // Dealers whose ClientType is "A" get the ReportRequestFormat text for each
                    // key, others get ReportDownloadStart; the report name is the single format
                    // argument.
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && key.ToString() != "DealerClientMap")
                    {
                        EltaDorApplication.MainFormController.SetBroadcastMessage(string.Format(ReportRequestFormat, key.ToString()));
                    }
                    else
                    {
                        EltaDorApplication.MainFormController.SetBroadcastMessage(string.Format(ReportDownloadStart, key.ToString()));
                    }
                }

                if (EltaDorApplication.DealerInfo.IsExplicitReLogin)
                {
                    foreach (string exchange in EltaDorApplication.DealerInfo.ExchangeList)
                    {
                        msg = exchange + "ScripMaster";
                        // Each exchange's scrip master is requested by exchange name with
                        // ReportDownloadType.CDownload, unlike the UserDownload requests below.
                        EltaDorApplication.ApplicationController.GetTradeReport(exchange, ReportDownloadType.CDownload, "");
                    }
                }

                EltaDorApplication.TradeController._isSingleDownload = true;
                EltaDorApplication.ApplicationController.GetTradeReport(ReportsList.OrderHistory.ToString(), ReportDownloadType.UserDownload, "");
                EltaDorApplication.ApplicationController.GetTradeReport(ReportsList.Trade.ToString(), ReportDownloadType.UserDownload, "");
                EltaDorApplication.ApplicationController.GetTradeReport(ReportsList.NetPosition.ToString(), ReportDownloadType.UserDownload, "");
                EltaDorApplication.ApplicationController.GetTradeReport(ReportsList.NetPositionToday.ToString(), ReportDownloadType.UserDownload, "");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Requests ClientActivity and FATerminalOIBook on every call; a Logoff message also adds
        /// TradeLog and both net position reports. As in DownloadTradeReports, any exception is
        /// swallowed and stops the remaining requests.
        /// </summary>
        private void DownLoadReports(MessageType messageType)
        {
            try
            {
                EltaDorApplication.TradeController._isSingleDownload = true;
                EltaDorApplication.ApplicationController.GetTradeReport(ReportsList.ClientActivity.ToString(), ReportDownloadType.UserDownload, "");
                EltaDorApplication.ApplicationController.GetTradeReport(ReportsList.FATerminalOIBook.ToString(), ReportDownloadType.UserDownload, "");
                if (messageType == MessageType.Logoff)
                {
                    EltaDorApplication.ApplicationController.GetTradeReport(ReportsList.TradeLog.ToString(), ReportDownloadType.UserDownload, "");

                    EltaDorApplication.ApplicationController.GetTradeReport(ReportsList.NetPosition.ToString(), ReportDownloadType.UserDownload, "");
                    EltaDorApplication.ApplicationController.GetTradeReport(ReportsList.NetPositionToday.ToString(), ReportDownloadType.UserDownload, "");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Passes a chat message to the main form; a failure is logged with the message text
        /// appended and is not rethrown.
        /// </summary>
        public void OnLiveChatCommunication(string message)
        {
            try
            {
                EltaDorApplication.MainFormController.DisplayLiveChatMessage(message);
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog(ex.Message + "\n " + ex.StackTrace + "\n " + message);
            }
        }

        /// <summary>
        /// Handles an error reply from the trade API while holding lockObject. For OtherError with
        /// an attached object it either shows a report message and stops, or rebuilds the order
        /// with CreateOrderObject and queues it as REJECTED on ReverseQueue. It then stores a
        /// refused login message, decides by identifier and prefix whether and how to show the
        /// text, and writes an InternalOrderRejection row to the message log. Any exception is
        /// logged and reported through a broadcast instead of reaching the caller.
        /// </summary>
        public void OnError(ErrorMessage errMessage)
        {
            lock (lockObject)
            {
                try
                {
                    // highlight starts false and is set true on the order paths, so report
                    // messages and errors with no order attached are shown unhighlighted.
                    bool highlight = false;
                    string newLine = string.Empty;
                    TradesEntity newOrderTriggered = null;
                    if (errMessage.MsgIdentifier.Equals(MessageIdentifier.OtherError) && errMessage.TradeObject != null)
                    {
                        // Report objects are recognised by type name. After '*' is trimmed, only
                        // the second '|'-separated part is shown, e.g. "*X|Report ready*" becomes
                        // "Report ready"; without a '|' the index throws and the outer catch takes
                        // over. Returning here skips the message log.
                        if (!errMessage.TradeObject.GetType().FullName.Contains("Trading.TradingObject")
                            && errMessage.TradeObject.GetType().FullName.Contains("Services.ReportClass"))
                        {
                            errMessage.ErrMessage = errMessage.ErrMessage.Trim(new Char[] { '*' });
                            if (errMessage.ErrMessage.Contains("^SIP"))
                            {
                                errMessage.ErrMessage = errMessage.ErrMessage.Replace("^SIP", "");
                            }
                            EltaDorApplication.MainFormController.DisplayMessage(errMessage.ErrMessage.Split('|')[1].Trim(), true, highlight);
                            return;
                        }

                        // A non-TradingObject throws InvalidCastException at this cast and goes to
                        // the outer catch. newLine becomes the exchange followed by '!' and
                        // prefixes every message shown on this path.
                        newOrderTriggered = CreateOrderObject("", (TradingObject)errMessage.TradeObject);
                        if (!string.IsNullOrEmpty(newOrderTriggered.Exchange.ToString()))
                        {
                            newLine = newOrderTriggered.Exchange.ToString() + "!";
                        }
                        // An object whose type name lacks "Trading.TradingObject" only has its
                        // message shown, highlighted, with the exchange prefix.
                        if (!errMessage.TradeObject.GetType().FullName.Contains("Trading.TradingObject"))
                        {
                            errMessage.ErrMessage = errMessage.ErrMessage.Trim(new Char[] { '*' });
                            highlight = true;
                            EltaDorApplication.MainFormController.DisplayMessage(newLine + errMessage.ErrMessage, true, highlight);
                            return;
                        }

                        TradingObject tr = (TradingObject)errMessage.TradeObject;

                        // Disposed in the finally below, so each return inside this try still
                        // releases it.
                        TradesDAL orderOrdropDal = new TradesDAL();
                        try
                        {
                            // A comma-separated TransactionID carries the rejected order id, then
                            // a start IOC id and an optional end IOC id. Each id gets its own
                            // REJECTED record, produced by changing the same newOrderTriggered
                            // object and enqueuing it again. Example: "1001,1002,1003" queues 1001
                            // on the original side, 1002 on the opposite side at MPSL with the
                            // trigger price, and 1003 on that opposite side at MPLO with no
                            // trigger; "1001,1002" queues only the first two.
                            if (errMessage.TransactionID.Contains(","))
                            {
                                string input = errMessage.TransactionID.ToString();
                                string[] Ids = null;
                                string tempOREOrderID = string.Empty;
                                string startIOCOrderID = string.Empty;
                                string endIOCOrderID = string.Empty;
                                string TrgPrice = string.Empty;

                                Ids = input.Split(',');
                                tempOREOrderID = Ids[0];
                                startIOCOrderID = Ids[1];

                                if (Ids.Length == 3)
                                {
                                    endIOCOrderID = Ids[2];
                                }

                                // Saved here because the trigger price is cleared for the first
                                // record and restored for the second.
                                TrgPrice = newOrderTriggered.TriggerPrice.ToString();

                                newOrderTriggered.OrderStatus = "REJECTED"; ;
                                newOrderTriggered.OREOrderID = tempOREOrderID;
                                newOrderTriggered.BrokerTranID = tempOREOrderID;
                                if (newOrderTriggered.ClientCode == EltaDorApplication.DealerInfo.ClientCode)
                                {
                                    newOrderTriggered.ClientName = EltaDorApplication.DealerInfo.ClientName;
                                }
                                else
                                {
                                    // Looked up only when CreateOrderObject left the name empty;
                                    // the non-comma path below looks it up every time.
                                    if (string.IsNullOrEmpty(newOrderTriggered.ClientName))
                                    {
                                        newOrderTriggered.ClientName = orderOrdropDal.GetClientName(newOrderTriggered.ClientCode);
                                    }
                                }
                                newOrderTriggered.TriggerPrice = string.Empty;
                                try
                                {
                                    newOrderTriggered.ErrorMessage = errMessage.ErrMessage.Trim(new Char[] { '*' });
                                }
                                catch
                                {
                                    newOrderTriggered.ErrorMessage = errMessage.ErrMessage.Trim();
                                }
                                newOrderTriggered.OrderInitiator = newOrderTriggered.OrderPlacedBy;
                                try
                                {
                                    newOrderTriggered.Work = "AddRequest";
                                    ReverseQueue.Enqueue(newOrderTriggered);

                                    // Only the first record shows the error text; the records that
                                    // follow are queued without a message.
                                    EltaDorApplication.MainFormController.DisplayMessage(newLine + newOrderTriggered.ErrorMessage.ToString(), true, highlight);
                                }
                                catch
                                {
                                    ErrorLogger.Errorlog("Catch::Record available in Orderbook (OnPlaceOrderResponse): " + newOrderTriggered.OREOrderID.ToString());
                                }

                                newOrderTriggered.OREOrderID = startIOCOrderID;
                                newOrderTriggered.BrokerTranID = startIOCOrderID;
                                // Flips the side: B becomes S and anything else becomes B; BUY
                                // becomes SELL and anything else becomes BUY.
                                newOrderTriggered.BuySellIndicator = newOrderTriggered.BuySellIndicator.ToString().Equals("B") ? "S" : "B";
                                newOrderTriggered.BuySellType = newOrderTriggered.BuySellType.ToString().ToUpper().Equals("BUY") ? "SELL" : "BUY";
                                newOrderTriggered.Price = newOrderTriggered.MPSL;
                                newOrderTriggered.MarketOrder = "0";
                                newOrderTriggered.TriggerPrice = TrgPrice;
                                try
                                {
                                    newOrderTriggered.Work = "AddRequest";
                                    ReverseQueue.Enqueue(newOrderTriggered);
                                }
                                catch
                                {
                                    ErrorLogger.Errorlog("Catch::Record available in Orderbook (OnPlaceOrderResponse): " + newOrderTriggered.OREOrderID.ToString());
                                }

                                if (endIOCOrderID != string.Empty)
                                {
                                    newOrderTriggered.OREOrderID = endIOCOrderID;
                                    newOrderTriggered.BrokerTranID = endIOCOrderID;
                                    // These two assignments keep the side already flipped for the
                                    // start IOC record, so the end IOC record has that same side.
                                    newOrderTriggered.BuySellIndicator = newOrderTriggered.BuySellIndicator.ToString();
                                    newOrderTriggered.BuySellType = newOrderTriggered.BuySellType.ToString().ToUpper();
                                    newOrderTriggered.Price = newOrderTriggered.MPLO;
                                    newOrderTriggered.TriggerPrice = string.Empty;

                                    try
                                    {
                                        newOrderTriggered.Work = "AddRequest";
                                        ReverseQueue.Enqueue(newOrderTriggered);
                                    }
                                    catch
                                    {
                                        ErrorLogger.Errorlog("Catch::Record available in Orderbook (OnError): " + newOrderTriggered.OREOrderID.ToString());
                                    }
                                }
                                // Returns before the display switch and the message-log insert, so
                                // this case writes no InternalOrderRejection row.
                                return;
                            }
                            // DPPLEDGE only sets the error text, trimming '*' from the end, and
                            // falls through to the shared display and logging.
                            if (errMessage.TransactionID.Equals("DPPLEDGE"))
                            {
                                newOrderTriggered.ErrorMessage = errMessage.ErrMessage.TrimEnd(new Char[] { '*' });
                                highlight = true;
                            }
                            else
                            {
                                // A rejected bulk-order line is reflected only while a BULKORDER
                                // view is registered: the trading object's statuses become
                                // Rejected and the BulkOrder cache row matched on SequenceNO is
                                // updated. The sequence number is read from the TriggerEvalPrice
                                // slot, and the reason text drops trailing '*' and every "O|".
                                if (tr.GetValue((int)Names.LastCommand).ToString().Equals("BULKORDER")
                                    && registeredViews.ContainsKey("BULKORDER"))
                                {
                                    tr.SetKeyValues((int)Names.OrdStatus, "Rejected");
                                    tr.SetKeyValues((int)Names.OrderStatus, "Rejected");
                                    if (tr.IsSlicing)
                                    {
                                        tr.SetKeyValues((int)Names.SlicingOrderStatus, "Rejected");
                                    }
                                    string SeqID = tr.GetValue((int)Names.TriggerEvalPrice).ToString();

                                    EltaDorApplication.ReportDataCache.UpdateCacheTable("SequenceNO", SeqID, "Status", "Rejected", "BulkOrder");
                                    EltaDorApplication.ReportDataCache.UpdateCacheTable("SequenceNO", SeqID, "Reason/Message", errMessage.ErrMessage.TrimEnd(new char[] { '*' }).Replace("O|", ""), "BulkOrder");
                                    SendNotification("BULKORDER", UpdateType.RowUpdate, null);
                                }
                                // The request type picks the record's OrderType
                                // case-insensitively: CONFIRM gives MODIFY, DELETE gives CANCEL,
                                // ADDORDER gives ADD; any other value keeps what CreateOrderObject
                                // set.
                                string OrderType = tr.GetValue((int)Names.TransactionType).ToString();

                                if (!string.IsNullOrEmpty(OrderType))
                                {
                                    if (OrderType.ToUpper().Equals("CONFIRM"))
                                    {
                                        newOrderTriggered.OrderType = "MODIFY";
                                    }
                                    else if (OrderType.ToUpper().Equals("DELETE"))
                                    {
                                        newOrderTriggered.OrderType = "CANCEL";
                                    }
                                    else if (OrderType.ToUpper().Equals("ADDORDER"))
                                    {
                                        newOrderTriggered.OrderType = "ADD";
                                    }
                                }

                                newOrderTriggered.OrderStatus = "REJECTED";
                                try
                                {
                                    newOrderTriggered.ErrorMessage = errMessage.ErrMessage.Trim(new Char[] { '*' });
                                }
                                catch
                                {
                                    newOrderTriggered.ErrorMessage = errMessage.ErrMessage.Trim();
                                }

                                // TransactionID always becomes the broker id but becomes the order
                                // id only for ADD records; modify and cancel records keep the
                                // order id from CreateOrderObject.
                                newOrderTriggered.BrokerTranID = errMessage.TransactionID;
                                if (newOrderTriggered.OrderType.Equals("ADD"))
                                {
                                    newOrderTriggered.OREOrderID = errMessage.TransactionID;
                                }
                                if (newOrderTriggered.ClientCode == EltaDorApplication.DealerInfo.ClientCode)
                                {
                                    newOrderTriggered.ClientName = EltaDorApplication.DealerInfo.ClientName;
                                }
                                else
                                {
                                    newOrderTriggered.ClientName = orderOrdropDal.GetClientName(newOrderTriggered.ClientCode);
                                }
                                // A non-numeric TransactionID throws here; the outer catch logs
                                // it, and nothing is queued, displayed or written to the message
                                // log, though any bulk-order cache update above has already
                                // happened.
                                int iOREOrderID = Convert.ToInt32(errMessage.TransactionID);

                                newOrderTriggered.OrderInitiator = newOrderTriggered.OrderPlacedBy;

                                // For Inprocess Modified/Cancelled Orders
                                if (OrderType.ToUpper().Equals("CONFIRM") || OrderType.ToUpper().Equals("DELETE"))
                                {
                                    // True only when IsModifyCancelVisible holds "TRUE" in any
                                    // letter case; empty or other values give false.
                                    if (!string.IsNullOrEmpty(Convert.ToString(tr.GetValue((int)Names.IsModifyCancelVisible)))
                                        && tr.GetValue((int)Names.IsModifyCancelVisible).ToString().ToUpper().Equals("TRUE"))
                                    {
                                        newOrderTriggered.InprocessOrderModifyCancel = true;
                                    }
                                    else
                                    {
                                        newOrderTriggered.InprocessOrderModifyCancel = false;
                                    }
                                }

                                // Ids of zero or below are not queued, though the message is still
                                // shown and logged further down.
                                if (iOREOrderID > 0)
                                {
                                    newOrderTriggered.Work = "AddRequest";
                                    ReverseQueue.Enqueue(newOrderTriggered);
                                }

                                highlight = true;

                                //Order Rejected due to Slicing error storing as an HELD QTY
                                try
                                {
                                    // An OrderSliceNo above zero marks one slice of a sliced
                                    // order. The slice row is marked Rejected with the order id,
                                    // and the parent row moves the slice's quantity from remaining
                                    // into rejected and held: a slice of 50 on a parent with 200
                                    // remaining gives RemainingQty 150, RejectedQty +50 and
                                    // SlicingHeldQty +50. Any failure, including a non-numeric
                                    // slice number, is ignored.
                                    int slicingId = Convert.ToInt32(tr.GetValue((int)Names.OrderSliceNo).ToString());
                                    if (!string.IsNullOrEmpty(slicingId.ToString()) && slicingId > 0)
                                    {
                                        string sliceSeqNumber = ToSqlNumber(newOrderTriggered.SliceSeqNumber);
                                        string sliceQuantity = ToSqlNumber(newOrderTriggered.Quantity);
                                        using (OrderSliceDAL orderSliceDAL = new OrderSliceDAL())
                                        {
                                            // Numbers pass through ToSqlNumber so they appear in
                                            // the statement as invariant-culture decimals, and
                                            // single quotes in the order id are doubled to keep it
                                            // inside the quoted value.
                                            orderSliceDAL.UpdateTabledata("Update orderslicingdetails set orderid='" + (newOrderTriggered.OREOrderID ?? string.Empty).Replace("'", "''")
                                                                                   + "',SliceStatus='Rejected' where OrderSliceId = " + slicingId + " and SliceDetailId = " + sliceSeqNumber);
                                        }
                                        using (OrderSliceDAL orderSliceDAL = new OrderSliceDAL())
                                        {
                                            orderSliceDAL.UpdateTabledata("Update sliceorder set RemainingQty= RemainingQty - "
                                                            + sliceQuantity + ", RejectedQty = RejectedQty + "
                                                            + sliceQuantity + ",SlicingHeldQty = SlicingHeldQty + "
                                                            + sliceQuantity + "  where OrderSliceId = " + slicingId);
                                        }
                                    }
                                }
                                catch
                                {
                                }

                            }
                        }
                        finally
                        {
                            if (orderOrdropDal != null) orderOrdropDal.Dispose();
                        }
                    }
                    // A refused login is the reply the login window waits for.
                    if (errMessage.MsgIdentifier.Equals(MessageIdentifier.Login) && !EltaDorApplication.DealerInfo.IsLoginSuccess)
                    {
                        EltaDorApplication.DealerInfo.LoginMessage = errMessage.ErrMessage;
                    }
                    // Known replies are dropped from display: a logoff failure for a user not
                    // logged in, an already-logged-in denial and TRADELOGHISTORY report replies.
                    // These branches only skip the display; the message-log insert below still
                    // runs for them.
                    if (errMessage.MsgIdentifier.Equals(MessageIdentifier.LogoffRequestFailed) &&
                        errMessage.ErrMessage.Contains("User is not logged in ..logoff request fails"))
                    {
                        //Do nothing
                    }
                    else if ((errMessage.MsgIdentifier.Equals(MessageIdentifier.CPModifyFailure)))
                    {
                        EltaDorApplication.MainFormController.SetBroadcastMessage("Failed Activity : " + errMessage.ErrMessage);
                    }
                    else if (errMessage.MsgIdentifier.Equals(MessageIdentifier.LogInDenied) &&
                        errMessage.ErrMessage.Contains("Already logged in"))
                    {
                        //Do nothing
                    }
                    else if (errMessage.ErrMessage.ToUpper().StartsWith("REPORTNAME=TRADELOGHISTORY"))
                    {
                        //Do nothing
                    }
                    else if (errMessage.ErrMessage.ToUpper().StartsWith("REPORTNAME=ONLINEBACKUPORDER"))
                    {
                        // An ONLINEBACKUPORDER reply marks the online backup complete in
                        // ConfigurationService and is logged instead of displayed.
                        ConfigurationService.IsOnlineBackUpCompleted = true;
                        ErrorLogger.Errorlog("OnlineBackUp " + errMessage.ErrMessage);
                    }
                    else
                    {
                        // A rejected order whose message does not already mention an order id gets
                        // ", OrderId - <id>" appended, unless the id is empty or "0".
                        if ((newOrderTriggered != null) && newOrderTriggered.OrderStatus.Equals("REJECTED")
                            && (!errMessage.ErrMessage.ToUpper().Contains("ORDERID")))
                        {
                            if (string.IsNullOrEmpty(newOrderTriggered.OREOrderID) || newOrderTriggered.OREOrderID.Equals("0"))
                            {
                                EltaDorApplication.MainFormController.DisplayMessage(newLine + errMessage.ErrMessage, true, highlight);
                            }
                            else
                            {
                                EltaDorApplication.MainFormController.DisplayMessage(newLine + errMessage.ErrMessage + ", OrderId - " + newOrderTriggered.OREOrderID, true, highlight);
                            }
                        }
                        else
                        {
                            EltaDorApplication.MainFormController.DisplayMessage(newLine + errMessage.ErrMessage, true, highlight);
                        }
                    }

                    DataRow dr = null;

                    using (MesssageLogDAL messageLogDAL = new MesssageLogDAL())
                    {
                        // Every path that reaches this point writes an InternalOrderRejection row,
                        // including errors where newOrderTriggered is still null; the text drops
                        // '*' and every "O|".
                        dr = messageLogDAL.InsertOrdersTrades(newOrderTriggered,
                                                    "InternalOrderRejection", errMessage.ErrMessage.Trim(new Char[] { '*' }).Replace("O|", ""));
                    }

                    // The returned row goes to MESSAGELOG views as a row insert only while such a
                    // view is registered.
                    if (registeredViews.ContainsKey("MESSAGELOG"))
                    {
                        this.SendNotification("MESSAGELOG", UpdateType.RowInsert, dr);
                    }
                }
                catch (Exception ex)
                {
                    // The failing error message is appended to the log entry, and users see a
                    // fixed broadcast instead of the original text.
                    ErrorLogger.Errorlog(ex.Message + "\n " + ex.StackTrace + "\n " + errMessage);
                    EltaDorApplication.MainFormController.SetBroadcastMessage("Internal Exception on Error response");
                }
            }
        }
        #endregion Public Methods
        #region View Registration

        /// <summary>
        /// Registers a view under the upper-cased report name, so "MessageLog" and "MESSAGELOG"
        /// share one list. An existing name gets the view appended even if it is already there,
        /// except STATICDC, which keeps only its first view. The lock is shared with RemoveView and
        /// GetRegisteredView because it also guards the ArrayList values, which TryAdd does not
        /// cover. Exceptions such as a null name are swallowed and the view stays unregistered.
        /// </summary>
        public void AddView(string reportName, ITradeMessageView viewControl)
        {
            ArrayList views;

            try
            {
                reportName = reportName.ToUpper();
                lock (_lockRemoveView)
                {
                    if (!registeredViews.ContainsKey(reportName))
                    {
                        views = new ArrayList();
                        views.Add(viewControl);
                        registeredViews.TryAdd(reportName, views);
                    }
                    else if (!reportName.Equals("STATICDC"))
                    {
                        registeredViews[reportName].Add(viewControl);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns a new list filled under the lock, so callers can iterate it while other threads
        /// add or remove views; an unknown name gives an empty list, not null.
        /// </summary>
        public ArrayList GetRegisteredView(string reportName)
        {
            reportName = reportName.ToUpper();
            ArrayList viewsCopy = new ArrayList();

            lock (_lockRemoveView)
            {
                if (registeredViews.ContainsKey(reportName))
                {
                    ArrayList attachedViews = new ArrayList();

                    registeredViews.TryGetValue(reportName, out attachedViews);

                    for (int i = 0; i < attachedViews.Count; i++)
                    {
                        ITradeMessageView attachedView = (ITradeMessageView)attachedViews[i];
                        viewsCopy.Add(attachedView);
                    }
                }
            }
            return viewsCopy;
        }

        /// <summary>
        /// Removes a view from every name it is registered under and drops names whose list becomes
        /// empty, which turns registeredViews.ContainsKey checks such as those in OnError false.
        /// ArrayList.Remove takes out only one occurrence per list.
        /// </summary>
        public void RemoveView(ITradeMessageView viewControl)
        {
            ArrayList removedViews;
            ArrayList arrNames;

            try
            {
                lock (_lockRemoveView)
                {
                    // A view whose ToString gives the MarketPictureView type name instead removes
                    // the whole MARKETPICTURE entry, including any other views in it, and is not
                    // looked for under other names.
                    if (!viewControl.ToString().Equals("EltaDor.Framework.Views.MarketPictureView"))
                    {
                        // Names are collected first and changed in a second loop, so no list or
                        // dictionary is modified while the foreach enumerates it.
                        arrNames = new ArrayList();
                        foreach (KeyValuePair<string, ArrayList> data in registeredViews)
                        {
                            if (data.Value.Contains(viewControl))
                            {
                                arrNames.Add(data.Key);
                            }
                        }
                        for (int i = 0; i < arrNames.Count; i++)
                        {
                            string reportName = arrNames[i].ToString();
                            if (registeredViews[reportName].Contains(viewControl))
                            {
                                registeredViews[reportName].Remove(viewControl);
                            }
                            if (registeredViews[reportName].Count == 0)
                            {
                                removedViews = new ArrayList();
                                registeredViews.TryRemove(reportName, out removedViews);
                            }
                        }
                    }
                    else
                    {
                        removedViews = new ArrayList();
                        registeredViews.TryRemove("MARKETPICTURE", out removedViews);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion View Registration


    }
}
