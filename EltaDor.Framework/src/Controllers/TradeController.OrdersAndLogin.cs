/*
 * Sends orders and risk-management (RMS) requests to the application controller, performs the
 * session setup that follows a login response, and handles RMS replies. PlaceOrder and
 * PlaceRMSRequest record the view that raised each request object in a mapping dictionary, so that
 * later replies can be matched back to that view. They then set the message type and pass the
 * object to ProcessTradingRequest. PlaceOrder also turns the returned string into a status-bar
 * message. OnLoginSuccess copies preferences into ConfigurationService, splits extra text out of
 * the login message, starts report downloads and in-memory caches, and rebuilds the
 * reverse-message column map. OnRMSMessageRecieved drops or reroutes some message types, shows the
 * rest and writes the reply back onto the request object.
 */
using System;
using System.Web.Script.Serialization;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.TradeAPI.Entity;
using EltaDor.Utility;
using EltaDor.DAL;
using System.Collections.Generic;
using EltaDor.Framework.Services;
using System.Data;
using EltaDor.Utility.Logging;
using System.Threading;
using System.Linq;
using System.Windows.Forms;

namespace EltaDor.Framework.Controllers
{
    /// <summary>
    /// This class acts as integration point between eltador.tradeapi and the application
    /// So the services avialable in Utility, tradeapi and DL/DAO would be invoked from this
    /// class. for the portal.
    /// </summary>
    public partial class TradeController : ITradeController, ITradeMessageView
    {
        #region Implementation of ITradeController

        /// <summary>
        /// Invoked by applicationcontroller when there is an RMS Request
        /// </summary>
        /// <param name="RMSObject"></param>
        /// <param name="sender"></param>
        /// <returns></returns>
        public void PlaceRMSRequest(RMSObjects RMSObject, object sender)
        {
            {
                // Each RMS request object is mapped to the view that raised it. The ContainsKey
                // check stops a repeated request from throwing on a duplicate key, and a null
                // sender is never recorded. A non-null sender must implement ITradeMessageView, or
                // the cast below throws.
                if (!_RMSViewMapping.ContainsKey(RMSObject) && sender != null)
                {
                    _RMSViewMapping.Add(RMSObject, (ITradeMessageView)sender);
                }
                // The message type is set before the hand-off so the application controller treats
                // the object as an RMS request. The string that ProcessTradingRequest returns is
                // not used here.
                RMSObject.MessageType = TradingType.RMSRequest;
                EltaDorApplication.ApplicationController.ProcessTradingRequest(RMSObject);
            }
        }

        /// <summary>
        /// This method is invoked by the ApplicationController, when an order needs to be placed
        /// to the exchange / Eltadorr . 
        /// </summary>
        /// <param name="tradingObject">the Tradingobject that must be used while placing this order </param>
        /// <param name="sender">Raising window for the Place Order operation</param>
        /// <returns></returns>
       
        public string PlaceOrder(TradingObject tradingObject, object sender)
        {
            // Unlike PlaceRMSRequest, this uses an `is` test, so a sender that is not a view is
            // skipped instead of failing a cast. Only the first view registered for a given
            // trading object is kept.
            if ((sender is ITradeMessageView) && !_orderViewMapping.ContainsKey(tradingObject))
            {
                _orderViewMapping.Add(tradingObject,(ITradeMessageView) sender);
            }
             
            tradingObject.MessageType = TradingType.PlaceOrder;
            // The original order type is read before any rewrite, so both the no-mapping branch
            // and the catch can write it back unchanged.
            object orderType = tradingObject.GetValue((int)TradingField.OrderType);

            #region Check for Mapping
            try
            {
                // The order type is expected as "index~rest". When a mapping table exists, the
                // part before the first tilde is looked up among the table's values and replaced
                // by the key that maps to it. For example, with a mapping {"IDX A": "IdxA"}, the
                // value "IdxA~X" becomes "IDX A~X". If no value matches, the index name stays as
                // it was. A value with no tilde is left untouched.
                if (_indexMappings != null)
                {
                    // If the order type is null, ToString throws here, and the catch below
                    // restores the original value.
                    string[] split = orderType.ToString().Split('~');
                    string indexName = "";
                    if (split.Length > 1)
                    {
                        indexName = split[0];
                        //we need to match with the reversemessage data
                        foreach (string mappedIndexName in _indexMappings.Keys)
                        {
                            // The first key whose mapped value matches wins, so dictionary
                            // enumeration order decides the result when two keys map to the same
                            // value.
                            if (_indexMappings[mappedIndexName] == split[0])
                            {
                                indexName = mappedIndexName;
                                break;
                            }
                        }
                        // Only the first two tilde-separated parts are rebuilt, so "A~B~C" is
                        // written back as "A~B" (after A is mapped).
                        tradingObject.SetValue((int)TradingField.OrderType, indexName + "~" + split[1]);
                    }
                }
                else
                {
                    tradingObject.SetValue((int)TradingField.OrderType, orderType);
                }
            }
            #endregion
            catch
            {
                // Any failure during the mapping step falls back to writing the original order
                // type back.
                tradingObject.SetValue((int)TradingField.OrderType, orderType);
            }

            string output = string.Empty;
            {
                string exchangeDisableFlags = "";
                // The value of field 184 is captured before the request is sent. When it is not
                // empty, it is shown in parentheses in the Add Order confirmation.
                exchangeDisableFlags = tradingObject.GetValue(184).ToString();
                // ProcessTradingRequest returns a status string. Only the exact, case-sensitive
                // text "Success" counts as success. Any other text is shown as an error and is
                // also returned to the caller.
                output = EltaDorApplication.ApplicationController.ProcessTradingRequest(tradingObject);

                // The branches below are tested in order and the first match chooses the
                // status-bar text, each starting with the "O|" prefix. Order matters: an ADDORDER
                // "New Order" from REJECTEDSIPRERUN would also satisfy the later generic add-order
                // test, so the SIP Rerun branch must come first.
                if (output.Equals("Success"))
                {
                    // MODIFYTRADE is reported differently by source form: from TRADESFORM it is a
                    // client-code modify, and from NETPOSITION it is a product conversion.
                    if (tradingObject.GetValue("Action").ToString().Equals("MODIFYTRADE") && tradingObject.GetValue((int)TradingField.SourceForm).ToString().Equals("TRADESFORM"))
                    {
                        EltaDorApplication.MainFormController.SetBroadcastMessage("O|Modify Trade(ClientCode) request submitted. ");
                    }
                    else if (tradingObject.GetValue("Action").ToString().Equals("MODIFYTRADE") && tradingObject.GetValue((int)TradingField.SourceForm).ToString().Equals("NETPOSITION"))
                    {
                        EltaDorApplication.MainFormController.SetBroadcastMessage("O|Convert Product request submitted. ");
                    }
                    else if ((tradingObject.GetValue("Action").ToString().Equals("DELETE") || tradingObject.GetValue("Action").ToString().Equals("INPROCESSREJECT")) && (tradingObject.GetValue((int)TradingField.SourceForm).ToString().Equals("ORDERBOOK") || tradingObject.GetValue(165).ToString().Equals("BULKORDER")))
                    {
                        // A cancel is reported when the action is DELETE or INPROCESSREJECT and
                        // either the source form is ORDERBOOK or field 165 equals BULKORDER.
                        EltaDorApplication.MainFormController.SetBroadcastMessage("O|Cancel Order request submitted. ");
                    }
                    else if (tradingObject.GetValue("Action").ToString().Equals("ADDORDER") && tradingObject.GetValue((int)TradingField.OrderQualifier).ToString().Equals("New Order") && tradingObject.GetValue((int)TradingField.SourceForm).ToString().Equals("NETPOSITION"))
                    {
                        // A new ADDORDER raised from the net position screen is treated as a
                        // square-off.
                        EltaDorApplication.MainFormController.SetBroadcastMessage("O|Square-Off Order request submitted. ");
                    }
                    else if (tradingObject.GetValue("Action").ToString().Equals("ADDORDER") && tradingObject.GetValue((int)TradingField.OrderQualifier).ToString().Equals("New Order") && tradingObject.GetValue((int)TradingField.SourceForm).ToString().Equals("REJECTEDSIPRERUN"))
                    {
                        EltaDorApplication.MainFormController.SetBroadcastMessage("O|SIP Rerun request submitted. ");
                    }
                    else if (tradingObject.GetValue("Action").ToString().Equals("ADDORDER") && tradingObject.GetValue((int)TradingField.OrderQualifier).ToString().Equals("New Order") && !tradingObject.GetValue((int)TradingField.SourceForm).ToString().Equals("NETPOSITION"))
                    {
                        // Inside the generic add-order case, a DPPLEDGE order type is matched
                        // after trimming and upper-casing, and gets its own pledge/release
                        // message.
                        if (tradingObject.GetValue("OrderType").ToString().ToUpper().Trim().Equals("DPPLEDGE"))
                        {
                            EltaDorApplication.MainFormController.SetBroadcastMessage("O| DP Pledge / Release request submitted. ");
                        }
                        else if (!string.IsNullOrEmpty(exchangeDisableFlags))
                        {
                            // The flags captured from field 184 before sending are appended, e.g.
                            // "O|Add Order request submitted. ( X )" when the field holds "X".
                            EltaDorApplication.MainFormController.SetBroadcastMessage("O|Add Order request submitted. ( "+ exchangeDisableFlags + " )");
                        }
                        else
                        {
                            EltaDorApplication.MainFormController.SetBroadcastMessage("O|Add Order request submitted. ");
                        }
                    }
                    else if (tradingObject.GetValue((int)TradingField.SourceForm).ToString().Equals("ORDERBOOK") && tradingObject.GetValue((int)TradingField.OrderQualifier).ToString().Equals("Modify Order"))
                    {
                        // A "Modify Order" qualifier from the order book is reported as a modify.
                        // Modifies from other forms fall through to the generic text.
                        EltaDorApplication.MainFormController.SetBroadcastMessage("O|Modify Order request submitted. ");
                    }
                    else
                    {
                        EltaDorApplication.MainFormController.SetBroadcastMessage("O|Request Submitted. ");
                    }
                }
                else
                {
                    // On failure, the returned text itself is shown after the error prefix.
                    EltaDorApplication.MainFormController.SetBroadcastMessage("O|Error on Place Order, " + output);
                }
            }
            // The raw status string is returned so the caller can repeat the "Success" test.
            return output;
        }

        /// <summary>
        /// method to send data to the REST API, VS 1.14.9.5
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        string SendAPIOrderRequest(System.Collections.Generic.Dictionary<string, string> data)
        {
            // Both values start empty. If every step fails, an empty string is returned.
            string output = string.Empty;
            string url = string.Empty;


            try
            {
                // The endpoint is the configured API server plus a fixed path. If the lookup
                // throws, url stays empty, and the request below is built from the query string
                // alone.
                string apiServerUrl = ConfigurationService.GetAPIServerDetail();
                url=apiServerUrl + "/TradingAPI/Services.AddOrder";
            }
            catch
            { }
            try
            {
                // The whole dictionary is serialized to one JSON object and escaped with
                // Uri.EscapeDataString, so it travels as the single OrderObject query parameter.
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                string json = serializer.Serialize(data);
                url = url + "?OrderObject=" + Uri.EscapeDataString(json);
                WebRequestProcessor requestProcessor = new WebRequestProcessor(url);
                output = requestProcessor.GetResponse();
                // The reply is parsed as a JSON object of string values. When it has entries, its
                // "Message" value replaces the output. If parsing fails or there is no Message
                // key, the exception is swallowed and output keeps the raw reply text. If the
                // request itself fails, output stays empty.
                Dictionary<string, string> responseValue = serializer.Deserialize<Dictionary<string, string>>(output);
                if (responseValue.Count > 0)
                {
                    output = responseValue["Message"].ToString();
                }
            }
            catch (Exception ex)
            { }
            return output;
        }

        /// <summary>
        /// Only forwards to the main form controller, which records and shows the login time.
        /// </summary>
        public void SetLoginTime()
        {
            EltaDorApplication.MainFormController.SetLoginTime();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="message"></param>
        public void OnLoginSuccess(string message)
        {
            // Everything up to the finally block is session setup after a login response. Any
            // exception stops the remaining steps, is logged with the raw message, and is reported
            // with a generic status text. The finally block still loads the functionality list and
            // runs the guest-login steps.
            try
            {


                // This flag is cleared first, so it is true only when the preference read further
                // down succeeds on a Login or LOGINSTATUS response.
                ConfigurationService.inMemoryReportsDataNetposition = false;
                // A preference value of 1 selects the equity LTP as the underlying price for the
                // option calculator. Any other value turns this off.
                if (PreferencesController.UnderlyingPriceEquityForOptionCalculator.Equals(1))
                {
                    ConfigurationService.isUnderlyingPriceFromEquityLTP = true;
                }
                else
                {
                    ConfigurationService.isUnderlyingPriceFromEquityLTP = false;
                }
                ConfigurationService.DynamicUpdateInTheMoneyExpiryStrategyOnContractFeed = PreferencesController.DynamicUpdateInTheMoneyExpiryStrategyOnContractFeed;
                // The expiry-strategy preference is cleared and then mirrored into
                // ConfigurationService, so both hold the same value when the check below runs.
                PreferencesController.IsExpiryStrategyEnable = false;
                ConfigurationService.isExpiryStrategyEnable = PreferencesController.IsExpiryStrategyEnable;
                PreferencesController.ExpiryStrategyStartTime = PreferencesController.ExpiryStrategyStartTime;
                ConfigurationService.expiryStrategyStartTime = PreferencesController.ExpiryStrategyStartTime;
                if (ConfigurationService.isExpiryStrategyEnable)
                {
                    EltaDorApplication.WatchController.StartUnderlyingScripForTPThread();
                }
                // Automatic online backup on logout is switched off for the new session.
                ConfigurationService.AutoOnlineBackupOnLogOut = false;
                #region [Display KRA Status Message box]
                string CertificateExpiryInfo="";
                string CompanyName;
                string KRAStatus;
                // The login message may carry a ",Exchange Certificate Expiry:" suffix. The +1
                // skips the comma, so the expiry text runs from "Exchange" to the end, and the
                // message keeps only what came before it. For example, "Hi,Exchange Certificate
                // Expiry:X" gives the info "Exchange Certificate Expiry:X" and the message "Hi".
                if (EltaDorApplication.DealerInfo.LoginMessage.Contains(",Exchange Certificate Expiry:"))
                {
                    CertificateExpiryInfo = EltaDorApplication.DealerInfo.LoginMessage.Substring(EltaDorApplication.DealerInfo.LoginMessage.IndexOf(",Exchange Certificate Expiry:", 0) + 1).Trim();
                    EltaDorApplication.DealerInfo.LoginMessage = EltaDorApplication.DealerInfo.LoginMessage.Substring(0, EltaDorApplication.DealerInfo.LoginMessage.IndexOf(",Exchange Certificate Expiry:", 0)).Trim();
                }
                // When a KRA status is present, the text before the first ",," is shown in a modal
                // box, and the text after it becomes the login message. Text after a second ",,"
                // is dropped. With no ",," at all, index 1 throws and the outer catch logs it.
                if (EltaDorApplication.DealerInfo.LoginMessage.Contains("Your KRA Status is "))
                {
                    // The dialog caption switches to a different name when the trading source is
                    // INTEGRATED.
                    CompanyName = "EltaDor";
                    if (ConfigurationService.getTradingSource().Equals("" + (int)TradingSourceType.INTEGRATED))
                    {
                        CompanyName = "Market Pulse";
                    }
                    KRAStatus = EltaDorApplication.DealerInfo.LoginMessage.Split(new string[] { ",," }, StringSplitOptions.None)[0].Trim();
                    System.Windows.Forms.MessageBox.Show(KRAStatus, CompanyName);
                     EltaDorApplication.DealerInfo.LoginMessage = EltaDorApplication.DealerInfo.LoginMessage.Split(new string[] { ",," }, StringSplitOptions.None)[1].Trim();
                }
                #endregion

                using (PreferencesDAL preferencesDAL = new PreferencesDAL())
                {
                    int tradingSource;
                    // The trading source is written back to the preferences table only when it
                    // parses as an integer.
                    if (int.TryParse(ConfigurationService.getTradingSource(), out tradingSource))
                    {
                        preferencesDAL.ExecuteNonQuery("update preferencessetting set `preferenceValue`=" + tradingSource + " where preferenceKey = 'Source' and PreferenceType='otherpreferences'");
                    }
                }
                // For the MKTPLS source, when the stored logged-in dealer code differs from this
                // login's client code, the PRO-client flag and the selected PRO client are reset
                // in the preferences table.
                if (ConfigurationService.getTradingSource().Equals("" + (int)TradingSourceType.MKTPLS) && !ConfigurationService.IsLoggedInDealerCode.Equals(EltaDorApplication.DealerInfo.ClientCode))
                {
                    using (PreferencesDAL preferencesDAL = new PreferencesDAL())
                    {
                        preferencesDAL.ExecuteNonQuery("update preferencessetting set `preferenceValue`= 0 where preferenceKey = 'IsPROClient' and PreferenceType='otherpreferences'");
                        preferencesDAL.ExecuteNonQuery("update preferencessetting set `preferenceValue`= '' where preferenceKey = 'SelectedPROClient' and PreferenceType='otherpreferences'");
                    }
                }
                LogUser();
                // Every client type other than "C" and "M" is treated as a dealer.
                IsDealer = !EltaDorApplication.DealerInfo.ClientType.ToString().Equals("C") && !EltaDorApplication.DealerInfo.ClientType.ToString().Equals("M");
                // An account reference list containing MYBOOK forces the self order/trade view and
                // turns off the integrated net position.
                if (EltaDorApplication.DealerInfo.AccRefCodeList.Contains("MYBOOK"))
                {
                    PreferencesController.IsIntegratedNetPosition = false;
                    PreferencesController.PreferredSelfOrderTrade = true;
                }
                // Most of the session setup runs only for Login and LOGINSTATUS responses. A
                // DEALERLOGINFIELDS response instead resets the dealer info and shows the server's
                // text.
                if (EltaDorApplication.DealerInfo.MessageType == TradingType.Login || EltaDorApplication.DealerInfo.MessageType == TradingType.LOGINSTATUS)
                {
                    #region Check Inmemory Netposition and OrderandTradebook
                    // The in-memory report flags are read from preferences. The order-and-trade
                    // flag is honoured only when net-position loading is on, and is otherwise
                    // forced false. A failed read leaves the net-position flag false from the
                    // reset above. The DAL is disposed in the finally block either way.
                    PreferencesDAL ppDAL = new PreferencesDAL();
                    try
                    {
                        ConfigurationService.inMemoryReportsDataNetposition = ppDAL.GetValue("select preferenceValue from preferencessetting where preferenceType='GeneralPreferences' and preferenceKey='IsLoadNetPosition'");
                        if (ConfigurationService.inMemoryReportsDataNetposition)
                        {
                            ConfigurationService.inMemoryOrderAndTrade = ppDAL.GetValue("select preferenceValue from preferencessetting where preferenceType='OtherPreferences' and preferenceKey='InMemoryOrderAndTrade'");
                        }
                        else
                        {
                            ConfigurationService.inMemoryOrderAndTrade = false;
                        }
                        ConfigurationService.inMemoryAssetReport = ppDAL.GetValue("select preferenceValue from preferencessetting where preferenceType='OtherPreferences' and preferenceKey='InMemoryAssetReport'");
                    }
                    catch
                    {
                    }
                    finally
                    {
                        if (ppDAL != null)
                        {
                            ppDAL.Dispose();
                        }
                    }
                    #endregion
                    //flush out the past AlertColor
                    using (TradeReportsDAL tradeReportsDal = new TradeReportsDAL())
                    {
                        try
                        {
                            // Alert colours whose validity date is before today are deleted, so
                            // only still-valid ones remain when alerts are re-armed. A failure
                            // here is ignored.
                            tradeReportsDal.ExecuteUpdateQuery("Delete from SecurityAlertColor where ValidityDate < CURRENT_DATE()");
                        }
                        catch
                        {

                        }
                    }
                    // The alerts still valid are armed again for this session.
                    AlertServices.FillAlertServices();

                    // In no-download and incremental-download modes, the price-alert table is read
                    // from the local database into ConfigurationService. A failure leaves the
                    // previous value.
                    if (ConfigurationService.IsNoDownload || ConfigurationService.IsIncrementalDownload)
                    {
                        using (SecuritiesDAL i = new SecuritiesDAL())
                        {
                            try
                            {
                                ConfigurationService.dtTradeRiskPriceAlert = i.GetIndexDetail("Select * from traderiskcontrolpricealert");
                            }
                            catch
                            { }

                        }
                    }

                    // The progress text is shown before the main form runs its own login handling.
                    EltaDorApplication.MainFormController.DisplayMessage(" Logging in progress", false, false);
                    EltaDorApplication.MainFormController.OnLoginSuccess();

                    // A client type "A" login in full-download mode is flagged for the
                    // full-download path.
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && ConfigurationService.IsFullDownload)
                    {
                        isDealerLoginforFulldownLoad = true;
                    }
                    // For the MKTPLS source on a first login, the security cache is built unless a
                    // scrip-master download is pending or the smart security list is already
                    // loaded. The report list is then cleared and the report download started. On
                    // a relogin, the main form is only told that downloads are complete.
                    if (ConfigurationService.getTradingSource().Trim().Equals("" + (int)TradingSourceType.MKTPLS))
                    {
                        if (!EltaDorApplication.DealerInfo.IsRelogin)
                        {
                            if (!EltaDorApplication.TradeController.IsDownloadScripMaster && !ConfigurationService.isSmartSecurityLoaded)
                                 EltaDorApplication.ReportDataCache.SetSecurityDataCache();
                            rptList.Clear();
                            StartReportDownload();
                            // The follow-up steps run only if DownloadCompleted is already true
                            // when checked. In no-download mode, the main form is notified, client
                            // type "A" also adds the incremented client, and smart search preloads
                            // the client list.
                            if (DownloadCompleted)
                            {
                                if (!EltaDorApplication.TradeController.IsDownloadScripMaster && ConfigurationService.IsNoDownload)
                                { 
                                    EltaDorApplication.MainFormController.ReportsDownloadCompleted();
                                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                                    {
                                        EltaDorApplication.MainFormController.AddIncrementedClient();
                                    }                               
                                }
                                if (ConfigurationService.IsNoDownload && PreferencesController.IsSmartSearchOn)
                                {
                                    PreloadClientList();
                                }
                            }
                        }
                        else
                        {
                            EltaDorApplication.MainFormController.ReportsDownloadCompleted();
                        }
                    }
                }
                else if (EltaDorApplication.DealerInfo.MessageType == TradingType.DEALERLOGINFIELDS)
                {
                    // The dealer info is reset, and the text after the first '=' in the message is
                    // shown with trailing null characters removed. For example, "X=Fill fields\0"
                    // shows "Fill fields". A message without '=' throws and is caught by the outer
                    // catch.
                    EltaDorApplication.DealerInfo.Reset();
                    EltaDorApplication.MainFormController.DisplayMessage(message.Split('=')[1].Trim().TrimEnd('\0'), false, false);
                }
                // Connection announcements are made only for a non-empty login message on a Login
                // or LOGINSTATUS response that is not a relogin. IsRelogin is still the value from
                // the response here, because it is cleared further down.
                if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.LoginMessage))
                {
                    if ((EltaDorApplication.DealerInfo.MessageType == TradingType.Login) || (EltaDorApplication.DealerInfo.MessageType == TradingType.LOGINSTATUS))
                    {
                        if (!EltaDorApplication.DealerInfo.IsRelogin)
                        {
                            EltaDorApplication.MainFormController.SetBroadcastMessage("Trading Connected Successfully...");
                            // The message log table is truncated for a new user or the first login
                            // of the day.
                            if (ConfigurationService.IsLoggedInNewUserOrDayFirstLogin)
                            {
                                using (MesssageLogDAL messsageLogDALObj = new MesssageLogDAL())
                                {
                                    messsageLogDALObj.TruncateMessageLog();
                                }
                            }
                            if (ConfigurationService.getTradingSource().Trim().Equals("" + (int)TradingSourceType.MKTPLS))
                            {
                                if (!EltaDorApplication.TradeController.IsDownloadScripMaster)
                                {
                                    // For MKTPLS without a pending scrip-master download, full and
                                    // incremental download modes signal completion here.
                                    // No-download mode signals it in the report-download block
                                    // above.
                                    if (ConfigurationService.IsFullDownload || ConfigurationService.IsIncrementalDownload)
                                    {
                                        EltaDorApplication.MainFormController.ReportsDownloadCompleted();
                                    }
                                }
                                // Null characters are trimmed from both ends of the login message
                                // before it is broadcast and shown in the popup.
                                EltaDorApplication.MainFormController.SetBroadcastMessage("Logged in message: " + EltaDorApplication.DealerInfo.LoginMessage.Trim('\0'));
                                EltaDorApplication.MainFormController.ShowPopupMessage(EltaDorApplication.DealerInfo.LoginMessage.Trim('\0'), " EltaDor", MessageBoxButtons.OK, 10000);

                                // The certificate-expiry text split off earlier is broadcast and
                                // then shown in a warning box, only for the MKTPLS source.
                                if (!string.IsNullOrEmpty(CertificateExpiryInfo))
                                {
                                    EltaDorApplication.MainFormController.SetBroadcastMessage(CertificateExpiryInfo);
                                    System.Windows.Forms.MessageBox.Show(CertificateExpiryInfo, " EltaDor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                }
                            }

                            #region Thread.Sleep added to avoid flickering on Subsequent Login
                            // A 10 ms pause after the first-login announcements, which the region
                            // name ties to avoiding flicker on subsequent logins.
                            System.Threading.Thread.Sleep(10);
                            #endregion
                        }
                    }
                }
                #region Collecting the RM Columns
                // The reverse-message column map is cleared and refilled from the database, keyed
                // by ReverseMessageType. A duplicate type in the table makes Add throw, and the
                // outer catch then skips the remaining setup.
                ConfigurationService.ReverseMessageColumnsListDic.Clear();          
                using (TradesDAL tradesDAL = new TradesDAL())
                {
                    RMdataTable = tradesDAL.GetReverseMessageColumn();
                }
                if (RMdataTable != null)
                {
                    for (int i = 0; i <= RMdataTable.Rows.Count - 1; i++)
                    {
                        ConfigurationService.ReverseMessageColumnsListDic.Add(RMdataTable.Rows[i]["ReverseMessageType"].ToString(), RMdataTable.Rows[i]["ReverseMessageColumn"].ToString());
                    }
                }
                #endregion Collecting the RM Columns

                // The DP holding filter is limited to the logged-in client code, with single
                // quotes doubled for the SQL literal. For example, O'Neil becomes 'O''Neil'. This
                // applies to the INTEGRATED source, or to a type "A" login with an active client
                // when dynamic all-clients data is off.
                if (ConfigurationService.getTradingSource().Trim().Equals("" + (int)TradingSourceType.INTEGRATED) || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && !ConfigurationService.DynamicDealerAllClientsData))
                {
                    EltaDorApplication.ReportDataCache.DPHolding_Filter = " ClientCode = '" + Convert.ToString(EltaDorApplication.DealerInfo.ClientCode).Replace("'", "''") + "'";
                }
                // From here on the session is treated as a first login, and the advancing
                // stop-loss check below reads this cleared flag.
                EltaDorApplication.DealerInfo.IsRelogin = false;

                // For the INTEGRATED source with the member id held in
                // ConfigurationService.Company_MELVATOR, trade-password handling runs immediately
                // with the same login message.
                if (ConfigurationService.getTradingSource().Trim().Equals("" + (int)TradingSourceType.INTEGRATED) && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_MELVATOR))
                {
                    OnTradePasswordSuccess(message);
                }
                // The in-memory caches are loaded only when downloads are complete in no-download
                // mode. Inmemoryloaded stays false while loading, becomes true at the end, and
                // stays false if any step throws, because the catch swallows the exception.
                if (DownloadCompleted && ConfigurationService.IsNoDownload)
                {
                    ConfigurationService.Inmemoryloaded = false;
                    try
                    {
                        if (ConfigurationService.inMemoryReportsDataNetposition)
                        {
                            // RMS users load only the self net position. Other users also load the
                            // daily integrated data.
                            if (ConfigurationService.RMSUserType)
                            {
                                EltaDorApplication.ReportDataCache.GetDataCount("SELFNETPOSITIONQUERY");
                            }
                            else
                            {
                                EltaDorApplication.ReportDataCache.GetDataCount("SELFNETPOSITIONQUERY");
                                EltaDorApplication.ReportDataCache.GetDataCount("DAILYINTEGRATED");
                            }
                        
                        // Inside this gate, only the inMemoryOrderAndTrade flag decides whether
                        // the order book and trade details are loaded.
                        if (ConfigurationService.getTradingSource().Trim().Equals("" + (int)TradingSourceType.INTEGRATED) || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && !ConfigurationService.DynamicDealerAllClientsData || ConfigurationService.inMemoryOrderAndTrade || ConfigurationService.inMemoryAssetReport))
                        {
                            if (ConfigurationService.inMemoryOrderAndTrade)
                            {
                                EltaDorApplication.ReportDataCache.GetDataCount("ORDERSBOOKQUERY");
                                EltaDorApplication.ReportDataCache.GetDataCount("TRADEDETAILS");
                            }                            
                        }
                        Thread.Sleep(1);
                        // The LTP cache, the net-position feeds and the M2M recalculation run
                        // after the report tables have been fetched, in that order.
                        EltaDorApplication.ReportDataCache.CreateLTPCache();
                        EltaDorApplication.ReportDataCache.AddFeedsForNetPosition();
                        EltaDorApplication.ReportDataCache.UpdateM2MCalculation(true);
                        // The M2M/BPL figures go to the security toolbar for the INTEGRATED source
                        // or whenever an active client is set.
                        if (ConfigurationService.getTradingSource().Trim().Equals("" + (int)TradingSourceType.INTEGRATED) || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) || !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                        {
                            EltaDorApplication.MainFormController.DisplayM2MBPLInSecuritytoolBar();
                        }
                    }
                  // For the asset report, non-integrated sources switch the DP holding filter to
                  // the active client instead of the logged-in client set above. The table is then
                  // dropped, refetched after a short pause, and its M2M recalculated.
                  if (ConfigurationService.inMemoryAssetReport)
                    {
                        if (!ConfigurationService.getTradingSource().Trim().Equals("" + (int)TradingSourceType.INTEGRATED))
                        {
                            EltaDorApplication.ReportDataCache.DPHolding_Filter = " ClientCode = '" + Convert.ToString(EltaDorApplication.DealerInfo.ActiveClient).Replace("'", "''") + "'";
                        }
                            EltaDorApplication.ReportDataCache.RemoveTable("ASSETREPORTVIEW");
                            Thread.Sleep(50);
                            EltaDorApplication.ReportDataCache.GetDataCount("ASSETREPORTVIEW");
                        EltaDorApplication.ReportDataCache.UpdateM2MCalculationOnAsset(true);
                    }
                    ConfigurationService.Inmemoryloaded = true;
                    
                    }
                    catch
                    {
                    }
                }

                #region Flush out Aertlog Data From Alertlog Db Table.
                // AlertLog rows dated before today, or with no date, are removed. The in-memory
                // ALERTLOG table is then refetched so it matches the table.
                using (TradeReportsDAL trDAL = new TradeReportsDAL())
                {
                    trDAL.TruncateReport("AlertLog", " Where AlertDate < CURDATE()  or AlertDate is null");
                }
                //flush out Reportdatatable and download from Db.
                EltaDorApplication.ReportDataCache.GetDataCount("ALERTLOG");
                #endregion Flush out Aertlog Data From Alertlog Db Table.
                #region Advancing Stoploss
                // Advancing stop-loss starts only when enabled and the source is MKTPLS. Its
                // report data and the market-price table are loaded before the feature is started.
                if (!EltaDorApplication.DealerInfo.IsRelogin && ConfigurationService.AdvancingStopLoss && ConfigurationService.getTradingSource().Equals("" + (int)TradingSourceType.MKTPLS))
                {
                    EltaDorApplication.ReportDataCache.GetAdvancingStopLossData();
                    MarketPriceCache.GetAdvancingTable();

                    EltaDorApplication.ReportDataCache.AdvancingStoploss(true);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The full exception and the raw login message go to the error log, while the user
                // sees only a generic status line.
                ErrorLogger.Errorlog(ex.Message + "\n " + ex.StackTrace + "\n " + message);
                EltaDorApplication.MainFormController.SetBroadcastMessage("Internal Exception on Login response");
            }
            finally
            {
                #region code to get the new Functionality access for the Client -- Added on 2-Sep-2014
                // The new-functionality list is loaded in the finally block, so it is read even
                // when the setup above failed. The DAL is disposed even if the read throws, and
                // that exception then propagates to the caller.
                ProfileDAL profileDAL = new ProfileDAL();
                try
                {
                    ConfigurationService.NewFunctionality = profileDAL.GetNewFunctionality();
                }
                finally
                {
                    if (profileDAL != null)
                    {
                        profileDAL.Dispose();
                    }
                }
                #endregion

                // A guest login starts the guest security-master download, sets the dealer action
                // to TRADEPASSWORD and signals that downloads are complete.
                if (ConfigurationService.isGuestLogin)
                {
                    StartGuestSecurityMasterDownload();
                    EltaDorApplication.DealerInfo.Action = "TRADEPASSWORD";
                    EltaDorApplication.MainFormController.ReportsDownloadCompleted();
                }
            }
        }

        /// <summary>
        /// Returns true when every character is a decimal digit or '.', so "12.5" and "1.2.3" pass
        /// and the empty string also returns true. Char.IsDigit also accepts Unicode decimal
        /// digits.
        /// </summary>
        private bool IsValidNumber(string Value)
        {
            foreach (Char c in Value)
            {
                if (!Char.IsDigit(c) && (!c.ToString().Equals(".")))
            return false;
            }
            return true;
        }

        /// <summary>
        /// This is the CallBack method invoked by TradeApi when there is a message from
        /// exchange/server (Eltadorr). 
        /// </summary>
        /// <param name="responseString">response string that has been received</param>
        /// <param name="RMSObject">the trading object that would represent the RMS Request</param>
        public void OnRMSMessageRecieved(string responseString, EltaDor.TradeAPI.Manager.ITradingObject RMSObject)
        {            
            // A broadcast confirmation that carries a '|' is cut down to the text before the first
            // '|'.
            if (!string.IsNullOrEmpty(responseString) && responseString.Contains("|") && (responseString.StartsWith("Message has been Broadcasted Successfully")))
            {
                responseString = responseString.Split('|')[0];
            }
            // The raw reply is written to the activity log only when that setting is on.
            if (ConfigurationService.isLogApplicationActivityMessage())
            {
                EltaDor.Utility.Logging.FileLogger.logMessage(DateTime.Now.ToString() + " RMS Message Recieved:" + responseString);
            }

            string type = string.Empty;

            // The object must be an RMSObjects instance or null. Any other type makes this cast
            // throw before the try block is entered.
            RMSObjects selfTrackerObj = (RMSObjects)RMSObject;       

            string displayMessage;
            try
            {             
                // Replies are routed by substring: message types 19 and 18 are dropped, and 31 and
                // 32 go to OnRMSMessageArrived as order-reverse messages. A null reply throws here
                // and is logged by the outer catch.
                if (responseString.Contains("MessageType = 19"))
                {
                    return;

                }
                else if (responseString.Contains("MessageType = 31"))
                {
                    OnRMSMessageArrived(responseString, MessageType.ORDERREVERSE);
                    return;

                }
                else if (responseString.Contains("MessageType = 18"))
                {
                    return;
                }
                else if (responseString.Contains("MessageType = 32"))
                {
                    OnRMSMessageArrived(responseString, MessageType.ORDERREVERSE);
                    return;
                }
                try
                {
                    // A numeric request type leaves type empty, so the reply is handled as a
                    // generic message. A non-numeric one, such as ALERTLEVEL, is kept in type. A
                    // null tracker object goes to the else branch, whose call throws and is logged
                    // by the catch below.
                    if (selfTrackerObj != null && IsValidNumber(selfTrackerObj.GetValue((int)RMSField.RMSTRequestType).ToString()))
                    {
                        int requestType;
                        int.TryParse(selfTrackerObj.GetValue((int)RMSField.RMSTRequestType).ToString(), out requestType);
                    }
                    else
                    {
                        type = selfTrackerObj.GetValue((int)RMSField.RMSTRequestType).ToString();
                    }

                    if (!string.IsNullOrEmpty(responseString))
                    {
                        // ALERTLEVEL builds an M2M alert text from the alert level, percentage,
                        // client and segment fields of the request object. Every other type
                        // appends the raw reply to the "RMS MESSAGE: " prefix.
                        displayMessage = "RMS MESSAGE: ";
                       
                        if (type.Equals("ALERTLEVEL"))
                        {
                            displayMessage = "M2M Alert Message: M2M Violation has reached Alert Level: " + selfTrackerObj.GetValue(RMSObjects.COLUMNDEFID_RMS_ALERTLEVEL)
                                + " (Alert %: " + selfTrackerObj.GetValue((int)EltaDor.Framework.Trading.RMSField.AlertLevel) + ") for Client: "
                                + selfTrackerObj.GetValue((int)RMSField.ClientCode) + ", Segment: " + selfTrackerObj.GetValue((int)RMSField.Segment) + "";
                        }
                        else
                        {
                            displayMessage += responseString;
                           
                        }
                        // Square-off mode requests and a plain "SUCCESS" reply are not shown.
                        // Other messages are broadcast, and every type except ALERTLEVEL also gets
                        // an auto-closing popup.
                        if (!type.Equals("M2MSQUAREOFFMODEALL")  && !type.Equals("M2MSQUAREOFFMODE") && !displayMessage.Equals("RMS MESSAGE: SUCCESS"))
                        {
                            EltaDorApplication.MainFormController.SetBroadcastMessage(displayMessage);
                            if(!type.Equals("ALERTLEVEL"))
                            EltaDorApplication.MainFormController.ShowAutoClosePopUpMessage(displayMessage);
                        }
                    }

                    // The reply is stored in field 4999 of the request object for every type
                    // except UPDATEREMARKS.
                    if (!type.Equals("UPDATEREMARKS"))
                    {
                        selfTrackerObj.SetValue(4999, responseString);
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only logged. The caller gets no result or exception.
                    ErrorLogger.Errorlog(ex.Message);
                    return;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog(ex.Message);
                return;
            }
        }
        #endregion
    }   
}
