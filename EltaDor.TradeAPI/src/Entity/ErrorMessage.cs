using System;
using EltaDor.TradeAPI.Manager;

namespace EltaDor.TradeAPI.Entity
{
    /// <summary>
    /// Error reply of the trading server (id^errorcode^transaction^message), handed to ITradeManager.OnError
    /// </summary>
    public class ErrorMessage
    {
        public string TransactionID { get; set; }
        public long ErrorMsgId { get; set; }
        public string ErrMessage { get; set; }
        public MessageIdentifier MsgIdentifier { get; set; }
        public ITradingObject TradeObject { get; set; }
    }
}
