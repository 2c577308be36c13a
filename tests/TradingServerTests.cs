/*
 * Runs trading jobs end to end against a Server started on a free loopback port for each test.
 * Each Client holds its own TradeManager and queues the manager's callbacks. Login sends a
 * DealerClass, Order builds a TradingObject, and Client.Report sends a ReportClass and waits for
 * the table. The tests read the order ids (from 100001), the trade id (500001) and the session
 * numbers counting up from the server's fresh start.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Stubs.TradingServer;
using EltaDor.TradeAPI.Entity;
using EltaDor.TradeAPI.Manager;
using EltaDor.Utility;
using Xunit;
using static EltaDor.Utility.Enums;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.Tests
{
    /// <summary>
    /// The trading jobs against the trading server stand-in on a free 127.0.0.1 port: requests built by DealerClass,
    /// TradingObject and ReportClass go through TradeManager / TradeReader. Replies are taken at TradeManager's
    /// ITradeManager: above it, TradeController shows login errors and takes order replies and trade messages only
    /// through the main form (after its report download), which no test has
    /// </summary>
    public class TradingServerTests : IDisposable
    {
        /// <summary>
        /// Port 0 asks for a free port; each entry is "user:password", optionally followed by
        /// fields added to that user's login reply.
        /// </summary>
        Server _server = new Server(0, new[] { "u1:p1 ClientName=Ravi", "u2:p2" });

        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own server and the
        /// numbering starts again.
        /// </summary>
        public TradingServerTests()
        {
            _server.Start();
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        [Fact]
        public void Login_GoodPasswordGetsDealerDetails_WrongPasswordAnError()
        {
            // Next takes the first queued callback; a good password yields the login reply with
            // the dealer fields and session number 1.
            string reply = Login("u1", "p1").Next();
            Assert.StartsWith("OnResponse Login LoginMessage=Logged in Successfully$ClientCode=u1$", reply);
            Assert.Contains("$SessionNo=1$", reply);
            Assert.EndsWith("$ClientName=Ravi$", reply);
            // The same user with a wrong password gets OnError under the Login identifier with
            // error id -1.
            Assert.Equal("OnError Login -1 Invalid User ID or Password", Login("u1", "p2").Next());
        }

        [Fact]
        public void Order_IsConfirmed_ModifyAndCancelChangeIt()
        {
            Client u1 = Login("u1", "p1");
            u1.Next();
            u1.Send(Order(Action.ADDORDER, BuyOrSellType.BUY, "10", "101.5"));
            // An added order first gets OnOrderResponse with its id, then a trade message
            // confirming it.
            Assert.Equal("OnOrderResponse BrokerTranID=100001^Message=Order 100001 ACCEPTED", u1.Next());
            string confirmation = u1.Next();
            Assert.StartsWith("OnTradeMessageArrived Order MessageType=21^$", confirmation);
            Assert.Contains("$OREOrderID=100001$", confirmation);
            Assert.Contains("$OrderStatus=ACCEPTED$", confirmation);

            // CONFIRM with order id 100001 modifies that order: the confirmation shows quantity 20
            // and price 102 written as 102.00.
            u1.Send(Order(Action.CONFIRM, BuyOrSellType.BUY, "20", "102", "100001"));
            Assert.Equal("OnOrderResponse BrokerTranID=100001^Message=Order 100001 ACCEPTED", u1.Next());
            confirmation = u1.Next();
            Assert.Contains("$Quantity=20$", confirmation);
            Assert.Contains("$Price=102.00$", confirmation);

            u1.Send(Order(Action.DELETE, BuyOrSellType.BUY, "20", "102", "100001"));
            Assert.Equal("OnOrderResponse BrokerTranID=100001^Message=Order 100001 CANCELLED", u1.Next());
            Assert.Contains("$OrderStatus=CANCELLED$", u1.Next());
            // Cancelling an order that is already cancelled is refused with error id -1 and the
            // order's status.
            u1.Send(Order(Action.DELETE, BuyOrSellType.BUY, "20", "102", "100001"));
            Assert.Equal("OnError Order -1 O| Order 100001 is CANCELLED", u1.Next());
        }

        [Fact]
        public void CrossingOrder_Trades_AndReachesTradesAndNetPosition()
        {
            Client u1 = Login("u1", "p1"), u2 = Login("u2", "p2");
            u1.Next();
            u2.Next();
            u1.Send(Order(Action.ADDORDER, BuyOrSellType.BUY, "10", "101.5"));
            u1.Next();
            u1.Next();
            // u2's sell of 4 at 100 meets u1's buy of 10 at 101.5. It trades at the resting buy
            // price, 101.50, and its reply says TRADED.
            u2.Send(Order(Action.ADDORDER, BuyOrSellType.SELL, "4", "100"));
            Assert.Equal("OnOrderResponse BrokerTranID=100002^Message=Order 100002 TRADED", u2.Next());
            u2.Next();
            Assert.Contains("$Price=101.50$", u2.Next());
            // u1 gets the trade: 4 of its 10 are filled, so the order is PARTIALTRADED, with
            // M2MBuyQty 4.
            string trade = u1.Next();
            Assert.StartsWith("OnTradeMessageArrived Trade MessageType=26^$", trade);
            Assert.Contains("$OrderStatus=PARTIALTRADED$", trade);
            Assert.Contains("$ExchangeTradeID=500001$", trade);
            Assert.Contains("$Quantity=4$", trade);
            Assert.Contains("$Price=101.50$", trade);
            Assert.Contains("$M2MBuyQty=4$", trade);
            Assert.Contains("$M2MBuyPrice=101.50$", trade);

            // The trade report holds that trade, with id 500001, quantity 4 and price 101.50.
            DataTable trades = u1.Report("Trade");
            Assert.Equal("500001 4 101.50", trades.Rows[0]["ExchangeTradeID"] + " " + trades.Rows[0]["Quantity"] + " " + trades.Rows[0]["Price"]);
            DataTable position = u1.Report("NetPosition");
            // NetQty is 4, the bought 4 less nothing sold, and OpenPosition is B.
            Assert.Equal("4 101.50 4 B", position.Rows[0]["BuyQty"] + " " + position.Rows[0]["BuyAvg"] + " " + position.Rows[0]["NetQty"] + " " + position.Rows[0]["OpenPosition"]);
        }

        /// <summary>An order of client C1 for BSE 500325 as an order window fills it in; orderId names the order to modify or cancel</summary>
        static TradingObject Order(Action action, BuyOrSellType side, string quantity, string price, string orderId = " ")
        {
            // Each call sets up the database settings and order columns, and replaces
            // EltaDorApplication.DealerInfo with a new DealerClass, before the order is built.
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            FrameworkTests.DefineOrderColumns();
            EltaDorApplication.DealerInfo = new DealerClass();
            TradingObject order = new TradingObject(CommandContextSender.MENU, action, side, TradeOrderType.OtherOrder, null);
            order.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_EXCHANGE, "BSE");
            order.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_SCRIP, "500325");
            order.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_CLIENTCODE, "C1");
            order.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_TOTALQTY, quantity);
            order.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_PRICE, price);
            // New orders pass the default single space; modify and cancel pass the id of the order
            // they change.
            order.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_OREORDERID, orderId);
            order.MessageType = TradingType.PlaceOrder;
            return order;
        }

        Client Login(string user, string password)
        {
            Client client = new Client();
            client.Manager = new TradeManager(null, "Exec") { UserId = user, Password = password, Server = "127.0.0.1", ServerPort = _server.Port.ToString(),
                Encryption = EncryptionType.DES, IsCompressionRequired = true, TradeResponse = client };
            // The login request goes out through the same TradeManager that later carries this
            // client's orders; its reply comes back through the client's callbacks.
            client.Send(new DealerClass { UserID = user, Password = password, Action = "LOGIN", Source = "6", IPAddress = "LocalIP", MessageType = TradingType.Login });
            return client;
        }

        /// <summary>One terminal's TradeManager and what it hands to the trading control</summary>
        class Client : ITradeManager
        {
            public TradeManager Manager;
            BlockingCollection<string> _calls = new BlockingCollection<string>();
            BlockingCollection<DataTable> _tables = new BlockingCollection<DataTable>();

            /// <summary>
            /// DoTradingRequest sends the request; any reply reaches the queues later through the
            /// callbacks below.
            /// </summary>
            public void Send(ITradingObject request)
            {
                Manager.DoTradingRequest(request);
            }

            public string Next()
            {
                string call;
                Assert.True(_calls.TryTake(out call, 5000), "no call from TradeManager");
                return call;
            }

            /// <summary>
            /// Report data is queued apart from the other calls, so a report can be fetched without
            /// consuming the order and trade messages still waiting in _calls.
            /// </summary>
            public DataTable Report(string name)
            {
                DataTable table;
                Send(new ReportClass { ReportName = name });
                Assert.True(_tables.TryTake(out table, 5000), "no report from TradeManager");
                Assert.Equal(name, table.TableName);
                return table;
            }

            /// <summary>
            /// Unlike Recorder in TradeApiTests, the transaction id is left out, so expected error
            /// strings hold only the identifier, error id and message.
            /// </summary>
            public void OnError(ErrorMessage e) { _calls.Add("OnError " + e.MsgIdentifier + " " + e.ErrorMsgId + " " + e.ErrMessage); }
            public void OnResponse(string response, MessageIdentifier id) { _calls.Add("OnResponse " + id + " " + response); }
            public void OnDTSResponse(object data, MessageIdentifier id) { _tables.Add(((DataSet)data).Tables[0]); }
            public void OnOrderResponse(string response, ITradingObject tradingObject) { _calls.Add("OnOrderResponse " + response); }
            public void OnTradeMessageArrived(string response, MessageType messageType) { _calls.Add("OnTradeMessageArrived " + messageType + " " + response); }
            public void OnLiveChatMessageArrived(string response) { }
            public void OnException(Exception exception) { }
            public void DisconnectMSG() { }
            public void Exception(Exception exception) { }
            public void TradeStatusMessage(string message) { }
            public void SetBroadcastMessage(string message) { }
            public void SetBroadcastandPopUPMessage(string message) { _calls.Add("SetBroadcastandPopUPMessage " + message); }
            public bool GetProxyData() { return false; }
            public bool IsExplicitLogout() { return true; }
            public bool ValidateOTP(string clientCode) { return true; }
            public bool ValidateTermsAndCondition(string clientCode, string sessionNo) { return true; }
            public bool ChangePassword(string clientCode) { return true; }
            public bool TradePassword() { return true; }
            public void OnRMSResponse(string p, ITradingObject tradeObj) { }
            public void OnRMSMessageArrived(string response, MessageType messageType) { }
        }
    }
}
