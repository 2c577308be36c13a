/*
 * Contract for the trade controller. It places orders and RMS requests, receives login, order,
 * report, trade-message, chat and error callbacks, and keeps report views registered by report
 * name so they can be updated. Settable flags and dictionaries hold download state and report
 * lists that callers can read or replace.
 */
namespace EltaDor.Framework.Interfaces
{
    using EltaDor.Framework.Trading;
    using EltaDor.TradeAPI.Entity;
    using EltaDor.TradeAPI.Manager;
    using System.Collections;
    using System.Data;
    using EltaDor.Framework.Services;
    using System.Collections.Generic;

    public interface ITradeController
    {
        string PlaceOrder(TradingObject tradingObject, object sender);
        void OnError(ErrorMessage errMessage);
        void OnLoginSuccess(string message);
        void OnPlaceOrderResponse(string responseString, ITradingObject tradeObj);
        /// <summary>
        /// OnReportResponse is overloaded, with an object response and a string response, so a null
        /// literal argument would be ambiguous without a cast.
        /// </summary>
        void OnReportResponse(object responseString);
        void OnReportResponse(string responseString);
        void OnTradeMessageReceived(string responseString, MessageType messageType);
        void AddView(string reportName, ITradeMessageView viewControl);
        void RemoveView(ITradeMessageView viewControl);
        void ProcessRequest(object[] queueArguments);
        void SendRequest(ITradingObject tradingObject);
        void SetLoginTime();
        void DownloadTradeReports();
        void OnTradePasswordSuccess(string message);
        void OnLiveChatCommunication(string message);

        /// <summary>
        /// Returns the views registered under a report name as an untyped ArrayList.
        /// </summary>
        ArrayList GetRegisteredView(string reportName);
        void PreloadClientList();

        void UpdateMessageLog(string Msg, UpdateType UpdateType, DataRow msgLogRow);

        bool _isSingleDownload { get; set; }
        bool IsDownLoadCompleteReport { get; set; }
        bool IsDownloadScripMaster { get; set; }
        bool _isDealer { get; set; }
        bool IsFromDownloadReportForm { get; set; }
        bool IsFromDownloadMasterForm { get; set; }
        Dictionary<string, bool[]> RptList { get; set; }
        Dictionary<string, object[]> RptListFA { get; set; }
        Dictionary<string, object[]> RptExtenedProp { get; set; }

        /// <summary>
        /// Read-only property; callers can read the list but cannot replace it.
        /// </summary>
        ArrayList DealerClientMap { get; }
        void InsertAlertLog(DataTable dt, string ReportName);

        void PlaceRMSRequest(RMSObjects RMS_Objects, object sender);
        void OnRMSMessageRecieved(string responseString, ITradingObject RMSObj);
       

    }
}
