/*
 * Keeps a client connection to a market-data feed server and turns its traffic into callbacks on
 * an IDataArrived adapter. Over TCP, SocketConnect sends a text connect request. ReceiveCallBack
 * reads the login reply, then rebuilds frames with a 3-byte header into FeedPacketQueue.
 * ProcessFeedQueuePacket, on the runtcp thread, decodes each frame as plain text, a zlib packet
 * collection or a compressed ASCII block, or queues it as a broadcast message for
 * ShowBroadcastMessge. Over UDP or multicast, RunUDP receives datagrams, breakUpPackets splits
 * them into FeedUDPPacketQueue, and DoUDPPacketProcessing strips routing headers and decodes them.
 * The mode setters must run before Connect or StartReader starts runtcp, and Disconnect closes the
 * sockets, aborts the threads and drops queued packets.
 */
namespace EltaDor.DataFeed.FeedReader {
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Web;
    using ComponentAce.Compression.Libs.zlib;
    using EltaDor.DataFeed.DataURL;
    using EltaDor.DataFeed.Util;
    using Tokenizer = EltaDor.DataFeed.Util.Tokenizer;
    using EltaDor.Utility;
    using EltaDor.Utility.Logging;
    using EltaDor.Collections;
    using System.Collections;
    using LZ4;
    using System.Net.NetworkInformation;
    using System.Collections.Concurrent;
    using System.Globalization;

    /// <summary>
    /// Represents the TouchLineFeedReader object
    /// </summary>
    public class TouchLineFeedReader : IDataUrlDisplay {
        #region Constants

        /// <summary>
        /// Numeric service codes. InterpretPacket and InterpretPacketList parse the second
        /// '^'-separated field of a text packet and switch on these values. The binary decoders
        /// switch on QUOTES, MDEPTH, INDICES, FANDOQUOTE and FANDOMDEPTH, read from the byte after
        /// the packet's marker. A new code needs a case in both text switches before it reaches the
        /// adapter.
        /// </summary>
        public const int QUOTES = 1;
        public const int FULLTEXTNEWS = 2;
        public const int URLNEWS = 7;
        public const int INDICES = 50;
        public const int BROADCAST = 5;
        public const int MDEPTH = 10;
        public const int ORDER = 21;
        public const int TRADE = 26;
        public const int UPDATION = 31;
        public const int FANDOQUOTE = 11;
        public const int FANDOMDEPTH = 12;
        public const int HISTFANDOQUOTE = 13;
        public const int HISTQUOTES = 14;
        public const int UMCPACKET = 15;
        public const int FUTURESUMCPACKET = 16;
        public const int MDEPTHPACKET = 17;
        public const int FUTURESMDEPTHPACKET = 18;
        public const int SPREADQUOTE = 19;
        public const int SPREADMDEPTH = 20;
        /// <summary>
        /// DecompressData picks its codec from the ConfigurationService.CompressionType string
        /// ("ZLIB" or anything else for LZ4), not from these two numbers.
        /// </summary>
        public const int ZLIBCOMPRESSION = 0;
        public const int LZOCOMPRESSION = 1;

        #endregion

        #region Public Members

        /// <summary>
        /// Username
        /// </summary>
        public string UserName = "";
        public long pcount = 0;

        /// <summary>
        /// STARTOFPACKET identifier
        /// </summary>
        public static sbyte STARTOFPACKET = 0x19;
        /// <summary>
        /// BINARYPACKET identifier
        /// </summary>
        public static sbyte BINARYPACKET = 0x1B;
        /// <summary>
        /// ENDOFPACKET identifier
        /// </summary>
        public static sbyte ENDOFPACKET = 0x1A;
        /// <summary>
        /// MULTIPACKETDELIMITER identifier
        /// </summary>
        public static sbyte MULTIPACKETDELIMITER = 0x18;
        /// <summary>
        /// PACKETDELIMITER identifier
        /// </summary>
        public static readonly string PACKETDELIMITER = "^";
        /// <summary>
        /// PACKEDMASK identifier
        /// </summary>
        public static sbyte PACKEDMASK = 0x40;
        /// <summary>
        /// COMPRESSEDMASK identifier
        /// </summary>
        public static sbyte COMPRESSEDMASK = unchecked((sbyte)0x80);
        /// <summary>
        /// OPTIMALNUMBEROFPACKETS identifier
        /// </summary>
        public static int OPTIMALNUMBEROFPACKETS = 30;
        /// <summary>
        /// IsRunning
        /// </summary>
        public static bool isRunning = false;

        #endregion

        #region Private Members
        /// <summary>
        /// Holds [header type byte, payload bytes] pairs. ReceiveCallBack adds them on a socket I/O
        /// thread and ProcessFeedQueuePacket takes them on the runtcp thread; the concurrent queue
        /// lets the two share it without a lock. Disconnect swaps in a new empty queue, so anything
        /// still pending is dropped.
        /// </summary>
        private ConcurrentQueue<object[]> FeedPacketQueue;
        /// <summary>
        /// Receives single packets split out of binary datagrams by breakUpPackets, or whole ASCII
        /// datagrams from breakUpPacketsASCII. DoUDPPacketProcessing is the consumer.
        /// </summary>
        private ConcurrentQueue<byte[]> FeedUDPPacketQueue;
        /// <summary>
        /// Holds the raw payloads of TCP frames whose type byte is ETX; ShowBroadcastMessge
        /// decompresses them and splits them into lines.
        /// </summary>
        private ConcurrentQueue<byte[]> FeedMessageQueue;
        /// <summary>
        /// DataArrivedEventAdapter.
        /// </summary>
        private IDataArrived _dataArrivedEventAdapter;

        /// <summary>
        /// Registered keys of TouchLine.
        /// </summary>
        private TreeMap _registeredKeys;

        /// <summary>
        /// httpConnection class
        /// </summary>
        private DataURL _dataUrl;

        /// <summary>
        /// AuthenticateString
        /// </summary>
        private string _authenticateString;

        /// <summary>
        /// ConnectionFlag
        /// </summary>
        private bool _connectionFlag;

        /// <summary>
        /// IsFirstCommand
        /// </summary>
        private bool _isFirstCommand = true;

        /// <summary>
        /// ReaderRunning
        /// </summary>
        private bool _readerRunning;

        /// <summary>
        /// IsHttpConnect
        /// </summary>
        private bool _isHttpConnect;

        /// <summary>
        /// IsPlainUdp
        /// </summary>
        private bool _isPlainUdp;

        /// <summary>
        /// IsHttp
        /// </summary>
        private bool _isHttp;

        /// <summary>
        /// IsTcp
        /// </summary>
        private bool _isTcp = true;

        /// <summary>
        /// MulticastGroup
        /// </summary>
        private string _multicastGroup;

        /// <summary>
        /// TouchLineIpAddress
        /// </summary>
        private string _touchlineIpAddress;

        /// <summary>
        /// Both ports start at int.MaxValue. The constructor sets the TCP port and the UdpPort
        /// property sets the UDP one. IPEndPoint rejects ports above 65535, so RunUDP cannot bind
        /// until UdpPort has been given a real value.
        /// </summary>
        private int _touchlineTcpPort = int.MaxValue;
        private int _serverUdpPort = int.MaxValue;

        /// <summary>
        /// ProxyServerIp
        /// </summary>
        private string _proxyServerIP;

        /// <summary>
        /// ProxyServerPort
        /// </summary>
        private int _proxyServerPort = int.MaxValue;

        /// <summary>
        /// connectTimeOut
        /// </summary>
        private int _connectTimeOut = 60000;

        /// <summary>
        /// receiveTimeOut
        /// </summary>
        private int _receiveTimeOut = 12000;

        /// <summary>
        /// _dataRefreshSpeed
        /// </summary>
        private int _dataRefreshSpeed = 10;

        /// <summary>
        /// _udpSocket
        /// </summary>
        private UdpClient _udpSocket;

        /// <summary>
        /// _dataBinaryWriter
        /// </summary>
        private BinaryWriter _dataBinaryWriter;

        /// <summary>
        /// _proxySettings
        /// </summary>
        private ProxyCredentials _proxySettings;

        /// <summary>
        /// _webResponse
        /// </summary>
        private HttpWebResponse _webResponse;

        /// <summary>
        /// getDataURL
        /// </summary>
        private string getDataURL;

        /// <summary>
        /// news
        /// </summary>
        private bool news;

        /// <summary>
        /// mDepth
        /// </summary>
        private bool mDepth;

        /// <summary>
        /// quoteStream
        /// </summary>
        BinaryReader memoryStream;

        /// <summary>
        /// runtcp
        /// </summary>
        private Thread runtcp;        

        /// <summary>
        /// runUDP
        /// </summary>
        private Thread runUDP;

        /// <summary>
        /// process UDP packet.
        /// </summary>
        private Thread processUDP;

        /// <summary>
        /// _packetFieldsDelimitChar
        /// </summary>
        private sbyte _packetFieldsDelimitChar;

        /// <summary>
        /// lastServiceNo
        /// </summary>
        private int _lastServiceNo;

        /// <summary>
        /// IsStripHeader
        /// </summary>
        private bool _withJFDHeaders;

        /// <summary>
        /// JFDHeader
        /// </summary>
        private string JFDHeader;

        /// <summary>
        /// dataStrings
        /// </summary>
        ArrayList dataStrings;

        /// <summary>
        /// noOfScripPacketsReceived
        /// </summary>
        private int noOfScripPacketsReceived;
       
        /// <summary>
        /// bIsDisconnected
        /// </summary>
        private bool bIsDisconnected = false;

        /// <summary>
        /// QBuffer
        /// </summary>
        Stack qBuffer;

        /// <summary>
        /// FeedConnectSocket
        /// </summary>
        private Socket socket;
                 
        /// <summary>
        /// LoginCode
        /// </summary>
        private string LoginCode;

        /// <summary>
        /// Start of header byte.
        /// </summary>
        public static byte SOH = 0x19;

        /// <summary>
        /// End of text byte.
        /// </summary>
        public static byte ETX = 0x1A;

        /// <summary>
        /// Packet header string.
        /// </summary>
        public static string PacketHeader = ((char)SOH).ToString();

        /// <summary>
        /// Packet footer string.
        /// </summary>
        public static string PacketFooter = ((char)ETX).ToString();

        /// <summary>
        /// IP End point for connecting.
        /// </summary>
        private static IPEndPoint IP_END_POINT = null;

        /// <summary>
        /// Heatbeat callback interval
        /// </summary>
        private TimerCallback heartBeatCallBack;

        /// <summary>
        /// Heartbeat
        /// </summary>
        private Timer HeartBeat;

        /// <summary>
        /// dt - declared to refer in SendString()
        /// </summary>
        private DateTime dt;

        /// <summary>
        /// UdpClient.EndReceive in BufferPacket overwrites this with the sender of each datagram.
        /// </summary>
        private IPEndPoint _remoteIpEndPoint;

        // This delegate enables asynchronous calls to update LTP Cache (EltaDor.Utility.LTPCache)
        private delegate void AsyncUpdateNetPosition(string UMCCode, double MarketPrice, string exchange, bool futures, double BidPrice, double OfferPrice);        
        /// <summary>
        /// The constructor binds this to LTPCache.UpdateTouchLineCache. InterpretPacketAscii calls
        /// it through BeginInvoke, so cache updates run on a thread-pool thread and do not hold up
        /// packet decoding.
        /// </summary>
        private AsyncUpdateNetPosition asyncUpdateNetPosition;

        // This delegate enables asynchronous SendString calls
        private delegate void DelSocketCommunication(string value);


        /// <summary>
        /// Maps each trimmed "delete^1..." command to the time it was sent. SendString uses it to
        /// hold back an addkey for the same key that follows within 400 ms.
        /// </summary>
        private ConcurrentDictionary<string, DateTime> objLastKey = new ConcurrentDictionary<string, DateTime>();

        /// <summary>
        /// packedPkts
        /// </summary>
        private ArrayList _packedPkts;

        protected object lockObject = new object();

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Initialize TouchLineFeedReader object
        /// </summary>
        /// <param name="touchlineAddress">String</param>
        /// <param name="touchlinePort">int</param>
        /// <param name="dataEvent">IDataArrived</param>
        /// <param name="registeredKeys">TreeMap</param>
        /// <param name="proxySettings">ProxyCredentials</param>
        /// <param name="loggedInUser"> LoggedInUser</param>
        public TouchLineFeedReader(
            string touchlineAddress,
            int touchlinePort,
            IDataArrived dataEvent,
            TreeMap registeredKeys,
            ProxyCredentials proxySettings,
            string loggedInUser) {

            // The constructor only wires up state and opens no socket. The heartbeat timer starts
            // ticking here, while runtcp is created but not started; Connect, StartReader or the
            // first SendHttpCommand starts it.
            _touchlineIpAddress = touchlineAddress;
            _touchlineTcpPort = touchlinePort;
            _dataArrivedEventAdapter = dataEvent;
            // '^' as a signed byte. readCompressedTCPPacket compares raw packet bytes against it
            // to find the first field delimiter.
            _packetFieldsDelimitChar = Convert.ToSByte('^');
            _registeredKeys = registeredKeys;
            _proxySettings = proxySettings;
            qBuffer = new Stack();
            LoginCode = loggedInUser;
            FeedPacketQueue = new ConcurrentQueue<object[]>();
            FeedUDPPacketQueue = new ConcurrentQueue<byte[]>();
            FeedMessageQueue = new ConcurrentQueue<byte[]>();
            heartBeatCallBack = new TimerCallback(SendHeartBeatPacket);
            // Due time and period are both 10000 ms. SendString, each complete TCP frame and each
            // UDP datagram call Change(10000, 10000), so the heartbeat only fires after ten
            // seconds without traffic.
            HeartBeat = new Timer(heartBeatCallBack, null, 10000, 10000);
            // There is only one runtcp Thread object per reader, and a Thread can be started only
            // once. That is why every Start call below is guarded by an IsAlive check.
            runtcp = new Thread(new ThreadStart(this.RunTCP));
            asyncUpdateNetPosition = new AsyncUpdateNetPosition(LTPCache.UpdateTouchLineCache);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns and sets the AuthenticateString.
        /// </summary>
        public string AuthenticateString {
            get {
                return this._authenticateString;
            }

            set {
                this._authenticateString = value;
            }
        }

        /// <summary>
        /// Returns and sets the ConnectionFlag.
        /// </summary>
        public bool ConnectionFlag {
            get {
                return this._connectionFlag;
            }

            set {
                this._connectionFlag = value;
            }
        }

        /// <summary>
        /// Returns the ReaderRunning.
        /// </summary>
        public bool ReaderRunning {
            get {
                return _readerRunning;
            }
        }

        /// <summary>
        /// Returns and sets IsHttpConnect.
        /// </summary>
        public bool IsHttpConnect {
            get {
                return this._isHttpConnect;
            }

            set {
                this._isHttpConnect = value;
            }
        }

        /// <summary>
        /// Returns and sets IsHttp.
        /// </summary>
        public bool IsHttp {
            get {
                return this._isHttp;
            }

            set {
                this._isHttp = value;
            }
        }

        /// <summary>
        /// Returns and sets UdpPort.
        /// </summary>
        public int UdpPort {
            get {
                return this._serverUdpPort;
            }

            set {
                this._serverUdpPort = value;
            }
        }

        /// <summary>
        /// Returns and sets ProxyServerIp.
        /// </summary>
        public string ProxyServerIP {
            get {
                return this._proxyServerIP;
            }

            set {
                this._proxyServerIP = value;
            }
        }

        /// <summary>
        /// Returns and sets ProxyServerPort.
        /// </summary>
        public int ProxyServerPort {
            get {
                return this._proxyServerPort;
            }

            set {
                this._proxyServerPort = value;
            }
        }

        /// <summary>
        /// Returns and sets MulticastGroup.
        /// </summary>
        public string MulticastGroup {
            get {
                return this._multicastGroup;
            }

            set {
                this._multicastGroup = value;
            }
        }

        /// <summary>
        /// Returns and sets ConnectTimeOut.
        /// </summary>
        public int ConnectTimeOut {
            get {
                return this._connectTimeOut;
            }

            set {
                this._connectTimeOut = value;
            }
        }

        /// <summary>
        /// Returns and sets ReceiveTimeOut.
        /// </summary>
        public int ReceiveTimeOut {
            get {
                return this._receiveTimeOut;
            }

            set {
                this._receiveTimeOut = value;
            }
        }

        /// <summary>
        /// Returns and sets RefreshSpeed.
        /// </summary>
        public int RefreshSpeed {
            get {
                return this._dataRefreshSpeed;
            }

            set {
                this._dataRefreshSpeed = value;
            }
        }

        /// <summary>
        /// Returns and sets GetDataURL 
        /// </summary>
        public string GetDataURL {
            get {
                return this.getDataURL;
            }

            set {
                this.getDataURL = value;
            }
        }

        /// <summary>
        /// Sets News.
        /// </summary>
        public bool News {
            set {
                this.news = value;
            }
        }

        /// <summary>
        /// Sets MDepth.
        /// </summary>
        public bool MDepth {
            set {
                this.mDepth = value;
            }
        }

        /// <summary>
        /// Returns the LastServiceNo.
        /// </summary>
        public int LastServiceNo {
            get {
                return _lastServiceNo;
            }
        }

        /// <summary>
        /// Returns and sets JfdHeader.
        /// </summary>
        public string JfdHeader {
            get {
                return JFDHeader;
            }

            set {
                this.JFDHeader = value;
            }
        }

        /// <summary>
        /// Returns and sets PlainUDPOn 
        /// </summary>
        public bool PlainUDPOn {
            get {
                return _isPlainUdp;
            }

            // Any assignment switches to plain UDP: the TCP and HTTP flags are cleared and
            // _isPlainUdp is set true. The assigned value only decides _withJFDHeaders, so reading
            // the property back gives true whatever was assigned.
            set {
                _isTcp = false;
                _isHttp = false;
                _isPlainUdp = true;
                _withJFDHeaders = value;
            }
        }

        /// <summary>
        /// Gets the Queue Packet Count from both TCP and UDP Process
        /// </summary>
        public int QueueCount
        {
            get
            {
                // Only _isTcp is tested, so every other mode, HTTP included, reports the UDP
                // queue's count.
                if (_isTcp == false)
                {
                    return this.FeedUDPPacketQueue.Count;
                }
                else
                {
                    return this.FeedPacketQueue.Count;
                } 
            }
        }

        #endregion

        /// <summary>
        /// CheckUdpFeed().
        /// </summary>
        public void SetUdpOn() {
            // Unlike PlainUDPOn, this leaves _isPlainUdp false and takes _withJFDHeaders from
            // ConfigurationService.StripHeader. ProcessUMCPacket checks that both _isHttp and
            // _isTcp are false, so after either UDP setter it skips the extra leading UDP fields.
            _isTcp = false;
            _isHttp = false;
            _withJFDHeaders = ConfigurationService.StripHeader;
            _isPlainUdp = false;
        }

        /// <summary>
        /// CheckTcpFeed().
        /// </summary>
        public void SetTcpOn() {
            // Each of the Set...On methods and PlainUDPOn clears the flags of the other modes, so
            // whichever was called last decides the mode.
            _isTcp = true;
            _isHttp = false;
            _isPlainUdp = false;
        }

        /// <summary>
        /// CheckHttpFeed()
        /// </summary>
        public void SetHttpOn() {
            _isTcp = false;
            _isHttp = true;
            _isPlainUdp = false;
        }

        /// <summary>
        /// Connect Method.
        /// </summary>
        public void Connect() {
            // The flag must be true before the thread starts. If it is false, RunTCP returns at
            // once and the thread ends without connecting.
            _connectionFlag = true;
            if (!runtcp.IsAlive) {
                runtcp.Start();
            }
        }

        /// <summary>
        /// Reader Start method.
        /// </summary>
        public void StartReader() {
            // _readerRunning gates SendHttpCommand. In HTTP-connect mode without plain UDP the
            // thread is not started here; SendHttpCommand starts it on the first command instead.
            // Clearing _isFirstCommand stops that later path from trying to start it again.
            _readerRunning = true;
            if (!_isHttpConnect || _isPlainUdp) {                
                if (!runtcp.IsAlive) {
                    runtcp.Start();
                }

                _isFirstCommand = false;
            }
        }

        /// <summary>
        /// Sends the string to the socket.
        /// </summary>
        /// <param name="msg">String</param>
        public void SendString(string msg)
        {
            // Sends a command on the TCP socket as a 4-byte big-endian length followed by the
            // UTF-8 text, with the length taken from msg.Length. An empty string, which is what
            // the heartbeat sends, goes out as four zero bytes. A null msg skips the key-timing
            // block and then throws NullReferenceException at msg.Length, which is only logged.
            try
            {
                //Added to solve Addkey Delete key Issue
                if (!string.IsNullOrEmpty(msg))
                {
                    // A "delete^1" command records when it was sent, so that a re-add of the same
                    // key can be spaced out from it.
                    if (msg.StartsWith("delete^1"))
                    {
                        if (objLastKey.ContainsKey(msg.Trim()))
                        {
                            objLastKey[msg.Trim()] = DateTime.Now;
                        }
                        else
                        {
                            objLastKey.TryAdd(msg.Trim(), DateTime.Now);
                        }
                    }
                    else
                    {
                        // An addkey is matched to its delete by replacing "addkey" with "delete",
                        // trimming and appending "^". For example, "delete^1^K^" is stored when
                        // sent; a later "addkey^1^K" becomes "delete^1^K^" and matches it.
                        if (objLastKey.ContainsKey(msg.Replace("addkey", "delete").Trim() + "^"))
                        {
                            objLastKey.TryRemove(msg.Replace("addkey", "delete").Trim() + "^", out dt);
                            TimeSpan ts = DateTime.Now - dt;
                            // If the delete went out less than 400 ms ago, the addkey waits out
                            // the rest of the window: 150 ms after the delete, the thread sleeps
                            // 250 ms. The entry is removed either way, so only the first addkey
                            // after a delete is delayed.
                            if (ts.TotalMilliseconds < 400)
                            {
                                System.Threading.Thread.Sleep((400 - Convert.ToInt32(ts.TotalMilliseconds)));
                            }
                        }
                    }
                }
                // On a little-endian machine, "abc" has Length 3 and Twiddle(3) gives 0x03000000.
                // BitConverter writes that as 00 00 00 03, so the bytes sent are 00 00 00 03 61 62
                // 63.
                int Length = msg.Length;
                byte[] bLength = BitConverter.GetBytes(Twiddle(Length));
                byte[] bMsg = Encoding.UTF8.GetBytes(msg);
                byte[] bKeyMsg = new byte[bMsg.Length + bLength.Length];
                bLength.CopyTo(bKeyMsg, 0);
                bMsg.CopyTo(bKeyMsg, bLength.Length);
                // socket is null before SocketConnect has run and after Disconnect. A send then
                // throws NullReferenceException, which the first catch only logs, so no reconnect
                // follows.
                socket.Send(bKeyMsg);
                // A successful send pushes the next heartbeat back by ten seconds.
                HeartBeat.Change(10000, 10000);
                if (ConfigurationService.isLogApplicationActivityMessage())
                {
                    FileLogger.logMessage("Send Command: " + msg + " \n");
                }
            }
            catch (NullReferenceException ne)
            {
                ErrorLogger.Errorlog("Exception Send Command(Null Reference): " + ne.Message + " \n");
            }
            catch (InvalidOperationException ioe)
            {
                ErrorLogger.Errorlog("Exception Send Command(Invalid operation): " + ioe.Message + " \n");
            }
            catch (System.Exception ex)
            {
                // Any other failure, such as a SocketException from a dropped connection, reports
                // code 707 and reconnects on the calling thread. _connectionFlag is cleared first,
                // so a second failing send does not start another reconnect before SocketConnect
                // sets the flag again.
                ErrorLogger.Errorlog("Exception Send Command: " + ex.Message + " \n" + ex.StackTrace);
                if (_connectionFlag == true)
                {
                    _connectionFlag = false;
                    _dataArrivedEventAdapter.TouchLineConnectSucceeded("707^Disconnected from Feed Server.");
                    SocketConnect();
                }
            }
        }

        /// <summary>
        /// Sends the command to server.
        /// </summary>
        /// <param name="command">String</param>
        public void SendCommand(string command) {
            // SendString catches its own exceptions. This handler only sees what escapes from
            // inside SendString's catch blocks, such as an exception thrown by the adapter call
            // there.
            try {
                SendString(command);
            } catch (Exception e) {
                if (_dataArrivedEventAdapter != null) {
                    _dataArrivedEventAdapter.CommunicationError(e.Message);
                }
            }
        }

        /// <summary>
        /// 1.0 Requesting http command.
        /// </summary>
        /// <param name="user">string</param>
        /// <param name="command">string</param>
        /// <param name="parameters">string</param>
        public void SendHttpCommand(string user, string command, string parameters) {
            // Sends a command as a one-off HTTP request instead of over the TCP socket. Nothing is
            // sent without a user, outside HTTP-connect mode, or while the reader is stopped.
            if (user == null || !_isHttpConnect) {
                return;
            }

            // In plain UDP mode, only requests whose parameters contain "1.2" go out. Parameters
            // must not be null here, because Contains would throw before the try block.
            if (_isPlainUdp && !parameters.Contains("1.2")) {
                return;
            }
           
            if (_readerRunning) {
                DataURL cnn = null;
                string url = "http://" + _touchlineIpAddress + ":" + _touchlineTcpPort + "/Feeds/" + command;
                
                try {
                    // Only the key list is URL-encoded; the user id is appended as it is. For
                    // example, parameters "a^b" are sent as "a%5eb".
                    url = url + "?UserId=" + user + "&Keys=" + HttpUtility.UrlEncode(parameters);
                    cnn = new DataURL(url, null, _proxySettings);
                    cnn.DisplayInterface = this;

                    // This check and the GetValues check below run independently. A request that
                    // fails to execute and also returns no values therefore produces two error
                    // callbacks.
                    if (!cnn.ExecuteUrl()) {
                        if (_dataArrivedEventAdapter != null) {
                            if (!PlainUDPOn) {
                                _dataArrivedEventAdapter.CommunicationError("Send Command: " + cnn.ErrorMessage);
                            } else {
                                _dataArrivedEventAdapter.ErrorMessage("Request failed");
                            }
                        }
                    }

                    if (cnn.GetValues() == null) {
                        if (!PlainUDPOn) {
                            _dataArrivedEventAdapter.CommunicationError("Send Command: " + cnn.ErrorMessage);
                        } else {
                            _dataArrivedEventAdapter.ErrorMessage("Request data failed");
                        }
                    }

                    // The first HTTP command starts runtcp whether or not the request succeeded,
                    // unless StartReader already started it.
                    if (_isFirstCommand) {
                        _isFirstCommand = false;

                        if (!runtcp.IsAlive) {
                            runtcp.Start();
                        }
                    }
                } catch (Exception e) {
                    if (_dataArrivedEventAdapter != null) {
                        _dataArrivedEventAdapter.CommunicationError("Exception : " + e.Message);
                    }
                } finally {
                    // The DataURL connection is closed on every path, including after an
                    // exception.
                    if (cnn != null) {
                        cnn.Disconnect();
                    }
                }
            }
        }

        /// <summary>
        /// Stoping the process.
        /// </summary>
        /// <returns>bool</returns>
        public bool Stop() {
            // Takes the monitor on this instance only to clear _readerRunning. Sockets, threads
            // and the timer keep running until Disconnect. It always returns true.
            bool lockTaken = false;

            try {
                Monitor.Enter(this, ref lockTaken);
                _readerRunning = false;
                return true;
            } finally {
                if (lockTaken)
                    Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Disconnecting.
        /// </summary>
        public void Disconnect() {
            // Tears down in a fixed order: the HTTP connection, then the TCP socket, then the UDP
            // socket, so blocked receives fail before their threads are aborted. bIsDisconnected
            // is set before the UDP close, so RunUDP stops trying to rebind. Every exception is
            // swallowed, so a partial teardown goes unreported.
            try {
                if (_dataUrl != null) {
                    _dataUrl.Disconnect();
                    _dataUrl = null;
                }

                if (socket != null) {
                    socket.Close();
                    socket = null;
                }

                if (_udpSocket != null) {
                    bIsDisconnected = true;
                    _udpSocket.Close();
                    _udpSocket = null;
                }               
                if (runUDP != null && runUDP.IsAlive) {
                    runUDP.Abort();
                }
                if (runtcp != null && runtcp.IsAlive) {
                    runtcp.Abort();
                    // The queues are replaced rather than drained, so pending packets are dropped
                    // and the next consumer starts from an empty queue.
                    FeedPacketQueue = null;
                    FeedPacketQueue = new ConcurrentQueue<object[]>();
                }
                if (processUDP != null && processUDP.IsAlive) {
                    processUDP.Abort();
                    FeedUDPPacketQueue = null;
                    FeedUDPPacketQueue = new ConcurrentQueue<byte[]>();
                }

                // The constructor is the only place the timer is created, so heartbeats stop for
                // the rest of this instance's life.
                HeartBeat.Dispose();
                if (heartBeatCallBack != null) {
                    heartBeatCallBack = null;
                }

                if (HeartBeat != null) {
                    HeartBeat = null;
                }
            } catch (Exception) {
            }

        }

        /// <summary>
        /// Show Status message.
        /// </summary>
        /// <param name="message">string</param>
        public void StatusMessage(string message) {
            // StatusMessage, ErrorMessage and GetProxyData implement IDataUrlDisplay.
            // SendHttpCommand sets this reader as the DataURL's DisplayInterface. Each one
            // forwards to the adapter and does nothing when no adapter is set; GetProxyData then
            // returns false.
            if (_dataArrivedEventAdapter != null) {
                _dataArrivedEventAdapter.StatusMessage(message);
            }
        }

        /// <summary>
        /// Show Error Message.
        /// </summary>
        /// <param name="message">string</param>
        public void ErrorMessage(string message) {
            if (_dataArrivedEventAdapter != null) {
                _dataArrivedEventAdapter.ErrorMessage(message);
            }
        }

        /// <summary>
        /// Get Proxy Data.
        /// </summary>
        /// <returns>bool</returns>
        public bool GetProxyData() {
            if (_dataArrivedEventAdapter != null) {
                return _dataArrivedEventAdapter.GetProxyData();
            } else {
                return false;
            }
        }

        /// <summary>
        /// Start tcp packet reading.
        /// </summary>
        private void RunTCP() {
            // Entry point of runtcp. SocketConnect returns after sending the connect request and
            // starting the receive chain, or after its failure handling. ProcessFeedQueuePacket
            // then loops forever on this thread. If _connectionFlag is false, the method returns
            // at once and the thread ends.
            if (_connectionFlag) {                
                SocketConnect();
                ProcessFeedQueuePacket();
            }
        }
        /// <summary>
        /// Get UDP Packets from Local Socket.
        /// </summary>
        private void RunUDP()
        {
            // Receives datagrams with a blocking Receive in an endless loop. The first pass binds
            // a new UdpClient to every local address on _serverUdpPort and joins the multicast
            // group when configured. Each later pass receives one datagram and hands it to
            // AsyncReceivePacketOnPlainUdp on this same thread.
            try
            {
                IPEndPoint endPoint = null;
                bool isBinded = false;
                bIsDisconnected = false;

                while (true)
                {
                    // While bIsDisconnected is true, each pass of the loop skips all work.
                    if (!bIsDisconnected)
                    {
                        if (!isBinded)
                        {
                            try
                            {
                                if (endPoint == null)
                                {
                                    endPoint = new IPEndPoint(IPAddress.Any, _serverUdpPort);
                                }

                                if (_udpSocket == null)
                                {
                                    _udpSocket = new UdpClient();
                                    // If binding or IPAddress.Parse of _multicastGroup throws, the
                                    // error is logged and the loop goes round. The next pass finds
                                    // _udpSocket already set and carries on receiving without
                                    // joining the group.
                                    _udpSocket.Client.Bind(endPoint);
                                    if (ConfigurationService.IsMultiCast())
                                    {
                                        _udpSocket.JoinMulticastGroup(IPAddress.Parse(_multicastGroup));
                                    }
                                }

                                // continue goes back to the top of the loop, so the receive branch
                                // runs on the next pass.
                                isBinded = true;
                                continue;
                            }
                            catch (System.Exception ex)
                            {
                                ErrorLogger.HandleError("RunUDP ", ex, "");
                                continue;
                            }
                        }

                        if (_udpSocket != null)
                        {
                            byte[] receiveBuffer = null;

                            try
                            {
                                if (_udpSocket != null)
                                {
                                    // Receive blocks until a datagram arrives, and each time it
                                    // overwrites endPoint with the sender's address.
                                    receiveBuffer = _udpSocket.Receive(ref endPoint);
                                    AsyncReceivePacketOnPlainUdp(receiveBuffer);
                                }
                            }
                            catch (SocketException)
                            {
                            }                            
                            // A SocketException is ignored, such as the one raised when
                            // SocketConnect or Disconnect closes _udpSocket during a blocked
                            // Receive. The loop then goes round again.
                            continue;
                        }
                        // Reached only when _udpSocket was set to null elsewhere. Clearing
                        // isBinded and endPoint makes the next pass create and bind a fresh
                        // client.
                        isBinded = false;
                        endPoint = null;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception that escapes the loop is logged. After a 300 ms sleep the method
                // returns, which ends the thread.
                ErrorLogger.HandleError("RunUDP ", ex, "");
                System.Threading.Thread.Sleep(300);
            }            
        }

        /// <summary>
        /// Connects to the server through socket.
        /// </summary>
        public void SocketConnect()
        {
            // Opens a fresh TCP connection to the feed server and sends a one-line text connect
            // request; ReceiveCallBack handles the reply and then the framed data. It is called
            // from RunTCP, from SendString and ReceiveCallBack after a failure, and from itself
            // through the thread pool when a connect fails.
            try
            {
                string ClientIPAddress = String.Empty;
                
                IPAddress[] localip = Dns.GetHostAddresses(Dns.GetHostName());
              
                // The client address sent to the server is the first IPv4 address of this host
                // that is not the loopback address. If there is none, an empty value is sent.
                foreach (IPAddress address in localip)
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork && address.ToString() != "127.0.0.1")
                    {
                        ClientIPAddress = address.ToString();                       
                        break;
                    }
                }
                {                    
                    IPAddress[] address = Dns.GetHostAddresses(_touchlineIpAddress);                    

                    // The server name is resolved and an IPv4 address is preferred; if none is
                    // IPv4, the first address is used. An empty result makes address[0] throw,
                    // which leads into the failure path.
                    IP_END_POINT = new IPEndPoint(Array.Find(address, a => a.AddressFamily == AddressFamily.InterNetwork) ?? address[0], _touchlineTcpPort);
                    // Any previous socket is closed first, so a reconnect never leaves the old
                    // connection open.
                    if (socket != null)
                    {
                        socket.Close();
                    }
                    socket = new Socket(IP_END_POINT.AddressFamily, SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                    // The 10 s send timeout makes a stalled Send throw rather than block for good.
                    socket.SendTimeout = 10000;
                    {
                        TouchLineClientState clientState = new TouchLineClientState(socket);
                        socket.Connect(IP_END_POINT);
                        // clientState carries this socket and its buffers through the whole
                        // BeginReceive and ReceiveCallBack chain. Each reconnect therefore starts
                        // with fresh frame state.
                        clientState.serverSocket = socket;

                        {
                            // The configured protocol is sent upper-cased in the request.
                            string protocol = ConfigurationService.DfcServiceProtocol.ToUpper();
                            {
                                int LANConnection = ConfigurationService.IsLANConnection();
                                // A configured value of 1 is adjusted by the server host: it stays
                                // 1 when the host falls in one of the private IPv4 ranges tested
                                // below, and becomes 2 otherwise. Any other configured value is
                                // sent unchanged.
                                if (LANConnection.Equals(1))
                                {
                                    if (_touchlineIpAddress.StartsWith("192.168.") || IsPrivate172(_touchlineIpAddress) || _touchlineIpAddress.StartsWith("10."))
                                    {
                                        LANConnection = 1;
                                    }
                                    else
                                    {
                                        LANConnection = 2;
                                    }
                                }

                                // An existing UDP client is closed and the UDP thread aborted, so
                                // a reconnect drops the old datagram listener.
                                if (_udpSocket != null)
                                {
                                    _udpSocket.Close();
                                    _udpSocket = null;
                                }

                                if (runUDP != null && runUDP.IsAlive)
                                {
                                    runUDP.Abort();
                                }
                                {
                                    string UDPportNumber = ConfigurationService.UDPPortNumber.ToString();
                                    // When the protocol is TCP, the request carries UDPPORT=0
                                    // instead of the configured port.
                                    if (ConfigurationService.DfcServiceProtocol.ToUpper().Equals("TCP"))
                                    {
                                        UDPportNumber = "0";
                                    }
                                    {
                                        // The request is one line of text with no line terminator,
                                        // and the host follows " Host: " on that same line.
                                        string sendConnectRequest = "GET /Feeds/Connect" +
                                        "?UserId=" + LoginCode +
                                        "&Password=XXXXXXXX" +
                                        "&ServiceLevel=17&Group=*" +
                                        "&source=" + ConfigurationService.getTradingSource() + 
                                        "&ClientIP=" + ClientIPAddress +
                                        "&protocol=" + protocol +
                                        "&TCPCOMPRESSION=true" +
                                        "&SMARTCLIENT=true" +
                                        "&ConnectionType=" + LANConnection.ToString() +
                                        "&UDPPORT=" + UDPportNumber +
                                        "&IsMultiCast=" + Convert.ToString(ConfigurationService.IsMultiCast()) + " Host: " +
                                        _touchlineIpAddress + ":" + _touchlineTcpPort;

                                        byte[] sendBytes = Encoding.UTF8.GetBytes(sendConnectRequest);
                                        socket.Send(sendBytes);
                                        // The 200 ms pause falls between sending the request and
                                        // arming the first receive. _connectionFlag is set before
                                        // BeginReceive because ReceiveCallBack ignores data while
                                        // the flag is false.
                                        Thread.Sleep(200);
                                        _connectionFlag = true;
                                        socket.BeginReceive(clientState.Buffer, 0, clientState.Buffer.Length, SocketFlags.None, new AsyncCallback(ReceiveCallBack), clientState);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // On failure the adapter gets code 309 and the thread sleeps 5 s. With
                // auto-reconnect on, another attempt is queued on the thread pool, so attempts
                // repeat about every 5 s until one succeeds. The caller returns normally either
                // way.
                ErrorLogger.Errorlog("Exception Socket Connect: " + ex.Message + " \n" + ex.StackTrace);
                _connectionFlag = false;
                _dataArrivedEventAdapter.TouchLineConnectSucceeded("309^Unable to connect Feed Server, trying to reconnect ...");
                Thread.Sleep(5000);
                if (ConfigurationService._isAutoReconnect==true)
                {
                    ThreadPool.QueueUserWorkItem(delegate { SocketConnect(); });
                }
            }
        }

        /// <summary>
        /// True only for a host of four dot-separated parts whose first part is "172" and whose
        /// second part parses to a number from 16 to 31. A second part of 20 passes, 32 fails, and
        /// host names fail the four-part test.
        /// </summary>
        private static bool IsPrivate172(string host)
        {
            string[] parts = host.Split('.');
            int second;
            return parts.Length == 4 && parts[0] == "172" && int.TryParse(parts[1], out second) && second >= 16 && second <= 31;
        }

        /// <summary>
        /// Thread: Heart Beat Pocket
        /// </summary>
        /// <param name="StartInfo"></param>
        private void SendHeartBeatPacket(object StartInfo)
        {
            // Timer callback, running on a thread-pool thread. It sends an empty command through
            // the delegate's BeginInvoke, so the timer thread does not block on the socket, and
            // only while ConfigurationService.IsFeedConnected is true. Every exception is ignored.
            try
            {
                if (ConfigurationService.IsFeedConnected)
                {
                    DelSocketCommunication SocketComm = new DelSocketCommunication(this.SendString);
                    SocketComm.BeginInvoke("", null, null);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Thread to receive feed packet
        /// </summary>
        /// <param name="ar"></param>
        private void ReceiveCallBack(IAsyncResult ar)
        {
            // Completes one asynchronous receive and arms the next. Before data flows it handles
            // the server's text reply to the connect request. After that it rebuilds frames, each
            // a 3-byte header (type byte plus 16-bit big-endian length) followed by that many
            // bytes. A frame may span receives or share one with others, and each complete frame
            // goes onto FeedPacketQueue.
            TouchLineClientState cs = (TouchLineClientState)ar.AsyncState;
            // posR is the read offset into cs.Buffer for this receive; stateLength is the size of
            // the frame header.
            int posR = 0, length, stateLength = 3;
            Socket serverSocket = cs.serverSocket;
            try
            {
                // When _connectionFlag is false, the callback neither reads nor re-arms, so the
                // receive chain for this socket ends.
                if (_connectionFlag)
                {
                    SocketError socketError;
                    int bytesRead = serverSocket.EndReceive(ar, out socketError);
                    // A socket error reports 707, waits 5 s, closes the socket and reconnects from
                    // this I/O thread.
                    if (socketError != SocketError.Success)
                    {
                        ErrorLogger.Errorlog("socketError on Feed connection : socketError != SocketError.Success");
                        _dataArrivedEventAdapter.TouchLineConnectSucceeded("707^Disconnected from Feed Server.");
                        Thread.Sleep(5000);
                        cs.serverSocket.Shutdown(SocketShutdown.Both);
                        cs.serverSocket.Close();
                        SocketConnect();
                        return;
                    }
                    {
                        // Zero bytes means the server closed the connection; the same reconnect
                        // path follows.
                        if (bytesRead <= 0)
                        {
                            ErrorLogger.Errorlog("byte receive Error on Feed connection : bytesRead <= 0");
                            _dataArrivedEventAdapter.TouchLineConnectSucceeded("707^Disconnected from Feed Server.");
                            cs.serverSocket.Shutdown(SocketShutdown.Both);
                            cs.serverSocket.Close();
                            Thread.Sleep(5000);
                            SocketConnect();
                            return;
                        }
                        {
                            string recvMessage = Encoding.ASCII.GetString(cs.Buffer, 0, bytesRead);
                            // The connect reply is recognized by its HTTP status text, and the
                            // whole reply is taken from this single receive.
                            if (recvMessage.Contains("HTTP/1."))
                            {
                                recvMessage=recvMessage.Replace("306^Login Success$","306^Feed Login Success$");
                                // Splitting on both CR and LF leaves an empty entry between the
                                // two characters of each line break.
                                string[] lstRecMsg = recvMessage.Split(Environment.NewLine.ToCharArray());
                                // The last entry is reported if it holds the success text;
                                // otherwise the second-to-last entry is reported as the result.
                                if (lstRecMsg[lstRecMsg.Length - 1].ToString().Contains("306^Feed Login Success$"))
                                {
                                    _dataArrivedEventAdapter.TouchLineConnectSucceeded(lstRecMsg[lstRecMsg.Length - 1]);
                                }
                                else
                                {
                                    _dataArrivedEventAdapter.TouchLineConnectSucceeded(lstRecMsg[lstRecMsg.Length - 2]);
                                }
                                // The last entry sets the compression used by every later
                                // DecompressData call: LZ4 if it mentions LZ4, zlib otherwise.
                                if (lstRecMsg[lstRecMsg.Length - 1].Contains("LZ4"))
                                {
                                    ConfigurationService.CompressionType = "LZ4";
                                }
                                else
                                {
                                    ConfigurationService.CompressionType = "ZLIB";
                                }
                                Array.Clear(cs.Buffer, 0, cs.Buffer.Length);
                                // A 309 code on the second-to-last entry returns without
                                // re-arming, so nothing more is read from this connection.
                                if (lstRecMsg[lstRecMsg.Length - 2].Contains("309^"))
                                {
                                    return;
                                }
                                if (cs.serverSocket != null)
                                {
                                    // Otherwise the receive is re-armed, and from here on data
                                    // goes through the framing loop below.
                                    serverSocket.BeginReceive(cs.Buffer, 0, cs.Buffer.Length, SocketFlags.None, new AsyncCallback(ReceiveCallBack), cs);
                                }
                                return;
                            }

                            // Each pass consumes part of the received bytes, starting at posR.
                            // Take 15 bytes holding 19 00 0A, ten data bytes, then two bytes of
                            // the next header: the frame is queued and the two spare bytes are
                            // buffered. The next receive supplies the missing header byte before
                            // parsing goes on.
                            while (bytesRead > 0)
                            {
                                if (!cs.DataSizeReceived)
                                {
                                    if (cs.Data.Length > 0)
                                    {
                                        // Part of a header is already buffered, so only the
                                        // missing header bytes are taken, capped by what has
                                        // arrived.
                                        length = stateLength - ((int)cs.Data.Length);
                                        if (length > bytesRead)
                                        {
                                            length = bytesRead;
                                        }
                                        cs.Data.Write(cs.Buffer, posR, length);
                                        bytesRead -= length;
                                        posR += length;
                                    }
                                    else
                                    {
                                        // Fresh header: all three bytes are taken when available,
                                        // otherwise whatever arrived.
                                        if (bytesRead >= stateLength)
                                        {
                                            cs.Data.Write(cs.Buffer, posR, stateLength);
                                            bytesRead -= stateLength;
                                            posR += stateLength;
                                        }
                                        else
                                        {
                                            cs.Data.Write(cs.Buffer, posR, bytesRead);
                                            posR += bytesRead;
                                            bytesRead = 0;
                                        }
                                    }
                                    // The header is complete. Its first byte is the frame type and
                                    // the next two are the length. On a little-endian machine
                                    // BitConverter reads 00 0A as 0x0A00 and Twiddle swaps it to
                                    // 10. cs.Data is then emptied to collect the payload.
                                    if (cs.Data.Length == stateLength)
                                    {
                                        cs.firstByte = cs.Data.ToArray()[0];
                                        byte[] data = new byte[2];
                                        Buffer.BlockCopy(cs.Data.GetBuffer(), 1, data, 0, 2);
                                        cs.DataSize = Twiddle(BitConverter.ToInt16(data, 0));
                                        cs.DataSizeReceived = true;
                                        cs.Data.Position = 0;
                                        cs.Data.SetLength(0);
                                    }
                                    else
                                    {
                                        // The header is still incomplete, so the callback waits
                                        // for more bytes.
                                        cs.serverSocket.BeginReceive(cs.Buffer, 0, cs.Buffer.Length,
                                            SocketFlags.None, new AsyncCallback(this.ReceiveCallBack), cs);
                                        return;
                                    }
                                }

                                // The buffered part plus this receive completes the payload. Only
                                // the missing bytes are copied, and any leftover starts the next
                                // frame on the next pass of the loop.
                                if (cs.Data.Length + bytesRead >= cs.DataSize)
                                {
                                    length = cs.DataSize - ((int)cs.Data.Length);
                                    cs.Data.Write(cs.Buffer, posR, length);
                                    object[] item = new object[2];
                                    item[0] = cs.firstByte;
                                    item[1] = cs.Data.ToArray();
                                    // item[1] is a new array taken from cs.Data, so cs.Data can be
                                    // reused at once for the next frame.
                                    this.FeedPacketQueue.Enqueue(item);
                                    posR += length;
                                    bytesRead -= length;
                                    cs.Data.SetLength(0);
                                    cs.Data.Position = 0;
                                    cs.DataSizeReceived = false;
                                    cs.DataSize = 0;
                                    cs.Data.Flush();
                                    // Each complete frame counts as traffic and pushes the
                                    // heartbeat back.
                                    HeartBeat.Change(10000, 10000);
                                    if (bytesRead == 0)
                                    {
                                        cs.serverSocket.BeginReceive(cs.Buffer, 0, cs.Buffer.Length,
                                            SocketFlags.None, new AsyncCallback(this.ReceiveCallBack), cs);
                                        return;
                                    }
                                }
                                else
                                {
                                    // The payload is still incomplete. Everything received is
                                    // buffered and a new receive is armed; setting bytesRead to 0
                                    // ends the loop.
                                    cs.Data.Write(cs.Buffer, posR, bytesRead);
                                    cs.serverSocket.BeginReceive(cs.Buffer, 0, cs.Buffer.Length,
                                            SocketFlags.None, new AsyncCallback(this.ReceiveCallBack), cs);
                                    bytesRead = 0;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Only while _connectionFlag is still true, the partial frame is cleared so the
                // next connection starts on a header boundary. Then 707 is reported, the thread
                // waits 5 s and reconnects.
                ErrorLogger.Errorlog("Exception on ReceiveCallBack: " + ex.Message + " \n" + ex.StackTrace);
                if (_connectionFlag == true)
                {
                    _connectionFlag = false;                    
                    cs.Data.SetLength(0);
                    cs.Data.Position = 0;
                    cs.DataSizeReceived = false;
                    cs.DataSize = 0;
                    cs.Data.Flush();
                    _dataArrivedEventAdapter.TouchLineConnectSucceeded("707^Disconnected from Feed Server.");                    
                    serverSocket = null;
                    Thread.Sleep(5000);
                    SocketConnect();
                }
            }
        }

        /// <summary>
        /// Thread to process feed packet
        /// </summary>
        private void ProcessFeedQueuePacket()
        {
            // Endless consumer on the runtcp thread, polling with 1 ms sleeps while the queue is
            // empty. The frame's type byte picks the decoder, and an exception from any decoder is
            // swallowed before the loop goes on.
            object[] item = null;
            while (true)
            {
                try
                {
                    if (this.FeedPacketQueue.Count > 0)
                    {
                        item = null;
                        this.FeedPacketQueue.TryDequeue(out item);

                        if ((byte)item[0] == SOH)
                        {
                            // SOH marks an uncompressed text packet.
                            this.InterpretPacket((byte[])item[1]);
                        }
                        else if ((byte)item[0] == ETX)
                        {
                            // ETX marks a broadcast payload, which is only queued for
                            // ShowBroadcastMessge.
                            this.readCompressedTCPPacketCollection((byte[])item[1]);
                        }
                        else if ((byte)item[0] == 0)
                        {
                            // A type byte of 0 marks a compressed block of ASCII price lines.
                            this.readCompressedTCPAsciiPacket((byte[])item[1]);
                        }
                        else
                        {
                            // Any other type byte is treated as a zlib-compressed packet
                            // collection.
                            this.readCompressedTCPPacket((byte[])item[1]);
                        }
                    }
                    else
                    {
                        Thread.Sleep(1);
                    }
                }
                catch
                {
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// packet processing from tcp stream
        /// </summary>
        /// <param name="packet"></param>
        /// <returns></returns>
        private byte[] readPacket(byte[] packet)
        {
            // Copies every byte from index 3 onward into an array two bytes shorter than the
            // input, so the last slot stays zero. A 10-byte packet gives 8 bytes, with input bytes
            // 3 to 9 in slots 0 to 6. An input shorter than 2 bytes makes the allocation throw.
            byte[] readdata = new byte[packet.Length - 2];
            int posR = 0;
            int i = 0;
            foreach (byte packr in packet)
            {
                if (posR < 3)
                {
                    posR++;
                    continue;
                }
                else
                {
                    readdata[i] = packet[posR];
                    posR++;
                    i++;
                }
            }
            return readdata;
        }

        /// <summary>
        /// read first 2byte of packet described length of next packet
        /// </summary>
        /// <param name="packetBuffer"></param>
        /// <returns></returns>
        protected static short readShort(BinaryReader packetBuffer)
        {
            // Reads two bytes as a big-endian number: 01 02 gives 258. A first byte of 0x80 or
            // more gives a negative value after the cast to short.
            short ch1 = (short)packetBuffer.ReadByte();
            short ch2 = (short)packetBuffer.ReadByte();
            short number = (short)((ch2 + (ch1 << 8)) & 0xffff);

            return (number);
        }

        /// <summary>
        /// Expects a 3-byte header (start byte and 16-bit length, both read and discarded) followed
        /// by a transaction type byte. The stream goes to the adapter positioned just after that
        /// byte, at offset 4, and is disposed when this method returns, so the adapter must read it
        /// during the call. Types other than the five listed are ignored.
        /// </summary>
        public void InterpretBinaryPacket(bool isInvision, byte[] packet)
        {
            if (packet == null) return;
            using (MemoryStream quoteDataStream = new MemoryStream(packet))
            {
                using (BinaryReader quoteReader = new BinaryReader(quoteDataStream))
                {
                    /* byte StartIdentifier = */
                    quoteReader.ReadByte();
                    /* short PacketLength = */
                    readShort(quoteReader);
                    int iTransactionType = quoteReader.ReadByte();

                    // The case values are QUOTES, MDEPTH, INDICES, FANDOQUOTE and FANDOMDEPTH.
                    // Quote-like types go to BinaryQuoteArrived and depth types to
                    // BinaryMDepthArrived.
                    switch (iTransactionType)
                    {
                        case 1:
                            _dataArrivedEventAdapter.BinaryQuoteArrived(quoteDataStream, iTransactionType);
                            break;
                        case 10:
                            _dataArrivedEventAdapter.BinaryMDepthArrived(quoteDataStream, iTransactionType);
                            break;
                        case 50://INDICES:
                            _dataArrivedEventAdapter.BinaryQuoteArrived(quoteDataStream, iTransactionType);
                            break;
                        case 11://FANDOQUOTE:
                            _dataArrivedEventAdapter.BinaryQuoteArrived(quoteDataStream, iTransactionType);
                            break;
                        case 12://FANDOMDEPTH:
                            _dataArrivedEventAdapter.BinaryMDepthArrived(quoteDataStream, iTransactionType);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// reading collection packets
        /// </summary>
        /// <param name="bCompressPacket"></param>
        private void readCompressedTCPPacket(byte[] bCompressPacket)
        {
            // Inflates a zlib collection frame and dispatches each packet inside it. The inflated
            // data starts with a big-endian packet count, and each packet is a big-endian length
            // followed by that many bytes.
            BinaryReader packetBuffer = null;
            MemoryStream baseStream = null;
            int packetsInCollection = 0;
            string recPacket = "";
            if (_packedPkts == null)
            {
                _packedPkts = new ArrayList();
            }

            try
            {
                // The frame's last byte is left out of the stream that is inflated.
                baseStream = new MemoryStream(bCompressPacket, 0, bCompressPacket.Length - 1);
                baseStream.Position= 0;
                packetBuffer = new ZInputStream(baseStream);
                packetsInCollection = ReadShort((ZInputStream)packetBuffer);
                // A length of zero or less ends the whole collection. So does any exception, such
                // as truncated data, which the catch swallows; the remaining packets of that frame
                // are not processed.
                for (int index = 0; index < packetsInCollection; ++index)
                {
                    int length = ReadShort((ZInputStream)packetBuffer);
                    if (length > 0)
                    {
                        byte[] packet = new byte[length];
                        for (int i = 0; i < length; i++)
                        {
                            packet[i] = (byte)packetBuffer.Read();
                        }

                        // A packet that starts with the start marker keeps only the text after its
                        // first '^', plus one trailing zero byte. For example, marker, 'A', '^',
                        // 'B' becomes 'B' followed by 0.
                        if (packet[0] == STARTOFPACKET)
                        {
                            for (int k = 0; k < packet.Length; k++)
                            {
                                if (packet[k] == _packetFieldsDelimitChar)
                                {
                                    char[] chars = System.Text.Encoding.UTF8.GetChars(packet);
                                    int fieldStart = k + 1;
                                    k = fieldStart;
                                    recPacket = new string(chars, fieldStart, packet.Length - k);
                                    packet = new byte[recPacket.Length + 1];
                                    Array.Copy(System.Text.Encoding.UTF8.GetBytes(recPacket), 0, packet, 0, recPacket.Length);
                                    break;
                                }
                            }
                        }
                        // Packets starting with BINARYPACKET go to the binary decoder and all
                        // others to the text decoder.
                        if (packet != null && packet.Length > 0)
                        {
                            if (packet[0] != BINARYPACKET)
                            {
                                InterpretPacket(packet);
                            }
                            else
                            {
                                InterpretBinaryPacket(packet);
                            }
                        }
                    } else
                    {
                        return;
                    }
                }
            }
            catch
            {
                return;
            }
            finally
            {
                // The reader and base stream are closed on every exit path.
                if (packetBuffer != null)
                {
                    packetBuffer.Close();
                    packetBuffer = null;
                }

                if (baseStream != null)
                {
                    baseStream.Close();
                    baseStream = null;
                }              
            }
        }
        #region Broadcast
       
        /// <summary>
        /// Thread to show message broadcast
        /// </summary>
        private void ShowBroadcastMessge()
        {
            // Endless consumer of FeedMessageQueue, pausing 100 ms after each message and polling
            // every 200 ms while empty. Each message is decompressed, except under UDP or
            // multicast with the ASCII feed structure, then decoded as UTF-8. Trailing U+FFFD
            // replacement characters and a leading "2#" are removed before the text is fed line by
            // line into InterpretPacketList.
            byte[] bPacket = null;
            while (true)
            {
                if (this.FeedMessageQueue.Count > 0)
                {
                    try
                    {
                        bPacket = null;
                        this.FeedMessageQueue.TryDequeue(out bPacket);
                        byte[] bDecomp = null;
                        string message = string.Empty;
                       
                        if (ConfigurationService.DfcServiceProtocol.ToUpper().Equals("UDP") || ConfigurationService.DfcServiceProtocol.ToUpper().Equals("MULTICAST"))
                        {
                            if (ConfigurationService.IsAsciiFeedStructure)
                            {
                                bDecomp = bPacket;
                            }
                            else
                            {
                                // DecompressData returns null on failure. GetString then throws,
                                // and the empty catch drops the message.
                                bDecomp = DecompressData(bPacket);
                            }
                        }
                        else
                        {
                            bDecomp = DecompressData(bPacket);
                        }

                        message = Encoding.UTF8.GetString(bDecomp);
                        message = message.TrimEnd(new char[] { '�' });
                        if (message.StartsWith("2#"))
                        {
                            message = message.Remove(0, 2);
                        }
                        // In every branch the loops stop at Length - 1, so text after the last
                        // newline is not interpreted, and a message with no newline is dropped.
                        // The one exception is Intraday Calls text with at most two
                        // "^5^"-separated parts, which is interpreted whole.
                        if (message.Contains("~Intraday Calls$"))
                        {
                            string[] strDelimiter = new string[] { "^5^" };
                            string[] arrMsg = message.Split(strDelimiter, StringSplitOptions.None);
                            if (arrMsg.Length > 2)
                            {
                                string[] msgLst = message.Split(new[] { '\n' });
                                if (message != null && message.Length > 0)
                                {
                                    for (int i = 0; i < msgLst.Length - 1; i++)
                                    {
                                        this.InterpretPacketList(msgLst[i]);
                                        // The 100 ms pause spaces out successive lines passed to
                                        // the adapter.
                                        Thread.Sleep(100);
                                    }
                                }
                            }
                            else
                            {
                                this.InterpretPacketList(message);
                            }
                        }
                        else if (message.Contains("~Scrip Alert$"))
                        {
                            string[] msgLst = message.Split(new[] { '\n' });
                            if (message != null && message.Length > 0)
                            {
                                for (int i = 0; i < msgLst.Length - 1; i++)
                                {
                                    this.InterpretPacketList(msgLst[i]);
                                    Thread.Sleep(100);
                                }
                            }
                        }
                        else if (message.Contains("~Alert Messages$"))
                        {
                            string[] msgLst = message.Split(new[] { '\n' });
                            if (message != null && message.Length > 0)
                            {
                                for (int i = 0; i < msgLst.Length - 1; i++)
                                {
                                    this.InterpretPacketList(msgLst[i]);
                                    Thread.Sleep(100);
                                }
                            }
                        }
                        else
                        {
                            string[] msgLst = message.Split(new[] { '\n' });
                            if (message != null && message.Length > 0)
                            {
                                for (int i = 0; i < msgLst.Length - 1; i++)
                                {
                                    this.InterpretPacketList(msgLst[i]);
                                    Thread.Sleep(100);
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    Thread.Sleep(100);
                }
                else
                {                   
                    Thread.Sleep(200);
                }
            }

        }
        #endregion

        /// <summary>
        /// readCompressedTCPPacketCollection
        /// </summary>
        /// <param name="bCompressPacket"></param>
        private void readCompressedTCPPacketCollection(byte[] bCompressPacket)
        {
            // Only queues the payload. Decoding happens on the ShowBroadcastMessge thread, so
            // broadcasts never hold up the TCP frame consumer.
            FeedMessageQueue.Enqueue(bCompressPacket);
            return;
        }

        /// <summary>
        /// readCompressedTCPAsciiPacket
        /// </summary>
        /// <param name="bCompressPacket"></param>
        private void readCompressedTCPAsciiPacket(byte[] bCompressPacket)
        {
            // Decompresses a block of ASCII price lines and passes on only lines for registered
            // keys. DoUDPPacketProcessing uses it for ASCII datagrams too. Decompression failure
            // and any exception drop the whole block silently.
            string recvMessage = string.Empty;
            if (_packedPkts == null)
            {
                _packedPkts = new ArrayList();
            }
            try
            {
                byte[] bDecomp = DecompressData(bCompressPacket);
                if (bDecomp == null) return;
                recvMessage = Encoding.UTF8.GetString(bDecomp);
                if (recvMessage.StartsWith("1#")) 
                {
                    // The block must start with "1#", and only the text between the first and
                    // second '#' is used.
                    recvMessage = recvMessage.Split('#')[1];
                    string[] msgLst = recvMessage.Split(new[] { '\n' });
                    if (recvMessage != null && recvMessage.Length > 0)
                    {
                        for (int i = 0; i < msgLst.Length - 1; i++)
                        {
                            // A line needs at least three '$'-separated fields, and its third
                            // field must be in _registeredKeys. For example, "1$64$K!7$..." passes
                            // on only if "K!7" is registered. The piece after the final newline is
                            // never checked.
                            if (msgLst[i].Split('$').Length > 2 && _registeredKeys.Contains(msgLst[i].Split('$')[2]))
                            {
                                this.InterpretPacketAscii(msgLst[i]);
                            }     
                        }
                    }                    
                }
            }
            catch
            {
            }

            
        }

        /// <summary>
        /// decompression of collection packets
        /// </summary>
        /// <param name="inData"></param>
        /// <returns></returns>
        private byte[] DecompressData(byte[] inData)
        {
            // With CompressionType "ZLIB", the input is written through a ZOutputStream created
            // without a compression level, which in this zlib port inflates; finish() flushes it
            // before the output bytes are returned. Otherwise the data is unwrapped as an LZ4
            // block. Any exception, corrupt input included, gives null, so callers must check the
            // result.
            try
            {
                if (ConfigurationService.CompressionType.Equals("ZLIB"))
                {
                    using (MemoryStream outMemoryStream = new MemoryStream())
                    {
                        using (ZOutputStream outZStream = new ZOutputStream(outMemoryStream))
                        {
                            using (Stream inMemoryStream = new MemoryStream(inData))
                            {
                                CopyStream(inMemoryStream, outZStream);
                                outZStream.finish();
                                return outMemoryStream.ToArray();
                            }
                        }
                    }
                }
                else
                {
                    return LZ4Codec.Unwrap(inData, 0);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// copy inputstream to output stream
        /// </summary>
        /// <param name="input"></param>
        /// <param name="output"></param>
        private void CopyStream(Stream input, Stream output)
        {
            // Copies in 2000-byte chunks until Read returns 0, then flushes the output.
            // DecompressData still calls finish() afterwards to complete inflation.
            byte[] buffer = new byte[2000];  // fairly arbitrary size
            int bytesRead;

            while ((bytesRead = input.Read(buffer, 0, 2000)) > 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
            output.Flush();
        }

        /// <summary>
        /// buffering received UDP Packets
        /// </summary>
        /// <param name="ar"></param>
        private void BufferPacket(IAsyncResult ar)
        {
            // Callback for UdpClient.BeginReceive. It completes the receive, reports the byte
            // count, and pushes the datagram onto qBuffer, a last-in-first-out stack. Every
            // exception is ignored.
            if (_udpSocket != null)
            {
                try
                {
                    try
                    {
                        byte[] receiveBuffer = _udpSocket.EndReceive(ar, ref _remoteIpEndPoint);

                        // Feed pulse bytes.
                        if (_dataArrivedEventAdapter != null)
                        {
                            _dataArrivedEventAdapter.ByteReceived(receiveBuffer.Length);
                        }
                        qBuffer.Push(receiveBuffer);
                    }
                    catch (SocketException)
                    {
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Receiving Packets on Plain UDP
        /// </summary>
        /// <param name="receiveBuffer"></param>
        private void AsyncReceivePacketOnPlainUdp(byte[] receiveBuffer)
        {
            // Handles one datagram from RunUDP. A single byte of value 1 is a probe: the protocol
            // switches to UDP and "UDP OK" goes back over the TCP socket, framed as in SendString,
            // so the TCP connection must already be open. Other single-byte datagrams are ignored.
            // Longer ones go to the ASCII or binary splitter depending on the feed structure.
            try
            {
                if (receiveBuffer != null)
                {
                    if (receiveBuffer.Length.Equals(1))
                    {
                        if (receiveBuffer[0].Equals((byte)1))
                        {
                            ConfigurationService.DfcServiceProtocol = "UDP";
                            string PingFeed = "UDP OK";
                            int Length = PingFeed.Length;
                            byte[] bLength = BitConverter.GetBytes(Twiddle(Length));
                            byte[] bMsg = Encoding.UTF8.GetBytes(PingFeed);
                            byte[] bKeyMsg = new byte[bMsg.Length + bLength.Length];
                            bLength.CopyTo(bKeyMsg, 0);
                            bMsg.CopyTo(bKeyMsg, bLength.Length);
                            socket.Send(bKeyMsg);
                        }
                    }
                    else
                    {
                        if (ConfigurationService.IsAsciiFeedStructure)
                        {
                            breakUpPacketsASCII(receiveBuffer);
                        }
                        else
                        {
                            breakUpPackets(receiveBuffer);
                        }
                    }
                    // Any non-null datagram counts as traffic and pushes the heartbeat back.
                    HeartBeat.Change(10000, 10000);
                }

            }
            catch (System.Exception ex)
            {
                ErrorLogger.Errorlog(ex.Message.ToString() + " " + ex.StackTrace.ToString());
            }
            // The 1 ms pause runs after every datagram, failed ones included, before RunUDP
            // receives again.
            Thread.Sleep(1);
        }

        /// <summary>
        /// Feed packet process method
        /// </summary>
        private void DoUDPPacketProcessing()
        {
            // Endless consumer of FeedUDPPacketQueue, which does work only while _udpSocket exists
            // and otherwise polls every 1 ms. ASCII entries go straight to
            // readCompressedTCPAsciiPacket. Binary-feed packets are normalized first and then sent
            // to the binary or text decoder.
            byte[] bPacket = null;

            while (true)
            {
                try
                {
                    if (_udpSocket != null)
                    {
                        if (FeedUDPPacketQueue != null)
                        {
                            if (FeedUDPPacketQueue.Count > 0)
                            {
                                if (EltaDor.Utility.ConfigurationService.IsAsciiFeedStructure)
                                {
                                    byte[] bIbPacket = null;
                                    FeedUDPPacketQueue.TryDequeue(out bIbPacket);
                                    this.readCompressedTCPAsciiPacket(bIbPacket);
                                    continue;
                                }
                                else
                                {
                                    bPacket = null;
                                    FeedUDPPacketQueue.TryDequeue(out bPacket);
                                }

                                if (bPacket.Length > 0)
                                {
                                    if ((bPacket[0]) != BINARYPACKET)
                                    {
                                        // A text packet that does not start with SOH (value 25)
                                        // has its routing header removed by stripJfdHeader.
                                        if (bPacket[0] != 25)
                                        {
                                            bPacket = this.stripJfdHeader(bPacket);
                                        }
                                    }
                                    else if (bPacket[0] == BINARYPACKET)
                                    {
                                        try
                                            {
                                                if (bPacket.Length < 3)
                                                {
                                                    ErrorLogger.Errorlog("DO Processing(Binary Packet) packet too short: " + bPacket.Length);
                                                    continue;
                                                }
                                                // A binary packet is marker, length high byte,
                                                // length low byte, then data. It is rebuilt as the
                                                // marker followed by exactly DataSize bytes, the
                                                // layout InterpretBinaryPacket(byte[]) reads. For
                                                // example, 1B 00 05 plus five bytes becomes a 6-byte
                                                // array, and bytes beyond the declared length are
                                                // dropped.
                                                sbyte BinaryPacket = (sbyte)((byte)bPacket[0]);
                                                int sizeHigh = bPacket[1];
                                                int sizeLow = bPacket[2];
                                                int DataSize = ((sizeLow + (sizeHigh << 8)) & 0xffff);
                                                // A declared length longer than the data is logged
                                                // and the packet skipped.
                                                if (DataSize > bPacket.Length - 3)
                                                {
                                                    ErrorLogger.Errorlog("DO Processing(Binary Packet) data size " + DataSize + " exceeds packet length " + bPacket.Length);
                                                    continue;
                                                }
                                                byte[] payload = new byte[DataSize + 1];
                                                payload[0] = (byte)BinaryPacket;
                                                Array.Copy(bPacket, 3, payload, 1, DataSize);


                                                bPacket = payload;
                                                payload = null;
                                            }
                                            catch (Exception ex)
                                            {
                                                ErrorLogger.Errorlog("DO Processing(Binary Packet) " + ex.Message + ex.StackTrace);
                                                // break leaves the while loop, so an exception while
                                                // rebuilding ends this method and the processing
                                                // thread with it.
                                                break;
                                            }
                                    }
                                }

                                try
                                {
                                    // stripJfdHeader returns null for packets addressed to another
                                    // user; those are skipped here.
                                    if (bPacket != null)
                                    {
                                        if ((bPacket[0]) == BINARYPACKET && bPacket.Length > 0)
                                        {
                                            InterpretBinaryPacket(bPacket);
                                        }
                                        else
                                        {
                                            InterpretPacket(bPacket);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ErrorLogger.Errorlog("DO Processing(Binary/ASCII) " + ex.Message + ex.StackTrace);
                                    continue;
                                }
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(1);
                            }
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(1);
                    }
                }
                catch (Exception ae)
                {
                    EltaDor.Utility.Logging.ErrorLogger.Errorlog("DO Processing " + ae.Message + ae.StackTrace);
                }
            }
        }

        /// <summary>
        /// break udp collection based on the total packets received in the collection
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        private bool breakUpPackets(byte[] buffer)
        {
            // Splits one binary datagram into packets; the low six bits of the first byte give the
            // packet count, so 0x05 means five.
            int totalPacket = buffer[0] & 0x3f;
            BinaryReader packetBuffer = null;
            MemoryStream baseStream = null;
            // The running total adds the count from the first byte, before a compressed count can
            // replace it.
            noOfScripPacketsReceived += totalPacket;
            try
            {
                // If any of the bits 0x70 is set, the rest of the datagram is zlib-compressed, and
                // the count is read again as a big-endian short from the inflated stream.
                if ((buffer[0] & 0x00000070) != 0)
                {
                    baseStream = new MemoryStream(buffer, 1, buffer.Length - 1);
                    baseStream.Position = 0;
                    packetBuffer = new ZInputStream(baseStream);
                    totalPacket = ReadShort((ZInputStream)packetBuffer);
                }
                else
                {
                    // Uncompressed data is copied into a 5 KB buffer. A datagram longer than 5121
                    // bytes makes the copy throw, and the method returns false.
                    byte[] dataCollection = new byte[5 * 1024];
                    Array.Copy(buffer, 1, dataCollection, 0, buffer.Length - 1);
                    packetBuffer = new BinaryReader(new MemoryStream(dataCollection));
                }

                if ((buffer[0] & PACKEDMASK) != 0 && ((buffer[0] & 0x00000070) == 0))
                {
                    packetBuffer.ReadByte();
                    Twiddle(packetBuffer.ReadInt64());
                }

                // compressed decides which 2-byte length reader and which byte reader suit the
                // stream type.
                bool compressed = packetBuffer is ZInputStream;
                // Reading Each Packet in collection
                for (int packetIndex = 0; packetIndex < totalPacket && packetBuffer != null; ++packetIndex)
                {
                    // Each packet is a big-endian 16-bit length followed by that many bytes. A
                    // zero or negative length skips the entry but still counts toward the total.
                    // Each packet is queued on its own for DoUDPPacketProcessing.
                    int length = compressed ? ReadShort((ZInputStream)packetBuffer) : readShort(packetBuffer);
                    if (length > 0)
                    {
                        byte[] packet = new byte[length];
                        for (int index = 0; index < length; ++index)
                        {
                            packet[index] = compressed ? (byte)packetBuffer.Read() : packetBuffer.ReadByte();
                        }
                        this.FeedUDPPacketQueue.Enqueue(packet);
                    }
                }
                return true;
            }
            catch
            {
                // Any failure, such as reading past the data, returns false; packets already
                // queued stay queued.
                return false;
            }
            finally
            {
                if (packetBuffer != null)
                {
                    packetBuffer.Close();
                    packetBuffer = null;
                }

                if (baseStream != null)
                {
                    baseStream.Close();
                    baseStream = null;
                }                
            }
        }

        /// <summary>
        /// Split the multiple packets received in udp and queue it
        /// </summary>
        /// <param name="buffer"></param>
        private void breakUpPacketsASCII(byte[] buffer)
        {
            // ASCII datagrams are queued whole. DoUDPPacketProcessing passes them to
            // readCompressedTCPAsciiPacket, which decompresses them and splits them into lines.
            this.FeedUDPPacketQueue.Enqueue(buffer);
        }

        /// <summary>
        /// Stripping the JFD Header info. from the inputPacket.
        /// </summary>
        /// <param name="packet">byte[]</param>
        /// <returns>byte[]</returns>
        private byte[] stripJfdHeader(byte[] packet)
        {
            // Removes a routing header from a UDP text packet and returns the body. The first 25
            // bytes are read as characters to tell the two formats apart. Without '^' it is a
            // length-prefixed form; with '^' it is a delimited form whose third field names the
            // addressee.
            byte[] aHeader = new byte[255];
            byte[] bHeader = new byte[255];
            byte[] buffer = new byte[packet.Length];
            try
            {
                int index;
                int y;
                char packetDelimiter = Convert.ToChar(PACKETDELIMITER);
                int aIndex = 0;
                int bIndex = 0;

                MemoryStream packetBuffer = new MemoryStream(packet);
                string header = readChars(packetBuffer, 25);

                // Client not using jfd header incase of Multicast. So return raw data;
                if (header.IndexOf(packetDelimiter) == -1)
                {
                    // Length-prefixed form: one byte, then three strings each preceded by a length
                    // byte, then a type byte and a big-endian 16-bit length. The result is the
                    // type byte followed by that many data bytes.
                    packetBuffer = new MemoryStream(packet);
                    packetBuffer.ReadByte();
                    readChars(packetBuffer, -1);
                    readChars(packetBuffer, -1);
                    readChars(packetBuffer, -1);

                    int firstByte = packetBuffer.ReadByte();
                    int sizeHigh = packetBuffer.ReadByte();
                    int sizeLow = packetBuffer.ReadByte();
                    int DataSize = ((sizeLow + (sizeHigh << 8)) & 0xffff);
                    byte[] tempbuffer = new byte[DataSize + 1];
                    tempbuffer[0] = (byte)firstByte;
                    packetBuffer.Read(tempbuffer, 1, DataSize);

                    return tempbuffer;
                }

                // The third '^' field, upper-cased, must equal UserName or "*"; otherwise the
                // result is null and the caller drops the packet. UserName is compared as it is,
                // so it only matches when stored upper-case.
                string toClientID = header.Split('^')[2].ToUpper().ToString();
                if (!toClientID.Equals(this.UserName) && !toClientID.Equals("*"))
                {
                    return null;
                }

                y = 0;
                int z = 0;
                index = 0;
                // Bytes up to and including the fourth '^' go to aHeader, and the bytes from the
                // third '^' to the fourth also go to bHeader. Everything after goes to buffer from
                // index 0. For example, "A^B^USER^D^15^x" gives header "A^B^USER^D^" and body
                // "15^x", with the rest of buffer left as zeros that InterpretPacket trims.
                for (; y < buffer.Length; ++y)
                {
                    if (z >= 4)
                    {
                        buffer[aIndex++] = packet[y];
                    }
                    else
                    {
                        aHeader[bIndex++] = packet[y];
                        if (z >= 3) bHeader[index++] = packet[y];
                    }
                    if (packet[y] == packetDelimiter) ++z;
                }
                aHeader[bIndex] = 0;
                // JFDHeader is decoded from the whole 255-byte array, so the header text is
                // followed by NUL characters.
                JFDHeader = GetUTF8String(aHeader);
                GetUTF8String(bHeader);
            }
            catch (Exception ex)
            {
                // On any error the buffer filled so far is returned, not null.
                ErrorLogger.Errorlog(" stripHeader " + ex.Message + ex.StackTrace);
            }
            return buffer;
        }

        /// <summary>
        /// read the string dataters
        /// </summary>
        /// <param name="packetBuffer"></param>
        /// <param name="readLen"></param>
        /// <returns></returns>
        private string readChars(MemoryStream packetBuffer, int readLen)
        {
            try
            {
                string emptyText = "";
                char[] readChar = null;
                int length = 0;
                if (readLen <= 0)
                {
                    length = packetBuffer.ReadByte();
                    if (length < 1)
                    {
                        return emptyText;
                    }
                }
                else
                {
                    length = readLen;
                }

                readChar = new char[length];
                int index;
                for (index = 0; index < length; ++index)
                {
                    readChar[index] = (char)packetBuffer.ReadByte();
                }
                
                return new string(readChar, 0, length);
            }
            catch (System.Exception)
            {
                throw new System.Exception("reading bytes from the invalid byte buffer");
            }
        }

        /// <summary>
        /// processing http data from server
        /// </summary>
        /// <returns></returns>
        private byte[] receivePacketOnHTTP()
        {
            // Works through dataStrings one entry per call: it removes the first string and
            // reports its length to the adapter. Once the list is empty it is set to null, and the
            // next call reports HttpDataRequestComplete. It returns null in every case.
            if (dataStrings == null)
            {
                if (_dataArrivedEventAdapter != null)
                    _dataArrivedEventAdapter.HttpDataRequestComplete();
            }
            else
            {
                if (dataStrings.Count > 0)
                {
                    string packet = (string)dataStrings[0];
                    dataStrings.RemoveAt(0);

                    if (_dataArrivedEventAdapter != null)
                        _dataArrivedEventAdapter.ByteReceived(packet.Length);

                    return null;
                }
                else
                {
                    dataStrings = null;
                }
            }

            return null;
        }

        /// <summary>
        /// read from the input stream.
        /// </summary>
        /// <param name="sourceStream"></param>
        /// <param name="target"></param>
        /// <param name="start"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        private int ReadInput(Stream sourceStream, byte[] target, int start, int count)
        {
            // Returns -1 for an empty target, 0 when the stream cannot be read or Read throws, and
            // otherwise the count Read returned.
            if (target.Length == 0) return -1;
            int bytes = 0;
            try
            {
                if (sourceStream.CanRead)
                {
                    bytes = sourceStream.Read(target, start, count);

                }
            }
            catch { }

            return bytes;
        }
        /// <summary>
        /// Read 2 byte length
        /// </summary>
        /// <param name="uncompressStream"></param>
        /// <returns></returns>
        private int ReadShort(ZInputStream uncompressStream)
        {
            // Reads two single bytes from the inflating stream and combines them big-endian
            // through convertToShort. At end of data Read returns -1, which becomes 0xFF after the
            // byte cast.
            byte[] chars = new byte[2];
            chars[0] = (byte)uncompressStream.Read();
            chars[1] = (byte)uncompressStream.Read();
            return convertToShort(chars);
        }

        /// <summary>
        /// convert 2 byte to short
        /// </summary>
        /// <param name="buf"></param>
        /// <returns></returns>
        private short convertToShort(Byte[] buf)
        {
            // The first byte is the high byte: 00 1E gives 30, and 80 00 gives -32768 after the
            // cast to short.
            return (short)((buf[0] << 8) | (buf[1] & 0xFF));
        }

        /// <summary>
        /// converting string to byte.
        /// </summary>
        /// <param name="stringToConvert"></param>
        /// <returns></returns>
        private byte[] UTF8GetBytes(string stringToConvert)
        {
            return Encoding.UTF8.GetBytes(stringToConvert);
        }

        /// <summary>
        /// write int.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="value"></param>
        private void writeInt(BinaryWriter writer, int value)
        {
            // Writes value high byte first: 258 becomes 00 00 01 02.
            byte[] buffer = new byte[4];
            buffer[0] = (byte)(0x000000FF & (value >> 24));
            buffer[1] = (byte)(0x000000FF & (value >> 16));
            buffer[2] = (byte)(0x000000FF & (value >> 8));
            buffer[3] = (byte)(0x000000FF & (value));
            writer.Write(buffer);
        }

        /// <summary>
        /// write chars.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="value"></param>
        private void writeBytes(BinaryWriter writer, string value)
        {
            // ASCII encoding turns any character outside 0 to 127 into '?'.
            Byte[] buffer = Encoding.ASCII.GetBytes(value);
            writer.Write(buffer);
        }

        /// <summary>
        /// Convert byte array as string as UTF8.
        /// </summary>
        /// <param name="byteBuffer">byte[]</param>
        /// <returns>string</returns>
        private string GetUTF8String(byte[] byteBuffer)
        {
            return Encoding.UTF8.GetString(byteBuffer);
        }

        /// <summary>
        /// Reads packets that have no length field: byte 0 is the marker, byte 1 the transaction
        /// type, and the adapter's stream starts at offset 2. DoUDPPacketProcessing builds this
        /// layout, and readCompressedTCPPacket passes collection entries on unchanged. The stream
        /// is left open after this method returns. An empty packet gives -1 as the type, which
        /// matches no case.
        /// </summary>
        private void InterpretBinaryPacket(byte[] packet)
        {
            try
            {
                MemoryStream quoteDataStream = new MemoryStream(packet);
                /* byte StartIdentifier = */
                quoteDataStream.ReadByte();

                int iTransactionType = quoteDataStream.ReadByte();
                switch (iTransactionType)
                {
                    case QUOTES:
                        _dataArrivedEventAdapter.BinaryQuoteArrived(quoteDataStream, iTransactionType);
                        break;
                    case MDEPTH:
                        _dataArrivedEventAdapter.BinaryMDepthArrived(quoteDataStream, iTransactionType);
                        break;
                    case INDICES:
                        _dataArrivedEventAdapter.BinaryQuoteArrived(quoteDataStream, iTransactionType);
                        break;
                    case FANDOQUOTE:
                        _dataArrivedEventAdapter.BinaryQuoteArrived(quoteDataStream, iTransactionType);
                        break;
                    case FANDOMDEPTH:
                        _dataArrivedEventAdapter.BinaryMDepthArrived(quoteDataStream, iTransactionType);
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog(" InterpretBinaryPacket " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        //// Process the received packet.
        /// </summary>
        /// <param name="packet"></param>
        private void ProcessUMCPacket(string packet)
        {
            // Parses a text packet the same way as InterpretPacket but dispatches only UMCPACKET.
            // In the UDP modes, two leading fields are skipped before the service number. With
            // UseInvisionService on, a leading character is removed and two more tokens are read,
            // so a different field becomes the service number.
            try 
            {
                if (packet == null || packet.Length <= 0)
                {
                    return;
                }

                Tokenizer packetParser = null;

                // Trailing NUL bytes from fixed-size buffers are trimmed before parsing.
                packet = packet.TrimEnd(new char[] { '\0' });

                if (ConfigurationService.isLogApplicationActivityMessage())
                {
                    FileLogger.logMessage("UMC Packet: " + packet + " \n");
                }

                if (ConfigurationService.UseInvisionService)
                {
                    if (packet == "L")
                    {
                        return;
                    }
                    packet = packet.Remove(0, 1);
                }

                packetParser = new Tokenizer(packet, PACKETDELIMITER, true);
                if (!_isHttp && !_isTcp)//for udp to skip date header
                {
                    packet = packetParser.NextToken();
                    if (!packet.ToUpper().Equals(PACKETDELIMITER.ToUpper()))
                    {
                        //for udp to skip client id
                        packetParser.NextToken();
                    }
                }

                if (ConfigurationService.UseInvisionService && packet == "")
                {
                    return;
                }

                packet = packetParser.NextToken();//request id
                if (ConfigurationService.UseInvisionService)
                {
                    packet = packetParser.NextToken();//transactionId

                    packet = packetParser.NextToken();//service id
                }
                else
                {
                    if (packet != null && !packet.ToUpper().Equals(PACKETDELIMITER.ToUpper()))
                    {
                        //below line to clear the '^' from buffer
                        //else will get only empty charac
                        packetParser.NextToken();
                    }
                    else
                    {
                        packet = "";
                    }
                }

                if (ConfigurationService.UseInvisionService && packet == null)
                {
                    return;
                }

                // A missing or non-numeric service number throws here, and the empty catch drops
                // the packet silently.
                int responseType = int.Parse(packet);
                _lastServiceNo = responseType;

                if (_dataArrivedEventAdapter == null)
                {
                    return;
                }

                if (responseType == UMCPACKET) // Quotes
                {
                    _dataArrivedEventAdapter.UmcPacketArrived(packetParser, false, false);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        //// Process the received packet.
        /// </summary>
        /// <param name="packet"></param>
        private void InterpretPacket(byte[] packet)
        {
            // Decodes a text packet of '^'-separated fields and routes it to the adapter by
            // service number. The first field is skipped and the second parsed as the number. For
            // example, "X^15^..." gives 15, which is UMCPACKET, so UmcPacketArrived gets the
            // tokenizer positioned after "15^".
            try
            {
                if (packet == null || packet.Length <= 0)
                {
                    return;
                }

                string tmp = Encoding.UTF8.GetString(packet);
                tmp = tmp.TrimEnd(new char[] { '\0' });
                // Packets shorter than five characters after trimming are ignored.
                if (tmp.Length < 5) //Minimum length for a packet
                {
                    return;
                }

                if (ConfigurationService.isLogApplicationActivityMessage())
                {
                    FileLogger.logMessage("UMC Packet: " + tmp + " \n");
                }
                Tokenizer packetParser = null;

                if (ConfigurationService.UseInvisionService)
                {
                    // With UseInvisionService on, a lone "L" is ignored; otherwise the first
                    // character is removed before tokenizing.
                    if (tmp == "L")
                    {
                        return;
                    }
                    tmp = tmp.Remove(0, 1);
                }

                // The tokenizer is created to return delimiters, so '^' comes back as a token of
                // its own. A '^' token where a value was expected is treated as an empty field,
                // and no extra delimiter is read after it.
                packetParser = new Tokenizer(tmp, PACKETDELIMITER, true);
                {
                    tmp = packetParser.NextToken();
                    if (!tmp.ToUpper().Equals(PACKETDELIMITER.ToUpper()))
                    {
                        //for udp to skip client id
                        packetParser.NextToken();
                    }
                }

                //Request ID
                tmp = packetParser.NextToken();
                if (tmp != null && !tmp.ToUpper().Equals(PACKETDELIMITER.ToUpper()))
                {
                    //below line to clear the '^' from buffer
                    //else will get only empty charac
                    packetParser.NextToken();
                }
                else
                {
                    tmp = ""; //Empty Response Type.
                }

                // An empty service field ends processing without an error callback.
                if (tmp == null) return;
                if (string.IsNullOrEmpty(tmp)) return;

                // A non-numeric service number throws. The catch logs it, calls
                // HttpDataRequestFailed in HTTP mode, and then UnknownPacketReceived.
                int responseType = int.Parse(tmp);
                _lastServiceNo = responseType;

                if (_dataArrivedEventAdapter == null)
                {
                    return;
                }

                // FUTURES codes pass true as the futures flag and HIST codes pass true as the
                // history flag. Codes without a case are ignored silently.
                switch (responseType)
                {
                    case UMCPACKET: // Quotes
                        _dataArrivedEventAdapter.UmcPacketArrived(packetParser, false, false);
                        break;
                    case FUTURESUMCPACKET: // Quotes
                        _dataArrivedEventAdapter.UmcPacketArrived(packetParser, true, false);
                        break;
                    case QUOTES: // Quotes
                        _dataArrivedEventAdapter.QuoteArrived(packetParser, false, false);
                        break;
                    case HISTQUOTES: // Quotes
                        _dataArrivedEventAdapter.QuoteArrived(packetParser, false, true);
                        break;
                    case FANDOQUOTE: // FandO Quotes
                        _dataArrivedEventAdapter.QuoteArrived(packetParser, true, false);
                        break;
                    case HISTFANDOQUOTE: // FandO Quotes
                        _dataArrivedEventAdapter.QuoteArrived(packetParser, true, true);
                        break;          
                    case MDEPTHPACKET:
                        _dataArrivedEventAdapter.MdepthPacketArrived(packetParser, false);
                        break; 
                    case FUTURESMDEPTHPACKET: // FandO Quotes
                        _dataArrivedEventAdapter.MdepthPacketArrived(packetParser, true);
                        break;
                    case MDEPTH:
                        _dataArrivedEventAdapter.MdepthArrived(packetParser, false);
                        break;
                    case FANDOMDEPTH:
                        _dataArrivedEventAdapter.MdepthArrived(packetParser, true);
                        break;
                    case FULLTEXTNEWS: // Full Text News
                        _dataArrivedEventAdapter.NewsArrived(packetParser, responseType);
                        break;
                    case URLNEWS: // Url based News
                        _dataArrivedEventAdapter.NewsArrived(packetParser, responseType);
                        break;
                    case BROADCAST: // Broadcast 
                        _dataArrivedEventAdapter.BroadcastArrived(packetParser);
                        break;
                    case ORDER: // Order Info 
                        _dataArrivedEventAdapter.OrderResponseArrived(packetParser);
                        break;
                    case TRADE: // Trade Confirmation
                        _dataArrivedEventAdapter.TradeConfirmationArrived(packetParser);
                        break;
                    case UPDATION: // Updation
                        _dataArrivedEventAdapter.UpdationInfoArrived(packetParser);
                        break;
                }                 
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("InterpretPacket : " + ex.Message.ToString());
                if (_dataArrivedEventAdapter != null)
                {
                    if (_isHttp)
                    {
                        _dataArrivedEventAdapter.HttpDataRequestFailed();
                    }

                    _dataArrivedEventAdapter.UnknownPacketReceived();
                }
            }
        }

        /// <summary>
        ////// Interpret Broadcast Messages and Flags
        /// </summary>
        /// <param name="tmp"></param>
        public void InterpretPacketList(string tmp)
        {
            // Same parsing and dispatch as InterpretPacket, but for one line of broadcast text
            // rather than bytes. It does no NUL trimming and has no UseInvisionService prefix
            // handling. ShowBroadcastMessge calls it once per line.
            try
            {
                if (tmp == null || tmp.Length <= 0)
                {
                    return;
                }
                if (tmp.Length < 5) //Minimum length for a packet
                {
                    return;
                }
                if (string.IsNullOrEmpty(tmp.Trim()))
                {
                    return;
                }
                Tokenizer packetParser = null;

                packetParser = new Tokenizer(tmp, PACKETDELIMITER, true);
                {
                    tmp = packetParser.NextToken();
                    if (!tmp.ToUpper().Equals(PACKETDELIMITER.ToUpper()))
                    {
                        //for udp to skip client id
                        packetParser.NextToken();
                    }
                }

                //Request ID
                tmp = packetParser.NextToken();
                if (tmp != null && !tmp.ToUpper().Equals(PACKETDELIMITER.ToUpper()))
                {
                    //below line to clear the '^' from buffer
                    //else will get only empty charac
                    packetParser.NextToken();
                }
                else
                {
                    tmp = ""; //Empty Response Type.
                }

                if (tmp == null) return;
                if (string.IsNullOrEmpty(tmp)) return;

                int responseType = int.Parse(tmp);
                _lastServiceNo = responseType;

                if (_dataArrivedEventAdapter == null)
                {
                    return;
                }

                switch (responseType)
                {
                    case UMCPACKET: // Quotes
                        _dataArrivedEventAdapter.UmcPacketArrived(packetParser, false, false);
                        break;
                    case FUTURESUMCPACKET: // Quotes
                        _dataArrivedEventAdapter.UmcPacketArrived(packetParser, true, false);
                        break;
                    case QUOTES: // Quotes
                        _dataArrivedEventAdapter.QuoteArrived(packetParser, false, false);
                        break;
                    case HISTQUOTES: // Quotes
                        _dataArrivedEventAdapter.QuoteArrived(packetParser, false, true);
                        break;
                    case FANDOQUOTE: // FandO Quotes
                        _dataArrivedEventAdapter.QuoteArrived(packetParser, true, false);
                        break;
                    case HISTFANDOQUOTE: // FandO Quotes
                        _dataArrivedEventAdapter.QuoteArrived(packetParser, true, true);
                        break;
                    case MDEPTHPACKET:
                        _dataArrivedEventAdapter.MdepthPacketArrived(packetParser, false);
                        break;
                    case FUTURESMDEPTHPACKET: // FandO Quotes
                        _dataArrivedEventAdapter.MdepthPacketArrived(packetParser, true);
                        break;
                    case MDEPTH:
                        _dataArrivedEventAdapter.MdepthArrived(packetParser, false);
                        break;
                    case FANDOMDEPTH:
                        _dataArrivedEventAdapter.MdepthArrived(packetParser, true);
                        break;
                    case FULLTEXTNEWS: // Full Text News
                        _dataArrivedEventAdapter.NewsArrived(packetParser, responseType);
                        break;
                    case URLNEWS: // Url based News
                        _dataArrivedEventAdapter.NewsArrived(packetParser, responseType);
                        break;
                    case BROADCAST: // Broadcast 
                        _dataArrivedEventAdapter.BroadcastArrived(packetParser);
                        break;
                    case ORDER: // Order Info 
                        _dataArrivedEventAdapter.OrderResponseArrived(packetParser);
                        break;
                    case TRADE: // Trade Confirmation
                        _dataArrivedEventAdapter.TradeConfirmationArrived(packetParser);
                        break;
                    case UPDATION: // Updation
                        _dataArrivedEventAdapter.UpdationInfoArrived(packetParser);
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("InterpretPacketList : " + ex.Message.ToString());
                if (_dataArrivedEventAdapter != null)
                {
                    if (_isHttp)
                    {
                        _dataArrivedEventAdapter.HttpDataRequestFailed();
                    }

                    _dataArrivedEventAdapter.UnknownPacketReceived();
                }
            }
        }

        /// <summary>
        ////// Interpret Broadcast Messages and Flags
        /// </summary>
        /// <param name="tmp"></param>
        public void InterpretPacketListAsciiFeed(string tmp)
        {
            // Passes the whole line to QuoteArrivedHistoryAscii without parsing it. An exception
            // from the adapter is logged and reported as an unknown packet.
            try
            {
                if (_dataArrivedEventAdapter == null)
                {
                    return;
                }

                _dataArrivedEventAdapter.QuoteArrivedHistoryAscii(tmp);
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("InterpretPacketListAsciiFeed : " + ex.Message.ToString());
                if (_dataArrivedEventAdapter != null)
                {
                    if (_isHttp)
                    {
                        _dataArrivedEventAdapter.HttpDataRequestFailed();
                    }

                    _dataArrivedEventAdapter.UnknownPacketReceived();
                }
            }
        }

        #region Net position
        /// <summary>
        /// Interpret ASCII feed as per EExchange Guideline.
        /// </summary>
        /// <param name="tmp"></param>
        public void InterpretPacketAscii(string tmp)
        {
            // Handles '$'-separated price lines that start with "1$"; all other lines are ignored.
            // Field 1 is an exchange code mapped to an exchange name, field 2 holds the instrument
            // after '!', and the price positions depend on which group the code is in. A nonzero
            // last price updates the LTP cache asynchronously under the key found in TouchLinedic.
            try
            {
                // tmp.Trim() throws on a null line, and the catch reports it as an unknown packet.
                if (string.IsNullOrEmpty(tmp.Trim()) || tmp.Length <= 0)
                {
                    return;
                }

                if (_dataArrivedEventAdapter == null)
                {
                    return;
                }
                if (tmp.StartsWith("1$"))
                {
                    // '$' becomes '^' before splitting, so any '^' already in the line also splits
                    // fields.
                    tmp = tmp.Replace('$', '^');
                    string[] split = tmp.Split('^');
                    double MarketPrice = 0;
                    double BidPrice = 0;
                    double OfferPrice = 0;
                    string key = string.Empty;
                    bool futures = false;
                    string exchange = string.Empty;
                    // A non-numeric exchange field throws into the catch below.
                    int exg = int.Parse(split[1]);
                    switch (exg)
                    {
                        // In this first group of codes, fields 4, 5 and 6 are last, bid and offer
                        // prices, and a missing or empty field counts as 0. Parsing uses the
                        // invariant culture, so '.' is always the decimal point. For example,
                        // "101.5", "" and "102" give 101.5, 0 and 102.
                        case 62:
                            exchange = "BSE";
                            MarketPrice = split.Length > 4 ? ((string.IsNullOrEmpty(split[4].ToString())) ? 0 : Convert.ToDouble(split[4], CultureInfo.InvariantCulture)) : 0;
                            BidPrice = split.Length > 5 ? ((string.IsNullOrEmpty(split[5].ToString())) ? 0 : Convert.ToDouble(split[5], CultureInfo.InvariantCulture)) : 0;
                            OfferPrice = split.Length > 6 ? ((string.IsNullOrEmpty(split[6].ToString())) ? 0 : Convert.ToDouble(split[6], CultureInfo.InvariantCulture)) : 0;
                            break;
                        case 71:
                            exchange = "FOBSE";
                            MarketPrice = split.Length > 4 ? ((string.IsNullOrEmpty(split[4].ToString())) ? 0 : Convert.ToDouble(split[4], CultureInfo.InvariantCulture)) : 0;
                            BidPrice = split.Length > 5 ? ((string.IsNullOrEmpty(split[5].ToString())) ? 0 : Convert.ToDouble(split[5], CultureInfo.InvariantCulture)) : 0;
                            OfferPrice = split.Length > 6 ? ((string.IsNullOrEmpty(split[6].ToString())) ? 0 : Convert.ToDouble(split[6], CultureInfo.InvariantCulture)) : 0;
                            break;
                        case 64:
                            exchange = "NSE";
                            MarketPrice = split.Length > 4 ? ((string.IsNullOrEmpty(split[4].ToString())) ? 0 : Convert.ToDouble(split[4], CultureInfo.InvariantCulture)) : 0;
                            BidPrice = split.Length > 5 ? ((string.IsNullOrEmpty(split[5].ToString())) ? 0 : Convert.ToDouble(split[5], CultureInfo.InvariantCulture)) : 0;
                            OfferPrice = split.Length > 6 ? ((string.IsNullOrEmpty(split[6].ToString())) ? 0 : Convert.ToDouble(split[6], CultureInfo.InvariantCulture)) : 0;
                            break;
                        case 70:
                            exchange = "FONSE";
                            MarketPrice = split.Length > 4 ? ((string.IsNullOrEmpty(split[4].ToString())) ? 0 : Convert.ToDouble(split[4], CultureInfo.InvariantCulture)) : 0;
                            BidPrice = split.Length > 5 ? ((string.IsNullOrEmpty(split[5].ToString())) ? 0 : Convert.ToDouble(split[5], CultureInfo.InvariantCulture)) : 0;
                            OfferPrice = split.Length > 6 ? ((string.IsNullOrEmpty(split[6].ToString())) ? 0 : Convert.ToDouble(split[6], CultureInfo.InvariantCulture)) : 0;
                            break;
                        case 68:
                            exchange = "CDNSE";
                            MarketPrice = split.Length > 4 ? ((string.IsNullOrEmpty(split[4].ToString())) ? 0 : Convert.ToDouble(split[4], CultureInfo.InvariantCulture)) : 0;
                            BidPrice = split.Length > 5 ? ((string.IsNullOrEmpty(split[5].ToString())) ? 0 : Convert.ToDouble(split[5], CultureInfo.InvariantCulture)) : 0;
                            OfferPrice = split.Length > 6 ? ((string.IsNullOrEmpty(split[6].ToString())) ? 0 : Convert.ToDouble(split[6], CultureInfo.InvariantCulture)) : 0;
                            break;
                        case 66:
                            exchange = "MCX";
                            MarketPrice = split.Length > 4 ? ((string.IsNullOrEmpty(split[4].ToString())) ? 0 : Convert.ToDouble(split[4], CultureInfo.InvariantCulture)) : 0;
                            BidPrice = split.Length > 5 ? ((string.IsNullOrEmpty(split[5].ToString())) ? 0 : Convert.ToDouble(split[5], CultureInfo.InvariantCulture)) : 0;
                            OfferPrice = split.Length > 6 ? ((string.IsNullOrEmpty(split[6].ToString())) ? 0 : Convert.ToDouble(split[6], CultureInfo.InvariantCulture)) : 0;
                            break;
                        case 67:
                            exchange = "NCDEX";
                            MarketPrice = split.Length > 4 ? ((string.IsNullOrEmpty(split[4].ToString())) ? 0 : Convert.ToDouble(split[4], CultureInfo.InvariantCulture)) : 0;
                            BidPrice = split.Length > 5 ? ((string.IsNullOrEmpty(split[5].ToString())) ? 0 : Convert.ToDouble(split[5], CultureInfo.InvariantCulture)) : 0;
                            OfferPrice = split.Length > 6 ? ((string.IsNullOrEmpty(split[6].ToString())) ? 0 : Convert.ToDouble(split[6], CultureInfo.InvariantCulture)) : 0;
                            break;
                        case 69:
                            exchange = "MCXSX";
                            MarketPrice = split.Length > 4 ? ((string.IsNullOrEmpty(split[4].ToString())) ? 0 : Convert.ToDouble(split[4], CultureInfo.InvariantCulture)) : 0;
                            BidPrice = split.Length > 5 ? ((string.IsNullOrEmpty(split[5].ToString())) ? 0 : Convert.ToDouble(split[5], CultureInfo.InvariantCulture)) : 0;
                            OfferPrice = split.Length > 6 ? ((string.IsNullOrEmpty(split[6].ToString())) ? 0 : Convert.ToDouble(split[6], CultureInfo.InvariantCulture)) : 0;
                            break;
                        case 72:
                            exchange = "CDBSE";
                            MarketPrice = split.Length > 4 ? ((string.IsNullOrEmpty(split[4].ToString())) ? 0 : Convert.ToDouble(split[4], CultureInfo.InvariantCulture)) : 0;
                            BidPrice = split.Length > 5 ? ((string.IsNullOrEmpty(split[5].ToString())) ? 0 : Convert.ToDouble(split[5], CultureInfo.InvariantCulture)) : 0;
                            OfferPrice = split.Length > 6 ? ((string.IsNullOrEmpty(split[6].ToString())) ? 0 : Convert.ToDouble(split[6], CultureInfo.InvariantCulture)) : 0;
                            break;
                        case 65:
                            exchange = "COMNSE";
                            MarketPrice = split.Length > 4 ? ((string.IsNullOrEmpty(split[4].ToString())) ? 0 : Convert.ToDouble(split[4], CultureInfo.InvariantCulture)) : 0;
                            BidPrice = split.Length > 5 ? ((string.IsNullOrEmpty(split[5].ToString())) ? 0 : Convert.ToDouble(split[5], CultureInfo.InvariantCulture)) : 0;
                            OfferPrice = split.Length > 6 ? ((string.IsNullOrEmpty(split[6].ToString())) ? 0 : Convert.ToDouble(split[6], CultureInfo.InvariantCulture)) : 0;
                            break;
                        case 63:
                            exchange = "COMBSE";
                            MarketPrice = split.Length > 4 ? ((string.IsNullOrEmpty(split[4].ToString())) ? 0 : Convert.ToDouble(split[4], CultureInfo.InvariantCulture)) : 0;
                            BidPrice = split.Length > 5 ? ((string.IsNullOrEmpty(split[5].ToString())) ? 0 : Convert.ToDouble(split[5], CultureInfo.InvariantCulture)) : 0;
                            OfferPrice = split.Length > 6 ? ((string.IsNullOrEmpty(split[6].ToString())) ? 0 : Convert.ToDouble(split[6], CultureInfo.InvariantCulture)) : 0;
                            break;
                        // In this second group the prices are fields 4, 9 and 10, and all three
                        // are required. A missing or empty field throws, and the catch reports an
                        // unknown packet.
                        case 1:
                            exchange = "BSE";
                            MarketPrice = Convert.ToDouble(split[4], CultureInfo.InvariantCulture);
                            BidPrice = Convert.ToDouble(split[9], CultureInfo.InvariantCulture);
                            OfferPrice = Convert.ToDouble(split[10], CultureInfo.InvariantCulture);
                            break;
                        case 9:
                            exchange = "FOBSE";
                            MarketPrice = Convert.ToDouble(split[4], CultureInfo.InvariantCulture);
                            BidPrice = Convert.ToDouble(split[9], CultureInfo.InvariantCulture);
                            OfferPrice = Convert.ToDouble(split[10], CultureInfo.InvariantCulture);
                            break;
                        case 14:
                            exchange = "NSE";
                            MarketPrice = Convert.ToDouble(split[4], CultureInfo.InvariantCulture);
                            BidPrice = Convert.ToDouble(split[9], CultureInfo.InvariantCulture);
                            OfferPrice = Convert.ToDouble(split[10], CultureInfo.InvariantCulture);
                            break;
                        case 21:
                            exchange = "FONSE";
                            MarketPrice = Convert.ToDouble(split[4], CultureInfo.InvariantCulture);
                            BidPrice = Convert.ToDouble(split[9], CultureInfo.InvariantCulture);
                            OfferPrice = Convert.ToDouble(split[10], CultureInfo.InvariantCulture);
                            break;
                        case 25:
                            exchange = "CDNSE";
                            MarketPrice = Convert.ToDouble(split[4], CultureInfo.InvariantCulture);
                            BidPrice = Convert.ToDouble(split[9], CultureInfo.InvariantCulture);
                            OfferPrice = Convert.ToDouble(split[10], CultureInfo.InvariantCulture);
                            break;
                        case 29:
                            exchange = "MCX";
                            MarketPrice = Convert.ToDouble(split[4], CultureInfo.InvariantCulture);
                            BidPrice = Convert.ToDouble(split[9], CultureInfo.InvariantCulture);
                            OfferPrice = Convert.ToDouble(split[10], CultureInfo.InvariantCulture);
                            break;
                        case 34:
                            exchange = "NCDEX";
                            MarketPrice = Convert.ToDouble(split[4], CultureInfo.InvariantCulture);
                            BidPrice = Convert.ToDouble(split[9], CultureInfo.InvariantCulture);
                            OfferPrice = Convert.ToDouble(split[10], CultureInfo.InvariantCulture);
                            break;
                        case 39:
                            exchange = "MCXSX";
                            MarketPrice = Convert.ToDouble(split[4], CultureInfo.InvariantCulture);
                            BidPrice = Convert.ToDouble(split[9], CultureInfo.InvariantCulture);
                            OfferPrice = Convert.ToDouble(split[10], CultureInfo.InvariantCulture);
                            break;
                        case 46:
                            exchange = "CDBSE";
                            MarketPrice = Convert.ToDouble(split[4], CultureInfo.InvariantCulture);
                            BidPrice = Convert.ToDouble(split[9], CultureInfo.InvariantCulture);
                            OfferPrice = Convert.ToDouble(split[10], CultureInfo.InvariantCulture);
                            break;
                        case 54:
                            exchange = "COMNSE";
                            MarketPrice = Convert.ToDouble(split[4], CultureInfo.InvariantCulture);
                            BidPrice = Convert.ToDouble(split[9], CultureInfo.InvariantCulture);
                            OfferPrice = Convert.ToDouble(split[10], CultureInfo.InvariantCulture);
                            break;
                    }

                    // The lookup key is the exchange name, then '!', then the part of field 2
                    // after its first '!'. An unknown code leaves the name empty, so the key
                    // starts with '!'. A field 2 without '!' throws at index 1. futures stays
                    // false for every code.
                    if (EltaDor.Utility.ConfigurationService.TouchLinedic.ContainsKey(exchange + "!" + split[2].Split('!')[1]))
                    {
                        key = EltaDor.Utility.ConfigurationService.TouchLinedic[exchange + "!" + split[2].Split('!')[1]];
                        // A last price of 0 skips the update, so a zero or missing price never
                        // overwrites the cache.
                        if (MarketPrice != 0)
                        {
                            this.asyncUpdateNetPosition.BeginInvoke(key, MarketPrice, exchange, futures, BidPrice, OfferPrice, null, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("FeedReader - InterpretPacketAscii() ", ex, "1");
                if (_dataArrivedEventAdapter != null)
                {
                    if (_isHttp)
                    {
                        _dataArrivedEventAdapter.HttpDataRequestFailed();
                    }

                    _dataArrivedEventAdapter.UnknownPacketReceived();
                }
            }
        }
        #endregion

        /// <summary>
        /// Twiddle long value.
        /// </summary>
        /// <param name="iValue">long</param>
        /// <returns>long</returns>
        public long Twiddle(long iValue)
        {
            // Reverses the eight bytes of the value: 0x0102030405060708 becomes
            // 0x0807060504030201. Shifts and masks on a long do not throw, so the catch does not
            // change the result.
            long Value = 0;
            try
            {
                Value = (long)
                    (
                        (((iValue) & 0x00000000000000FF) << 56) |
                        (((iValue >> 8) & 0x00000000000000FF) << 48) |
                        (((iValue >> 16) & 0x00000000000000FF) << 40) |
                        (((iValue >> 24) & 0x00000000000000FF) << 32) |
                        (((iValue >> 32) & 0x00000000000000FF) << 24) |
                        (((iValue >> 40) & 0x00000000000000FF) << 16) |
                        (((iValue >> 48) & 0x00000000000000FF) << 8) |
                        (((iValue >> 56) & 0x00000000000000FF))
                    );
            }
            catch { }
            return Value;
        }

        /// <summary>
        /// Twiddle Non-Save Integer.
        /// </summary>
        /// <param name="lValue">int</param>
        /// <returns>int</returns>
        public int Twiddle(int lValue)
        {
            // Reverses four bytes: 3 (0x00000003) becomes 0x03000000. SendString relies on this to
            // put lengths on the wire big-endian on little-endian machines.
            int Value = 0;
            try
            {
                Value = (int)
                       (
                       (((lValue) & 0x00000000000000FF) << 24) |
                       (((lValue >> 8) & 0x00000000000000FF) << 16) |
                       (((lValue >> 16) & 0x00000000000000FF) << 8) |
                       (((lValue >> 24) & 0x00000000000000FF))
                       );
            }
            catch (Exception) { }
            return Value;
        }

        /// <summary>
        /// Twiddle short value.
        /// </summary>
        /// <param name="sValue">short</param>
        /// <returns>short</returns>
        public short Twiddle(short sValue)
        {
            // Swaps the two bytes, so 0x0A00 becomes 0x000A. ReceiveCallBack relies on this to
            // read the big-endian frame length.
            short Value = 0;
            try
            {
                Value = (short)(
                    ((sValue & 0xFF) << 8) |
                    ((sValue >> 8) & 0xFF));
            }
            catch { }
            return Value;
        }
    }
}
