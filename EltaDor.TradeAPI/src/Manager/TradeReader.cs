/*
 * Keeps one TCP connection to a trading server. TCPConnect builds a login request, either
 * HTTP-style text or compressed, DES-encrypted Base64 text framed between a start byte and an end
 * byte, sends it, and reads one reply that ValidatedResponse uses to set the connected state and
 * the DTS flag. The first SocketCommunication call after connecting starts an asynchronous receive
 * chain, which splits the stream into packets (a type byte, a four-byte length, then the body) and
 * queues them. A background thread drains the queue into the ITradeDataArrived callback. A timer
 * sends empty framed messages after 10 idle seconds, and ResetData tears the connection down after
 * any failure.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Net.Sockets;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using System.Threading;
using System.Data;
using EltaDor.TradeAPI.Entity;
using EltaDor.TradeAPI.Util;
using System.Web;
using System.Collections.Concurrent;
namespace EltaDor.TradeAPI.Manager
{
    /// <summary>
    /// Owns one connection at a time: _tcpClient, the streams and stateClient are replaced on each
    /// connect and cleared by ResetData, while the timer, queue and drain thread live for the whole
    /// instance.
    /// </summary>
    internal class TradeReader
    {
        /// <summary>
        /// Lets the heartbeat run SocketCommunication through BeginInvoke, on a thread-pool thread
        /// rather than the timer thread.
        /// </summary>
        delegate void DelSocketCommunication(string value);
        delegate void processResponse();

        /// <summary>
        /// Written before every outgoing message. In a received packet, a type byte equal to this
        /// value marks the body as plain ASCII text.
        /// </summary>
        private byte _startOfHeader = 0x19; // EM
        /// <summary>
        /// Written after every outgoing message, so a framed message is always its text length plus
        /// 2 bytes.
        /// </summary>
        private byte _endOfText = 0x1A; // sub
        private byte _ignoreByte = 0x80;
        private byte _KeepAlive = 0x26; // & for DTS

        private byte BINARYPACKET = 0x1B; // esc // to identify position packet received 
        public sbyte PACKEDMASK = 0x40; // @ // to identify PACKED data bit
        /// <summary>
        /// 10 * 1024 = 10240 bytes. Sets the socket buffer sizes and is the size of the single read
        /// that takes the whole login reply.
        /// </summary>
        private const int MAX_PACKET_SIZE = 10 * 1024; 
        private string _urlToConnect = "";
        private int _maxCount;
        private int _counter;
        private string _proxyUrl = "";
        private bool _netTSReport;
        private bool _isDTS;

        private ITradeDataArrived _dataArrived;
        private bool _isOnProxy;
        private ProxyCredentials _proxySettings;
        private object _lock = new object();
        /// <summary>
        /// 0 means no receive chain is running; SocketCommunication raises it to 1 when it starts
        /// one. Heartbeats fire only at 1, and ResetData and the receive error path lower it back
        /// to 0.
        /// </summary>
        private int _setupReceiveCalledCounter = 0;
        private bool _isConnected;
        /// <summary>
        /// Set once the receive chain starts and cleared on send or receive errors. While it is
        /// false the receive callback stops re-arming, which ends the chain.
        /// </summary>
        private bool _connectionFlag = false;
        private TcpClient _tcpClient;
        private WebResponse _webResponse;
        private NetworkStream _inStream;
        private NetworkStream _outStream;
        private object _setupReceiveLock = new object();
        private byte[] _inputBuffer = new byte[MAX_PACKET_SIZE];
        /// <summary>
        /// Both IPs come from the socket endpoints after connecting. GlobalIP is filled only while
        /// empty, so it keeps its first value across reconnects.
        /// </summary>
        public string LocalIP = string.Empty;
        public string GlobalIP = String.Empty;
        bool isSocketConnected = false;
        ClientState stateClient;
        Socket socketClient;
        /// <summary>
        /// Serializes SocketCommunication, so heartbeat sends and normal sends never interleave
        /// their framed bytes, and the receive chain is started only once per connection.
        /// </summary>
        Object LockObject;
        TimerCallback heartBeatCallBack;
        Timer HeartBeat;
        /// <summary>
        /// Filled by the receive callback and emptied by the OnReceiveDTS thread. Each entry is the
        /// packet's type byte followed by its body.
        /// </summary>
        ConcurrentQueue<byte[]> reponseQueue = new ConcurrentQueue<byte[]>();
        private StringBuilder _responseBuffer;
        /// <summary>
        /// Set by the drain thread once it runs and checked before SocketCommunication starts
        /// another one. It is cleared only if that thread's outer catch fires.
        /// </summary>
        private bool OnReceiveDTSStarted=false;

        /// <summary>
        /// The timer starts at construction with its first tick after 10 s, but SendHeartBeatPacket
        /// does nothing until a receive chain is active.
        /// </summary>
        public TradeReader(ITradeDataArrived dataArrived,ProxyCredentials proxyCredential)
		{
            _dataArrived = dataArrived;
            _proxySettings = proxyCredential;
            LockObject = new Object();
            heartBeatCallBack = new TimerCallback(SendHeartBeatPacket);
            HeartBeat = new Timer(heartBeatCallBack, null, 10000, 10000);
		}
		public string UrlToConnect
		{
			get{return _urlToConnect;}
			set{_urlToConnect = value;}
		}
		public string ProxyUrl
		{
			get{return _proxyUrl;}
			set {_proxyUrl = value;}
		}

        public bool IsOnProxy
        {
            get { return _isOnProxy; }
        }
        public ProxyCredentials ProxySettings
        {
            get { return _proxySettings; }
        }
        public bool IsConnected
        {
            get { return _isConnected; }
            set { _isConnected = value; }
        }

        /// <summary>
        /// Does nothing if already connected. Every failure, including the rethrows inside, ends in
        /// the outer catch, which resets the connection and reports through OnException instead of
        /// throwing to the caller.
        /// </summary>
        public void TCPConnect()
        {
        
            try
            {
                if (!_isConnected)
                {
                    // Closes any earlier streams and client before a new connection replaces them.
                    ResetData();


                    Uri uriToConnect = new Uri(_urlToConnect);
                    InitConnection(uriToConnect);
                    _isOnProxy = false;

                    if (!_isOnProxy)
                    {
                        string request = MakeHttpRequestString(uriToConnect);
            
                        byte[] bytes;
            
                        // In ASCII mode the HTTP-style text is sent unframed. Otherwise the query
                        // text is wrapped, compressed, encrypted and framed.
                        if (ConfigurationService.IsAsciiTradingConnect())
                        {
                            bytes = Encoding.ASCII.GetBytes(request);
                        }
                        else
                        {
                            // The length is taken before the trailing '|' characters are trimmed.
                            // Example: request "a=1|" becomes "0000^0^4^a=1".
                            request = string.Format("{0}{1}0{2}{3}{4}{5}", "0000", "^", "^", request.Length, "^", request.TrimEnd('|'));
                            // Turns query separators into '$', the same separator
                            // MakeHttpRequestString already uses for its "$Service=" suffix.
                            request = request.Replace("&", "$");
                            sbyte[] data = new sbyte[request.Length];

                            // The pipeline is compress, then DES-encrypt, then Base64 so the frame
                            // body is ASCII. SetupConnectCallBack reverses it in the opposite
                            // order.
                            data = TradeHelper.Compress(request);
                            data = TradeHelper.EncryptData(data, EncryptionType.DES);
                            request = Convert.ToBase64String(data.ToByteArray());
                            bytes = new Byte[request.Length + 2];
                            bytes[0] = _startOfHeader;
                            Encoding.ASCII.GetBytes(request, 0, request.Length, bytes, 1);
                            bytes[bytes.Length - 1] = _endOfText;
                        }
            
                        // Connects synchronously. Uri.Port supplies the scheme's default port when
                        // the URL gives none.
                        _tcpClient = new TcpClient(uriToConnect.Host, uriToConnect.Port);
                       
                       _tcpClient.SendBufferSize = MAX_PACKET_SIZE;
                        _tcpClient.ReceiveBufferSize = MAX_PACKET_SIZE;
                        _tcpClient.Client.ReceiveTimeout = -1;
                        _tcpClient.Client.SendTimeout = 10000;
                        _tcpClient.SendTimeout = 10000;
                        _inStream = _tcpClient.GetStream();
                        _outStream = _tcpClient.GetStream();
                        // An infinite read timeout makes the login reply read in
                        // SetupConnectCallBack block until the server answers or closes the
                        // connection.
                        _inStream.ReadTimeout = -1;
                        _outStream.WriteTimeout = -1;
            
                        // The login request must go out before SetupConnectCallBack reads, because
                        // that read waits for the server's reply to it.
                        _outStream.Write(bytes, 0, bytes.Length);

                        LocalIP = _tcpClient.Client.LocalEndPoint.ToString().Split(':')[0];
                        if (string.IsNullOrEmpty(GlobalIP))
                        {
                            GlobalIP = _tcpClient.Client.RemoteEndPoint.ToString().Split(':')[0];
                        }
						
                        // Despite its name, this reads the login reply synchronously on the
                        // calling thread and sets _isConnected through ValidatedResponse.
                        SetupConnectCallBack();
                    }
                    else
                    {
                        if (_dataArrived != null)
                        {
                            _dataArrived.StatusMessage("Proxy detected");
                        }

                        HttpWebRequest _webRequest;
                        try
                        {
                            _webRequest = GetWebRequest(uriToConnect, true);

                        }
                        catch (NotSupportedException exception)
                        {
                            if (_dataArrived != null)
                            {
                                _dataArrived.StatusMessage("Invalid Proxy details provided. Aborting connection");
                            }

                            throw exception;
                        }
            
                        if (_dataArrived != null)
                        {
                            _dataArrived.StatusMessage("Authenticating with proxy...");
                        }

                        try
                        {
                            _webResponse = _webRequest.GetResponse();
                            _tcpClient = new TcpClient(uriToConnect.Host, uriToConnect.Port);
                            _tcpClient.SendBufferSize = MAX_PACKET_SIZE;
                            _tcpClient.ReceiveBufferSize = MAX_PACKET_SIZE;
                            _tcpClient.Client.ReceiveTimeout = -1;
                            _tcpClient.Client.SendTimeout = 10000;
                            _tcpClient.SendTimeout = 10000;
                            _inStream = _tcpClient.GetStream();
                            _outStream = _tcpClient.GetStream();
                            _inStream.ReadTimeout = -1;
                            _outStream.WriteTimeout = -1;
                            byte[] bytes = Encoding.ASCII.GetBytes("GET /trading/AsciiConnect?UserId=100000001&password=XXXXXXXX&ConnectionType=2&encryptionType=DES&Compression=True&executionClassName=com.quavifen.eltador.tradingcontrol.TradeAnywhereExecution ");
                            _outStream.Write(bytes, 0, bytes.Length);
                            LocalIP = _tcpClient.Client.LocalEndPoint.ToString().Split(':')[0];
                            if (string.IsNullOrEmpty(GlobalIP))
                            {
                                GlobalIP = _tcpClient.Client.RemoteEndPoint.ToString().Split(':')[0];
                            }
                            SetupConnectCallBack();
                        }
                        catch (WebException StatusMessageSend)
                        {
                            if (_dataArrived != null)
                            {
                                _dataArrived.StatusMessage("Please provide proxy user details.");
                                if (_dataArrived.GetProxyData())
                                {
                                    TCPConnect();
                                    return;
                                }
                                else
                                {
                                    _dataArrived.StatusMessage("No proxy data provided .. aborting Connect");
                                    throw StatusMessageSend;
                                }
                            }
                            else
                            {
                                throw StatusMessageSend;
                            }
                        }
                    }
                }
            }
            catch (Exception connetcTCPException)
            {
                // A failure here leaves _isConnected false, so a later TCPConnect call starts a
                // fresh attempt.
                ResetData();
                _dataArrived.OnException(connetcTCPException);
            }
        }

        /// <summary>
        /// Returns silently unless a login has succeeded and the stream exists. Any failure is
        /// reported through OnException rather than thrown.
        /// </summary>
        public void SocketCommunication(string requestData)
        {
        
            try
            {
                lock (LockObject)
                {
                    if (_isConnected && _outStream != null)
                    {

                        // Only the first send after a connect starts the receive chain. Later
                        // sends, including heartbeats, only write.
                        if (_setupReceiveCalledCounter == 0)
                        {
                            stateClient = new ClientState();
                            socketClient = _tcpClient.Client;
                            stateClient.serverSocket = socketClient;
                            // Starts the receive chain: each SetupReceveCallBackDTSSocket call
                            // issues the next BeginReceive on the same state, so buffering carries
                            // across reads.
                            socketClient.BeginReceive(stateClient.Buffer, 0, stateClient.Buffer.Length, SocketFlags.None, new AsyncCallback(SetupReceveCallBackDTSSocket), stateClient);
                            _connectionFlag = true;
                            ConfigurationService.IsTradingConnected = true;
                            if (!OnReceiveDTSStarted)
                            {
                                Thread StartReceiving = new Thread(OnReceiveDTS);
                                StartReceiving.IsBackground = true;
                                StartReceiving.Start();
                            }
                            // Raises the counter from 0 to 1, which enables heartbeats and stops
                            // the chain being started again.
                            Interlocked.Increment(ref _setupReceiveCalledCounter);
                        }
                        // Framing example: "ABC" goes out as 5 bytes, the start byte, 'A', 'B',
                        // 'C' and the end byte. A heartbeat's empty string goes out as just the 2
                        // framing bytes.
                        Byte[] bytes = new Byte[requestData.Length + 2];
                        bytes[0] = _startOfHeader;
                        Encoding.ASCII.GetBytes(requestData, 0, requestData.Length, bytes, 1);
                        bytes[bytes.Length - 1] = _endOfText;
                        socketClient.Send(bytes);
                        // Pushes the next heartbeat 10 s past this send, so heartbeats only go out
                        // on an idle connection.
                        HeartBeat.Change(10000, 10000);
                    }
                    else
                    {
                        return;
                    }
                }
            }
            catch (Exception communicationException)
            {
                // Clearing the flag stops the receive callback from re-arming. ResetData then
                // lowers the counter so the next connection starts a new chain.
                _connectionFlag = false;
                if (socketClient != null)
                    socketClient = null;
                ConfigurationService.IsTradingConnected = false;
                ResetData();
                _dataArrived.OnException(communicationException);
            }
        }

        public void HttpRequest(string requestData)
        {
            try
            {
                if (_isConnected)
                {
                    requestData = _proxyUrl + "&Operation=" + requestData;
                    Uri uriToConnect = new Uri(requestData);

                    HttpWebRequest _webRequest;
                    _webRequest = GetWebRequest(uriToConnect, false);

                    using (HttpWebResponse webResponse = (HttpWebResponse)_webRequest.GetResponse())
                    {
                    }
                }
            }
            catch (Exception httpException)
            {
                ResetData();
                _dataArrived.OnException(httpException);
            }            
        }
        /// <summary>
        /// Only closes the connection and always returns true. The timer and drain thread keep
        /// running, but heartbeats stay idle because the counter drops to 0.
        /// </summary>
        public bool Stop()
        {
            ResetData();
            return true ; 
        }

        /// <summary>
        /// Only clears _isOnProxy; the URI is not read.
        /// </summary>
        private void InitConnection(Uri uriConnect)
        {
            _isOnProxy = false;
        }

        /// <summary>
        /// Builds a GET request with HTTP/1.1, a 10 s timeout and the proxy and credentials from
        /// _proxySettings. Keep-alive requests share the "TradeAPI" connection group, so they reuse
        /// pooled connections.
        /// </summary>
        private HttpWebRequest GetWebRequest(Uri uriToConnect, bool keepAlive)
        {
            HttpWebRequest _webRequest = (HttpWebRequest) HttpWebRequest.Create(uriToConnect);
            _webRequest.Method = "GET";
            _webRequest.KeepAlive = keepAlive;
            if (keepAlive)
            {
                _webRequest.ConnectionGroupName = "TradeAPI";
            }
            _webRequest.ProtocolVersion = HttpVersion.Version11;
            _webRequest.Timeout = 10000;
            _webRequest.Accept = "*/*";
            _webRequest.Headers.Add ("Accept-Language", "us-en");
            _webRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 5.5; Windows NT 4.0)";
            _webRequest.Proxy = _proxySettings.GetProxy();
            _webRequest.Proxy.Credentials = _proxySettings.GetProxyUserCredentials();
            return _webRequest;
        }

        /// <summary>
        /// In ASCII mode this builds a GET line and headers from the URI. Otherwise it returns only
        /// the query text: "/trading/AsciiConnect?a=1&amp;b=2" gives
        /// "a=1&amp;b=2$Service=ASCIICONNECT".
        /// </summary>
        private string MakeHttpRequestString(Uri uriToConnect)
        {
            string request;
            if (ConfigurationService.IsAsciiTradingConnect())
            {
                request = "GET " + 
                    (uriToConnect.PathAndQuery.Length > 0 ? uriToConnect.PathAndQuery : "/") + " HTTP/1.1 ";
                // Uri.Port is -1 only for schemes with no default port, so the port is appended in
                // all other cases.
                request += "Host: " + uriToConnect.Host + (uriToConnect.Port != -1 ? ":" + uriToConnect.Port : "") + "\n" ;
                request += "Accept: */*\n";
                request += "Accept-Language: us-en\n";
                request += "Connection: close\n";
                return request;
            }
            else
            {
                request = uriToConnect.PathAndQuery;
                request = request.Replace ("/trading/AsciiConnect?", "");
                return request + "$Service=ASCIICONNECT";
            }
        }

        /// <summary>
        /// Holds _lock for a single Read of up to 10240 bytes. Only what arrives in that one read
        /// is treated as the login reply.
        /// </summary>
        private void SetupConnectCallBack()
        {
            lock (_lock)
            {
                try
                {
                    if (_inStream != null && _inStream.CanRead)
                    {
                        byte[] bytes = new byte[MAX_PACKET_SIZE];

                        int count = _inStream.Read(bytes, 0, bytes.Length);
                        if (count > 0)
                        {
                            if (ConfigurationService.IsAsciiTradingConnect())
                            {
                                // The whole 10240-byte buffer is decoded, so the trim removes the
                                // NUL bytes past the received data.
                                String response = Encoding.ASCII.GetString(bytes);
                                response = response.TrimEnd('\0').TrimStart('\0');
                                ValidatedResponse(response);
                            }
                            else
                            {
                                // Skips a 5-byte prefix, the same size as the packet header in the
                                // receive path. Example: 105 bytes read leave 100 bytes of Base64.
                                // Fewer than 5 bytes give a negative size, and the catch then
                                // resets the connection.
                                byte[] byteData = new byte[count - 5];
                                System.Buffer.BlockCopy(bytes, 5, byteData, 0, count - 5);
                                string response = Encoding.ASCII.GetString(byteData);
                                response = response.TrimEnd('\0').TrimStart('\0');
                                sbyte[] decodeToken = null;
                                // Reverses the send pipeline: Base64 decode, then DES decrypt,
                                // then decompress.
                                decodeToken = Convert.FromBase64String(response).ToSByteArray();
                                decodeToken = TradeHelper.DecryptData(decodeToken, EncryptionType.DES);
                                response = TradeHelper.DeCompress(decodeToken);

                                ValidatedResponse(response);
                            }
                        }
                    }
                }

                catch (Exception SetupConnectException)
                {
                    ResetData();
                    _dataArrived.OnException(SetupConnectException);
                }
            }
        }

        /// <summary>
        /// Matching is case-insensitive on the lowercased text. The exact success marker also
        /// contains "300^", so it must be tested first to get the replacement text. Any other reply
        /// containing "300^" connects, and anything else goes to TSResponse with the connection
        /// left down.
        /// </summary>
        private void ValidatedResponse(String response)
        {
            if (response.ToLower().Contains("0000^0^11^300^success"))
            {
                // The replacement text contains "^DTS", so this branch always sets DTS on.
                response = " 200 Successful 300^Trading Connection Success^DTS$";
                _isConnected = true;
                if (response.Contains("^DTS"))
                {
                    _isDTS = true;
                    ConfigurationService.DTS = true;
                }
                else
                {
                    ConfigurationService.DTS = false;
                }
                _dataArrived.GetConnectedMessage(response);
            }
            else if(response.ToLower().Contains("300^"))
            {
                _isConnected = true;
                // Unlike the branch tests above, this check is case-sensitive on the original
                // reply.
                if (response.Contains("^DTS"))
                {
                    _isDTS = true;
                    ConfigurationService.DTS = true;
                }
                else
                {
                    ConfigurationService.DTS = false;
                }
                _dataArrived.GetConnectedMessage(response);
            }
            else
            {
                _dataArrived.TSResponse(response);
                _isConnected = false;
            }
        }

        private short convertToShort(byte[] buf)
        {
            return (short)(((buf[0] << 8) | (buf[1] & 0xff)));
        }
        
        /// <summary>
        /// Splits the byte stream into packets. Each has a 5-byte header, a type byte plus an Int32
        /// length read by BitConverter in host byte order, followed by that many body bytes. j is
        /// the read offset in state.Buffer and count the bytes left. A partial header or body stays
        /// in state.Data across calls. The loop ends whenever another BeginReceive is issued, so
        /// exactly one receive stays pending.
        /// </summary>
        private void SetupReceveCallBackDTSSocket(IAsyncResult ar)
        {
       

            ClientState state = (ClientState)ar.AsyncState;
            Socket handler = state.serverSocket; 
            int j = 0;
            int i = 0;
            int intPacketSize = 5;
            try
            {
                if (_connectionFlag == true)
                {
                    SocketError socketError;
                    int count = handler.EndReceive(ar, out socketError);
                    // A socket error or a zero-byte read (the peer closed) closes the socket and
                    // throws into the catch below, which ends the chain.
                    if (socketError != SocketError.Success)
                    {
                        _connectionFlag = false;
                        ConfigurationService.IsTradingConnected = false;
                        state.serverSocket.Shutdown(SocketShutdown.Both);
                        state.serverSocket.Close();
                        throw new Exception(socketError.ToString());
                    }
                    else if (count <= 0)
                    {
                        _connectionFlag = false;
                        ConfigurationService.IsTradingConnected = false;
                        state.serverSocket.Shutdown(SocketShutdown.Both);
                        state.serverSocket.Close();
                        throw new Exception(socketError.ToString());
                    }

                    while (count > 0)
                    {
                        if (!state.DataSizeReceived)
                        {
                            // Completes a header split across reads. Example: with 2 header bytes
                            // already held, i = 5 - 2 = 3, or fewer if fewer bytes arrived.
                            if(state.Data.Length >0)
                            {
                                i = intPacketSize - (int)state.Data.Length;
                                if (i > count)
                                    i = count;
                            
                                state.Data.Write(state.Buffer, j, i);
                                count -= i;
                                j += i;
                            }
                            else if (count >= intPacketSize)
                            {
                                state.Data.Write(state.Buffer, j, intPacketSize);
                                count -= intPacketSize;
                                j += intPacketSize;
                            }
                            else
                            {
                                state.Data.Write(state.Buffer, j, count);
                                j += count;
                                count = 0;
                            }
                            if (state.Data.Length == intPacketSize)
                            {
                                // The header is done: keep the type byte and length, then empty
                                // state.Data so it collects only the body.
                                state.firstByte = state.Data.ToArray()[0];
                                Byte[] sizeBytes = new byte[4];
                                Buffer.BlockCopy(state.Data.GetBuffer(), 1, sizeBytes, 0, 4);
                                state.DataSize = BitConverter.ToInt32(sizeBytes, 0);
                                state.DataSizeReceived = true;
                                state.Data.Position = 0;
                                state.Data.SetLength(0);
                            }
                            else
                            {
                                handler.BeginReceive(state.Buffer, 0, state.Buffer.Length, SocketFlags.None, new AsyncCallback(SetupReceveCallBackDTSSocket), state);
                                break;
                            }
                        }
                        // Trace of one 12-byte read holding a 5-byte header with length 5, a
                        // 5-byte body and 2 bytes of the next header. The header leaves count 7, 0
                        // + 7 >= 5 enqueues 6 bytes with j = 10 and count 2, and the loop stores 2
                        // header bytes and re-arms. A zero-length packet enqueues just its type
                        // byte.
                        if (state.Data.Length + count >= state.DataSize)
                        {
                            i = state.DataSize - (int)state.Data.Length;
                            state.Data.Write(state.Buffer, j, i); 
                            Byte[] buf=new byte[state.DataSize+1];
                            buf[0] = state.firstByte;
                            Buffer.BlockCopy(state.Data.ToArray(), 0, buf, 1, state.DataSize);
                            reponseQueue.Enqueue(buf);
                            j += i;
                            count -= i;
                            state.Data.SetLength(0);
                            state.Data.Position = 0;
                            state.DataSizeReceived = false;
                            state.DataSize = 0;
                            state.Data.Flush();
                            // Each complete packet also delays the next heartbeat.
                            HeartBeat.Change(10000, 10000);
                            if (count == 0)
                            {
                                handler.BeginReceive(state.Buffer, 0, state.Buffer.Length, SocketFlags.None, new AsyncCallback(SetupReceveCallBackDTSSocket), state);
                                break;
                            }
                        }
                        else
                        {
                            state.Data.Write(state.Buffer, j, count);
                            handler.BeginReceive(state.Buffer, 0, state.Buffer.Length, SocketFlags.None, new AsyncCallback(SetupReceveCallBackDTSSocket), state);
                            count = 0;
                            break;
                        }
                    }
                }
            }
            catch (Exception tsserver)
            {
                // Lowering the counter lets the next SocketCommunication after a reconnect start a
                // new receive chain.
                if (_setupReceiveCalledCounter == 1)
                {
                    Interlocked.Decrement(ref _setupReceiveCalledCounter);
                }
                ErrorLogger.Errorlog("Trading Server Receve CallBack Exception : " + tsserver.Message.ToString() + " " + tsserver.StackTrace.ToString());
                _connectionFlag = false;
                ConfigurationService.IsTradingConnected = false;
                if (handler != null)
                    handler = null;
                ResetData();
                // Sleeps 1 s on this callback thread, then reports through Exception, not
                // OnException.
                System.Threading.Thread.Sleep(1000);
                _dataArrived.Exception(tsserver);

            }
        }
        /// <summary>
        /// Reverses byte order. Example: 0x11223344 gives 0x44332211. Each shifted part is masked
        /// with 0xff, so sign extension from a negative input does not leak into the result.
        /// </summary>
        public int Twiddle(int lValue)
        {
            int value = 0;
            try{
                value = ((lValue & 0xff) << 24) | (((lValue >> 8) & 0xff) << 16) | (((lValue >> 16) & 0xff) << 8) | ((lValue >> 24) & 0xff);
            }catch{
                }
            return value;
         } // twiddle()

        /**
         * * Swap the bytes of a 'long' value
         */
        public long Twiddle(long iValue)
        {
            long value = 0;
            try{
                value = ((iValue & 0xff) << 56) | (((iValue >> 8) & 0xff) << 48) | (((iValue >> 16) & 0xff) << 40) | (((iValue >> 24) & 0xff) << 32)
                | (((iValue >> 32) & 0xff) << 24) | ((iValue >> 40 & 0xff) << 16)
                | (((iValue >> 48) & 0xff) << 8) | ((iValue >> 56) & 0xff);
                    
            } catch{
                }
            return value;
         } // twiddle()

        /**
       * * Swap the bytes of a 'short' value
       */
        public short Twiddle(short sValue)
        {
            // Example: 0x1234 gives 0x3412, and 0x00FF gives 0xFF00, which the cast to short makes
            // -256.
            short value = 0;
            try{
                value = ((short)(((sValue & 0xff) << 8) | (((sValue >> 8) & 0xff))));
            }catch{
                }
            return value;
        } // twiddle()

        /// <summary>
        /// Runs forever on a background thread, so it does not keep the process alive. It polls the
        /// queue every 1 ms, strips each entry's type byte, and sends the body either as ASCII text
        /// to GetResponseString or to DecompressDTS, whose result is ignored. An exception from one
        /// entry is logged and the loop continues.
        /// </summary>
        private void OnReceiveDTS()
        {
            try
            {
            
                OnReceiveDTSStarted = true;
                byte[] Result = null;
                while (true)
                {
                  
                    try
                    {
                        if (reponseQueue.Count > 0)
                        {
                            Result = null;
                            reponseQueue.TryDequeue(out Result);
                            if (Result != null)
                            {
                                byte[] byteData = new byte[Result.Length - 1];
                                Buffer.BlockCopy(Result, 1, byteData, 0, Result.Length - 1);
                                // Only the start byte marks text. Any other type byte is passed on
                                // as compressed data.
                                if (Result[0] == _startOfHeader)
                                {
                                _dataArrived.GetResponseString(Encoding.ASCII.GetString(byteData));
                                }
                                else
                                {
                                    _dataArrived.DecompressDTS(byteData, "dataset");
                                }
                            }
                            Result = null;
                            Thread.Sleep(1);
                        }
                        else
                        {
                            Thread.Sleep(1);
                        }
                    }
                    catch (Exception handlerException)
                    {
                        ErrorLogger.Errorlog("OnReceive packet handling exception: " + handlerException.Message + " " + handlerException.StackTrace);
                    }
                }
            }
            catch (Exception ex)
            {
                OnReceiveDTSStarted = false;
                ErrorLogger.Errorlog("OnReceive NullReferenceException: " + ex.Message.ToString() + " " + ex.StackTrace.ToString());            
            }
        }

        /// <summary>
        /// Runs on the timer thread, but only while the receive chain is active (counter at 1). It
        /// sends the 2-byte empty frame through SocketCommunication, so send failures take the same
        /// reset path. Its own exceptions are ignored.
        /// </summary>
        private void SendHeartBeatPacket(object StartInfo)
        {
            try
            {
                if (_connectionFlag && _setupReceiveCalledCounter == 1)
                {
                    DelSocketCommunication del = new DelSocketCommunication(SocketCommunication);
                    del.BeginInvoke("", null, null);
                }
            }
            catch (Exception)
            {

            }
        }
		private void OnReceive(IAsyncResult asyncResult)
		{
		}

        /// <summary>
        /// Clears _isConnected and closes the streams, client and web response, lowering the
        /// counter from 1 to 0. It leaves _connectionFlag, socketClient, the timer and the queue
        /// untouched, and ignores errors while closing so the fields past a failing close are still
        /// cleared.
        /// </summary>
        public void ResetData()
        {
            try
            {

                _isConnected = false;

                // Both stream fields hold the same NetworkStream from GetStream, so the second
                // Close acts on an already closed stream.
                if (_inStream != null)
                {
                    _inStream.Close();
                    _inStream = null;
                }
                if (_outStream != null)
                {
                    _outStream.Close();
                    _outStream = null;
                }
                if (_tcpClient != null)
                {
                    _tcpClient.Close();
                    _tcpClient = null;
                }
                if (_webResponse != null)
                {
                    _webResponse.Close();
                    _webResponse = null;
                }
                if (_setupReceiveCalledCounter == 1)
                {
                    Interlocked.Decrement(ref _setupReceiveCalledCounter);
                }
                if(stateClient!=null)
                    stateClient = null;

            }
            catch
            {
            }
        }

    }
}
