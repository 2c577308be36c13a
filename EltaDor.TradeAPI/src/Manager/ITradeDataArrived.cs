using System;


namespace EltaDor.TradeAPI.Manager
{
    /// <summary>
    ///  This interface is implemented in Trading Control to get response
    /// </summary>
    public interface ITradeDataArrived
    {
        void StatusMessage(string message);

        void GetResponseString(string response);

        void GetConnectedMessage(string response);

        void OnException(Exception exception);

        bool GetProxyData();

        void Exception(Exception exception);

        object DecompressDTS(byte[] btArray,string ReturnType);

        void TSResponse(string Response);

        }
}
