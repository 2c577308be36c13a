using System;
using System.Data;
using System.Reflection;
using System.Runtime.Remoting;
using System.Threading;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.Stubs.TradingServer;
using EltaDor.TradeAPI.Manager;
using EltaDor.UI.Forms.Orders;
using EltaDor.Utility;
using Xunit;
using static EltaDor.Utility.Enums;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.Tests
{
    /// <summary>
    /// Orders as the order window sends them (DataEntryView.SubmitOrder → TradeController.PlaceOrder →
    /// ApplicationController → TradeManager) to the trading server stand-in, and its confirmations and
    /// trades as TradeController writes them to the OrdersBook, Trade and NetPosition tables that the
    /// order book, trade book and net position windows show. The main window is a recording stand-in.
    /// </summary>
    public class OrderBookTests : IDisposable
    {
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);
        static readonly TradeController Controller;
        static readonly ReportDataCache Cache;
        readonly Server _server = new Server(0, new[] { "DEALER1:pw ClientType=D TradingAccountExchangeList=BSE#EQUITY|MARGIN,MAR ExchangeTermsList=BSE^DAY~IOC" });
        readonly FeedServerTests.MainFormRecorder MainForm = new FeedServerTests.MainFormRecorder();

        static OrderBookTests()
        {
            // The recorder's outer class sets up the feed tests' controllers when first touched: done here, before ours.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FeedServerTests).TypeHandle);
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            FrameworkTests.DefineOrderColumns();
            FeedServerTests.Use(Controller = FeedServerTests.NewController());
            Cache = new ReportDataCache();
        }

        public OrderBookTests()
        {
            using (DatabaseHelper db = new DatabaseHelper())
                foreach (string table in new[] { "OrdersBook", "OrderHistory", "Trade", "NetPosition" })
                    db.ExecuteNonQuery("DELETE FROM " + table + " WHERE ClientCode IN ('C1', 'C2')");
            LogIn(_server, (IMainController)MainForm.GetTransparentProxy(), Controller, Cache, "DEALER1");
        }

        public void Dispose()
        {
            LogOff(_server);
        }

        /// <summary>
        /// The trading login as the user gives it in the login window (LogOnForm, its reports left at a full
        /// download) to the stand-in, with the main window and the books given; done once the report download
        /// the login starts has completed.
        /// </summary>
        internal static void LogIn(Server server, IMainController mainForm, TradeController controller, ReportDataCache cache, string user, string password = "pw")
        {
            Start(server, mainForm, controller, cache);
            Assert.Equal(DialogResult.OK, LoginTests.Wait(LoginTests.LogOn(user, password)));
            FeedServerTests.MainFormRecorder recorder = (FeedServerTests.MainFormRecorder)RemotingServices.GetRealProxy(mainForm);
            Assert.True(recorder.Called("SetBroadcastMessage(Report DownLoad Completed ...)"), "report download");
            // what the test waits for comes after the login's download
            string call;
            while (recorder.Calls.TryDequeue(out call)) { }
        }

        /// <summary>
        /// Starts the stand-in, with the config's trading server port at the stand-in's, and the services as
        /// EltaDorApplication.InitialiseServices creates them, with the main window and the books given.
        /// </summary>
        internal static void Start(Server server, IMainController mainForm, TradeController controller, ReportDataCache cache)
        {
            server.Start();
            ConfigurationService.SetServerSettings();
            typeof(ConfigurationService).GetField("_tradingServerPortNumber", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, server.Port.ToString());
            EltaDorApplication.MainFormController = mainForm;
            EltaDorApplication.ProxyCredientials = new ProxyCredentials();
            EltaDorApplication.DealerInfo = new DealerClass();
            EltaDorApplication.ApplicationController = new ApplicationController();
            EltaDorApplication.TradeManager = new TradeManager(EltaDorApplication.ProxyCredientials, EltaDorApplication.DealerInfo.ExecutionClass) { TradeResponse = EltaDorApplication.ApplicationController };
            FeedServerTests.Use(controller);
            EltaDorApplication.ReportDataCache = cache;
            if (EltaDorApplication.DataFeed != null)
                EltaDorApplication.DataFeed.disconnect();
            EltaDorApplication.DataFeed = new FeedReceiver(EltaDorApplication.ProxyCredientials);
        }

        /// <summary>
        /// Logs off as the main window's LogOut does and stops the stand-in. The trade reader reports the closed
        /// connection a second later: by then the next login must not have begun, or that one is reconnected.
        /// </summary>
        internal static void LogOff(Server server)
        {
            EltaDorApplication.LogoutFromTradingServer();
            EltaDorApplication.DealerInfo.Reset();
            server.Dispose();
            Thread.Sleep(1500);
        }

        [Fact]
        public void PlacedOrderIsConfirmedIntoTheOrdersBook()
        {
            Assert.True(Submit(BuyOrSellType.BUY, "C1", "10", "101.5"));
            Assert.True(MainForm.Called("SetBroadcastMessage(O|Add Order request submitted. )"));
            DataRow order = Order("100001", "ACCEPTED");
            Assert.Equal("C1 BSE 500325 B 10 101.50", order["ClientCode"] + " " + order["Exchange"] + " " + order["Scrip"] + " " + order["BS"] + " " + order["Quantity"] + " " + Price(order["Price"]));
        }

        [Fact]
        public void CrossingOrderTradesIntoTheTradeBookAndNetPosition()
        {
            Submit(BuyOrSellType.BUY, "C1", "10", "101.5");
            Order("100001", "ACCEPTED");
            Submit(BuyOrSellType.SELL, "C2", "4", "100");

            DataRow trade = Row("TradeDetails", "ClientCode = 'C1'");
            Assert.Equal("500001 4 101.50 B", trade["TradeId"] + " " + trade["Quantity"] + " " + Price(trade["Price"]) + " " + trade["BS"]);
            DataRow position = Row("NetPositionQuery", "ClientCode = 'C1' AND NetPositionType = 'Settlement'");
            Assert.Equal("4 101.50 4", position["Buy Qty"] + " " + Price(position["Buy Avg"]) + " " + position["Net Qty"]);
            DataRow order = Order("100001", "ACCEPTED");
            Assert.Equal("4 6", order["TotalExecutedQuantity"] + " " + order["PendingQuantity"]);
            Order("100002", "TRADED");
        }

        [Fact]
        public void OrderBookModifiesAndCancelsAPlacedOrder()
        {
            // The scrip master and dealer-client map rows the contract and client downloads would bring.
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM BSEScripMaster WHERE Token = 500325");
                db.ExecuteNonQuery("INSERT INTO BSEScripMaster (Token, ShortName, Series, CompanyName, Scrip) VALUES (500325, 'RELIANCE', 'A', 'RELIANCE INDUSTRIES LTD', '500325')");
                db.ExecuteNonQuery("DELETE FROM DealerClientMap WHERE ClientID = 'C1'");
                db.ExecuteNonQuery("INSERT INTO DealerClientMap (ClientID, ClientName, ClientType, TAList) VALUES ('C1', 'CLIENT ONE', 'CLI', 'BSE#MARGIN,MAR')");
            }
            Submit(BuyOrSellType.BUY, "C1", "10", "101.5");

            // The order book's modification window: a DataEntryView over the TradingObjects built from the selected rows.
            TradingObject[] orders = { new TradingObject(CommandContextSender.MODIFYORDER, Action.CONFIRM, BuyOrSellType.BUY, TradeOrderType.EQUITYORDER, Order("100001", "ACCEPTED")) };
            DataEntryView view = new DataEntryView(new Form(), Action.Modify, BuyOrSellType.BUY, TradeOrderType.EQUITYORDER, orders, 0, new object[] { "102", "" });
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_TOTALQTY, "6");
            Assert.Equal("", view.OrderTradingObject.RunRules());
            view.SubmitAllOrder();
            DataRow order = Row("OrdersBookQuery", "BrokerTranID = '100001' AND Status = 'ACCEPTED' AND Quantity = 6");
            Assert.Equal("6 102.00", order["PendingQuantity"] + " " + Price(order["Price"]));

            // Cancel from the order book, as OrdersBookForm.CancelOrders sends it.
            Assert.Equal("Success", Controller.PlaceOrder(new TradingObject(CommandContextSender.ORDERBOOK, Action.DELETE, BuyOrSellType.BUY, TradeOrderType.EQUITYORDER, order), null));
            Assert.True(MainForm.Called("SetBroadcastMessage(O|Cancel Order request submitted. )"));
            Assert.Equal("0", Order("100001", "CANCELLED")["PendingQuantity"].ToString());
        }

        // Before any profile is saved the order book shows the columns of its report
        [Fact]
        public void OrdersBookShowsTheColumnsOfItsReportBeforeAProfileIsSaved()
        {
            Submit(BuyOrSellType.BUY, "C1", "10", "101.5");
            Order("100001", "ACCEPTED");
            MarketTests.MapContextMenus();
            // the book's modify and cancel keys, which the main window loads from the menu XML and the book's menu shows
            string[] keys = { "mnuModify", "mnuCancel", "mnuCancelAll" };
            Shortcut[] shortcuts = { Shortcut.ShiftF2, Shortcut.ShiftF1, Shortcut.ShiftF3 };
            for (int i = 0; i < keys.Length; i++)
                ConfigurationService.htShortcutKeys[keys[i]] = shortcuts[i];
            // as the Orders Book menu item opens it
            OrdersBookForm book = new OrdersBookForm();
            book.OBCount += 1;
            try
            {
                book.Show();
                Assert.Equal("BSE 500325 B 10 101.5 ACCEPTED", MarketTests.Row(book, "grdOrderDetails", "ClientCode", "C1", "Exchange", "Scrip", "BS", "Quantity", "Price", "Status"));
            }
            finally
            {
                book.Close();
                foreach (string key in keys)
                    ConfigurationService.htShortcutKeys.Remove(key);
            }
        }

        /// <summary>An order for BSE 500325 filled in and submitted as the equity order window does</summary>
        internal static bool Submit(BuyOrSellType side, string client, string quantity, string price)
        {
            DataEntryView view = new DataEntryView(new Form(), Action.ADDORDER, side, TradeOrderType.EQUITYORDER, null);
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_EXCHANGE, "BSE");
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_SCRIP, "500325");
            view.SetValue(TradingObject.COLUMNDEFID_PROCLI, "CLI");
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_CLIENTCODE, client);
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT, "MARGIN");
            view.SetValue(TradingObject.COLUMNDEFID_TYPE, "RL(Normal)");
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_TOTALQTY, quantity);
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_PRICE, price);
            // A broken rule would stop SubmitOrder at a message box: checked here first.
            Assert.Equal("", view.OrderTradingObject.RunRules());
            return view.SubmitOrder();
        }

        /// <summary>The order's row in the order book once it has the status</summary>
        static DataRow Order(string orderId, string status)
        {
            return Row("OrdersBookQuery", "BrokerTranID = '" + orderId + "' AND Status = '" + status + "'");
        }

        /// <summary>The first row of the view the filter picks, once there is one</summary>
        internal static DataRow Row(string view, string filter)
        {
            DataTable rows = null;
            SpinWait.SpinUntil(() => (rows = Rows(view, filter)).Rows.Count > 0, Timeout);
            Assert.True(rows.Rows.Count > 0, view + " has no row where " + filter);
            return rows.Rows[0];
        }

        static DataTable Rows(string view, string filter)
        {
            using (OrdersBookDAL dal = new OrdersBookDAL())
                return dal.GetOrdersDetails(view, null, filter) ?? new DataTable();
        }

        static string Price(object value)
        {
            return Convert.ToDouble(value).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
