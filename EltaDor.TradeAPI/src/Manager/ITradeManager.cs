/*
 * Declares the callbacks a trading client implements to receive errors, responses tagged by a
 * message identifier or by the trading object that produced them, trade, chat and RMS messages,
 * broadcast text, disconnects and exceptions. Several members return bool, so the implementer also
 * supplies decisions: whether proxy data was provided, whether a logout was explicit, and whether
 * OTP, terms, password change and trade password checks pass.
 */
using System;
using EltaDor.TradeAPI.Entity;
using System.Windows.Forms;

namespace EltaDor.TradeAPI.Manager
{
    /// <summary>
    /// This interface is implemented in Trading control to get messages from TradeManager
    /// </summary>
    public interface ITradeManager
    {
        void OnError(ErrorMessage errorMessage);
        void OnResponse(string response, MessageIdentifier messageIndentifier);
        void OnOrderResponse(string response, ITradingObject tradingObject);
        void OnTradeMessageArrived(string response, MessageType messageType);
        void OnLiveChatMessageArrived(string response);

        void OnException(Exception exception);

        void DisconnectMSG();

        void Exception(Exception exception);
        void TradeStatusMessage(String message);
        void SetBroadcastMessage(String message);
        void SetBroadcastandPopUPMessage(String message);

        bool GetProxyData();

        bool IsExplicitLogout();
        void OnDTSResponse(object data, MessageIdentifier messageIndentifier);
        bool ValidateOTP(string ClientCode);
        bool ValidateTermsAndCondition(string ClientCode, string SessionNo);
        bool ChangePassword(string ClientCode);
        bool TradePassword();

        void OnRMSResponse(string p, ITradingObject tradeObj);
        void OnRMSMessageArrived(string response, MessageType messageType);
    }
}
