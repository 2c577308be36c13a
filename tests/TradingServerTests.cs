using System;
using System.Collections.Concurrent;
using System.Data;
using EltaDor.Stubs.TradingServer;
using EltaDor.TradeAPI.Entity;
using EltaDor.TradeAPI.Manager;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// The trading jobs through TradeManager / TradeReader against the trading server stand-in on a free 127.0.0.1 port.
    /// Above TradeManager, TradeController shows login errors and takes order replies and trade messages only through
    /// the main form (after its report download), which no test has
    /// </summary>
    public class TradingServerTests : IDisposable
    {
        Server _server = new Server(0, new[] { "u1:p1 ClientName=Ravi", "u2:p2" });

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
            string reply = Login("u1", "p1").Next();
            Assert.StartsWith("OnResponse Login LoginMessage=Logged in Successfully$ClientCode=u1$", reply);
            Assert.Contains("$SessionNo=1$", reply);
            Assert.EndsWith("$ClientName=Ravi$", reply);
            Assert.Equal("OnError Login -1 Invalid User ID or Password", Login("u1", "p2").Next());
        }

        [Fact]
        public void Order_IsConfirmed_ModifyAndCancelChangeIt()
        {
            Client u1 = Login("u1", "p1");
            u1.Next();
            u1.Send(TradingType.PlaceOrder, Order("ADDORDER", "B", "101.5"));
            Assert.Equal("OnOrderResponse BrokerTranID=100001^Message=Order 100001 ACCEPTED", u1.Next());
            string confirmation = u1.Next();
            Assert.StartsWith("OnTradeMessageArrived Order MessageType=21^$", confirmation);
            Assert.Contains("$OREOrderID=100001$", confirmation);
            Assert.Contains("$OrderStatus=ACCEPTED$", confirmation);

            u1.Send(TradingType.PlaceOrder, "Action=CONFIRM$OREOrderId=100001$Quantity=20$Price=102$");
            Assert.Equal("OnOrderResponse BrokerTranID=100001^Message=Order 100001 ACCEPTED", u1.Next());
            confirmation = u1.Next();
            Assert.Contains("$Quantity=20$", confirmation);
            Assert.Contains("$Price=102.00$", confirmation);
            Assert.Contains("$BuySellIndicator=B$", confirmation);

            u1.Send(TradingType.PlaceOrder, "Action=DELETE$OREOrderId=100001$");
            Assert.Equal("OnOrderResponse BrokerTranID=100001^Message=Order 100001 CANCELLED", u1.Next());
            Assert.Contains("$OrderStatus=CANCELLED$", u1.Next());
            u1.Send(TradingType.PlaceOrder, "Action=DELETE$OREOrderId=100001$");
            Assert.Equal("OnError Order -1 O| Order 100001 is CANCELLED", u1.Next());
        }

        [Fact]
        public void CrossingOrder_Trades_AndReachesTradesAndNetPosition()
        {
            Client u1 = Login("u1", "p1"), u2 = Login("u2", "p2");
            u1.Next();
            u2.Next();
            u1.Send(TradingType.PlaceOrder, Order("ADDORDER", "B", "101.5"));
            u1.Next();
            u1.Next();
            u2.Send(TradingType.PlaceOrder, Order("ADDORDER", "S", "100").Replace("Quantity=10", "Quantity=4"));
            Assert.Equal("OnOrderResponse BrokerTranID=100002^Message=Order 100002 TRADED", u2.Next());
            u2.Next();
            Assert.Contains("$Price=101.50$", u2.Next());
            string trade = u1.Next();
            Assert.StartsWith("OnTradeMessageArrived Trade MessageType=26^$", trade);
            Assert.Contains("$OrderStatus=PARTIALTRADED$", trade);
            Assert.Contains("$ExchangeTradeID=500001$", trade);
            Assert.Contains("$Quantity=4$", trade);
            Assert.Contains("$Price=101.50$", trade);
            Assert.Contains("$M2MBuyQty=4$", trade);
            Assert.Contains("$M2MBuyPrice=101.50$", trade);

            DataTable trades = u1.Report("Trade");
            Assert.Equal("500001 4 101.50", trades.Rows[0]["ExchangeTradeID"] + " " + trades.Rows[0]["Quantity"] + " " + trades.Rows[0]["Price"]);
            DataTable position = u1.Report("NetPosition");
            Assert.Equal("4 101.50 4 B", position.Rows[0]["BuyQty"] + " " + position.Rows[0]["BuyAvg"] + " " + position.Rows[0]["NetQty"] + " " + position.Rows[0]["OpenPosition"]);
        }

        static string Order(string action, string side, string price)
        {
            return "Action=" + action + "$Scrip=500325$Quantity=10$Price=" + price + "$BuySellIndicator=" + side + "$ClientCode=C1$Exchange=BSE$Market=0$";
        }

        Client Login(string user, string password)
        {
            Client client = new Client();
            client.Manager = new TradeManager(null, "Exec") { UserId = user, Password = password, Server = "127.0.0.1", ServerPort = _server.Port.ToString(),
                Encryption = EncryptionType.DES, IsCompressionRequired = true, TradeResponse = client };
            client.Send(TradingType.Login, "UserID=" + user + "$Password=" + password + "$NewPassword=$Source=6$Action=LOGIN$IPAddress=LocalIP$ExecutionClassName=Exec$VERSIONNO=1$");
            return client;
        }

        class Request : ITradingObject
        {
            public string Body;
            public TradingType Type;
            public string GetRequestString() { return Body; }
            public string GetRequestParameters() { return Body; }
            public void SetResponseString(string responseString) { }
            public TradingType MessageType { get { return Type; } }
        }

        /// <summary>One terminal's TradeManager and what it hands to the trading control</summary>
        class Client : ITradeManager
        {
            public TradeManager Manager;
            BlockingCollection<string> _calls = new BlockingCollection<string>();
            BlockingCollection<DataTable> _tables = new BlockingCollection<DataTable>();

            public void Send(TradingType type, string body)
            {
                Manager.DoTradingRequest(new Request { Type = type, Body = body });
            }

            public string Next()
            {
                string call;
                Assert.True(_calls.TryTake(out call, 5000), "no call from TradeManager");
                return call;
            }

            public DataTable Report(string name)
            {
                DataTable table;
                Send(TradingType.ReportRequest, "Action=REPORT$ReportName=" + name + "$DataFormat=2$ClientCode=ALL$");
                Assert.True(_tables.TryTake(out table, 5000), "no report from TradeManager");
                Assert.Equal(name, table.TableName);
                return table;
            }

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
