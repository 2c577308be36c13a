/*
 * Receives every kind of feed event: quotes and market depth tagged with a source number and scrip
 * identifiers, plus broadcast, news, order, trade-confirmation and update packets. It also gets
 * connection, error, bad-packet and sync notices and the progress of HTTP requests for a given
 * url.
 */
namespace EltaDor.DataFeed
{
    public interface IControlEventInterface
    {
        string UsedKeys { get; }
        void OnQuoteArrived(int sourceNumber, string exchange, string umc, string scripCode, string shortName, string longName, bool futures, string sID, QuotePacket quotePacket);
        /// <summary>
        /// Takes the same identifying parameters as OnQuoteArrived, plus numberOfRecords, the count
        /// of depth records.
        /// </summary>
        void OnMdepthArrived(int sourceNumber, string exchange, string umc, string scripCode, string shortName, string longName, bool futures, string sID, int numberOfRecords, MDepthPacket marketDepthPacket);
        void OnBroadcastArrived(BroadcastPacket broadcastPacket);
        void OnNewsArrived(NewsPacket newsPacket);
        void OnError(string err);
        void OnConnect(string response);
        void OnOrderArrived(BroadcastPacket broadcastPacket);
        void OnTradeConfirmArrived(BroadcastPacket tradeConfirm);
        void OnUpdationInfoArrived(BroadcastPacket updationInfo);
        void OnHttpDataRequest(string url);
        void OnHttpDataRequestComplete(string url);
        void OnHttpDataRequestFailed(string url);
        void OnBadPacketArrived();
        void OnSync(bool onOff);

        /// <summary>
        /// These match the IDataUrlDisplay members in signature.
        /// </summary>
        bool GetProxyData();
        void StatusMessage(string message);
        void ErrorMessage(string message);
        void SetFSRunningStatus(bool status);
    }
}
