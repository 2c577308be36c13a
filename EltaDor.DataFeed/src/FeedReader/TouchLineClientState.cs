namespace EltaDor.DataFeed.FeedReader
{
    using System.IO;
    using System.Net.Sockets;

    /// <summary>
    /// State of one asynchronous feed receive: the socket, the receive buffer, and the frame being
    /// assembled (its type byte, its length once the header is read, and the bytes so far).
    /// </summary>
    public class TouchLineClientState
    {
        public Socket serverSocket;
        public byte[] Buffer = new byte[8192];
        public MemoryStream Data = new MemoryStream();
        public bool DataSizeReceived;
        public int DataSize;
        public byte firstByte;

        public TouchLineClientState(Socket socket)
        {
            this.serverSocket = socket;
        }
    }
}
