using System;
using System.IO;
using System.Net.Sockets;

namespace EltaDor.TradeAPI.Manager
{
    /// <summary>
    /// State of one asynchronous receive from the trading server: the socket, the receive buffer and
    /// the frame being assembled (type byte, little-endian int32 size, data)
    /// </summary>
    internal class ClientState
    {
        public Socket serverSocket;
        public byte[] Buffer = new byte[10 * 1024];
        public MemoryStream Data = new MemoryStream();
        public bool DataSizeReceived;
        public int DataSize;
        public byte firstByte;
    }
}
