using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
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
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.View;
using EltaDor.Utility;
using Xunit;
using static EltaDor.Utility.Enums;

namespace EltaDor.Tests
{
    /// <summary>
    /// The trading stand-in started as run.sh starts it, with stubs/run-data.txt, the program's own login as DEALER1
    /// and its Download Masters window: the scrips and clients they bring, an order of a downloaded client modified from the order
    /// book, a trade's product modified from the trade book. No row is written by the tests but a COMNSE trade, which the data's dealer cannot make.
    /// </summary>
    public class RunDataJobTests : IDisposable
    {
        static readonly TradeController Controller;
        readonly Server _server = new Server(0, File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "stubs", "run-data.txt")));
        // the main window answering Yes to the order alerts it asks, as the dealer does
        readonly OrderFormJobTests.MainWindow MainForm = new ExerciseJobTests.MainWindow();

        static RunDataJobTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FeedServerTests).TypeHandle);
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            FrameworkTests.DefineOrderColumns();
            MarketTests.MapContextMenus();
            Controller = FeedServerTests.NewController();
            // as EltaDorApplication.InitialiseServices sets it at start
            EltaDorApplication.TradeAdaptor = EltaDorApplication.TradeAdaptor ?? new TradeAdaptor();
        }

        public RunDataJobTests()
        {
            // the data's clients' rows of an earlier test (the stand-in numbers its orders and trades from the start again)
            ReportJobTests.Db("DELETE FROM OrdersBook WHERE ClientCode LIKE 'CL00%'", "DELETE FROM Trade WHERE ClientCode LIKE 'CL00%'", "DELETE FROM TradeModifyLog WHERE ClientCode LIKE 'CL00%'",
                "DELETE FROM NetPosition WHERE ClientCode LIKE 'CL00%'", "DELETE FROM DPHoldingReport WHERE ClientCode LIKE 'CL00%'", "DELETE FROM ClientMargin WHERE ClientCode LIKE 'CL00%'");
            OrderBookTests.LogIn(_server, (IMainController)MainForm.GetTransparentProxy(), Controller, new ReportDataCache(), "DEALER1", "secret");
            // mnuDownloadMasters' window, with every exchange of the login checked (the main window shows it as a dialog)
            DownloadMasters masters = new DownloadMasters();
            masters.Show();
            ((Button)masters.Controls.Find("btnDownload", true)[0]).PerformClick();
            Assert.True(ToolJobTests.Pump(() => MainForm.Calls.Contains("SetBroadcastMessage(Security Masters Updation completed successfully ...)")), "masters downloaded");
            masters.Close();
        }

        public void Dispose()
        {
            OrderBookTests.LogOff(_server);
        }

        /// <summary>The login lists the dealer's exchanges and brings its two clients with its products; Download Masters a few scrips of each exchange</summary>
        [Fact]
        public void LoginAndDownloadMastersBringTheDatasClientsAndScrips()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                Assert.Equal("BSE:1,500209,500325,532540 FONSE:35001,35002,35003,35004,35005 MCX:245101,245201 NSE:1594,2885,11536,26000,26009", string.Join(" ", EltaDorApplication.DealerInfo.ExchangeList.OrderBy(e => e)
                    .Select(e => e + ":" + db.ExecuteScalar("SELECT GROUP_CONCAT(Token ORDER BY Token) FROM " + e + "ScripMaster"))));
                string products = "NSE#MARGIN,MAR||NSE#DELIVERY,DEL||BSE#MARGIN,MAR||BSE#DELIVERY,DEL||FONSE#MARGIN,MAR||MCX#MARGIN,MAR";
                Assert.Equal(new[] { "CL001 ARJUN " + products, "CL002 MEERA " + products }, db.ExecuteDataTable("SELECT ClientID, ClientName, TAList FROM DealerClientMap WHERE ClientID LIKE 'CL00%' ORDER BY ClientID")
                    .Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            }
        }

        /// <summary>Map Client View, from its menu item, shows its columns and the login's two clients</summary>
        [Fact]
        public void MapClientViewShowsItsColumnsAndTheDownloadedClients()
        {
            DealerClientMapViewForm view = MainMenu.Open<DealerClientMapViewForm>("mnuDealerClientMapView");
            try
            {
                ReportJobTests.Column(view, "grdDealerMap", "ClientID", "CL002");
                string[][] cells = MarketTests.Cells(view, "grdDealerMap");
                Assert.Equal(new[] { "Client Code", "Client Name", "Category", "Type", "Product", "DP ID", "Settlor" }, cells[0]);
                Assert.Equal(new[] { "CL001 ARJUN", "CL002 MEERA" }, cells.Skip(1).Where(r => r[0].StartsWith("CL00")).Select(r => r[0] + " " + r[1]));
            }
            finally
            {
                view.Close();
            }
        }

        /// <summary>
        /// The indices view the menu item opens (shown as the main window's showindexForm shows it, MainMenu.Create) lists the data's indices it starts with (NIFTY 50 and SENSEX of IndexMapping),
        /// at the prices of the feed stand-in (run.sh's), which the program logs in to
        /// </summary>
        [Fact]
        public void IndicesViewListsTheDatasIndices_AtTheFeedsPrices()
        {
            FeedServerTests feed = LogInToFeed();
            IndexViewForm indices = null;
            try
            {
                indices = MainMenu.Create<IndexViewForm>("mnuIndicesView");
                ListedAtFeedsPrices(indices, "NSE!NIFTY", "BSE!SENSEX");
            }
            finally
            {
                indices?.Close();
                feed.Dispose();
                ReportJobTests.Db("DELETE FROM PortfolioDetails WHERE InstrumentType = 'Index'");
            }
        }

        /// <summary>
        /// The indices view lists these rows, each at the feed's price of its index: the feed's market as run.sh seeds it, walked
        /// as far as the quote's volume (source 4 NSE, 1 BSE)
        /// </summary>
        static void ListedAtFeedsPrices(IndexViewForm indices, params string[] rows)
        {
            QuotePacket[] listed = MarketJobTests.GridView(indices, "_gridIndex").GetQuotePacketData().Cast<QuotePacket>().ToArray();
            Assert.Equal(rows, listed.Select(q => q.MapKey));
            FeedServer.Market market = new FeedServer.Market(1, null);
            Func<QuotePacket, bool> atFeedsPrice = quote =>
            {
                string key = (quote.MapKey.StartsWith("NSE") ? "4" : "1") + quote.MapKey.Substring(3);
                FeedServer.Scrip priced = market.Tick(key);
                while (priced.Ttq < FeedServerTests.Traded(quote))
                    market.Tick(key);
                return priced.Ttq == FeedServerTests.Traded(quote) && priced.Ltp.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) == quote.getFieldValue("LTP");
            };
            foreach (QuotePacket quote in listed)
                Assert.True(SpinWait.SpinUntil(() => FeedServerTests.Traded(quote) > 0 && atFeedsPrice(quote), FeedServerTests.Timeout), quote.MapKey + " at " + quote.getFieldValue("LTP"));
        }

        /// <summary>The feed stand-in as run.sh starts it (its walk from seed 1), which the program logs in to</summary>
        FeedServerTests LogInToFeed()
        {
            FeedServerTests feed = new FeedServerTests(new FeedServer.Market(1, null));
            EltaDorApplication.MainFormController = (IMainController)MainForm.GetTransparentProxy();
            feed.LogIn("secret");
            Assert.True(MainForm.Called("Status(FS,True)"), "feed login");
            return feed;
        }

        /// <summary>
        /// Set Index, opened from the indices view the menu item opens, adds NIFTY BANK (NSE) and SENSEX (BSE), double-clicked
        /// in its list of the segment's indices, after the user has deleted SENSEX and NIFTY 50 from the view; the view opened again lists
        /// them, each under the code the feed quotes it by, at the feed's price, before and after the view is opened again
        /// </summary>
        [Fact]
        public void SetIndexAddsNiftyBankAndSensex_WhichTheIndicesViewKeeps()
        {
            FeedServerTests feed = LogInToFeed();
            IndexViewForm indices = MainMenu.Create<IndexViewForm>("mnuIndicesView");
            // the view's "Add Index" opens Set Index over the main window, which Mono lacks: opened as it does
            SetIndexForm setIndex = new SetIndexForm { TopMost = true };
            try
            {
                VirtualGridDataView view = MarketJobTests.GridView(indices, "_gridIndex");
                Func<string[]> listed = () => view.GetQuotePacketData().Cast<QuotePacket>().Select(q => q.MapKey).ToArray();
                // SENSEX, then NIFTY 50, chosen and deleted from the view's menu
                foreach (string deleted in new[] { "BSE!SENSEX", "NSE!NIFTY" })
                {
                    int row = Array.IndexOf(listed(), deleted) + 1;
                    OrderToolJobTests.Field<EltaDor.CustomControls.VirtualGrid>(indices, "_gridIndex").CurrentCell.MoveTo(row, 1);
                    view.SetSelectedItem(row, new ArrayList { row });
                    OrderToolJobTests.Field<ContextMenuStrip>(indices, "CMenuIndexView").Items["mnuDelete"].PerformClick();
                }
                Assert.Equal(0, view.RowCount);

                setIndex.Show();
                foreach (string[] index in new[] { new[] { "NSE", "NIFTY BANK" }, new[] { "BSE", "SENSEX" } })
                {
                    MarketJobTests.Find(setIndex, "cboSegment").Text = index[0];
                    ((Button)MarketJobTests.Find(setIndex, "btnOK")).PerformClick();
                    VirtualGridDataView master = MarketJobTests.GridView(setIndex, "_gridIndexView");
                    QuotePacket picked = master.GetQuotePacketData().Cast<QuotePacket>().Single(q => q.LongName == index[1]);
                    // the user double-clicks its row, as the grid tells the view
                    ((MulticastDelegate)typeof(VirtualGridDataView).GetField("OnGridCellClicked", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(master))
                        .DynamicInvoke(master, new VirtualGridCellClickEventArgs(picked, 1, 1, false, true));
                }
                ListedAtFeedsPrices(indices, "NSE!BANKNIFTY", "BSE!SENSEX");
                indices.Close();
                indices = MainMenu.Create<IndexViewForm>("mnuIndicesView");
                ListedAtFeedsPrices(indices, "NSE!BANKNIFTY", "BSE!SENSEX");
            }
            finally
            {
                setIndex.Close();
                indices.Close();
                feed.Dispose();
                ReportJobTests.Db("DELETE FROM PortfolioDetails WHERE InstrumentType = 'Index'");
            }
        }

        /// <summary>
        /// An order placed for a downloaded client in the order window's product is modified from the order book (the modification
        /// window takes the product from the client's downloaded ones) and the order book then holds the new price
        /// </summary>
        [Fact]
        public void OrderBookModifiesAnOrderOfADownloadedClient()
        {
            Assert.True(OrderBookTests.Submit(BuyOrSellType.BUY, "CL001", "10", "2450"));
            OrderBookTests.Row("OrdersBookQuery", "ClientCode = 'CL001' AND Status = 'ACCEPTED'");
            // mnuOrdersBook's window, the order chosen and Modify of its menu
            OrdersBookForm book = null;
            OrderToolJobTests.WithOrderKeys(() => (book = new OrdersBookForm()).Show());
            try
            {
                OrderToolJobTests.Select(book, OrderToolJobTests.Field<VirtualGridDataView>(book, "_orderView"), "ClientCode = 'CL001'");
                OrderToolJobTests.Field<ContextMenuStrip>(book, "cxtOrderDetails").Items["mnuModify"].PerformClick();
                Form modify = Application.OpenForms.OfType<MultipleOrderModification>().Single();
                OrderToolJobTests.Field<TextBox>(modify, "txtPrice").Text = "2455";
                Assert.Equal("", OrderFormJobTests.Answer(() => OrderToolJobTests.Field<Button>(modify, "btnSubmit").PerformClick()));
                Assert.Equal("10", OrderBookTests.Row("OrdersBookQuery", "ClientCode = 'CL001' AND Price = 2455")["Quantity"].ToString());
            }
            finally
            {
                book.Dispose();
            }
        }

        /// <summary>
        /// Bulk Modify Orders' Modify SL Trigger Price opens the window on the book's stop-loss orders with the trigger
        /// price only, and the order goes out with the new trigger at its own price; a status view's View menu shows another status
        /// </summary>
        [Fact]
        public void OrderBookModifiesTheTriggerPriceOfAStoplossOrder()
        {
            // CL001's buy of 10 RELIANCE at 2460, triggered at 2455
            DataEntryView order = new DataEntryView(new Form(), EltaDor.Utility.Enums.Action.ADDORDER, BuyOrSellType.BUY, TradeOrderType.EQUITYORDER, null);
            order.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_EXCHANGE, "BSE");
            order.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_SCRIP, "500325");
            order.SetValue(TradingObject.COLUMNDEFID_PROCLI, "CLI");
            order.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_CLIENTCODE, "CL001");
            order.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT, "MARGIN");
            order.SetValue(TradingObject.COLUMNDEFID_TYPE, "RL(Normal)");
            order.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_TOTALQTY, "10");
            order.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_PRICE, "2460");
            order.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_TRIGPRICE, "2455");
            Assert.Equal("", order.OrderTradingObject.RunRules());
            order.SubmitAllOrder();
            OrderBookTests.Row("OrdersBookQuery", "ClientCode = 'CL001' AND TriggerPrice = 2455 AND Status = 'ACCEPTED'");
            OrdersBookForm book = null;
            OrderToolJobTests.WithOrderKeys(() => (book = new OrdersBookForm()).Show());
            try
            {
                VirtualGridDataView view = OrderToolJobTests.Field<VirtualGridDataView>(book, "_orderView");
                Assert.True(ToolJobTests.Pump(() => view.GetQuotePacketData().Count > 0));
                ((ToolStripMenuItem)OrderToolJobTests.Field<ContextMenuStrip>(book, "cxtOrderDetails").Items["mnuBulkOrder"]).DropDownItems["mnuTriggerPrice"].PerformClick();
                Form modify = Application.OpenForms.OfType<MultipleOrderModification>().Single();
                Assert.True(OrderToolJobTests.Field<TextBox>(modify, "txtTriggerPrice").Visible, "the trigger price is offered");
                OrderToolJobTests.Field<TextBox>(modify, "txtTriggerPrice").Text = "2458";
                Assert.Equal("", OrderFormJobTests.Answer(() => OrderToolJobTests.Field<Button>(modify, "btnSubmit").PerformClick()));
                DataRow modified = OrderBookTests.Row("OrdersBookQuery", "ClientCode = 'CL001' AND TriggerPrice = 2458");
                Assert.Equal("10 2460", modified["Quantity"] + " " + Convert.ToDouble(modified["Price"]));
            }
            finally
            {
                book.Dispose();
            }
            // the book of the main menu's Order › Traded (as UserCommands_ClickEvent makes it) shows the order under its View › Accepted
            OrderToolJobTests.WithOrderKeys(() => (book = new OrdersBookForm("Status ='TRADED'")).Show());
            try
            {
                VirtualGridDataView view = OrderToolJobTests.Field<VirtualGridDataView>(book, "_orderView");
                ((ToolStripMenuItem)OrderToolJobTests.Field<ContextMenuStrip>(book, "cxtOrderDetails").Items["mnuView"]).DropDownItems["Accepted"].PerformClick();
                Assert.True(ToolJobTests.Pump(() => view.GetQuotePacketData().Cast<DataRow>().Any(r => r["ClientCode"].Equals("CL001") && r["Status"].Equals("ACCEPTED"))), "View › Accepted shows the order");
            }
            finally
            {
                book.Dispose();
            }
        }

        /// <summary>
        /// The spread window (mnuSpreadOrder raises Cmd_CREATE_SPREAD) given the data's January NIFTY future offers both NIFTY
        /// expiries for the sell leg; a spread of a lot of it and the February future for CL001 places both legs
        /// </summary>
        [Fact]
        public void SpreadWindowPlacesBothLegsOfAFuturesSpreadOfTheTwoNiftyExpiries()
        {
            Form form = OrderFormJobTests.Open(Commands.Cmd_CREATE_SPREAD, BuyOrSellType.Buy);
            try
            {
                ((ISecurityToolbar)form).AddScrip("FONSE", "35001", "35001", "NIFTY", "NIFTY 50 FUT 28-JAN-2027");
                Assert.Equal(new[] { "28JAN2027", "25FEB2027" }, OrderToolJobTests.Field<ComboBox>(form, "cboSellExpiryDate").Items.Cast<object>().Select(Convert.ToString));
                OrderFormJobTests.Enter(form, "cboSellExpiryDate", "25FEB2027", "txtClient", "CL001", "txtQuantity", "75", "txtBuyPrice", "24000", "txtSellPrice", "24100");
                Assert.Equal("Do you want to place this spread order for NIFTY\n", OrderFormJobTests.Answer(() => OrderFormJobTests.Submit(form, "btnSubmit")));
                foreach (string leg in new[] { "B' AND Scrip = 'NIFTY27JANFUT", "S' AND Scrip = 'NIFTY27FEBFUT" })
                    Assert.Equal("75", OrderBookTests.Row("OrdersBookQuery", "ClientCode = 'CL001' AND Status = 'ACCEPTED' AND BS = '" + leg + "'")["Quantity"].ToString());
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// CL001's buy of 2 GOLDM in the commodity window, traded against CL002's sell, is the position Derivative Request
        /// Intimation (mnuDerivativeRequestIntension) finds by the contract's code: its delivery intention is sent and listed ACCEPTED,
        /// and the Delivery Report's Refresh brings it, delivered. The report's Modify Delivery Intention sends it with 1 lot, its Cancel
        /// cancels it; a cancelled one is not modified. One on SILVERM, which CL001 does not hold, is refused and nothing is sent.
        /// A user of trading source 7 whose client is CL001 finds that client in the report's locked box.
        /// </summary>
        [Fact]
        public void DeliveryIntentionOfAnMcxBuyIsSentAndInTheDeliveryReport_ModifiedAndCancelledFromIt_OneWithNoPositionIsRefused()
        {
            // mnuPlaceCommBuyOrders, mnuPlaceCommSellOrders
            foreach (string client in new[] { "CL001", "CL002" })
                OrderFormJobTests.PlaceContract("MCX", "245101", "GOLDM", "GOLDM FUT 05-FEB-2027", client, client == "CL001" ? BuyOrSellType.Buy : BuyOrSellType.Sell, "2", "72000");
            Assert.Equal("2", OrderBookTests.Row("NetPositionQuery", "ClientCode = 'CL001' AND Exchange = 'MCX' AND NetPositionType = 'Settlement'")["Net Qty"].ToString());
            foreach (string scrip in new[] { "245201", "245101" })
            {
                // mnuDerivativeRequestIntension (OrderFormInvoke raises Dummy_DER_NEW)
                Form intention = OrderFormJobTests.Open(Commands.Dummy_DER_NEW, BuyOrSellType.Buy);
                try
                {
                    Assert.True(OrderToolJobTests.Field<ComboBox>(intention, "cboExchange").FindStringExact("MCX") >= 0, "the exchange box offers MCX");
                    ((ISecurityToolbar)intention).AddScrip("MCX", scrip, scrip, scrip == "245101" ? "GOLDM" : "SILVERM", "");
                    OrderFormJobTests.Enter(intention, "txtClientCode", "CL001", "txtTotalQty", "2");
                    string said = OrderFormJobTests.Answer(() => OrderFormJobTests.Submit(intention, "btnDeliveryIntention"));
                    Assert.Equal(scrip == "245201", said.Contains("No Buy position for the selected scrip"));
                }
                finally
                {
                    intention.Close();
                }
            }
            OrderBookTests.Row("OrdersBookQuery", "ClientCode = 'CL001' AND Exchange = 'MCX' AND Status = 'ACCEPTED'");
            using (DatabaseHelper db = new DatabaseHelper())
                Assert.Equal(new[] { "245101 2 TRADED", "245101 2 ACCEPTED" }, db.ExecuteDataTable("SELECT Scrip, Quantity, Status FROM OrdersBookQuery WHERE ClientCode = 'CL001' AND Exchange = 'MCX' ORDER BY OrderID")
                    .Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            // mnuDeliveryReport's window (the menu asks for EXERCISEORDER, which the data gives DEALER1): its Refresh brings the report, its Go
            // shows the client's row, whose menu offers its modification and cancellation. It is opened anew for each look: an open one's
            // Go, its filter unchanged, shows again the rows it read before.
            DeliveryReport report = null;
            ContextMenuStrip menu = null;
            Func<string> listed = () =>
            {
                report?.Close();
                report = MainMenu.Open<DeliveryReport>("mnuDeliveryReport");
                menu = OrderToolJobTests.Field<ContextMenuStrip>(report, "cxtDeliveryReport");
                Func<int> loaded = () => MainForm.Calls.Count(c => c == "SetBroadcastMessage(DeliveryReport Loaded.)");
                int before = loaded();
                ((Button)MarketJobTests.Find(report, "btnRefresh")).PerformClick();
                Assert.True(SpinWait.SpinUntil(() => loaded() > before, FeedServerTests.Timeout), "the report's download");
                MarketJobTests.Find(report, "cboClientCode").Text = "CL001";
                ((Button)MarketJobTests.Find(report, "btnGo")).PerformClick();
                string row = MarketTests.Row(report, "grdDeliveryReport", "ClientCode", "CL001", "Exchange", "Scrip", "Contract", "Quantity", "OrderStatus");
                OrderToolJobTests.Field<VirtualGridDataView>(report, "_deliveryReportView").SetSelectedItem(1, new ArrayList { 1 });
                menu.Show(report, new System.Drawing.Point(50, 100));
                Application.DoEvents();
                Assert.True(menu.Items["mnuModifyDelInt"].Available && menu.Items["mnuCancelDelInt"].Available, "Modify/Cancel Delivery Intention offered");
                return row;
            };
            // the window the menu's item opens (through the main window's OpenOrderFormInstance), its question answered
            string asked = null;
            Func<string, Form> opened = item =>
            {
                Form[] before = Application.OpenForms.Cast<Form>().ToArray();
                asked = OrderFormJobTests.Answer(menu.Items[item].PerformClick);
                return Application.OpenForms.Cast<Form>().Except(before).SingleOrDefault();
            };
            try
            {
                Assert.Equal("MCX 245101 GOLDM27FEBFUT 2 DELIVERED", listed());
                // Modify opens the intention window with the row's values: 1 lot submitted in place of 2
                Form modify = opened("mnuModifyDelInt");
                Assert.True(modify != null, "Modify Delivery Intention opens no window");
                Assert.Equal("MCX GOLDM CL001 2", string.Join(" ", new[] { "cboExchange", "txtSymbol", "txtClientCode", "txtTotalQty" }.Select(b => MarketJobTests.Find(modify, b).Text)));
                OrderFormJobTests.Enter(modify, "txtTotalQty", "1");
                OrderFormJobTests.Answer(() => OrderFormJobTests.Submit(modify, "btnDeliveryIntention"));
                modify.Close();
                Assert.Equal("MCX 245101 GOLDM27FEBFUT 1 DELIVERED", listed());
                // Cancel, confirmed, opens it to be cancelled
                Form cancel = opened("mnuCancelDelInt");
                Assert.Equal("Do you want to cancel the order\n", asked);
                OrderFormJobTests.Answer(() => OrderFormJobTests.Submit(cancel, "btnDeliveryIntention"));
                cancel.Close();
                Assert.Equal("MCX 245101 GOLDM27FEBFUT 1 CANCELLED", listed());
                // a cancelled intention is not modified: nothing opens, nothing is asked of the main window
                int opening = MainForm.Calls.Count(c => c.StartsWith("OpenOrderFormInstance("));
                Assert.Null(opened("mnuModifyDelInt"));
                Assert.Equal("Only Delivered Intention Order can be modified or cancelled\n", asked);
                Assert.Equal(opening, MainForm.Calls.Count(c => c.StartsWith("OpenOrderFormInstance(")));
                // a user of trading source 7 (as its login sets it), whose own client is CL001 (its login reply's ClientCode): the
                // report's box, locked, holds that client for its Go
                FieldInfo clientCode = typeof(DealerClass).GetField("_clientCode", BindingFlags.Instance | BindingFlags.NonPublic);
                string source = EltaDorApplication.DealerInfo.Source, own = EltaDorApplication.DealerInfo.ClientCode;
                EltaDorApplication.DealerInfo.Source = "7";
                clientCode.SetValue(EltaDorApplication.DealerInfo, "CL001");
                try
                {
                    report.Close();
                    report = MainMenu.Open<DeliveryReport>("mnuDeliveryReport");
                    Control box = MarketJobTests.Find(report, "cboClientCode");
                    Assert.Equal("CL001 False", box.Text + " " + box.Enabled);
                }
                finally
                {
                    EltaDorApplication.DealerInfo.Source = source;
                    clientCode.SetValue(EltaDorApplication.DealerInfo, own);
                }
            }
            finally
            {
                menu?.Close();
                report?.Close();
            }
        }

        /// <summary>
        /// The client dashboard's reports (mnuClientDashboard; made as ClientDashboard.LoadReports makes them: its chart needs what Mono's
        /// DataVisualization lacks), narrowed to CL001 as its client box does, show CL001's order, trade, position, downloaded margin and
        /// holding, none of CL002's; CL001's next order shows in its order book as it comes
        /// </summary>
        [Fact]
        public void ClientDashboardShowsTheChosenClientsOrdersTradesPositionMarginAndHoldings()
        {
            Assert.True(OrderBookTests.Submit(BuyOrSellType.BUY, "CL001", "5", "2450"));
            OrderBookTests.Row("OrdersBookQuery", "ClientCode = 'CL001' AND Status = 'ACCEPTED'");
            Assert.True(OrderBookTests.Submit(BuyOrSellType.SELL, "CL002", "5", "2450"));
            OrderBookTests.Row("NetPositionQuery", "ClientCode = 'CL001'");
            Form dashboard = new Form();
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            dashboard.Controls.Add(tabs);
            dashboard.Show();
            Form[] reports = { new OrdersBookForm("1=2", true), new TradesForm("1=2", true), new NetPositionIntegratedForm("1=2", "ClientDashboard"),
                new ClientMarginReportForm("1=2", true), new DPHoldingReport("1=2", true) };
            try
            {
                OrderToolJobTests.WithOrderKeys(() =>
                {
                    foreach (Form report in reports)
                    {
                        tabs.TabPages.Add(new TabPage(report.Name));
                        report.TopLevel = false;
                        tabs.TabPages[tabs.TabCount - 1].Controls.Add(report);
                        report.Show();
                    }
                    // the user opens each tab
                    foreach (TabPage page in tabs.TabPages)
                    {
                        tabs.SelectedTab = page;
                        Application.DoEvents();
                    }
                });
                // the client box's code, as the client lookup gives it back (FetchAllDetail)
                using (MapClientDAL clients = new MapClientDAL())
                    Assert.Equal("ARJUN", clients.GetMapClientDetails("CL001").Tables[0].Rows[0]["ClientName"]);
                foreach (Form report in reports)
                    report.GetType().GetMethod("SetFilterFromDashboard").Invoke(report, new object[] { "CL001" });
                string[] views = { "_orderView", "_tradeView", "_myNetPositionIntegratedView", "_ClientMarginReportView", "_dpHoldingView" };
                string[] columns = { "Status Quantity", "BS Quantity", "Net_Qty", "SegmentAccount", "ScripName AvailableQty" };
                Func<int, string[]> listed = tab => OrderToolJobTests.Field<VirtualGridDataView>(reports[tab], views[tab]).GetQuotePacketData().Cast<DataRow>()
                    .Where(r => r["ClientCode"].ToString().StartsWith("CL00")).Select(r => r["ClientCode"] + " " + string.Join(" ", columns[tab].Split(' ').Select(c => r[c.Replace('_', ' ')]))).ToArray();
                Assert.Equal(new[] { "CL001 TRADED 5", "CL001 B 5", "CL001 5", "CL001 MARGIN", "CL001 TATA CONSULTANCY SERVICES LTD 10" }, Enumerable.Range(0, views.Length).SelectMany(listed));
                Assert.True(OrderBookTests.Submit(BuyOrSellType.BUY, "CL001", "3", "2440"));
                Assert.True(ToolJobTests.Pump(() => listed(0).Contains("CL001 ACCEPTED 3")), "the new order in the dashboard's order book");
            }
            finally
            {
                dashboard.Close();
            }
        }

        /// <summary>
        /// CL001's buy of the data's BSE RELIANCE traded against CL002's sell, and CL001's buy of 2 GOLDM (MCX) in the commodity
        /// window against CL002's sell, the dealer's four trades, show once each in the trades ticker (mnuTickerTrades), as the main
        /// window builds the strip (IntializeTicker: each trade's ScripCode read as a number) and shows it (AddAndShowTicker): the
        /// dealer's trades loaded and drawn, then the portfolio every strip is shown with added
        /// </summary>
        [Fact]
        public void TradesTickerShowsEachOfTheDealersTradesOnce()
        {
            Assert.True(OrderBookTests.Submit(BuyOrSellType.BUY, "CL001", "5", "2450"));
            OrderBookTests.Row("OrdersBookQuery", "ClientCode = 'CL001' AND Status = 'ACCEPTED'");
            Assert.True(OrderBookTests.Submit(BuyOrSellType.SELL, "CL002", "5", "2450"));
            foreach (string client in new[] { "CL001", "CL002" })
            {
                OrderBookTests.Row("TradeDetails", "ClientCode = '" + client + "'");
                // the client's RELIANCE trade there, its GOLDM order (mnuPlaceCommBuyOrders, mnuPlaceCommSellOrders)
                OrderFormJobTests.PlaceContract("MCX", "245101", "GOLDM", "GOLDM FUT 05-FEB-2027", client, client == "CL001" ? BuyOrSellType.Buy : BuyOrSellType.Sell, "2", "72000");
            }
            foreach (string client in new[] { "CL001", "CL002" })
                OrderBookTests.Row("TradeDetails", "ClientCode = '" + client + "' AND Exchange = 'MCX'");
            EltaDor.CustomControls.Ticker ticker = new EltaDor.CustomControls.Ticker { Name = "tickerTrades", MaxItemsCanbeKept = 10, UpTrendImage = new System.Drawing.Bitmap(9, 9),
                DownTrendImage = new System.Drawing.Bitmap(9, 9), NoTrendImage = new System.Drawing.Bitmap(9, 9) };
            Form main = new Form();
            main.Controls.Add(ticker);
            try
            {
                main.Show();
                DataTable trades;
                using (OrdersBookDAL orders = new OrdersBookDAL())
                    TickerView._tickerTrade = trades = orders.GetTradeOrdersDetails("Trade", null, String.Format(" OrderPlacedBy='{0}'", EltaDorApplication.DealerInfo.ClientCode));
                // the trades strip reads the trade table, not the rows it is given
                ticker.ViewTicker.LoadPortPolioDetails(null);
                ticker.ViewTicker.AddPortfolio(0);
                Assert.Equal(new[] { "CL001 500325 RELIANCE EQUITIES", "CL001 245101 GOLDM FUTURES", "CL002 500325 RELIANCE EQUITIES", "CL002 245101 GOLDM FUTURES" },
                    trades.Select("ClientCode LIKE 'CL00%'", "ClientCode, Exchange").Select(r => r["ClientCode"] + " " + r["ScripCode"] + " " + r["SymbolScripID"] + " " + r["InstrumentType"]));
                Assert.Equal(trades.Rows.Count, ((IList)typeof(EltaDor.CustomControls.Ticker).GetField("_items", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ticker)).Count);
            }
            finally
            {
                ticker.HideTradeTicker();
                main.Close();
            }
        }

        /// <summary>
        /// A trade the trades ticker names no scrip for (an auction trade, BSEAU) after a RELIANCE buy: the strip draws the
        /// buy alone, not the auction trade under the buy's label
        /// </summary>
        [Fact]
        public void TradesTickerDrawsNoTradeUnderTheLabelOfTheTradeBefore()
        {
            DataTable trades = new DataTable();
            foreach (string column in new[] { "Exchange", "Quantity", "Price", "BuySellIndicator", "InstrumentType", "SymbolScripID", "SERIES", "InstrumentName", "ExpiryDate", "StrikePrice", "OptionType" })
                trades.Columns.Add(column);
            trades.Rows.Add("BSE", "5", "2450", "B", "EQUITIES", "RELIANCE", "A", "", "", "", "");
            trades.Rows.Add("BSEAU", "5", "2440", "S", "EQUITIES", "RELIANCE", "A", "", "", "", "");
            EltaDor.CustomControls.Ticker ticker = new EltaDor.CustomControls.Ticker { Name = "tickerTrades", MaxItemsCanbeKept = 10, UpTrendImage = new System.Drawing.Bitmap(9, 9),
                DownTrendImage = new System.Drawing.Bitmap(9, 9), NoTrendImage = new System.Drawing.Bitmap(9, 9) };
            Form main = new Form();
            main.Controls.Add(ticker);
            try
            {
                main.Show();
                TickerView._tickerTrade = trades;
                ticker.ViewTicker.LoadPortPolioDetails(null);
                Assert.Equal(1, ((IList)typeof(EltaDor.CustomControls.Ticker).GetField("_items", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ticker)).Count);
            }
            finally
            {
                ticker.HideTradeTicker();
                main.Close();
            }
        }

        /// <summary>
        /// A trade chosen in the trade book and modified (Modify of its menu) to a new product in the order window the main window opens
        /// for it, as the server's reply tells: with the trade book still open, Modified &amp; Cancelled Trades lists it under its new product
        /// </summary>
        [Fact]
        public void TradeBookModifiesATradesProduct_ListedInModifiedAndCancelledTrades()
        {
            // mnuTrades' window
            TradesForm trades = new TradesForm();
            trades.Show();
            Form order = ModifyTradesProduct(trades, MainForm);
            TradesForm modified = null;
            try
            {
                // mnuModifiedCancelledTrades' window, as the menu opens it, lists the trade
                modified = new TradesForm { ViewName = "Trades Modification" };
                modified.Show();
                VirtualGridDataView list = OrderToolJobTests.Field<VirtualGridDataView>(modified, "_tradeView");
                Func<string[]> listed = () => list.GetQuotePacketData().Cast<DataRow>().Where(r => r["ClientCode"].ToString().StartsWith("CL00"))
                    .Select(r => r["ClientCode"] + " " + r["BS"] + " " + r["Quantity"] + " " + r["ProductType"]).ToArray();
                string[] expected = { "CL001 B 5 DELIVERY" };
                ToolJobTests.Pump(() => listed().SequenceEqual(expected));
                Assert.Equal(expected, listed());
            }
            finally
            {
                order.Close();
                modified?.Close();
                trades.Close();
            }
        }

        /// <summary>
        /// CL001's buy of the data's NIFTY future (FONSE) against CL002's sell; the trade book's Filter... asked for that
        /// contract (NSE Fut, FUTIDX, NIFTY and its expiry, as the filter lists them) keeps both trades
        /// </summary>
        [Fact]
        public void TradeBookFilterKeepsTheTradesOfTheContractAsked()
        {
            foreach (string client in new[] { "CL001", "CL002" })
            {
                // mnuPlaceDervBuyOrders' and mnuPlaceDervSellOrders' window
                OrderFormJobTests.PlaceContract("FONSE", "35001", "NIFTY", "NIFTY 50 FUT 28-JAN-2027", client, client == "CL001" ? BuyOrSellType.Buy : BuyOrSellType.Sell, "75", "24000");
                OrderBookTests.Row(client == "CL001" ? "OrdersBookQuery" : "TradeDetails", "ClientCode = '" + client + "' AND Exchange = 'FONSE'");
            }
            TradesForm trades = new TradesForm();
            trades.Show();
            try
            {
                VirtualGridDataView view = OrderToolJobTests.Field<VirtualGridDataView>(trades, "_tradeView");
                Func<string[]> listed = () => view.GetQuotePacketData().Cast<DataRow>().Where(r => r["ClientCode"].ToString().StartsWith("CL00"))
                    .Select(r => r["ClientCode"] + " " + r["Scrip"]).OrderBy(r => r).ToArray();
                string[] both = { "CL001 NIFTY27JANFUT", "CL002 NIFTY27JANFUT" };
                Assert.True(ToolJobTests.Pump(() => listed().SequenceEqual(both)), "the trades in the trade book");
                ContextMenuStrip menu = OrderToolJobTests.Field<ContextMenuStrip>(trades, "cxtTradeDetails");
                ReportDownloadJobTests.OnDialog<TradeFilterForm>(filter =>
                {
                    Func<string, Control> field = name => filter.Controls.Find(name, true)[0];
                    ((CheckBox)field("chkAll")).Checked = false;
                    ((CheckBox)field("chkNSEFut")).Checked = true;
                    ((RadioButton)field("rdbSecurityContract")).Checked = true;
                    foreach (string box in new[] { "txtInstrName", "txtSymbol" })
                    {
                        field(box).Text = box == "txtSymbol" ? "NIFTY" : "FUTIDX";
                        typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field(box), new object[] { EventArgs.Empty });
                    }
                    ((ComboBox)field("cboExpiry")).Text = "2027/01/28";
                    ((Button)field("btnApply")).PerformClick();
                }, () => menu.Items["menuFilter"].PerformClick());
                Assert.Equal(both, listed());
            }
            finally
            {
                trades.Close();
            }
        }

        /// <summary>
        /// The trade book's Filter... asked for an MCX futures contract (MCX Fut, GOLDM, as the filter lists them) offers
        /// the contract's expiry to choose
        /// </summary>
        [Fact]
        public void TradeBookFilterOffersTheExpiryOfTheMcxContractAsked()
        {
            TradesForm trades = new TradesForm();
            trades.Show();
            try
            {
                ContextMenuStrip menu = OrderToolJobTests.Field<ContextMenuStrip>(trades, "cxtTradeDetails");
                bool expiryOffered = false;
                ReportDownloadJobTests.OnDialog<TradeFilterForm>(filter =>
                {
                    Func<string, Control> field = name => filter.Controls.Find(name, true)[0];
                    ((CheckBox)field("chkAll")).Checked = false;
                    ((CheckBox)field("chkMCXFut")).Checked = true;
                    ((RadioButton)field("rdbSecurityContract")).Checked = true;
                    field("txtSymbol").Text = "GOLDM";
                    MarketJobTests.Leave(field("txtSymbol"));
                    expiryOffered = field("cboExpiry").Enabled;
                    ((Button)field("btnCancel")).PerformClick();
                }, () => menu.Items["menuFilter"].PerformClick());
                Assert.True(expiryOffered, "the contract's expiry can't be chosen");
            }
            finally
            {
                trades.Close();
            }
        }

        /// <summary>
        /// The trade book's Filter... with only COMNSE ticked (All unticked) offers the expiry of the COMNSE future traded
        /// </summary>
        [Fact]
        public void TradeBookFilterOffersTheExpiryOfTheComnseTradeTicked()
        {
            // the day's COMNSE trade, as the trade download leaves it (the data's dealer trades on no COMNSE)
            ReportJobTests.Db("INSERT INTO Trade (ExchangeTradeID, Exchange, BuySellIndicator, Scrip, InstrumentType, InstrumentName, ExpiryDate, Quantity, Price, ClientCode) "
                + "VALUES ('J50COM1', 'COMNSE', 'B', 'GOLD27FEBFUT', 'FUTCOM', 'FUTCOM', '2027/02/25', 1, 100, 'CL009')");
            TradesForm trades = new TradesForm();
            trades.Show();
            try
            {
                ContextMenuStrip menu = OrderToolJobTests.Field<ContextMenuStrip>(trades, "cxtTradeDetails");
                string[] expiries = null;
                ReportDownloadJobTests.OnDialog<TradeFilterForm>(filter =>
                {
                    Func<string, Control> field = name => filter.Controls.Find(name, true)[0];
                    // the user clicks All off, then COMNSE on
                    ToolJobTests.Click(field("chkAll"));
                    ToolJobTests.Click(field("chkCOMNSE"));
                    expiries = ((ComboBox)field("cboExpiry")).Items.Cast<object>().Select(item => item.ToString()).ToArray();
                    ((Button)field("btnCancel")).PerformClick();
                }, () => menu.Items["menuFilter"].PerformClick());
                Assert.Contains("2027/02/25", expiries);
            }
            finally
            {
                trades.Close();
                ReportJobTests.Db("DELETE FROM Trade WHERE ExchangeTradeID = 'J50COM1'");
            }
        }

        /// <summary>
        /// The trade book's Filter... left with Cancel after All was unticked; asked for again, it opens afresh, All ticked
        /// </summary>
        [Fact]
        public void TradeBookFilterLeftWithCancelOpensAfresh()
        {
            TradesForm trades = new TradesForm();
            trades.Show();
            try
            {
                ContextMenuStrip menu = OrderToolJobTests.Field<ContextMenuStrip>(trades, "cxtTradeDetails");
                bool allTicked = false;
                foreach (bool first in new[] { true, false })
                    ReportDownloadJobTests.OnDialog<TradeFilterForm>(filter =>
                    {
                        CheckBox all = (CheckBox)filter.Controls.Find("chkAll", true)[0];
                        if (first)
                            all.Checked = false;
                        else
                            allTicked = all.Checked;
                        ((Button)filter.Controls.Find("btnCancel", true)[0]).PerformClick();
                    }, () => menu.Items["menuFilter"].PerformClick());
                Assert.True(allTicked, "the filter keeps the choices left with Cancel");
            }
            finally
            {
                trades.Close();
            }
        }

        /// <summary>
        /// With the Trade Modify window (mnuTradeModify) open, a trade modified from the trade book is listed in it, from the
        /// server's trade modify message, the window not reopened
        /// </summary>
        [Fact]
        public void TradeModifyWindowListsATradeModifiedWhileItIsOpen()
        {
            TradeModifyReport log = MainMenu.Create<TradeModifyReport>("mnuTradeModify");
            TradesForm trades = new TradesForm();
            trades.Show();
            Form order = null;
            try
            {
                VirtualGridDataView list = OrderToolJobTests.Field<VirtualGridDataView>(log, "_orderHistoryDetails");
                Func<string[]> listed = () => list.GetQuotePacketData().Cast<DataRow>().Where(r => r["ClientCode"].ToString().StartsWith("CL00"))
                    .Select(r => r["OldClientCode"] + " " + r["ClientCode"] + " " + r["TradingAccount"]).ToArray();
                Assert.Empty(listed());
                order = ModifyTradesProduct(trades, MainForm);
                string[] expected = { "CL001 CL001 DELIVERY" };
                ToolJobTests.Pump(() => listed().SequenceEqual(expected));
                Assert.Equal(expected, listed());
            }
            finally
            {
                order?.Close();
                trades.Close();
                log.Close();
            }
        }

        /// <summary>
        /// CL001 buys 5 against CL002's sell; its trade, chosen in the open trade book, is modified (Modify of its menu) to DELIVERY in the
        /// order window the main window opens for it, as the server's reply tells. Returns that order window
        /// </summary>
        internal static Form ModifyTradesProduct(TradesForm trades, OrderFormJobTests.MainWindow mainForm)
        {
            Assert.True(OrderBookTests.Submit(BuyOrSellType.BUY, "CL001", "5", "2450"));
            OrderBookTests.Row("OrdersBookQuery", "ClientCode = 'CL001' AND Status = 'ACCEPTED'");
            Assert.True(OrderBookTests.Submit(BuyOrSellType.SELL, "CL002", "5", "2450"));
            OrderBookTests.Row("TradeDetails", "ClientCode = 'CL001'");
            VirtualGridDataView view = OrderToolJobTests.Field<VirtualGridDataView>(trades, "_tradeView");
            // CL001's trade chosen once both trades are listed, and again just before Modify: the book's refresh for a trade moves its selection to the first row
            Func<bool> chosen = () => view.GetQuotePacketData().Cast<DataRow>().Count(r => r["ClientCode"].ToString().StartsWith("CL00")) == 2 && Enumerable.Range(1, view.RowCount).Any(row =>
            {
                view.SetSelectedItem(row, new ArrayList { row });
                ArrayList selected = view.GetSelectedItem() as ArrayList;
                return selected != null && selected.Count == 1 && "CL001".Equals(((DataRow)selected[0])["ClientCode"]);
            });
            Assert.True(ToolJobTests.Pump(chosen), "CL001's trade in the trade book");
            ContextMenuStrip menu = OrderToolJobTests.Field<ContextMenuStrip>(trades, "cxtTradeDetails");
            menu.Show(trades, new System.Drawing.Point(50, 100));
            Application.DoEvents();
            Assert.True(menu.Items["Modify"].Enabled, "Modify is not offered");
            Assert.True(chosen(), "CL001's trade in the trade book");
            menu.Items["Modify"].PerformClick();
            menu.Close();
            // the order window the main window opens for it, the new product chosen and submitted; the trade book stays open
            Form order = Application.OpenForms.OfType<OrderEntry>().Last();
            OrderFormJobTests.Enter(order, "cboProductType", "DELIVERY");
            OrderFormJobTests.Submit(order, "btnSubmit");
            Assert.True(mainForm.Called("SetBroadcastMessage(Trade 500001 modified from CL001 MARGIN to CL001 DELIVERY)"), "the server's reply");
            return order;
        }

        /// <summary>
        /// The combined market depth (mnuCombinedMarketdepth) of a downloaded symbol on NSE/BSE shows the buy side in its
        /// buy pane and the sell side in its sell pane, each led by the better of the two exchanges' best levels as the feed sent them
        /// </summary>
        [Fact]
        public void CombinedMarketDepthShowsEachSideInItsOwnPane()
        {
            using (FeedServerTests feed = new FeedServerTests())
            {
                feed.LogIn("secret");
                MainMenu.ShortcutKeys("mnuPlaceBuyOrders", "mnuPlaceSellOrders");
                CombinedMarketDepth depth = MainMenu.Create<CombinedMarketDepth>("mnuCombinedMarketdepth");
                try
                {
                    MarketJobTests.Find(depth, "txtSymbol").Text = "RELIANCE";
                    ((Button)MarketJobTests.Find(depth, "btnShow")).PerformClick();
                    // the exchange whose best level is better (the higher bid, the lower offer) with its fields, as the feed sent them
                    Func<bool, string[]> best = buy =>
                    {
                        Dictionary<string, string[]> scrips = OrderToolJobTests.Field<Dictionary<string, string[]>>(depth, "_scrips");
                        string[][] levels = new[] { "NSE", "BSE" }.Select(e => scrips.ContainsKey(e) ? GridColumnJobTests.BestLevel(e + "!" + scrips[e][0]) : null).ToArray();
                        if (levels.Any(l => l == null) || levels[0][buy ? 2 : 3] == levels[1][buy ? 2 : 3])
                            return null;
                        int better = (decimal.Parse(levels[0][buy ? 2 : 3]) > decimal.Parse(levels[1][buy ? 2 : 3])) == buy ? 0 : 1;
                        string[] level = levels[better], exchange = { better == 0 ? "NSE" : "BSE" };
                        return buy ? exchange.Concat(level.Take(3)).ToArray() : level.Skip(3).Concat(exchange).ToArray();
                    };
                    Assert.Equal(new[] { "Buy Exchange", "Buy Orders", "Buy Qty", "Buy Price" }, GridColumnJobTests.Shown(depth, "grdBuy", () => best(true)));
                    Assert.Equal(new[] { "Sell Price", "Sell Qty", "Sell Orders", "Sell Exchange" }, GridColumnJobTests.Shown(depth, "grdSell", () => best(false)));
                }
                finally
                {
                    depth.Close();
                    ConfigurationService.htShortcutKeys.Remove("mnuPlaceBuyOrders");
                    ConfigurationService.htShortcutKeys.Remove("mnuPlaceSellOrders");
                }
            }
        }

        /// <summary>
        /// After the masters' download the spread arbitrage tracker (mnuSpreadArbitragewatch) lists the scrips the
        /// security toolbar gives it, RELIANCE and TCS (NSE and BSE scrips of one ISIN), with the prices of both exchanges
        /// </summary>
        [Fact]
        public void SpreadArbitrageTrackerListsDownloadedScripsWithBothExchangesPrices()
        {
            using (FeedServerTests feed = new FeedServerTests())
            {
                feed.LogIn("secret");
                SpreadArbitrageWatchForm tracker = MainMenu.Create<SpreadArbitrageWatchForm>("mnuSpreadArbitragewatch");
                try
                {
                    tracker.AddScrip("NSE", "RELIANCEEQ", "2885", "RELIANCE", "RELIANCE INDUSTRIES LTD");
                    tracker.AddScrip("NSE", "TCSEQ", "11536", "TCS", "TATA CONSULTANCY SERVICES LTD");
                    // the grid's symbol and both exchanges' prices, once both scrips are priced on both
                    string[][] cells = null;
                    Func<string[], string> row = r => string.Join(" ", new[] { "Symbol", "NSE Price", "BSE Price" }.Select(c => r[Array.IndexOf(cells[0], c)]));
                    ToolJobTests.Pump(() => (cells = MarketTests.Cells(tracker, "_gridArbitrageWatch")).Length == 3 && cells[0].Contains("BSE Price")
                        && cells.Skip(1).All(r => row(r).Split(' ').Skip(1).All(p => { double v; return double.TryParse(p, out v) && v > 0; })));
                    Assert.Equal(new[] { "RELIANCE", "TCS" }, cells.Skip(1).Select(r => row(r).Split(' ')[0]));
                    Assert.All(cells.Skip(1), r => Assert.Matches(@"^\w+ \d+\.\d+ \d+\.\d+$", row(r)));
                }
                finally
                {
                    tracker.Close();
                }
            }
        }

        /// <summary>
        /// The tracker's RELIANCE row, chosen and opened with "Open Arbitrage/Grid Order Entry" of its menu, gives the
        /// arbitrage order window its NSE and BSE legs at the quotes' prices; 1 of each for CL001, submitted, reach the order book
        /// </summary>
        [Fact]
        public void ArbitrageOrderEntryFromTheTrackerPlacesBothLegsForADownloadedClient()
        {
            // the main window stays the dealer's, whose client lookup finds CL001 (a new FeedServerTests puts its own in)
            using (FeedServerTests feed = LogInToFeed())
            {
                SpreadArbitrageWatchForm tracker = MainMenu.Create<SpreadArbitrageWatchForm>("mnuSpreadArbitragewatch");
                Form entry = null;
                try
                {
                    tracker.AddScrip("NSE", "RELIANCEEQ", "2885", "RELIANCE", "RELIANCE INDUSTRIES LTD");
                    VirtualGridDataView view = OrderToolJobTests.Field<VirtualGridDataView>(tracker, "_SpreadArbitrageView");
                    Assert.True(ToolJobTests.Pump(() => new[] { SAWDataItem.N_EQ_PRICE, SAWDataItem.B_EQ_PRICE }.All(c => { double v; return double.TryParse(view.GetCellValue(0, c), out v) && v > 0; })), "both legs priced");
                    EltaDor.CustomControls.VirtualGrid grid = OrderToolJobTests.Field<EltaDor.CustomControls.VirtualGrid>(tracker, "_gridArbitrageWatch");
                    grid.CurrentCell.MoveTo(1, 1);
                    grid.Selections.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(1));
                    OrderToolJobTests.Field<ContextMenuStrip>(tracker, "CMenuArbitrageWatch").Items["mnuOrderEntry"].PerformClick();
                    entry = Application.OpenForms.OfType<ArbitrageOrderEntryForm>().Single();
                    DataGridView legs = OrderToolJobTests.Field<DataGridView>(entry, "grdLegs");
                    Assert.Equal(new[] { "NSE RELIANCE", "BSE RELIANCE" }, legs.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value).OrderByDescending(l => l));
                    foreach (DataGridViewRow leg in legs.Rows)
                        leg.Cells[3].Value = "1";
                    OrderToolJobTests.Field<TextBox>(entry, "txtClient").Text = "CL001";
                    Assert.Equal("", OrderFormJobTests.Answer(() => OrderToolJobTests.Field<Button>(entry, "btnSubmit").PerformClick()));
                    foreach (string exchange in new[] { "NSE", "BSE" })
                        Assert.Equal("1", OrderBookTests.Row("OrdersBookQuery", "ClientCode = 'CL001' AND Exchange = '" + exchange + "'")["Quantity"].ToString());
                }
                finally
                {
                    entry?.Close();
                    tracker.Close();
                }
            }
        }

        /// <summary>
        /// The data's MCX contract GOLDM, picked in the security toolbar, goes into the market watch (the main window's
        /// handler hands the active watch the toolbar's scrip), whose Change is the feed's last price less its close
        /// </summary>
        [Fact]
        public void MarketWatchTakesAnMcxContractFromTheSecurityToolbar_ItsChangeFollowsItsPrice()
        {
            FeedServerTests feed = LogInToFeed();
            ConfigurationService.MarketWatchLimit = 5;
            MainMenu.ShortcutKeys("mnuPlaceBuyOrders", "mnuPlaceSellOrders", "mnuFastOrderEntryEquity", "mnuAlertlog");
            MarketWatchForm watch = new MarketWatchForm();
            Form main = new Form { Name = "MainForm" };
            try
            {
                watch.ShowMe(null);
                EltaDor.UI.CustomControls.SecurityToolBar toolbar = new EltaDor.UI.CustomControls.SecurityToolBar();
                main.Controls.Add(toolbar);
                toolbar.PopulateDataSet();
                main.Show();
                toolbar.FetchValues += watch.AddScrip;
                foreach (string[] pick in new[] { new[] { "cboExchange", "MCX" }, new[] { "cboInsNameMCX", "FUTCOM" }, new[] { "cboSecSymbolMCX_FUTCOM", "GOLDM" } })
                {
                    ComboBox box = (ComboBox)toolbar.Controls.Find(pick[0], true)[0];
                    box.Focus();
                    box.SelectedIndex = box.FindStringExact(pick[1]);
                }
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(toolbar.Controls.Find("cboSecSymbolMCX_FUTCOM", true)[0], new object[] { new KeyEventArgs(Keys.Enter) });
                QuotePacket quote = watch.ViewInstance.GetQuotePacketData().Cast<QuotePacket>().Single();
                Assert.Equal("MCX!GOLDM27FEBFUT", quote.MapKey);
                // the quote takes the contract's open interest, and the grid's change follows the price
                string[] row = null;
                Assert.True(ToolJobTests.Pump(() =>
                {
                    row = MarketTests.Row(watch, "grdMarketWatch", "Symbol", "GOLDM", "LTP", "Close", "Change").Split(' ');
                    return !string.IsNullOrEmpty(quote.getFieldValue("OPENINTEREST")) && !row.Take(2).Contains("") && row[0] != row[1] && row[2] == (decimal.Parse(row[0]) - decimal.Parse(row[1])).ToString("0.00");
                }), "LTP, Close, Change: " + string.Join(" ", row) + ", open interest: " + quote.getFieldValue("OPENINTEREST"));
            }
            finally
            {
                main.Close();
                watch.Tag = "FORCECLOSE";
                watch.Close();
                feed.Dispose();
            }
        }
    }
}
