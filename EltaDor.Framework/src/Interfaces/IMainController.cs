/*
 * Contract for the main controller through which other code reaches the application shell. It
 * shows messages, popups, status bar text and ticker data, opens child forms, reports and order
 * windows, and handles login, logout, re-login and exceptions. Several map-form openers take the
 * user's search text and return a string, so a caller gets the chosen item back as text. Many
 * methods take no arguments at all, so the implementation must find its own context for them.
 */
namespace EltaDor.Framework.Interfaces
{
    using EltaDor.Framework.Trading;
    using EltaDor.DataFeed;
    using EltaDor.Utility;
    using static EltaDor.Utility.Enums;
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Collections.Generic;

    public interface IMainController
    {
        void DeleteActiveClient(string ClientCode);
        void DisplayLiveChatMessage(string message);
        void DisplayLoggedInAndRptDownloadStatus(string message, bool isAppUnderProcess);
        void DisplayM2MBPLInSecuritytoolBar();
        /// <summary>
        /// Both flags are passed on every call, so callers must decide each time whether a message
        /// box is also wanted.
        /// </summary>
        void DisplayMessage(string message, bool showInMessageBox, bool isOrderTypeMessage);
        void EnableMainForm(bool enabled);
        void Exception();
        void DisplayHideMiniMDepth();
        void OnException(Exception exception);
        void OnExplicitReLogin();
        void OnLoginSuccess();
        /// <summary>
        /// Each map-form opener takes search text and returns a string; the overloads add a
        /// proClient argument and, for participants, an exchange.
        /// </summary>
        string OpenFamilyMapForm(string searchString, string proClient);
        /// <summary>
        /// Action is written fully qualified because both System and the static import of
        /// EltaDor.Utility.Enums bring a type named Action into scope.
        /// </summary>
        void OpenOrderFormInstance(Utility.Enums.Action action, EltaDor.Utility.Enums.BuyOrSellType buyOrSell, Commands command, object data, CommandContextSender commandContextSender);
        string OpenClientMapForm(string searchString);
        string OpenClientMapForm(string searchString, string proClient);
        string OpenClientGroupMapForm(string searchString, string proClient);
        string OpenParticipantMapForm(string exchange, string searchString, string proClient);
        void SetBroadcastMessage(BroadcastPacket broadcastPacket);
        void SetBroadcastMessage(string message);
        void SetDfcMessage(string messageType, string message);
        /// <summary>
        /// uTimeout is unsigned, so a negative timeout cannot be passed.
        /// </summary>
        void ShowPopupMessage(string text, string caption, MessageBoxButtons buttons, uint uTimeout);
        void ShowStatusbarMessages(string message);
        /// <summary>
        /// Shows a form as a child window of the main window.
        /// </summary>
        void OpenWindow(Form form);
        void UploadSecurtyMaster();
        void ReportsDownloadCompleted();
        void ReportsDownloadCompleted(string reportName, string exchange);
        void RefreshViewAfterDownloadCompleted(string reportName);
        void CloseReportAfterTradingServerReconnect();
        void CloseChildFormProfileSwap();
        void RefreshClientDashboard(string reportName, object returnRow);
        string OpenScripMapForm(string searchString);
        string IsTradeTickerVisible();
        /// <summary>
        /// The user's DialogResult is returned, so the caller can branch on the choice.
        /// </summary>
        DialogResult OrderAlertMsgPrferences(object sender, string message);
        bool GetProxyData(ProxySettings proxySettings);
        void buildTradeTickerData(string upText, string downText, int trend);
        void setStatusBarNV(DataTable t);
        void CloseLiveChatOff();
        bool GetNPShortcut();
        void LogOut();
        void SetLoginTime();
        void Status(string Server, bool status);
        void Exit();
        void SIPDetailsTable(DataSet ds);
        /// <summary>
        /// This is a settable property, so a caller may replace the whole list and not only its
        /// items.
        /// </summary>
        IList<object> FrequencyList { get; set; }
        void AddIncrementedClient();
        void OnTradePasswordSuccess();
        void CloseReportRelatedForm();
        void ReloadMenuAfterShortcutKeyApply();
        void SetStatusBarSize(int Height, int Width, string TabName);
        void OpenPutCallRatio();
        void OpenMarketMovement();
        void OrderFormInvoke(string invokeOrdersFrom);
        /// <summary>
        /// Overload of OrderFormInvoke that takes exchange, side, a context sender and data in
        /// place of a single source string.
        /// </summary>
        void OrderFormInvoke(string Exchange, string BuySell, CommandContextSender CommandContextSender, object data);
        void OpenExternalOrderForm(DataRow data);
        void OpenExternalOrderFormConfirmationBox(DataRow data);
        /// <summary>
        /// These three checks each take a client code and return a bool, which the caller can use
        /// to stop its flow when a check fails.
        /// </summary>
        bool ValidateOTP(string ClientCode);
        bool ValidateTermsAndCondition(string ClientCode, string SessionNo);
        bool ChangePassword(string ClientCode);
        void LoadMarginTicker(string marginticker);
        bool TradePassword();
        void OpenMarketPicture();
        void HideM2MBPLInSecuritytoolBar();
        /// <summary>
        /// Returns the user's DialogResult for a profile swap prompt.
        /// </summary>
        DialogResult ProfileSwapMessage(string message);



        void OpenMarketDepth();

        /// <summary>
        /// Mini Market Depth
        /// </summary>
        void AddScripInQuickDepth(string srcName, string scripCode, string umcCode, string shortName, string longName, string InstrumentType);

        string GetActiveMdiChildName();

        void OpenOrderBookFromTradeBook(string OrderNo);
        void OpenContentUrlPage(string ReportName, string Url,string Scrip);
        void OpenMarketPictureFromExcel();

        /// <summary>
        /// StopPortfolioScanning takes only the view name, so a scan that was started for a view is
        /// named the same way when it is stopped.
        /// </summary>
        void StartPortfolioScanning(string ViewName, string DataSourceType);
        void StopPortfolioScanning(string ViewName);
        void OpenPutMarketPictureFromOptionChain();
        void OpenOptionChain(string _Exch, string _Symbol, string _ExpiryDate);

        void OpenNetPositionReport();


        void OpenOptionWatch(string sourceName, string scripName, string ExpiryDate);

        /// <summary>
        /// Overload that names a control, unlike the parameterless OpenNetPositionReport.
        /// </summary>
        void OpenNetPositionReport(string ControlName);

        /// <summary>
        /// All alert filter values, strike price and expiry included, are passed as strings.
        /// </summary>
        void OpenAlertLogReport(string exchange, string scrip, string instrumentname, string expirydate, string strikeprice, string optiontype, string alertname,string AlertType);

        void OpenResearchBasketRpt(string basketname);

        void OpenMultiLegOrderFormBroadcastMsg();
        void SetFocus(string formname);

        void OpenAdvanceMarketPicture();

        void OpenPortfolioScanner();

        void OpenMarginDetailForm(DataTable dt, string HeaderText);

        void OpenExposureDetailsForm(DataTable dt, string HeaderText);

        void SetSelectedPROClient(string ClientCode);

        void OpenBackUpFormat();

        void OpenUserRemarksForm(System.Collections.ArrayList selectedRow);


        /// <summary>
        /// String here is the same type as string.
        /// </summary>
        void Closewindow(String FormName);


        void ShowAutoClosePopUpMessage(String text);
        void LoadReportWorkSpace();


        void OpenCombinedMarketDepth();
    }
}
