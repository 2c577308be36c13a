// Stands in for the trading server that TradeReader and TradeManager (EltaDor.TradeAPI) talk to:
// the connect handshake, 0x19 ... 0x1A requests, replies framed as type byte + int32 length, the
// id^err^length^body envelope with KEY=value$ bodies, login, orders, report downloads and live chat.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using EltaDor.TradeAPI.Entity;
using EltaDor.TradeAPI.Util;

namespace EltaDor.Stubs.TradingServer
{
    public class Server : IDisposable
    {
        class User
        {
            public string Password, TradePassword = "", Details = "", SessionNo = "";
            /// <summary>The dealer's clients: code, name and products (TAList)</summary>
            public List<string[]> Clients = new List<string[]>();
        }

        private readonly TcpListener _listener;
        private readonly Dictionary<string, User> _users = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);
        private readonly List<Session> _sessions = new List<Session>();
        private readonly Exchange _exchange = new Exchange();
        private int _sessionNo, _logouts;

        /// <param name="users">
        /// "user:password" followed by KEY=value pairs for the login reply; blank and # lines are skipped. A "[Table]" line starts a table the
        /// server holds (client holdings, margins, client map, scrip masters ...): its next line names the columns, the lines after it are rows,
        /// values separated by |, up to a blank line.
        /// TradePassword=... (the user's trade password) and Clients=CODE~NAME,CODE~NAME (the dealer's clients) are kept, not sent.
        /// </param>
        public Server(int port, IEnumerable<string> users)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            DataTable held = null;
            foreach (string line in users.Select(u => u.Trim()))
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                    _exchange.Hold(held = new DataTable(line.Trim('[', ']')));
                else if (held != null && line.Length > 0 && held.Columns.Count == 0)
                    foreach (string column in line.Split('|'))
                        held.Columns.Add(column.Trim());
                else if (held != null && line.Length > 0)
                    held.Rows.Add(line.Split('|').Select(v => (object)v.Trim()).ToArray());
                else
                    held = null;
                if (held != null || line.Length == 0 || line.StartsWith("#"))
                    continue;
                string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                int colon = words[0].IndexOf(':');
                Func<string, bool> kept = w => w.StartsWith("TradePassword=") || w.StartsWith("Clients=");
                Dictionary<string, string> keys = Fields(string.Join("$", words.Skip(1)));
                // a client trades in the dealer's products (TradingAccountExchangeList EXCH#EQUITY|PRODUCT,FLAG~PRODUCT,FLAG^...), listed as the
                // terminal keeps a client's: EXCH#PRODUCT,FLAG||EXCH#PRODUCT,FLAG...
                string products = string.Join("||", Get(keys, "TradingAccountExchangeList").Split(new[] { '^' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(e => e.Replace("EQUITY|", "").Replace("~", "||" + e.Split('#')[0] + "#")));
                _users[words[0].Substring(0, colon)] = new User { Password = words[0].Substring(colon + 1), TradePassword = Get(keys, "TradePassword"),
                    // a client without a name is named by its code
                    Clients = Get(keys, "Clients").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(c => new[] { c.Split('~')[0], c.Split('~').Last(), products }).ToList(),
                    Details = string.Concat(words.Skip(1).Where(w => !kept(w)).Select(w => w + "$")) };
            }
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        /// <summary>Logout requests served so far</summary>
        public int Logouts
        {
            get { return _logouts; }
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Stop();
            lock (_sessions)
                foreach (Session session in _sessions.ToArray())
                    session.Close();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                Session session = new Session(this, client);
                lock (_sessions)
                    _sessions.Add(session);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }

        /// <summary>id^err^length of body^body, the envelope of TradeHelper.ConstructMessageEnvelope with an error code</summary>
        private static string Reply(string id, int error, string body)
        {
            return id + "^" + error + "^" + body.Length + "^" + body;
        }

        /// <summary>KEY=value$ pairs; keys ignore case, values are kept as sent</summary>
        internal static Dictionary<string, string> Fields(string body)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in body.Split('$'))
                if (pair.IndexOf('=') > 0)
                    fields[pair.Substring(0, pair.IndexOf('=')).Trim()] = pair.Substring(pair.IndexOf('=') + 1);
            return fields;
        }

        /// <summary>The first of the keys that is present and not blank, else ""</summary>
        internal static string Get(IDictionary<string, string> fields, params string[] keys)
        {
            foreach (string key in keys)
                if (fields.ContainsKey(key) && fields[key].Trim().Length > 0)
                    return fields[key].Trim();
            return "";
        }

        /// <summary>One request of a logged-in or logging-in connection; an empty request is the client's heartbeat</summary>
        private void Handle(Session session, string request)
        {
            if (request.Length == 0)
            {
                session.Send("KeepAliveMessage...");
                return;
            }
            string[] envelope = request.Split(new[] { '^' }, 4);
            Dictionary<string, string> fields = Fields(envelope.Length == 4 ? envelope[3] : "");
            switch (envelope[0])
            {
                case "1000":
                    Login(session, fields);
                    break;
                case "1010":
                    string id = fields.ContainsKey("OREORDERSEQUENCE") ? "1010-" + fields["OREORDERSEQUENCE"].Trim() : "1010";
                    if (session.User == null)
                        session.Send(Reply(id, -1, "Not logged in"));
                    else
                        lock (_exchange)
                        {
                            List<Exchange.Message> messages = new List<Exchange.Message>();
                            try
                            {
                                if (Get(fields, "Action").ToUpper() == "MODIFYTRADE")
                                    session.Send(Reply(id, 0, "Message=" + (Get(fields, "TradeModifyType") == "1" ? _exchange.ModifyTrade(session.User, fields, messages)
                                        : _exchange.ConvertProduct(session.User, fields, messages))));
                                else
                                {
                                    Exchange.Order order = _exchange.Execute(session.User, fields, messages);
                                    session.Send(Reply(id, 0, "BrokerTranID=" + order.Id + "^Message=Order " + order.Id + " " + order.Status));
                                }
                            }
                            catch (ArgumentException e)
                            {
                                session.Send(Reply(id, -1, e.Message));
                            }
                            foreach (Exchange.Message message in messages)
                                Notify(message);
                        }
                    break;
                case "1011":
                    if (session.User == null)
                        session.Send(Reply("1011", -1, "Not logged in"));
                    else
                        lock (_exchange)
                        {
                            List<Exchange.Message> messages = new List<Exchange.Message>();
                            try
                            {
                                session.Send(Reply("1011", 0, "Message=SIP " + _exchange.Sip(session.User, fields, messages) + " saved"));
                            }
                            catch (ArgumentException e)
                            {
                                session.Send(Reply("1011", -1, e.Message));
                            }
                            foreach (Exchange.Message message in messages)
                                Notify(message);
                        }
                    break;
                case "1020":
                    if (session.User == null)
                        session.Send(Reply("1020", -1, "Not logged in"));
                    else
                        lock (_exchange)
                        {
                            object report = _exchange.Report(fields, session.User, _users[session.User].Clients);
                            if (report is DataTable)
                                session.Send((DataTable)report);
                            else
                                session.Send(Reply("1020", 0, (string)report));
                        }
                    break;
                case "2010":
                    if (session.User == null)
                        session.Send(Reply("2010", -1, "Not logged in"));
                    else
                        Chat(session, Fields(envelope[3].Replace('^', '$')));
                    break;
                default:
                    session.Send(Reply(envelope[0], -1, "Message " + envelope[0] + " is not served"));
                    break;
            }
        }

        /// <summary>
        /// Login, relogin (SessionNo in place of the password), logout (Action=LOGOUT or an empty body), a reset of
        /// password at login (a NewPassword with the old Password), the trade password of a logged-in user
        /// (Action=TRADEPASSWORD) and a change of login or trade password after login (Action=CHANGEPASSWORD).
        /// A good login is answered with the dealer details DealerClass reads.
        /// </summary>
        private void Login(Session session, Dictionary<string, string> fields)
        {
            string action = Get(fields, "Action").ToUpper();
            if (action == "" || action == "LOGOUT")
            {
                Interlocked.Increment(ref _logouts);
                session.Send(Reply("1000", 0, "Action=LOGOUT$Message=Logged out$"));
                session.User = null;
                return;
            }
            User user;
            string userId = Get(fields, "UserID");
            if (action == "CHANGEPASSWORD")
            {
                ChangePassword(session, userId, fields);
                return;
            }
            if (!_users.TryGetValue(userId, out user) || (fields.ContainsKey("Password") ? user.Password != fields["Password"]
                : user.SessionNo == "" || user.SessionNo != Get(fields, "SessionNo")))
            {
                session.Send(Reply("1000", -1, "Invalid User ID or Password"));
                return;
            }
            if (action == "TRADEPASSWORD")
            {
                // a refusal leaves the session as it was; the text is the one the terminal looks for
                session.Send(Reply("1000", 0, "Action=TRADEPASSWORD$Message=" + (user.TradePassword != "" && user.TradePassword == Get(fields, "TradePassword")
                    ? "Trade password validated successfully" : "Invalid trade password submitted") + "$"));
                return;
            }
            string newPassword = Get(fields, "NewPassword");
            if (newPassword != "" && newPassword != "\"\"")
                user.Password = newPassword;
            session.User = userId;
            if (fields.ContainsKey("Password"))
                user.SessionNo = Interlocked.Increment(ref _sessionNo).ToString();
            session.Send(Reply("1000", 0, "LoginMessage=Logged in Successfully$ClientCode=" + userId + "$IntroductoryID=" + userId
                + "$SessionNo=" + user.SessionNo + "$TimeStamp=" + DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "$" + user.Details));
        }

        /// <summary>
        /// A change of the login password (old Password, NewPassword) or, when a NewTradePassword is sent, of the
        /// trade password (old TradePassword) by the user logged in on the session with its SessionNo. A wrong old
        /// password is refused with an error code in the CHANGEPASSWORD reply, which leaves the session logged in.
        /// </summary>
        private void ChangePassword(Session session, string userId, Dictionary<string, string> fields)
        {
            User user;
            if (session.User == null || !session.User.Equals(userId, StringComparison.OrdinalIgnoreCase) || !_users.TryGetValue(userId, out user)
                || user.SessionNo != Get(fields, "SessionNo"))
            {
                session.Send(Reply("1000", -1, "Action=CHANGEPASSWORD$Message=Not logged in"));
                return;
            }
            bool trade = Get(fields, "NewTradePassword") != "";
            string old = trade ? user.TradePassword : user.Password, newPassword = Get(fields, trade ? "NewTradePassword" : "NewPassword");
            if (old == "" || Get(fields, trade ? "TradePassword" : "Password") != old || newPassword == "" || newPassword == "\"\"")
            {
                session.Send(Reply("1000", -1, "Action=CHANGEPASSWORD$Message=Invalid old password"));
                return;
            }
            if (trade)
                user.TradePassword = newPassword;
            else
                user.Password = newPassword;
            session.Send(Reply("1000", 0, "Action=CHANGEPASSWORD$Message=Password changed successfully"));
        }

        /// <summary>
        /// An RMS request the trading service (ExecuteRMSAction) is given: RMSSEQUENCE=n$ACTION=...$PARAMETERLIST=KEY#value|...
        /// of the user logged in with its SESSIONNO. UPDATEREMARKS keeps the order's new USERREMARKS (the order named by OrderId).
        /// Answered 1070-n^error^length^text as the terminal reads RMS replies.
        /// </summary>
        public string ExecuteRMSAction(string request)
        {
            Dictionary<string, string> fields = Fields(request), parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in Get(fields, "PARAMETERLIST").Split('|'))
                if (pair.IndexOf('#') > 0)
                    parameters[pair.Substring(0, pair.IndexOf('#')).Trim()] = pair.Substring(pair.IndexOf('#') + 1);
            string id = "1070-" + Get(fields, "RMSSEQUENCE");
            string user = _users.Where(u => u.Value.SessionNo != "" && u.Value.SessionNo == Get(parameters, "SESSIONNO")).Select(u => u.Key).FirstOrDefault();
            if (user == null)
                return Reply(id, -1, "Not logged in");
            if (Get(fields, "ACTION").ToUpper() != "UPDATEREMARKS")
                return Reply(id, -1, "Action " + Get(fields, "ACTION") + " is not served");
            lock (_exchange)
            {
                List<Exchange.Message> messages = new List<Exchange.Message>();
                try
                {
                    _exchange.UpdateRemarks(user, Get(parameters, "OrderId"), Get(parameters, "USERREMARKS"), messages);
                }
                catch (ArgumentException e)
                {
                    return Reply(id, -1, e.Message);
                }
                foreach (Exchange.Message message in messages)
                    Notify(message);
            }
            return Reply(id, 0, "SUCCESS");
        }

        /// <summary>
        /// Live chat: ChatOn puts the user in the chat and tells the users already in it and the newcomer of each
        /// other (Action=AddUser); a Message goes to the chatting connections of the user named in UserId.
        /// Chat requests separate their KEY=value pairs with ^.
        /// Chat messages are sent as 2010^0^RequestedBy=sender^Action=...^Message=text.
        /// </summary>
        private void Chat(Session session, Dictionary<string, string> fields)
        {
            Session[] chatting;
            bool chatOn = Get(fields, "Action").Equals("ChatOn", StringComparison.OrdinalIgnoreCase);
            // read and joined under one lock: two users coming in at once each find the other, not neither
            lock (_sessions)
            {
                chatting = _sessions.Where(s => s.Chatting && s.User != null).ToArray();
                session.Chatting |= chatOn;
            }
            if (chatOn)
            {
                foreach (Session other in chatting.Where(s => !s.User.Equals(session.User, StringComparison.OrdinalIgnoreCase)))
                {
                    other.Send("2010^0^RequestedBy=" + session.User + "^Action=AddUser");
                    session.Send("2010^0^RequestedBy=" + other.User + "^Action=AddUser");
                }
                return;
            }
            foreach (Session to in chatting.Where(s => s.User.Equals(Get(fields, "UserId"), StringComparison.OrdinalIgnoreCase)))
                to.Send("2010^0^RequestedBy=" + session.User + "^Action=Message^Message=" + Get(fields, "Message"));
        }

        /// <summary>Sends an order confirmation (MessageType 21), a trade (26), an order instruction (51) or new remarks (45) to the connections of the user who placed it</summary>
        private void Notify(Exchange.Message message)
        {
            string reply = Reply("1030", 0, "MessageType=" + message.Type + "^$" + string.Concat(message.Fields.Select(f => f.Key + "=" + f.Value + "$")));
            lock (_sessions)
                foreach (Session session in _sessions.ToArray().Where(s => message.User.Equals(s.User, StringComparison.OrdinalIgnoreCase)))
                    session.Send(reply);
        }

        /// <summary>
        /// One client connection. Compression and encryption of requests and replies are the ones the
        /// client names in its connect query, the way TradeManager.FormatRequest / GetResponseString apply them.
        /// </summary>
        class Session
        {
            private readonly Server _server;
            private readonly TcpClient _client;
            private readonly NetworkStream _stream;
            private EncryptionType _encryption = EncryptionType.None;
            private bool _compress;
            public volatile string User;
            public volatile bool Chatting;

            public Session(Server server, TcpClient client)
            {
                _server = server;
                _client = client;
                _stream = client.GetStream();
            }

            public void Run()
            {
                try
                {
                    if (!Connect())
                        return;
                    string request;
                    while ((request = ReadFrame()) != null)
                        _server.Handle(this, _compress && request.Length > 0 ? TradeHelper.DeCompress(TradeHelper.DecryptData(
                            Convert.FromBase64String(request).ToSByteArray(), _encryption)) : request);
                }
                catch (Exception e)
                {
                    if (!(e is IOException || e is ObjectDisposedException || e is ThreadAbortException))
                        Console.Error.WriteLine("Connection dropped: " + e.Message);
                }
                finally
                {
                    Close();
                }
            }

            /// <summary>
            /// The connect handshake: "GET /trading/AsciiConnect?query HTTP/1.1 ..." as text (IsAsciiTradingConnect),
            /// or 0x19 Base64(DES(Compress("0000^0^length^query$Service=ASCIICONNECT"))) 0x1A with $ for &amp;.
            /// </summary>
            private bool Connect()
            {
                string query;
                int first = _stream.ReadByte();
                bool ascii = first != 0x19;
                if (first < 0)
                    return false;
                if (ascii)
                {
                    byte[] buffer = new byte[10240];
                    string text = (char)first + Encoding.ASCII.GetString(buffer, 0, _stream.Read(buffer, 0, buffer.Length));
                    query = text.Substring(text.IndexOf('?') + 1).Split(' ')[0].Replace('&', '$');
                }
                else
                    query = TradeHelper.DeCompress(TradeHelper.DecryptData(Convert.FromBase64String(ReadFrame()).ToSByteArray(), EncryptionType.DES))
                        .Split(new[] { '^' }, 4)[3];
                Dictionary<string, string> fields = Fields(query);
                if (Get(fields, "UserId") == "")
                    return false;
                _encryption = (EncryptionType)Enum.Parse(typeof(EncryptionType), Get(fields, "encryptionType") == "" ? "None" : Get(fields, "encryptionType"), true);
                _compress = Get(fields, "Compression").Equals("True", StringComparison.OrdinalIgnoreCase);
                string reply = "300^success";
                reply = "0000^0^" + reply.Length + "^" + reply;
                if (ascii)
                    Write(Encoding.ASCII.GetBytes(reply));
                else
                    Write(Frame(0x19, Encoding.ASCII.GetBytes(Convert.ToBase64String(TradeHelper.EncryptData(TradeHelper.Compress(reply), EncryptionType.DES).ToByteArray()))));
                return true;
            }

            /// <summary>The text of one request up to 0x1A, without the leading 0x19; null when the client has gone</summary>
            private string ReadFrame()
            {
                StringBuilder frame = new StringBuilder();
                int b;
                while ((b = _stream.ReadByte()) != 0x1A)
                {
                    if (b < 0)
                        return null;
                    if (b != 0x19)
                        frame.Append((char)b);
                }
                return frame.ToString();
            }

            /// <summary>A text reply: type 0x19, little-endian int32 length, the (compressed, encrypted, Base64) text</summary>
            public void Send(string reply)
            {
                if (_compress)
                    reply = Convert.ToBase64String(TradeHelper.EncryptData(TradeHelper.Compress(reply), _encryption).ToByteArray());
                Write(Frame(0x19, Encoding.ASCII.GetBytes(reply)));
            }

            /// <summary>A report: type 0x1B, length, the GZip-compressed BinaryFormatter DataTable TradeManager.DecompressDTS reads</summary>
            public void Send(DataTable table)
            {
                MemoryStream data = new MemoryStream();
                using (GZipStream zip = new GZipStream(data, CompressionMode.Compress))
                    new BinaryFormatter().Serialize(zip, table);
                Write(Frame(0x1B, data.ToArray()));
            }

            private static byte[] Frame(byte type, byte[] data)
            {
                byte[] frame = new byte[data.Length + 5];
                frame[0] = type;
                BitConverter.GetBytes(data.Length).CopyTo(frame, 1);
                data.CopyTo(frame, 5);
                return frame;
            }

            private void Write(byte[] bytes)
            {
                lock (_stream)
                    try { _stream.Write(bytes, 0, bytes.Length); }
                    catch (IOException) { Close(); }
                    catch (ObjectDisposedException) { }
            }

            public void Close()
            {
                User = null;
                _client.Close();
                lock (_server._sessions)
                    _server._sessions.Remove(this);
            }
        }
    }
}
