/*
 * Receives everything the feed reader produces: connection outcomes, byte counts, unknown or bad
 * packets, and each packet kind. Packets arrive as a Tokenizer over text fields, as raw ASCII
 * strings, or as binary MemoryStream buffers tagged with a service number.
 */
using System.IO;

namespace EltaDor.DataFeed.Util
{
    public interface IDataArrived
    {
        void ConnectSucceeded(string response);
        void TouchLineConnectSucceeded(string response);
        void SetFeedServerDisconnectStatus();
        void CommunicationError(string err);
        void ByteReceived();
        void ByteReceived(long nBytes);
        void UnknownPacketReceived();
        void BadPacketsArrived();
        /// <summary>
        /// The futures and historyPacket flags describe the tokenized fields rather than being read
        /// from them.
        /// </summary>
        void QuoteArrived(Tokenizer st, bool futures, bool historyPacket);
        void FeedArrivedAscii(string feedData);
        void BinaryQuoteArrived(MemoryStream binaryBuffer, int service);
        void BinaryMDepthArrived(MemoryStream binaryBuffer, int service);
        void MdepthArrived(Tokenizer st, bool futures);
        void NewsArrived(Tokenizer st, int serviceNumber);
        void BroadcastArrived(Tokenizer st);
        void UmcPacketArrived(Tokenizer st, bool futures, bool updateFromHistory);
        void MdepthPacketArrived(Tokenizer st, bool futures);
        void OrderResponseArrived(Tokenizer st);
        void TradeConfirmationArrived(Tokenizer st);
        void UpdationInfoArrived(Tokenizer st);
        void HttpDataRequested();
        void HttpDataRequestComplete();
        void HttpDataRequestFailed();
        bool GetProxyData();
        void StatusMessage(string message);
        void ErrorMessage(string message);
        int GetQueueCount();
        /// <summary>
        /// This overload takes a raw string and two unnamed flags instead of a Tokenizer.
        /// </summary>
        void QuoteArrived(string p, bool p_2, bool p_3);
        void QuoteArrivedHistoryAscii(string p);
    }
}
