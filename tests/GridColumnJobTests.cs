using System;
using System.Collections.Generic;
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
    /// The market windows show the columns of their sources (the column definitions db/schema.sql ships, as
    /// ColumnMapper loads them at start) with the values the feed stand-in sends, fed as MarketJobTests feeds them.
    /// </summary>
    public class GridColumnJobTests : IClassFixture<ApiServerFixture>, IDisposable
    {
        readonly ApiServerFixture _api;
        readonly MarketJobTests _market = new MarketJobTests();

        public GridColumnJobTests(ApiServerFixture api)
        {
            _api = api;
            FrameworkTests.DefineOrderColumns();
        }

        public void Dispose()
        {
            _market.Dispose();
        }

        internal static readonly string[] Depth = { "Buy Orders", "Buy Qty", "Buy Price", "Sell Price", "Sell Qty", "Sell Orders" };

        /// <summary>The grid's header, once its first row shows the values the source holds for it (read before and after)</summary>
        internal static string[] Shown(Form form, string grid, Func<string[]> row)
        {
            string[][] cells = null;
            string[] values = null;
            SpinWait.SpinUntil(() =>
            {
                Application.DoEvents();
                values = row();
                cells = MarketTests.Cells(form, grid);
                return values != null && cells.Length > 1 && cells[1].SequenceEqual(values) && values.SequenceEqual(row());
            }, FeedServerTests.Timeout);
            Assert.Equal(values, cells.Length > 1 ? cells[1] : null);
            return cells[0];
        }

        /// <summary>The best level of the scrip's depth, as the feed stand-in sent it</summary>
        internal static string[] BestLevel(string mapKey)
        {
            MDepthPacket depth = EltaDorApplication.DataFeed.getMDepthPacket(mapKey);
            return depth == null || depth.RowCount == 0 ? null
                : new[] { "BUYNOOFORDERS", "BESTBUYQTY", "BESTBUYRATE", "BESTSELLRATE", "BESTSELLQTY", "SELLNOOFORDERS" }.Select(f => depth.GetFieldValue(0, f, false)).ToArray();
        }

        // the mini depth the market watch's quick view opens, and the market picture and best five, made and shown as their menu
        // items' branch does (beyond it the handler needs the main window), show the selected scrip's depth (the best five last:
        // its subscription, on a pool thread, holds the watch controller while it writes to the window, which a subscription
        // made on the window's thread meanwhile would wait for)
        [Fact]
        public void MiniDepth_MarketPicture_AndBestFiveShowTheDepthColumns()
        {
            MarketPictureView selection = MarketJobTests.SelectScripA();
            Form main = MarketJobTests.MainWindow();
            MarketDepth miniDepth = new MarketDepth();
            MarketPicture picture = null;
            AdvanceMarketPicture bestFive = null;
            try
            {
                miniDepth.Show();
                miniDepth.AddScrip("NSE", null, "993301", "J3SCRIPA", null, "EQUITIES");
                // each shown as soon as it is made, as its menu item does
                picture = new MarketPicture { MdiParent = main };
                picture.Show();
                bestFive = new AdvanceMarketPicture { MdiParent = main };
                bestFive.Show();
                Assert.Equal(Depth, Shown(miniDepth, "grdBuySellInfo", () => BestLevel("NSE!J3SCRIPAEQ")));
                Assert.Equal(Depth, Shown(picture, "grdBidOfferInfo", () => BestLevel("NSE!J3SCRIPAEQ")));
                Assert.Equal(Depth, Shown(bestFive, "grdBidOfferInfo", () => BestLevel("NSE!J3SCRIPAEQ")));
            }
            finally
            {
                bestFive?.Close();
                picture?.Close();
                miniDepth.Close();
                main.Close();
                selection.CloseView();
            }
        }

        // the tick watch and the filtered watch their menu items open, on the portfolio and condition picked in their dialogs,
        // show the ticks of the portfolio's scrip
        [Fact]
        public void TickWatchAndFilteredWatchShowTheTickColumns()
        {
            MarketJobTests.Portfolio("J35 Ticks", "993301", "EQUITIES");
            using (ConditionGeneratorDAL conditions = new ConditionGeneratorDAL())
            {
                conditions.DeleteCondition("J35 LTP");
                conditions.SaveCondition("J35 LTP", "[Last Traded Price > 0]\t.|", "[LTP > 0] .|", "$[{LTP} > 0:1:0] |$");
            }
            TickWatchForm[] watches = new TickWatchForm[0];
            try
            {
                watches = new[] { "mnuTickWatch", "mnuFilteredProfileWatch" }.Select(id =>
                {
                    using (MarketJobTests.WhenShown<PortFolioSelectionForm>(dialog =>
                    {
                        MarketJobTests.Pick((ListBox)MarketJobTests.Find(dialog, "lstPortfolioName"), "J35 Ticks");
                        ((Button)MarketJobTests.Find(dialog, "btnApply")).PerformClick();
                    }))
                    using (MarketJobTests.WhenShown<SelectConditionForm>(condition =>
                    {
                        MarketJobTests.Pick((ListBox)MarketJobTests.Find(condition, "lstConditionName"), "J35 LTP");
                        ((Button)MarketJobTests.Find(condition, "btnApply")).PerformClick();
                    }))
                        return MainMenu.Click(id).OfType<TickWatchForm>().Single();
                }).ToArray();
                foreach (TickWatchForm watch in watches)
                    Assert.Equal(new[] { "Exchange", "Symbol", "LTP", "LTQ", "Last Trade Time", "Volume", "Condition", "Value In Lacs" }, Shown(watch, "_grdTickWatch", () =>
                    {
                        QuotePacket tick = watch.ViewInstance.GetQuotePacketData()?.Cast<QuotePacket>().First();
                        return tick == null ? null : new[] { "EXCHANGE", "SYMBOL", "LTP", "LTQ", "LASTTRADETIME", "TTQ" }.Select(f => tick.getFieldValue(f))
                            // the condition as its dialog shows it, and the turnover (the API's, none from this feed) in lacs
                            .Concat(new[] { "[Last Traded Price > 0]", (double.Parse(tick.getFieldValue("TTV") ?? "0") / 100000).ToString("n2") }).ToArray();
                    }));
            }
            finally
            {
                // "Do you want to store the data": No
                foreach (TickWatchForm watch in watches)
                    using (MarketJobTests.WhenShown(f => f.GetType().Name.Contains("MessageBox"), f => f.DialogResult = DialogResult.No))
                        watch.Close();
                using (PortfolioDAL portfolios = new PortfolioDAL())
                    portfolios.RemovePortFolio(portfolios.GetPortFoiloID("J35 Ticks"));
                using (ConditionGeneratorDAL conditions = new ConditionGeneratorDAL())
                    conditions.DeleteCondition("J35 LTP");
            }
        }

        // the market status the menu opens shows the session status the feed broadcasts
        [Fact]
        public void MarketStatusShowsTheBroadcastStatus()
        {
            // as EltaDorApplication.InitialiseServices sets it at start
            EltaDorApplication.BroadcastController = EltaDorApplication.BroadcastController ?? new BroadcastController();
            MarketStatus status = MainMenu.Open<MarketStatus>("mnumarketStatus");
            try
            {
                _market._feed._server.Broadcast("MarketStatus$NSE^NORMAL^Open");
                Assert.Equal(new[] { "Market Type", "Status" }, Shown(status, "grdMarketStatus", () => new[] { "NORMAL", "Open" }));
            }
            finally
            {
                status.Close();
            }
        }

        // the NSE and BSE auction inquiries (single-instance, opened as the menu handler opens them) list the exchanges'
        // auctions (the API's auction chain)
        [Fact]
        public void AuctionInquiriesShowTheAuctionColumns()
        {
            // the chain names an NSE auction's scrip by symbol and series, a BSE one's by its short name
            _api.Server.AddAuctions(new[] { "NSE|J3SCRIPAEQ|7001|500|250.50", "BSE|J3SCRIPA|7002|300|120.25" });
            Form[] inquiries = { new AuctionInquiryForm(), new BseAuctionInquiryForm() };
            try
            {
                // the auction's scrip, the scrip master's company name, group (series) and tick size, the auction's number,
                // quantity and price
                string[][] auctions = { new[] { "J3SCRIPAEQ", "J3 TEST A LTD", "EQ", "0", "7001", "500", "250.50" }, new[] { "J3SCRIPA", "J3 TEST A LTD", "A", "0", "7002", "300", "120.25" } };
                for (int i = 0; i < inquiries.Length; i++)
                {
                    inquiries[i].Show();
                    Assert.Equal(new[] { "Symbol", "Company Name", "Group", "Tick Size", "Auction No", "Auction Qty", "Auction Price" }, Shown(inquiries[i], "grdData", () => auctions[i]));
                }
            }
            finally
            {
                foreach (Form inquiry in inquiries)
                    inquiry.Close();
                lock (_api.Server.Auctions)
                    _api.Server.Auctions.Clear();
            }
        }

        // the security list and contract list their menu items open, on the filters their dialogs take, and the suspended
        // securities, list the scrip master's securities
        [Fact]
        public void SecurityList_ContractList_AndSuspendedSecuritiesShowTheSecurityColumns()
        {
            // a dealer of NSE (the contract list offers the dealer's exchanges)
            bool nse = EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE");
            if (!nse)
                EltaDorApplication.DealerInfo.ExchangeList.Add("NSE");
            using (DatabaseHelper db = new DatabaseHelper())
                db.ExecuteNonQuery("UPDATE NSEScripMaster SET BanFlag = 1 WHERE Token = 993301");
            Form[] lists = new Form[3];
            try
            {
                using (MarketJobTests.WhenShown<SecuritiesFilter>(filter =>
                {
                    MarketJobTests.Find(filter, "cboExchange").Text = "NSE";
                    ((CheckBox)MarketJobTests.Find(filter, "chkSymbol")).Checked = true;
                    MarketJobTests.Find(filter, "txtSymbol").Text = "J3SCRIPA";
                    ((Button)MarketJobTests.Find(filter, "btnApply")).PerformClick();
                }))
                    lists[0] = MainMenu.Open<SecurityListForm>("mnuList");
                using (MarketJobTests.WhenShown<ContractListFilter>(filter =>
                {
                    ((ComboBox)MarketJobTests.Find(filter, "cboExchange")).SelectedItem = "NSE";
                    ((CheckBox)MarketJobTests.Find(filter, "chkSymbol")).Checked = true;
                    MarketJobTests.Find(filter, "txtSymbol").Text = "J3IDX";
                    ((Button)MarketJobTests.Find(filter, "btnApply")).PerformClick();
                }))
                    lists[1] = MainMenu.Open<ContractList>("mnucontractList");
                lists[2] = MainMenu.Open<SuspendedSecuritiesForm>("mnuSuspended");
                string[] grids = { "grdSecurityList", "grdContractList", "grdSuspendedSecurities" };
                // the scrip master's rows of the J3 equity (listed, and banned) and of the first J3IDX contract
                string[] equity = { "NSE", "993301", "J3SCRIPA", "EQ", "J3 TEST A LTD", "", "", "" }, contract = { "NSE", "993311", "J3IDX", "", "J3 INDEX", "2027/01/28", "1000", "CE" };
                string[][] rows = { equity, contract, equity };
                for (int i = 0; i < lists.Length; i++)
                    Assert.Equal(new[] { "Exchange", "Code", "Symbol", "Series", "Company Name", "Expiry Date", "Strike Price", "Option Type" }, Shown(lists[i], grids[i], () => rows[i]));
            }
            finally
            {
                foreach (Form list in lists)
                    list?.Close();
                using (DatabaseHelper db = new DatabaseHelper())
                    db.ExecuteNonQuery("UPDATE NSEScripMaster SET BanFlag = 0 WHERE Token = 993301");
                if (!nse)
                    EltaDorApplication.DealerInfo.ExchangeList.Remove("NSE");
            }
        }
    }

    /// <summary>
    /// The trading windows show the columns of their sources with the rows the trading stand-in sent (logged in as the
    /// user logs in, with the feed connected after, as the program connects it).
    /// </summary>
    public class GridColumnTradeJobTests : IDisposable
    {
        readonly FeedServerTests _feed = new FeedServerTests();
        readonly Server _server = new Server(0, new[] { "J35DEALER:pw ClientType=D TradingAccountExchangeList=BSE#EQUITY|MARGIN,MAR ExchangeTermsList=BSE^DAY~IOC", "",
            "[READJUSTMENTREPORT]", "ClientCode|ClientName|Exchange|Scrip|Quantity|Price|Remarks", "J35C1|FIRST|BSE|500325|5|99.5|J35 READJUSTED" });

        public GridColumnTradeJobTests()
        {
            MarketTests.MapContextMenus();
            FrameworkTests.DefineOrderColumns();
            using (DatabaseHelper db = new DatabaseHelper())
            {
                // the books as each test's login starts them (the stand-in numbers its orders from 100001 again)
                foreach (string table in new[] { "OrdersBook", "OrderHistory", "Trade", "NetPosition", "SelfNetPosition" })
                    db.ExecuteNonQuery("DELETE FROM " + table + " WHERE ClientCode LIKE 'J35%'");
                db.ExecuteNonQuery("DELETE FROM BSEScripMaster WHERE Token = 993501");
                db.ExecuteNonQuery("INSERT INTO BSEScripMaster (Token, ShortName, Series, CompanyName, Scrip) VALUES (993501, 'J35BSE', 'A', 'J35 BSE LTD', '993501')");
            }
            OrderBookTests.LogIn(_server, (IMainController)_feed.MainForm.GetTransparentProxy(), FeedServerTests.NewController(), new ReportDataCache(), "J35DEALER");
            _feed.LogIn("secret");
            Assert.True(_feed.MainForm.Called("Status(FS,True)"), "feed login");
        }

        public void Dispose()
        {
            OrderBookTests.LogOff(_server);
            _feed.Dispose();
        }

        /// <summary>The user clicks the grid's cell</summary>
        static void Click(Control grid, int row, int column)
        {
            System.Drawing.Rectangle cell = ((EltaDor.CustomControls.VirtualGrid)grid).RangeInfoToRectangle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(row, column));
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            foreach (string step in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(step, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(grid, new object[] { click });
        }

        // Grab Odd Lot, from its menu item, shows the depth of a BSE scrip code typed in; the user clicks a row of the sell side and
        // Grab Sell places the client's sell order at the row's price and quantity
        [Fact]
        public void OddLotShowsTheDepthColumns_AndGrabSellTakesTheClickedRow()
        {
            OddLot oddLot = MainMenu.Open<OddLot>("mnuOddLot");
            try
            {
                MarketJobTests.Find(oddLot, "txtScripCode").Text = "993501";
                MarketJobTests.Leave(MarketJobTests.Find(oddLot, "txtScripCode"));
                Assert.Equal(GridColumnJobTests.Depth, GridColumnJobTests.Shown(oddLot, "grdSellInfo", () => GridColumnJobTests.BestLevel("BSE!993501")));
                oddLot.Activate();
                Click(MarketJobTests.Find(oddLot, "grdSellInfo"), 1, 1);
                Assert.Equal(new object[] { 1 }, MarketJobTests.GridView(oddLot, "grdSellInfo").GetSelectedItemIndexes().Cast<object>());
                MarketJobTests.Find(oddLot, "txtClient").Text = "J35C1";
                // grabbed again if the feed moved the level meanwhile
                string[] taken;
                do
                {
                    taken = GridColumnJobTests.BestLevel("BSE!993501");
                    ((Button)MarketJobTests.Find(oddLot, "btnGrabSell")).PerformClick();
                }
                while (!taken.SequenceEqual(GridColumnJobTests.BestLevel("BSE!993501")));
                DataRow order = OrderBookTests.Row("OrdersBookQuery", "ClientCode = 'J35C1' AND Price = " + taken[3] + " AND Quantity = " + taken[4]);
                Assert.Equal("S J35BSE", order["BS"] + " " + order["Scrip"]);
            }
            finally
            {
                oddLot.Close();
            }
        }

        // after a trade between two clients, the trade book (mnuTrades' window, which the main window opens) and the integrated and
        // my net position windows (opened as their menu items' branch makes them, with their window made first, as Mono needs) show
        // it under their columns; my net position, which the item marks open, on the view it opens on (the day's positions)
        [Fact]
        public void TradeBook_IntegratedAndMyNetPositionShowTheTrade()
        {
            Assert.True(OrderBookTests.Submit(BuyOrSellType.BUY, "J35C1", "10", "101.5"));
            Assert.True(OrderBookTests.Submit(BuyOrSellType.SELL, "J35C2", "4", "100"));
            OrderBookTests.Row("NetPositionQuery", "ClientCode = 'J35C1'");
            foreach (KeyValuePair<string, Shortcut> key in GridContextMenuTests.OrderKeys)
                ConfigurationService.htShortcutKeys[key.Key] = key.Value;
            bool myOpen = PreferencesController.IsMyNetPositionOpen;
            TradesForm book = new TradesForm();
            NetPositionIntegratedForm integrated = new NetPositionIntegratedForm();
            MyNetPositionReport mine = new MyNetPositionReport();
            try
            {
                book.Show();
                Assert.Equal("B 4 101.5", MarketTests.Row(book, "grdTradeDetails", "ClientCode", "J35C1", "BS", "Quantity", "Price"));
                IntPtr window = integrated.Handle;
                integrated.Show();
                Assert.Equal("Daily 4 101.5", MarketTests.Row(integrated, "grdNetPositionIntegrated", "ClientCode", "J35C1", "NetPositionType", "Net Qty", "Buy Avg"));
                // the item's branch marks my net position open before it makes the window
                PreferencesController.IsMyNetPositionOpen = true;
                window = mine.Handle;
                mine.Show();
                Assert.Equal("Daily 4 101.50", MarketTests.Row(mine, "grdNetPositionIntegrated", "ClientCode", "J35C1", "NetPositionType", "Net Qty", "Buy Avg"));
            }
            finally
            {
                mine.Close();
                PreferencesController.IsMyNetPositionOpen = myOpen;
                integrated.Close();
                book.Close();
                foreach (string key in GridContextMenuTests.OrderKeys.Keys)
                    ConfigurationService.htShortcutKeys.Remove(key);
            }
        }

        // a member of a trading source other than 6 and 7 (0), the tree pane shown: the client box of the integrated and my net position
        // windows offers each client with a position, not only the first the query returns
        [Fact]
        public void NetPositionWindowsOfAnotherTradingSourceOfferEachClient_TheTreeShown()
        {
            Assert.True(OrderBookTests.Submit(BuyOrSellType.BUY, "J35C1", "10", "101.5"));
            Assert.True(OrderBookTests.Submit(BuyOrSellType.SELL, "J35C2", "4", "100"));
            OrderBookTests.Row("NetPositionQuery", "ClientCode = 'J35C2'");
            // the member's setting (appSettings Source), which ConfigurationService keeps once read
            System.Reflection.FieldInfo source = typeof(ConfigurationService).GetField("_source", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            object sourceWas = source.GetValue(null);
            try
            {
                source.SetValue(null, "0");
                NetPositionWindowsTheTreeShown(np =>
                    Assert.Equal(new[] { "J35C1", "J35C2" }, OrderToolJobTests.Field<ComboBox>(np, "cboClient").Items.Cast<object>().Select(c => c.ToString()).Where(c => c.StartsWith("J35C")).ToArray()));
            }
            finally
            {
                source.SetValue(null, sourceWas);
            }
        }

        // the integrated and my net position windows opened with the tree pane shown and the filter bar hidden: the tree hidden and
        // shown again by their Hide / Show Tree View links leaves the grid's pane as high as it was
        [Fact]
        public void NetPositionWindowsKeepTheirHeightWhenTheTreeIsShownAgain_TheFilterBarHidden()
        {
            NetPositionWindowsTheTreeShown(np =>
            {
                SplitContainer pane = OrderToolJobTests.Field<SplitContainer>(np, "splitContainer1");
                Label tree = OrderToolJobTests.Field<Label>(np, "lblTreeView");
                Assert.Equal("Show FilterBar Hide Tree View", OrderToolJobTests.Field<Label>(np, "lblFilterBar").Text + " " + tree.Text);
                int height = pane.Height;
                ToolJobTests.Click(tree);
                ToolJobTests.Click(tree);
                Assert.Equal("Hide Tree View " + height, tree.Text + " " + pane.Height);
            });
        }

        /// <summary>
        /// The integrated and my net position windows, made as in the trade book test above, opened with the tree pane shown (the
        /// preference), each handed on in turn
        /// </summary>
        static void NetPositionWindowsTheTreeShown(Action<Form> each)
        {
            bool myOpen = PreferencesController.IsMyNetPositionOpen, treeShown = PreferencesController.IsdisplayTreeViewInNP;
            PreferencesController.IsdisplayTreeViewInNP = true;
            NetPositionIntegratedForm integrated = new NetPositionIntegratedForm();
            MyNetPositionReport mine = new MyNetPositionReport();
            try
            {
                IntPtr window = integrated.Handle;
                integrated.Show();
                PreferencesController.IsMyNetPositionOpen = true;
                window = mine.Handle;
                mine.Show();
                foreach (Form np in new Form[] { integrated, mine })
                    each(np);
            }
            finally
            {
                mine.Close();
                integrated.Close();
                PreferencesController.IsMyNetPositionOpen = myOpen;
                PreferencesController.IsdisplayTreeViewInNP = treeShown;
            }
        }

        // the obligation and re-adjustment reports their menu items open, refreshed for a client from the trading server and shown,
        // list the client's rows under their tables' columns
        [Fact]
        public void ObligationAndReAdjustmentReportsShowTheClientsRows()
        {
            Assert.True(OrderBookTests.Submit(BuyOrSellType.BUY, "J35C1", "10", "101.5"));
            Assert.True(OrderBookTests.Submit(BuyOrSellType.SELL, "J35C2", "4", "100"));
            OrderBookTests.Row("NetPositionQuery", "ClientCode = 'J35C1'");
            Form[] reports = { MainMenu.Open<ObligationReportForm>("mnuObligationReport"), MainMenu.Open<ReAdjustmentReport>("mnuReAdjustmentReport") };
            try
            {
                foreach (Form report in reports)
                {
                    report.Controls.Find("cboClientCode", true).Single().Text = "J35C1";
                    ((Button)report.Controls.Find("btnRefresh", true).Single()).PerformClick();
                    Assert.True(SpinWait.SpinUntil(() => EltaDorApplication.TradeController.RptExtenedProp.Count == 0, FeedServerTests.Timeout), report.Name + " downloaded");
                    report.Controls.Find("cboClientCode", true).Single().Text = "J35C1";
                    ((Button)report.Controls.Find("btnGo", true).Single()).PerformClick();
                }
                // the obligation's table is its SELECT, whose columns the report cache reads in upper case
                Assert.Equal("BSE 500325 4", MarketTests.Row(reports[0], "_gridObligationReport", "CLIENTCODE", "J35C1", "EXCHANGE", "SCRIP", "TRADEDQUANTITY"));
                Assert.Equal("BSE 500325 5 99.5 J35 READJUSTED", MarketTests.Row(reports[1], "grdReAdjustmentReport", "ClientCode", "J35C1", "Exchange", "Scrip", "Quantity", "Price", "Remarks"));
            }
            finally
            {
                foreach (Form report in reports)
                    report.Close();
            }
        }
    }
}

namespace EltaDor.Tests
{
    /// <summary>
    /// The net position windows, opened from their menu items after the login (run.sh's data: DEALER1 with CL001
    /// and CL002, the scrips and clients Download Masters brings) with the feed connected in the mode the program ships (the net
    /// positions' prices from the touch-line feed), price the positions held and traded while they are open from the feed, and my
    /// net position lists a client's positions on the filter bar's choices.
    /// </summary>
    public class NetPositionJobTests : IDisposable
    {
        readonly FeedServerTests _feed;
        // the main window opening the order windows (and answering Yes to the order alerts it asks, as the dealer does)
        readonly OrderFormJobTests.MainWindow _mainForm = new ExerciseJobTests.MainWindow();
        readonly Server _server = new Server(0, System.IO.File.ReadAllLines(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "stubs", "run-data.txt")));

        public NetPositionJobTests()
        {
            // the feed's tick file: BSE RELIANCE and the GOLDM contract (by their feed codes) trade a second at one price, a second at the next, and again
            string ticks = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "J20Ticks.txt");
            System.IO.File.WriteAllLines(ticks, new[] { "RELIANCE,2460", "RELIANCE,2470", "GOLDM27FEBFUT,72100", "GOLDM27FEBFUT,72150" }.SelectMany(t => Enumerable.Repeat(t, 20)));
            _feed = new FeedServerTests(new FeedServer.Market(7, ticks));
            MarketTests.MapContextMenus();
            FrameworkTests.DefineOrderColumns();
            // the data's clients' rows of an earlier test (the stand-in numbers its orders and trades from the start again)
            foreach (string table in new[] { "OrdersBook", "OrderHistory", "Trade", "NetPosition", "SelfNetPosition" })
                ReportJobTests.Db("DELETE FROM " + table + " WHERE ClientCode LIKE 'CL00%'");
            // the error log the program opens at start (AppStart)
            new EltaDor.Utility.Logging.ErrorLogger();
            OrderBookTests.LogIn(_server, (IMainController)_mainForm.GetTransparentProxy(), FeedServerTests.NewController(), new ReportDataCache(), "DEALER1", "secret");
            // mnuDownloadMasters' window: the data's scrips and clients
            DownloadMasters masters = new DownloadMasters();
            masters.Show();
            ((Button)masters.Controls.Find("btnDownload", true)[0]).PerformClick();
            Assert.True(ToolJobTests.Pump(() => _mainForm.Calls.Contains("SetBroadcastMessage(Security Masters Updation completed successfully ...)")), "masters downloaded");
            masters.Close();
            LogInToFeed();
        }

        public void Dispose()
        {
            OrderBookTests.LogOff(_server);
            _feed.Dispose();
        }

        /// <summary>The feed login that follows the trading login's download (the main window's reloadMenusAfterDownload)</summary>
        void LogInToFeed()
        {
            _feed.LogIn("secret");
            Assert.True(_mainForm.Called("Status(FS,True)"), "feed login");
        }

        /// <summary>The numbers of the columns of CL001's row of the exchange in the window's grid (0 where it has none)</summary>
        static double[] Position(Form form, string exchange, params string[] columns)
        {
            Application.DoEvents();
            string[][] cells = MarketTests.Cells(form, "grdNetPositionIntegrated");
            string[] row = cells.Skip(1).FirstOrDefault(r => r[Array.IndexOf(cells[0], "ClientCode")] == "CL001" && r[Array.IndexOf(cells[0], "Exchange")] == exchange);
            return columns.Select(c => row != null && double.TryParse(row[Array.IndexOf(cells[0], c)], out double d) ? d : 0).ToArray();
        }

        // CL001 buys 4 RELIANCE on BSE from CL002 and the dealer logs off (the feed with it) and in again: the login's download brings
        // CL001's position. The integrated and my net position windows (made as their menu items' branch makes them, with their window
        // made first, as Mono needs) are opened, and CL001 buys 2 GOLDM (MCX, the commodity window) from CL002: the integrated window's
        // two rows of CL001 and my net position's GOLDM row on the view it opens on (Daily) show the feed's price and CalcM2M from it
        // (the lots times the contract size, 1, for GOLDM), then the feed's next price; my net position on Expiry and CL001 lists
        // CL001's rows only, and a FONSE future CL001 buys is priced by its feed code; more than 70 s later the prices still move; the
        // error log tells of no read-only column and no failed net position subscription
        [Fact]
        public void NetPositionWindowsPriceTheHeldAndTradedPositionsFromTheFeed_AndMyNetPositionListsTheClientsRows()
        {
            Assert.True(OrderBookTests.Submit(BuyOrSellType.BUY, "CL001", "4", "2450"));
            OrderBookTests.Row("OrdersBookQuery", "ClientCode = 'CL001' AND Status = 'ACCEPTED'");
            Assert.True(OrderBookTests.Submit(BuyOrSellType.SELL, "CL002", "4", "2450"));
            OrderBookTests.Row("NetPositionQuery", "ClientCode = 'CL001'");
            // the main window's log off disconnects the feed
            EltaDorApplication.DataFeed.disconnect();
            OrderBookTests.LogOff(_server);
            OrderBookTests.LogIn(_server, (IMainController)_mainForm.GetTransparentProxy(), EltaDorApplication.TradeController, EltaDorApplication.ReportDataCache, "DEALER1", "secret");
            LogInToFeed();
            string log = System.IO.Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog_*", System.IO.SearchOption.AllDirectories).Single();
            long logged = new System.IO.FileInfo(log).Length;
            bool myOpen = PreferencesController.IsMyNetPositionOpen;
            NetPositionIntegratedForm integrated = new NetPositionIntegratedForm();
            MyNetPositionReport mine = new MyNetPositionReport();
            try
            {
                IntPtr window = integrated.Handle;
                integrated.Show();
                // the item's branch marks my net position open before it makes the window
                PreferencesController.IsMyNetPositionOpen = true;
                window = mine.Handle;
                mine.Show();
                Assert.True(ToolJobTests.Pump(() => Position(integrated, "BSE", "Net Qty")[0] == 4), "the held position listed");
                // mnuPlaceCommBuyOrders, mnuPlaceCommSellOrders
                foreach (string client in new[] { "CL001", "CL002" })
                    OrderFormJobTests.PlaceContract("MCX", "245101", "GOLDM", "GOLDM FUT 05-FEB-2027", client, client == "CL001" ? BuyOrSellType.Buy : BuyOrSellType.Sell, "2", "72000");
                // the window, CL001's row's exchange, its quantity, the price traded and the feed's prices (my net position holds the
                // positions of the trades this terminal placed since the login, which empties it)
                var positions = new[] { Tuple.Create((Form)integrated, "BSE", 4.0, 2450.0, new[] { 2460.0, 2470.0 }),
                    Tuple.Create((Form)integrated, "MCX", 2.0, 72000.0, new[] { 72100.0, 72150.0 }), Tuple.Create((Form)mine, "MCX", 2.0, 72000.0, new[] { 72100.0, 72150.0 }) };
                foreach (var p in positions)
                {
                    double[] shown = null;
                    Func<bool> priced = () => (shown = Position(p.Item1, p.Item2, "MarketPrice", "CalcM2M")) != null && p.Item5.Contains(shown[0]) && Math.Abs(shown[1] - p.Item3 * (shown[0] - p.Item4)) < 0.01;
                    Assert.True(ToolJobTests.Pump(priced), p.Item1.Name + " " + p.Item2 + " at the feed's price: " + string.Join(" ", shown));
                    double first = shown[0];
                    Assert.True(ToolJobTests.Pump(() => priced() && shown[0] != first), p.Item1.Name + " " + p.Item2 + " at the feed's next price: " + string.Join(" ", shown));
                }
                // my net position, on its filter bar (its Show FilterBar link: the context menu's item runs in a handler that names
                // MainForm, which Mono can't load): the settlement-wise positions (Expiry), then CL001, each picked and left as a user does
                mine.Activate();
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(OrderToolJobTests.Field<Label>(mine, "lblFilterBar"), new object[] { EventArgs.Empty });
                OrderFormJobTests.Enter(mine, "cboPeriodicity", "Expiry");
                OrderFormJobTests.Enter(mine, "cboClient", "CL001");
                Func<string[]> clients = () => MarketTests.Cells(mine, "grdNetPositionIntegrated").Skip(1).Select(r => r[Array.IndexOf(MarketTests.Cells(mine, "grdNetPositionIntegrated")[0], "ClientCode")]).Where(c => !c.StartsWith("-")).Distinct().ToArray();
                // the rows of the view it opened on until the grid takes the ones picked
                Assert.True(ToolJobTests.Pump(() => MarketTests.Row(mine, "grdNetPositionIntegrated", "Exchange", "MCX", "ClientCode", "NetPositionType", "Net Qty") == "CL001 Settlement 2"
                    && clients().SequenceEqual(new[] { "CL001", "(All)" })), MarketTests.Row(mine, "grdNetPositionIntegrated", "Exchange", "MCX", "ClientCode", "NetPositionType", "Net Qty") + " of " + string.Join(",", clients()));
                // a FONSE future: CL001 buys 75 NIFTY (a lot) in the derivative window from CL002; the feed quotes it as an F&O contract
                // by its feed code (its '~' form), which the M2M pass prices at the feed's price, its M2M by the quantity
                // mnuPlaceDervBuyOrders, mnuPlaceDervSellOrders
                foreach (string client in new[] { "CL001", "CL002" })
                    OrderFormJobTests.PlaceContract("FONSE", "35001", "NIFTY", "NIFTY 28JAN2027", client, client == "CL001" ? BuyOrSellType.Buy : BuyOrSellType.Sell, "75", "24000");
                double[] future = null;
                Assert.True(ToolJobTests.Pump(() => (future = Position(mine, "FONSE", "MarketPrice", "CalcM2M"))[0] != 0 && future[0] != 24000 && Math.Abs(future[1] - 75 * (future[0] - 24000)) < 0.01),
                    "FONSE position at the feed's price: " + string.Join(" ", future));
                // more than 70 s after the last subscription (the touch-line reader sends its heartbeat only when no quote came for
                // 10 s, and the feed drops a client not heard for 60 s), the integrated window's position still takes the feed's next price
                SpinWait.SpinUntil(() => { Application.DoEvents(); return false; }, TimeSpan.FromSeconds(71));
                double last = Position(integrated, "BSE", "MarketPrice")[0];
                Assert.True(ToolJobTests.Pump(() => Position(integrated, "BSE", "MarketPrice")[0] != last), "BSE at the feed's next price after 70 s: " + last);
            }
            finally
            {
                mine.Close();
                PreferencesController.IsMyNetPositionOpen = myOpen;
                integrated.Close();
            }
            using (System.IO.FileStream file = new System.IO.FileStream(log, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
            {
                file.Position = logged;
                string written = new System.IO.StreamReader(file).ReadToEnd();
                Assert.DoesNotContain("read only", written);
                Assert.DoesNotContain("AddNetPostionScrips", written);
            }
        }

        // Square-Off Order on CL001's GOLDM (MCX) and NIFTY future (FONSE) positions in the integrated window opens the
        // commodity / derivative order window selling the position's lots / quantity; submitted against CL002's buy, the order
        // reaches the book on the contract and the position is flat (fails without NetLot a whole number: no window opens for MCX)
        [Fact]
        public void SquareOffOfAContractPositionFlattensIt()
        {
            EltaDorApplication.TradeAdaptor = EltaDorApplication.TradeAdaptor ?? new TradeAdaptor();
            string[][] contracts = { new[] { "MCX", "245101", "GOLDM", "txtComOrder", "TotalLot", "2", "72000", "72150" }, new[] { "FONSE", "35001", "NIFTY", "txtDerOrder", "TotalQty", "75", "24000", "24000" } };
            // mnuPlaceCommBuyOrders / mnuPlaceDervBuyOrders and their sell items: the client's order of the contract
            System.Action<string[], string, BuyOrSellType, string, string> place = (c, client, side, quantity, price) =>
                OrderFormJobTests.PlaceContract(c[0], c[1], c[2], c[2], client, side, quantity, price);
            foreach (string[] c in contracts)
            {
                place(c, "CL001", BuyOrSellType.Buy, c[5], c[6]);
                place(c, "CL002", BuyOrSellType.Sell, c[5], c[6]);
            }
            // CL002's buys, which the square-offs meet at the position's price: the trade's or the feed's (GOLDM ticks up to 72150;
            // NIFTY's feed price stays below the trade's)
            foreach (string[] c in contracts)
                place(c, "CL002", BuyOrSellType.Buy, c[5], c[7]);
            foreach (string[] c in contracts)
            {
                // mnuNetpositionIntegrated's window
                NetPositionIntegratedForm np = new NetPositionIntegratedForm();
                IntPtr window = np.Handle;
                OrderToolJobTests.WithOrderKeys(np.Show);
                VirtualGridDataView view = OrderToolJobTests.Field<VirtualGridDataView>(np, "_myNetPositionIntegratedView");
                try
                {
                    Func<DataRow[]> rows = () => view.GetQuotePacketData().Cast<DataRow>().Where(r => "CL001".Equals(r["ClientCode"]) && c[0].Equals(r["Exchange"])).ToArray();
                    Assert.True(ToolJobTests.Pump(() => rows().Length > 0), "no " + c[0] + " position");
                    // the user clicks CL001's row of the contract
                    for (int row = 1; row <= view.RowCount && !(view.GetSelectedItem() is System.Collections.ArrayList selected && selected.Count == 1 && rows().Contains(selected[0])); row++)
                        view.SetSelectedItem(row, new System.Collections.ArrayList { row });
                    OrderToolJobTests.Menu(np, "mnuSquareOff");
                    Form order = Application.OpenForms.Cast<Form>().Last(f => f is CommodityOrderEntryForm || f is DerivativeOrderEntry);
                    Assert.Equal("SELL " + c[5] + " CL001", OrderToolJobTests.Field<Label>(order, c[3].Replace("txt", "lbl") + "BuySell").Text + " " + OrderToolJobTests.Field<TextBox>(order, c[3] + c[4]).Text
                        + " " + OrderToolJobTests.Field<TextBox>(order, c[3] + (c[0] == "MCX" ? "ClientCode" : "Client")).Text);
                    OrderFormJobTests.Answer(() => OrderFormJobTests.Submit(order, c[0] == "MCX" ? "btnSubmitComOrder" : "btnSubmitDerOrder"));
                    order.Close();
                    // the order's row once it holds its contract (usp_CreateOrderEntry writes the row, then its Code from the master)
                    DataRow sold = OrderBookTests.Row("OrdersBookQuery", "ClientCode = 'CL001' AND BS = 'S' AND Exchange = '" + c[0] + "' AND Code <> ''");
                    Assert.Equal(c[1] + " " + c[5], sold["Code"] + " " + sold["Quantity"]);
                    Assert.True(ToolJobTests.Pump(() => rows().Length > 0 && rows().All(r => Convert.ToDouble(r["Net Qty"]) == 0)), c[0] + " position not flat");
                }
                finally
                {
                    np.Close();
                }
            }
        }

        // My net position opened alone (its menu item's branch, no integrated window) prices CL001's RELIANCE bought since
        // the login from the feed, CalcM2M from the feed's price, and follows the next price; the trade's product modified from the
        // trade book, its rows are the Trade rows: the new product with the quantity, the old one's none
        [Fact]
        public void MyNetPositionOpenedAlonePricesTheTrade_AndFollowsItsProductModify()
        {
            EltaDorApplication.TradeAdaptor = EltaDorApplication.TradeAdaptor ?? new TradeAdaptor();
            bool myOpen = PreferencesController.IsMyNetPositionOpen;
            // mnuMyNetposition's branch marks my net position open before it makes the window; mnuTrades' window
            PreferencesController.IsMyNetPositionOpen = true;
            MyNetPositionReport mine = new MyNetPositionReport();
            TradesForm trades = new TradesForm();
            Form order = null;
            try
            {
                IntPtr window = mine.Handle;
                mine.Show();
                trades.Show();
                order = RunDataJobTests.ModifyTradesProduct(trades, _mainForm);
                VirtualGridDataView view = OrderToolJobTests.Field<VirtualGridDataView>(mine, "_myNetPositionIntegratedView");
                Func<DataRow[]> rows = () => view.GetQuotePacketData().Cast<DataRow>().Where(r => "CL001".Equals(r["ClientCode"]) && Convert.ToDouble(r["Net Qty"]) != 0).ToArray();
                Func<string> held = () => string.Join(", ", rows().Select(r => r["TradingAccount"] + " " + r["Net Qty"]).Distinct());
                Assert.True(ToolJobTests.Pump(() => held() == "DELIVERY 5"), held());
                double[] shown = null;
                Func<bool> priced = () => (shown = rows().Select(r => new[] { Convert.ToDouble(r["MarketPrice"]), Convert.ToDouble(r["CalcM2M"]) }).FirstOrDefault()) != null && (shown[0] == 2460 || shown[0] == 2470) && Math.Abs(shown[1] - 5 * (shown[0] - 2450)) < 0.01;
                Assert.True(ToolJobTests.Pump(priced), "at the feed's price: " + string.Join(" ", shown ?? new double[0]));
                double first = shown[0];
                Assert.True(ToolJobTests.Pump(() => priced() && shown[0] != first), "at the feed's next price: " + string.Join(" ", shown));
            }
            finally
            {
                order?.Close();
                trades.Close();
                mine.Close();
                PreferencesController.IsMyNetPositionOpen = myOpen;
            }
        }

        // My net position's Square Off link (lblSquareOff; the bulk order window preferred, as shipped) on CL001's short
        // RELIANCE position, sold to CL002, hands the main window the position to square off, and the window still shows it short
        [Fact]
        public void MyNetPositionSquareOffLinkKeepsTheShortPositionShownShort()
        {
            EltaDorApplication.TradeAdaptor = EltaDorApplication.TradeAdaptor ?? new TradeAdaptor();
            bool myOpen = PreferencesController.IsMyNetPositionOpen;
            Assert.True(OrderBookTests.Submit(BuyOrSellType.BUY, "CL002", "5", "2450"));
            OrderBookTests.Row("OrdersBookQuery", "ClientCode = 'CL002' AND Status = 'ACCEPTED'");
            Assert.True(OrderBookTests.Submit(BuyOrSellType.SELL, "CL001", "5", "2450"));
            OrderBookTests.Row("NetPositionQuery", "ClientCode = 'CL001'");
            // mnuMyNetposition's branch marks my net position open before it makes the window
            PreferencesController.IsMyNetPositionOpen = true;
            MyNetPositionReport mine = new MyNetPositionReport();
            try
            {
                IntPtr window = mine.Handle;
                mine.Show();
                VirtualGridDataView view = OrderToolJobTests.Field<VirtualGridDataView>(mine, "_myNetPositionIntegratedView");
                Func<DataRow[]> rows = () => view.GetQuotePacketData().Cast<DataRow>().Where(r => "CL001".Equals(r["ClientCode"]) && Convert.ToDouble(r["Net Qty"]) != 0).ToArray();
                Assert.True(ToolJobTests.Pump(() => rows().Length == 1 && Convert.ToDouble(rows()[0]["Net Qty"]) == -5), "CL001's short position listed");
                // the user clicks CL001's row, then the Square Off link
                for (int row = 1; row <= view.RowCount && !(view.GetSelectedItem() is System.Collections.ArrayList selected && selected.Count == 1 && rows().Contains(selected[0])); row++)
                    view.SetSelectedItem(row, new System.Collections.ArrayList { row });
                ToolJobTests.Click(OrderToolJobTests.Field<Label>(mine, "lblSquareOff"));
                Assert.True(_mainForm.Calls.Any(c => c.StartsWith("OpenOrderFormInstance(")), "the position handed to the main window");
                Assert.Equal(-5.0, Convert.ToDouble(rows()[0]["Net Qty"]));
            }
            finally
            {
                mine.Close();
                PreferencesController.IsMyNetPositionOpen = myOpen;
            }
        }
    }
}
