/*
 * Sits between a caller-supplied ITradeManager callback object and a TradeReader connection,
 * sending trading requests out and routing server replies back. Outbound requests enter through
 * DoTradingRequest or SquareOffPositionFromServer. These connect the reader when needed and record
 * the request in one of three tracking stores: a synchronized queue for logouts, a dictionary
 * keyed by an order counter, or a concurrent dictionary keyed by an RMS counter. The text then
 * goes through Send and FormatRequest to the socket or HTTP path, except RMS requests, which go to
 * a web service on a pool thread. Replies enter through GetResponseString, or GetRMSResponseString
 * for web-service replies. Each reply is decoded, split on '^' into at most four fields, matched
 * to its request by a sequence number after '-' in the first field, and dispatched by the first
 * field's MessageIdentifier. Connection failures arrive through OnException and end either in a
 * fresh unconnected reader or a background reconnect loop.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.Timers;  
using EltaDor.TradeAPI.Entity;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Devices;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.TradeAPI.Util;
using System.Web;
using System.Runtime.Serialization.Formatters.Binary;
using System.Net.Sockets;
using System.Collections.Concurrent;

namespace EltaDor.TradeAPI.Manager
{
    /// <summary>
    /// Acts as the reader's callback target (the reader is built with this), so the reader feeds
    /// replies, status text and exceptions back into the public methods below.
    /// </summary>
    public class TradeManager : ITradeDataArrived
    {
        /// <summary>
        /// Static, so it is shared by every TradeManager instance. When the trading source is "7"
        /// it caches the last reply starting "1000^0^". A later reply starting "Login successful"
        /// is then parsed as that cached reply instead.
        /// </summary>
        private static string ClientTypeResponse;
        #region " PROPERTY DECLARATIONS "
        #region "UserId"
        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        #endregion
        #region "Password"
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        #endregion
        #region "Server"
        public string Server
        {
            get { return _server; }
            set { _server = value; }
        }
        #endregion
        #region "ServerPort"
        public string ServerPort
        {
            get { return _serverPort; }
            set { _serverPort = value; }
        }
        #endregion
        #region "Encryption"
        /// <summary>
        /// Controls both directions: FormatRequest encrypts outgoing bytes and GetResponseString
        /// decrypts incoming bytes unless this is None.
        /// </summary>
        private EltaDor.TradeAPI.Entity.EncryptionType _encryption;
        public EltaDor.TradeAPI.Entity.EncryptionType Encryption
        {
            get { return _encryption; }
            set { _encryption = value; }
        }
        #endregion
        #region "IsCompressionRequired"
        /// <summary>
        /// Besides compression, this flag also decides base64 wrapping: FormatRequest
        /// base64-encodes and GetResponseString base64-decodes only when it is true.
        /// </summary>
        private bool _isCompressionRequired;
        public bool IsCompressionRequired
        {
            get { return _isCompressionRequired; }
            set { _isCompressionRequired = value; }
        }
        #endregion
        #region "TradeReader"
        /// <summary>
        /// Replaced by a new, unconnected instance through InitReader after a logout, certain error
        /// codes and disconnects, so code must read this field fresh rather than keep a copy.
        /// </summary>
        private TradeReader _tradeReader;
        #endregion
        #region "TradeResponse"
        /// <summary>
        /// Must be assigned before any reply arrives, because the reply handlers call it without a
        /// null check; only the status paths test it for null.
        /// </summary>
        private ITradeManager _tradeResponse;
        public ITradeManager TradeResponse
        {
            get { return _tradeResponse; }
            set { _tradeResponse = value; }
        }
        #endregion
        #region "TradeObjects"
        /// <summary>
        /// In the shown code only SetRequestData enqueues, and DoTradingRequest calls it only for
        /// Logout requests. Entries are dequeued when a Login reply has no fourth field or when a
        /// reply fails to decode.
        /// </summary>
        private Queue _tradeObjects;
        #endregion
        #endregion
        #region " PRIVATE VARIABLES "

        private string _messageDelimiter = "|";
        /// <summary>
        /// Holds a fully formatted request that Send could not transmit because the reader was not
        /// connected. GetConnectedMessage sends it once and then clears it.
        /// </summary>
        private string _loginCommand;
        /// <summary>
        /// Separates envelope fields in outgoing requests and is the split character for incoming
        /// replies in SplitString.
        /// </summary>
        private char _requestDelimiter = '^';
        private string _userId = "";
        private string _password = "";
        private string _server = "";
        private string _serverPort = "";
        private string _executionClass = "";
        private EltaDor.Utility.ProxyCredentials _proxyCredential;
        /// <summary>
        /// Keyed by oreordersequencecounter. It is a plain Dictionary, so adds from callers and
        /// removals from reply handling are not coordinated by any lock here.
        /// </summary>
        private Dictionary<int, ITradingObject> _PlacedOrderDictionary;
        /// <summary>
        /// Pre-incremented before each PlaceOrder insert, so the first order gets key 1 and key 0
        /// is never stored. A reply without a sequence number (iSequenceNo 0) therefore never
        /// matches an order.
        /// </summary>
        private int oreordersequencecounter = 0;
        /// <summary>
        /// Pre-incremented in SetRMSRequestData. DoTradingRequest reads it right after to tag the
        /// queued web call with the same key.
        /// </summary>
        private int RMSsequencecounter = 0;
        public DataSet SIPFeq;
        /// <summary>
        /// Concurrent because entries are added by the caller thread and removed by reply handlers
        /// that can run on pool threads.
        /// </summary>
        private ConcurrentDictionary<int, ITradingObject> _RMSDictionary;

        /// <summary>
        /// Held for the whole of SendRMSRequest, so queued RMS web calls run one at a time even
        /// though they are dispatched to the thread pool.
        /// </summary>
        private object lockRMS = new object();
        private object lockRMSService = new object();
        #endregion
        #region " CONSTRUCTORS "
        /// <summary>
        /// Leaves the credentials and server empty, so UserId, Password, Server and ServerPort must
        /// be set before the first Login request builds its connection URL. This is the only
        /// constructor that stores executionClass.
        /// </summary>
        public TradeManager(EltaDor.Utility.ProxyCredentials proxyCredential, string executionClass)
        {
            _proxyCredential = proxyCredential;
            _userId = "";
            _password = "";
            _server = "";
            _serverPort = "";
            _encryption = Entity.EncryptionType.None;
            _isCompressionRequired = false;
            // The reader gets a reference to this manager so it can call back into
            // GetResponseString, GetConnectedMessage and OnException.
            _tradeReader = new TradeReader(this, _proxyCredential);
            _tradeObjects = new Queue();
            // The queue is replaced by its synchronized wrapper. Callers still lock SyncRoot
            // around Enqueue/Dequeue so the Count check and Dequeue happen together.
            _tradeObjects = Queue.Synchronized(_tradeObjects);
            _executionClass = executionClass;
            _PlacedOrderDictionary = new Dictionary<int, ITradingObject>();
            _RMSDictionary = new ConcurrentDictionary<int, ITradingObject>();
        }
        /// <summary>
        /// Takes all connection settings up front but no execution class, so _executionClass keeps
        /// its field initializer value, an empty string.
        /// </summary>
        public TradeManager(String userId, String password, String server, String serverPort, EncryptionType encryptionType
            , bool isCompressionRequired, EltaDor.Utility.ProxyCredentials proxyCrediential)
        {
            _userId = userId;
            _password = password;
            _server = server;
            _serverPort = serverPort;
            _encryption = encryptionType;
            _isCompressionRequired = isCompressionRequired;
            _proxyCredential = proxyCrediential;
            _tradeReader = new TradeReader(this, _proxyCredential);
            _tradeObjects = new Queue();
            _tradeObjects = Queue.Synchronized(_tradeObjects);
            _PlacedOrderDictionary = new Dictionary<int, ITradingObject>();
            _RMSDictionary = new ConcurrentDictionary<int, ITradingObject>();
        }
        #endregion
        #region " PUBLIC METHODS "

        /// <summary>
        /// Accepts either a bare value or "key=value" and keeps the part after the first '='. For
        /// example "a=b" gives "b" and "a=b=c" also gives "b". Any exception, such as a null
        /// argument, is swallowed and GlobalIP keeps its previous value.
        /// </summary>
        public void SetGlobalIPAddress(String IP)
        {
            try
            {
                _tradeReader.GlobalIP = IP.Contains("=") ? IP.Split(new char[] { '=' })[1] : IP;
            }
            catch
            { }
        }
        /// <summary>
        /// This method will be called for all request that need to be sent to server irrespective of the request type. 
        /// </summary>
        /// <param name="tradeObject">Any request object, implemented from ITradingObject</param>
        public string DoTradingRequest(ITradingObject tradeObject)
        {
            // Returns a status string instead of throwing for the not-connected case. "Success"
            // only means the request was dispatched, not that the server accepted it.
            try
            {
                string result = string.Empty;
                // While disconnected, only Login, ChangePassword and Logout may proceed, because
                // these can open a connection. Every other type notifies the status sink and
                // returns without sending or tracking anything.
                if (!_tradeReader.IsConnected && (tradeObject.MessageType != TradingType.Login) && (tradeObject.MessageType != TradingType.ChangePassword) && tradeObject.MessageType != TradingType.Logout)
                {
                    if (_tradeResponse != null)
                    {
                        _tradeResponse.TradeStatusMessage("Not connected to Trading Server, please wait for re-connection for " + tradeObject.MessageType);
                    }

                    return "Not connected to Trading Server, please wait for reconnection.";
                }
                else
                {
                    int IsLAN;
                    // Reached while disconnected only by the three connection-opening types. It
                    // builds both URLs and opens the TCP connection before the request is sent.
                    if (!_tradeReader.IsConnected)
                    {
                        //PLACE FOR LAN CODE
                        IsLAN = ConfigurationService.IsLANConnection();
                        if (IsLAN.Equals(1))
                        {
                            // A configured value of 1 is kept only when the server string starts
                            // with a private-range prefix (192.168., 172.16 through 172.31, or
                            // 10.); otherwise it becomes 2. For example "172.20." matches but
                            // "172.32." does not. Any other configured value is passed through
                            // unchanged.
                            if (_server.StartsWith("192.168.") || System.Text.RegularExpressions.Regex.IsMatch(_server, @"^172\.(1[6-9]|2[0-9]|3[01])\.") || _server.StartsWith("10."))
                            {
                                IsLAN = 1;
                            }
                            else
                            {
                                IsLAN = 2;
                            }

                        }
                        // Both URLs use the same settings and differ only in the boolean argument,
                        // which selects the proxy form for ProxyUrl.
                        _tradeReader.UrlToConnect = TradeHelper.BuildConnectionUrl(_userId, _password, _server, _serverPort, _encryption, _isCompressionRequired, false, _executionClass, IsLAN);
                        _tradeReader.ProxyUrl = TradeHelper.BuildConnectionUrl(_userId, _password, _server, _serverPort, _encryption, _isCompressionRequired, true, _executionClass, IsLAN);
                        _tradeReader.TCPConnect();
                    }
                    if (_tradeObjects != null)
                    {
                        // Only Logout requests are queued. The queued entry is later consumed by a
                        // Login reply with no payload, which then replaces the reader.
                        if (tradeObject.MessageType == TradingType.Logout)
                        {
                            SetRequestData(tradeObject);
                        }
                    }
                    // Must run before the request string is built, because the pre-incremented
                    // counter is what gets appended next. For example, the third order is stored
                    // under key 3 and its request ends with "OREORDERSEQUENCE=3$".
                    if (tradeObject.MessageType == TradingType.PlaceOrder)
                    {
                        SetOrderRequestData(tradeObject);
                    }
                    if(_tradeObjects != null)
                    {
                        // Registers the request under the next RMS key. The same key is captured
                        // when the work item is queued below, so the web reply can find this
                        // entry.
                        if (tradeObject.MessageType == TradingType.RMSRequest)
                        {
                            SetRMSRequestData(tradeObject);
                        }
                    }
                    

                    string request = tradeObject.GetRequestString();
                    if(tradeObject.MessageType == TradingType.PlaceOrder)
                    {
                        request = request + "OREORDERSEQUENCE=" + oreordersequencecounter.ToString() + "$";
                    }

                    // The logged text is replaced whenever the request contains "password" in any
                    // letter case.
                    if (ConfigurationService.isLogApplicationActivityMessage())
                    { FileLogger.logMessage("SetRequestData (1):Enqued " + (request.ToLower().Contains("password") ? "[credentials hidden]" : request.Trim())); }

                    switch (tradeObject.MessageType)
                    {
                        case TradingType.Login:
                        case TradingType.ChangePassword:
                        case TradingType.RESETPASSWORD:
                            // The lowercase check makes the test case-insensitive. Login-type
                            // requests without any NewPassword field get an empty one appended.
                            if (!request.ToLower().Contains("newpassword"))
                                request += "NewPassword= \"\"";
                            // The literal tokens LocalIP and GlobalIP in the request are replaced
                            // by the reader's current addresses. Only the login-type cases below
                            // do this substitution; GeneratePassword does not.
                            request = request.Replace("LocalIP", _tradeReader.LocalIP).Replace("GlobalIP", _tradeReader.GlobalIP);
                            Send(request, MessageIdentifier.Login);
                            break;
                        case TradingType.LoginWithTradePassword:
                        case TradingType.TradePassword:
                        case TradingType.RELOGIN:
                            request = request.Replace("LocalIP", _tradeReader.LocalIP).Replace("GlobalIP", _tradeReader.GlobalIP);
                            Send(request, MessageIdentifier.Login);
                            break;

                        case TradingType.GeneratePassword:
                            Send(request, MessageIdentifier.Login);
                            break;

                        // For the remaining types, a request is silently dropped while
                        // disconnected and the method still returns Success.
                        case TradingType.PlaceOrder:
                            if (_tradeReader.IsConnected)
                            {
                                Send(request, MessageIdentifier.Order);
                            }
                            break;

                        case TradingType.ReportRequest:
                            if (_tradeReader.IsConnected)
                            {
                                Send(request, MessageIdentifier.Report);
                            }
                            break;

                        case TradingType.Logout:
                            if (_tradeReader.IsConnected)
                            {
                                Send(request, MessageIdentifier.Login);
                            }
                            break;

                        case TradingType.LiveChatOn:
                            if (_tradeReader.IsConnected)
                            {
                                Send(request, MessageIdentifier.LiveChat);
                            }
                            break;
                        case TradingType.SIP:
                            if (_tradeReader.IsConnected)
                            {
                                Send(request, MessageIdentifier.SIPOrder);
                            }
                            break;
                        case TradingType.RMSRequest:
                            if (_tradeReader.IsConnected)
                            {
                                // The key-value pair carries the counter value as read now, which
                                // is the key SetRMSRequestData just used. The send itself happens
                                // later on a pool thread inside SendRMSRequest.
                                ThreadPool.QueueUserWorkItem(new WaitCallback(SendRMSRequest), new KeyValuePair<int, string>(RMSsequencecounter, request));
                            }
                            break;
                    }

                    // After a Logout the reader's data is reset whether or not the send above
                    // happened.
                    if (_tradeObjects != null && tradeObject.MessageType == TradingType.Logout)
                    {
                        _tradeReader.ResetData();
                    }


                    // Message types without a case in the switch reach this point without sending
                    // anything and still report Success.
                    return "Success";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Used by DecompressDTS to call OnDTSResponse asynchronously through BeginInvoke.
        /// </summary>
        private delegate void SendRequest(object data, MessageIdentifier msgIdentifier);
        delegate void ReconnectDel(Exception _exception);


        /// <summary>
        /// Runs on a pool thread. The RMS key is prepended to the request, UTF-8 bytes are
        /// base64-encoded and URL-encoded into a packet query parameter on the configured host, and
        /// the downloaded reply goes straight to GetRMSResponseString on this same thread.
        /// </summary>
        private void SendRMSRequest(object data)
        {
            lock (lockRMS)
            {
                try
                {
                    KeyValuePair<int, string> rmsRequest = (KeyValuePair<int, string>)data;
                    string request = rmsRequest.Value;

                    // An empty request returns without a call, leaving its _RMSDictionary entry in
                    // place.
                    if (string.IsNullOrEmpty(request))
                        return;

                    // For example key 4 and body "X" become "RMSSEQUENCE=4$X". The reply parser
                    // uses this key to find the entry in _RMSDictionary.
                    request = "RMSSEQUENCE=" + rmsRequest.Key.ToString() + "$" + request;

                    // Sets the current user's credentials on the process-wide default proxy
                    // object, so the change is visible to other requests that use DefaultWebProxy.
                    System.Net.IWebProxy webProxy = System.Net.WebRequest.DefaultWebProxy;
                    webProxy.Credentials = CredentialCache.DefaultCredentials;
                    WebClient client = new System.Net.WebClient() { Proxy = webProxy };

                    string webserviceLink = "";

                    byte[] encbuff = System.Text.Encoding.UTF8.GetBytes(request);
                    string data3 = System.Convert.ToBase64String(encbuff);

                    // UrlEncode is needed because base64 text can contain '+', '/' and '=', which
                    // would otherwise be read as URL syntax in the query string.
                    webserviceLink = ConfigurationService.GetRMSRequestIPPort() +
                        "/Services/ExecuteRMSAction?packet=" + HttpUtility.UrlEncode(data3);

                    // This blocking download runs while lockRMS is held, so any other queued RMS
                    // request waits until this one returns.
                    string responseData = client.DownloadString(webserviceLink);
                    GetRMSResponseString(responseData);                    
                }
                catch (Exception ex)
                {
                    // Failures are shown in a message box on the pool thread and logged, not
                    // rethrown. The matching dictionary entry is not removed on this path.
                    MessageBox.Show("Trading Service Error: " + ex.Message + "", "Power Admin", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ErrorLogger.HandleError("TradeManager-SendRMSRequest()  ", ex, "");
                }
            }
        }
        /// <summary>
        /// Sends caller-formatted text with the Order identifier and keeps no tracking entry. Its
        /// reply is handled by the SquareOffPosition branch of GetResponseString. Exceptions are
        /// logged and returned as text rather than thrown.
        /// </summary>
        public string SquareOffPositionFromServer(string data)
        {
            try
            {
                if (!_tradeReader.IsConnected)
                {
                    if (_tradeResponse != null)
                    {
                        _tradeResponse.TradeStatusMessage("Not connected to Trading Server, please wait for re-connection for PlaceOrder");
                    }

                    return "Not connected to Trading Server, please wait for reconnection.";
                }
                else
                {
                    int IsLAN;
                    if (!_tradeReader.IsConnected)
                    {
                        //PLACE FOR LAN CODE
                        IsLAN = ConfigurationService.IsLANConnection();
                        if (IsLAN.Equals(1))
                        {
                            if (_server.StartsWith("192.168.") || System.Text.RegularExpressions.Regex.IsMatch(_server, @"^172\.(1[6-9]|2[0-9]|3[01])\.") || _server.StartsWith("10."))
                            {
                                IsLAN = 1;
                            }
                            else
                            {
                                IsLAN = 2;
                            }

                        }
                        _tradeReader.UrlToConnect = TradeHelper.BuildConnectionUrl(_userId, _password, _server, _serverPort, _encryption, _isCompressionRequired, false, _executionClass, IsLAN);
                        _tradeReader.ProxyUrl = TradeHelper.BuildConnectionUrl(_userId, _password, _server, _serverPort, _encryption, _isCompressionRequired, true, _executionClass, IsLAN);
                        _tradeReader.TCPConnect();
                    }

                    if (_tradeReader.IsConnected)
                    {
                        Send(data, MessageIdentifier.Order);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("TradeManager-SquareOffPositionFromServer(): " + ex.Message);
                return ex.Message;
            }
            return "Success";
        }
        /// <summary>
        /// Parses replies from the RMS web service using the same field layout as GetResponseString
        /// but without decoding. Unlike GetResponseString, it looks up placed orders without
        /// removing them, and on the error path it also resolves the RMS entry.
        /// </summary>
        public void GetRMSResponseString(string response)
        {
            if (response.Equals(""))
                return;
            try
            {
                string[] strResponse;
                int iSequenceNo = 0;

                string strTemp = response.ToString();
                // new Char[1] is an array holding one '\0', so this trims trailing NUL characters.
                response = strTemp.TrimEnd(new Char[1]);
                // At most three splits, so the fourth field keeps any further '^' characters.
                strResponse = SplitString(response, _requestDelimiter, 3);

                // A first field such as "1010-7" yields code "1010" and sequence 7. Without a dash
                // the sequence stays 0, which never matches a stored key, since both counters
                // start their keys at 1. A non-numeric part after the dash makes Int32.Parse
                // throw.
                if (strResponse[0].Contains("-"))
                {
                    string[] s = strResponse[0].Split('-');
                    strResponse[0] = s[0];
                    iSequenceNo = Int32.Parse(s[1]);
                }

                bool IsError = CheckForError(strResponse);
                // A logout action in the fourth field overrides CheckForError, so the reply takes
                // the success path.
                if (strResponse.Length > 3)
                    if (strResponse[3] != null)
                        if (strResponse[3].ToLower().Contains("action=logout"))
                            IsError = false;

                if (IsError)
                {
                    ErrorMessage errorMessage = new ErrorMessage();
                    // Three fields are read as code, transaction id, message. Four fields are read
                    // as code, status, transaction id, message, with the status stored as
                    // ErrorMsgId.
                    if (strResponse.Length == 4 || strResponse.Length == 3)
                    {
                        if (strResponse.Length == 3)
                        {
                            errorMessage.TransactionID = strResponse[1];
                            errorMessage.ErrorMsgId = Convert.ToInt64(strResponse[0]);
                            errorMessage.ErrMessage = strResponse[2];
                        }
                        else
                        {
                            errorMessage.TransactionID = strResponse[2];
                            errorMessage.ErrorMsgId = Convert.ToInt64(strResponse[1]);
                            errorMessage.ErrMessage = strResponse[3];
                            // Messages whose code field is 1010 get the same "O| " prefix that
                            // square-off replies use.
                            if (strResponse[0].ToString().Equals("1010"))
                            {
                                errorMessage.ErrMessage = "O| " + errorMessage.ErrMessage;
                            }
                        }
                        if (_PlacedOrderDictionary.Count > 0)
                        {
                            if (_PlacedOrderDictionary.ContainsKey(iSequenceNo))
                            {
                                errorMessage.TradeObject = _PlacedOrderDictionary[iSequenceNo];
                                if (ConfigurationService.isLogApplicationActivityMessage())
                                { FileLogger.logMessage("GetResponseString (2) (IsError): Dequed:" + response); }
                            }
                        }
                        errorMessage.MsgIdentifier = (MessageIdentifier)Convert.ToInt32(strResponse[0]);
                        // Code 1000 errors stop the reader and replace it with an unconnected one,
                        // so the next Login request reconnects.
                        if (Convert.ToInt32(strResponse[0]) == 1000)
                        {
                            _tradeReader.Stop();
                            _tradeReader = null;

                            InitReader();
                        }
                    }
                    else
                    {
                        // With fewer than three fields, the whole first field becomes the message
                        // and no transaction or request is attached.
                        errorMessage.ErrMessage = strResponse[0];
                    }
                    // OnError fires before the RMS entry is resolved, so the sink sees the error
                    // first and then the RMS response for the same reply.
                    _tradeResponse.OnError(errorMessage);
                    MessageIdentifier msgIdentifierTemp = (MessageIdentifier)Convert.ToInt32(strResponse[0]);
                    if(msgIdentifierTemp == MessageIdentifier.RMSREQUEST)
                    {
                        ITradingObject removerequestData = null;
                        if(_RMSDictionary.Count > 0 && _RMSDictionary.ContainsKey(iSequenceNo))
                        {
                            if (_RMSDictionary.TryRemove(iSequenceNo, out removerequestData))
                                _tradeResponse.OnRMSResponse(strResponse[strResponse.Length - 1], removerequestData);
                        }
                    }
                }
                else
                {
                    MessageIdentifier msgIdentifier = (MessageIdentifier)Convert.ToInt32(strResponse[0]);
                    if (msgIdentifier == MessageIdentifier.RMSREQUEST)
                    {
                        ITradingObject removerequestData = null;
                        if (_RMSDictionary.Count > 0 && _RMSDictionary.ContainsKey(iSequenceNo))
                        {
                            // TryRemove means a second reply with the same key finds nothing and
                            // produces no second callback.
                            if (_RMSDictionary.TryRemove(iSequenceNo, out removerequestData))
                                _tradeResponse.OnRMSResponse(strResponse[3], removerequestData);
                        }

                        if (strResponse[3].Contains("MessageType"))
                        {
                            // The message type is the number after '=' in the first '^' part of
                            // the fourth field. For example "MessageType=3^..." gives
                            // "MessageType=3" and then 3, which is cast to MessageType.
                            _tradeResponse.OnRMSMessageArrived(strResponse[3], (MessageType)Convert.ToInt32((strResponse[3]).Split('^')[0].Split('=')[1]));
                        }
                    }
                    else if (msgIdentifier == MessageIdentifier.FAReports)
                    {
                        // Strips the "ServiceName=" and "Message =" labels, then every '=' and
                        // '$'. For example "ServiceName=X$Message =Done" becomes "X$Done" and
                        // finally "XDone".
                        string responseData = strResponse[3].ToString();
                        if (responseData.Contains("ServiceName="))
                            responseData = responseData.Replace("ServiceName=", "");
                        if (responseData.Contains("Message ="))
                            responseData = responseData.Replace("Message =", "");
                        if (responseData.Contains("="))
                            responseData = responseData.Replace("=", "");
                        if (responseData.Contains("$"))
                            responseData = responseData.Replace("$", "");

                        _tradeResponse.OnResponse(responseData, msgIdentifier);
                    }
                    else if (msgIdentifier == MessageIdentifier.TradingMessage)
                    {
                        _tradeResponse.OnTradeMessageArrived(strResponse[3], (MessageType)Convert.ToInt32((strResponse[3]).Split('^')[0].Split('=')[1]));
                    }
                    else if (msgIdentifier == MessageIdentifier.LiveChat)
                    {
                        // Live chat gets the whole trimmed reply, not just the fourth field.
                        _tradeResponse.OnLiveChatMessageArrived(response);
                    }
                    else
                    {
                        // Every other identifier is matched to a placed order by sequence number;
                        // the entry stays in the dictionary on this path.
                        ITradingObject requestData = null;
                        if (_PlacedOrderDictionary.Count > 0)
                        {
                            if (_PlacedOrderDictionary.ContainsKey(iSequenceNo))
                            {
                                requestData = (ITradingObject)_PlacedOrderDictionary[iSequenceNo];
                            };
                            if (ConfigurationService.isLogApplicationActivityMessage())
                            { FileLogger.logMessage("GetResponseString (4)(Order Response): Dequed:" + response); }
                        }
                        if (requestData != null)
                        {
                            if (requestData.MessageType == TradingType.Logout)
                            {
                                _tradeReader.Stop();
                                _tradeReader = null;
                                InitReader();
                            }
                        }
                        // A matched PlaceOrder gets the fourth field. Otherwise only replies
                        // containing "^DPPLEDGE^" produce a callback, and that callback carries
                        // fixed text.
                        if (requestData != null && requestData.MessageType == TradingType.PlaceOrder)
                        {
                            _tradeResponse.OnOrderResponse(strResponse[3], requestData);
                        }
                        else if (requestData == null || requestData.MessageType != TradingType.ReportRequest)
                        {
                            if (response.Contains("^DPPLEDGE^"))
                            {
                                _tradeResponse.OnResponse("Stocks Pledge / Release request done successfully...", (MessageIdentifier)Convert.ToInt32(strResponse[0]));
                            }
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void StatusMessage(string message)
        {
            if (_tradeResponse != null)
            {
                _tradeResponse.TradeStatusMessage(message);
            }
        }
        /// <summary>
        /// Unlike StatusMessage, the text is always written to the error log, even when no sink is
        /// set.
        /// </summary>
        public void TSResponse(string message)
        {
            if (_tradeResponse != null)
            {
                _tradeResponse.SetBroadcastandPopUPMessage(message);
            }
            ErrorLogger.Errorlog("TSResponse: "+message);
        }

        /// <summary>
        /// When the reader reports a reply containing "300^" on a direct socket connection, the
        /// buffered login request is written straight to the socket. It is already formatted by
        /// Send, so it bypasses Send. Clearing it afterwards means it is sent only once; on a proxy
        /// connection it stays buffered.
        /// </summary>
        public void GetConnectedMessage(string response)
        {
            try
            {
                if (response.ToLower().Contains("300^") && _loginCommand != null && !_tradeReader.IsOnProxy)
                {
                    _tradeReader.SocketCommunication(_loginCommand);
                    _loginCommand = null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Main handler for socket replies. It decodes, applies login-flow special cases, splits
        /// into fields, then dispatches either to OnError or to a success callback chosen by the
        /// first field's identifier. Several special cases return early and skip the generic
        /// dispatch.
        /// </summary>
        public void GetResponseString(string response)
        {
            try
            {
                string[] strResponse;
                int iSequenceNo = 0;
                sbyte[] data;
                try
                {
                    if (response.Equals(""))
                        return;
                    data = null;
                    // Decoding mirrors FormatRequest in reverse: base64 only when compression is
                    // on, then decrypt, then decompress.
                    if (this._isCompressionRequired)
                    {
                        data = HelperClass.ToSByteArray(Convert.FromBase64String(response));
                    }
                    if (this._encryption != Entity.EncryptionType.None)
                    {
                        data = TradeHelper.DecryptData(data, this._encryption);
                    }

                    if (this._isCompressionRequired)
                    {
                        response = TradeHelper.DeCompress(data);
                    }

                    // Keep-alive replies are dropped after decoding, matched case-insensitively.
                    if (response.ToLower().Contains("keepalivemessage..."))
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Any decode failure discards the oldest queued logout request along with the
                    // reply itself, then returns.
                    if (_tradeObjects.Count > 0)
                    {
                        lock (_tradeObjects.SyncRoot)
                        {
                            _tradeObjects.Dequeue();
                            ErrorLogger.Errorlog("GetResponseString (1)(X): Dequed:" + response + " -> " + ex.Message);
                        }
                    }
                    return;
                }

                string strTemp = response.ToString();
                response = strTemp.TrimEnd(new Char[1]);
                // Applies only for trading source "7" and one particular configured member id. The
                // login reply handling below can end processing early.
                if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                {
                    if (ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_MELVATOR))
                    {
                        if (response.StartsWith("1000^"))
                        {
                            // If no API server URL is configured, the value comes from the
                            // '$'-separated segment starting with "APIServerDetails", with the key
                            // removed and one trailing '/' dropped. A blank value shows a message,
                            // requests an OTP logout through the sink and stops. A configured URL
                            // always takes precedence.
                            if (response.Contains("APIServerDetails="))
                            {
                                if (string.IsNullOrEmpty(ConfigurationService.GetAPIServerURL()))
                                {
                                    var APIServerParts = response.Split('$');
                                    var APIServer = Array.Find(APIServerParts, element => element.StartsWith("APIServerDetails", StringComparison.Ordinal));
                                    if (APIServer != null)
                                    {
                                        APIServer = APIServer.Replace("APIServerDetails=", "");
                                        if (APIServer.EndsWith("/"))
                                            APIServer = APIServer.Substring(0, APIServer.Length - 1);

                                        ErrorLogger.Errorlog("TradeManager.GetResponseString()- APIServerDetails=" + APIServer);
                                        ConfigurationService.APIServerDetail = APIServer;
                                        if (string.IsNullOrEmpty(APIServer.Trim()))
                                        {
                                            MessageBox.Show("API Server detail not found. Please contact to admin.", "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            _tradeResponse.OnResponse("action=otplogout", MessageIdentifier.Login);
                                            return;
                                        }
                                    }
                                }
                                else
                                {
                                    ConfigurationService.APIServerDetail = ConfigurationService.GetAPIServerURL();
                                }
                            }
                            // For an OTP reply, the third '^' field is shown unless it is the
                            // first-login text. Its first space-separated word (for example "abc"
                            // from "abc def") goes to ValidateOTP, and processing stops.
                            if (response.Contains("^OTP="))
                            {
                                if (!response.ToLower().Contains("user must change password for the first time login"))
                                {
                                    MessageBox.Show(response.Split('^')[2].ToString(), "Market Pulse");
                                }
                                var parts = response.Split('^');
                                string tempOTP = parts[2];
                                String OTP = tempOTP.Split(' ')[0].ToString();
                                _tradeResponse.ValidateOTP(OTP);
                                return;
                            }
                            else if (response.Contains("user must change password for the first time login") && !response.Contains("^OTP="))
                            {
                                var parts = response.Split('^');
                                string tempOTP = parts[2];
                                String OTP = tempOTP.Split(' ')[0].ToString();
                                _tradeResponse.ChangePassword(OTP);
                                return;
                            }
                            else if (response.Contains("user must change password") && !response.Contains("^OTP="))
                            {
                                MessageBox.Show(response.Split('^')[2].ToString(), "Market Pulse");
                                var parts = response.Split('^');
                                string tempOTP = parts[2];
                                String OTP = tempOTP.Split(' ')[0].ToString();
                                _tradeResponse.ChangePassword(OTP);
                                return;
                            }
                            //09-Jan-2025: Added new condition for Terms & Condition changes.
                            else if (response.StartsWith("1000^0^") && response.Contains("LoginMessage=Logged in Successfully"))
                            {
                                // The code is the text after '=' in the first '$' segment of the
                                // fourth '^' field; the value is taken after '=' in the fourth '$'
                                // segment of the whole reply. If the sink rejects them, an OTP
                                // logout is requested; otherwise the login reply continues to
                                // normal parsing.
                                string Terms1 = response.Split('^')[3];
                                string Terms2 = Terms1.Split('$')[0];
                                string TermsAndConditionCode = Terms2.Split('=')[1].ToString();

                                string Terms3 = response.Split('$')[3];
                                string TermsAndConditionValue = Terms3.Split('=')[1].ToString();

                                if (!_tradeResponse.ValidateTermsAndCondition(TermsAndConditionCode, TermsAndConditionValue))
                                {
                                    _tradeResponse.OnResponse("action=otplogout", MessageIdentifier.Login);
                                    return;
                                }
                            }

                        }
                    }
                }
                // Both change-password flags are cleared for any such reply. A non-"0" second
                // field shows the server text (after "CHANGEPASSWORD$" if present, otherwise the
                // second '$' segment, with "Message=" removed), uses a caption chosen by trading
                // source, and stops. A "0" continues to normal parsing.
                if (response.Contains("Action=CHANGEPASSWORD"))
                {
                    ConfigurationService._changePasswordAfterLogin = false;
                    ConfigurationService._changeTradePasswordAfterLogin = false;
                    if (response.Split('^')[1] != "0")
                    {
                        if (response.Contains("CHANGEPASSWORD$"))
                        {
                            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                            {
                                MessageBox.Show(response.Split(new string[] { "CHANGEPASSWORD$" }, StringSplitOptions.RemoveEmptyEntries)[1].ToString().Replace("Message=", ""), "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show(response.Split(new string[] { "CHANGEPASSWORD$" }, StringSplitOptions.RemoveEmptyEntries)[1].ToString().Replace("Message=", ""), "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                            {
                                MessageBox.Show(response.Split('$')[1].ToString().Replace("Message=", ""), "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show(response.Split('$')[1].ToString().Replace("Message=", ""), "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }


                        return;
                    }

                }
                if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                {
                    // Applies to another configured member id, and only while _changePasswordOnly
                    // is false. A successful login reply or an invalid trade password asks the
                    // sink for the trade password; the successful reply then continues to normal
                    // parsing.
                    if (ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                    {
                        if (!ConfigurationService._changePasswordOnly)
                        {
                            if (response.Contains("user must change password"))
                            {
                                MessageBox.Show(response.Split('^')[2].ToString(), "Market Pulse");
                                var parts = response.Split('^');
                                string tempOTP = parts[2];
                                String OTP = tempOTP.Split(' ')[0].ToString();
                                _tradeResponse.ChangePassword(OTP);
                                return;
                            }
                            else if (response.StartsWith("1000^0^") && (response.Contains("LoginMessage=Logged in Successfully") || response.Contains("LoginMessage=Login successful")))
                            {
                                _tradeResponse.TradePassword();
                            }
                            else
                            {
                                if (response.Contains("Invalid trade password"))
                                {
                                    _tradeResponse.TradePassword();
                                }
                            }
                        }
                    }
                }


                // These two checks let a later reply starting "Login successful" be parsed exactly
                // as the cached "1000^0^" reply.
                if (ConfigurationService.getTradingSource().Trim().Equals("7") &&  response.StartsWith("1000^0^"))
                {
                    ClientTypeResponse = response;
                    
                }
                if (ConfigurationService.getTradingSource().Trim().Equals("7") && response.StartsWith("Login successful"))
                {
                    response = ClientTypeResponse;
                }
                


                strResponse = SplitString(response, _requestDelimiter, 3);
                // The dash inside "RE-GENERATE" is not a sequence separator, so a first field
                // containing it keeps sequence 0. Otherwise "code-seq" is split as in
                // GetRMSResponseString.
                if (strResponse[0].Contains("-") && !strResponse[0].ToUpper().Contains("RE-GENERATE"))
                {
                    string[] s = strResponse[0].Split('-');
                    strResponse[0] = s[0];
                    iSequenceNo = Int32.Parse(s[1]);
                }

                bool IsError = CheckForError(strResponse);
                if (strResponse.Length > 3)
                    if (strResponse[3] != null)
                        if (strResponse[3].ToLower().Contains("action=logout"))
                            IsError = false;


                if (IsError)
                {
                    ErrorMessage errorMessage = new ErrorMessage();
                    if (strResponse.Length == 4 || strResponse.Length == 3)
                    {
                        if (strResponse.Length == 3)
                        {
                            errorMessage.TransactionID = strResponse[1];
                            errorMessage.ErrorMsgId = Convert.ToInt64(strResponse[0]);
                            errorMessage.ErrMessage = strResponse[2];
                        }
                        else
                        {
                            errorMessage.TransactionID = strResponse[2];
                            errorMessage.ErrorMsgId = Convert.ToInt64(strResponse[1]);
                            // A password-rule message contains '^' itself, so SplitString cuts it.
                            // Fields 2 and 3 are rejoined here to restore the full text, while
                            // TransactionID still takes field 2.
                            if (strResponse[2].StartsWith("Password must be a combination of Alphabets"))
                            {
                                errorMessage.ErrMessage = strResponse[2] + "^" + strResponse[3];
                            }
                            else
                            {
                                errorMessage.ErrMessage = strResponse[3];
                            }
                    
                            if (strResponse[0].ToString().Equals("1010"))
                            {
                                errorMessage.ErrMessage = "O| " + errorMessage.ErrMessage;
                            }
                        }
                        if (_PlacedOrderDictionary.Count > 0)
                        {
                            if (_PlacedOrderDictionary.ContainsKey(iSequenceNo))
                            {
                                errorMessage.TradeObject = _PlacedOrderDictionary[iSequenceNo];
                                // Unlike the RMS handler, the matched order is removed, so a later
                                // reply with the same sequence is not matched again.
                                _PlacedOrderDictionary.Remove(iSequenceNo);

                                if (ConfigurationService.isLogApplicationActivityMessage())
                                { FileLogger.logMessage("GetResponseString (2) (IsError): Dequed:" + response); }
                            }

                        }
                        errorMessage.MsgIdentifier = (MessageIdentifier)Convert.ToInt32(strResponse[0]);
                        // Code 1000 errors also clear _changePasswordOnly before the reader is
                        // replaced.
                        if (Convert.ToInt32(strResponse[0]) == 1000)
                        {
                            ConfigurationService._changePasswordOnly = false;
                            _tradeReader.Stop();
                            _tradeReader = null;

                            InitReader();
                        }
                    }
                    else
                    {
                        errorMessage.ErrMessage = strResponse[0];
                    }
                    if (response.StartsWith("1000^"))
                    {
                        // Sets a global password-change flag when a code-1000 error message
                        // contains "must change password".
                        if ((Convert.ToInt32(strResponse[0]) == 1000 && errorMessage.ErrMessage.Contains("must change password")))
                        {
                            EltaDor.Utility.ConfigurationService.IsPasswordChange = true;
                        }
                    }
                    _tradeResponse.OnError(errorMessage);
                    
                }
                else
                {
                    MessageIdentifier msgIdentifier = (MessageIdentifier)Convert.ToInt32(strResponse[0]);
                    // Besides Login identifiers, any reply whose fourth field contains
                    // "ACTION=LOGOUT|LOGINFROMANOTHERSOURCE=TRUE" (in any letter case) takes this
                    // branch.
                    if (msgIdentifier == MessageIdentifier.Login || (strResponse.Length > 3 && strResponse[3] != null && strResponse[3].ToUpper().Contains("ACTION=LOGOUT|LOGINFROMANOTHERSOURCE=TRUE")))
                    {
                        if (strResponse.Length > 3 && strResponse[3] != null && !strResponse[3].ToLower().Contains("action=logout"))
                        {
                            _tradeResponse.OnResponse(strResponse[3], msgIdentifier);
                        }
                        else if (strResponse.Length > 3 && strResponse[3] != null && strResponse[3].ToLower().Contains("action=logout"))
                        {
                            // Marks the reader disconnected before the sink hears about the
                            // logout. A login-from-another-source logout is always reported with
                            // the Login identifier, whatever the reply's own code was.
                            _tradeReader.IsConnected = false;

                            if (strResponse.Length > 3 && strResponse[3] != null && strResponse[3].ToUpper().Contains("ACTION=LOGOUT|LOGINFROMANOTHERSOURCE=TRUE"))
                            {
                                _tradeResponse.OnResponse(strResponse[3], MessageIdentifier.Login);
                            }
                            else
                            {
                                _tradeResponse.OnResponse(strResponse[3], msgIdentifier);
                            }
                            
                        }
                        else
                        {
                            // A Login reply with no fourth field consumes the oldest queued
                            // request. Since only logouts are queued, a match replaces the reader.
                            ITradingObject requestData = null;
                            if (_tradeObjects.Count > 0)
                            {
                                lock (_tradeObjects.SyncRoot)
                                {
                                    requestData = (ITradingObject)_tradeObjects.Dequeue();
                                    if (ConfigurationService.isLogApplicationActivityMessage())
                                    { FileLogger.logMessage("GetResponseString (3)(MessageIdentifier.Login):Dequed:" + response); }
                                }
                            }
                            if (requestData != null)
                            {
                                if (requestData.MessageType == TradingType.Logout)
                                {
                                    _tradeReader.Stop();
                                    _tradeReader = null;

                                    InitReader();
                                }
                            }

                        }
                    }
                    else if (msgIdentifier == MessageIdentifier.Report)
                    {
                        _tradeResponse.OnResponse(strResponse[3], msgIdentifier);
                    }
                    else if (msgIdentifier == MessageIdentifier.FAReports)
                    {
                        string responseData = strResponse[3].ToString();
                        if (responseData.Contains("ServiceName="))
                            responseData = responseData.Replace("ServiceName=", "");
                        if (responseData.Contains("Message ="))
                            responseData = responseData.Replace("Message =", "");
                        if (responseData.Contains("="))
                            responseData = responseData.Replace("=", "");
                        if (responseData.Contains("$"))
                            responseData = responseData.Replace("$", "");

                        _tradeResponse.OnResponse(responseData, msgIdentifier);
                    }
                    else if (msgIdentifier == MessageIdentifier.TradingMessage)
                    {
                        _tradeResponse.OnTradeMessageArrived(strResponse[3], (MessageType)Convert.ToInt32((strResponse[3]).Split('^')[0].Split('=')[1]));
                    }
                    else if (msgIdentifier == MessageIdentifier.LiveChat)
                    {
                        _tradeResponse.OnLiveChatMessageArrived(response);
                    }
                    else if (msgIdentifier == MessageIdentifier.RMSREQUEST)
                    {
                        ITradingObject removerequestData = null;
                        if (_RMSDictionary.Count > 0 && _RMSDictionary.ContainsKey(iSequenceNo))
                        {
                            // RMS replies can also arrive over the socket; they resolve the same
                            // _RMSDictionary entries as web-service replies.
                            if (_RMSDictionary.TryRemove(iSequenceNo, out removerequestData))
                                _tradeResponse.OnRMSResponse(strResponse[3], removerequestData);
                        }


                        if (strResponse[3].Contains("MessageType"))
                        {
                            _tradeResponse.OnRMSMessageArrived(strResponse[3], (MessageType)Convert.ToInt32((strResponse[3]).Split('^')[0].Split('=')[1]));
                        }
                    }
                    else
                    {
                        // Other identifiers look up and remove the placed order by sequence;
                        // orders go to OnOrderResponse, and pledge replies produce a fixed
                        // message.
                        ITradingObject requestData = null;
                        if (_PlacedOrderDictionary.Count > 0)
                        {
                            if (_PlacedOrderDictionary.ContainsKey(iSequenceNo))
                            {
                                requestData = (ITradingObject)_PlacedOrderDictionary[iSequenceNo];
                                _PlacedOrderDictionary.Remove(iSequenceNo);
                            }
                            if (ConfigurationService.isLogApplicationActivityMessage())
                            { FileLogger.logMessage("GetResponseString (4)(Order Response): Dequed:" + response); }
                        }
                        if (requestData != null)
                        {
                            if (requestData.MessageType == TradingType.Logout)
                            {
                                _tradeReader.Stop();
                                _tradeReader = null;
                                InitReader();
                            }
                        }
                        if (requestData != null && requestData.MessageType == TradingType.PlaceOrder)
                        {
                            _tradeResponse.OnOrderResponse(strResponse[3], requestData);
                        }
                        else if (requestData == null || requestData.MessageType != TradingType.ReportRequest)
                        {
                            if (response.Contains("^DPPLEDGE^"))
                            {
                                _tradeResponse.OnResponse("Stocks Pledge / Release request done successfully...", (MessageIdentifier)Convert.ToInt32(strResponse[0]));
                            }
                            else if(msgIdentifier == MessageIdentifier.SquareOffPosition)
                            {
                                if (strResponse[3].Split('^')[1].Contains("="))
                                {
                                    if (!strResponse[3].Contains("REJECTED"))
                                        _tradeResponse.OnResponse("O| " + strResponse[3].Split('^')[1].Split('=')[1], (MessageIdentifier)Convert.ToInt32(strResponse[0]));
                                    else
                                        _tradeResponse.OnResponse("O| " + strResponse[3].Split(new string[] { "^Message=" }, StringSplitOptions.RemoveEmptyEntries)[1], (MessageIdentifier)Convert.ToInt32(strResponse[0]));
                                }
                                else
                                    _tradeResponse.OnResponse("O| " + strResponse[3].Split('^')[1], (MessageIdentifier)Convert.ToInt32(strResponse[0]));
                            }

                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Called by the reader on connection errors. After an explicit logout the reader is simply
        /// replaced and the sink notified; otherwise Exception decides about reconnecting. Any
        /// exception here is swallowed.
        /// </summary>
        public void OnException(Exception exception)
        {
            try
            {

                if (_tradeResponse.IsExplicitLogout())
                {
                    // Clearing the queue drops pending logout requests, because they would
                    // otherwise be matched against replies on the new connection.
                    _tradeObjects.Clear();
                    _tradeReader = null;

                    InitReader();

                    _tradeResponse.OnException(exception);
                }
                else
                {
                    Exception(exception);
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Unless the logout was explicit, either starts a background reconnect or, without
        /// auto-reconnect, shows a message, resets the reader and notifies the sink. If any step
        /// throws, the sink is still notified through the catch.
        /// </summary>
        public void Exception(Exception exception)
        {
            try
            {
                if (!_tradeResponse.IsExplicitLogout())
                {
                    if (ConfigurationService._isAutoReconnect == true)
                    {
                        _tradeResponse.DisconnectMSG();
                        ReconnectDel _reconnectDel = new ReconnectDel(ReconnectRequest);
                        // BeginInvoke runs ReconnectRequest on a pool thread, so this method
                        // returns while the reconnect loop is still waiting for the server.
                        _reconnectDel.BeginInvoke(exception, null, null);
                    }
                    else
                    {
                        MessageBox.Show("Disconnected from Server.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _tradeObjects.Clear();
                        _tradeReader = null;

                        InitReader();
                        _tradeResponse.OnException(exception);
                    }
                }
                else
                {
                    _tradeObjects.Clear();
                    _tradeReader = null;

                    InitReader();
                }
            }
            catch
            {
                _tradeResponse.OnException(exception);
            }

        }
        /// <summary>
        /// The global flag lets only one reconnect loop start. A call while the flag is already set
        /// does nothing.
        /// </summary>
        private void ReconnectRequest(Exception _exception)
        {
            if (ConfigurationService.isTradingAutoReconnectStarted == false)
            {
                ConfigurationService.isTradingAutoReconnectStarted = true;
                IsTradingServerConnected();
                // Called only after the TCP probe succeeds, so the sink learns the server is
                // reachable again.
                _tradeResponse.Exception(_exception);
            }
        }
        /// <summary>
        /// Probes the configured trading host and port every 10 seconds until a TCP connection
        /// opens. The first probe also waits 10 seconds. Each SocketException posts a status
        /// message and retries with no limit. A non-numeric port throws before the loop starts.
        /// </summary>
        private void IsTradingServerConnected()
        {
            string IPAddress = ConfigurationService.TradingServerIPAddress;
            int portNumber = System.Convert.ToInt32(ConfigurationService.TradingServerPortNumber);

            bool IsTradingServerConnected = true;
            Computer Computer = new Computer();
            while (IsTradingServerConnected == true)
            {
                Thread.Sleep(10000);
                try
                {
                    TcpClient Socket = new TcpClient(IPAddress, portNumber);
                    NetworkStream networkStream = Socket.GetStream();
                    networkStream.Close();
                    Socket.Close();
                    IsTradingServerConnected = false;
                }
                catch (SocketException se)
                {
                    if (_tradeResponse != null)
                    {
                        _tradeResponse.TradeStatusMessage("Unable to connect Trading Server, trying to reconnect ...");
                    }

                    IsTradingServerConnected = true;
                }
            }
        }
        public bool GetProxyData()
        {
            return _tradeResponse.GetProxyData();
        }
        /// <summary>
        /// The new reader starts unconnected, so the next Login request in DoTradingRequest
        /// rebuilds the URLs and reconnects. This method does not stop the old reader.
        /// </summary>
        private void InitReader()
        {
            _tradeReader = new TradeReader(this, _proxyCredential);
        }
        #endregion
        #region " PRIVATE METHODS "
        /// <summary>
        /// Counts the delimiters, caps the count at maxSplit (0 or less means no cap), then cuts
        /// that many leading fields and puts the rest in the last slot. For example "a^b^c^d^e"
        /// with 3 gives ["a","b","c","d^e"]. With "a^b^" the last slot stays null; with no
        /// delimiter the result is the whole string.
        /// </summary>
        private string[] SplitString(string data, Char delimiter, int maxSplit)
        {
            string[] splitedString = new string[1];
            try
            {
                int iCounter = 0;
                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i].Equals(delimiter))
                    {
                        iCounter = iCounter + 1;
                    }
                }
                if ((maxSplit > 0) & (iCounter > maxSplit))
                { iCounter = maxSplit; }
                if ((iCounter > 0))
                { splitedString = new string[iCounter + 1]; }
                string s = "";
                int iColumnCounter = 0;
                int iDelimiterIndex;
                for (int i = 0; i < iCounter; i++)
                {
                    iDelimiterIndex = data.IndexOf(delimiter);
                    s = data.Substring(iColumnCounter, iDelimiterIndex - iColumnCounter);
                    splitedString[i] = s;
                    // iColumnCounter is always 0, so each step removes the field just read and its
                    // delimiter from the front, and the next IndexOf finds the following
                    // delimiter.
                    data = data.Remove(iColumnCounter, iDelimiterIndex + 1);
                }
                if (!data.Equals(""))
                {
                    splitedString[splitedString.Length - 1] = data;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return splitedString;
        }
        /// <summary>
        /// Adds the request-specific fields, wraps the request in the envelope, then writes it to
        /// the socket or the HTTP path. When disconnected the formatted text is stored in
        /// _loginCommand for GetConnectedMessage, replacing any earlier unsent request.
        /// </summary>
        private void Send(string data, MessageIdentifier msgIdentifier)
        {
            
            if (ConfigurationService.isLogApplicationActivityMessage())
            { FileLogger.logMessage("Request Submitted: " + (data.ToLower().Contains("password") ? "[credentials hidden]" : data)); }
            // Login requests carry a report-download flag: 0 when downloads are disabled in
            // configuration, 1 otherwise.
            if (data.Contains("$Action=LOGIN$"))
            {
                if (ConfigurationService.IsNoDownload)
                {
                    data = data + "$REPORTDOWNLOAD=0";
                }
                else
                {
                    data = data + "$REPORTDOWNLOAD=1";
                }
            }
            // These two report names get a fixed set of fields, with the dealer and introductory
            // ids taken from UserId, and are re-labelled FAReports, so their replies go through
            // the FAReports branch.
            if (data.Contains("ADHOCCASHREQUESTREPORT") || data.Contains("BUYINGPOWERREPORT"))
            {
                data = data + "$DealerLoginID=" + this._userId;
                data = data + "$RequestAmount=0.0$OrderPlacedBy= $Remarks= ";
                data = data + "$IntroductoryID=" + this._userId;
                data = data + "$Exchange= $DPID= $ExchangeScripCode= $TradingAccount= $StockType= $FromClient= $ToClient= $";

                msgIdentifier = MessageIdentifier.FAReports;

                data = FormatRequest(data, msgIdentifier);
            }
            else
            {
                data = FormatRequest(data, msgIdentifier);
            }

            if (_tradeReader.IsConnected)
            {
                if (!(_tradeReader.IsOnProxy))
                {
                    _tradeReader.SocketCommunication(data);
                }
                else
                {
                    _tradeReader.HttpRequest(data);
                }
            }
            else
            {
                _loginCommand = data;
            }
        }

        private void SetRequestData(Object requestData)
        {
            try
            {
                lock (_tradeObjects.SyncRoot)
                {
                    _tradeObjects.Enqueue(requestData);
                }
            }
            catch (Exception ex)
            {               
                ErrorLogger.Errorlog("SetRequestData (1):Enqued (X) ");
                throw ex;
            }
        }
        private void SetRMSRequestData(ITradingObject requestData)
        {
            try
            {                
                // TryAdd returns false on a duplicate key instead of throwing. The counter
                // increments in the default unchecked context, so it would wrap past int.MaxValue.
                _RMSDictionary.TryAdd(++RMSsequencecounter,requestData);                               
            }
            catch (Exception ex)
            {                
                ErrorLogger.Errorlog("SetRequestData (1):Enqued (X) ");
                throw ex;
            }
        }
        private void SetOrderRequestData(ITradingObject requestData)
        {
            try
            {
                    // Dictionary.Add throws on a duplicate key. The exception is logged and
                    // rethrown, so it propagates out of DoTradingRequest before anything is sent.
                    _PlacedOrderDictionary.Add(++oreordersequencecounter, requestData);
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("SetRequestData (1):Enqued (X) ");
                throw ex;
            }
        }
        /// <summary>
        /// Builds the '^'-delimited envelope, then optionally compresses and encrypts it. When
        /// compression is on, the output is the base64 text of the binary buffer; otherwise it is
        /// the envelope text.
        /// </summary>
        private string FormatRequest(string requestParameters, MessageIdentifier msgIdentifier)
        {
            string output;
            try
            {
                string interimOutput = requestParameters;

                interimOutput = TradeHelper.ConstructMessageEnvelope(interimOutput, msgIdentifier, _requestDelimiter.ToString());
                sbyte[] interimBinOutput = new sbyte[interimOutput.Length];

                //Compress
                if (_isCompressionRequired)
                {
                    interimBinOutput = TradeHelper.Compress(interimOutput);
                }
                //Encrypt
                if (_encryption != EncryptionType.None)
                {
                    interimBinOutput = TradeHelper.EncryptData(interimBinOutput, _encryption);
                }

                if (_isCompressionRequired)
                {
                    interimOutput = Convert.ToBase64String(HelperClass.ToByteArray(interimBinOutput));
                }
                output = interimOutput;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return output;
        }
        /// <summary>
        /// A reply is an error when it has fewer than three fields, or when its second field is a
        /// number other than 0, -100000 or -300000. For example "1010^5^T^msg" is an error and
        /// "1000^0^..." is not. Code 2010 returns false at once, even with only two fields. A
        /// non-numeric second field makes Convert.ToInt64 throw.
        /// </summary>
        private bool CheckForError(string[] strResponse)
        {
            bool output = false;
            if (strResponse.Length > 1)
            {
                if (strResponse[1] != null)
                {
                    //Added for checking if IM type server has turned off 
                    if (strResponse[0].Equals("2010"))
                    {
                        return false;
                    }

                    if (Convert.ToInt64(strResponse[1]) != 0 && Convert.ToInt64(strResponse[1]) != -100000 && Convert.ToInt64(strResponse[1]) != -300000)
                    {
                        output = true;
                    }
                }
            }
            if (strResponse.Length < 3)
            {
                output = true;
            }
            
            return output;
        }
        /// <summary>
        /// Returns the public SIPFeq field, which this class never assigns.
        /// </summary>
        public DataSet ReturnSIPFrequency()
        {
            return SIPFeq;
        }
        /// <summary>
        /// Decompresses the bytes and deserializes a single object through a binder: a string when
        /// ReturnType is "string", or a DataTable added to a new DataSet when it is "dataset".
        /// Errors are logged and the current result, usually null, is returned.
        /// </summary>
        public object DecompressDTS(Byte[] btArray,string ReturnType)
        {
            object Result = null;
            DataSet dsres = new DataSet();
            try
            {
                if (btArray != null)
                {
                    byte[] bytes = EltaDor.TradeAPI.Util.TradeHelper.Decompress(btArray);
                    System.IO.MemoryStream stream = new System.IO.MemoryStream(bytes);
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Binder = KnownTypesBinder.DataTableBinder;
                    // The MemoryStream already starts at position 0; setting it makes the starting
                    // point explicit before Deserialize.
                    stream.Position = 0;
                    if (ReturnType == "string")
                    {
                        Result = (string)bf.Deserialize(stream);
                    }
                    else if (ReturnType == "dataset")
                    {
                        dsres.Tables.Add((System.Data.DataTable)bf.Deserialize(stream));
                    }
                    // The callback always receives dsres, so for the "string" type it gets an
                    // empty DataSet. The call is asynchronous and may still be running when this
                    // method returns.
                    SendRequest DisplayCashDelegate = new SendRequest(this._tradeResponse.OnDTSResponse);
                    DisplayCashDelegate.BeginInvoke(dsres, MessageIdentifier.Report, null, null);

                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("Decompress : " + ex.Message);
            }
            return Result;
        }
        #endregion
    }
}
