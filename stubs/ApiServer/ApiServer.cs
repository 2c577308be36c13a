// Stands in for the REST API server (APIServerDetail) and the load balancer (LoadBalancerURL) the terminal asks over
// HTTP: auth tokens (/TokenAPI/Services.GenerateAuthToken), the AES-encrypted ProcessRequest services WebRequestProcessor
// posts (watch lists and their limits, user sets' tickers, margin, reports, server-side alerts, admin messages, one-time passwords, terms acceptance), the plain
// FeedAPI GETs (quotes with open interest, history packets, chart bars, market movement, top gainers / losers, put-call
// ratio, auction chain, company information, watch lists, user set names), the ticker plant's chart data
// (ServiceIPAddress:ServicePortNumber /Services/TickerPlantServices.chartData) and /ContainerAPI/Services.GetServerInfo.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Script.Serialization;

namespace EltaDor.Stubs.ApiServer
{
    public class ApiServer : IDisposable
    {
        /// <summary>Margin asked of an order that is not for delivery, as a part of its value</summary>
        public const double IntradayMarginRate = 0.2;
        /// <summary>ErrorCode of a request whose token is unknown or expired; WebRequestProcessor fetches a new token on it</summary>
        public const string TokenExpired = "2006";

        class Token
        {
            public string Key, IV;
            public DateTime ExpiredOn;
        }

        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, Token> _tokens = new Dictionary<string, Token>();
        private readonly JavaScriptSerializer _json = new JavaScriptSerializer();
        private readonly CryptoCS.AES _aes = new CryptoCS.AES();
        private readonly RandomNumberGenerator _random = RandomNumberGenerator.Create();
        private readonly string _apiKey;
        private readonly TimeSpan _tokenLife;
        public readonly Market Market;
        /// <summary>The load balancer's answer: TradingServer, FeedServer, APIServer, TradingService</summary>
        public readonly Dictionary<string, string> Servers = new Dictionary<string, string>();
        /// <summary>Available balance by client code, for the margin computation</summary>
        public readonly Dictionary<string, double> Funds = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Watch lists: user, list name, "EXCHANGE.TICKER" items; a user's first list is the default</summary>
        public readonly List<Tuple<string, string, string[]>> WatchLists = new List<Tuple<string, string, string[]>>();
        /// <summary>User sets: exchange, category (Indices, Business Group, Industry), set name, tickers as the exchange's scrip names</summary>
        public readonly List<Tuple<string, string, string, string[]>> UserSets = new List<Tuple<string, string, string, string[]>>();
        /// <summary>The one-time password generated for a login id and not used yet; each is written out, as the text message to the user would be</summary>
        public readonly Dictionary<string, string> Otps = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Login ids that have accepted the terms and conditions, with the account type they accepted them for</summary>
        public readonly Dictionary<string, string> AcceptedTerms = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Auctions the exchanges hold: exchange (NSE, BSE), scrip, auction number, quantity and price</summary>
        public readonly List<string[]> Auctions = new List<string[]>();
        /// <summary>Feed source numbers of the history packet keys ("4.1!TICKER"): the exchange of the Market's scrips; 29 and 31 are the NSE and BSE auctions</summary>
        static readonly Dictionary<string, string> Sources = new Dictionary<string, string>
            { { "1", "BSE" }, { "2", "COMBSE" }, { "4", "NSE" }, { "5", "COMNSE" }, { "7", "MCX" }, { "8", "NCDEX" }, { "13", "CDNSE" }, { "14", "MCXSX" }, { "17", "CDBSE" }, { "29", "NSE" }, { "31", "BSE" } };
        /// <summary>
        /// Market watch limits by user: scrips a watch, watches, charting, derivative chain, live chat ("1" allowed);
        /// a user not listed has no limit (-1) and every right
        /// </summary>
        public readonly Dictionary<string, string[]> WatchLimits = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Server-side alerts as SaveAlertEx sent them, the last save of a client's alert name replacing the earlier</summary>
        private readonly List<Dictionary<string, string>> _alerts = new List<Dictionary<string, string>>();
        /// <summary>The admin messages of the day, the latest first: Time, Title, Message and the order fields a message may carry</summary>
        public readonly List<Dictionary<string, string>> AdminMessages = new List<Dictionary<string, string>>();
        /// <summary>The rows of each report DownloadReport answers (margin details, buying power, baskets...), by report name</summary>
        public readonly Dictionary<string, List<Dictionary<string, string>>> Reports = new Dictionary<string, List<Dictionary<string, string>>>(StringComparer.OrdinalIgnoreCase);

        public ApiServer(int port, Market market, string apiKey, TimeSpan tokenLife)
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            Market = market;
            _apiKey = apiKey;
            _tokenLife = tokenLife;
            Servers["APIServer"] = "http://127.0.0.1:" + port;
        }

        /// <summary>Adds the watch lists of lines "user|list name|EXCHANGE.TICKER,EXCHANGE.TICKER..."</summary>
        public void AddWatchLists(IEnumerable<string> lines)
        {
            foreach (string[] parts in lines.Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")).Select(l => l.Split('|')))
                WatchLists.Add(Tuple.Create(parts[0], parts[1], parts[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)));
        }

        /// <summary>Adds the user sets of lines "EXCHANGE|category|set name|TICKER,TICKER..."</summary>
        public void AddUserSets(IEnumerable<string> lines)
        {
            foreach (string[] parts in lines.Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")).Select(l => l.Split('|')))
                UserSets.Add(Tuple.Create(parts[0], parts[1], parts[2], parts[3].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)));
        }

        /// <summary>The user sets of the exchange and category</summary>
        private IEnumerable<Tuple<string, string, string, string[]>> UserSetsOf(object exchange, object category)
        {
            return UserSets.Where(u => u.Item1.Equals(Convert.ToString(exchange), StringComparison.OrdinalIgnoreCase) && u.Item2.Equals(Convert.ToString(category), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Adds the auctions of lines "EXCHANGE|SCRIP|auction number|quantity|price"</summary>
        public void AddAuctions(IEnumerable<string> lines)
        {
            lock (Auctions)
                Auctions.AddRange(lines.Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")).Select(l => l.Split('|')));
        }

        /// <summary>Adds the reports of blocks "[report name]", a line of column names, then rows, values separated by '|', up to a blank line</summary>
        public void AddReports(IEnumerable<string> lines)
        {
            List<Dictionary<string, string>> rows = null;
            string[] columns = null;
            foreach (string line in lines.Select(l => l.Trim()))
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    Reports[line.Trim('[', ']')] = rows = new List<Dictionary<string, string>>();
                    columns = null;
                }
                else if (rows != null && line.Length > 0 && columns == null)
                    columns = line.Split('|').Select(c => c.Trim()).ToArray();
                else if (rows != null && line.Length > 0)
                    rows.Add(columns.Zip(line.Split('|'), (c, v) => new KeyValuePair<string, string>(c, v.Trim())).ToDictionary(p => p.Key, p => p.Value, StringComparer.OrdinalIgnoreCase));
                else
                    rows = null;
            }
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                ThreadPool.QueueUserWorkItem(_ => Reply(context));
            }
        }

        private void Reply(HttpListenerContext context)
        {
            string reply;
            int status = 200;
            try
            {
                // a few services answer plain text
                object answer = Answer(context.Request);
                reply = answer == null ? null : answer as string ?? _json.Serialize(answer);
            }
            catch (Exception e)
            {
                status = 400;
                reply = e.Message;
            }
            if (reply == null)
            {
                status = 404;
                reply = context.Request.Url.AbsolutePath + " is not served";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private object Answer(HttpListenerRequest request)
        {
            // not HttpUtility: in a Mono test AppDomain it swaps in System.Web's configuration, and the terminal code in the same process loses its appSettings
            NameValueCollection query = new NameValueCollection();
            foreach (string pair in request.Url.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = pair.Replace('+', ' ').Split(new[] { '=' }, 2);
                query.Add(Uri.UnescapeDataString(parts[0]), parts.Length > 1 ? Uri.UnescapeDataString(parts[1]) : "");
            }
            switch (request.Url.AbsolutePath)
            {
                case "/TokenAPI/Services.GenerateAuthToken":
                    return GenerateAuthToken(request);
                case "/TradingAPI/Services.ProcessRequest":
                case "/FeedAPI/Services.ProcessRequest":
                    return ProcessRequest(request);
                case "/ContainerAPI/Services.GetServerInfo":
                    // both instances are pointed at the same stand-ins
                    Dictionary<string, object> servers = Servers.ToDictionary(s => s.Key, s => (object)s.Value);
                    servers["ErrorCode"] = Servers.Count > 1 ? "0" : "1";
                    return servers;
                case "/FeedAPI/Services.GetSpecifiedQuote":
                    return GetSpecifiedQuote(query["Tickers"] ?? "", query["Columns"] ?? "");
                case "/FeedAPI/Services.LoadTopGainerLoser":
                    return LoadTopGainerLoser(query["Exchange"], query["NoOfRecs"], query["ReportType"]);
                case "/FeedAPI/Services.GetTVChartData":
                case "/FeedAPI/Services.GetTVChartDataEOD":
                    return GetTVChartData(query, request.Url.AbsolutePath.EndsWith("EOD"));
                case "/FeedAPI/Services.GetMarketMovementData":
                    return GetMarketMovementData(query["Exchange"], query["Scrip"], query["Duration"], query["excludeLastGroup"]);
                case "/Services/TickerPlantServices.chartData":
                    return ChartData(query["Exchange"], query["Scrip"], "D".Equals(query["ChartType"], StringComparison.OrdinalIgnoreCase));
                case "/FeedAPI/Services.getHistoryPacket":
                    return GetHistoryPacket(query["Tickers"] ?? "");
                case "/FeedAPI/Services.GetCallPutRatio":
                    return GetCallPutRatio(query["SYMBOL"] ?? "", query["EXPIRYDATE"] ?? "");
                case "/FeedAPI/Services.getAuctionChain":
                    lock (Auctions)
                        return string.Join("^", Auctions.Where(a => a[0].Equals(query["Exchange"], StringComparison.OrdinalIgnoreCase))
                            .Select(a => (a[0].ToUpperInvariant() == "NSE" ? "29" : "31") + ".1!" + a[1]));
                case "/FeedAPI/Services.getCompanyInformation":
                    return GetCompanyInformation(query["Exchange"], query["Scrip"]);
                case "/FeedAPI/Services.LoadMWatch":
                    return LoadMWatch(query["UserId"], query["TemplateName"]);
                case "/FeedAPI/Services.getUsersetNames":
                    return new Dictionary<string, object> { { "ErrorCode", "0" }, { "data", _json.Serialize(UserSetsOf(query["Exchange"], query["Category"]).Select(u => new Dictionary<string, string> { { "UserSetName", u.Item3 } }).ToList()) } };
                default:
                    return null;
            }
        }

        /// <summary>A new token: hex of "aesKey,aesIV", the key and IV of the Data payloads until ExpiredOn</summary>
        private Dictionary<string, object> GenerateAuthToken(HttpListenerRequest request)
        {
            if (string.IsNullOrEmpty(_apiKey) || request.Headers["APIKey"] != _apiKey)
                return new Dictionary<string, object> { { "ErrorCode", "2001" }, { "Message", "Invalid APIKey" } };
            Token token = new Token { Key = RandomText(32), IV = RandomText(16), ExpiredOn = DateTime.Now.Add(_tokenLife) };
            string hex = BitConverter.ToString(Encoding.UTF8.GetBytes(token.Key + "," + token.IV)).Replace("-", "");
            lock (_tokens)
                _tokens[hex] = token;
            return new Dictionary<string, object> { { "ErrorCode", "0" }, { "Token", hex }, { "ExpiredOn", token.ExpiredOn.ToString("yyyy-MM-ddTHH:mm:ss") } };
        }

        private string RandomText(int length)
        {
            const string letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            byte[] bytes = new byte[length];
            _random.GetBytes(bytes);
            return new string(bytes.Select(b => letters[b % letters.Length]).ToArray());
        }

        /// <summary>{"Data":AES(payload),"ServiceName","ServiceType"} under a Bearer token; the answer goes back AES-encrypted in Data</summary>
        private Dictionary<string, object> ProcessRequest(HttpListenerRequest request)
        {
            string bearer = (request.Headers["Authorization"] ?? "").Replace("Bearer ", "").Trim();
            Token token;
            lock (_tokens)
            {
                if (_tokens.TryGetValue(bearer, out token) && token.ExpiredOn < DateTime.Now)
                    _tokens.Remove(bearer);
                if (token == null || token.ExpiredOn < DateTime.Now)
                    return new Dictionary<string, object> { { "ErrorCode", TokenExpired }, { "Message", "Token is invalid or has expired" } };
            }
            Dictionary<string, object> body = _json.DeserializeObject(new StreamReader(request.InputStream).ReadToEnd()) as Dictionary<string, object>;
            Dictionary<string, object> args = _json.DeserializeObject(_aes.Decrypt((string)body["Data"], token.Key, token.IV, true)) as Dictionary<string, object>;
            Dictionary<string, object> answer;
            switch ((string)body["ServiceName"])
            {
                case "ListMWatches":
                    string user = Convert.ToString(args["UserId"]);
                    List<Dictionary<string, string>> lists = WatchLists.Where(w => w.Item1.Equals(user, StringComparison.OrdinalIgnoreCase)).Select((w, i) => new Dictionary<string, string>
                        { { "Template_Name", w.Item2 }, { "Default_marketWatch", i == 0 ? "1" : "0" }, { "SystemTag", "0" } }).ToList();
                    answer = new Dictionary<string, object> { { "ErrorCode", "0" }, { "data", _json.Serialize(lists) } };
                    break;
                case "LoadMWatch":
                    // "^ExpiryDateWiseMWatch=1" may follow the list name
                    answer = LoadMWatch(Convert.ToString(args["UserId"]), Convert.ToString(args["TemplateName"]).Split('^')[0]);
                    break;
                case "LoadMWatchFromUserset":
                    var set = UserSetsOf(args["Exchange"], args["Category"]).FirstOrDefault(u => u.Item3.Equals(Convert.ToString(args["UsersetName"]), StringComparison.OrdinalIgnoreCase));
                    answer = set == null ? new Dictionary<string, object> { { "ErrorCode", "1" }, { "Message", "No user set " + args["UsersetName"] } }
                        : new Dictionary<string, object> { { "ErrorCode", "0" }, { "data", _json.Serialize(set.Item4.Select(t => new Dictionary<string, string> { { "ticker", t } }).ToList()) } };
                    break;
                case "GetMWatchLimitation":
                    // read by position: user, scrips a watch, watches, charting, derivative chain, live chat
                    string[] limits;
                    if (!WatchLimits.TryGetValue(Convert.ToString(args["UserId"]), out limits))
                        limits = new[] { "-1", "-1", "1", "1", "1" };
                    answer = new Dictionary<string, object> { { "ErrorCode", "0" }, { "data", _json.Serialize(new[] { new Dictionary<string, string> { { "UserId", Convert.ToString(args["UserId"]) },
                        { "ScripLimit", limits[0] }, { "MWatchLimit", limits[1] }, { "AllowedCharting", limits[2] }, { "AllowDerivativeChain", limits[3] }, { "AllowLiveChat", limits[4] } } }) } };
                    break;
                case "SaveAlertEx":
                    answer = SaveAlert(args);
                    break;
                case "LoadAlertsEx":
                    answer = LoadAlerts(Convert.ToString(args["ClientCode"]), Convert.ToString(args["Status"]));
                    break;
                case "LoadIntradayMessages":
                    lock (AdminMessages)
                        answer = new Dictionary<string, object> { { "ErrorCode", "0" }, { "data", _json.Serialize(AdminMessages) } };
                    break;
                case "GetMarginComputation":
                    answer = GetMarginComputation(args);
                    break;
                case "GenerateOTP":
                case "ValidateOTP":
                    answer = Otp((string)body["ServiceName"], Convert.ToString(args["LoginId"]), args.ContainsKey("OTPassword") ? Convert.ToString(args["OTPassword"]) : null);
                    break;
                case "ValidateClientAcceptedTerms":
                    // ErrorCode 0: accepted already
                    lock (AcceptedTerms)
                        answer = AcceptedTerms.ContainsKey(Convert.ToString(args["LoginId"])) ? new Dictionary<string, object> { { "ErrorCode", "0" }, { "Message", "Terms accepted" } }
                            : new Dictionary<string, object> { { "ErrorCode", "1" }, { "Message", "Terms not accepted" } };
                    break;
                case "DownloadReport":
                    answer = DownloadReport(args);
                    break;
                case "UpdateClientAcceptedTerms":
                    lock (AcceptedTerms)
                        AcceptedTerms[Convert.ToString(args["LoginId"])] = Convert.ToString(args["AccountType"]);
                    answer = new Dictionary<string, object> { { "ErrorCode", "0" }, { "Message", "Terms accepted" } };
                    break;
                default:
                    return null;
            }
            // a Report's Data goes back as it is, as WebRequestProcessor reads it; the other services' encrypted
            return new Dictionary<string, object> { { "ErrorCode", "0" }, { "Data", Convert.ToString(body["ServiceType"]) == "Report" ? _json.Serialize(answer) : _aes.Encrypt(_json.Serialize(answer), token.Key, token.IV, true) } };
        }

        /// <summary>
        /// GenerateOTP makes a new six-digit one-time password for the login id; ValidateOTP answers Message SUCCESS for that
        /// password, which is then used up, and refuses any other
        /// </summary>
        private Dictionary<string, object> Otp(string service, string loginId, string otp)
        {
            lock (Otps)
            {
                if (service == "GenerateOTP")
                {
                    byte[] bytes = new byte[4];
                    _random.GetBytes(bytes);
                    Otps[loginId] = (BitConverter.ToUInt32(bytes, 0) % 1000000).ToString("000000");
                    Console.WriteLine("OTP for " + loginId + ": " + Otps[loginId]);
                    return new Dictionary<string, object> { { "ErrorCode", "0" }, { "Message", "OTP sent" } };
                }
                string kept;
                if (!Otps.TryGetValue(loginId, out kept) || kept != otp.Trim())
                    return new Dictionary<string, object> { { "ErrorCode", "1" }, { "Message", "Invalid OTP" } };
                Otps.Remove(loginId);
                return new Dictionary<string, object> { { "ErrorCode", "0" }, { "Message", "SUCCESS" } };
            }
        }

        /// <summary>Keeps the client's alert (replacing its earlier save of the name) under a number of its own</summary>
        private Dictionary<string, object> SaveAlert(Dictionary<string, object> args)
        {
            Dictionary<string, string> alert = args.ToDictionary(a => a.Key, a => Convert.ToString(a.Value));
            lock (_alerts)
            {
                Dictionary<string, string> earlier = _alerts.FirstOrDefault(a => a["ClientCode"].Equals(alert["ClientCode"], StringComparison.OrdinalIgnoreCase) && a["AlertName"] == alert["AlertName"]);
                alert["AlertId"] = earlier != null ? earlier["AlertId"] : (_alerts.Count + 1).ToString();
                if (earlier != null)
                    _alerts.Remove(earlier);
                _alerts.Add(alert);
            }
            return new Dictionary<string, object> { { "ErrorCode", "0" }, { "data", alert["AlertId"] }, { "Message", "Alert " + alert["AlertName"] + " saved" } };
        }

        /// <summary>
        /// The client's alerts of the status asked, each as the alert window reads it by position: number, client, name, ticker,
        /// expression, columns, e-mail, SMS, push and screen notification (True/False), status, and its Message last
        /// </summary>
        private Dictionary<string, object> LoadAlerts(string clientCode, string status)
        {
            Func<string, string> flag = v => (v == "1").ToString();
            List<Dictionary<string, string>> rows;
            lock (_alerts)
                rows = _alerts.Where(a => a["ClientCode"].Equals(clientCode, StringComparison.OrdinalIgnoreCase) && a["Status"] == status).Select(a => new Dictionary<string, string>
                {
                    { "AlertId", a["AlertId"] }, { "ClientCode", a["ClientCode"] }, { "AlertName", a["AlertName"] }, { "Ticker", a["Ticker"] }, { "AlertExpression", a["AlertExpression"] },
                    { "ColumnList", a["ColumnList"] }, { "EmailNotification", flag(a["EmailNotification"]) }, { "SMSNotification", flag(a["SMSNotification"]) },
                    { "PushNotification", flag(a["PushNotification"]) }, { "ApplicationNotification", flag(a["ApplicationNotification"]) }, { "Status", a["Status"] },
                    { "Message", "Alert " + a["AlertName"] + " on " + a["Ticker"] }
                }).ToList();
            return new Dictionary<string, object> { { "ErrorCode", "0" }, { "data", _json.Serialize(rows) } };
        }

        /// <summary>An admin message of now, with none of the order fields</summary>
        public void AddAdminMessage(string title, string message)
        {
            lock (AdminMessages)
                AdminMessages.Insert(0, new Dictionary<string, string> { { "Time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }, { "Title", title }, { "Message", message },
                    { "Exchange", "" }, { "Scrip", "" }, { "Price", "" }, { "Qty", "" }, { "CoverTargetPrice", "" }, { "CoverTriggerPrice", "" }, { "TradingAccountType", "" }, { "Action", "" } });
        }

        /// <summary>
        /// The rows of the report named ReportName that match the request on each column they share (ClientCode, TradingAccount, SegmentAccount,
        /// BasketName...; a blank or ALL value, and the session fields, narrow nothing), as the JSON table "reportTable"
        /// </summary>
        private Dictionary<string, object> DownloadReport(Dictionary<string, object> request)
        {
            string[] session = { "ReportName", "Source", "SessionNo", "RequestedBy" };
            List<Dictionary<string, string>> rows;
            lock (Reports)
            {
                if (!Reports.TryGetValue(Convert.ToString(request.ContainsKey("ReportName") ? request["ReportName"] : ""), out rows))
                    rows = new List<Dictionary<string, string>>();
                rows = rows.Where(r => request.Where(a => !session.Contains(a.Key) && r.ContainsKey(a.Key)).All(a => Convert.ToString(a.Value).Trim() == ""
                    || Convert.ToString(a.Value).Trim().ToUpper() == "ALL" || r[a.Key].Equals(Convert.ToString(a.Value).Trim(), StringComparison.OrdinalIgnoreCase))).ToList();
            }
            return new Dictionary<string, object> { { "ErrorCode", "0" }, { "reportTable", _json.Serialize(rows) } };
        }

        private Dictionary<string, object> LoadMWatch(string user, string name)
        {
            Tuple<string, string, string[]> list = WatchLists.FirstOrDefault(w => w.Item1.Equals(user, StringComparison.OrdinalIgnoreCase) && w.Item2.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (list == null)
                return new Dictionary<string, object> { { "ErrorCode", "1" }, { "Message", "No watch list " + name } };
            var tickers = list.Item3.Select(t => new Dictionary<string, string> { { "exchange", t.Substring(0, t.IndexOf('.')) }, { "ticker", t.Substring(t.IndexOf('.') + 1) } });
            return new Dictionary<string, object> { { "ErrorCode", "0" }, { "TickerList", _json.Serialize(tickers.ToList()) } };
        }

        /// <summary>
        /// Tickers "EXCHANGE.TICKER,...": one row a known scrip, with exchange, ticker, LTP and Close (TradingObject reads
        /// them whatever it asks) and the columns asked, under the names asked ("ltp" is read back as "ltp")
        /// </summary>
        private Dictionary<string, object> GetSpecifiedQuote(string tickers, string columns)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            lock (Market)
            {
                foreach (string name in tickers.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Scrip scrip = Market.Get(name.Trim());
                    if (scrip == null)
                        continue;
                    Dictionary<string, string> row = new Dictionary<string, string> { { "exchange", scrip.Exchange }, { "ticker", scrip.Ticker },
                        { "LTP", scrip.Field("LTP") }, { "Close", scrip.Field("Close") } };
                    foreach (string column in columns.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        row[column.Trim()] = scrip.Field(column);
                    rows.Add(row);
                }
            }
            return new Dictionary<string, object> { { "ErrorCode", "0" }, { "data", _json.Serialize(rows) } };
        }

        /// <summary>The exchange's scrips that rose (Gainer) or fell (Loser) since the close, the largest change first</summary>
        private Dictionary<string, object> LoadTopGainerLoser(string exchange, string noOfRecs, string reportType)
        {
            bool gainers = !"Loser".Equals(reportType, StringComparison.OrdinalIgnoreCase);
            int count;
            if (!int.TryParse(noOfRecs, out count))
                count = int.MaxValue;
            string[] columns = { "LTP", "Close", "Open", "High", "Low", "%Change", "Volume", "TTQ", "52WeekHigh", "52WeekLow",
                "BidQty", "BidPrice", "OfferQty", "OfferPrice", "TotalBuyQty", "TotalSellQty", "LastTradeTime" };
            List<Dictionary<string, string>> rows;
            lock (Market)
            {
                IEnumerable<Scrip> moved = Market.All().Where(s => string.IsNullOrEmpty(exchange) || s.Exchange.Equals(exchange, StringComparison.OrdinalIgnoreCase))
                    .Where(s => gainers ? s.Change > 0 : s.Change < 0);
                rows = (gainers ? moved.OrderByDescending(s => s.Change) : moved.OrderBy(s => s.Change)).Take(count)
                    .Select(s => columns.Aggregate(new Dictionary<string, string> { { "Exchange", s.Exchange }, { "Ticker", s.Ticker } }, (row, c) => { row[c] = s.Field(c); return row; })).ToList();
            }
            return new Dictionary<string, object> { { "ErrorCode", "0" }, { "data", _json.Serialize(rows) } };
        }

        /// <summary>Bars t,o,h,l,c,v of the scrip's ticks, a minute each (a day each for EOD), FromDate..ToDate yyyyMMddHHmmss, the last CountBack</summary>
        private Dictionary<string, object> GetTVChartData(NameValueCollection query, bool daily)
        {
            Func<string, DateTime, DateTime> date = (key, otherwise) =>
            {
                DateTime value;
                string text = query.AllKeys.Where(k => k != null && k.Trim() == key).Select(k => query[k].Trim()).FirstOrDefault();
                return DateTime.TryParseExact(text, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : otherwise;
            };
            int countBack;
            if (!int.TryParse((query.AllKeys.Where(k => k != null && k.Trim() == "CountBack").Select(k => query[k]).FirstOrDefault() ?? "").Trim(), out countBack))
                countBack = int.MaxValue;
            lock (Market)
            {
                Scrip scrip = Market.Get(query["Exchange"] + "." + query["Scrip"]);
                if (scrip == null)
                    return new Dictionary<string, object> { { "ErrorCode", "1" }, { "data", "No data available." } };
                return new Dictionary<string, object> { { "ErrorCode", "0" }, { "data", scrip.Bars(daily, date("FromDate", DateTime.MinValue), date("ToDate", DateTime.MaxValue), countBack) } };
            }
        }

        /// <summary>
        /// The scrip's movement in groups of Duration minutes of the day: its range, first and last price, volume and the
        /// bought and sold quantities of each; with excludeLastGroup the group still running is left out. "data" is the table as text.
        /// </summary>
        private Dictionary<string, object> GetMarketMovementData(string exchange, string scripName, string duration, string excludeLastGroup)
        {
            int minutes;
            if (!int.TryParse(duration, out minutes) || minutes <= 0)
                return new Dictionary<string, object> { { "ErrorCode", "1" }, { "Message", "Invalid Duration" } };
            List<Dictionary<string, string>> groups = new List<Dictionary<string, string>>();
            lock (Market)
            {
                Scrip scrip = Market.Get(exchange + "." + scripName);
                if (scrip == null)
                    return new Dictionary<string, object> { { "ErrorCode", "1" }, { "Message", "No data available." } };
                Func<double, string> price = v => v.ToString("0.00", CultureInfo.InvariantCulture);
                Dictionary<string, string> group = null;
                DateTime groupFrom = DateTime.MinValue;
                for (int i = 0; i < scrip.Prices.Count; i++)
                {
                    DateTime time = scrip.Prices[i].Key;
                    double last = scrip.Prices[i].Value;
                    DateTime from = time.Date.AddMinutes(Math.Floor(time.TimeOfDay.TotalMinutes / minutes) * minutes);
                    if (group == null || from != groupFrom)
                    {
                        groupFrom = from;
                        group = new Dictionary<string, string> { { "FromTime", from.ToString("HH:mm") }, { "ToTime", from.AddMinutes(minutes).ToString("HH:mm") },
                            { "Open", price(last) }, { "High", price(last) }, { "Low", price(last) }, { "Close", price(last) }, { "Volume", "0" }, { "BuyQty", "0" }, { "SellQty", "0" } };
                        groups.Add(group);
                    }
                    group["High"] = price(Math.Max(last, double.Parse(group["High"], CultureInfo.InvariantCulture)));
                    group["Low"] = price(Math.Min(last, double.Parse(group["Low"], CultureInfo.InvariantCulture)));
                    // an up-tick counts as bought, a down-tick as sold, as the quote's totals count them
                    string side = i == 0 || last >= scrip.Prices[i - 1].Value ? "BuyQty" : "SellQty";
                    group[side] = (long.Parse(group[side]) + scrip.Quantities[i]).ToString();
                    group["Volume"] = (long.Parse(group["Volume"]) + scrip.Quantities[i]).ToString();
                    group["Close"] = price(last);
                }
            }
            if ("true".Equals(excludeLastGroup, StringComparison.OrdinalIgnoreCase) && groups.Count > 0)
                groups.RemoveAt(groups.Count - 1);
            return new Dictionary<string, object> { { "ErrorCode", "0" }, { "data", _json.Serialize(groups) } };
        }

        /// <summary>
        /// The ticker plant's chart data of the scrip as text: a header line, then one line a day (chartType D) or a minute:
        /// date, open, high, low, close, traded quantity, number of trades, traded value.
        /// </summary>
        private string ChartData(string exchange, string scripName, bool daily)
        {
            StringBuilder text = new StringBuilder("Date,Open,High,Low,Close,TradedQuantity,NumberOfTrades,TradedValue\n");
            lock (Market)
            {
                Scrip scrip = Market.Get(exchange + "." + scripName);
                if (scrip == null)
                    return "No data available.";
                foreach (IGrouping<DateTime, int> bar in Enumerable.Range(0, scrip.Prices.Count).GroupBy(i => daily ? scrip.Prices[i].Key.Date : scrip.Prices[i].Key.AddSeconds(-scrip.Prices[i].Key.Second)))
                    text.Append(string.Join(",", bar.Key.ToString(daily ? "dd/MM/yyyy" : "dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture), Price(scrip.Prices[bar.First()].Value),
                        Price(bar.Max(i => scrip.Prices[i].Value)), Price(bar.Min(i => scrip.Prices[i].Value)), Price(scrip.Prices[bar.Last()].Value),
                        bar.Sum(i => scrip.Quantities[i]), bar.Count(), Price(bar.Sum(i => scrip.Prices[i].Value * scrip.Quantities[i])))).Append('\n');
            }
            return text.ToString();
        }

        /// <summary>
        /// The history packet of each key ("4.1!TICKER"; keys between '^' or ','), as the ASCII feed's history records:
        /// "source.1!TICKER^time^bid qty^bid^offer qty^offer^total buy qty^total sell qty^LTP^LTQ^TTQ^TTV^last trade time^
        /// %change^ATP^OI^change in OI^day high OI^day low OI^open^high^low^close^upper circuit^lower circuit^52 week high^
        /// 52 week low^ref price^market cap^previous open^previous high^previous low^previous close^today's close" from the
        /// Market's scrip (its ticks are all its history), or for an auction held (source 29 NSE, 31 BSE)
        /// "29.1!TICKER^time^auction number^status^initiator^total buy qty^best buy^total sell qty^best sell^auction price^
        /// auction quantity^settlement^cut-off^notice^floor". A key of no scrip or auction gets no line.
        /// </summary>
        private Dictionary<string, object> GetHistoryPacket(string tickers)
        {
            StringBuilder lines = new StringBuilder();
            string now = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            foreach (string key in tickers.Split(new[] { '^', ',' }, StringSplitOptions.RemoveEmptyEntries).Where(k => k.Contains('!')))
            {
                string source = key.Split('!')[0].Split('.')[0], ticker = key.Substring(key.IndexOf('!') + 1), exchange;
                if (!Sources.TryGetValue(source, out exchange))
                    continue;
                if (source == "29" || source == "31")
                {
                    string[] auction;
                    lock (Auctions)
                        auction = Auctions.FirstOrDefault(a => a[0].Equals(exchange, StringComparison.OrdinalIgnoreCase) && a[1].Equals(ticker, StringComparison.OrdinalIgnoreCase));
                    if (auction != null)
                        lines.Append(string.Join("^", source + ".1!" + ticker, now, auction[2], "Open", "", "", "", "", "", auction[4], auction[3], "", "", "", "")).Append('\n');
                    continue;
                }
                lock (Market)
                {
                    Scrip s = Market.Get(exchange + "." + ticker);
                    if (s == null || s.Prices.Count == 0)
                        continue;
                    lines.Append(string.Join("^", source + ".1!" + ticker, now, s.Field("BidQty"), s.Field("BidPrice"), s.Field("OfferQty"), s.Field("OfferPrice"),
                        s.Field("TotalBuyQty"), s.Field("TotalSellQty"), s.Field("LTP"), s.Field("LTQ"), s.Field("TTQ"), s.Field("Turnover"),
                        s.LastTradeTime.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture), s.Field("%Change"), Price(s.Turnover / s.Volume), "", "", "", "",
                        s.Field("Open"), s.Field("High"), s.Field("Low"), s.Field("Close"), s.Field("UpperCktLimit"), s.Field("LowerCktLimit"), s.Field("52WeekHigh"),
                        s.Field("52WeekLow"), "", "", "", "", "", s.Field("Close"), "")).Append('\n');
                }
            }
            return new Dictionary<string, object> { { "ErrorCode", "0" }, { "data", lines.ToString() } };
        }

        /// <summary>
        /// Put and call volumes of the symbol's options among the Market's scrips ("SYMBOL27JAN1000CE": the symbol, its
        /// expiry's year and month, the strike, CE or PE): a row an expiry month, or the month of EXPIRYDATE (dd-MMM-yyyy)
        /// alone, "Symbol,ExpiryDate,VOLPut,VOLCall,VOLTotal,VOLRatio,OIPut,OICall,OITotal,OIRatio", each row ending in '#'.
        /// The stand-in holds no open interest: its OI figures are 0.
        /// </summary>
        private Dictionary<string, object> GetCallPutRatio(string symbol, string expiryDate)
        {
            DateTime expiry;
            string month = DateTime.TryParseExact(expiryDate, "dd-MMM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out expiry)
                ? expiry.ToString("yyMMM", CultureInfo.InvariantCulture).ToUpperInvariant() : null;
            Regex option = new Regex("^" + Regex.Escape(symbol.ToUpperInvariant()) + @"(\d{2}[A-Z]{3})[\d.]*(CE|PE)$");
            List<string> rows = new List<string>();
            lock (Market)
            {
                foreach (IGrouping<string, Tuple<string, Scrip>> expiryOptions in Market.All().Select(s => Tuple.Create(option.Match(s.Ticker), s)).Where(m => m.Item1.Success)
                    .Select(m => Tuple.Create(m.Item1.Groups[1].Value + "|" + m.Item1.Groups[2].Value, m.Item2)).GroupBy(m => m.Item1.Split('|')[0]).Where(g => month == null || g.Key == month))
                {
                    long puts = expiryOptions.Where(o => o.Item1.EndsWith("PE")).Sum(o => o.Item2.Volume), calls = expiryOptions.Where(o => o.Item1.EndsWith("CE")).Sum(o => o.Item2.Volume);
                    rows.Add(string.Join(",", symbol.ToUpperInvariant(), month == null ? expiryOptions.Key : expiryDate, puts, calls, puts + calls,
                        Price(calls == 0 ? 0 : (double)puts / calls), 0, 0, 0, Price(0)));
                }
            }
            return new Dictionary<string, object> { { "ErrorCode", rows.Count > 0 ? "0" : "1" }, { "data", string.Concat(rows.Select(row => row + "#")) } };
        }

        /// <summary>The scrip's information the stand-in holds, as the one-record list "data" (JSON text): its name and the day's figures</summary>
        private Dictionary<string, object> GetCompanyInformation(string exchange, string scripName)
        {
            lock (Market)
            {
                Scrip s = Market.Get(exchange + "." + scripName);
                if (s == null)
                    return new Dictionary<string, object> { { "ErrorCode", "1" }, { "Message", "No data available." } };
                Dictionary<string, string> information = new Dictionary<string, string> { { "Exchange", s.Exchange }, { "Scrip", s.Ticker } };
                foreach (string field in new[] { "Open", "High", "Low", "Close", "LTP", "TTQ", "Turnover", "52WeekHigh", "52WeekLow", "UpperCktLimit", "LowerCktLimit" })
                    information[field] = s.Field(field);
                return new Dictionary<string, object> { { "ErrorCode", "0" }, { "data", _json.Serialize(new[] { information }) } };
            }
        }

        private static string Price(double value)
        {
            return value.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// CustomMessage "0|text|available|order value|margin|balance after|shortfall": the order's value at its price (the last
        /// price for a market order), all of it for DELIVERY and IntradayMarginRate of it otherwise, against the client's funds.
        /// </summary>
        private Dictionary<string, object> GetMarginComputation(Dictionary<string, object> order)
        {
            double price = Number(order, "Price"), funds;
            if (price <= 0)
                price = Number(order, "TriggerPrice");
            if (price <= 0)
            {
                Scrip scrip = Market.Get(order["Exchange"] + "." + order["Scrip"]);
                lock (Market)
                    price = scrip == null ? 0 : scrip.Ltp;
            }
            double value = Number(order, "Quantity") * price;
            double margin = "DELIVERY".Equals(Convert.ToString(order["DeliveryFlag"]), StringComparison.OrdinalIgnoreCase) ? value : value * IntradayMarginRate;
            Funds.TryGetValue(Convert.ToString(order["ClientCode"]), out funds);
            Func<double, string> text = v => v.ToString("0.00", CultureInfo.InvariantCulture);
            string message = "Current Available Balance :" + text(funds) + "\r\rProjected Margin Requirement for this Order :" + text(margin)
                + "\r\rTentative Post execution the Available Balance Would be :" + text(funds - margin);
            string shortfall = margin > funds ? "Margin shortfall of " + text(margin - funds) : "";
            return new Dictionary<string, object> { { "ErrorCode", "0" },
                { "CustomMessage", string.Join("|", "0", message, text(funds), text(value), text(margin), text(funds - margin), shortfall) } };
        }

        private static double Number(Dictionary<string, object> values, string key)
        {
            double number;
            return values.ContainsKey(key) && double.TryParse(Convert.ToString(values[key]), NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : 0;
        }
    }
}
