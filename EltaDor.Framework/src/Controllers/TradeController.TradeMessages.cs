/*
 * Turns messages from the trading server into trade rows and UI updates, and refreshes the local
 * index-mapping table from a web service. Order and trade messages are parsed into TradesEntity
 * objects and either handed to order-instruction handling, written to the trade modify log, or put
 * on ReverseQueue with a Work code. RMS rejection messages are read by position under lockObject,
 * may raise a broadcast, and are queued the same way. Login success decides between starting
 * report downloads and only marking reports complete. FillIndicesDetails replaces each exchange's
 * index rows, removes rows of other exchanges, and then reloads the in-memory index mappings.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections;
using EltaDor.Utility;
using EltaDor.TradeAPI;
using EltaDor.Utility.Logging;
using EltaDor.Framework.Interfaces;
using EltaDor.TradeAPI.Entity;
using static EltaDor.Utility.Enums;
using System.Collections.Concurrent;
using EltaDor.Framework.Services;
using System.Windows.Forms;

namespace EltaDor.Framework.Controllers
{
    /// <summary>
    /// The controller for handling the Trade module.
    /// </summary>
    public partial class TradeController : ITradeController, ITradeMessageView
    {
        /// <summary>
        /// Handles an order or trade message from the trading server. Its KEY=value$ pairs fill a
        /// TradesEntity by property name (case ignored, unknown keys skipped); the message type
        /// becomes the Work code that startProcessingReverseMessage dispatches on. An order
        /// instruction, new or picked, goes to the OI books instead; a trade modified (38) goes to
        /// the trade modify log at once, so the trades sent again after it read as modified, and its
        /// logged row to the open Trade Modify windows (registered as TRADEMODIFYLOG).
        /// </summary>
        public void OnTradeMessageReceived(string responseString, MessageType messageType)
        {
            try
            {
                // Checked before any parsing, so both order-instruction types hand the raw
                // response string to OnOrderInstruction and never build an entity here.
                if (messageType == MessageType.OrderInstructionFA || messageType == MessageType.OrderInstructionPickFA)
                {
                    OnOrderInstruction(responseString);
                    return;
                }
                EltaDor.DAL.TradesEntity tradeEntity = new EltaDor.DAL.TradesEntity();
                // Empty entries are dropped, so a trailing delimiter adds no empty pair. With the
                // delimiter written as D, "Scrip=X D Quantity=5 D" gives two pairs.
                foreach (string pair in responseString.Split(new string[] { Constants.TM_PACKET_DELIMITER }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // Only the first '=' splits a pair, so a value may itself contain '=':
                    // "Price=1=2" gives key "Price" and value "1=2".
                    int index = pair.IndexOf('=');
                    // A value of -1 (no '=') or 0 (empty key) skips the pair.
                    if (index <= 0)
                        continue;
                    // The key is trimmed but the value is not. Matching ignores case, so "price"
                    // finds a Price property. The property is looked up again for every pair.
                    System.Reflection.PropertyInfo property = typeof(EltaDor.DAL.TradesEntity).GetProperty(pair.Substring(0, index).Trim(),
                        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
                    // Only writable string properties are filled, and other keys are skipped
                    // without notice. When a key repeats, the later pair overwrites the earlier
                    // value.
                    if (property != null && property.CanWrite && property.PropertyType == typeof(string))
                        property.SetValue(tradeEntity, pair.Substring(index + 1), null);
                }
                // Runs after parsing because CreateTradeModify needs the filled entity. It returns
                // before Work is set, so a trade modify is never put on ReverseQueue.
                if (messageType == MessageType.TradeModify)
                {
                    // The DAL is disposed right after this one call. The row it returns goes out
                    // as a RowInsert notification.
                    using (EltaDor.DAL.TradesDAL tradesDAL = new EltaDor.DAL.TradesDAL())
                        SendNotification("TRADEMODIFYLOG", UpdateType.RowInsert, tradesDAL.CreateTradeModify(tradeEntity));
                    return;
                }
                // Work stores the enum's numeric value as text, so the consumer of ReverseQueue
                // tells message types apart by this string.
                tradeEntity.Work = ((int)messageType).ToString();
                ReverseQueue.Enqueue(tradeEntity);
            }
            catch (Exception ex)
            {
                // Any failure here, including reflection or DAL errors, is logged with the raw
                // message. Nothing is queued for it.
                ErrorLogger.Errorlog("OnTradeMessageReceived: " + ex.Message + " " + responseString);
            }
        }

        /// <summary>
        /// Reads '#'-separated RMS messages while holding lockObject, so arrivals are handled one
        /// at a time against other code that takes the same lock. Only RMSRejection is handled. For
        /// any other type, the first token is read and nothing else happens.
        /// </summary>
        public void OnRMSMessageArrived(string responseString, MessageType messageType)
        {
            lock (lockObject)
            {
                try
                {
                    Tokenizer m_MsgTokenizer;
                    // Optional activity log, stamped with local time, of the raw message before
                    // parsing.
                    if (ConfigurationService.isLogApplicationActivityMessage())
                    {
                        DateTime currentDateTime = DateTime.Now;
                        FileLogger.logMessage(currentDateTime.ToString() + " RMS Message Arrived:" + responseString);
                    }
                    m_MsgTokenizer = new Tokenizer(responseString, "#");

                    // The first token is read and thrown away, so field reading begins with the
                    // client code.
                    m_MsgTokenizer.NextToken();
                    EltaDor.DAL.TradesEntity tradeEntity = new EltaDor.DAL.TradesEntity();
                    string tMargin = string.Empty;
                    string clientType = EltaDorApplication.DealerInfo.ClientType;

                    switch (messageType)
                    {
                        case MessageType.RMSRejection:
                            {
                                try
                                {
                                    // Fields are read strictly by position. A missing or extra
                                    // token shifts every later field, for example putting the
                                    // error message into OrderTime.
                                    tradeEntity.ClientCode = m_MsgTokenizer.NextToken();

                                    tradeEntity.Segment = m_MsgTokenizer.NextToken();
                                    tradeEntity.BrokerTranID = m_MsgTokenizer.NextToken();
                                    tradeEntity.Exchange = m_MsgTokenizer.NextToken();
                                    tradeEntity.Scrip = m_MsgTokenizer.NextToken();
                                    tradeEntity.TradingAccount = m_MsgTokenizer.NextToken();
                                    tradeEntity.Quantity = m_MsgTokenizer.NextToken();
                                    tradeEntity.BuySellIndicator = m_MsgTokenizer.NextToken();
                                    tradeEntity.Errorcode = m_MsgTokenizer.NextToken();
                                    tradeEntity.ErrorMessage = m_MsgTokenizer.NextToken();
                                    tradeEntity.OrderTime = m_MsgTokenizer.NextToken();
                                    tradeEntity.OrderPlacedBy = m_MsgTokenizer.NextToken();
                                    tradeEntity.Price = m_MsgTokenizer.NextToken();
                                    // The status is fixed to REJECTED, and both quantity fields
                                    // copy the order quantity, so the rejected row shows its full
                                    // quantity as remaining.
                                    tradeEntity.OrderStatus = "REJECTED";
                                    tradeEntity.OriginalRemainingQty = tradeEntity.Quantity;
                                    tradeEntity.TotalQuantity = tradeEntity.Quantity;
                                    // This later token overwrites the Segment read near the start
                                    // of the packet.
                                    tradeEntity.Segment = m_MsgTokenizer.NextToken();
                                    // Four tokens are skipped so that the next read lands on the
                                    // order category.
                                    m_MsgTokenizer.NextToken();
                                    m_MsgTokenizer.NextToken();
                                    m_MsgTokenizer.NextToken();
                                    m_MsgTokenizer.NextToken();
                                    // Trailing NUL characters are trimmed from these two fields.
                                    tradeEntity.OrderCategory = m_MsgTokenizer.NextToken().TrimEnd('\0');
                                    tradeEntity.TriggerPrice = m_MsgTokenizer.NextToken().TrimEnd('\0');

                                    // Keeps only the text before the first '^': "105.5^x" becomes
                                    // "105.5".
                                    if (tradeEntity.TriggerPrice.Contains("^"))
                                    {
                                        tradeEntity.TriggerPrice = tradeEntity.TriggerPrice.Substring(0, tradeEntity.TriggerPrice.IndexOf('^'));
                                    }
                                        

                                    // An ORE order id is cut at '^' in the same way. An empty id
                                    // falls back to BrokerTranID, so the row always has an order
                                    // id when the broker id is present.
                                    tradeEntity.OREOrderID = m_MsgTokenizer.NextToken();
                                    if (!string.IsNullOrEmpty(tradeEntity.OREOrderID))
                                    {
                                        if (tradeEntity.OREOrderID.Contains("^"))
                                        {
                                            tradeEntity.OREOrderID = tradeEntity.OREOrderID.Substring(0, tradeEntity.OREOrderID.IndexOf('^'));
                                        }
                                    }
                                    else
                                    {
                                        tradeEntity.OREOrderID = tradeEntity.BrokerTranID;
                                    }
                                    

                                    // An empty order type defaults to "Add". A non-empty one is
                                    // cut at the first '^'.
                                    tradeEntity.OrderType = m_MsgTokenizer.NextToken();
                                    if (!string.IsNullOrEmpty(tradeEntity.OrderType))
                                    {
                                        if (tradeEntity.OrderType.Contains("^"))
                                        {
                                            tradeEntity.OrderType = tradeEntity.OrderType.Substring(0, tradeEntity.OrderType.IndexOf('^'));
                                        }
                                    }
                                    else
                                    {
                                        tradeEntity.OrderType = "Add";
                                    }
                                        

                                    // These three nested filters control only the broadcast. The
                                    // entity is queued below whether or not they pass. First, with
                                    // the self-order preference on, OrderPlacedBy must equal the
                                    // dealer's client code. Second, with the
                                    // message-bar-only-my-order preference on, the same test
                                    // applies.
                                    if (PreferencesController.PreferredSelfOrderTrade == false ||
                                        (PreferencesController.PreferredSelfOrderTrade == true && (tradeEntity.OrderPlacedBy == EltaDorApplication.DealerInfo.ClientCode)))
                                    {
                                        if ((!PreferencesController.IsMessageBarOnlyMyOrder || (PreferencesController.IsMessageBarOnlyMyOrder == true && tradeEntity.OrderPlacedBy == EltaDorApplication.DealerInfo.ClientCode)))
                                        {
                                            // For client type "A", the rejection must belong to
                                            // the active client (compared case-insensitively)
                                            // unless DynamicDealerAllClientsData is set. Other
                                            // client types always pass this test.
                                            if (!EltaDorApplication.DealerInfo.ClientType.Equals("A") ||
                                                (EltaDorApplication.DealerInfo.ClientType.Equals("A") && (EltaDorApplication.DealerInfo.ActiveClient.ToUpper().Equals(tradeEntity.ClientCode.ToUpper()) || ConfigurationService.DynamicDealerAllClientsData)))
                                            {
                                                if (!string.IsNullOrEmpty(tradeEntity.ErrorMessage))
                                                {
                                                    // The broadcast text is the exchange followed by
                                                    // "!O|REJECT MESSAGE: " and the error text. An empty
                                                    // error message raises no broadcast.
                                                    EltaDorApplication.MainFormController.SetBroadcastMessage(tradeEntity.Exchange + "!O|REJECT MESSAGE: " + tradeEntity.ErrorMessage);
                                                }
                                            }
                                        }
                                    }

                                    // A fixed Work code is set and the entity joins the same queue
                                    // as parsed trade messages, so the rejection reaches the same
                                    // consumer.
                                    tradeEntity.Work = "19";
                                    ReverseQueue.Enqueue(tradeEntity);
                                }
                                catch (Exception e)
                                {
                                    // Parse errors are logged together with the whole packet. The
                                    // outer handler below discards any other exception without
                                    // logging.
                                    EltaDor.Utility.Logging.ErrorLogger.Errorlog(DateTime.Now.ToString() + " Error while updating RMS Rejection -Packet Details :" + responseString + "\n Error Message :" + e.Message);
                                }
                            }
                            break;
                    }
                }
                catch{}
            }
        }
        //To get the IndexMappings we are calling a web service and filling the local table with the index details
        private void FillIndicesDetails()
        {
            // The five exchanges are processed one after another. Each one makes a request, builds
            // CSV-like lines, and replaces its stored rows. After the loop, rows of unlisted
            // exchanges are deleted and the mappings are reloaded.
            try
            {
                List<string> exchangeList = new List<string>();
                exchangeList.Add("BSE");
                exchangeList.Add("FONSE");
                exchangeList.Add("MCX");
                exchangeList.Add("NCDEX");
                exchangeList.Add("NSE");
                using (EltaDor.DAL.TradesDAL objTradesDAL = new EltaDor.DAL.TradesDAL())
                {
                    // Builds a quoted, comma-joined list of the processed exchanges. After the
                    // five names it reads 'BSE','FONSE','MCX','NCDEX','NSE'.
                    string updatedExchange = string.Empty;
                    foreach (string exchange in exchangeList)
                    {
                        // The name is added before its request runs, so an exchange whose reply
                        // has no data still counts as listed and keeps its old rows.
                        if (string.IsNullOrEmpty(updatedExchange))
                        {
                            updatedExchange = "'" + exchange.Replace("'", "") + "'";
                        }
                        else
                        {
                            updatedExchange = updatedExchange + ",'" + exchange.Replace("'", "") + "'";
                        }
                        // Reset for each exchange, so one exchange never reuses the previous
                        // exchange's rows.
                        string resultData = string.Empty;
                        string requestData = "Exchange=" + exchange.Replace("'", "");
                        System.Web.Script.Serialization.JavaScriptSerializer Deserializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                        // Example request: the API server address plus
                        // "/FeedAPI/Services.GetIndicesDetails?Exchange=NSE".
                        string strIndicesDetailsURL = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetIndicesDetails?" + requestData;
                        WebRequestProcessor webRequestProcessor = new WebRequestProcessor(strIndicesDetailsURL);
                        // The request and the deserialize below are outside the inner try. If
                        // either throws, the outer catch ends the whole method: later exchanges
                        // are skipped and the mappings are not reloaded.
                        string serviceresult = webRequestProcessor.GetResponse();
                        // The reply is read as a flat object of strings. Its "data" value is
                        // itself a JSON array held in a string and is deserialized a second time
                        // below.
                        Dictionary<string, string> jsonDeserialize = Deserializer.Deserialize<Dictionary<string, string>>(serviceresult);
                        if (jsonDeserialize != null)
                        {
                            try
                            {
                                string dataResult = string.Empty;
                                string Exch = string.Empty, Token = string.Empty, DispIdx = string.Empty, TradingIdx = string.Empty;
                                if (jsonDeserialize.TryGetValue("data", out dataResult))
                                {
                                    int result;
                                    // Only ErrorCode 0 is used. A missing or non-numeric ErrorCode
                                    // throws into the inner catch, which leaves resultData empty
                                    // for this exchange.
                                    result = Convert.ToInt32(jsonDeserialize["ErrorCode"]);

                                    if (result == 0)
                                    {
                                        List<Dictionary<string, string>> jsonDeserializeArray = Deserializer.Deserialize<List<Dictionary<string, string>>>(dataResult);
                                        // A length of 2 or less, as in "[]", means an empty array
                                        // and produces no lines.
                                        if (dataResult.Length > 2)
                                        {
                                            // This header line is removed before insertion, so it
                                            // never reaches the table.
                                            resultData = "Exchange,Token,DisplayIndex,TradingIndex";
                                            foreach (Dictionary<string, string> dicEntity in jsonDeserializeArray)
                                            {
                                                Exch = string.Empty;
                                                Token = string.Empty;
                                                DispIdx = string.Empty;
                                                TradingIdx = string.Empty;
                                                // Because the header is always present, every row is
                                                // preceded by " \n". After the split, each line but
                                                // the last keeps a trailing space.
                                                if (!string.IsNullOrEmpty(resultData))
                                                {
                                                    resultData = resultData + " \n";
                                                }
                                                // An absent or empty field is left out entirely
                                                // rather than written as a blank, so later values
                                                // shift left. A row without DisplayIndex becomes
                                                // "E,T,I" instead of "E,T,,I".
                                                if (dicEntity.TryGetValue("Exchange", out Exch) && !string.IsNullOrEmpty(Exch))
                                                {
                                                    resultData = resultData + Exch + ",";
                                                }
                                                if (dicEntity.TryGetValue("Token", out Token) && !string.IsNullOrEmpty(Token))
                                                {
                                                    resultData = resultData + Token + ",";
                                                }
                                                if (dicEntity.TryGetValue("DisplayIndex", out DispIdx) && !string.IsNullOrEmpty(DispIdx))
                                                {
                                                    resultData = resultData + DispIdx + ",";
                                                }
                                                if (dicEntity.TryGetValue("TradingIndex", out TradingIdx) && !string.IsNullOrEmpty(TradingIdx))
                                                {
                                                    resultData = resultData + TradingIdx;
                                                }
                                            }
                                        }

                                    }

                                }

                            }
                            catch (Exception err)
                            {
                                EltaDor.Utility.Logging.ErrorLogger.Errorlog("SetMarketStatusLoginTime " + err + err.StackTrace);

                            }
                        }

                        // Rows are replaced only when lines were built and the text lacks "No data
                        // available". Otherwise the stored rows for that exchange stay as they
                        // are.
                        if (!string.IsNullOrEmpty(resultData)
                            && !resultData.Contains("No data available"))
                        {
                            // Delete-then-insert replaces this exchange's rows as a whole.
                            objTradesDAL.DeleteIndicesDetails(exchange.Replace("'", ""));
                            resultData = resultData.TrimEnd(new char[] { '\n' });
                            // For example, "header \nE1,T1,D1,I1 \nE2,T2,D2,I2" splits into three
                            // items. Removing the first leaves the two data rows.
                            string[] items = resultData.Split('\n');
                            List<string> objItemsList = new List<string>(items);
                            objItemsList.RemoveAt(0); //Remove the 0 index to avoid inserting the Field's name in the table                          
                            objTradesDAL.InsertIndicesDetails(objItemsList);
                        }
                    }

                    if (!string.IsNullOrEmpty(updatedExchange))
                    {
                        // Deletes stored rows for any exchange outside the quoted list built
                        // above.
                        objTradesDAL.DeleteOthersExchangeDataFromIndicesDetails(updatedExchange);
                    }
                }
                // Runs only after the table updates, so the lookup service gets the rows just
                // written. This happens even when every exchange returned no data.
                _indexMappings = GetIndexMappings();
                LookUpService.FillIndexMappings(_indexMappings);
            }
            catch (Exception e)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog(System.DateTime.Now.ToString() + " On Fill Indices Exception:" + e.ToString());
            }
        }

        #region Recio Protocol Methods

        /// <summary>
        /// Runs for admin login, login, logged-in and guest relogin message types; a guest login
        /// only resets the dealer info and shows its success message. A plain
        /// login starts report downloads, while a relogin only marks reports as completed.
        /// </summary>
        public void OnTradePasswordSuccess(string message)
        {
            // Any exception in either branch goes to the application controller's OnException
            // instead of being logged here.
            try
            {
                if (EltaDorApplication.DealerInfo.MessageType == TradingType.AdminLogIn ||
                    EltaDorApplication.DealerInfo.MessageType == TradingType.Login ||
                    EltaDorApplication.DealerInfo.MessageType == TradingType.LoggedIn ||
                    EltaDorApplication.DealerInfo.MessageType == TradingType.GuestLoggedInRelogin)
                {
                    // The in-progress status and the login tab are shown for all four accepted
                    // types, before the relogin check.
                    EltaDorApplication.MainFormController.DisplayLoggedInAndRptDownloadStatus(" Logging in progress", true);
                    EltaDorApplication.MainFormController.OnTradePasswordSuccess(); // TO Open the Login Tab after relogin in Stand alone mode

                    if (!EltaDorApplication.DealerInfo.IsRelogin)
                    {
                        // The security data cache is filled only when no scrip master download is
                        // pending and smart security data is not loaded.
                        if (!EltaDorApplication.TradeController.IsDownloadScripMaster && !ConfigurationService.isSmartSecurityLoaded)
                        {
                            EltaDorApplication.ReportDataCache.SetSecurityDataCache();
                        }
                        // rptList is cleared before StartReportDownload runs on every non-relogin
                        // login.
                        rptList.Clear();

                        // With a login message and a LoggedIn or Login type, and no scrip master
                        // download pending, reports are marked complete before StartReportDownload
                        // is called.
                        if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.LoginMessage))
                        {
                            if (EltaDorApplication.DealerInfo.MessageType == TradingType.LoggedIn || EltaDorApplication.DealerInfo.MessageType == TradingType.Login)
                            {
                                if (!EltaDorApplication.TradeController.IsDownloadScripMaster)
                                {
                                    EltaDorApplication.MainFormController.ReportsDownloadCompleted();
                                }
                            }
                        }
                        StartReportDownload();
                    }
                    else
                    {
                        EltaDorApplication.MainFormController.ReportsDownloadCompleted();
                    }

                    // SMOOTH LOGGED IN //
                    if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.LoginMessage))
                    {
                        if (EltaDorApplication.DealerInfo.MessageType == TradingType.LoggedIn || EltaDorApplication.DealerInfo.MessageType == TradingType.Login ||
                            ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_SCSI))
                        {
                            if (ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_SCSI))
                            {
                                EltaDorApplication.DealerInfo.Action = "TRADEPASSWORD";
                            }

                            // For that member, with no scrip master download pending and full or
                            // incremental download configured, reports are marked complete again
                            // at this point.
                            if (ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_SCSI) && !EltaDorApplication.TradeController.IsDownloadScripMaster)
                            {
                                if (ConfigurationService.IsFullDownload || ConfigurationService.IsIncrementalDownload)
                                    EltaDorApplication.MainFormController.ReportsDownloadCompleted();
                            }
                            // Trailing NULs are trimmed before the message goes to the broadcast
                            // bar.
                            EltaDorApplication.MainFormController.SetBroadcastMessage("Logged in message: " + EltaDorApplication.DealerInfo.LoginMessage.Trim('\0'));

                            // With trading source "7", that member and the reconnect flag set, the
                            // flag is cleared and the info popup is skipped once. In every other
                            // case the popup is shown.
                            if (ConfigurationService.getTradingSource().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_SCSI) && ConfigurationService._isReConnectStopMsgSCSI)
                            {
                                ConfigurationService._isReConnectStopMsgSCSI = false;
                            }
                            else
                            {
                                FileLogger.ShowInfomartion(EltaDorApplication.DealerInfo.LoginMessage.Trim('\0'));
                            }
                        }
                    }
                }
                // SHOW GUEST IS LOG-IN SUCCESSFULLY //
                else if (EltaDorApplication.DealerInfo.MessageType == TradingType.Guest)
                {
                    EltaDorApplication.DealerInfo.Reset();
                    // Shows the text after the first '=', up to the next one: "MSG=Welcome" shows
                    // "Welcome". A message without '=' throws, and the exception reaches
                    // OnException.
                    EltaDorApplication.MainFormController.DisplayMessage(message.Split('=')[1].Trim().TrimEnd('\0'), false, false);
                }
            }
            catch (Exception exception)
            {
                EltaDorApplication.ApplicationController.OnException(exception);
            }
        }

       
        /// <summary>
        /// Empties and re-downloads the guest scrip masters as full masters. Every failure is
        /// logged.
        /// </summary>
        private void StartGuestSecurityMasterDownload()
        {
            try
            {
                // Names of the eleven masters that are downloaded again below.
                System.Collections.ArrayList objArrList = new ArrayList();
                objArrList.Add("NSEScripMaster");
                objArrList.Add("BSEScripMaster");
                objArrList.Add("FONSEScripMaster");
                objArrList.Add("FOBSEScripMaster");
                objArrList.Add("CDNSEScripMaster");
                objArrList.Add("CDBSEScripMaster");
                objArrList.Add("MCXSXScripMaster");
                objArrList.Add("MCXScripMaster");
                objArrList.Add("NCDEXScripMaster");
                objArrList.Add("OFSNSEScripMaster");
                objArrList.Add("COMNSEScripMaster");

                foreach (string masterReport in objArrList)
                {
                    // Each master gets a fresh five-value entry before any download starts.
                    rptExtendedProp.Add(masterReport, new object[] { false, false, "", 0, "" });
                }

                using (EltaDor.DAL.TradeReportsDAL objTradeReportsDal = new EltaDor.DAL.TradeReportsDAL())
                {
                    // All eleven listed masters are truncated, along with COMBSEScripMaster and
                    // ParticipantMaster, which are not in the download list.
                    objTradeReportsDal.TruncateReport("NSEScripMaster", "");
                    objTradeReportsDal.TruncateReport("BSEScripMaster", "");
                    objTradeReportsDal.TruncateReport("FONSEScripMaster", "");
                    objTradeReportsDal.TruncateReport("FOBSEScripMaster", "");
                    objTradeReportsDal.TruncateReport("CDNSEScripMaster", "");
                    objTradeReportsDal.TruncateReport("CDBSEScripMaster", "");
                    objTradeReportsDal.TruncateReport("MCXSXScripMaster", "");
                    objTradeReportsDal.TruncateReport("MCXScripMaster", "");
                    objTradeReportsDal.TruncateReport("NCDEXScripMaster", "");
                    objTradeReportsDal.TruncateReport("OFSNSEScripMaster", "");
                    objTradeReportsDal.TruncateReport("COMNSEScripMaster", "");
                    objTradeReportsDal.TruncateReport("COMBSEScripMaster", "");
                    objTradeReportsDal.TruncateReport("ParticipantMaster");
                }

                // The report name is the master name with "ScripMaster" removed:
                // "FONSEScripMaster" requests "FONSE" as a full master. These requests run only
                // after every truncation has succeeded.
                foreach (string masterReport in objArrList)
                {
                    EltaDorApplication.ApplicationController.GetTradeReport(masterReport.Replace("ScripMaster", "").Trim(), ReportDownloadType.FullMaster, "");
                }
            }
            catch (Exception e)
            {
                // A failure at any step stops all later steps. If a truncation throws, no download
                // is requested.
                EltaDor.Utility.Logging.ErrorLogger.Errorlog(System.DateTime.Now.ToString() + " On Guest Security Master Download Exception:" + e.ToString());
            }
        }
        #endregion
    }
}
