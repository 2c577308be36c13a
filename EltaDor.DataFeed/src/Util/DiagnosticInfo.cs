/*
 * Every counter changes through Interlocked, so several reader threads can count at once without a
 * lock, and every getter reads through Interlocked.Read. Connect and Disconnect only stamp or
 * clear the connect time, and neither resets any counter, so totals carry on across reconnects.
 * The packet total is not stored: it is added up from the per-kind counters each time it is read.
 */
using System;
using System.Threading;

namespace EltaDor.DataFeed.Util
{
    /// <summary>
    /// Counters of one feed connection: bytes, packets by kind, bad, unknown, unrequested and lost
    /// packets, and the time of the last connect. The readers and interpreters count; FeedReceiver
    /// shows the totals.
    /// </summary>
    public class DiagnosticInfo
    {
        private IDataArrived _dataArrived;
        /// <summary>
        /// Null means not connected. Connect stores local time and overwrites any earlier stamp,
        /// and Disconnect sets it back to null.
        /// </summary>
        private DateTime? _connectTime;
        private long _noOfBytesReceived;
        private long _noOfQuotesReceived;
        private long _noOfDerivativeQuotesReceived;
        private long _noOfMdepthReceived;
        private long _noOfDerivativeMdepthReceived;
        private long _noOfNewsReceived;
        private long _noOfBroadcastReceived;
        private long _noOfBadPacketsReceived;
        private long _noOfUnknownReceived;
        private long _noOfUnrequestedReceived;
        private long _noOfPacketsLost;
        /// <summary>
        /// Holds only the latest figure the server reported, not a running sum, so it is written
        /// with Exchange and never added to.
        /// </summary>
        private long _noOfPacketsSentFromServer;

        public DiagnosticInfo(IDataArrived dataArrived)
        {
            _dataArrived = dataArrived;
        }

        public void Connect()
        {
            _connectTime = DateTime.Now;
        }

        public void Disconnect()
        {
            _connectTime = null;
        }

        public void ByteReceived()
        {
            Interlocked.Increment(ref _noOfBytesReceived);
        }

        public void ByteReceived(long nBytes)
        {
            Interlocked.Add(ref _noOfBytesReceived, nBytes);
        }

        public void QuotePacketRecvd(bool futures)
        {
            Interlocked.Increment(ref _noOfQuotesReceived);
            // A futures quote is counted in both totals. For example, 3 quotes of which 1 is
            // futures give 3 quotes and 1 derivative quote, so the derivative count is a subset of
            // the plain one.
            if (futures)
                Interlocked.Increment(ref _noOfDerivativeQuotesReceived);
        }

        public void MdepthPacketReceived(bool futures)
        {
            Interlocked.Increment(ref _noOfMdepthReceived);
            if (futures)
                Interlocked.Increment(ref _noOfDerivativeMdepthReceived);
        }

        public void NewsPacketRecvd()
        {
            Interlocked.Increment(ref _noOfNewsReceived);
        }

        public void BroadcastPacketRecvd()
        {
            Interlocked.Increment(ref _noOfBroadcastReceived);
        }

        public void BadPacketReceived()
        {
            Interlocked.Increment(ref _noOfBadPacketsReceived);
        }

        public void UnknownPackets()
        {
            Interlocked.Increment(ref _noOfUnknownReceived);
        }

        public void UnrequestedPackets()
        {
            Interlocked.Increment(ref _noOfUnrequestedReceived);
        }

        /// <summary>
        /// Takes the gap between two sequence numbers; a repeated or reordered packet gives zero or
        /// less and loses nothing.
        /// </summary>
        public void LostPackets(long count)
        {
            // For example, a count of 4 adds 4, while a count of 0 or -2 leaves the total
            // unchanged.
            if (count > 0)
                Interlocked.Add(ref _noOfPacketsLost, count);
        }

        /// <summary>
        /// The server's own count of packets sent, carried in each live packet.
        /// </summary>
        public void PacketsSentFromServer(long count)
        {
            // Replaces the stored value atomically, so a later packet's count overwrites an
            // earlier one.
            Interlocked.Exchange(ref _noOfPacketsSentFromServer, count);
        }

        public DateTime? ConnectTime { get { return _connectTime; } }
        /// <summary>
        /// Interlocked.Read returns the whole 64-bit value in one piece even in a 32-bit process,
        /// where a plain long read could mix halves of two writes.
        /// </summary>
        public long NoOfBytesReceived { get { return Interlocked.Read(ref _noOfBytesReceived); } }
        public long NoOfQuotesReceived { get { return Interlocked.Read(ref _noOfQuotesReceived); } }
        public long NoOfDerivativeQuotesReceived { get { return Interlocked.Read(ref _noOfDerivativeQuotesReceived); } }
        public long NoOfMdepthReceived { get { return Interlocked.Read(ref _noOfMdepthReceived); } }
        public long NumOfDerivativeMdepthRecvd { get { return Interlocked.Read(ref _noOfDerivativeMdepthReceived); } }
        public long NoOfNewsReceived { get { return Interlocked.Read(ref _noOfNewsReceived); } }
        public long NoOfBroadcastReceived { get { return Interlocked.Read(ref _noOfBroadcastReceived); } }
        public long NoOfBadPacketsReceived { get { return Interlocked.Read(ref _noOfBadPacketsReceived); } }
        public long NoOfUnknownReceived { get { return Interlocked.Read(ref _noOfUnknownReceived); } }
        public long NoOfUnrequestedReceived { get { return Interlocked.Read(ref _noOfUnrequestedReceived); } }
        public long NoOfPacketsLost { get { return Interlocked.Read(ref _noOfPacketsLost); } }

        /// <summary>
        /// Every packet that reached an interpreter, good or bad.
        /// </summary>
        public long NoOfPacketsReceived
        {
            // The derivative counts are left out because they are already inside the quote and
            // depth counts, and bytes and lost packets are not packets that arrived. For example,
            // 5 quotes, 2 depth and 1 bad packet give 8. Each term is read on its own, so the sum
            // is not a single snapshot while counting goes on.
            get { return NoOfQuotesReceived + NoOfMdepthReceived + NoOfNewsReceived + NoOfBroadcastReceived + NoOfBadPacketsReceived + NoOfUnknownReceived + NoOfUnrequestedReceived; }
        }
    }
}
