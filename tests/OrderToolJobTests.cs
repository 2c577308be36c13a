using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.Stubs.TradingServer;
using EltaDor.TradeAPI.Entity;
using EltaDor.TradeAPI.Manager;
using EltaDor.Utility;
using Xunit;
using static EltaDor.Utility.Enums;

namespace EltaDor.Tests
{
    /// <summary>
    /// The order tools (bulk upload, baskets, SIP, order instructions, external orders, order history,
    /// panic withdrawal) driven as the user's action drives them, logged in to the trading server
    /// stand-in; what they send is read back from the OrdersBook table as the order book shows it.
    /// </summary>
    public class OrderToolJobTests : IDisposable
    {
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);
        static readonly TradeController Controller;
        readonly Server _server = new Server(0, new[] { "J2DEALER:pw ClientType=D TradingAccountExchangeList=BSE#EQUITY|MARGIN,MAR~DELIVERY,DEL^NSE#EQUITY|MARGIN,MAR~DELIVERY,DEL ExchangeTermsList=BSE^DAY~IOC^NSE^DAY~IOC AccRefCodeList=TRADEMODIFY", "",
            // the SIP frequencies the server sends for the ClientList request
            "[ClientList]", "FrequencyID|Name|NoOfDays", "1|Weekly|7", "2|Monthly|30", "",
            // the buy side of the server's first trade moved to another client
            "[TradeModifyLog]", "ExchangeTradeID|ExchangeOrderNo|BrokerTranId|Exchange|Group|Scrip|BuySellIndicator|Quantity|Price|ExchangeTradeDate|ExchangeTradeTime|ClientCode|OldClientCode|OriginalClientCode|TradingAccount|TradeType|TradeModifyPlacedBy|TradeModifyTime",
            "500001|1000000100001|100001|BSE||500325|B|5|90|||J2MOD3|J2MOD1|J2MOD1|MARGIN||J2DEALER|" });
        readonly MainFormArguments MainForm = new MainFormArguments();

        /// <summary>
        /// The main window's recording stand-in, keeping also the arguments of each call; the order menus' OrderFormInvoke
        /// runs as the program's main controller (made as AppStart makes it) has it, which hands the command to TradeAdaptor
        /// </summary>
        internal class MainFormArguments : FeedServerTests.MainFormRecorder
        {
            public readonly System.Collections.Concurrent.ConcurrentDictionary<string, object[]> Arguments = new System.Collections.Concurrent.ConcurrentDictionary<string, object[]>();
            readonly object _controller = Activator.CreateInstance(typeof(EltaDor.UI.Forms.Orders.ExternalOrders).Assembly.GetType("EltaDor.UI.Controllers.MainFormController"), true);

            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
            {
                System.Runtime.Remoting.Messaging.IMethodCallMessage call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
                Arguments[call.MethodName] = call.InArgs;
                if (call.MethodName == "OrderFormInvoke")
                    call.MethodBase.Invoke(_controller, call.InArgs);
                return base.Invoke(msg);
            }
        }

        static OrderToolJobTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FeedServerTests).TypeHandle);
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            FrameworkTests.DefineOrderColumns();
            MarketTests.MapContextMenus();
            Controller = FeedServerTests.NewController();
            // as EltaDorApplication.InitialiseServices sets it at start
            EltaDorApplication.TradeAdaptor = EltaDorApplication.TradeAdaptor ?? new TradeAdaptor();
        }

        public OrderToolJobTests()
        {
            DeleteOwnRows();
            // the books as each test's login starts them (the stand-in numbers its orders from 100001 again)
            OrderBookTests.LogIn(_server, (IMainController)MainForm.GetTransparentProxy(), Controller, new ReportDataCache(), "J2DEALER");
        }

        /// <summary>The rows of these tests' clients (other tests read the books by order number, which each stand-in starts again)</summary>
        static void DeleteOwnRows()
        {
            using (DatabaseHelper db = new DatabaseHelper())
                foreach (string table in new[] { "OrdersBook", "OrderHistory", "Trade", "NetPosition", "ExternalOrderRequestLog", "SIPREJECTEDREPORT", "SIPDetailMaster" })
                    db.ExecuteNonQuery("DELETE FROM " + table + " WHERE ClientCode LIKE 'J2%'");
        }

        public void Dispose()
        {
            DeleteOwnRows();
            OrderBookTests.LogOff(_server);
        }

        /// <summary>The order history window opened on a client lists each state its order went through: placed, modified, traded, each request in process until confirmed</summary>
        [Fact]
        public void OrderHistoryListsEachStateOfAnOrder()
        {
            ScripAndClients("J2HIST");
            Assert.True(Place("J2HIST", BuyOrSellType.BUY, "5", "88"));
            DataRow placed = Row("OrdersBookQuery", "ClientCode = 'J2HIST' AND Status = 'ACCEPTED'");
            // its price raised in the modification window (a DataEntryView over the order's row, as the order book opens it)
            TradingObject[] orders = { new TradingObject(CommandContextSender.MODIFYORDER, EltaDor.Utility.Enums.Action.CONFIRM, BuyOrSellType.BUY, TradeOrderType.EQUITYORDER, placed) };
            DataEntryView modify = new DataEntryView(new Form(), EltaDor.Utility.Enums.Action.Modify, BuyOrSellType.BUY, TradeOrderType.EQUITYORDER, orders, 0, new object[] { "89", "" });
            Assert.Equal("", modify.OrderTradingObject.RunRules());
            modify.SubmitAllOrder();
            Row("OrdersBookQuery", "ClientCode = 'J2HIST' AND Price = 89");
            Assert.True(Place("J2HISTS", BuyOrSellType.SELL, "5", "89"));
            Row("OrdersBookQuery", "ClientCode = 'J2HIST' AND Status = 'TRADED'");
            EltaDor.UI.Forms.View.OrderHistoryDetailsForm form = new EltaDor.UI.Forms.View.OrderHistoryDetailsForm("ClientCode = 'J2HIST'");
            form.Show();
            VirtualGridDataView history = Field<VirtualGridDataView>(form, "_orderHistoryDetails");
            SpinWait.SpinUntil(() => { Application.DoEvents(); return history.RowCount > 0; }, Timeout);
            // each request is in process until the server confirms it
            Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return history.RowCount >= 5; }, Timeout), "five states");
            Assert.Equal(new[] { "INPROCESS 5 0 88.00", "ACCEPTED 5 0 88.00", "INPROCESS 5 0 89.00", "ACCEPTED 5 0 89.00", "TRADED 0 5 89.00" }, history.GetQuotePacketData().Cast<DataRow>().Select(r => r["Status"] + " " + r["PendingQuantity"] + " " + r["TotalExecutedQuantity"] + " " + Price(r["Price"])));
            form.Dispose();
        }

        /// <summary>Withdrawal of a client's pending orders hands them to the bulk order window, whose Submit All cancels them</summary>
        [Fact]
        public void PanicWithdrawalHandsTheClientsPendingOrdersOver()
        {
            ScripAndClients("J2PANIC");
            Assert.True(Place("J2PANIC", BuyOrSellType.BUY, "3", "77"));
            Row("OrdersBookQuery", "ClientCode = 'J2PANIC' AND Status = 'ACCEPTED'");
            EltaDor.UI.Forms.Tools.PanicWithdrawalForm form = new EltaDor.UI.Forms.Tools.PanicWithdrawalForm(Commands.Withdraw, "J2PANIC");
            form.Show();
            Field<Button>(form, "btnOK").PerformClick();
            object[] opened = MainForm.Arguments["OpenOrderFormInstance"];
            Assert.Equal(Commands.BULKORDER, opened[2]);
            DataTable orders = ((DataSet)opened[3]).Tables["OrdersBookQuery"];
            Assert.Equal(new[] { "J2PANIC BSE RELIANCE B 3" }, orders.Rows.Cast<DataRow>().Select(r => r["ClientCode"] + " " + r["Exchange"] + " " + r["Scrip"] + " " + r["BS"] + " " + r["PendingQuantity"]));
            form.Dispose();
            // Submit All in the bulk order window the main window opens with them cancels the order and places none
            Form bulk = OrderWindow();
            OrderFormJobTests.Answer(() => Field<Button>(bulk, "btnSubmitAll").PerformClick());
            bulk.Dispose();
            Row("OrdersBookQuery", "ClientCode = 'J2PANIC' AND Status = 'CANCELLED' AND Price = 77");
            Assert.Equal(new[] { "B 3 77.00 CANCELLED" }, Rows("OrdersBookQuery", "ClientCode = 'J2PANIC'").Rows.Cast<DataRow>().Select(r => r["BS"] + " " + r["Quantity"] + " " + Price(r["Price"]) + " " + r["Status"]));
        }

        /// <summary>
        /// Panic square-off of a client's positions hands them to the bulk order window (TradeAdaptor → the main window's bulk
        /// order branch), whose Submit All places the client's square-off orders
        /// </summary>
        [Fact]
        public void PanicSquareOffPlacesTheClientsSquareOffOrders()
        {
            Position("J2PANSQ", "J2PANSQ2");
            EltaDor.UI.Forms.Tools.PanicWithdrawalForm form = new EltaDor.UI.Forms.Tools.PanicWithdrawalForm(Commands.SquareOff, "J2PANSQ");
            try
            {
                form.Show();
                Field<Button>(form, "btnOK").PerformClick();
                Assert.Equal("BSE RELIANCE S 10", SubmitAll("J2PANSQ"));
            }
            finally
            {
                form.Dispose();
            }
        }

        /// <summary>
        /// Panic square-off of a client on a basket file from the workspace that holds no scrips squares off nothing:
        /// it does not hand the client's other positions over
        /// </summary>
        [Fact]
        public void PanicSquareOffOnAnEmptyBasketSquaresOffNothing()
        {
            Position("J2PANBK", "J2PANBK2");
            string file = System.IO.Path.Combine(ConfigurationService.getWorkSpacePath(), "J2EmptyBasket.csv");
            System.IO.Directory.CreateDirectory(ConfigurationService.getWorkSpacePath());
            System.IO.File.WriteAllText(file, "Market Segment,Code,Symbol,Weightage\r\n");
            EltaDor.UI.Forms.Tools.PanicWithdrawalForm form = new EltaDor.UI.Forms.Tools.PanicWithdrawalForm(Commands.SquareOff, "J2PANBK");
            try
            {
                form.Show();
                Field<CheckBox>(form, "chkBasketSearch").Checked = true;
                // the basket as the list offers it (the workspace file's name)
                ComboBox baskets = Field<ComboBox>(form, "cboBasketSearch");
                baskets.SelectedItem = baskets.Items.Cast<string>().Single(i => i.StartsWith("Basket - ") && i.EndsWith("J2EmptyBasket.csv"));
                MainForm.Arguments.Clear();
                Assert.Contains("No scrips found for the selected basket.", Answer(DialogResult.OK, Field<Button>(form, "btnOK").PerformClick));
                Assert.False(MainForm.Arguments.ContainsKey("OpenOrderFormInstance"), "positions handed over");
            }
            finally
            {
                form.Dispose();
                System.IO.File.Delete(file);
            }
        }

        /// <summary>
        /// The first instalments of two clients' SIPs, due today, are refused by the server for want of funds; the rejected report its
        /// menu opens lists both, and "Rerun" on one of them places it again
        /// </summary>
        [Fact]
        public void RejectedSipOrdersAreListedAndOneIsPlacedAgain()
        {
            ScripAndClients("J2SIPS", "J2SIPB", "J2SIP1", "J2SIP2");
            using (DatabaseHelper db = new DatabaseHelper())
            {
                // the NSE scrip, named RELIANCEEQ in orders as in plans, and the clients' products there
                db.ExecuteNonQuery("DELETE FROM NSEScripMaster WHERE Token = 2885");
                db.ExecuteNonQuery("INSERT INTO NSEScripMaster (Token, ShortName, Series, CompanyName, Scrip, Symbol, LotSize) VALUES (2885, 'RELIANCE', 'EQ', 'RELIANCE INDUSTRIES LTD', 'RELIANCEEQ', 'RELIANCE', 1)");
                db.ExecuteNonQuery("UPDATE DealerClientMap SET TAList = 'NSE#MARGIN,MAR||NSE#DELIVERY,DEL' WHERE ClientID LIKE 'J2SIP%'");
            }
            // a trade of the scrip at 100, the price the instalments are placed at
            Assert.True(Place("J2SIPS", BuyOrSellType.SELL, "10", "100", "NSE", "RELIANCEEQ"));
            Assert.True(Place("J2SIPB", BuyOrSellType.BUY, "10", "100", "NSE", "RELIANCEEQ"));
            Row("OrdersBookQuery", "ClientCode = 'J2SIPB' AND Status = 'TRADED'");
            Frequencies();
            Sip("J2 PLAN1", "J2SIP1", "1000", "NSE", "RELIANCEEQ");
            Sip("J2 PLAN2", "J2SIP2", "500", "NSE", "RELIANCEEQ");

            Form form = Open("Orders.SystematicInvestmentPlanRejectedReport");
            Assert.True(MainForm.Called("RefreshViewAfterDownloadCompleted(SIPREJECTEDREPORT)"), "rejected orders downloaded");
            ((IRefreshForm)form).RefreshForm();
            VirtualGridDataView rejected = Field<VirtualGridDataView>(form, "_rejectedView");
            SpinWait.SpinUntil(() => { Application.DoEvents(); return rejected.RowCount == 2; }, Timeout);
            Assert.Equal(new[] { "J2SIP1 B 10 100.00 Insufficient funds: 0.00 for 1000.00", "J2SIP2 B 5 100.00 Insufficient funds: 0.00 for 500.00" },
                Book(rejected).Select(r => r["ClientCode"] + " " + r["BuySellIndicator"] + " " + r["Quantity"] + " " + Price(r["Price"]) + " " + r["Reason"]));
            // the user selects the first client's row and picks "Rerun" from the grid's menu
            rejected.SetSelectedItem(1, new System.Collections.ArrayList { 1 });
            Assert.Equal("", Answer(DialogResult.OK, Field<ContextMenuStrip>(form, "cxtRejected").Items["Rerun"].PerformClick));
            DataRow order = Row("OrdersBookQuery", "ClientCode = 'J2SIP1' AND Status = 'ACCEPTED'");
            Assert.Equal("NSE B 10 100.00 ACCEPTED", order["Exchange"] + " " + order["BS"] + " " + order["Quantity"] + " " + Price(order["Price"]) + " " + order["Status"]);
            Assert.Empty(Rows("OrdersBookQuery", "ClientCode = 'J2SIP2'").Rows);
            form.Dispose();
        }

        /// <summary>The SIP frequencies downloaded from the frequency master window, as the SIP window offers them</summary>
        void Frequencies()
        {
            Form frequencies = Open("Orders.SystematicInvestmentPlanFrequency");
            Field<Button>(frequencies, "btnRefresh").PerformClick();
            Assert.True(MainForm.Called("RefreshViewAfterDownloadCompleted(SIPFREQUENCYMASTER)"), "frequencies");
            frequencies.Dispose();
        }

        /// <summary>A monthly SIP of the client for the amount, from today for a year, all in the scrip, made in the SIP window</summary>
        static void Sip(string name, string client, string amount, string exchange, string scrip)
        {
            Form plan = Open("Orders.SystematicInvestmentPlan");
            Field<TextBox>(plan, "txtSIPName").Text = name;
            Field<TextBox>(plan, "txtClientCode").Text = client;
            Field<ComboBox>(plan, "cboFrequency").Text = "Monthly";
            Field<TextBox>(plan, "txtAmount").Text = amount;
            Field<DateTimePicker>(plan, "dtpEndDate").Value = DateTime.Today.AddYears(1);
            Field<DataGridView>(plan, "grdScrips").Rows.Add(exchange, scrip, "B", "100", "");
            Field<Button>(plan, "btnSubmit").PerformClick();
            plan.Dispose();
        }

        /// <summary>
        /// A SIP made in the SIP window, of a frequency the frequency master downloads, is kept by the trading server and
        /// listed in the SIP report
        /// </summary>
        [Fact]
        public void SipIsKeptByTheServerAndListedInTheSipReport()
        {
            Frequencies();
            Sip("J2 PLAN", "J2SIPC", "5000", "BSE", "500325");

            Form report = Open("Orders.SystematicInvestmentPlanReport");
            Field<Button>(report, "btnRefresh").PerformClick();
            VirtualGridDataView sips = Field<VirtualGridDataView>(report, "_sipDataReport");
            Assert.True(SpinWait.SpinUntil(() => Rows("SELECT * FROM SIPDetailMaster WHERE ClientCode = 'J2SIPC'", "").Rows.Count == 1, Timeout), "SIPMASTER download");
            // Go shows the downloaded plans
            Field<Button>(report, "btnGo").PerformClick();
            Func<DataRow[]> listed = () => Book(sips).Where(r => r["ClientCode"].Equals("J2SIPC")).ToArray();
            Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return listed().Length > 0; }, Timeout), "SIP report");
            Assert.Equal(new[] { "J2 PLAN BUY Monthly 5000 NOTSTARTED" }, listed().Select(r => r["SIPName"] + " " + r["SIPType"] + " " + r["Frequency"] + " " + r["Amount"] + " " + r["SIPStatus"]));
            report.Dispose();
        }

        /// <summary>
        /// From the SIP report's grid menu, Modify keeps the plan's scrip, which View Portfolio shows as the server sends it, SIPDetails shows
        /// the plan's instalment, and Cancel cancels the plan
        /// </summary>
        [Fact]
        public void SipReportShowsAPlansPortfolioAndCancelsIt()
        {
            Frequencies();
            Sip("J2 PLAN", "J2SIPC", "5000", "BSE", "500325");
            Form report = Open("Orders.SystematicInvestmentPlanReport");
            VirtualGridDataView sips = Field<VirtualGridDataView>(report, "_sipDataReport");
            ContextMenuStrip menu = Field<ContextMenuStrip>(report, "cxtSIPReport");
            // the plan as the report lists it after Refresh and Go, once the server's plans (SIPMASTER) have come in the state asked for
            Func<string, string> listed = state =>
            {
                Field<Button>(report, "btnRefresh").PerformClick();
                Assert.True(SpinWait.SpinUntil(() => Rows("SELECT * FROM SIPDetailMaster WHERE ClientCode = 'J2SIPC' AND " + state, "").Rows.Count == 1, Timeout), state);
                Field<Button>(report, "btnGo").PerformClick();
                SpinWait.SpinUntil(() => { Application.DoEvents(); return Book(sips).Length == 1; }, Timeout);
                // the user selects its row and opens the grid's menu
                report.Activate();
                Field<Control>(report, "grdSIPReport").Focus();
                sips.SetSelectedItem(1, new System.Collections.ArrayList { 1 });
                menu.Show(report, new System.Drawing.Point(5, 5));
                Application.DoEvents();
                menu.Close();
                return string.Join(" ", Book(sips).Select(r => r["SIPName"] + " " + r["SIPStatus"]));
            };
            Assert.Equal("J2 PLAN NOTSTARTED", listed("IsActive = 1"));
            // what read takes from the window of the type the grid menu's item opens as a dialog (the item's question answered Yes), once the main
            // window has been told of the download (if any) the window asked for, or the wait is over; the main window then hands it to the window
            Func<string, Type, string, Func<Form, string>, string> dialog = (item, type, download, read) =>
            {
                string taken = null;
                DateTime asked = DateTime.Now;
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    timer.Tick += delegate
                    {
                        Form shown = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.DialogResult == DialogResult.None);
                        if (shown != null && !type.IsInstanceOfType(shown))
                            shown.DialogResult = DialogResult.Yes;
                        if (shown == null || !type.IsInstanceOfType(shown) || (download != null && !MainForm.Calls.Contains("RefreshViewAfterDownloadCompleted(" + download + ")") && DateTime.Now - asked < Timeout))
                            return;
                        if (download != null)
                            ((IRefreshForm)shown).RefreshForm();
                        taken = read(shown);
                        shown.DialogResult = DialogResult.OK;
                    };
                    timer.Start();
                    menu.Items[item].PerformClick();
                }
                return taken;
            };
            // Modify, submitted as the plan stands (no modify sends the plan's scrips), keeps the plan's scrips, which View Portfolio shows
            Assert.Equal("Request sent for J2 PLAN.", dialog("toolStripMenuItem1", typeof(EltaDor.UI.Forms.Orders.SystematicInvestmentPlan), null,
                f => { Field<Button>(f, "btnSubmit").PerformClick(); return Field<Label>(f, "lblStatus").Text; }));
            Assert.Equal("BSE,500325,B,100,0", dialog("ViewPortfolio", typeof(EltaDor.UI.Forms.Orders.SystematicInvestmentPlan), "SIPTRANSACTIONDETAILS", f => string.Join(";",
                Field<DataGridView>(f, "grdScrips").Rows.Cast<DataGridViewRow>().Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))))));
            // SIPDetails shows the plan's instalment, refused for want of a price (no trade of the scrip)
            string code = Book(sips)[0]["SIPCode"].ToString();
            Assert.Equal(code + " J2SIPC DELIVERY BSE 500325 B 0 " + DateTime.Today.ToString("yyyy-MM-dd") + " REJECTED", dialog("SIPDetails", typeof(EltaDor.UI.Forms.Orders.SystemInvestmentPlanDetails), "SIPDETAILTABLE",
                f => string.Join(";", ((DataTable)Field<DataGridView>(f, "grdDetails").DataSource).Rows.Cast<DataRow>().Select(r => string.Join(" ", r["SIPCode"], r["ClientCode"], r["TradingAccount"],
                    r["Exchange"], r["Scrip"], r["BuySellIndicator"], r["Quantity"], r["TriggerDate"], r["Status"])))));
            Assert.Equal("Are You Sure you Want To Cancel this SIPCode " + code + " (J2 PLAN) for J2SIPC|", Answer(DialogResult.Yes, menu.Items["cancelToolStripMenuItem"].PerformClick));
            Assert.Equal("J2 PLAN CANCELLED", listed("IsActive = 0"));
            report.Dispose();
        }

        /// <summary>
        /// The SIP report's grid menu, once opened while no plan is listed, offers a plan's export, portfolio and details
        /// when the user selects its row and opens it
        /// </summary>
        [Fact]
        public void SipReportMenuOffersAPlansItemsAfterOpeningWithNoPlanListed()
        {
            Frequencies();
            Sip("J2 PLAN", "J2SIPC", "5000", "BSE", "500325");
            Form report = Open("Orders.SystematicInvestmentPlanReport");
            VirtualGridDataView sips = Field<VirtualGridDataView>(report, "_sipDataReport");
            ContextMenuStrip menu = Field<ContextMenuStrip>(report, "cxtSIPReport");
            report.Activate();
            Field<Control>(report, "grdSIPReport").Focus();
            // the grid's menu opened while no plan is listed, then after the plans are listed and the user selects the plan's row
            menu.Show(report, new System.Drawing.Point(5, 5));
            Application.DoEvents();
            menu.Close();
            Field<Button>(report, "btnRefresh").PerformClick();
            Assert.True(SpinWait.SpinUntil(() => Rows("SELECT * FROM SIPDetailMaster WHERE ClientCode = 'J2SIPC'", "").Rows.Count == 1, Timeout), "SIPMASTER download");
            Field<Button>(report, "btnGo").PerformClick();
            SpinWait.SpinUntil(() => { Application.DoEvents(); return Book(sips).Length == 1; }, Timeout);
            sips.SetSelectedItem(1, new System.Collections.ArrayList { 1 });
            menu.Show(report, new System.Drawing.Point(5, 5));
            Application.DoEvents();
            menu.Close();
            Assert.Equal(new[] { true, true, true }, new[] { "ExceltoolStripMenuItem", "ViewPortfolio", "SIPDetails" }.Select(item => menu.Items[item].Enabled));
            report.Dispose();
        }

        /// <summary>A SIP without a name is refused by the SIP window</summary>
        [Fact]
        public void SipWithoutANameIsRefused()
        {
            Form plan = Open("Orders.SystematicInvestmentPlan");
            Field<TextBox>(plan, "txtClientCode").Text = "J2SIPC";
            Field<TextBox>(plan, "txtAmount").Text = "5000";
            Field<Button>(plan, "btnSubmit").PerformClick();
            Assert.Equal("Enter the SIP name, client code and frequency.", Field<Label>(plan, "lblStatus").Text);
            plan.Dispose();
        }

        /// <summary>The window a menu item of the FormType opens, as FormCommands_ClikEvent creates it (Activator) and shows it</summary>
        internal static Form Open(string formType)
        {
            Form form = (Form)Activator.CreateInstance(typeof(EltaDor.UI.Forms.Orders.OrdersBookForm).Assembly.GetType("EltaDor.UI.Forms." + formType));
            form.Show();
            return form;
        }

        /// <summary>
        /// The order book the menu opens lists the clients' orders; from its grid menu an order is modified, one cancelled,
        /// one given new remarks (through the remarks window the main window opens for it) and the rest cancelled with Cancel All
        /// </summary>
        [Fact]
        public void OrderBookModifiesCancelsRemarksAndCancelsAll()
        {
            WaitForLoginDownload();
            ScripAndClients("J2BOOK1", "J2BOOK2");
            foreach (string order in new[] { "J2BOOK1 B 10 101.5", "J2BOOK1 B 5 100", "J2BOOK1 S 2 110", "J2BOOK2 B 4 99", "J2BOOK2 S 3 120", "J2BOOK2 S 6 121" })
            {
                string[] o = order.Split(' ');
                Assert.True(Place(o[0], o[1] == "B" ? BuyOrSellType.BUY : BuyOrSellType.SELL, o[2], o[3]));
            }
            Row("OrdersBookQuery", "ClientCode = 'J2BOOK2' AND Quantity = 6 AND Status = 'ACCEPTED'");
            // the order menu's shortcut keys, which the book's grid menu takes from the main menu as it is loaded (MainForm, which Mono cannot load)
            string[] keys = { "mnuModify", "mnuCancel", "mnuCancelAll" };
            foreach (string key in keys)
                ConfigurationService.htShortcutKeys[key] = Keys.Shift | (key == "mnuModify" ? Keys.F2 : key == "mnuCancel" ? Keys.F1 : Keys.F3);
            // mnuOrdersBook's window
            EltaDor.UI.Forms.Orders.OrdersBookForm book = new EltaDor.UI.Forms.Orders.OrdersBookForm();
            book.Show();
            foreach (string key in keys)
                ConfigurationService.htShortcutKeys.Remove(key);
            VirtualGridDataView view = Field<VirtualGridDataView>(book, "_orderView");
            Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return Book(view).Count(r => r["ClientCode"].ToString().StartsWith("J2BOOK")) == 6; }, Timeout));
            ContextMenuStrip menu = Field<ContextMenuStrip>(book, "cxtOrderDetails");
            // whether the open book comes to show count rows the filter picks, once the server's confirmations have reached it
            Func<string, int, bool> shows = (filter, count) => SpinWait.SpinUntil(() => { Application.DoEvents(); DataRow[] rows = Book(view); return rows.Length > 0 && rows.Intersect(rows[0].Table.Select(filter)).Count() == count; }, Timeout);

            // the first order's price modified in the modification window the book opens
            Select(book, view, "ClientCode = 'J2BOOK1' AND Quantity = 10");
            menu.Items["mnuModify"].PerformClick();
            Form modify = Application.OpenForms.OfType<EltaDor.UI.Forms.View.MultipleOrderModification>().Single();
            Field<TextBox>(modify, "txtPrice").Text = "102";
            Field<Button>(modify, "btnSubmit").PerformClick();
            Row("OrdersBookQuery", "ClientCode = 'J2BOOK1' AND Quantity = 10 AND Price = 102");
            Assert.True(shows("ClientCode = 'J2BOOK1' AND Quantity = 10 AND Price = 102 AND Status = 'ACCEPTED'", 1), "the book shows the new price");

            // one order cancelled, once the user says yes
            Select(book, view, "ClientCode = 'J2BOOK2' AND Quantity = 4");
            Answer(DialogResult.Yes, menu.Items["mnuCancel"].PerformClick);
            Row("OrdersBookQuery", "ClientCode = 'J2BOOK2' AND Quantity = 4 AND Status = 'CANCELLED'");
            Assert.True(shows("ClientCode = 'J2BOOK2' AND Quantity = 4 AND Status = 'CANCELLED'", 1), "the book shows the order cancelled");

            // new remarks for the sell order, in the window the main window opens on the selected row, sent to the trading service
            Select(book, view, "ClientCode = 'J2BOOK1' AND Quantity = 2");
            menu.Items["mnuUpdateRemarks"].PerformClick();
            EltaDor.UI.Forms.View.UpdateUserRemarks remarks = new EltaDor.UI.Forms.View.UpdateUserRemarks((System.Collections.ArrayList)MainForm.Arguments["OpenUserRemarksForm"][0]);
            remarks.Show();
            Field<TextBox>(remarks, "txtRemarks").Text = "J2 HEDGE";
            // the service runs on while the client reads its reply, which comes after the server's notice of the change
            using (TradingService service = new TradingService(int.Parse(System.Configuration.ConfigurationManager.AppSettings["TSServicePort"]), server: _server))
            {
                service.Start();
                Field<Button>(remarks, "btnUpdate").PerformClick();
                DataRow remarked = Row("OrdersBookQuery", "ClientCode = 'J2BOOK1' AND UserRemarks = 'J2 HEDGE'");
                // the order itself is left as it was
                Assert.Equal("2 110.00 ACCEPTED", remarked["Quantity"] + " " + Price(remarked["Price"]) + " " + remarked["Status"]);

                Answer(DialogResult.Yes, menu.Items["mnuCancelAll"].PerformClick);
                Assert.True(SpinWait.SpinUntil(() => Rows("OrdersBookQuery", "ClientCode LIKE 'J2BOOK%' AND Status <> 'CANCELLED'").Rows.Count == 0, Timeout), "all cancelled");
                Assert.True(shows("ClientCode LIKE 'J2BOOK%' AND Status = 'CANCELLED'", 6), "the book shows them all cancelled");
            }
            book.Dispose();
        }

        /// <summary>
        /// Square-Off Order on a client's position in the net position window opens the order window (TradeAdaptor → the
        /// main window's branch for the row's exchange) with the other side and the open quantity; submitted, the order goes out
        /// </summary>
        [Fact]
        public void NetPositionSquaresOffAPosition()
        {
            Form np = NetPosition("J2NP1", "J2NP2");
            Menu(np, "mnuSquareOff");
            Form order = OrderWindow();
            try
            {
                OrderFormJobTests.Answer(() => OrderFormJobTests.Submit(order, "btnSubmit"));
                Assert.Equal("BSE RELIANCE S 10", Sold("J2NP1"));
            }
            finally
            {
                order.Close();
                np.Dispose();
            }
        }

        /// <summary>
        /// Square Off Position on a client's short position hands the buy of the open quantity to the bulk order window
        /// (TradeAdaptor → the main window's bulk order branch); the net position window still shows the position short
        /// </summary>
        [Fact]
        public void NetPositionSquareOffPositionKeepsTheShortPositionShownShort()
        {
            // the second client sold 10 to the first; the seller's position chosen on the filter bar and its row clicked
            Form np = NetPosition("J2NP7", "J2NP8");
            try
            {
                OrderFormJobTests.Enter(np, "cboClient", "J2NP8");
                VirtualGridDataView view = Field<VirtualGridDataView>(np, "_myNetPositionIntegratedView");
                Func<string> shown = () => string.Join(", ", Book(view).Where(r => "J2NP8".Equals(r["ClientCode"]) && "Settlement".Equals(r["NetPositionType"])).Select(r => r["Net Qty"].ToString()));
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return shown() == "-10"; }, Timeout), "the seller's position is " + shown());
                Assert.True(SelectClient(view, "J2NP8"), "no row of the net position is J2NP8's");
                Menu(np, "mnuSquareOffPosition");
                DataTable handed = ((DataSet)MainForm.Arguments["OpenOrderFormInstance"][3]).Tables["Table1"];
                Assert.Equal(new[] { "J2NP8 10" }, handed.Rows.Cast<DataRow>().Select(r => r["ClientCode"] + " " + r["Net Qty"]));
                Application.DoEvents();
                Assert.Equal("-10", shown());
            }
            finally
            {
                np.Dispose();
            }
        }

        /// <summary>
        /// Partial SquareOff at 50% of a client's position hands the half to square off to the bulk order window
        /// (TradeAdaptor → the main window's bulk order branch), whose Submit All places it
        /// </summary>
        [Fact]
        public void NetPositionPartialSquareOffPlacesHalfThePosition()
        {
            Form np = NetPosition("J2NP3", "J2NP4");
            Menu(np, "mnuPartialSquareOff");
            Form partial = Application.OpenForms.OfType<EltaDor.UI.Forms.View.PartialSquareOff>().Single();
            try
            {
                Field<CheckBox>(partial, "chkSqrOff").Checked = true;
                Field<CheckBox>(partial, "chkQtyPer").Checked = true;
                Field<TextBox>(partial, "txtQtyPer").Text = "50";
                Field<Button>(partial, "btnOK").PerformClick();
                Assert.Equal("BSE RELIANCE S 5", SubmitAll("J2NP3"));
            }
            finally
            {
                partial.Dispose();
                np.Dispose();
            }
        }

        /// <summary>
        /// Partial SquareOff with the percentage box emptied asks for a valid percentage and stays open for it to be typed;
        /// nothing is handed to the bulk order window
        /// </summary>
        [Fact]
        public void NetPositionPartialSquareOffAsksAgainForAnEmptyPercentage()
        {
            Form np = NetPosition("J2NP9", "J2NP10");
            Menu(np, "mnuPartialSquareOff");
            Form partial = Application.OpenForms.OfType<EltaDor.UI.Forms.View.PartialSquareOff>().Single();
            try
            {
                Field<CheckBox>(partial, "chkSqrOff").Checked = true;
                Field<CheckBox>(partial, "chkQtyPer").Checked = true;
                Field<TextBox>(partial, "txtQtyPer").Text = "";
                Assert.Equal("Please enter valid Qty Percenatge between 1 to 100! |", Answer(DialogResult.OK, Field<Button>(partial, "btnOK").PerformClick));
                Assert.True(!partial.IsDisposed && partial.Visible, "the partial square-off window closed");
                Assert.False(MainForm.Arguments.ContainsKey("OpenOrderFormInstance"), "an order window was opened");
            }
            finally
            {
                partial.Dispose();
                np.Dispose();
            }
        }

        /// <summary>
        /// Product Conversion of a client's position opens the order window in conversion (TradeAdaptor → the main window's
        /// branch for the row's exchange) with the position; the product chosen there and submitted, the server moves the position to
        /// it, and the net position window shows it under the new product
        /// </summary>
        [Fact]
        public void NetPositionConvertsAPositionsProduct()
        {
            Form np = NetPosition("J2NP5", "J2NP6", "BSE#MARGIN,MAR||BSE#DELIVERY,DEL");
            Menu(np, "NetPositionConversion");
            Form order = OrderWindow();
            try
            {
                Assert.Equal("MARGIN 10", ((Control)Field<ComboBox>(order, "cboProductType")).Text + " " + Field<TextBox>(order, "txtTotalQty").Text);
                OrderFormJobTests.Enter(order, "cboProductType", "DELIVERY");
                OrderFormJobTests.Answer(() => OrderFormJobTests.Submit(order, "btnSubmit"));
                VirtualGridDataView view = Field<VirtualGridDataView>(np, "_myNetPositionIntegratedView");
                Func<string> positions = () => string.Join(", ", Book(view).Where(r => "J2NP5".Equals(r["ClientCode"])).Select(r => r["TradingAccount"] + " " + r["Net Qty"]).OrderBy(p => p));
                SpinWait.SpinUntil(() => { Application.DoEvents(); return positions() == "DELIVERY 10, MARGIN 0"; }, Timeout);
                Assert.Equal("DELIVERY 10, MARGIN 0", positions());
            }
            finally
            {
                order.Close();
                np.Dispose();
            }
        }

        /// <summary>
        /// The net position window (mnuNetpositionIntegrated's) showing the settlement position of the first client, who bought
        /// 10 from the second (the first client's products, if given, as the client download brings them)
        /// </summary>
        Form NetPosition(string client, string other, string products = null)
        {
            Position(client, other);
            if (products != null)
                using (DatabaseHelper db = new DatabaseHelper())
                    db.ExecuteNonQuery("UPDATE DealerClientMap SET TAList = '" + products + "' WHERE ClientID = '" + client + "'");
            EltaDor.UI.Forms.View.NetPositionIntegratedForm np = new EltaDor.UI.Forms.View.NetPositionIntegratedForm();
            // its window made before it loads, as Windows makes it: Mono loads a form first, and the price feed thread its load
            // starts would then write the status line from that thread
            IntPtr window = np.Handle;
            WithOrderKeys(np.Show);
            // the filter bar shown from the grid's menu, the client and the settlement-wise (Expiry) positions chosen on it
            Menu(np, "mnuFilterBar");
            OrderFormJobTests.Enter(np, "cboClient", client, "cboPeriodicity", "Expiry");
            VirtualGridDataView view = Field<VirtualGridDataView>(np, "_myNetPositionIntegratedView");
            Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return Book(view).Any(r => client.Equals(r["ClientCode"]) && "Settlement".Equals(r["NetPositionType"])); }, Timeout), "no position of " + client);
            Assert.True(SelectClient(view, client), "no row of the net position is " + client + "'s");
            return np;
        }

        /// <summary>The user clicks the client's row of the net position; false if no row is the client's</summary>
        static bool SelectClient(VirtualGridDataView view, string client)
        {
            for (int row = 1; row <= view.RowCount; row++)
            {
                view.SetSelectedItem(row, new System.Collections.ArrayList { row });
                System.Collections.ArrayList selected = view.GetSelectedItem() as System.Collections.ArrayList;
                if (selected != null && selected.Count == 1 && client.Equals(((DataRow)selected[0])["ClientCode"]))
                    return true;
            }
            return false;
        }

        /// <summary>The settlement position of the first client, who buys 10 from the second, after the login's download</summary>
        static void Position(string client, string other)
        {
            WaitForLoginDownload();
            ScripAndClients(client, other);
            Assert.True(Place(client, BuyOrSellType.BUY, "10", "100"));
            Row("OrdersBookQuery", "ClientCode = '" + client + "' AND Status = 'ACCEPTED'");
            Assert.True(Place(other, BuyOrSellType.SELL, "10", "100"));
            Row("NetPositionQuery", "ClientCode = '" + client + "' AND NetPositionType = 'Settlement'");
        }

        /// <summary>
        /// Submit All in the bulk order window the main window opens for what TradeAdaptor handed it ("Submit All Inprocess
        /// Orders?" answered Yes): the client's sell order placed
        /// </summary>
        string SubmitAll(string client)
        {
            Form bulk = OrderWindow();
            try
            {
                OrderFormJobTests.Answer(() => Field<Button>(bulk, "btnSubmitAll").PerformClick());
                return Sold(client);
            }
            finally
            {
                bulk.Dispose();
            }
        }

        /// <summary>The client's sell order in the order book: exchange, scrip, side and quantity</summary>
        static string Sold(string client)
        {
            DataRow placed = Row("OrdersBookQuery", "ClientCode = '" + client + "' AND BS = 'S'");
            return placed["Exchange"] + " " + placed["Scrip"] + " " + placed["BS"] + " " + placed["Quantity"];
        }

        /// <summary>The user right-clicks the net position's selected row and picks the item of its menu</summary>
        internal static void Menu(Form np, string item)
        {
            ContextMenuStrip menu = Field<ContextMenuStrip>(np, "contextMenuStripIntegratedNetPosition");
            menu.Show(np, new System.Drawing.Point(50, 100));
            Application.DoEvents();
            Assert.True(menu.Items[item].Enabled, item + " is not offered");
            menu.Items[item].PerformClick();
            menu.Close();
        }

        /// <summary>The window the main window's OpenOrderFormInstance opens for what TradeAdaptor handed it</summary>
        Form OrderWindow()
        {
            object[] opened = MainForm.Arguments["OpenOrderFormInstance"];
            Form window = null;
            WithOrderKeys(() => (window = OrderFormJobTests.OrderWindow((EltaDor.Utility.Enums.Action)opened[0], (BuyOrSellType)opened[1], (Commands)opened[2], opened[3], (CommandContextSender)opened[4])).Show());
            Application.DoEvents();
            return window;
        }

        /// <summary>Opens a window with the order menu's shortcut keys, which grid menus name, as the main menu loads them (MainForm, which Mono cannot load)</summary>
        internal static void WithOrderKeys(System.Action open)
        {
            foreach (System.Collections.Generic.KeyValuePair<string, Shortcut> key in GridContextMenuTests.OrderKeys)
                ConfigurationService.htShortcutKeys[key.Key] = key.Value;
            try
            {
                open();
            }
            finally
            {
                foreach (string key in GridContextMenuTests.OrderKeys.Keys)
                    ConfigurationService.htShortcutKeys.Remove(key);
            }
        }

        /// <summary>The validity picked for NSE EQ on the order tab of the preferences the menu opens, applied, is kept for the order windows</summary>
        [Fact]
        public void PreferencesOrderTabKeepsTheValidityPickedForASegment()
        {
            // the settings' paths (the preferences read the workspace folder), as the program reads them at start
            ConfigurationService.SetConfigurationProperties();
            try
            {
                using (MarketJobTests.WhenShown<EltaDor.UI.Forms.Tools.PTPreferences>(form =>
                {
                    // the Order page of the window's tree, as the user picks it
                    TreeView tree = (TreeView)MarketJobTests.Find(form, "treeView");
                    tree.SelectedNode = tree.Nodes[1];
                    ((ComboBox)MarketJobTests.Find(form, "cboMarketSegment")).Text = "NSE EQ";
                    ((ComboBox)MarketJobTests.Find(form, "cboPreValidity")).Text = "IOC";
                    ((Button)MarketJobTests.Find(form, "btnApply_Order")).PerformClick();
                    form.Close();
                }))
                    MainMenu.Click("mnuPreferences");
                PreferencesController.GetPreferencesDetail();
                Assert.Equal("IOC", PreferencesController.Validity_ForNSEEQ);
            }
            finally
            {
                using (DatabaseHelper db = new DatabaseHelper())
                    db.ExecuteNonQuery("UPDATE PreferencesSetting SET PreferenceValue = 'DAY' WHERE PreferenceKey = 'Validity' AND MarketSegment = 'NSE EQ'");
                PreferencesController.Validity_ForNSEEQ = "DAY";
            }
        }

        /// <summary>Restore Defaults on the order tab of the preferences the menu opens puts back the default validity of NSE EQ</summary>
        [Fact]
        public void PreferencesOrderTabRestoresTheDefaultValidityOfASegment()
        {
            // the settings' paths (the preferences read the workspace folder), as the program reads them at start
            ConfigurationService.SetConfigurationProperties();
            string asked = null, validity = null;
            using (MarketJobTests.WhenShown<EltaDor.UI.Forms.Tools.PTPreferences>(form =>
            {
                // the Order page of the window's tree, as the user picks it
                TreeView tree = (TreeView)MarketJobTests.Find(form, "treeView");
                tree.SelectedNode = tree.Nodes[1];
                ((ComboBox)MarketJobTests.Find(form, "cboMarketSegment")).Text = "NSE EQ";
                ComboBox validities = (ComboBox)MarketJobTests.Find(form, "cboPreValidity");
                validities.Text = "IOC";
                asked = Answer(DialogResult.OK, ((Button)MarketJobTests.Find(form, "btnRestoreDefaults_Order")).PerformClick);
                validity = validities.Text;
                form.Close();
            }))
                MainMenu.Click("mnuPreferences");
            Assert.Equal("", asked);
            Assert.Equal("DAY", validity);
        }

        /// <summary>The trade book the menu opens lists the day's trades, with the buy and sell totals of its status bar</summary>
        [Fact]
        public void TradeBookListsTheTradesWithTheirTotals()
        {
            WaitForLoginDownload();
            Assert.True(Place("J2TRD1", BuyOrSellType.BUY, "10", "100"));
            Row("OrdersBookQuery", "ClientCode = 'J2TRD1' AND Status = 'ACCEPTED'");
            Assert.True(Place("J2TRD2", BuyOrSellType.SELL, "4", "100"));
            Assert.True(Place("J2TRD2", BuyOrSellType.SELL, "6", "100"));
            Row("OrdersBookQuery", "ClientCode = 'J2TRD1' AND Status = 'TRADED'");
            Assert.True(SpinWait.SpinUntil(() => Rows("TradeDetails", "ClientCode LIKE 'J2TRD%'").Rows.Count == 4, Timeout), "two trades, each with its buyer and seller");
            // mnuTrades' window
            EltaDor.UI.Forms.View.TradesForm book = new EltaDor.UI.Forms.View.TradesForm();
            book.Show();
            VirtualGridDataView view = Field<VirtualGridDataView>(book, "_tradeView");
            Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return Book(view).Count(r => r["ClientCode"].ToString().StartsWith("J2TRD")) == 4; }, Timeout));
            Assert.Equal(new[] { "J2TRD1 B 4 100.00", "J2TRD1 B 6 100.00", "J2TRD2 S 4 100.00", "J2TRD2 S 6 100.00" },
                Book(view).Where(r => r["ClientCode"].ToString().StartsWith("J2TRD")).Select(r => r["ClientCode"] + " " + r["BS"] + " " + r["Quantity"] + " " + Price(r["Price"])).OrderBy(t => t));
            // the totals of all the day's trades
            DataTable trades = Rows("TradeDetails", "");
            Assert.Equal(trades.Rows.Count.ToString(), Field<Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel>(book, "statusBarRowCount").Text);
            Assert.Equal("B Q/L:" + trades.Compute("SUM(Quantity)", "BS = 'B'"), Field<Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel>(book, "statusBarBuyQuantity").Text);
            book.Dispose();
        }

        /// <summary>
        /// Once the Trade Modify window's Refresh has brought the server's trade modify log, Modified &amp; Cancelled Trades lists
        /// the trade it names, and no other
        /// </summary>
        [Fact]
        public void ModifiedAndCancelledTradesListTheTradeTheServerModified()
        {
            WaitForLoginDownload();
            Assert.True(Place("J2MOD1", BuyOrSellType.BUY, "5", "90"));
            Row("OrdersBookQuery", "ClientCode = 'J2MOD1' AND Status = 'ACCEPTED'");
            Assert.True(Place("J2MOD2", BuyOrSellType.SELL, "5", "90"));
            Assert.True(SpinWait.SpinUntil(() => Rows("TradeDetails", "ClientCode LIKE 'J2MOD%'").Rows.Count == 2, Timeout), "the trade, with its buyer and seller");
            // mnuTradeModify's window, refreshed
            EltaDor.UI.Forms.View.TradeModifyReport log = new EltaDor.UI.Forms.View.TradeModifyReport();
            log.Show();
            Field<Button>(log, "btnRefresh").PerformClick();
            Assert.True(SpinWait.SpinUntil(() => Controller.RptExtenedProp.Count == 0, Timeout), "trade modify log downloaded");
            // mnuModifiedCancelledTrades' window, as the menu opens it
            EltaDor.UI.Forms.View.TradesForm modified = new EltaDor.UI.Forms.View.TradesForm();
            modified.ViewName = "Trades Modification";
            modified.Show();
            VirtualGridDataView view = Field<VirtualGridDataView>(modified, "_tradeView");
            Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return Book(view).Any(r => r["ClientCode"].ToString().StartsWith("J2MOD")); }, Timeout), "the modified trade");
            Assert.Equal(new[] { "J2MOD1 B 5" }, Book(view).Where(r => r["ClientCode"].ToString().StartsWith("J2MOD")).Select(r => r["ClientCode"] + " " + r["BS"] + " " + r["Quantity"]));
            Assert.Equal("Modified & Cancelled Trades", modified.Text);
            modified.Close();
            log.Close();
            ReportJobTests.Db("DELETE FROM TradeModifyLog WHERE OldClientCode LIKE 'J2%'");
        }

        /// <summary>The order book's rows</summary>
        static DataRow[] Book(VirtualGridDataView view)
        {
            return view.GetQuotePacketData().Cast<DataRow>().ToArray();
        }

        /// <summary>The user clicks the order book's row the filter picks</summary>
        internal static void Select(Form book, VirtualGridDataView view, string filter)
        {
            DataRow order = Row("OrdersBookQuery", filter);
            Func<DataRow, bool> wanted = r => r["OrderID"].Equals(order["OrderID"]);
            book.Activate();
            book.Controls.Find("grdOrderDetails", true).Single().Focus();
            SpinWait.SpinUntil(() => { Application.DoEvents(); return Book(view).Any(wanted); }, Timeout);
            for (int row = 1; row <= view.RowCount; row++)
            {
                view.SetSelectedItem(row, new System.Collections.ArrayList { row });
                System.Collections.ArrayList selected = view.GetSelectedItem() as System.Collections.ArrayList;
                if (selected != null && selected.Count == 1 && wanted((DataRow)selected[0]))
                    return;
            }
            Assert.True(false, "no row of the book is order " + order["OrderID"]);
        }

        /// <summary>The scrip master row and the clients the contract and client downloads bring</summary>
        static void ScripAndClients(params string[] clients)
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM BSEScripMaster WHERE Token = 500325");
                db.ExecuteNonQuery("INSERT INTO BSEScripMaster (Token, ShortName, Series, CompanyName, Scrip, LotSize) VALUES (500325, 'RELIANCE', 'A', 'RELIANCE INDUSTRIES LTD', '500325', 1)");
                foreach (string client in clients)
                {
                    db.ExecuteNonQuery("DELETE FROM DealerClientMap WHERE ClientID = '" + client + "'");
                    db.ExecuteNonQuery("INSERT INTO DealerClientMap (ClientID, ClientName, ClientType, TAList) VALUES ('" + client + "', '" + client + " NAME', 'CLI', 'BSE#MARGIN,MAR')");
                }
            }
        }

        /// <summary>Waits, as the user does, for the reports the login downloads</summary>
        static void WaitForLoginDownload()
        {
            Assert.True(SpinWait.SpinUntil(() => Controller.RptExtenedProp.Count == 0, Timeout), "login download: " + string.Join(",", Controller.RptExtenedProp.Keys));
        }

        /// <summary>
        /// An order sent by another program to the WCF WebHttp host (as logon() starts it with the
        /// exe config's webHttp endpoint) is logged and, placed from the external orders window, opens the order window
        /// filled with it (TradeAdaptor → the main window's branch for its exchange), whose submit places it
        /// </summary>
        [Fact]
        public void ExternalProgramsOrderIsLoggedAndPlacedFromTheExternalOrdersWindow()
        {
            ScripAndClients("J2EXT");
            int port = FreePort();
            System.ServiceModel.ServiceHost host = new System.ServiceModel.ServiceHost(typeof(EltaDor.UI.Controllers.ATControllerService));
            host.AddServiceEndpoint(typeof(EltaDor.UI.Controllers.IATControllerService), new System.ServiceModel.WebHttpBinding(), "http://127.0.0.1:" + port + "/")
                .Behaviors.Add(new System.ServiceModel.Description.WebHttpBehavior());
            host.Open();
            try
            {
                using (System.Net.WebClient client = new System.Net.WebClient())
                {
                    // a request without its nine parameters is refused, each time it comes
                    for (int i = 0; i < 2; i++)
                        Assert.Equal("\"ERROR: Invalid Parameter\"", client.DownloadString("http://127.0.0.1:" + port + "/ATControllerService/AddOrder?param=" + Uri.EscapeDataString("BSE^500325^BUY")));
                    Assert.Equal("\"Success\"", client.DownloadString("http://127.0.0.1:" + port + "/ATControllerService/AddOrder?param=" + Uri.EscapeDataString("BSE^500325^SELL^66^0^4^J2EXT^MARGIN^DAY")));
                }
            }
            finally
            {
                host.Close();
            }
            DataRow logged = (DataRow)MainForm.Arguments["OpenExternalOrderFormConfirmationBox"][0];
            Assert.Equal("BSE 500325 SELL LO 4 J2EXT", logged["Exchange"] + " " + logged["ScripCode"] + " " + logged["BuySell"] + " " + logged["OrderCategory"] + " " + logged["Quantity"] + " " + logged["ClientCode"]);

            EltaDor.UI.Forms.Orders.ExternalOrders window = new EltaDor.UI.Forms.Orders.ExternalOrders();
            window.Show();
            DataGridView grid = Field<DataGridView>(window, "grdOrders");
            // the user clicks the request's row
            grid.CurrentCell = null;
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["OrderSerialNo"].Value.Equals(logged["Id"])).Cells["Exchange"];
            Field<Button>(window, "btnPlaceOrder").PerformClick();
            // the order window of the request's exchange, filled with the request, submitted: the order is in the order book
            Form order = OrderWindow();
            try
            {
                OrderFormJobTests.Answer(() => OrderFormJobTests.Submit(order, "btnSubmit"));
                DataRow placed = Row("OrdersBookQuery", "ClientCode = 'J2EXT'");
                Assert.Equal("BSE RELIANCE S 4 66.00 MARGIN", placed["Exchange"] + " " + placed["Scrip"] + " " + placed["BS"] + " " + placed["Quantity"] + " " + Price(placed["Price"]) + " " + placed["TradingAccount"]);
            }
            finally
            {
                order.Close();
            }
            using (ATControllerDAL log = new ATControllerDAL())
                Assert.Equal("Taken", log.GetAllExternalOrderRequest().Select("OrderSerialNo = " + logged["Id"])[0]["Action"]);
            window.Dispose();
        }

        /// <summary>
        /// An order request a speech recognition program sends to the same host (SpeechRecognizationCall) is
        /// logged and put to the user for confirmation, as an order sent to AddOrder is
        /// </summary>
        [Fact]
        public void SpeechRecognitionOrderRequestIsLoggedForConfirmation()
        {
            int port = FreePort();
            System.ServiceModel.ServiceHost host = new System.ServiceModel.ServiceHost(typeof(EltaDor.UI.Controllers.ATControllerService));
            host.AddServiceEndpoint(typeof(EltaDor.UI.Controllers.IATControllerService), new System.ServiceModel.WebHttpBinding(), "http://127.0.0.1:" + port + "/")
                .Behaviors.Add(new System.ServiceModel.Description.WebHttpBehavior());
            host.Open();
            try
            {
                using (System.Net.WebClient client = new System.Net.WebClient())
                    Assert.Equal("\"Success\"", client.DownloadString("http://127.0.0.1:" + port + "/ATControllerService/SpeechRecognizationCall?param=" + Uri.EscapeDataString("BSE^500325^BUY^65^0^3^J2SPEECH^MARGIN^DAY")));
            }
            finally
            {
                host.Close();
            }
            DataRow logged = (DataRow)MainForm.Arguments["OpenExternalOrderFormConfirmationBox"][0];
            Assert.Equal("BSE 500325 BUY LO 3 J2SPEECH", logged["Exchange"] + " " + logged["ScripCode"] + " " + logged["BuySell"] + " " + logged["OrderCategory"] + " " + logged["Quantity"] + " " + logged["ClientCode"]);
        }

        internal static int FreePort()
        {
            System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>An order for the scrip (BSE 500325 unless named) filled in and submitted as the equity order window does</summary>
        static bool Place(string client, BuyOrSellType side, string quantity, string price, string exchange = "BSE", string code = "500325")
        {
            DataEntryView view = new DataEntryView(new Form(), EltaDor.Utility.Enums.Action.ADDORDER, side, TradeOrderType.EQUITYORDER, null);
            Fill(view, client, quantity, price, exchange, code);
            return view.SubmitOrder();
        }

        /// <summary>An order for the scrip (BSE 500325 unless named) filled in as the user types it into an order window</summary>
        static void Fill(DataEntryView view, string client, string quantity, string price, string exchange = "BSE", string code = "500325")
        {
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_EXCHANGE, exchange);
            view.setScripDetails_Code(view.OrderTradingObject, exchange, code);
            view.SetValue(TradingObject.COLUMNDEFID_PROCLI, "CLI");
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_CLIENTCODE, client);
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT, "MARGIN");
            view.SetValue(TradingObject.COLUMNDEFID_TYPE, "RL(Normal)");
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_TOTALQTY, quantity);
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_PRICE, price);
            Assert.Equal("", view.OrderTradingObject.RunRules());
        }

        internal static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>Runs the user's action and gives the reply to the message box it asks</summary>
        internal static string Answer(DialogResult reply, System.Action action)
        {
            string asked = "";
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Modal && f.DialogResult == DialogResult.None).ToArray())
                    {
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        asked += (text != null ? text.GetValue(box) : box.Text) + "|";
                        box.DialogResult = reply;
                    }
                };
                timer.Start();
                action();
            }
            return asked;
        }

        /// <summary>The first row of the view the filter picks, once there is one</summary>
        static DataRow Row(string view, string filter)
        {
            DataTable rows = null;
            SpinWait.SpinUntil(() => { Application.DoEvents(); return (rows = Rows(view, filter)).Rows.Count > 0; }, Timeout);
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
