// Stands in for the broadcast feed server (read by FeedReceiver through FeedReader) and the
// touch-line feed server (read by TouchLineFeedReader): logs clients in, keeps the scrips each one
// subscribed and sends it quotes and depth, or touch-line prices, for those scrips only, with
// broadcast messages and heartbeats.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using LZ4;

namespace FeedServer
{
    /// <summary>
    /// Client commands are a 4-byte big-endian length and UTF-8 text: on the broadcast port first
    /// the authentication "svc^user^password^service^group^...", answered "306^..." or "309^...";
    /// then "addkey^N^k1^..^kN", "add^1^k", "delete^N^k1.." and the empty heartbeat. The touch-line
    /// port logs in with the text "GET /Feeds/Connect?UserId=..&amp;Password=XXXXXXXX..." and is
    /// answered "HTTP/1.1 200 OK" and "306^Login Success$" (its password comes masked, so only the
    /// user is checked). Server frames are 1 type byte, a 2-byte big-endian length and the payload:
    /// 0x19 an ASCII packet (login reply, broadcast message "len^5^text^", empty as heartbeat), 0x00
    /// a ZLIB- or LZ4-compressed block of '$' lines, one per subscribed key and tick.
    /// </summary>
    public class FeedServer : IDisposable
    {
        const byte Ascii = 0x19, AsciiLines = 0x00;
        /// <summary>
        /// Source number of a key: services of its quote, depth and touch-line lines, and of the touch-line lines of its
        /// F&amp;O contracts (a '~' key), which the touch-line reader tells by their service (FOBSE, FONSE).
        /// </summary>
        static readonly Dictionary<string, int[]> Services = new Dictionary<string, int[]>
        {
            { "1", new[] { 1, 2, 62, 71 } },   // BSE
            { "4", new[] { 14, 15, 64, 70 } }, // NSE
            { "7", new[] { 29, 30, 66 } },   // MCX
            { "13", new[] { 25, 26, 68 } },  // CDNSE
        };
        /// <summary>
        /// Service of the static line of a source whose static packet carries the 52-week range.
        /// </summary>
        static readonly Dictionary<string, int> StaticServices = new Dictionary<string, int> { { "4", 18 }, { "7", 33 } };

        readonly Dictionary<string, string> _users;
        readonly Market _market;
        readonly int _interval;
        readonly bool _lz4;
        readonly List<Client> _clients = new List<Client>();
        TcpListener _broadcast, _touchLine;
        volatile bool _running;

        public FeedServer(Dictionary<string, string> users, Market market, int intervalMs, bool lz4)
        {
            _users = users;
            _market = market;
            _interval = intervalMs;
            _lz4 = lz4;
        }

        public int BroadcastPort { get { return ((IPEndPoint)_broadcast.LocalEndpoint).Port; } }
        public int TouchLinePort { get { return ((IPEndPoint)_touchLine.LocalEndpoint).Port; } }

        /// <summary>
        /// Listens on 127.0.0.1 (port 0 takes a free one) and starts the ticks.
        /// </summary>
        public void Start(int broadcastPort, int touchLinePort)
        {
            _running = true;
            _broadcast = Listen(broadcastPort, false);
            _touchLine = Listen(touchLinePort, true);
            new Thread(Ticker) { IsBackground = true }.Start();
        }

        TcpListener Listen(int port, bool touchLine)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (_running)
                        new Thread(new Client(this, listener.AcceptSocket(), touchLine).Run) { IsBackground = true }.Start();
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
            return listener;
        }

        /// <summary>
        /// Sends a broadcast message (service 5) to every client logged in on the broadcast port (the touch-line
        /// reader passes one on as the broadcast reader does, so it would be logged twice). Text "Category$message^property^..." keeps its
        /// category and sends the properties after the message (a segment's session status is
        /// "MarketStatus$NSE^NORMAL^Open"); other text goes as category BROADCAST.
        /// </summary>
        public void Broadcast(string text)
        {
            DateTime now = DateTime.Now;
            string[] parts = text.Replace('~', ' ').Split('^');
            string body = "5^FEED " + now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "~" + now.ToString("HH:mm:ss") + "~"
                + (parts[0].Contains('$') ? "" : "BROADCAST$") + string.Concat(parts.Select(part => part + "^"));
            foreach (Client client in Clients().Where(c => !c.TouchLine))
                client.Send(Ascii, Encoding.UTF8.GetBytes(body.Length + "^" + body));
        }

        Client[] Clients()
        {
            lock (_clients)
                return _clients.ToArray();
        }

        /// <summary>
        /// Every interval: moves each subscribed scrip once, then sends each client the lines of its
        /// own keys; a heartbeat to a client not sent to for 10 s; drops a client not heard for 60 s, but
        /// for a touch-line client it is sending lines (its heartbeat comes only after 10 s without a packet).
        /// </summary>
        void Ticker()
        {
            while (_running)
            {
                Thread.Sleep(_interval);
                Client[] clients = Clients();
                Dictionary<string, Scrip> moved = new Dictionary<string, Scrip>(StringComparer.OrdinalIgnoreCase);
                foreach (Client client in clients)
                    foreach (string key in client.Keys())
                        if (Services.ContainsKey(Source(key)) && !moved.ContainsKey(ScripKey(key)))
                            moved[ScripKey(key)] = _market.Tick(ScripKey(key));
                foreach (Client client in clients)
                {
                    List<string> lines = new List<string>();
                    foreach (string key in client.Keys().Where(k => moved.ContainsKey(ScripKey(k))))
                        lines.AddRange(Lines(key, moved[ScripKey(key)], client));
                    if (lines.Count > 0)
                        client.SendLines(lines);
                    else if (DateTime.Now - client.LastSent > TimeSpan.FromSeconds(10))
                        client.Send(Ascii, new byte[0]);
                    if (DateTime.Now - client.LastHeard > TimeSpan.FromSeconds(60) && !(client.TouchLine && lines.Count > 0))
                        client.Close();
                }
            }
        }

        /// <summary>
        /// Source number of a key "4!INFY" or "4.1!INFY".
        /// </summary>
        static string Source(string key)
        {
            return key.Split('!')[0].Split('.')[0];
        }

        static string ScripKey(string key)
        {
            return Source(key) + key.Substring(key.IndexOf('!'));
        }

        /// <summary>
        /// The lines of one key: touch-line "1$svc$key$time$ltp$bid$offer"; else by the key's
        /// qualifier (.1 quote, .2 depth, none both) the quote "1$svc$key$time$ltp$ltq$ltt$ttq$atp$
        /// bid$offer$bidqty$offerqty$totalbuy$totalsell$high$low$open$close" (MCX's then "$open interest"), for NSE and MCX after
        /// the static line "1$svc$key$time$lower circuit$upper circuit$52 week high$52 week low" (the
        /// day's range, all the history it holds; no circuit limits) when its values are not those
        /// last sent the client for the key, and the depth
        /// "2$svc$key$time$rate^qty^orders^rate^qty^orders|..." (buy, then sell, five levels).
        /// </summary>
        static IEnumerable<string> Lines(string key, Scrip s, Client client)
        {
            int[] services = Services[Source(key)];
            string qualifier = key.Split('!')[0].Contains('.') ? key.Split('!')[0].Split('.')[1] : "";
            string time = s.TradeTime.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            if (client.TouchLine)
            {
                yield return Join('$', 1, services[key.Contains('~') && services.Length > 3 ? 3 : 2], key, s.TradeTime.ToString("HH:mm:ss"), Price(s.Ltp), Price(s.BidRate[0]), Price(s.OfferRate[0]));
                yield break;
            }
            if (qualifier != "2" && StaticServices.ContainsKey(Source(key)) && client.StaticChanged(key, Price(s.High) + "$" + Price(s.Low)))
                yield return Join('$', 1, StaticServices[Source(key)], key, time, "", "", Price(s.High), Price(s.Low));
            if (qualifier != "2")
                yield return Join('$', 1, services[0], key, time, Price(s.Ltp), s.Ltq, time, s.Ttq, Price(s.Atp), Price(s.BidRate[0]), Price(s.OfferRate[0]),
                    s.BidQty[0], s.OfferQty[0], s.TotalBuyQty, s.TotalSellQty, Price(s.High), Price(s.Low), Price(s.Open), Price(s.Close)) + (Source(key) == "7" ? "$" + s.OpenInterest : "");
            if (qualifier == "" || qualifier == "2")
                yield return Join('$', 2, services[1], key, time, string.Concat(Enumerable.Range(0, 5).Select(i =>
                    Join('^', Price(s.BidRate[i]), s.BidQty[i], s.BidOrders[i], Price(s.OfferRate[i]), s.OfferQty[i], s.OfferOrders[i]) + "|")));
        }

        static string Join(char separator, params object[] fields)
        {
            return string.Join(separator.ToString(), fields);
        }

        static string Price(double price)
        {
            return price.ToString("0.00", CultureInfo.InvariantCulture);
        }

        byte[] Compress(byte[] data)
        {
            if (_lz4)
                return LZ4Codec.Wrap(data);
            MemoryStream compressed = new MemoryStream();
            using (DeflaterOutputStream zlib = new DeflaterOutputStream(compressed))
                zlib.Write(data, 0, data.Length);
            return compressed.ToArray();
        }

        public void Dispose()
        {
            _running = false;
            _broadcast.Stop();
            _touchLine.Stop();
            foreach (Client client in Clients())
                client.Close();
        }

        /// <summary>
        /// One connection: its login, its subscribed keys and its sends.
        /// </summary>
        class Client
        {
            readonly FeedServer _server;
            readonly Socket _socket;
            readonly HashSet<string> _keys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            /// <summary>The static values last sent for each key</summary>
            readonly Dictionary<string, string> _statics = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public readonly bool TouchLine;
            public DateTime LastHeard = DateTime.Now, LastSent = DateTime.Now;
            string _user;

            public Client(FeedServer server, Socket socket, bool touchLine)
            {
                _server = server;
                _socket = socket;
                TouchLine = touchLine;
            }

            public void Run()
            {
                try
                {
                    using (NetworkStream stream = new NetworkStream(_socket, false))
                    {
                        if (!(TouchLine ? TouchLineLogIn(stream) : LogIn(stream)))
                            return;
                        for (string command; (command = ReadCommand(stream)) != null; )
                            Command(command.Trim('\n', '\r', '\0'));
                    }
                }
                catch (IOException) { }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
                finally
                {
                    Close();
                }
            }

            bool LogIn(Stream stream)
            {
                string[] auth = (ReadCommand(stream) ?? "").Split('^');
                string password;
                bool ok = auth.Length > 2 && _server._users.TryGetValue(auth[1], out password) && password == auth[2];
                _user = auth.Length > 1 ? auth[1] : "";
                // listed before the reply, so a broadcast sent once the client has its reply reaches it
                lock (this)
                {
                    Listed(ok);
                    Send(Ascii, Encoding.UTF8.GetBytes(ok ? "306^Login is Successful$" + (_server._lz4 ? "LZ4" : "") : "309^Invalid User or Password"));
                }
                Console.WriteLine("Broadcast login {0}: {1}", _user, ok ? "306" : "309");
                return ok;
            }

            bool TouchLineLogIn(Stream stream)
            {
                StringBuilder request = new StringBuilder();
                byte[] buffer = new byte[4096];
                for (int n; request.ToString().IndexOf("Host:") < 0 && (n = stream.Read(buffer, 0, buffer.Length)) > 0; )
                    request.Append(Encoding.UTF8.GetString(buffer, 0, n));
                string query = request.ToString();
                int start = query.IndexOf("UserId=");
                _user = start < 0 ? "" : query.Substring(start + 7).Split('&', ' ')[0];
                bool ok = query.StartsWith("GET /Feeds/Connect") && _server._users.ContainsKey(_user);
                byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\n" + (ok ? "306^Login Success$" + (_server._lz4 ? "LZ4" : "") : "309^Invalid User$\n"));
                lock (this)
                {
                    Listed(ok);
                    _socket.Send(reply);
                }
                Console.WriteLine("Touch-line login {0}: {1}", _user, ok ? "306" : "309");
                return ok;
            }

            void Listed(bool loggedIn)
            {
                if (loggedIn)
                    lock (_server._clients)
                        _server._clients.Add(this);
            }

            /// <summary>
            /// 4-byte big-endian length, then UTF-8 text; null at the end of the stream.
            /// </summary>
            string ReadCommand(Stream stream)
            {
                byte[] length = ReadFully(stream, 4);
                if (length == null)
                    return null;
                byte[] text = ReadFully(stream, (length[0] << 24) | (length[1] << 16) | (length[2] << 8) | length[3]);
                LastHeard = DateTime.Now;
                return text == null ? null : Encoding.UTF8.GetString(text);
            }

            static byte[] ReadFully(Stream stream, int count)
            {
                if (count < 0 || count > 1 << 20)
                    throw new IOException("Bad command length " + count);
                byte[] data = new byte[count];
                for (int read = 0, n; read < count; read += n)
                    if ((n = stream.Read(data, read, count - read)) <= 0)
                        return null;
                return data;
            }

            /// <summary>
            /// addkey/add subscribe the keys after the count, delete unsubscribes them; an empty
            /// command is the client's heartbeat.
            /// </summary>
            void Command(string command)
            {
                string[] fields = command.Split('^');
                if (command.Length == 0 || fields.Length < 3)
                    return;
                IEnumerable<string> keys = fields.Skip(2).Take(int.Parse(fields[1])).Where(k => k.Contains('!'));
                lock (_keys)
                {
                    if (fields[0] == "addkey" || fields[0] == "add")
                        _keys.UnionWith(keys);
                    else if (fields[0] == "delete")
                    {
                        _keys.ExceptWith(keys);
                        foreach (string key in keys)
                            _statics.Remove(key);
                    }
                }
                Console.WriteLine("{0} {1}: {2}", _user, fields[0], string.Join(",", fields.Skip(2)));
            }

            public string[] Keys()
            {
                lock (_keys)
                    return _keys.ToArray();
            }

            /// <summary>True, keeping them, when the key's static values are not those last sent (none sent since it was subscribed)</summary>
            public bool StaticChanged(string key, string values)
            {
                lock (_keys)
                {
                    string sent;
                    if (_statics.TryGetValue(key, out sent) && sent == values)
                        return false;
                    _statics[key] = values;
                    return true;
                }
            }

            /// <summary>
            /// The lines in compressed blocks of at most 16000 characters; a touch-line block starts "1#".
            /// </summary>
            public void SendLines(List<string> lines)
            {
                StringBuilder block = new StringBuilder();
                for (int i = 0; i < lines.Count; i++)
                {
                    block.Append(lines[i]).Append('\n');
                    if (i == lines.Count - 1 || block.Length + lines[i + 1].Length > 16000)
                    {
                        Send(AsciiLines, _server.Compress(Encoding.UTF8.GetBytes((TouchLine ? "1#" : "") + block)));
                        block.Clear();
                    }
                }
            }

            public void Send(byte type, byte[] payload)
            {
                byte[] frame = new byte[payload.Length + 3];
                frame[0] = type;
                frame[1] = (byte)(payload.Length >> 8);
                frame[2] = (byte)payload.Length;
                payload.CopyTo(frame, 3);
                try
                {
                    lock (this)
                        _socket.Send(frame);
                    LastSent = DateTime.Now;
                }
                catch (Exception)
                {
                    Close();
                }
            }

            public void Close()
            {
                lock (_server._clients)
                    _server._clients.Remove(this);
                _socket.Close();
            }
        }
    }
}
