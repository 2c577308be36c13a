using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.View;
using EltaDor.Utility;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// Market screens fed by the feed server stand-in (logged in as FeedServerTests does), over J3 scrips of their own
    /// in the equity and derivative scrip masters.
    /// </summary>
    public class MarketJobTests : IDisposable
    {
        internal readonly FeedServerTests _feed;

        public MarketJobTests() : this(new FeedServerTests())
        {
        }

        /// <summary>Logged in to the feed stand-in given</summary>
        internal MarketJobTests(FeedServerTests feed)
        {
            _feed = feed;
            MarketTests.MapContextMenus();
            // the colour, font and layout files the windows read, as InitialiseServices reads them at start
            EltaDorApplication.RefreshXMLInCache();
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM NSEScripMaster WHERE ShortName LIKE 'J3%'");
                db.ExecuteNonQuery("DELETE FROM FONSEScripMaster WHERE ShortName LIKE 'J3%'");
                db.ExecuteNonQuery("DELETE FROM BSEScripMaster WHERE ShortName LIKE 'J3%'");
                db.ExecuteNonQuery("INSERT INTO NSEScripMaster (Token, ShortName, Series, CompanyName, Scrip, Symbol, MarketType) VALUES "
                    + "(993301, 'J3SCRIPA', 'EQ', 'J3 TEST A LTD', 'J3SCRIPAEQ', 'J3SCRIPA', 'N')");
                db.ExecuteNonQuery("INSERT INTO BSEScripMaster (Token, ShortName, Series, CompanyName, Scrip, Symbol) VALUES (993305, 'J3SCRIPA', 'A', 'J3 TEST A LTD', '993305', 'J3SCRIPA')");
                db.ExecuteNonQuery("INSERT INTO FONSEScripMaster (Token, ShortName, CompanyName, ContractName, Scrip, Symbol, InstrumentName, ExpiryDate, StrikePrice, OptionType, LotSize) VALUES "
                    + "(993311, 'J3IDX', 'J3 INDEX', 'J3IDX27JAN1000CE', 'J3IDX27JAN1000CE', 'J3IDX', 'OPTIDX', '2027/01/28', 1000, 'CE', 50), "
                    + "(993312, 'J3IDX', 'J3 INDEX', 'J3IDX27JAN1000PE', 'J3IDX27JAN1000PE', 'J3IDX', 'OPTIDX', '2027/01/28', 1000, 'PE', 50), "
                    + "(993313, 'J3IDX', 'J3 INDEX', 'J3IDX27JANFUT', 'J3IDX27JANFUT', 'J3IDX', 'FUTIDX', '2027/01/28', 0, 'XX', 50), "
                    + "(993314, 'J3SCRIPA', 'J3 TEST A LTD', 'J3SCRIPA~F:28-JAN-27', 'J3SCRIPA27JANFUT', 'J3SCRIPA', 'FUTSTK', '2027/01/28', 0, 'XX', 100)");
            }
            _feed.LogIn("secret");
            Assert.True(_feed.MainForm.Called("Status(FS,True)"), "feed login");
        }

        public void Dispose()
        {
            _feed.Dispose();
        }

        public static Control Find(Control form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }

        internal static VirtualGridDataView GridView(Control form, string grid)
        {
            return (VirtualGridDataView)((EltaDor.CustomControls.VirtualGrid)Find(form, grid)).DataSource;
        }

        /// <summary>J3SCRIPA selected, as a market picture of it selects it, for the windows of the selected scrip</summary>
        internal static MarketPictureView SelectScripA()
        {
            MarketPictureView picture = new MarketPictureView("MARKETPICTURE", new Form());
            picture.AddScrip("NSE", "J3SCRIPAEQ", "993301", "J3SCRIPA", "J3 TEST A LTD");
            Assert.True(SpinWait.SpinUntil(() => EltaDorApplication.ApplicationController.SelectedPacket is QuotePacket && EltaDorApplication.ApplicationController.SelectedPacket.MapKey == "NSE!J3SCRIPAEQ", FeedServerTests.Timeout), "selected");
            return picture;
        }

        /// <summary>The user leaves a box after typing in it</summary>
        internal static void Leave(Control box)
        {
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The user's answer to the dialog of type T once it shows (a timer that ticks in the dialog's
        /// own loop; it does not tick again inside its own tick, so an answer that opens the next
        /// dialog answers that one through a timer of its own)
        /// </summary>
        internal static IDisposable WhenShown<T>(Action<T> answer) where T : Form
        {
            return WhenShown(f => f is T, f => answer((T)f));
        }

        /// <returns>the wait, which the user's steps end when the dialog may not come</returns>
        internal static IDisposable WhenShown(Func<Form, bool> dialogOf, Action<Form> answer)
        {
            // a dialog that does not show within the wait is not answered later, in another test
            DateTime until = DateTime.Now + FeedServerTests.Timeout;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && dialogOf(f));
                if (dialog == null && DateTime.Now < until)
                    return;
                timer.Dispose();
                if (dialog != null)
                    answer(dialog);
            };
            timer.Start();
            return timer;
        }

        /// <summary>The main window the menu's windows open in, as their MDI parent</summary>
        internal static Form MainWindow()
        {
            Form main = new Form { IsMdiContainer = true };
            main.Show();
            return main;
        }

        /// <summary>The J3 scrip (token, then instrument type) in a portfolio of the name, as a watch saves it</summary>
        internal static int Portfolio(string name, params string[] scrips)
        {
            using (PortfolioDAL portfolios = new PortfolioDAL())
            {
                portfolios.RemovePortFolio(portfolios.GetPortFoiloID(name));
                using (DatabaseHelper db = new DatabaseHelper())
                {
                    db.ExecuteNonQuery("INSERT INTO PortfolioMaster (PortfolioName, IsMarketWatchPortfolio) VALUES ('" + name + "', 1)");
                    int portfolioId = portfolios.GetPortFoiloID(name);
                    for (int i = 0; i < scrips.Length; i += 2)
                        db.ExecuteNonQuery("INSERT INTO PortfolioDetails (PortfolioId, Token, ExchangeCode, InstrumentType, Status, Symbol, isBlankRow) VALUES ("
                            + portfolioId + ", " + scrips[i] + ", 'NSE', '" + scrips[i + 1] + "', 'Added', 'J3SCRIPA', 'FALSE')");
                    return portfolioId;
                }
            }
        }

        /// <summary>The scrip selected (as a market picture of it selects it) for the quote windows the menu opens</summary>
        static MarketPictureView Select(string[] scrip)
        {
            MarketPictureView picture = new MarketPictureView("MARKETPICTURE", new Form());
            picture.AddScrip(scrip[0], scrip[1], scrip[2], scrip[3], scrip[4]);
            Assert.True(SpinWait.SpinUntil(() => EltaDorApplication.ApplicationController.SelectedPacket is QuotePacket
                && EltaDorApplication.ApplicationController.SelectedPacket.MapKey == scrip[0] + "!" + scrip[1], FeedServerTests.Timeout), "selected");
            return picture;
        }

        static readonly string[] ScripA = { "NSE", "J3SCRIPAEQ", "993301", "J3SCRIPA", "J3 TEST A LTD" }, FutureA = { "NSE", "J3SCRIPA~F:28-JAN-27", "993314", "J3SCRIPA", "J3 TEST A LTD" };

        // "Add Option Chain" of the options watch the menu opens adds, through its dialog, the underlying's options
        // of the expiry, with live quotes
        [Fact]
        public void OptionsWatchAddsTheOptionChainOfAnExpiryThroughItsDialog_WithLiveQuotes()
        {
            Form main = MainWindow();
            OptionsWatch watch = new OptionsWatch { MdiParent = main };
            try
            {
                watch.Show();
                using (WhenShown<AddOptionChain>(dialog =>
                {
                    Find(dialog, "txtSymbol").Text = "J3IDX";
                    ((DateTimePicker)Find(dialog, "dtpExpiry")).Value = new DateTime(2027, 1, 28);
                    // a refusal is a message, after which the user cancels
                    using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), box => box.DialogResult = DialogResult.OK))
                        ((Button)Find(dialog, "btnAdd")).PerformClick();
                    if (dialog.Visible)
                        ((Button)Find(dialog, "btnCancel")).PerformClick();
                }))
                    watch.ContextMenuStrip.Items["mnuAddOptionChain"].PerformClick();
                QuotePacket[] options = GridView(watch, "grdOptionsWatch").GetQuotePacketData().Cast<QuotePacket>().ToArray();
                Assert.Equal(new[] { "NSE!J3IDX27JAN1000CE", "NSE!J3IDX27JAN1000PE" }, options.Select(q => q.MapKey).OrderBy(k => k));
                Assert.True(SpinWait.SpinUntil(() => options.All(q => FeedServerTests.Traded(q) > 0), FeedServerTests.Timeout), "live quotes");
            }
            finally
            {
                watch.Close();
                main.Close();
            }
        }

        // The tick watch the menu opens runs the ticks of the portfolio and the condition picked in its dialogs
        [Fact]
        public void TickWatchRunsTheTicksOfThePortfolioAndConditionPicked()
        {
            Portfolio("J3 Ticks", "993301", "EQUITIES");
            // "LTP > 0", as the condition builder saves it
            using (ConditionGeneratorDAL conditions = new ConditionGeneratorDAL())
            {
                conditions.DeleteCondition("J3 LTP");
                conditions.SaveCondition("J3 LTP", "[Last Traded Price > 0]\t.|", "[LTP > 0] .|", "$[{LTP} > 0:1:0] |$");
            }
            Form main = MainWindow();
            TickWatchForm ticks = new TickWatchForm { MdiParent = main };
            try
            {
                using (WhenShown<PortFolioSelectionForm>(dialog =>
                {
                    Pick((ListBox)Find(dialog, "lstPortfolioName"), "J3 Ticks");
                    ((Button)Find(dialog, "btnApply")).PerformClick();
                }))
                using (WhenShown<SelectConditionForm>(condition =>
                {
                    Pick((ListBox)Find(condition, "lstConditionName"), "J3 LTP");
                    ((Button)Find(condition, "btnApply")).PerformClick();
                }))
                    ticks.Show();
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return ticks.ViewInstance.RowCount > 3; }, FeedServerTests.Timeout), "ticks");
            }
            finally
            {
                // "Do you want to store the data": No
                using (WhenShown(f => f.GetType().Name.Contains("MessageBox"), f => f.DialogResult = DialogResult.No))
                    ticks.Close();
                main.Close();
                using (PortfolioDAL portfolios = new PortfolioDAL())
                    portfolios.RemovePortFolio(portfolios.GetPortFoiloID("J3 Ticks"));
                using (ConditionGeneratorDAL conditions = new ConditionGeneratorDAL())
                    conditions.DeleteCondition("J3 LTP");
            }
        }

        // A condition saved again unchanged from the condition generator the menu opens keeps the formula the tick
        // watch evaluates
        [Fact]
        public void ConditionSavedAgainKeepsItsFormula()
        {
            using (ConditionGeneratorDAL conditions = new ConditionGeneratorDAL())
            {
                conditions.DeleteCondition("J3 RESAVE");
                conditions.SaveCondition("J3 RESAVE", "[Last Traded Price > 0]\t.|", "[LTP > 0] .|", "$[{LTP} > 0:1:0] |$");
            }
            EltaDor.UI.Forms.Tools.ConditionGenerator generator = MainMenu.Create<EltaDor.UI.Forms.Tools.ConditionGenerator>("mnuConditionGenerator");
            try
            {
                ComboBox name = (ComboBox)Find(generator, "cboConditionName");
                name.SelectedItem = "J3 RESAVE";
                Assert.Equal(1, ((ListBox)Find(generator, "lstCondition")).Items.Count);
                // "Overwrite Previously Stored Condition in J3 RESAVE ?": Yes, then the saved message
                Assert.Contains("Successfully Saved", OrderToolJobTests.Answer(DialogResult.Yes, ((Button)Find(generator, "btnSaveCondition")).PerformClick));
                using (ConditionGeneratorDAL conditions = new ConditionGeneratorDAL())
                    Assert.Equal("$[{LTP} > 0:1:0] |$", conditions.GetCondition("J3 RESAVE").Tables[0].Rows[0]["ConditionKeyForEvaluate"]);
            }
            finally
            {
                generator.Dispose();
                using (ConditionGeneratorDAL conditions = new ConditionGeneratorDAL())
                    conditions.DeleteCondition("J3 RESAVE");
            }
        }

        /// <summary>The user picks the item of the text in the list</summary>
        internal static void Pick(ListBox list, string text)
        {
            list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(i => list.GetItemText(i) == text);
        }

        // An index added to the indices view is saved when it closes and comes back, quoted live, when it opens again
        [Fact]
        public void IndicesViewKeepsAnAddedIndex_WhichOpensWithLiveQuotes()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM IndexMapping WHERE TradingIndex LIKE 'J3%'");
                db.ExecuteNonQuery("INSERT INTO IndexMapping (Exchange, Token, DisplayIndex, TradingIndex) VALUES ('NSE', 993321, 'J3 INDEX', 'J3INDEX')");
            }
            // the first index view of the terminal: no saved index list yet
            using (PortfolioDAL portfolios = new PortfolioDAL())
                portfolios.RemovePortFolio(portfolios.GetPortFoiloID("Index"));
            IndexViewForm indices = new IndexViewForm();
            try
            {
                indices.Show();
                // as "Set Index" hands the index picked to the open indices view
                indices.InsertScrip(993321, "NSE", "J3INDEX", "993321", "J3INDEX", "J3INDEX");
                indices.Close();

                indices = new IndexViewForm();
                indices.Show();
                QuotePacket index = GridView(indices, "_gridIndex").GetQuotePacketData().Cast<QuotePacket>().Single(q => q.MapKey == "NSE!J3INDEX");
                Assert.True(SpinWait.SpinUntil(() => FeedServerTests.Traded(index) > 0, FeedServerTests.Timeout), "live index");
            }
            finally
            {
                indices.Close();
                using (DatabaseHelper db = new DatabaseHelper())
                {
                    db.ExecuteNonQuery("DELETE FROM PortfolioDetails WHERE InstrumentType = 'Index' AND Token = 993321");
                    db.ExecuteNonQuery("DELETE FROM IndexMapping WHERE TradingIndex LIKE 'J3%'");
                }
            }
        }

        // The derivatives ticker shown runs the live prices of its portfolio's future
        [Fact]
        public void DerivativesTickerMovesWithTheFeedOfItsFuture()
        {
            int portfolioId = Portfolio("J3 Ticker", "993301", "EQUITIES", "993314", "F");
            // the derivatives strip as the main window builds it and shows it (IntializeTicker, AddAndShowTicker)
            EltaDor.CustomControls.Ticker ticker = new EltaDor.CustomControls.Ticker { Name = "tickerDer", Dock = DockStyle.Bottom, TimerInterval = 50,
                UpTrendImage = new System.Drawing.Bitmap(9, 9), DownTrendImage = new System.Drawing.Bitmap(9, 9), NoTrendImage = new System.Drawing.Bitmap(9, 9) };
            Form main = new Form();
            main.Controls.Add(ticker);
            try
            {
                main.Show();
                ticker.ViewTicker.AddPortfolio(portfolioId);
                // the first item is the future's quote when it is added; the next ones come with the feed
                System.Collections.IList items = (System.Collections.IList)typeof(EltaDor.CustomControls.Ticker).GetField("_items", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ticker);
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return items.Count > 2; }, FeedServerTests.Timeout), "ticker items");
            }
            finally
            {
                ticker.ViewTicker.CloseView();
                main.Close();
                using (PortfolioDAL portfolios = new PortfolioDAL())
                    portfolios.RemovePortFolio(portfolioId);
            }
        }

        // The derivative snap quote the menu opens on the selected future shows the contract and its last traded price
        [Fact]
        public void DerivativeSnapQuoteOpensOnTheSelectedFuture_WithItsLastTradedPrice()
        {
            FrameworkTests.DefineOrderColumns();
            IPacket selected = EltaDorApplication.ApplicationController.SelectedPacket;
            if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE"))
                EltaDorApplication.DealerInfo.ExchangeList.Add("FONSE");
            Form main = MainWindow();
            MarketPictureView selection = Select(FutureA);
            QuotePacket future = (QuotePacket)EltaDorApplication.ApplicationController.SelectedPacket;
            SnapQuoteDerivatives snap = new SnapQuoteDerivatives { MdiParent = main };
            try
            {
                snap.getFormInstance();
                snap.Show();
                Assert.Equal("FONSE J3SCRIPA FUTSTK", Find(snap, "cboExchange").Text + " " + Find(snap, "txtSymbol").Text + " " + Find(snap, "txtInstrumentName").Text);
                Control ltp = Find(snap, "txtLastTradePrice");
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return FeedServerTests.Traded(future) > 0 && ltp.Text == double.Parse(future.getFieldValue("LTP")).ToString("0.00"); },
                    FeedServerTests.Timeout), "LTP shown: '" + ltp.Text + "'");
            }
            finally
            {
                snap.Close();
                selection.CloseView();
                main.Close();
                EltaDorApplication.ApplicationController.SelectedPacket = selected;
            }
        }

        // The market snapshot the menu opens, on a symbol picked in its security strip, names it and shows its best
        // bid and offer
        [Fact]
        public void MarketSnapshotShowsTheBestBidAndOfferOfTheSymbolPicked()
        {
            FrameworkTests.DefineOrderColumns();
            if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                EltaDorApplication.DealerInfo.ExchangeList.Add("NSE");
            Form main = MainWindow();
            MarketSnapshotForm snapshot = new MarketSnapshotForm { MdiParent = main };
            try
            {
                snapshot.Show();
                Find(snapshot, "cboExchange").Text = "NSE";
                Find(snapshot, "txtSymbol").Text = "J3SCRIPA";
                ((Button)Find(snapshot, "btnGo")).PerformClick();
                Assert.Contains("J3SCRIPA", snapshot.Text);
                QuotePacket quote = null;
                Assert.True(SpinWait.SpinUntil(() =>
                {
                    Application.DoEvents();
                    return (quote = EltaDorApplication.DataFeed.getQuotePacket("NSE", "J3SCRIPAEQ")) != null && FeedServerTests.Traded(quote) > 0 && Find(snapshot, "lblBBPValue").Text == double.Parse(quote.getFieldValue("BIDPRICE")).ToString("0.00")
                        && Find(snapshot, "lblBSPValue").Text == double.Parse(quote.getFieldValue("OFFERPRICE")).ToString("0.00");
                }, FeedServerTests.Timeout), "best bid and offer: '" + Find(snapshot, "lblBBPValue").Text + "', '" + Find(snapshot, "lblBSPValue").Text + "'");
            }
            finally
            {
                snapshot.Close();
                main.Close();
            }
        }

        // The snap quote of a scrip code typed in shows its symbol and series from the scrip master and gets its quote from the feed
        [Fact]
        public void SnapQuoteOfATypedScripCodeShowsItsSymbolAndGetsItsQuote()
        {
            IPacket selected = EltaDorApplication.ApplicationController.SelectedPacket;
            EltaDorApplication.ApplicationController.SelectedPacket = null;
            if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                EltaDorApplication.DealerInfo.ExchangeList.Add("NSE");
            SnapQuoteEquity snap = new SnapQuoteEquity();
            try
            {
                snap.Show();
                Find(snap, "cboExchange").Text = "NSE";
                Find(snap, "txtScripCode").Text = "993301";
                Leave(Find(snap, "txtScripCode"));
                Assert.Equal("J3SCRIPA", Find(snap, "txtSymbol").Text);
                Assert.Equal("EQ", Find(snap, "txtSecuritySeries").Text);
                // the snap quote's quote is the scrip selected for the order and depth windows
                QuotePacket quote = null;
                Assert.True(SpinWait.SpinUntil(() => (quote = EltaDorApplication.ApplicationController.SelectedPacket as QuotePacket) != null && FeedServerTests.Traded(quote) > 0, FeedServerTests.Timeout), "live quote");
                Assert.Equal("NSE!J3SCRIPAEQ", quote.MapKey);
            }
            finally
            {
                snap.Close();
                EltaDorApplication.ApplicationController.SelectedPacket = selected;
            }
        }

        // the market picture and the best five opened over the alert log, on an alert without a code, still look up the
        // scrip code the user types in
        [Fact]
        public void MarketPictureAndBestFiveOpenedOnACodelessAlert_LookUpATypedScripCode()
        {
            ReportJobTests.Db("DELETE FROM AlertLog WHERE AlertName = 'J3NOCODE'",
                "INSERT INTO AlertLog (Exchange, Scrip, AlertType, Code, AlertName, AlertDate) VALUES ('NSE', 'J3SCRIPAEQ', 'Security Alert', '', 'J3NOCODE', CURDATE())");
            ReportDataCache cache = EltaDorApplication.ReportDataCache;
            EltaDorApplication.ReportDataCache = new ReportDataCache();
            // the log's menu shows the order and market picture keys, which the main window loads from the menu XML
            ConfigurationService.htShortcutKeys["mnuPlaceBuyOrders"] = Shortcut.F1;
            ConfigurationService.htShortcutKeys["mnuPlaceSellOrders"] = Shortcut.F2;
            ConfigurationService.htShortcutKeys["mnuMarketPicture"] = Shortcut.F5;
            Form main = MainWindow();
            AlertLog log = new AlertLog { MdiParent = main };
            try
            {
                log.Show();
                MarketTests.Row(log, "grdAlertLog", "AlertName", "J3NOCODE", "Code");
                // the alert selected in the log
                string[][] cells = MarketTests.Cells(log, "grdAlertLog");
                int row = Array.FindIndex(cells, r => r[Array.IndexOf(cells[0], "AlertName")] == "J3NOCODE");
                EltaDor.CustomControls.VirtualGrid grid = (EltaDor.CustomControls.VirtualGrid)Find(log, "grdAlertLog");
                grid.CurrentCell.MoveTo(row, 1);
                grid.Selections.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(row));
                Assert.Equal("J3NOCODE", EltaDorApplication.AlertLogSelectedRow["AlertName"]);
                foreach (Form picture in new Form[] { new MarketPicture { MdiParent = main }, new AdvanceMarketPicture { MdiParent = main } })
                {
                    try
                    {
                        log.Activate();
                        picture.Show();
                        Control code = Find(picture, "txtCodeCI");
                        code.Text = "993301";
                        Leave(code);
                        Assert.Equal("J3SCRIPA", Find(picture, "txtSymbolCI").Text);
                    }
                    finally
                    {
                        picture.Close();
                    }
                }
            }
            finally
            {
                log.Close();
                main.Close();
                EltaDorApplication.ReportDataCache = cache;
                ReportJobTests.Db("DELETE FROM AlertLog WHERE AlertName = 'J3NOCODE'");
            }
        }

        // the market picture opened over the DP holding report on its total row, which has no client, still looks up the
        // scrip code the user types in
        [Fact]
        public void MarketPictureOpenedOnTheHoldingsTotalRow_LooksUpATypedScripCode()
        {
            ReportJobTests.Db("DELETE FROM DPHoldingReport WHERE ClientCode LIKE 'J3%'",
                "INSERT INTO DPHoldingReport (ClientCode, ScripName, NSECode, TotalAssetQty, AvailableQty, LastTradedPrice) VALUES ('J3C1', 'J3 TEST A LTD', 'J3SCRIPA', 10, 10, 25.5)");
            ReportDataCache cache = EltaDorApplication.ReportDataCache;
            EltaDorApplication.ReportDataCache = new ReportDataCache();
            Form main = MainWindow();
            DPHoldingReport holdings = new DPHoldingReport("J3C1") { MdiParent = main };
            MarketPicture picture = new MarketPicture { MdiParent = main };
            try
            {
                holdings.Show();
                ReportJobTests.Column(holdings, "grdDPHolding", "ScripName", "J3 TEST A LTD");
                // the user selects the total row, the last
                EltaDor.CustomControls.VirtualGrid grid = (EltaDor.CustomControls.VirtualGrid)Find(holdings, "grdDPHolding");
                grid.CurrentCell.MoveTo(grid.RowCount, 1);
                grid.Selections.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(grid.RowCount));
                Assert.Equal("", Convert.ToString(EltaDorApplication.DPHSelectedRow["ClientCode"]));
                holdings.Activate();
                picture.Show();
                Control code = Find(picture, "txtCodeCI");
                code.Text = "993301";
                Leave(code);
                Assert.Equal("J3SCRIPA", Find(picture, "txtSymbolCI").Text);
            }
            finally
            {
                picture.Close();
                holdings.Close();
                main.Close();
                EltaDorApplication.ReportDataCache = cache;
                ReportJobTests.Db("DELETE FROM DPHoldingReport WHERE ClientCode LIKE 'J3%'");
            }
        }
    }

    /// <summary>
    /// Market screens that ask the API server stand-in (ApiServerFixture) about the scrip the feed stand-in quotes.
    /// </summary>
    public class MarketApiJobTests : IClassFixture<ApiServerFixture>, IDisposable
    {
        readonly ApiServerFixture _api;
        readonly MarketJobTests _market = new MarketJobTests();

        public MarketApiJobTests(ApiServerFixture api)
        {
            _api = api;
        }

        public void Dispose()
        {
            _market.Dispose();
        }

        // The open interest analysis its menu item (Market.OpenInterestAnalysis) opens shows each strike of an option
        // chain with its call and put open interest as the API server holds it
        [Fact]
        public void OpenInterestAnalysisShowsTheChainsOpenInterestByStrike()
        {
            OpenInterestAnalysis analysis = MainMenu.Create<OpenInterestAnalysis>("mnuOpenInterestAnalysis");
            try
            {
                Control symbol = MarketJobTests.Find(analysis, "txtSymbol");
                symbol.Text = "J3IDX";
                MarketJobTests.Leave(symbol);
                ((Button)MarketJobTests.Find(analysis, "btnShow")).PerformClick();
                DataRow strike = ((DataTable)((DataGridView)MarketJobTests.Find(analysis, "grdOpenInterest")).DataSource).Rows.Cast<DataRow>().Single();
                long call = _api.Server.Market.Get("FONSE.993311").OpenInterest, put = _api.Server.Market.Get("FONSE.993312").OpenInterest;
                Assert.True(call + put > 0, "open interest held");
                Assert.Equal(new object[] { 1000.0, (double)call, (double)put }, new[] { strike["Strike"], strike["Call OI"], strike["Put OI"] });
            }
            finally
            {
                analysis.Close();
            }
        }

        // The equity market movement of the selected scrip lists its movement by interval, from the API server
        [Fact]
        public void MarketMovementListsTheSelectedScripsMovementByInterval()
        {
            string interval = ConfigurationService.TimeIntervalMktMovement;
            ConfigurationService.TimeIntervalMktMovement = "15";
            MarketPictureView picture = MarketJobTests.SelectScripA();
            MarketMovementLiveDataForm movement = new MarketMovementLiveDataForm { IsMarketMovementEquityForm = true };
            try
            {
                movement.getFormInstance();
                movement.Show();
                Assert.Equal("NSE : J3SCRIPA", MarketJobTests.Find(movement, "lblScrip").Text);
                DataGridView grid = (DataGridView)MarketJobTests.Find(movement, "grdMovement");
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return grid.DataSource != null; }, FeedServerTests.Timeout), "movement shown");
                DataTable table = (DataTable)grid.DataSource;
                Assert.Equal(_api.Server.Market.Get("NSE.J3SCRIPAEQ").Volume, table.Rows.Cast<DataRow>().Sum(r => long.Parse(r["Volume"].ToString())));
                Assert.All(table.Rows.Cast<DataRow>(), r => Assert.Equal(15, (TimeSpan.Parse(r["ToTime"].ToString()) - TimeSpan.Parse(r["FromTime"].ToString())).TotalMinutes));
            }
            finally
            {
                movement.Close();
                picture.CloseView();
                ConfigurationService.TimeIntervalMktMovement = interval;
            }
        }
    }
}
