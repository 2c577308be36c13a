using System;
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
using EltaDor.Framework.Views;
using EltaDor.Stubs.TradingServer;
using EltaDor.TradeAPI.Entity;
using EltaDor.TradeAPI.Manager;
using EltaDor.UI.Forms.BulkOrders;
using EltaDor.Utility;
using Xunit;
using static EltaDor.Utility.Enums;

namespace EltaDor.Tests
{
    /// <summary>
    /// Orders loaded from a csv file into the bulk order window and submitted all at once reach the
    /// trading server stand-in and come back into the order book.
    /// </summary>
    public class BulkOrderJobTests : IDisposable
    {
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);
        static readonly TradeController Controller;
        readonly Server _server = new Server(0, new[] { "J6DEALER:pw ClientType=D TradingAccountExchangeList=NSE#EQUITY|MARGIN,MAR^BSE#EQUITY|MARGIN,MAR ExchangeTermsList=NSE^DAY~IOC^BSE^DAY~IOC" });
        readonly MainWindow MainForm = new MainWindow();

        /// <summary>The order tests' main window, whose controller (the program's, made as AppStart makes it) takes the feed's broadcasts</summary>
        internal class MainWindow : OrderFormJobTests.MainWindow
        {
            readonly IMainController _controller = (IMainController)Activator.CreateInstance(typeof(BulkOrderUploadForm).Assembly.GetType("EltaDor.UI.Controllers.MainFormController"), true);

            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
            {
                var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
                if (call.MethodName == "SetBroadcastMessage" && call.InArgs[0] is BroadcastPacket)
                    _controller.SetBroadcastMessage((BroadcastPacket)call.InArgs[0]);
                return base.Invoke(msg);
            }
        }

        static BulkOrderJobTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FeedServerTests).TypeHandle);
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            FrameworkTests.DefineOrderColumns();
            MarketTests.MapContextMenus();
            Controller = FeedServerTests.NewController();
            // as EltaDorApplication.InitialiseServices sets it at start
            EltaDorApplication.ProcessCSVFile = EltaDorApplication.ProcessCSVFile ?? new ProcessCSVFile();
            EltaDorApplication.TradeAdaptor = EltaDorApplication.TradeAdaptor ?? new TradeAdaptor();
            EltaDorApplication.BroadcastController = EltaDorApplication.BroadcastController ?? new BroadcastController();
        }

        public BulkOrderJobTests()
        {
            DeleteOwnRows();
            OrderBookTests.LogIn(_server, (IMainController)MainForm.GetTransparentProxy(), Controller, new ReportDataCache(), "J6DEALER");
        }

        static void DeleteOwnRows()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                foreach (string table in new[] { "OrdersBook", "OrderHistory", "Trade", "NetPosition" })
                    db.ExecuteNonQuery("DELETE FROM " + table + " WHERE ClientCode LIKE 'J6%'");
                db.ExecuteNonQuery("DELETE FROM MessageLog WHERE BasketName LIKE 'J6%'");
            }
        }

        public void Dispose()
        {
            DeleteOwnRows();
            OrderBookTests.LogOff(_server);
        }

        /// <summary>Two orders loaded from a csv file into the bulk order window and one added by hand, sent with Submit All, reach the order book; saved, they load back</summary>
        [Fact]
        public void LoadedOrdersAreSubmittedAllIntoTheOrderBook()
        {
            BulkOrderUploadForm form = OpenBulkOrders();
            string file = Path.GetFullPath("J6Bulk.csv"), saved = Path.GetFullPath("J6Bulk.bst");
            try
            {
                using (DatabaseHelper db = new DatabaseHelper())
                {
                    // the scrip master and dealer-client map rows the contract and client downloads would bring
                    db.ExecuteNonQuery("DELETE FROM BSEScripMaster WHERE Token = 500325");
                    db.ExecuteNonQuery("INSERT INTO BSEScripMaster (Token, ShortName, Series, CompanyName, Scrip) VALUES (500325, 'RELIANCE', 'A', 'RELIANCE INDUSTRIES LTD', '500325')");
                    db.ExecuteNonQuery("DELETE FROM DealerClientMap WHERE ClientID IN ('J6A', 'J6B')");
                    db.ExecuteNonQuery("INSERT INTO DealerClientMap (ClientID, ClientName, ClientType, TAList) VALUES ('J6A', 'J6 CLIENT A', 'CLI', 'BSE#MARGIN,MAR'), ('J6B', 'J6 CLIENT B', 'CLI', 'BSE#MARGIN,MAR')");
                }
                File.WriteAllText(file, "Market Segment,Instrument Name,Code,Symbol,Sr. /Grp.,Expiry Date,Strike Price,Option Type,OrderType,B/S,Quantity,Price,Pro/Cli,Client,Status,Product Type,Delv. Type,Disclosed Quantity,CP Broker,Validity,Type,Trigger Price,Auction No,Good Till Days,Category,ProductType,Scrip Name\r\n"
                    + "BSE,,500325,RELIANCE,A,,,,RL,BUY,10,101.50,CLI,J6A,Inprocess,MARGIN,,0,,DAY,RL(Normal),,,,LO,,RELIANCE INDUSTRIES LTD\r\n"
                    + "BSE,,500325,RELIANCE,A,,,,RL,SELL,4,99.00,CLI,J6B,Inprocess,MARGIN,,0,,DAY,RL(Normal),,,,LO,,RELIANCE INDUSTRIES LTD\r\n");
                // mnuLoad
                PickFile(file, () => form.LoadData("Menu", string.Empty, "ALL"));
                // the grid shows the bulk order columns before any profile is saved
                Assert.Equal("BSE 500325 BUY 10 101.50", MarketTests.Row(form, "grdBulkOrder", "Client", "J6A", "Market Segment", "Code", "B/S", "Quantity", "Price"));
                // a third order typed into the entry fields and added (btnAdd)
                form.Show();
                OrderFormJobTests.Enter(form, "cboExchange", "BSE", "cboBuySell", "SELL", "txtCode", "500325", "txtTotalQty", "7", "txtPrice", "100.5", "txtClient", "J6A", "cboProductType", "MARGIN");
                Assert.Equal("", OrderToolJobTests.Answer(DialogResult.OK, Field<Button>(form, "btnAdd").PerformClick));
                BulkOrderView view = Field<BulkOrderView>(form, "_bulkOrderGridView");
                AnswerYes(form.SubmitAll);

                Assert.Equal("J6A B 10 101.50", Order("ClientCode = 'J6A' AND BS = 'B'"));
                Assert.Equal("J6B S 4 99.00", Order("ClientCode = 'J6B'"));
                Assert.Equal("J6A S 7 100.50", Order("ClientCode = 'J6A' AND BS = 'S'"));
                Assert.Equal(new[] { "J6A BUY 10 Submitted", "J6B SELL 4 Submitted", "J6A SELL 7 Submitted" }, Rows(view, "Submitted"));

                // mnuSave, then the saved file loaded into a new bulk window
                PickFile(saved, form.FileSave);
                form.Dispose();
                form = OpenBulkOrders();
                PickFile(saved, () => form.LoadData("Menu", string.Empty, "ALL"));
                Assert.Equal("BUY 10 Submitted", MarketTests.Row(form, "grdBulkOrder", "Client", "J6A", "B/S", "Quantity", "Status"));
                Assert.Equal("SELL 4 Submitted", MarketTests.Row(form, "grdBulkOrder", "Client", "J6B", "B/S", "Quantity", "Status"));
            }
            finally
            {
                form.Dispose();
                File.Delete(file);
                File.Delete(saved);
            }
        }

        /// <summary>
        /// A research basket's call and the calls of its scrips, broadcast by the feed, list the scrips under the basket, once each, in
        /// the Research Basket window, whose Trade Basket hands them for a client to the bulk order window, which places them
        /// </summary>
        [Fact]
        public void ResearchBasketScripsAreListedAndPlaced()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM BSEScripMaster WHERE Token IN (500325, 532540)");
                db.ExecuteNonQuery("INSERT INTO BSEScripMaster (Token, ShortName, Symbol, Series, CompanyName, Scrip) VALUES (500325, 'RELIANCE', 'RELIANCE', 'A', 'RELIANCE INDUSTRIES LTD', '500325'), "
                    + "(532540, 'TCS', 'TCS', 'A', 'TATA CONSULTANCY SERVICES LTD', '532540')");
                db.ExecuteNonQuery("DELETE FROM DealerClientMap WHERE ClientID = 'J6R'");
                db.ExecuteNonQuery("INSERT INTO DealerClientMap (ClientID, ClientName, ClientType, TAList) VALUES ('J6R', 'J6 RESEARCH CLIENT', 'CLI', 'BSE#MARGIN,MAR')");
            }
            FeedServer.FeedServer feed = new FeedServer.FeedServer(new System.Collections.Generic.Dictionary<string, string> { { "J6DEALER", "pw" } }, new FeedServer.Market(7, null), 50, false);
            Form report = null, bulk = null;
            try
            {
                feed.Start(0, int.Parse(ConfigurationService.TouchLinePortNumber));
                // the feed login after the trading login (reloadMenusAfterDownload)
                EltaDorApplication.ConnectToDFC("J6DEALER", "pw", "127.0.0.1", feed.BroadcastPort.ToString());
                Assert.True(MainForm.Called("Status(FS,True)"), "feed login");
                Assert.True(SpinWait.SpinUntil(FeedServerTests.TouchLineLoggedIn, Timeout), "touch-line login");
                feed.Broadcast("Intraday Calls$Research Basket Call [Research] : Buy the J6 basket (Basket:J6BASKET)");
                feed.Broadcast("Intraday Calls$Research Calls [Research] : BuySellInd:B Exchange:BSE Scrip:500325 Quantity:10 Price:101.5 CoverTargetPrice:0 CoverTriggerPrice:0 Validity:MARGIN_0 (Basket:J6BASKET)");
                feed.Broadcast("Intraday Calls$Research Calls [Research] : BuySellInd:B Exchange:BSE Scrip:532540 Quantity:4 Price:3500 CoverTargetPrice:0 CoverTriggerPrice:0 Validity:MARGIN_0 (Basket:J6BASKET)");
                Assert.True(SpinWait.SpinUntil(() => { using (OrdersBookDAL dal = new OrdersBookDAL()) return dal.GetOrdersDetails("MessageLog", null, "BasketName = 'J6BASKET'").Rows.Count == 3; }, Timeout), "calls filed");

                // mnuResearhBasketReport's window, on the basket the user picks
                report = OrderToolJobTests.Open("Orders.ResearchBasketReport");
                DataGridView baskets = Field<DataGridView>(report, "grdBaskets");
                baskets.CurrentCell = baskets.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["BasketName"].Value.Equals("J6BASKET")).Cells["BasketName"];
                Assert.Equal(new[] { "BSE 500325 10 101.5", "BSE 532540 4 3500" }, Field<DataGridView>(report, "grdScrips").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["Exchange"].Value + " " + r.Cells["Scrip"].Value + " " + r.Cells["Quantity"].Value + " " + r.Cells["Price"].Value));
                Field<TextBox>(report, "txtClient").Text = "J6R";
                Form[] before = Application.OpenForms.Cast<Form>().ToArray();
                bulk = WithModifyKey(() => { Field<Button>(report, "btnTrade").PerformClick(); return Application.OpenForms.OfType<BulkOrderUploadForm>().Single(f => !before.Contains(f)); });
                AnswerYes(((BulkOrderUploadForm)bulk).SubmitAll);

                Assert.Equal(new[] { "J6R BUY 10 Submitted", "J6R BUY 4 Submitted" }, Rows(Field<BulkOrderView>(bulk, "_bulkOrderGridView"), "Submitted"));
                Assert.Equal("J6R B 10 101.50", Order("ClientCode = 'J6R' AND Scrip = 'RELIANCE'"));
                Assert.Equal("J6R B 4 3500.00", Order("ClientCode = 'J6R' AND Scrip = 'TCS'"));
            }
            finally
            {
                if (bulk != null)
                    bulk.Dispose();
                if (report != null)
                    report.Dispose();
                EltaDorApplication.DataFeed.disconnect();
                feed.Dispose();
            }
        }

        /// <summary>
        /// A research call on a scrip the security master does not hold, opened from its popup (DisplayPopUpBox), tells
        /// the user that its scrip is not found
        /// </summary>
        [Fact]
        public void ResearchCallOnAScripNotInTheMasterIsReported()
        {
            using (DatabaseHelper db = new DatabaseHelper())
                db.ExecuteNonQuery("DELETE FROM BSEScripMaster WHERE ShortName = 'J6NOSCRIP'");
            object controller = Activator.CreateInstance(typeof(BulkOrderUploadForm).Assembly.GetType("EltaDor.UI.Controllers.MainFormController"), true);
            string asked = OrderToolJobTests.Answer(DialogResult.OK, () => controller.GetType().GetMethod("DisplayPopUpBox", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(controller,
                new object[] { "Research Calls [Research] : BuySellInd:B Exchange:BSE Scrip:J6NOSCRIP Quantity:10 Price:101.5 CoverTargetPrice:0 CoverTriggerPrice:0 Validity:MARGIN_0" }));
            Assert.Equal("Scrip details not found for the research call.|", asked);
        }

        /// <summary>
        /// The basket management and basket trading windows offer the dealer's segments and buy and sell, and a scrip
        /// code typed on the segment chosen is looked up for its symbol, so Add does not refuse the scrip
        /// </summary>
        [Fact]
        public void BasketWindowsLookUpAScripTypedOnTheSegmentChosen()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM BSEScripMaster WHERE Token = 500325");
                db.ExecuteNonQuery("INSERT INTO BSEScripMaster (Token, ShortName, Symbol, Series, CompanyName, Scrip) VALUES (500325, 'RELIANCE', 'RELIANCE', 'A', 'RELIANCE INDUSTRIES LTD', '500325')");
            }
            foreach (string formType in new[] { "Tools.BasketManagement", "Tools.BasketTradingForm" })
            {
                Form basket = OrderToolJobTests.Open(formType);
                try
                {
                    ComboBox segment = Field<ComboBox>(basket, "cboMarketSegment");
                    Assert.Equal(new[] { "NSE", "BSE" }, segment.Items.Cast<object>().Select(i => i.ToString()));
                    Assert.Equal(new[] { "BUY", "SELL" }, Field<ComboBox>(basket, "cboBuySell").Items.Cast<object>().Select(i => i.ToString()));
                    segment.SelectedIndex = 1;
                    TextBox code = Field<TextBox>(basket, "txtCode");
                    code.Text = "500325";
                    MarketJobTests.Leave(code);
                    Assert.Equal("RELIANCE", Field<TextBox>(basket, "txtSymbol").Text);
                    Field<TextBox>(basket, formType.EndsWith("BasketManagement") ? "txtWeightage" : "txtWtg").Text = "50";
                    Assert.DoesNotContain("Symbol should not be left blank", OrderToolJobTests.Answer(DialogResult.OK, Field<Button>(basket, "btnAdd").PerformClick));
                }
                finally
                {
                    basket.Dispose();
                }
            }
        }

        /// <summary>
        /// Two scrips added to the basket trading window at weightages of 60 and 40, saved as a basket file and loaded
        /// back into a new window, are bought for a client at the feed's offer prices, each for its share of the basket value
        /// </summary>
        [Fact]
        public void BasketIsSavedLoadedAndTradedForAClient()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM BSEScripMaster WHERE Token IN (500325, 532540)");
                db.ExecuteNonQuery("INSERT INTO BSEScripMaster (Token, ShortName, Symbol, Series, CompanyName, Scrip) VALUES (500325, 'RELIANCE', 'RELIANCE', 'A', 'RELIANCE INDUSTRIES LTD', '500325'), "
                    + "(532540, 'TCS', 'TCS', 'A', 'TATA CONSULTANCY SERVICES LTD', '532540')");
                db.ExecuteNonQuery("DELETE FROM DealerClientMap WHERE ClientID = 'J6T'");
                db.ExecuteNonQuery("INSERT INTO DealerClientMap (ClientID, ClientName, ClientType, TAList) VALUES ('J6T', 'J6 BASKET CLIENT', 'CLI', 'BSE#MARGIN,MAR')");
            }
            FeedServer.FeedServer feed = new FeedServer.FeedServer(new System.Collections.Generic.Dictionary<string, string> { { "J6DEALER", "pw" } }, new FeedServer.Market(7, null), 50, false);
            string file = Path.GetFullPath("J6Basket.bst");
            Form basket = OrderToolJobTests.Open("Tools.BasketTradingForm");
            try
            {
                feed.Start(0, int.Parse(ConfigurationService.TouchLinePortNumber));
                EltaDorApplication.ConnectToDFC("J6DEALER", "pw", "127.0.0.1", feed.BroadcastPort.ToString());
                Field<ComboBox>(basket, "cboMarketSegment").SelectedIndex = 1;
                foreach (string code in new[] { "500325 60", "532540 40" })
                {
                    Field<TextBox>(basket, "txtCode").Text = code.Split(' ')[0];
                    MarketJobTests.Leave(Field<TextBox>(basket, "txtCode"));
                    Field<TextBox>(basket, "txtWtg").Text = code.Split(' ')[1];
                    Assert.Equal("", OrderToolJobTests.Answer(DialogResult.OK, Field<Button>(basket, "btnAdd").PerformClick));
                }
                Field<TextBox>(basket, "txtValue").Text = "100000";
                PickFile(file, Field<Button>(basket, "btnSave").PerformClick);
                basket.Dispose();

                basket = OrderToolJobTests.Open("Tools.BasketTradingForm");
                PickFile(file, Field<Button>(basket, "btnLoad").PerformClick);
                VirtualGridDataView view = Field<VirtualGridDataView>(basket, "_basketTradeGridView");
                Field<TextBox>(basket, "txtValue").Text = "100000";
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); Field<Button>(basket, "btnRefresh").PerformClick();
                    return view.GetQuotePacketData().Count == 2 && view.GetQuotePacketData().Cast<EltaDor.Framework.Trading.BasketTradingDataItem>().All(i => Convert.ToInt64(i.GetFieldValue("ACTUALQTY", null, false)) > 0); }, Timeout), "quotes");
                Field<ComboBox>(basket, "cboProCli").Text = "CLI";
                Field<TextBox>(basket, "txtClient").Text = "J6T";
                AnswerYes(Field<Button>(basket, "btnSubmit").PerformClick);

                foreach (string scrip in new[] { "RELIANCE 60000", "TCS 40000" })
                {
                    string[] order = Order("ClientCode = 'J6T' AND Scrip = '" + scrip.Split(' ')[0] + "'").Split(' ');
                    double price = double.Parse(order[3], System.Globalization.CultureInfo.InvariantCulture), share = double.Parse(scrip.Split(' ')[1]);
                    Assert.Equal("B", order[1]);
                    Assert.InRange(int.Parse(order[2]) * price, share - price, share);
                }
            }
            finally
            {
                basket.Dispose();
                File.Delete(file);
                EltaDorApplication.DataFeed.disconnect();
                feed.Dispose();
            }
        }

        /// <summary>
        /// Three MCX contracts in the basket trading window, one with a tick of 0.5 and two of 5 (one offered at 1000, so its
        /// price comes to a whole 1007), priced at 0.7% over the feed's offer (% of counter touch line, Modify All), get prices
        /// on their ticks
        /// </summary>
        [Fact]
        public void BasketPricedAtAPercentageOfTheTouchLineKeepsToTheContractsTicks()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM MCXScripMaster WHERE Token IN (245190, 245191, 245192)");
                db.ExecuteNonQuery("INSERT INTO MCXScripMaster (Token, ShortName, Symbol, Scrip, ScripCode, InstrumentName, ExpiryDate, StrikePrice, OptionType, LotSize, TickSize, Series, CompanyName, UMC) VALUES "
                    + "(245190, 'J6SILVER', 'J6SILVER', '245190', '245190', 'FUTCOM', '2027/02/05', 0, 'XX', 1, 0.5, '', 'J6SILVER', '245190'), "
                    + "(245191, 'J6JEERA', 'J6JEERA', '245191', '245191', 'FUTCOM', '2027/02/05', 0, 'XX', 1, 5, '', 'J6JEERA', '245191'), "
                    + "(245192, 'J6GUAR', 'J6GUAR', '245192', '245192', 'FUTCOM', '2027/02/05', 0, 'XX', 1, 5, '', 'J6GUAR', '245192')");
            }
            EltaDorApplication.DealerInfo.ExchangeList.Add("MCX");
            // the feed's tick file: J6GUAR trades at 999.95, so it is offered at 1000
            string ticks = Path.Combine(Path.GetTempPath(), "J6Ticks.txt");
            File.WriteAllLines(ticks, new[] { "J6GUAR,999.95" });
            FeedServer.FeedServer feed = new FeedServer.FeedServer(new System.Collections.Generic.Dictionary<string, string> { { "J6DEALER", "pw" } }, new FeedServer.Market(7, ticks), 50, false);
            Form basket = OrderToolJobTests.Open("Tools.BasketTradingForm");
            try
            {
                feed.Start(0, int.Parse(ConfigurationService.TouchLinePortNumber));
                EltaDorApplication.ConnectToDFC("J6DEALER", "pw", "127.0.0.1", feed.BroadcastPort.ToString());
                ComboBox segment = Field<ComboBox>(basket, "cboMarketSegment");
                segment.SelectedIndex = segment.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("MCX");
                foreach (string code in new[] { "245190", "245191", "245192" })
                {
                    Field<TextBox>(basket, "txtCode").Text = code;
                    MarketJobTests.Leave(Field<TextBox>(basket, "txtCode"));
                    Field<TextBox>(basket, "txtWtg").Text = "30";
                    Assert.Equal("", OrderToolJobTests.Answer(DialogResult.OK, Field<Button>(basket, "btnAdd").PerformClick));
                }
                Field<TextBox>(basket, "txtValue").Text = "100000";
                ToolJobTests.Click(Field<RadioButton>(basket, "rdbPerOfCounterTouchline"));
                Field<TextBox>(basket, "txtCounterTouchLine").Text = "0.7";
                Field<TextBox>(basket, "txtWeightage").Text = "30";
                Assert.Equal("", OrderToolJobTests.Answer(DialogResult.OK, Field<Button>(basket, "btnModifyAll").PerformClick));
                VirtualGridDataView view = Field<VirtualGridDataView>(basket, "_basketTradeGridView");
                Func<EltaDor.Framework.Trading.BasketTradingDataItem, double> price = i => Convert.ToDouble(i.GetFieldValue("ACTUALPRICE", null, false));
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); Field<Button>(basket, "btnRefresh").PerformClick();
                    return view.GetQuotePacketData().Count == 3 && view.GetQuotePacketData().Cast<EltaDor.Framework.Trading.BasketTradingDataItem>().All(i => price(i) > 0); }, Timeout), "prices");
                EltaDor.Framework.Trading.BasketTradingDataItem[] items = view.GetQuotePacketData().Cast<EltaDor.Framework.Trading.BasketTradingDataItem>().ToArray();
                Assert.True(items.All(i => price(i) % (i.Quote.Umc == "245190" ? 0.5 : 5) == 0), string.Join(", ", items.Select(i => i.Quote.Umc + " " + price(i))));
                Assert.Equal(1005d, price(items.Single(i => i.Quote.Umc == "245192")));
            }
            finally
            {
                basket.Dispose();
                File.Delete(ticks);
                EltaDorApplication.DealerInfo.ExchangeList.Remove("MCX");
                EltaDorApplication.DataFeed.disconnect();
                feed.Dispose();
            }
        }

        /// <summary>
        /// A basket of two scrips with their quantities, prices, clients and products, loaded into the basket management
        /// window from a bulk order file with the basket's weightages, shows its columns; one row modified (double-clicked, its
        /// weightage and side changed) keeps what it held; saved with Save Basket, the file holds what the rows hold, and Load
        /// Basket reads it back into a new window
        /// </summary>
        [Fact]
        public void BasketIsModifiedSavedAndLoadedInBasketManagement()
        {
            string orders = BasketOrders("J6BasketOrders.csv"), file = Path.GetFullPath("J6Basket.csv");
            string[][] basketRows = { new[] { "Market Segment", "Code", "Symbol", "Weightage", "B/S" }, new[] { "BSE", "500325", "RELIANCE", "60", "BUY" }, new[] { "BSE", "532540", "TCS", "30", "BUY" } };
            string[] columns = { "Code", "B/S", "Quantity", "Price", "Pro/Cli", "Client", "Product Type", "Weightage" };
            string[] held = { "500325 BUY 10 101.50 CLI J6A MARGIN 60", "532540 BUY 4 3500.00 CLI J6B DELIVERY 30" };
            Func<Form, string[]> rows = f => Field<BulkOrderView>(f, "_bulkOrderGridView").GetQuotePacketData().Cast<DataRow>().Select(r => string.Join(" ", columns.Select(c => r[c]))).ToArray();
            // the workspace folder the installation ships, where the basket's file dialogs open
            Directory.CreateDirectory(ConfigurationService.getWorkSpacePath());
            Form basket = OrderToolJobTests.Open("Tools.BasketManagement");
            try
            {
                PickFile(orders, Field<Button>(basket, "btnLoad").PerformClick);
                // the loaded rows shown, the first one selected (the load's refresh, on another thread, selects it)
                Assert.True(ToolJobTests.Pump(() => Field<EltaDor.CustomControls.VirtualGrid>(basket, "grdBasketManagement").Selections.Ranges.Contains(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(1))), "loaded");
                // the TCS row double-clicked, its weightage and side changed, and Modify clicked
                DoubleClick(basket, "grdBasketManagement", 2);
                Assert.Equal("Modify", Field<Button>(basket, "btnAdd").Text);
                Field<TextBox>(basket, "txtWeightage").Text = "30";
                MarketJobTests.Leave(Field<TextBox>(basket, "txtWeightage"));
                Field<ComboBox>(basket, "cboBuySell").SelectedIndex = 0;
                Assert.Equal("", OrderToolJobTests.Answer(DialogResult.OK, Field<Button>(basket, "btnAdd").PerformClick));
                Assert.Equal(basketRows, MarketTests.Cells(basket, "grdBasketManagement"));
                PickFile(file, Field<Button>(basket, "btnSave").PerformClick);
                basket.Dispose();
                string[][] saved = File.ReadAllLines(file).Select(l => l.Split(',')).ToArray();
                Assert.Equal(held, saved.Skip(1).Select(l => string.Join(" ", columns.Select(c => l[Array.IndexOf(saved[0], c)]))));

                basket = OrderToolJobTests.Open("Tools.BasketManagement");
                PickFile(file, Field<Button>(basket, "btnLoad").PerformClick);
                Assert.Equal(basketRows, MarketTests.Cells(basket, "grdBasketManagement"));
                Assert.Equal(held, rows(basket));
            }
            finally
            {
                basket.Dispose();
                File.Delete(orders);
                File.Delete(file);
            }
        }

        /// <summary>
        /// A basket row double-clicked in the basket management window and given a weightage that takes the basket
        /// past 100 is refused by Modify, and the row keeps what it held
        /// </summary>
        [Fact]
        public void BasketRowModifiedPastAHundredIsRefusedAndKept()
        {
            string orders = BasketOrders("J6BasketOver.csv");
            string[][] basketRows = { new[] { "Market Segment", "Code", "Symbol", "Weightage", "B/S" }, new[] { "BSE", "500325", "RELIANCE", "60", "BUY" }, new[] { "BSE", "532540", "TCS", "40", "SELL" } };
            Directory.CreateDirectory(ConfigurationService.getWorkSpacePath());
            Form basket = OrderToolJobTests.Open("Tools.BasketManagement");
            try
            {
                PickFile(orders, Field<Button>(basket, "btnLoad").PerformClick);
                Assert.True(ToolJobTests.Pump(() => Field<EltaDor.CustomControls.VirtualGrid>(basket, "grdBasketManagement").Selections.Ranges.Contains(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(1))), "loaded");
                // the TCS row double-clicked, its weightage raised to 50 (60 + 50 is past 100) and Modify clicked
                DoubleClick(basket, "grdBasketManagement", 2);
                Assert.Equal("Modify", Field<Button>(basket, "btnAdd").Text);
                Field<TextBox>(basket, "txtWeightage").Text = "50";
                MarketJobTests.Leave(Field<TextBox>(basket, "txtWeightage"));
                Field<ComboBox>(basket, "cboBuySell").SelectedIndex = 0;
                Assert.Equal("Total weightage should not be more than 100|", OrderToolJobTests.Answer(DialogResult.OK, Field<Button>(basket, "btnAdd").PerformClick));
                Assert.Equal(basketRows, MarketTests.Cells(basket, "grdBasketManagement"));
            }
            finally
            {
                basket.Dispose();
                File.Delete(orders);
            }
        }

        /// <summary>
        /// The bulk order file of the basket (its full path): RELIANCE bought at a weightage of 60 for J6A and TCS sold at 40 for
        /// J6B, both scrips in the BSE scrip master
        /// </summary>
        static string BasketOrders(string name)
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM BSEScripMaster WHERE Token IN (500325, 532540)");
                db.ExecuteNonQuery("INSERT INTO BSEScripMaster (Token, ShortName, Symbol, Series, CompanyName, Scrip) VALUES (500325, 'RELIANCE', 'RELIANCE', 'A', 'RELIANCE INDUSTRIES LTD', '500325'), "
                    + "(532540, 'TCS', 'TCS', 'A', 'TATA CONSULTANCY SERVICES LTD', '532540')");
            }
            string orders = Path.GetFullPath(name);
            File.WriteAllText(orders, "Market Segment,Instrument Name,Code,Symbol,Sr. /Grp.,Expiry Date,Strike Price,Option Type,OrderType,B/S,Quantity,Price,Pro/Cli,Client,Status,Product Type,Delv. Type,Disclosed Quantity,CP Broker,Validity,Type,Trigger Price,Auction No,Good Till Days,Category,ProductType,Scrip Name,Weightage\r\n"
                + "BSE,,500325,RELIANCE,A,,,,RL,BUY,10,101.50,CLI,J6A,Inprocess,MARGIN,,0,,DAY,RL(Normal),,,,LO,,RELIANCE INDUSTRIES LTD,60\r\n"
                + "BSE,,532540,TCS,A,,,,RL,SELL,4,3500.00,CLI,J6B,Inprocess,DELIVERY,,0,,DAY,RL(Normal),,,,LO,,TATA CONSULTANCY SERVICES LTD,40\r\n");
            return orders;
        }

        /// <summary>The user's double click on a row of a window's grid: its mouse down, click and double click</summary>
        static void DoubleClick(Form form, string gridName, int row)
        {
            Control grid = form.Controls.Find(gridName, true).Single();
            System.Drawing.Rectangle cell = ((Syncfusion.Windows.Forms.Grid.GridControlBase)grid).RangeInfoToRectangle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(row, 1));
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 2, cell.X + 2, cell.Y + 2, 0);
            foreach (string step in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick", "OnMouseDoubleClick" })
                typeof(Control).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e });
        }

        /// <summary>The bulk menu's filters (mnuTransmitted, mnuNonTransmitted, mnuBulkAll) show the submitted rows, the rows not submitted and all rows; Copy (mnuCopy) adds a copy of the selected row; Modify from the grid's menu fills the entry fields from a row and saves the change into it; Submit (mnuSubmit) places the selected row</summary>
        [Fact]
        public void BulkMenuFiltersShowRowsByStatusAndSubmitPlacesTheSelectedRow()
        {
            BulkOrderUploadForm form = OpenBulkOrders();
            string file = Path.GetFullPath("J6Filter.csv");
            try
            {
                using (DatabaseHelper db = new DatabaseHelper())
                {
                    db.ExecuteNonQuery("DELETE FROM BSEScripMaster WHERE Token = 500325");
                    db.ExecuteNonQuery("INSERT INTO BSEScripMaster (Token, ShortName, Series, CompanyName, Scrip) VALUES (500325, 'RELIANCE', 'A', 'RELIANCE INDUSTRIES LTD', '500325')");
                    db.ExecuteNonQuery("DELETE FROM DealerClientMap WHERE ClientID = 'J6A'");
                    db.ExecuteNonQuery("INSERT INTO DealerClientMap (ClientID, ClientName, ClientType, TAList) VALUES ('J6A', 'J6 CLIENT A', 'CLI', 'BSE#MARGIN,MAR')");
                }
                File.WriteAllText(file, "Market Segment,Instrument Name,Code,Symbol,Sr. /Grp.,Expiry Date,Strike Price,Option Type,OrderType,B/S,Quantity,Price,Pro/Cli,Client,Status,Product Type,Delv. Type,Disclosed Quantity,CP Broker,Validity,Type,Trigger Price,Auction No,Good Till Days,Category,ProductType,Scrip Name\r\n"
                    + "BSE,,500325,RELIANCE,A,,,,RL,BUY,10,101.50,CLI,J6A,Inprocess,MARGIN,,0,,DAY,RL(Normal),,,,LO,,RELIANCE INDUSTRIES LTD\r\n"
                    + "BSE,,500325,RELIANCE,A,,,,RL,SELL,4,99.00,CLI,J6B,Submitted,MARGIN,,0,,DAY,RL(Normal),,,,LO,,RELIANCE INDUSTRIES LTD\r\n");
                form.LoadData("PathToolStrip", file, "ALL");
                BulkOrderView view = Field<BulkOrderView>(form, "_bulkOrderGridView");
                Func<string, string[]> shown = filter => { form.CreateFilter(filter); return view.GetQuotePacketData().Cast<DataRow>().Select(r => r["Client"] + " " + r["Status"]).ToArray(); };
                Assert.Equal(new[] { "J6B Submitted" }, shown("Transmitted"));
                Assert.Equal(new[] { "J6A Inprocess" }, shown("Non Transmitted"));
                Assert.Equal(new[] { "J6A Inprocess", "J6B Submitted" }, shown("All"));
                form.Show();
                EltaDor.CustomControls.VirtualGrid grid = Field<EltaDor.CustomControls.VirtualGrid>(form, "grdBulkOrder");
                Func<DataRow, string> cells = r => string.Join(",", r.Table.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "SequenceNO").Select(c => r[c]));
                // Copy (mnuCopy) adds a row equal to the selected one
                grid.CurrentCell.MoveTo(1, 1);
                form.Copy();
                var rows = view.GetQuotePacketData();
                Assert.Equal(3, rows.Count);
                Assert.Equal(cells((DataRow)rows[0]), cells((DataRow)rows[2]));
                // Modify from the grid's right-click menu fills the entry fields from the copy (chosen again until Modify takes it: the
                // copy's refresh, on another thread, brings back the selection of its request); its new quantity, added, changes that row
                DataEntryView entry = Field<DataEntryView>(form, "_bulkOrderDataEntryView");
                Assert.True(ToolJobTests.Pump(() =>
                {
                    grid.CurrentCell.MoveTo(3, 1);
                    Field<ContextMenuStrip>(form, "cxtBulkOrders").Items["Modify"].PerformClick();
                    return entry.OrderTradingObject.GetValue(3174).ToString() == ((DataRow)rows[2])["SequenceNO"].ToString();
                }), "Modify takes the copy");
                Assert.Equal("10", Field<TextBox>(form, "txtTotalQty").Text);
                OrderFormJobTests.Enter(form, "txtTotalQty", "12");
                Assert.Equal("", OrderToolJobTests.Answer(DialogResult.OK, Field<Button>(form, "btnAdd").PerformClick));
                Assert.Equal(new[] { "J6A BUY 10 Inprocess", "J6B SELL 4 Submitted", "J6A BUY 12 Inprocess" }, view.GetQuotePacketData().Cast<DataRow>().Select(r => r["Client"] + " " + r["B/S"] + " " + r["Quantity"] + " " + r["Status"]));
                grid.CurrentCell.MoveTo(1, 1);
                AnswerYes(form.Submit);
                Assert.Equal("J6A B 10 101.50", Order("ClientCode = 'J6A'"));
            }
            finally
            {
                form.Dispose();
                File.Delete(file);
            }
        }

        /// <summary>A csv file without the client column is refused as invalid and loads no order</summary>
        [Fact]
        public void CsvFileMissingAColumnIsInvalid()
        {
            BulkOrderUploadForm form = OpenBulkOrders();
            string file = Path.GetFullPath("J6Invalid.csv");
            try
            {
                File.WriteAllText(file, "Market Segment,Instrument Name,Code,Symbol,Sr. /Grp.,Expiry Date,Strike Price,Option Type,OrderType,B/S,Quantity,Price,Pro/Cli,Status,Product Type,Delv. Type,Disclosed Quantity,CP Broker,Validity,Type,Trigger Price,Auction No,Good Till Days,Category,ProductType,Scrip Name\r\n"
                    + "BSE,,500325,RELIANCE,A,,,,RL,BUY,10,101.50,CLI,Inprocess,MARGIN,,0,,DAY,RL(Normal),,,,LO,,RELIANCE INDUSTRIES LTD\r\n");
                // the file picked from the recent files menu (mnuBulkOrderPath1)
                Assert.Equal("Invalid File..|", OrderToolJobTests.Answer(DialogResult.OK, () => form.LoadData("PathToolStrip", file, "ALL")));
                Assert.Equal(0, Field<BulkOrderView>(form, "_bulkOrderGridView").RowCount);
            }
            finally
            {
                form.Dispose();
                File.Delete(file);
            }
        }

        /// <summary>The bulk order window the Bulk Orders menu opens (OrderFormInvoke raises Cmd_NEWORDER_BULK)</summary>
        static BulkOrderUploadForm OpenBulkOrders()
        {
            return (BulkOrderUploadForm)WithModifyKey(() => OrderFormJobTests.Open(Commands.Cmd_NEWORDER_BULK, BuyOrSellType.Buy));
        }

        /// <summary>Opens a bulk window with the order book's modify key, which the main window loads from the menu XML and the bulk window's menu shows</summary>
        static Form WithModifyKey(Func<Form> open)
        {
            ConfigurationService.htShortcutKeys["mnuModify"] = Shortcut.ShiftF2;
            try
            {
                return open();
            }
            finally
            {
                ConfigurationService.htShortcutKeys.Remove("mnuModify");
            }
        }

        /// <summary>Client, side, quantity and status of each row the bulk window shows</summary>
        static string[] Rows(BulkOrderView view, string status)
        {
            Func<string[]> rows = () => view.GetQuotePacketData().Cast<DataRow>().Select(r => r["Client"] + " " + r["B/S"] + " " + r["Quantity"] + " " + r["Status"]).ToArray();
            SpinWait.SpinUntil(() => { Application.DoEvents(); return rows().Length > 0 && rows().All(r => r.EndsWith(status)); }, Timeout);
            return rows();
        }

        static T Field<T>(object target, string name)
        {
            Type type = target.GetType();
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) == null)
                type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>Runs a user's action and, in the file dialog it opens, types the file's full name and clicks Open or Save</summary>
        internal static void PickFile(string file, System.Action action)
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Controls.OfType<Button>().Any(b => b.Text == "Open" || b.Text == "Save"));
                    if (dialog == null)
                        return;
                    dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = file;
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                };
                timer.Start();
                action();
            }
        }

        /// <summary>Runs a user's action and answers Yes to the message box it asks with</summary>
        static void AnswerYes(System.Action action)
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                    if (box != null)
                        box.DialogResult = DialogResult.Yes;
                };
                timer.Start();
                action();
            }
        }

        /// <summary>Client, side, quantity and price of the order-book row the filter picks, once there is one</summary>
        static string Order(string filter)
        {
            DataTable rows = null;
            SpinWait.SpinUntil(() => { using (OrdersBookDAL dal = new OrdersBookDAL()) rows = dal.GetOrdersDetails("OrdersBookQuery", null, filter) ?? new DataTable(); return rows.Rows.Count > 0; }, Timeout);
            Assert.True(rows.Rows.Count > 0, "no order where " + filter);
            DataRow order = rows.Rows[0];
            return order["ClientCode"] + " " + order["BS"] + " " + order["Quantity"] + " " + Convert.ToDouble(order["Price"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
