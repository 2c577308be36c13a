using System;
using System.Data;
using System.Linq;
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
using EltaDor.TradeAPI.Entity;
using EltaDor.TradeAPI.Manager;
using EltaDor.UI.Forms.Orders;
using EltaDor.Utility;
using Xunit;
using static EltaDor.Utility.Enums;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.Tests
{
    /// <summary>
    /// The order windows (the spread window's in RunDataJobTests), opened from the command their menu item raises
    /// (MainFormController.OrderFormInvoke → TradeAdaptor → the main window's branch for it), filled in as the user does (a derivative contract as the
    /// security toolbar gives it), submitted to the trading server stand-in; what it confirms is read back from the
    /// OrdersBook table the order book shows. The main window is a recording stand-in. A closing order window keeps its
    /// client and remarks in PreferencesController: put back in Dispose.
    /// </summary>
    public class OrderFormJobTests : IDisposable
    {
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);
        static readonly TradeController Controller;
        readonly Server _server = new Server(0, new[] { "DEALER1:pw ClientType=D"
            + " TradingAccountExchangeList=BSE#EQUITY|MARGIN,MAR^FONSE#EQUITY|MARGIN,MAR^MCX#EQUITY|MARGIN,MAR"
            + " ExchangeTermsList=BSE^DAY~IOC^FONSE^DAY~IOC^MCX^DAY~IOC" });
        readonly MainWindow MainForm = new MainWindow();

        /// <summary>
        /// The recording main window, opening the order window of a command as its branch does, and settling a client
        /// code typed in an order form as the real one does for a code in the client map
        /// </summary>
        internal class MainWindow : FeedServerTests.MainFormRecorder
        {
            /// <summary>The switch OrderFormInvoke sets for mnuClientActivityOrderForm: the next equity window is the client activity one</summary>
            public bool ClientActivityOrderForm;
            /// <summary>The main window the branch makes the order window a child of (MdiParent = _mainForm), if any</summary>
            public Form MdiParent;

            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
            {
                var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
                if (call.MethodName == "OpenOrderFormInstance")
                {
                    Form window = ClientActivityOrderForm ? new OrderEntryClientActivity((BuyOrSellType)call.InArgs[1], OrderEntryType.EQUITYORDER, (Action)call.InArgs[0], call.InArgs[3], call.InArgs[4].ToString())
                        : OrderWindow((Action)call.InArgs[0], (BuyOrSellType)call.InArgs[1], (Commands)call.InArgs[2], call.InArgs[3], (CommandContextSender)call.InArgs[4]);
                    ClientActivityOrderForm = false;
                    if (window != null && MdiParent != null)
                        window.MdiParent = MdiParent;
                    if (window != null)
                        window.Show();
                }
                if (call.MethodName != "OpenClientMapForm")
                    return base.Invoke(msg);
                using (MapClientDAL clients = new MapClientDAL())
                    return new System.Runtime.Remoting.Messaging.ReturnMessage(clients.IsClientIdPresent((string)call.InArgs[0]) ? call.InArgs[0] : "", null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// The window MainFormController.OpenOrderFormInstance's branch for the command (and the exchange of the
        /// order it is given) opens, made as that branch makes it: the branch itself names MainForm, its MDI parent,
        /// which Mono can't load
        /// </summary>
        internal static Form OrderWindow(Action action, BuyOrSellType side, Commands command, object data, CommandContextSender sender)
        {
            string exchange = data is TradingObject[] ? ((TradingObject[])data)[0].Data[Field.EXCHANGE_NAME].ToString() : "";
            // a book's order (ORDERMODIFICATIONFORMNEW) opens the window of its exchange
            bool book = command == Commands.ORDERMODIFICATIONFORMNEW;
            if ((command == Commands.NEWORDER || book) && new[] { "NSE", "BSE", "OFSNSE" }.Contains(exchange))
                return new OrderEntry(side, OrderEntryType.EQUITYORDER, action, data, sender.ToString());
            if ((command == Commands.DERIVATIVE || book) && new[] { "FONSE", "CDNSE", "MCXSXFO", "MCXSXEQ", "MCXSX", "CDBSE", "FOBSE" }.Contains(exchange))
                return new DerivativeOrderEntry(side, OrderEntryType.DEROPTIONORDER, action, data);
            if ((command == Commands.COMMDITYORDER && new[] { "MCX", "NCDEX", "COMNSE", "COMBSE" }.Contains(exchange)) || book)
                return new CommodityOrderEntryForm(side, action, data);
            if (command == Commands.BULKORDER)
                return new EltaDor.UI.Forms.BulkOrders.BulkOrderUploadForm(command.ToString(), data);
            if (command == Commands.EQUITYFAST)
                return new EquityFastOrder(side, OrderEntryType.EQUITYFAST, action, data);
            if (command == Commands.DERIVATIVEFAST)
                return new DerivativeFastOrder(side, OrderEntryType.DEROPTIONQUANTITYORDER, action, data);
            if (command == Commands.SPREAD)
                return new SpreadOrderEntryForm(action, null);
            if (command == Commands.BULKORDER)
                return new EltaDor.UI.Forms.BulkOrders.BulkOrderUploadForm(command.ToString(), data);
            if (command == Commands.DELIVERYINTENTION)
                return new EltaDor.UI.Forms.View.DeliveryIntentionOrderForm(action, data);
            if (command == Commands.EXENTRY)
                return new EltaDor.UI.Forms.EX.ExEntry(side, action, data);
            if (command == Commands.EXOFFENTRY)
                return new EltaDor.UI.Forms.EX.ExOfflineEntry();
            if (command == Commands.ORDERSLICING)
                return new OrderSlicingForm(command.ToString(), side, data);
            return null;
        }

        static OrderFormJobTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FeedServerTests).TypeHandle);
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            FrameworkTests.DefineOrderColumns();
            MarketTests.MapContextMenus();
            Controller = FeedServerTests.NewController();
            // as EltaDorApplication.InitialiseServices sets it at start
            EltaDorApplication.TradeAdaptor = EltaDorApplication.TradeAdaptor ?? new TradeAdaptor();
        }

        public OrderFormJobTests()
        {
            using (DatabaseHelper db = new DatabaseHelper())
                foreach (string table in new[] { "OrdersBook", "OrderHistory", "Trade", "NetPosition" })
                    db.ExecuteNonQuery("DELETE FROM " + table + " WHERE ClientCode LIKE 'J1%'");
            OrderBookTests.LogIn(_server, (IMainController)MainForm.GetTransparentProxy(), Controller, new ReportDataCache(), "DEALER1");
            // the client map the client download would bring (the download's start empties it)
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM DealerClientMap WHERE ClientID LIKE 'J1%'");
                db.ExecuteNonQuery("INSERT INTO DealerClientMap (ClientID, ClientName, ClientType, TAList) VALUES ('J1C1', 'J1 CLIENT ONE', 'CLI', 'BSE#MARGIN,MAR||FONSE#MARGIN,MAR||MCX#MARGIN,MAR'),"
                    + " ('J1C2', 'J1 CLIENT TWO', 'CLI', 'BSE#MARGIN,MAR||FONSE#MARGIN,MAR||MCX#MARGIN,MAR')");
            }
            // order confirmations shown (preferences)
            PreferencesController.IsDisplayOREMessage = true;
        }

        readonly bool _confirmations = PreferencesController.IsDisplayOREMessage;
        readonly string[] _retained = { PreferencesController.RetainLastClientID_ForBSEEQ, PreferencesController.RetainUserRemarks_ForBSEEQ,
            PreferencesController.RetainLastClientID_ForNSEFO, PreferencesController.RetainUserRemarks_ForNSEFO,
            PreferencesController.RetainLastClientID_ForMCX, PreferencesController.RetainUserRemarks_ForMCX };

        public void Dispose()
        {
            PreferencesController.IsDisplayOREMessage = _confirmations;
            PreferencesController.RetainLastClientID_ForBSEEQ = _retained[0];
            PreferencesController.RetainUserRemarks_ForBSEEQ = _retained[1];
            PreferencesController.RetainLastClientID_ForNSEFO = _retained[2];
            PreferencesController.RetainUserRemarks_ForNSEFO = _retained[3];
            PreferencesController.RetainLastClientID_ForMCX = _retained[4];
            PreferencesController.RetainUserRemarks_ForMCX = _retained[5];
            OrderBookTests.LogOff(_server);
        }

        [Fact]
        public void EquityBuyAndSellWindowsPlaceOrders()
        {
            EquityScrip();
            // a dealer of OFS too
            EltaDorApplication.DealerInfo.ExchangeList.Add("OFSNSE");
            Form buy = Open(Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy);
            try
            {
                Assert.Contains("BSE Buy ", buy.Text);
                Click(buy, "btnClear");
                Enter(buy, "txtCode", "500325", "txtClient", "J1C1", "txtTotalQty", "10", "txtPrice", "101.5");
                // the client's product list, filled with its one product
                Assert.Equal("MARGIN", ((Control)Find(buy, "cboProductType")).Text);
                Answer(() => Submit(buy, "btnSubmit"));
                Assert.Equal("BSE RELIANCE B 10", Accepted("J1C1"));
                Confirmation(" B RELIANCE 10 @ 101.50 accepted and sent to BSE, ORE Order id ");
                // switched to OFS before closing: the quote timer started for BSE stops with the window
                Enter(buy, "cboExchange", "OFSNSE");
            }
            finally
            {
                EltaDorApplication.DealerInfo.ExchangeList.Remove("OFSNSE");
                buy.Close();
            }
            Assert.False(((System.Timers.Timer)Find(buy, "tmr")).Enabled);
            Form sell = Open(Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Sell);
            try
            {
                Assert.Contains("BSE Sell ", sell.Text);
                Enter(sell, "txtCode", "500325", "txtClient", "J1C2", "txtTotalQty", "4", "txtPrice", "102");
                Answer(() => Submit(sell, "btnSubmit"));
                Assert.Equal("BSE RELIANCE S 4", Accepted("J1C2"));
            }
            finally
            {
                sell.Close();
            }
        }

        [Fact]
        public void ClientActivityWindowOpenedAsABuyIsABuyWindow_AndPlacesTheBuy()
        {
            EquityScrip();
            // mnuClientActivityOrderForm: OrderFormInvoke sets the main window's switch and raises the equity buy command
            MainForm.ClientActivityOrderForm = true;
            Form buy = null;
            OrderToolJobTests.WithOrderKeys(() => buy = Open(Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy));
            try
            {
                Assert.IsType<OrderEntryClientActivity>(buy);
                Assert.Contains(" Buy ", buy.Text);
                Enter(buy, "txtCode", "500325");
                // leaving the symbol box selects the report grids of the hidden tabs, which Mono takes (README, Known limits
                // under Mono): the box clicked next gets the focus at the second click
                ((Control)Find(buy, "txtClient")).Focus();
                Enter(buy, "txtClient", "J1C1", "txtTotalQty", "10", "txtPrice", "101.5");
                Answer(() => Submit(buy, "btnSubmit"));
                Assert.Equal("BSE RELIANCE B 10", Accepted("J1C1"));
            }
            finally
            {
                buy.Close();
            }
        }

        /// <summary>Shift+Tab in the client activity window's reports on their first page goes round to the last page, as Tab on the last goes round to the first</summary>
        [Fact]
        public void ClientActivityWindowShiftTabOnTheFirstReportGoesToTheLast()
        {
            // mnuClientActivityOrderForm
            MainForm.ClientActivityOrderForm = true;
            Form window = null;
            OrderToolJobTests.WithOrderKeys(() => window = Open(Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy));
            try
            {
                TabControl reports = (TabControl)Find(window, "tabControlAdvReports");
                reports.SelectedIndex = 0;
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(reports, new object[] { new KeyEventArgs(Keys.Tab | Keys.Shift) });
                Assert.Equal(reports.TabPages.Count - 1, reports.SelectedIndex);
            }
            finally
            {
                window.Close();
            }
        }

        [Fact]
        public void AnOrderWithoutQuantityIsRefused_AndNothingIsSent()
        {
            EquityScrip();
            Form form = Open(Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy);
            try
            {
                Enter(form, "txtCode", "500325", "txtClient", "J1C1", "txtTotalQty", "", "txtPrice", "101.5");
                Assert.Equal("Total Qty Required !\n", Answer(() => Click(form, "btnSubmit")));
                Thread.Sleep(500);
                using (DatabaseHelper db = new DatabaseHelper())
                    Assert.Equal(0, db.ExecuteDataTable("SELECT * FROM OrdersBook WHERE ClientCode = 'J1C1'").Rows.Count);
                Assert.DoesNotContain(MainForm.Calls, c => c.Contains("request submitted") || c.Contains("Request Submitted"));
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// A dealer on BSE and not NSE: the limit price of the buy window, and of the client activity window, is the one the API
        /// server quotes for the BSE scrip, the second of the NSE-then-BSE tickers the windows ask for (the first is the bare NSE slot)
        /// </summary>
        [Fact]
        public void ABseOnlyDealersLimitPriceIsTheBseQuotes()
        {
            // a scrip of its own: a scrip an earlier test's window still watches gets the watch's offer first
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM BSEScripMaster WHERE Token = 990404");
                db.ExecuteNonQuery("INSERT INTO BSEScripMaster (Token, ShortName, Series, CompanyName, Scrip, Symbol, ScripCode, TickSize, LotSize) VALUES (990404, 'J4BSEONLY', 'A', 'J4 BSE ONLY LTD', '990404', 'J4BSEONLY', '990404', 5, 1)");
            }
            int port = OrderToolJobTests.FreePort();
            EltaDor.Stubs.ApiServer.Market market = new EltaDor.Stubs.ApiServer.Market(3, new[] { "BSE.J4BSEONLY" }, null);
            EltaDor.Stubs.ApiServer.ApiServer api = new EltaDor.Stubs.ApiServer.ApiServer(port, market, ConfigurationService.AuthTokenAPIKey, TimeSpan.FromMinutes(15));
            api.Start();
            string apiServer = ConfigurationService.APIServerDetail;
            ConfigurationService.APIServerDetail = "http://127.0.0.1:" + port;
            // the BSE row's price field, the third the windows read (the stand-in sends LTP there)
            string quoted = market.Get("BSE.J4BSEONLY").Field("LTP");
            Form buy = Open(Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy), activity = null;
            try
            {
                // as the main window's branch sets it on the window it makes (_equityOrderEntry.Action = action.ToString())
                ((OrderEntry)buy).Action = Action.ADDORDER.ToString();
                Click(buy, "btnClear");
                Enter(buy, "txtCode", "990404", "txtClient", "J1C1");
                SpinWait.SpinUntil(() => { Application.DoEvents(); return ((Control)Find(buy, "txtPrice")).Text == quoted; }, Timeout);
                Assert.Equal(quoted, ((Control)Find(buy, "txtPrice")).Text);
                // mnuClientActivityOrderForm; its window asks for the quote once the symbol is typed
                MainForm.ClientActivityOrderForm = true;
                OrderToolJobTests.WithOrderKeys(() => activity = Open(Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy));
                ((OrderEntryClientActivity)activity).Action = Action.ADDORDER.ToString();
                Enter(activity, "txtSymbol", "J4BSEONLY");
                SpinWait.SpinUntil(() => { Application.DoEvents(); return ((Control)Find(activity, "txtPrice")).Text == quoted; }, Timeout);
                Assert.Equal(quoted, ((Control)Find(activity, "txtPrice")).Text);
            }
            finally
            {
                buy.Close();
                activity?.Close();
                ConfigurationService.APIServerDetail = apiServer;
                api.Dispose();
            }
        }

        [Fact]
        public void DerivativeWindowPlacesAFuturesOrder()
        {
            Scrip("FONSEScripMaster", "35001", "NIFTY", "FUTIDX", "2026/12/25", 0, "XX", 50);
            Form form = Open(Commands.Cmd_NEWORDER_DERIVATIVE, BuyOrSellType.Buy);
            try
            {
                ((ISecurityToolbar)form).AddScrip("FONSE", "35001", "35001", "NIFTY", "NIFTY 25DEC2026");
                Enter(form, "txtDerOrderClient", "J1C1", "txtDerOrderTotalQty", "100", "txtDerOrderPrice", "24000");
                Assert.Equal("MARGIN", ((Control)Find(form, "cboDerOrderProductType")).Text);
                Answer(() => Submit(form, "btnSubmitDerOrder"));
                Assert.Equal("FONSE 35001 B 100", Accepted("J1C1"));
                Confirmation(" B 35001 100 @ 24000.00 accepted and sent to FONSE, ORE Order id ");
            }
            finally
            {
                form.Close();
            }
        }

        // The derivative sell window, a child of the main window as the branch makes it, offers the quote's bid as the
        // price of the limit order, not its offer
        [Fact]
        public void DerivativeSellWindowTakesTheBidAsThePrice()
        {
            Scrip("FONSEScripMaster", "35001", "NIFTY", "FUTIDX", "2026/12/25", 0, "XX", 50);
            using (DatabaseHelper db = new DatabaseHelper())
                db.ExecuteNonQuery("UPDATE FONSEScripMaster SET ContractName = 'NIFTY26DECFUT' WHERE Token = 35001");
            // the API server's quotes
            int port = OrderToolJobTests.FreePort();
            EltaDor.Stubs.ApiServer.Market market = new EltaDor.Stubs.ApiServer.Market(5, new string[0], null);
            EltaDor.Stubs.ApiServer.ApiServer api = new EltaDor.Stubs.ApiServer.ApiServer(port, market, ConfigurationService.AuthTokenAPIKey, TimeSpan.FromMinutes(15));
            api.Start();
            string apiServer = ConfigurationService.APIServerDetail;
            ConfigurationService.APIServerDetail = "http://127.0.0.1:" + port;
            Form main = new Form { IsMdiContainer = true };
            Form other = new Form { MdiParent = main };
            MainForm.MdiParent = main;
            try
            {
                main.Show();
                other.Show();
                Form form = Open(Commands.Cmd_NEWORDER_DERIVATIVE, BuyOrSellType.Sell);
                // as the branch names the window's action (_derivativeOrderEntry.Action = action.ToString())
                ((DerivativeOrderEntry)form).Action = Action.ADDORDER.ToString();
                ((ISecurityToolbar)form).AddScrip("FONSE", "35001", "35001", "NIFTY", "NIFTY 25DEC2026");
                // the user goes to another window and back
                other.Activate();
                Application.DoEvents();
                form.Activate();
                Control price = (Control)Find(form, "txtDerOrderPrice");
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return market.All().Count == 1 && price.Text.Trim('0', '.').Length > 0; }, Timeout), "no price from the quote");
                Assert.Equal(market.All().Single().Field("BidPrice"), price.Text);
                form.Close();
            }
            finally
            {
                MainForm.MdiParent = null;
                main.Close();
                ConfigurationService.APIServerDetail = apiServer;
                api.Dispose();
            }
        }

        [Fact]
        public void CommodityWindowPlacesAnMcxBuyOfTheLotsTyped_AndRefusesNone()
        {
            Scrip("MCXScripMaster", "245001", "GOLDM", "FUTCOM", "2027/02/05", 0, "XX", 1);
            Form form = Open(Commands.Cmd_NEWORDER_COMMODITY, BuyOrSellType.Buy);
            try
            {
                ((ISecurityToolbar)form).AddScrip("MCX", "245001", "245001", "GOLDM", "GOLDM 05FEB2027");
                Enter(form, "txtComOrderClientCode", "J1C1", "txtComOrderTotalLot", "0", "txtComOrderPrice", "72000");
                Assert.Equal("Total Qty Required !\n", Answer(() => Submit(form, "btnSubmitComOrder")));
                Enter(form, "txtComOrderTotalLot", "2");
                Assert.Equal("MARGIN", ((Control)Find(form, "cboComOrderProductType")).Text);
                Answer(() => Submit(form, "btnSubmitComOrder"));
                Assert.Equal("MCX 245001 B 2", Accepted("J1C1"));
                using (DatabaseHelper db = new DatabaseHelper())
                    Assert.Equal(1, db.ExecuteDataTable("SELECT * FROM OrdersBook WHERE ClientCode = 'J1C1'").Rows.Count);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void FastEquityAndDerivativeWindowsPlaceOrders()
        {
            EquityScrip();
            Scrip("FONSEScripMaster", "35002", "NIFTY", "OPTIDX", "2026/12/25", 24000, "CE", 50);
            Form equity = Open(Commands.Cmd_FAST_NEWORDER_NEW, BuyOrSellType.Buy);
            try
            {
                Enter(equity, "txtCode", "500325", "txtClient", "J1C1", "txtTotalQty", "5", "txtPrice", "101");
                Answer(() => Submit(equity, "btnSubmit"));
                Assert.Equal("BSE RELIANCE B 5", Accepted("J1C1"));
            }
            finally
            {
                equity.Close();
            }
            Form derivative = Open(Commands.Cmd_FAST_NEWORDER_DERIVATIVE, BuyOrSellType.Buy);
            try
            {
                ((ISecurityToolbar)derivative).AddScrip("FONSE", "35002", "35002", "NIFTY", "NIFTY 25DEC2026 24000 CE");
                Enter(derivative, "txtFastDerOrderClientCode", "J1C2", "txtFastDerOrderTotalQty", "50", "txtFastDerOrderPrice", "120");
                Answer(() => Submit(derivative, "btnSubmitFastDerOrder"));
                DataRow order = Order("J1C2", "ACCEPTED");
                Assert.Equal("FONSE 35002 B 50 120.00", order["Exchange"] + " " + order["Scrip"] + " " + order["BS"] + " " + order["Quantity"] + " " + Convert.ToDouble(order["Price"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
            }
            finally
            {
                derivative.Close();
            }
        }

        /// <summary>
        /// The equity, client activity and fast derivative windows, children of the main window as the branch makes
        /// them, each activated twice (another window between) with no exception, then place their orders
        /// </summary>
        [Fact]
        public void OrderWindowsActivatedTwice_StillPlaceTheirOrders()
        {
            EquityScrip();
            Scrip("FONSEScripMaster", "35002", "NIFTY", "OPTIDX", "2026/12/25", 24000, "CE", 50);
            Form main = new Form { IsMdiContainer = true };
            Form other = new Form { MdiParent = main };
            MainForm.MdiParent = main;
            System.Collections.Generic.List<Exception> thrown = new System.Collections.Generic.List<Exception>();
            System.Threading.ThreadExceptionEventHandler caught = (s, e) => thrown.Add(e.Exception);
            Application.ThreadException += caught;
            try
            {
                main.Show();
                other.Show();
                Form equity = ActivatedTwice(() => Open(Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy), other);
                Enter(equity, "txtCode", "500325", "txtClient", "J1C1", "txtTotalQty", "10", "txtPrice", "101.5");
                Answer(() => Submit(equity, "btnSubmit"));
                Assert.Equal("BSE RELIANCE B 10", Accepted("J1C1"));
                equity.Close();
                // mnuClientActivityOrderForm
                MainForm.ClientActivityOrderForm = true;
                Form activity = null;
                OrderToolJobTests.WithOrderKeys(() => activity = ActivatedTwice(() => Open(Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Sell), other));
                Assert.IsType<OrderEntryClientActivity>(activity);
                Enter(activity, "txtCode", "500325");
                ((Control)Find(activity, "txtClient")).Focus();
                Enter(activity, "txtClient", "J1C2", "txtTotalQty", "4", "txtPrice", "102");
                Answer(() => Submit(activity, "btnSubmit"));
                Assert.Equal("BSE RELIANCE S 4", Accepted("J1C2"));
                activity.Close();
                Form derivative = ActivatedTwice(() => Open(Commands.Cmd_FAST_NEWORDER_DERIVATIVE, BuyOrSellType.Buy), other);
                ((ISecurityToolbar)derivative).AddScrip("FONSE", "35002", "35002", "NIFTY", "NIFTY 25DEC2026 24000 CE");
                Enter(derivative, "txtFastDerOrderClientCode", "J1C1", "txtFastDerOrderTotalQty", "50", "txtFastDerOrderPrice", "120");
                Answer(() => Submit(derivative, "btnSubmitFastDerOrder"));
                Assert.Equal("FONSE 35002 B 50", Accepted("J1C1", "Exchange = 'FONSE'"));
                derivative.Close();
                Assert.Empty(thrown);
            }
            finally
            {
                Application.ThreadException -= caught;
                MainForm.MdiParent = null;
                main.Close();
            }
        }

        /// <summary>
        /// The leverage disclosure of the member whose users are shown it (trading source 7): a new order in the equity
        /// window, a child of the main window, for a client whose one product is margin trading funded (its flag MTF) asks it
        /// when the user comes back to the window; answered Yes, it is not asked again the next time, and the order is placed
        /// </summary>
        [Fact]
        public void MtfDisclosureAnsweredYes_IsNotAskedAgainOnTheNextActivation()
        {
            EquityScrip();
            using (DatabaseHelper db = new DatabaseHelper())
                db.ExecuteNonQuery("INSERT INTO DealerClientMap (ClientID, ClientName, ClientType, TAList) VALUES ('J1C3', 'J1 CLIENT THREE', 'CLI', 'BSE#MARGIN,MTF')");
            // the member's settings (appSettings Source and MemberId), which ConfigurationService keeps once read
            System.Reflection.FieldInfo source = typeof(ConfigurationService).GetField("_source", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            System.Reflection.FieldInfo member = typeof(ConfigurationService).GetField("_memberId", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            object sourceWas = source.GetValue(null), memberWas = member.GetValue(null);
            Form main = new Form { IsMdiContainer = true };
            Form other = new Form { MdiParent = main };
            MainForm.MdiParent = main;
            try
            {
                source.SetValue(null, "7");
                member.SetValue(null, ConfigurationService.Company_MELVATOR);
                main.Show();
                other.Show();
                Form equity = Open(Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy);
                Enter(equity, "txtCode", "500325", "txtClient", "J1C3", "txtTotalQty", "10", "txtPrice", "101.5");
                Assert.Equal("MARGIN", ((Control)Find(equity, "cboProductType")).Text);
                System.Action back = () =>
                {
                    other.Activate();
                    Application.DoEvents();
                    equity.Activate();
                    Application.DoEvents();
                };
                Assert.Contains("The risk of using leverage financing", Answer(back));
                Assert.Equal("", Answer(back));
                Answer(() => Submit(equity, "btnSubmit"));
                Assert.Equal("BSE RELIANCE B 10", Accepted("J1C3"));
                equity.Close();
            }
            finally
            {
                source.SetValue(null, sourceWas);
                member.SetValue(null, memberWas);
                MainForm.MdiParent = null;
                main.Close();
            }
        }

        /// <summary>The window opened, then activated twice as the user does: another window of the main window, then it again</summary>
        static Form ActivatedTwice(Func<Form> open, Form other)
        {
            Form window = open();
            int activations = 0;
            window.Activated += delegate { activations++; };
            for (int i = 0; i < 2; i++)
            {
                other.Activate();
                Application.DoEvents();
                window.Activate();
                Application.DoEvents();
            }
            Assert.Equal(2, activations);
            return window;
        }

        [Fact]
        public void MultiLegOrderFormPlacesBothLegs()
        {
            Scrip("FONSEScripMaster", "35001", "NIFTY", "FUTIDX", "2026/12/25", 0, "XX", 50);
            Scrip("FONSEScripMaster", "35003", "NIFTY", "FUTIDX", "2027/01/28", 0, "XX", 50);
            // as the menu's Orders.MultiLegOrderEntry branch opens it (FormCommands_ClikEvent, mnuPlaceMultiLegOrder)
            MultiLegOrderEntry form = new MultiLegOrderEntry();
            try
            {
                form.Show();
                Application.DoEvents();
                Enter(form, "cboLeg", "2Leg");
                foreach (string leg in new[] { "1", "2" })
                    Enter(form, "cboExchangeL" + leg, "FONSE", "cboInstrumentName" + leg, "FUTIDX", "txtSymbol" + leg, "NIFTY",
                        "cboExpiryDate" + leg, leg == "1" ? "25DEC2026" : "28JAN2027", "txtTotalQty" + leg, "50", "txtPrice" + leg, leg == "1" ? "24000" : "24100");
                Enter(form, "cboBuySell2", "SELL", "txtClientCode", "J1C1");
                // "Submit all orders?" answered Yes
                Answer(() => Click(form, "btnSubmit"));
                DataRow buy = Order("J1C1", "ACCEPTED", "BS = 'B'"), sell = Order("J1C1", "ACCEPTED", "BS = 'S'");
                Assert.Equal("35001 50 / 35003 50", buy["Scrip"] + " " + buy["Quantity"] + " / " + sell["Scrip"] + " " + sell["Quantity"]);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>A client of the multi-leg window with an account of the leg's exchange given without its type still gets its other accounts listed</summary>
        [Fact]
        public void MultiLegOrderFormListsTheClientsAccounts_WhenOneHasNoType()
        {
            using (DatabaseHelper db = new DatabaseHelper())
                db.ExecuteNonQuery("INSERT INTO DealerClientMap (ClientID, ClientName, ClientType, TAList) VALUES ('J1C4', 'J1 CLIENT FOUR', 'CLI', 'FONSE#MARGIN,MAR||FONSE#DELIVERY')");
            // as the menu's Orders.MultiLegOrderEntry branch opens it (FormCommands_ClikEvent, mnuPlaceMultiLegOrder)
            MultiLegOrderEntry form = new MultiLegOrderEntry();
            try
            {
                form.Show();
                Application.DoEvents();
                Enter(form, "cboExchangeL1", "FONSE", "txtClientCode", "J1C4");
                Assert.Equal(new[] { "MARGIN" }, ((ComboBox)Find(form, "cboTradingAccountL1")).Items.Cast<object>().Select(i => i.ToString()));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void CombinedSellAnyOrderSellsTheWatchSelectionAtItsBid()
        {
            // the API server's quotes of the scrip on both exchanges
            EltaDor.Stubs.ApiServer.Market market = new EltaDor.Stubs.ApiServer.Market(3, new[] { "BSE.RELIANCE", "NSE.RELIANCEEQ" }, null);
            // this exchange bidding more than the other
            market.Get("BSE.RELIANCE").AddTick(DateTime.Now, market.Get("NSE.RELIANCEEQ").Ltp + 10, 1);
            // as the menu's Orders.MultiLegOrderEntry branch opens it for mnuCombinedSellAnyOrder with a BSE equity selected, in the main window
            CombinedAnyOrder("SELL", market, form =>
            {
                // one share: the best bid covers it, no other exchange needed
                Enter(form, "txtGrabQty", "1");
                Click(form, "btnGrabQty");
                Enter(form, "txtClientCode", "J1C1");
                // "Submit all orders?" answered Yes
                Assert.Equal("Submit all orders?\n", Answer(() => Click(form, "btnSubmit")));
                DataRow order = Order("J1C1", "ACCEPTED");
                Assert.Equal("BSE RELIANCE S 1 " + market.Get("BSE.RELIANCE").Field("BidPrice"), order["Exchange"] + " " + order["Scrip"] + " " + order["BS"] + " " + order["Quantity"] + " " + Convert.ToDouble(order["Price"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
                // 150 shares with 100 bid here and 200 on the other exchange: this exchange's whole bid, the rest from the other
                market.Get("BSE.RELIANCE").AddTick(DateTime.Now, market.Get("BSE.RELIANCE").Ltp, 100);
                market.Get("NSE.RELIANCEEQ").AddTick(DateTime.Now, market.Get("NSE.RELIANCEEQ").Ltp, 200);
                Enter(form, "txtGrabQty", "150");
                Click(form, "btnGrabQty");
                Assert.Equal("100 + 50", ((Control)Find(form, "txtTotalQty1")).Text + " + " + ((Control)Find(form, "txtTotalQty2")).Text);
                // the other exchange now bidding more: the share is sold there
                market.Get("NSE.RELIANCEEQ").AddTick(DateTime.Now, market.Get("BSE.RELIANCE").Ltp + 10, 200);
                Enter(form, "txtGrabQty", "1");
                Click(form, "btnGrabQty");
                Assert.Equal("NSE " + market.Get("NSE.RELIANCEEQ").Field("BidPrice"), ((Control)Find(form, "cboExchangeL1")).Text + " " + ((Control)Find(form, "txtPrice1")).Text);
            });
        }

        /// <summary>
        /// mnuCombinedBuyAnyOrder's window for a BSE equity: quoted on BSE alone, a share is bought there; offered lower on NSE
        /// than on BSE, 300 shares are bought on NSE at its offer as far as it offers (100), the other 200 on BSE
        /// </summary>
        [Fact]
        public void CombinedBuyAnyOrderBuysOnTheExchangeOfferingLower()
        {
            // the scrip quoted on BSE alone, then offered lower on NSE
            EltaDor.Stubs.ApiServer.Market market = new EltaDor.Stubs.ApiServer.Market(3, new string[0], new[] { "BSE.RELIANCE 2382.50 300", "NSE.RELIANCEEQ 2372.50 100" });
            market.Step();
            CombinedAnyOrder("BUY", market, form =>
            {
                Enter(form, "txtGrabQty", "1");
                Assert.Equal("", Answer(() => Click(form, "btnGrabQty")));
                Assert.Equal("BSE " + market.Get("BSE.RELIANCE").Field("OfferPrice"), ((Control)Find(form, "cboExchangeL1")).Text + " " + ((Control)Find(form, "txtPrice1")).Text);
                market.Step();
                Enter(form, "txtGrabQty", "300");
                Click(form, "btnGrabQty");
                Assert.Equal("NSE " + market.Get("NSE.RELIANCEEQ").Field("OfferPrice") + " 100 + BSE 200", ((Control)Find(form, "cboExchangeL1")).Text + " " + ((Control)Find(form, "txtPrice1")).Text + " "
                    + ((Control)Find(form, "txtTotalQty1")).Text + " + " + ((Control)Find(form, "cboExchangeL2")).Text + " " + ((Control)Find(form, "txtTotalQty2")).Text);
            });
        }

        /// <summary>
        /// The combined any order window of a side for the BSE equity selected in the market watch, shown in the main window, for a
        /// dealer of both exchanges, with the API server quoting the market
        /// </summary>
        static void CombinedAnyOrder(string side, EltaDor.Stubs.ApiServer.Market market, Action<MultiLegOrderEntry> steps)
        {
            EquityScrip(true);
            bool nse = EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE");
            if (!nse)
                EltaDorApplication.DealerInfo.ExchangeList.Add("NSE");
            System.Net.Sockets.TcpListener free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            EltaDor.Stubs.ApiServer.ApiServer api = new EltaDor.Stubs.ApiServer.ApiServer(port, market, ConfigurationService.AuthTokenAPIKey, TimeSpan.FromMinutes(15));
            api.Start();
            string apiServer = ConfigurationService.APIServerDetail;
            ConfigurationService.APIServerDetail = "http://127.0.0.1:" + port;
            // the market watch row the user selected, with its scrip-master lookup as the watch attaches it
            IPacket selected = EltaDorApplication.ApplicationController.SelectedPacket;
            QuotePacket selection = new QuotePacket(40, "500325", "RELIANCE", "RELIANCE INDUSTRIES LTD", "BSE", "500325", "BSE!500325", "", "");
            selection.LookUpObject = LookUpService.GetLookUpValue("BSE", "500325", null, null, false);
            EltaDorApplication.ApplicationController.SelectedPacket = selection;
            Form main = new Form { IsMdiContainer = true };
            MultiLegOrderEntry form = new MultiLegOrderEntry("COMBINEDANYORDER", "BSE", side) { MdiParent = main };
            try
            {
                main.Show();
                form.Show();
                Application.DoEvents();
                steps(form);
            }
            finally
            {
                form.Close();
                main.Close();
                EltaDorApplication.ApplicationController.SelectedPacket = selected;
                ConfigurationService.APIServerDetail = apiServer;
                api.Dispose();
                using (DatabaseHelper db = new DatabaseHelper())
                    db.ExecuteNonQuery("DELETE FROM NSEScripMaster WHERE Token = 2885");
                if (!nse)
                    EltaDorApplication.DealerInfo.ExchangeList.Remove("NSE");
            }
        }

        /// <summary>The window the menu item's command opens (MainFormController.OrderFormInvoke → TradeAdaptor), raised as the menus raise it</summary>
        internal static Form Open(Commands command, BuyOrSellType side)
        {
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.SERVER_INVOKED, command, side, null));
            Application.DoEvents();
            Form window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f));
            Assert.True(window != null, command + " opens no window");
            return window;
        }

        /// <summary>
        /// The client's order of an MCX or FONSE contract, from the window mnuPlaceComm… / mnuPlaceDerv… (their buy or sell item)
        /// opens: the contract, client, quantity (lots for MCX) and price entered, submitted and the window closed
        /// </summary>
        internal static void PlaceContract(string exchange, string code, string symbol, string description, string client, BuyOrSellType side, string quantity, string price)
        {
            bool mcx = exchange == "MCX";
            Form order = Open(mcx ? Commands.Cmd_NEWORDER_COMMODITY : Commands.Cmd_NEWORDER_DERIVATIVE, side);
            ((ISecurityToolbar)order).AddScrip(exchange, code, code, symbol, description);
            Enter(order, mcx ? "txtComOrderClientCode" : "txtDerOrderClient", client, mcx ? "txtComOrderTotalLot" : "txtDerOrderTotalQty", quantity,
                mcx ? "txtComOrderPrice" : "txtDerOrderPrice", price);
            Answer(() => Submit(order, mcx ? "btnSubmitComOrder" : "btnSubmitDerOrder"));
            order.Close();
        }

        /// <summary>The order's confirmation, as the main window's message bar shows it</summary>
        void Confirmation(string text)
        {
            Assert.True(SpinWait.SpinUntil(() => MainForm.Calls.Any(c => c.StartsWith("SetBroadcastMessage(") && c.Contains(text)), Timeout),
                "no confirmation '" + text + "' in " + string.Join(" / ", MainForm.Calls.Where(c => c.StartsWith("SetBroadcastMessage("))));
        }

        static void EquityScrip(bool onNse = false)
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM BSEScripMaster WHERE Token = 500325");
                db.ExecuteNonQuery("INSERT INTO BSEScripMaster (Token, ShortName, Series, CompanyName, Scrip, Symbol, ScripCode, TickSize, LotSize) VALUES (500325, 'RELIANCE', 'A', 'RELIANCE INDUSTRIES LTD', '500325', 'RELIANCE', '500325', 5, 1)");
                // with onNse its NSE listing too, which the test removes when done
                db.ExecuteNonQuery("DELETE FROM NSEScripMaster WHERE Token = 2885");
                if (onNse)
                    db.ExecuteNonQuery("INSERT INTO NSEScripMaster (Token, ShortName, Series, CompanyName, Scrip, Symbol, MarketType, TickSize, LotSize) VALUES (2885, 'RELIANCE', 'EQ', 'RELIANCE INDUSTRIES LTD', 'RELIANCEEQ', 'RELIANCE', 'N', 0.05, 1)");
            }
        }

        /// <summary>Fills the boxes in turn as the user does: each box named gets its text (or its choice from the list), then Tab</summary>
        internal static void Enter(Control form, params string[] boxesAndTexts)
        {
            for (int i = 0; i < boxesAndTexts.Length; i += 2)
            {
                Control box = (Control)Find(form, boxesAndTexts[i]);
                Assert.True(box.Enabled, boxesAndTexts[i] + " can't be changed");
                box.Focus();
                Application.DoEvents();
                ComboBox list = box as ComboBox;
                if (list != null && list.FindStringExact(boxesAndTexts[i + 1]) >= 0)
                    list.SelectedIndex = list.FindStringExact(boxesAndTexts[i + 1]);
                else
                    box.Text = boxesAndTexts[i + 1];
                box.FindForm().SelectNextControl(box, true, true, true, true);
                Application.DoEvents();
            }
        }

        static void Scrip(string table, string token, string symbol, string instrument, string expiry, double strike, string optionType, int lot)
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM " + table + " WHERE Token = " + token);
                db.ExecuteNonQuery("INSERT INTO " + table + " (Token, ShortName, Symbol, Scrip, ScripCode, InstrumentName, ExpiryDate, StrikePrice, OptionType, LotSize, TickSize, Series, CompanyName, UMC) VALUES ("
                    + token + ", '" + symbol + "', '" + symbol + "', '" + token + "', '" + token + "', '" + instrument + "', '" + expiry + "', " + strike + ", '" + optionType + "', " + lot + ", 5, '', '" + symbol + "', '" + token + "')");
            }
        }

        static object Find(Control form, string name)
        {
            var field = form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            return field != null ? field.GetValue(form) : form.Controls.Find(name, true).FirstOrDefault();
        }

        /// <summary>Presses the window's submit button as the user does: the first press arms it ("Ctrl"), the second sends</summary>
        internal static void Submit(Control form, string button)
        {
            Click(form, button);
            if (((Button)Find(form, button)).Text == "Ctrl")
                Click(form, button);
        }

        /// <summary>Does the action, answering each message box it shows with its OK / Yes button; returns their texts, a line each</summary>
        internal static string Answer(System.Action action)
        {
            string texts = "";
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Modal).ToArray())
                    {
                        // Mono's message box keeps its text here
                        texts += box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(box) + "\n";
                        box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "OK" || b.Text.Replace("&", "") == "Yes").PerformClick();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        static void Click(Control form, string name)
        {
            ((Button)Find(form, name)).PerformClick();
            Application.DoEvents();
        }

        /// <summary>The client's accepted order in the order book: exchange, scrip, side and quantity</summary>
        static string Accepted(string client, string and = "1 = 1")
        {
            DataRow order = Order(client, "ACCEPTED", and);
            return order["Exchange"] + " " + order["Scrip"] + " " + order["BS"] + " " + order["Quantity"];
        }

        /// <summary>The client's order row in the order book once it has the status</summary>
        static DataRow Order(string client, string status, string and = "1 = 1")
        {
            DataTable rows = null;
            string filter = "ClientCode = '" + client + "' AND Status = '" + status + "' AND " + and;
            SpinWait.SpinUntil(() => { Application.DoEvents(); using (OrdersBookDAL dal = new OrdersBookDAL()) rows = dal.GetOrdersDetails("OrdersBookQuery", null, filter) ?? new DataTable(); return rows.Rows.Count > 0; }, Timeout);
            Assert.True(rows.Rows.Count > 0, "no order where " + filter);
            return rows.Rows[0];
        }
    }
}
