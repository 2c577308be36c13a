/*
 * Maintains the feed connection, turns received frames into parsed packets and passes them to the
 * IDataArrived adapter. Connect logs in either by one HTTP request or over TCP, where RunTCP (and
 * RunUDP in the UDP modes) read frames on background threads; the first frame settles login and
 * compression, and later frames are queued. StartReader runs either ProcessFeedQueuePacket, which
 * drains the queue through InterpretFrame, or, in HTTP mode, RunHTTP, which polls a URL instead.
 * Commands and a 10-second heartbeat share SendString under sendLock. A lost TCP connection goes
 * through Disconnected, which may reconnect, while Disconnect closes everything and ends
 * reconnection.
 */
namespace EltaDor.DataFeed.FeedReader {
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Web;
    using ComponentAce.Compression.Libs.zlib;
    using EltaDor.Collections;
    using EltaDor.DataFeed.DataURL;
    using EltaDor.DataFeed.Util;
    using EltaDor.Utility;
    using EltaDor.Utility.Logging;
    using LZ4;
    using Tokenizer = EltaDor.DataFeed.Util.Tokenizer;

    /// <summary>
    /// Reads the broadcast feed for FeedReceiver, on the conventions of TouchLineFeedReader.
    /// <para>
    /// Connect opens TCP to the feed server and sends the authentication string. Client commands
    /// (authentication, addkey/add/delete, and the empty heartbeat every 10 s) go out as a 4-byte
    /// big-endian length and the UTF-8 text. The server sends frames of 1 type byte, a 2-byte
    /// big-endian length and the payload. The first frame is the login reply, e.g.
    /// "306^Login is Successful..." ("LZ4" in it selects LZ4 over ZLIB compression). After it:
    /// 0x19 is one ASCII packet "length^service^fields^...", 0x1A a compressed block of such packets
    /// one per line, 0x00 a compressed block of ASCII ('$') feed lines ("1$service$key$..."; lines
    /// of keys not registered are dropped), and any other type a compressed collection (2-byte
    /// count, then 2-byte length and packet each; a packet starting with 0x1B is binary). With UDP
    /// each datagram carries one such frame, after a JFD header when StripHeader is on.
    /// </para>
    /// </summary>
    public class FeedReader : IDataUrlDisplay {
        /// <summary>
        /// Frame type bytes: 0x19 marks a single ASCII packet and 0x1A a compressed block of lines,
        /// while 0x1B is the first byte of a binary packet inside a compressed collection.
        /// InterpretFrame and readCompressedTCPPacket cast these to byte before comparing.
        /// </summary>
        public static sbyte STARTOFPACKET = 0x19;
        public static sbyte BINARYPACKET = 0x1B;
        public static sbyte ENDOFPACKET = 0x1A;
        public static sbyte MULTIPACKETDELIMITER = 0x18;
        public static readonly string PACKETDELIMITER = "^";

        public string UserName = "";

        private IDataArrived _dataArrivedEventAdapter;
        /// <summary>
        /// Keys whose ASCII ('$') feed lines are handed on; lines for other keys are dropped in
        /// InterpretFrame.
        /// </summary>
        private TreeMap _registeredKeys;
        private ProxyCredentials _proxySettings;
        private string _serverIpAddress;
        private int _serverTcpPort;
        private int _serverUdpPort = int.MaxValue;
        private string _multicastGroup;
        private string _authenticateString;
        /// <summary>
        /// Set from the login reply in ReceiveFrame; DecompressData reads it for every compressed
        /// frame.
        /// </summary>
        private string _compressionType = "ZLIB";
        /// <summary>
        /// Stays true from Connect until Disconnect. The read loops and the reconnect loop run only
        /// while it is set, and the error handlers use it to tell a requested close from a failure.
        /// </summary>
        private bool _connectionFlag;
        /// <summary>
        /// Set by the login reply, or by the HTTP connect. Until then, frames are read as the login
        /// reply and commands are not sent.
        /// </summary>
        private bool _loggedIn;
        private bool _readerRunning;
        /// <summary>
        /// _isHttpConnect makes Connect log in by fetching AuthenticateString as a URL, while
        /// _isHttp makes StartReader poll GetDataURL instead of reading the queue; the two are set
        /// separately.
        /// </summary>
        private bool _isHttpConnect;
        private bool _isHttp;
        private bool _isTcp = true;
        private bool _isPlainUdp;
        /// <summary>
        /// When set, RunUDP strips and checks a JFD header at the front of each datagram.
        /// </summary>
        private bool _withJFDHeaders;
        private string JFDHeader;
        private string _proxyServerIP;
        private int _proxyServerPort = int.MaxValue;
        /// <summary>
        /// Milliseconds Connect waits for the TCP connection.
        /// </summary>
        private int _connectTimeOut = 60000;
        private int _receiveTimeOut = 12000;
        /// <summary>
        /// Seconds between RunHTTP polls.
        /// </summary>
        private int _dataRefreshSpeed = 10;
        private string getDataURL;
        private bool news = true;
        private bool mDepth = true;
        /// <summary>
        /// Service number of the last packet interpreted, ASCII or binary.
        /// </summary>
        private int _lastServiceNo;
        private Socket socket;
        private UdpClient _udpSocket;
        private Thread runtcp;
        private Thread runUDP;
        private Thread processFeed;
        /// <summary>
        /// Each item is { byte type, byte[] payload }. The TCP or UDP reader thread enqueues items
        /// and the ProcessFeedQueuePacket thread takes them.
        /// </summary>
        private ConcurrentQueue<object[]> FeedPacketQueue = new ConcurrentQueue<object[]>();
        private Timer HeartBeat;
        /// <summary>
        /// Serializes socket sends from callers and from the heartbeat timer thread, so that two
        /// length-prefixed messages are never interleaved on the wire.
        /// </summary>
        private readonly object sendLock = new object();

        public FeedReader(
            string serverAddress,
            int serverPort,
            IDataArrived dataEvent,
            TreeMap registeredKeys,
            ProxyCredentials proxySettings,
            string loggedInUser) {

            _serverIpAddress = serverAddress;
            _serverTcpPort = serverPort;
            _dataArrivedEventAdapter = dataEvent;
            _registeredKeys = registeredKeys;
            _proxySettings = proxySettings;
            UserName = loggedInUser;
            // The timer runs from construction, first after 10 s and then every 10 s, but
            // SendHeartBeatPacket sends nothing until the login has succeeded.
            HeartBeat = new Timer(SendHeartBeatPacket, null, 10000, 10000);
        }

        #region Properties

        public string AuthenticateString { get { return _authenticateString; } set { _authenticateString = value; } }
        public bool ConnectionFlag { get { return _connectionFlag; } set { _connectionFlag = value; } }
        public bool ReaderRunning { get { return _readerRunning; } }
        public bool IsHttpConnect { get { return _isHttpConnect; } set { _isHttpConnect = value; } }
        public bool IsHttp { get { return _isHttp; } set { _isHttp = value; } }
        public int UdpPort { get { return _serverUdpPort; } set { _serverUdpPort = value; } }
        public string ProxyServerIP { get { return _proxyServerIP; } set { _proxyServerIP = value; } }
        public int ProxyServerPort { get { return _proxyServerPort; } set { _proxyServerPort = value; } }
        public string MulticastGroup { get { return _multicastGroup; } set { _multicastGroup = value; } }
        public int ConnectTimeOut { get { return _connectTimeOut; } set { _connectTimeOut = value; } }
        public int ReceiveTimeOut { get { return _receiveTimeOut; } set { _receiveTimeOut = value; } }
        public int RefreshSpeed { get { return _dataRefreshSpeed; } set { _dataRefreshSpeed = value; } }
        public string GetDataURL { get { return getDataURL; } set { getDataURL = value; } }
        public bool News { set { news = value; } }
        public bool MDepth { set { mDepth = value; } }
        public int LastServiceNo { get { return _lastServiceNo; } }
        public string JfdHeader { get { return JFDHeader; } set { JFDHeader = value; } }
        public int QueueCount { get { return FeedPacketQueue.Count; } }

        /// <summary>
        /// Any assignment switches to plain UDP, and the value only chooses whether datagrams carry
        /// a JFD header. Reading the property therefore gives true even after PlainUDPOn = false.
        /// </summary>
        public bool PlainUDPOn {
            get { return _isPlainUdp; }
            set {
                _isTcp = false;
                _isHttp = false;
                _isPlainUdp = true;
                _withJFDHeaders = value;
            }
        }

        #endregion

        /// <summary>
        /// UDP data mode; whether headers are stripped comes from ConfigurationService.StripHeader
        /// rather than from a parameter.
        /// </summary>
        public void SetUdpOn() {
            _isTcp = false;
            _isHttp = false;
            _withJFDHeaders = ConfigurationService.StripHeader;
            _isPlainUdp = false;
        }

        public void SetTcpOn() {
            _isTcp = true;
            _isHttp = false;
            _isPlainUdp = false;
        }

        public void SetHttpOn() {
            _isTcp = false;
            _isHttp = true;
            _isPlainUdp = false;
        }

        /// <summary>
        /// Opens the connection and sends the authentication string; the login reply comes to
        /// IDataArrived.ConnectSucceeded. Throws when the server cannot be reached.
        /// </summary>
        public void Connect() {
            // The flag is set before connecting so that RunTCP's loop and a later reconnect see
            // the connection as wanted. _loggedIn is cleared so that the first frame is read as
            // the login reply.
            _connectionFlag = true;
            _loggedIn = false;
            if (_isHttpConnect) {
                DataURL cnn = new DataURL(_authenticateString, null, _proxySettings);
                cnn.DisplayInterface = this;
                // A failed request gives null here, and a successful one with an empty body gives
                // an empty list; both throw below with DataURL's message.
                ArrayList reply = cnn.ExecuteUrl() ? cnn.GetValues() : null;
                cnn.Disconnect();
                if (reply == null || reply.Count == 0)
                    throw new IOException("Unable to connect Feed Server: " + cnn.ErrorMessage);
                // In this mode login counts as done without checking the reply code, and the last
                // reply line is passed on as the login reply.
                _loggedIn = true;
                _dataArrivedEventAdapter.ConnectSucceeded((string)reply[reply.Count - 1]);
                return;
            }
            IPAddress[] addresses = Dns.GetHostAddresses(_serverIpAddress);
            // An IPv4 address is preferred; when the name has none, the first address returned is
            // used.
            IPAddress server = Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetwork) ?? addresses[0];
            socket = new Socket(server.AddressFamily, SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
            socket.SendTimeout = 10000;
            IAsyncResult connecting = socket.BeginConnect(server, _serverTcpPort, null, null);
            // Waiting on BeginConnect bounds the connect at ConnectTimeOut ms (60 s by default);
            // on timeout the socket is closed and Connect throws. EndConnect below rethrows a
            // refused or failed connect.
            if (!connecting.AsyncWaitHandle.WaitOne(_connectTimeOut)) {
                socket.Close();
                throw new IOException("Unable to connect Feed Server " + _serverIpAddress + ":" + _serverTcpPort);
            }
            socket.EndConnect(connecting);
            // In the UDP modes the TCP connection still carries authentication, commands and the
            // login reply, while the feed data arrives on the UDP port.
            if (!_isTcp && !_isHttp) {
                runUDP = new Thread(RunUDP) { IsBackground = true };
                runUDP.Start();
            }
            // Authentication is sent before the reader thread starts; the reply waits in the
            // socket buffer until RunTCP reads it as the first frame.
            SendString(_authenticateString);
            runtcp = new Thread(RunTCP) { IsBackground = true };
            runtcp.Start();
        }

        /// <summary>
        /// Starts handing the queued packets to IDataArrived; in HTTP mode starts polling GetDataURL.
        /// </summary>
        public void StartReader() {
            _readerRunning = true;
            // Only one processing thread is started, so calling again while it is alive just sets
            // the flag. The mode is fixed when the thread starts, and a later change of IsHttp
            // takes effect only after that thread has ended.
            if (processFeed == null || !processFeed.IsAlive) {
                processFeed = new Thread(_isHttp ? new ThreadStart(RunHTTP) : new ThreadStart(ProcessFeedQueuePacket)) { IsBackground = true };
                processFeed.Start();
            }
        }

        /// <summary>
        /// Clears the flag the processing loops test; they end after their current item or sleep.
        /// Frames are still queued while the connection stays up.
        /// </summary>
        public bool Stop() {
            lock (this) {
                _readerRunning = false;
                return true;
            }
        }

        public void Disconnect() {
            // Cleared first so that RunTCP and RunUDP, whose blocking reads throw when their
            // sockets close, exit without logging or reconnecting.
            _connectionFlag = false;
            _loggedIn = false;
            try {
                if (socket != null) {
                    socket.Close();
                    socket = null;
                }
                if (_udpSocket != null) {
                    _udpSocket.Close();
                    _udpSocket = null;
                }
                if (HeartBeat != null) {
                    HeartBeat.Dispose();
                    HeartBeat = null;
                }
            } catch (Exception ex) {
                ErrorLogger.Errorlog("FeedReader Disconnect: " + ex.Message);
            }
            try {
                // A NullReferenceException from a missing adapter is ignored.
                _dataArrivedEventAdapter.SetFeedServerDisconnectStatus();
            } catch (NullReferenceException) {
            }
        }

        /// <summary>
        /// Sends a command to the server once logged in; earlier commands are dropped, as
        /// FeedReceiver sends all registered keys when the login succeeds.
        /// </summary>
        public void SendCommand(string command) {
            // Without a socket, as in HTTP-connect mode, commands go nowhere; SendHttpCommand
            // sends them in that mode.
            if (!_loggedIn || socket == null) {
                return;
            }
            try {
                SendString(command);
            } catch (Exception e) {
                if (_dataArrivedEventAdapter != null) {
                    _dataArrivedEventAdapter.CommunicationError(e.Message);
                }
            }
        }

        private void SendString(string msg) {
            // The 4-byte big-endian prefix counts UTF-8 bytes, not characters. A 300-byte command
            // goes out as 00 00 01 2C followed by its bytes, and the empty heartbeat is just 00 00
            // 00 00.
            byte[] bMsg = Encoding.UTF8.GetBytes(msg);
            byte[] bKeyMsg = new byte[bMsg.Length + 4];
            bKeyMsg[0] = (byte)(bMsg.Length >> 24);
            bKeyMsg[1] = (byte)(bMsg.Length >> 16);
            bKeyMsg[2] = (byte)(bMsg.Length >> 8);
            bKeyMsg[3] = (byte)bMsg.Length;
            bMsg.CopyTo(bKeyMsg, 4);
            lock (sendLock) {
                socket.Send(bKeyMsg);
            }
            if (HeartBeat != null) {
                // Any send moves the next heartbeat 10 s away, so heartbeats go out only after 10
                // s without other traffic.
                HeartBeat.Change(10000, 10000);
            }
            if (ConfigurationService.isLogApplicationActivityMessage()) {
                FileLogger.logMessage("Send Command: " + msg + " \n");
            }
        }

        /// <summary>
        /// Runs on a timer thread, where an unhandled exception would end the process, so failures
        /// are logged here.
        /// </summary>
        private void SendHeartBeatPacket(object state) {
            try {
                if (_loggedIn && socket != null) {
                    SendString("");
                }
            } catch (Exception ex) {
                ErrorLogger.Errorlog("FeedReader heartbeat: " + ex.Message);
            }
        }

        /// <summary>
        /// Thin-client command: GET http://server:port/Feeds/command?UserId=..&amp;Keys=..
        /// </summary>
        public void SendHttpCommand(string user, string command, string parameters) {
            if (user == null || !_isHttpConnect || !_readerRunning) {
                return;
            }
            // Only the parameters are URL-encoded; user and command go into the URL as given. The
            // reply body is not read.
            DataURL cnn = new DataURL("http://" + _serverIpAddress + ":" + _serverTcpPort + "/Feeds/" + command + "?UserId=" + user + "&Keys=" + HttpUtility.UrlEncode(parameters), null, _proxySettings);
            cnn.DisplayInterface = this;
            if (!cnn.ExecuteUrl() && _dataArrivedEventAdapter != null) {
                _dataArrivedEventAdapter.CommunicationError("Send Command: " + cnn.ErrorMessage);
            }
            cnn.Disconnect();
        }

        /// <summary>
        /// Reads frames until the connection ends. The first frame is the login reply; the rest are
        /// queued for ProcessFeedQueuePacket.
        /// </summary>
        private void RunTCP() {
            // The socket is captured so that, after Disconnect or a reconnect replaces the field,
            // this thread can tell it no longer owns the current connection.
            Socket readSocket = socket;
            try {
                using (NetworkStream stream = new NetworkStream(readSocket, false)) {
                    while (_connectionFlag) {
                        // A frame is one type byte, a 2-byte big-endian length and the payload.
                        // For example, 19 00 05 followed by 5 bytes is one ASCII packet of 5
                        // bytes, and no payload can exceed 65535 bytes.
                        int type = stream.ReadByte();
                        if (type < 0) {
                            throw new IOException("Connection closed by Feed Server.");
                        }
                        byte[] length = ReadFully(stream, 2);
                        ReceiveFrame((byte)type, ReadFully(stream, (length[0] << 8) | length[1]));
                    }
                }
            } catch (Exception ex) {
                // Only a failure on the still-current socket of a wanted connection is reported.
                // This thread then runs the reconnect loop itself and ends after it.
                if (_connectionFlag && readSocket == socket) {
                    ErrorLogger.Errorlog("Exception on FeedReader RunTCP: " + ex.Message);
                    readSocket.Close();
                    Disconnected();
                }
            }
        }

        /// <summary>
        /// NetworkStream.Read can return fewer bytes than asked, so this loops until count bytes
        /// are in; a zero return means the peer closed.
        /// </summary>
        private static byte[] ReadFully(Stream stream, int count) {
            byte[] data = new byte[count];
            for (int read = 0, n; read < count; read += n) {
                if ((n = stream.Read(data, read, count - read)) <= 0) {
                    throw new IOException("Connection closed by Feed Server.");
                }
            }
            return data;
        }

        private void ReceiveFrame(byte type, byte[] payload) {
            if (_dataArrivedEventAdapter != null) {
                // Counts the 3 header bytes as well as the payload.
                _dataArrivedEventAdapter.ByteReceived(payload.Length + 3);
            }
            // After login every frame is queued unparsed; parsing happens on the processing
            // thread.
            if (_loggedIn) {
                FeedPacketQueue.Enqueue(new object[] { type, payload });
                return;
            }
            // The first frame is the login reply. Any mention of LZ4 selects LZ4, and only a reply
            // starting with "306" logs in; any other reply disconnects after being passed on.
            string reply = Encoding.UTF8.GetString(payload).TrimEnd('\0', '\r', '\n');
            _compressionType = reply.Contains("LZ4") ? "LZ4" : "ZLIB";
            _loggedIn = reply.StartsWith("306");
            _dataArrivedEventAdapter.ConnectSucceeded(reply);
            if (!_loggedIn) {
                Disconnect();
            }
        }

        /// <summary>
        /// Tells FeedReceiver the connection is gone and, with auto reconnect on, connects again
        /// every 5 s; the new login sends the registered keys again.
        /// </summary>
        private void Disconnected() {
            // Reports the loss as a "707" login reply, so FeedReceiver sees it through the same
            // callback as a login.
            _loggedIn = false;
            _dataArrivedEventAdapter.ConnectSucceeded("707^Disconnected from Feed Server.");
            try {
                _dataArrivedEventAdapter.SetFeedServerDisconnectStatus();
            } catch (NullReferenceException) {
            }
            // Retries every 5 s while auto reconnect is on and Disconnect has not been called. A
            // successful Connect starts a new RunTCP thread and this loop returns; a failure is
            // logged and retried.
            while (ConfigurationService._isAutoReconnect && _connectionFlag) {
                Thread.Sleep(5000);
                try {
                    if (_connectionFlag) {
                        Connect();
                    }
                    return;
                } catch (Exception ex) {
                    ErrorLogger.Errorlog("FeedReader reconnect: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// UDP (or multicast) data: each datagram is one frame.
        /// </summary>
        private void RunUDP() {
            try {
                _udpSocket = new UdpClient();
                // Binds on all interfaces at UdpPort; the multicast group is joined only when one
                // is set.
                _udpSocket.Client.Bind(new IPEndPoint(IPAddress.Any, _serverUdpPort));
                if (!string.IsNullOrEmpty(_multicastGroup)) {
                    _udpSocket.JoinMulticastGroup(IPAddress.Parse(_multicastGroup));
                }
                IPEndPoint endPoint = null;
                while (_connectionFlag && _udpSocket != null) {
                    byte[] datagram = _udpSocket.Receive(ref endPoint);
                    int start = 0;
                    if (_withJFDHeaders) {
                        // JFD header: four '^'-ended fields, the third naming the client or "*".
                        for (int fields = 0; fields < 4 && start < datagram.Length; start++) {
                            if (datagram[start] == '^') {
                                fields++;
                            }
                        }
                        // Example: a datagram starting "A^B^CLIENT1^D^" leaves start at 14, just
                        // past the fourth '^'. The header text is kept in JfdHeader, and its third
                        // field CLIENT1 is compared case-insensitively with UserName.
                        JFDHeader = Encoding.UTF8.GetString(datagram, 0, start);
                        string toClientID = JFDHeader.Split('^')[2].ToUpper();
                        // Datagrams addressed to another client are skipped; "*" is accepted by
                        // every client.
                        if (!toClientID.Equals(UserName.ToUpper()) && !toClientID.Equals("*")) {
                            continue;
                        }
                    }
                    // Fewer than 3 bytes after the header cannot hold a frame header, so the
                    // datagram is dropped.
                    if (datagram.Length - start >= 3) {
                        // The declared length is capped by what the datagram holds: 10 bytes after
                        // the header that declare a length of 20 give a 7-byte payload.
                        byte[] payload = new byte[Math.Min(datagram.Length - start - 3, (datagram[start + 1] << 8) | datagram[start + 2])];
                        Array.Copy(datagram, start + 3, payload, 0, payload.Length);
                        ReceiveFrame(datagram[start], payload);
                    }
                }
            } catch (Exception ex) {
                if (_connectionFlag) {
                    ErrorLogger.HandleError("FeedReader RunUDP ", ex, "");
                }
            }
        }

        /// <summary>
        /// Hands the queued frames on while the reader runs.
        /// </summary>
        private void ProcessFeedQueuePacket() {
            object[] item;
            while (_readerRunning) {
                // Polls with a 1 ms sleep when the queue is empty rather than blocking.
                if (!FeedPacketQueue.TryDequeue(out item)) {
                    Thread.Sleep(1);
                    continue;
                }
                try {
                    InterpretFrame((byte)item[0], (byte[])item[1]);
                } catch (Exception ex) {
                    ErrorLogger.Errorlog("FeedReader ProcessFeedQueuePacket: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// One frame by its type byte (see the class remarks).
        /// </summary>
        public void InterpretFrame(byte type, byte[] payload) {
            if (type == (byte)STARTOFPACKET) {
                InterpretPacket(payload);
            } else if (type == (byte)ENDOFPACKET) {
                // Each line of the decompressed block is one ASCII packet.
                foreach (string line in Encoding.UTF8.GetString(DecompressData(payload)).Split('\n')) {
                    InterpretPacketList(line);
                }
            } else if (type == 0) {
                foreach (string line in Encoding.UTF8.GetString(DecompressData(payload)).Split('\n')) {
                    string[] fields = line.Trim().Split('$');
                    // Field 2 is the key: in "1$5$ABC$..." it is ABC, and the line is handed on
                    // only if ABC is registered. Lines with fewer than three fields are dropped.
                    if (fields.Length > 2 && _registeredKeys.Contains(fields[2])) {
                        _dataArrivedEventAdapter.FeedArrivedAscii(line.Trim());
                    }
                }
            } else {
                // Any other type byte is read as a compressed packet collection.
                readCompressedTCPPacket(payload);
            }
        }

        private void readCompressedTCPPacket(byte[] bCompressPacket) {
            using (BinaryReader packetBuffer = new BinaryReader(new MemoryStream(DecompressData(bCompressPacket)))) {
                // Decompressed layout: a 2-byte count, then for each packet a 2-byte length and
                // its bytes, e.g. 00 02 | 00 03 a b c | 00 01 x. A count or length byte missing at
                // the end throws EndOfStreamException, which ProcessFeedQueuePacket logs.
                int packetsInCollection = ReadShort(packetBuffer);
                for (int index = 0; index < packetsInCollection; ++index) {
                    byte[] packet = packetBuffer.ReadBytes(ReadShort(packetBuffer));
                    // Zero-length packets are skipped.
                    if (packet.Length > 0 && packet[0] == (byte)BINARYPACKET) {
                        InterpretBinaryPacket(packet);
                    } else if (packet.Length > 0) {
                        InterpretPacket(packet);
                    }
                }
            }
        }

        private static int ReadShort(BinaryReader reader) {
            return (reader.ReadByte() << 8) | reader.ReadByte();
        }

        /// <summary>
        /// ZLIB or LZ4, as the login reply said.
        /// </summary>
        private byte[] DecompressData(byte[] inData) {
            if (_compressionType.Equals("LZ4")) {
                // LZ4Codec.Unwrap reads the library's wrapped format, which carries the original
                // length.
                return LZ4Codec.Unwrap(inData, 0);
            }
            using (MemoryStream outMemoryStream = new MemoryStream()) {
                // A ZOutputStream built without a compression level inflates what is written to
                // it, and finish flushes the rest before the buffer is read.
                using (ZOutputStream outZStream = new ZOutputStream(outMemoryStream)) {
                    outZStream.Write(inData, 0, inData.Length);
                    outZStream.finish();
                    return outMemoryStream.ToArray();
                }
            }
        }

        private void InterpretBinaryPacket(byte[] packet) {
            MemoryStream quoteDataStream = new MemoryStream(packet);
            // Byte 0 is the 0x1B marker and byte 1 the service, so the stream is passed on
            // positioned at byte 2. Services other than the five listed are ignored, though
            // _lastServiceNo still records them.
            quoteDataStream.ReadByte();
            int iTransactionType = quoteDataStream.ReadByte();
            _lastServiceNo = iTransactionType;
            switch (iTransactionType) {
                case TouchLineFeedReader.QUOTES:
                case TouchLineFeedReader.INDICES:
                case TouchLineFeedReader.FANDOQUOTE:
                    _dataArrivedEventAdapter.BinaryQuoteArrived(quoteDataStream, iTransactionType);
                    break;
                case TouchLineFeedReader.MDEPTH:
                case TouchLineFeedReader.FANDOMDEPTH:
                    _dataArrivedEventAdapter.BinaryMDepthArrived(quoteDataStream, iTransactionType);
                    break;
            }
        }

        private void InterpretPacket(byte[] packet) {
            InterpretPacketList(Encoding.UTF8.GetString(packet));
        }

        /// <summary>
        /// One ASCII packet "length^service^fields^...": the service number picks the IDataArrived
        /// callback, which reads the fields from the tokenizer.
        /// </summary>
        public void InterpretPacketList(string tmp) {
            try {
                // Trailing NULs and line ends are removed. Null becomes empty and, like anything
                // under 5 characters such as "12^5", is ignored.
                tmp = tmp == null ? "" : tmp.TrimEnd('\0', '\r', '\n');
                if (tmp.Trim().Length < 5 || _dataArrivedEventAdapter == null) {
                    return;
                }
                if (ConfigurationService.isLogApplicationActivityMessage()) {
                    FileLogger.logMessage("Feed Packet: " + tmp + " \n");
                }
                // As the code uses it, the tokenizer returns each '^' as a token of its own.
                // Tracing "12^5^A^B": the length "12" is read and its '^' skipped, then "5" is
                // read as the service and its '^' skipped, which leaves the fields for the
                // callback. A packet starting with '^' has no length token, so only that '^' is
                // consumed.
                Tokenizer packetParser = new Tokenizer(tmp, PACKETDELIMITER, true);
                // packet length
                if (!packetParser.NextToken().Equals(PACKETDELIMITER)) {
                    packetParser.NextToken();
                }
                tmp = packetParser.NextToken();
                // An empty service field ends the packet.
                if (tmp.Equals(PACKETDELIMITER)) {
                    return;
                }
                packetParser.NextToken();
                // A non-numeric service throws into the catch, which reports an unknown packet.
                int responseType = int.Parse(tmp);
                _lastServiceNo = responseType;
                // The thin client hands on depth and news only when asked for them.
                if (_isHttp && ((!mDepth && (responseType == TouchLineFeedReader.MDEPTH || responseType == TouchLineFeedReader.FANDOMDEPTH)) || (!news && (responseType == TouchLineFeedReader.FULLTEXTNEWS || responseType == TouchLineFeedReader.URLNEWS)))) {
                    return;
                }
                switch (responseType) {
                    // Each callback reads the remaining fields from the tokenizer. The first
                    // boolean is true for the FUTURES and FANDO services, and the second is true
                    // for the HIST services.
                    case TouchLineFeedReader.UMCPACKET:
                        _dataArrivedEventAdapter.UmcPacketArrived(packetParser, false, false);
                        break;
                    case TouchLineFeedReader.FUTURESUMCPACKET:
                        _dataArrivedEventAdapter.UmcPacketArrived(packetParser, true, false);
                        break;
                    case TouchLineFeedReader.QUOTES:
                        _dataArrivedEventAdapter.QuoteArrived(packetParser, false, false);
                        break;
                    case TouchLineFeedReader.HISTQUOTES:
                        _dataArrivedEventAdapter.QuoteArrived(packetParser, false, true);
                        break;
                    case TouchLineFeedReader.FANDOQUOTE:
                        _dataArrivedEventAdapter.QuoteArrived(packetParser, true, false);
                        break;
                    case TouchLineFeedReader.HISTFANDOQUOTE:
                        _dataArrivedEventAdapter.QuoteArrived(packetParser, true, true);
                        break;
                    case TouchLineFeedReader.MDEPTHPACKET:
                        _dataArrivedEventAdapter.MdepthPacketArrived(packetParser, false);
                        break;
                    case TouchLineFeedReader.FUTURESMDEPTHPACKET:
                        _dataArrivedEventAdapter.MdepthPacketArrived(packetParser, true);
                        break;
                    case TouchLineFeedReader.MDEPTH:
                        _dataArrivedEventAdapter.MdepthArrived(packetParser, false);
                        break;
                    case TouchLineFeedReader.FANDOMDEPTH:
                        _dataArrivedEventAdapter.MdepthArrived(packetParser, true);
                        break;
                    case TouchLineFeedReader.FULLTEXTNEWS:
                    case TouchLineFeedReader.URLNEWS:
                        _dataArrivedEventAdapter.NewsArrived(packetParser, responseType);
                        break;
                    case TouchLineFeedReader.BROADCAST:
                        _dataArrivedEventAdapter.BroadcastArrived(packetParser);
                        break;
                    case TouchLineFeedReader.ORDER:
                        _dataArrivedEventAdapter.OrderResponseArrived(packetParser);
                        break;
                    case TouchLineFeedReader.TRADE:
                        _dataArrivedEventAdapter.TradeConfirmationArrived(packetParser);
                        break;
                    case TouchLineFeedReader.UPDATION:
                        _dataArrivedEventAdapter.UpdationInfoArrived(packetParser);
                        break;
                    default:
                        _dataArrivedEventAdapter.UnknownPacketReceived();
                        break;
                }
            } catch (Exception ex) {
                ErrorLogger.Errorlog("FeedReader InterpretPacketList : " + ex.Message);
                // In HTTP mode a bad line also marks the poll as failed.
                if (_isHttp) {
                    _dataArrivedEventAdapter.HttpDataRequestFailed();
                }
                _dataArrivedEventAdapter.UnknownPacketReceived();
            }
        }

        /// <summary>
        /// Hands a whole ASCII history line to the adapter without parsing it.
        /// </summary>
        public void InterpretPacketListAsciiFeed(string tmp) {
            try {
                _dataArrivedEventAdapter.QuoteArrivedHistoryAscii(tmp);
            } catch (Exception ex) {
                ErrorLogger.Errorlog("FeedReader InterpretPacketListAsciiFeed : " + ex.Message);
                _dataArrivedEventAdapter.UnknownPacketReceived();
            }
        }

        /// <summary>
        /// Thin client: fetches GetDataURL every RefreshSpeed seconds, one packet a line.
        /// </summary>
        private void RunHTTP() {
            // Ends when the reader is stopped or GetDataURL is null. Each pass fetches the URL,
            // interprets every line and then sleeps RefreshSpeed seconds (10 s by default), so a
            // Stop takes effect only after the sleep.
            while (_readerRunning && getDataURL != null) {
                _dataArrivedEventAdapter.HttpDataRequested();
                DataURL cnn = new DataURL(getDataURL, null, _proxySettings);
                cnn.DisplayInterface = this;
                if (cnn.ExecuteUrl()) {
                    foreach (string line in cnn.GetValues()) {
                        InterpretPacketList(line);
                    }
                    _dataArrivedEventAdapter.HttpDataRequestComplete();
                } else {
                    // On failure DataURL has already reported the error through ErrorMessage
                    // below.
                    _dataArrivedEventAdapter.HttpDataRequestFailed();
                }
                cnn.Disconnect();
                Thread.Sleep(_dataRefreshSpeed * 1000);
            }
        }

        /// <summary>
        /// This method and ErrorMessage implement IDataUrlDisplay, forwarding DataURL's messages to
        /// the adapter when one is set.
        /// </summary>
        public void StatusMessage(string message) {
            if (_dataArrivedEventAdapter != null) {
                _dataArrivedEventAdapter.StatusMessage(message);
            }
        }

        public void ErrorMessage(string message) {
            if (_dataArrivedEventAdapter != null) {
                _dataArrivedEventAdapter.ErrorMessage(message);
            }
        }

        /// <summary>
        /// Gives false when there is no adapter.
        /// </summary>
        public bool GetProxyData() {
            return _dataArrivedEventAdapter != null && _dataArrivedEventAdapter.GetProxyData();
        }
    }
}
