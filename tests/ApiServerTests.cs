/*
 * Starts an ApiServer on a free loopback port with a seeded market and watch lists, then points
 * the terminal at it with the same GetServerInfo answer its startup uses. The tests then check
 * tokens, quotes, top gainers and watch lists against that server. xUnit builds ApiServerFixture
 * once for the class and hands the same instance to each test, so the server, its ports and the
 * static ConfigurationService values it writes carry from one test to the next. A test that relies
 * on AuthToken, APITokenTime or market prices sets or reads them itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Stubs.ApiServer;
using EltaDor.Utility;
using Newtonsoft.Json;
using Xunit;
using static EltaDor.Utility.Enums;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.Tests
{
    /// <summary>
    /// The API server stand-in on a free 127.0.0.1 port, with the terminal pointed at it by AppStart's load-balancer step
    /// (GetServerInfo through WebRequestProcessor into ConfigurationService.SetLoadBalancingSettings), and a dealer U1
    /// </summary>
    public class ApiServerFixture : IDisposable
    {
        public readonly ApiServer Server;
        /// <summary>
        /// These ports are only reserved by FreePort and released again; this file never listens on
        /// them, so they act as three distinct values that the server hands out and the settings
        /// are checked against.
        /// </summary>
        public readonly string TradingPort = FreePort(), FeedPort = FreePort(), ServicePort = FreePort();

        public ApiServerFixture()
        {
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            int port = int.Parse(FreePort());
            // ITC is listed on both exchanges, so the NSE-only top-gainer query has a BSE scrip to
            // leave out.
            Server = new ApiServer(port, new Market(11, new[] { "NSE.RELIANCE", "NSE.TCS", "NSE.INFY", "NSE.SBIN", "NSE.ITC", "BSE.ITC" }, null),
                ConfigurationService.AuthTokenAPIKey, TimeSpan.FromMinutes(15));
            Server.Servers["TradingServer"] = "127.0.0.1:" + TradingPort;
            Server.Servers["FeedServer"] = "127.0.0.1:" + FeedPort;
            Server.Servers["TradingService"] = "127.0.0.1:" + ServicePort;
            // Each entry is user|list|comma-separated scrips; U2's list is there so the listing
            // test can show that only dealer U1's lists come back.
            Server.AddWatchLists(new[] { "U1|Main|NSE.RELIANCE,NSE.TCS", "U1|Banks|NSE.SBIN", "U2|Other|NSE.ITC" });
            Server.Start();
            DealerClass dealer = new DealerClass();
            // The response string sets ClientCode U1 and SessionNo 7, and WatchListRequest later
            // sends both of these.
            dealer.SetResponseString("ClientCode=U1$SessionNo=7$");
            EltaDorApplication.DealerInfo = dealer;

            // a program starting holds no token, none of an earlier server
            ConfigurationService.APITokenTime = DateTime.MinValue;
            // AppStart's load-balancer step
            string url = "http://127.0.0.1:" + port + "/ContainerAPI/Services.GetServerInfo?Instance=1&ApplicationType=2";
            // The answer is a flat string dictionary; its server settings are applied only when
            // ErrorCode is "0", and otherwise the configured servers stay.
            Dictionary<string, string> answer = JsonConvert.DeserializeObject<Dictionary<string, string>>(new WebRequestProcessor(url).GetResponse());
            if (answer["ErrorCode"].Equals("0"))
                ConfigurationService.SetLoadBalancingSettings(answer);
        }

        static string FreePort()
        {
            // Binding port 0 lets the OS pick an unused port, which is read back before the
            // listener is stopped.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    /// <summary>
    /// Tokens, quotes, top gainers, server watch lists and the load balancer through WebRequestProcessor and the code that uses it
    /// </summary>
    public class ApiServerTests : IClassFixture<ApiServerFixture>
    {
        readonly ApiServerFixture _fixture;

        public ApiServerTests(ApiServerFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>As the market watch code asks: the dealer's lists, or one list by name</summary>
        WebRequestProcessor WatchListRequest(string serviceName, string templateName)
        {
            // The body carries the dealer's ClientCode, Source and SessionNo; TemplateName is
            // added only when one list is wanted, so ListMWatches is sent without it.
            Dictionary<string, string> request = new Dictionary<string, string> { { "UserId", EltaDorApplication.DealerInfo.ClientCode },
                { "Source", EltaDorApplication.DealerInfo.Source }, { "SessionNo", EltaDorApplication.DealerInfo.SessionNo } };
            if (templateName != null)
                request.Add("TemplateName", templateName);
            return new WebRequestProcessor("/FeedAPI/Services.ProcessRequest", "POST", JsonConvert.SerializeObject(request), serviceName, "Mwatch");
        }

        [Fact]
        public void LoadBalancerAnswerReplacesTheConfiguredServers()
        {
            // The expected values are the ports the fixture put into Server.Servers; APIServer is
            // read from the server's own dictionary because the fixture never sets it.
            ConfigurationService.SetServerSettings();
            Assert.Equal("127.0.0.1", ConfigurationService.TradingServerIPAddress);
            Assert.Equal(_fixture.TradingPort, ConfigurationService.TradingServerPortNumber);
            Assert.Equal(_fixture.FeedPort, ConfigurationService.ServerPortNumber);
            Assert.Equal(_fixture.Server.Servers["APIServer"], ConfigurationService.GetAPIServerDetail());
            Assert.Equal("http://127.0.0.1:" + _fixture.ServicePort, ConfigurationService.RMSRequestIPPort);
        }

        [Fact]
        public void TokenIsFetched_AndFetchedAgainWhenTheServerAnswers2006()
        {
            // An empty token with a current APITokenTime must still lead to a token being fetched,
            // so AuthToken is non-empty afterwards.
            ConfigurationService.AuthToken = string.Empty;
            ConfigurationService.APITokenTime = DateTime.Now;
            Assert.NotNull(WatchListRequest("ListMWatches", null).FetchedData);
            Assert.NotEmpty(ConfigurationService.AuthToken);

            // a token the server does not know, though the terminal holds it unexpired
            ConfigurationService.AuthToken = "5858";
            // The unknown token makes this request return null, but it also replaces the token, so
            // the next request succeeds.
            Assert.Null(WatchListRequest("ListMWatches", null).FetchedData);
            Assert.NotEqual("5858", ConfigurationService.AuthToken);
            Assert.NotNull(WatchListRequest("ListMWatches", null).FetchedData);
        }

        [Fact]
        public void QuoteRequestReturnsTheCurrentPrice()
        {
            FrameworkTests.DefineOrderColumns();
            // GetQuoteDetails is non-public, so it is reached by reflection and given the
            // exchange, the symbol and the field name.
            MethodInfo getQuoteDetails = typeof(TradingObject).GetMethod("GetQuoteDetails", BindingFlags.NonPublic | BindingFlags.Instance);
            TradingObject order = new TradingObject(CommandContextSender.MENU, Action.ADDORDER, BuyOrSellType.BUY, TradeOrderType.OtherOrder, null);
            Scrip tcs = _fixture.Server.Market.Get("NSE.TCS");
            // The quote is checked before and after Market.Step, so an answer that does not follow
            // the new price fails on the second pass.
            for (int step = 0; step < 2; step++)
            {
                // The format is exchange|symbol|LTP|Close| with two decimals in invariant culture;
                // for example, LTP 3500 and Close 3480.5 give "NSE|TCS|3500.00|3480.50|".
                Assert.Equal("NSE|TCS|" + tcs.Ltp.ToString("0.00", CultureInfo.InvariantCulture) + "|" + tcs.Close.ToString("0.00", CultureInfo.InvariantCulture) + "|",
                    getQuoteDetails.Invoke(order, new object[] { "NSE", "TCS", "ltp" }));
                _fixture.Server.Market.Step();
            }
        }

        [Fact]
        public void TopGainersComeLargestChangeFirst()
        {
            string response = new WebRequestProcessor(ConfigurationService.GetAPIServerDetail()
                + "/FeedAPI/Services.LoadTopGainerLoser?Exchange=NSE&InstrumentType=Cash&OptionType=&NoOfRecs=10&ReportType=Gainer").GetResponse();
            // The response's "data" value is itself a JSON string, so it is deserialized a second
            // time into a table.
            DataTable gainers = JsonConvert.DeserializeObject<DataTable>(JsonConvert.DeserializeObject<Dictionary<string, string>>(response)["data"]);
            // the change as TopGainersAndLosersForm works it out
            List<float> changes = gainers.Rows.Cast<DataRow>().Select(r => (float.Parse(r["LTP"].ToString()) - float.Parse(r["Close"].ToString())) / float.Parse(r["Close"].ToString())).ToList();
            // Only NSE scrips above their close count, so BSE.ITC and losers are excluded even
            // though NoOfRecs=10 exceeds the five NSE scrips.
            Assert.Equal(_fixture.Server.Market.All().Count(s => s.Exchange == "NSE" && s.Ltp > s.Close), changes.Count);
            // With more than one row, the ordering check below is not trivially true.
            Assert.True(changes.Count > 1);
            Assert.Equal(changes.OrderByDescending(c => c), changes);
            Assert.True(changes.Last() > 0);
        }

        [Fact]
        public void ServerWatchListsAreListed_AndOneLoadsItsScrips()
        {
            List<Dictionary<string, string>> lists = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(WatchListRequest("ListMWatches", null).FetchedData["data"].ToString());
            // Only U1's two lists come back, in the order they were added, and the first one is
            // marked as the default.
            Assert.Equal(new[] { "Main", "Banks" }, lists.Select(l => l["Template_Name"]));
            Assert.Equal(new[] { "1", "0" }, lists.Select(l => l["Default_marketWatch"]));

            // The list name is sent with a ^-separated option after it, and the test still expects
            // the Main list's scrips back.
            Dictionary<string, object> loaded = WatchListRequest("LoadMWatch", "Main^ExpiryDateWiseMWatch=1").FetchedData;
            Assert.Equal("0", loaded["ErrorCode"].ToString());
            // TickerList is a JSON string of exchange and ticker pairs, joined back into the
            // EXCHANGE.TICKER form the fixture registered.
            Assert.Equal(new[] { "NSE.RELIANCE", "NSE.TCS" }, JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(loaded["TickerList"].ToString()).Select(t => t["exchange"] + "." + t["ticker"]));
        }
    }
}
