using System;
using System.Collections.Generic;
using System.Globalization;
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
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Tools;
using EltaDor.Utility;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// The market forms as the user has them: a market watch of a saved portfolio and the mini depth
    /// fed by the feed server stand-in (set up as FeedServerTests does), with two NSE scrips of their
    /// own in the scrip master.
    /// </summary>
    public class MarketTests : IDisposable
    {
        readonly FeedServerTests _feed = new FeedServerTests();

        static MarketTests()
        {
            MapContextMenus();
        }

        /// <summary>
        /// The program's (internal) ContextMenuMapper, as AppStart creates it, and the keys of the order and alert log items,
        /// which the market watch's menu names, as the main window files them from the menu XML
        /// </summary>
        internal static void MapContextMenus()
        {
            EltaDorApplication.ContextMenuMapper = (BaseContextMenuMapper)Activator.CreateInstance(typeof(CommonServiceUtility).Assembly.GetType("EltaDor.UI.Controllers.ContextMenuMapper"), true);
            MainMenu.ShortcutKeys("mnuPlaceBuyOrders", "mnuPlaceSellOrders", "mnuFastOrderEntryEquity", "mnuAlertlog");
        }

        public MarketTests()
        {
            // the keys of the watches' menus, which a test before may have taken back
            MapContextMenus();
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM NSEScripMaster WHERE ShortName LIKE 'MKTSCRIP%'");
                db.ExecuteNonQuery("DELETE FROM FONSEScripMaster WHERE ShortName LIKE 'MKTSCRIP%'");
                db.ExecuteNonQuery("INSERT INTO NSEScripMaster (Token, ShortName, Series, CompanyName, Scrip, Symbol, MarketType) VALUES "
                    + "(990031, 'MKTSCRIPA', 'EQ', 'MARKET TEST A LTD', 'MKTSCRIPAEQ', 'MKTSCRIPA', 'N'), (990032, 'MKTSCRIPB', 'EQ', 'MARKET TEST B LTD', 'MKTSCRIPBEQ', 'MKTSCRIPB', 'N')");
                db.ExecuteNonQuery("INSERT INTO FONSEScripMaster (Token, ShortName, CompanyName, ContractName, Scrip, Symbol, InstrumentName, ExpiryDate, StrikePrice, OptionType, LotSize) VALUES "
                    + "(990033, 'MKTSCRIPA', 'MARKET TEST A LTD', 'MKTSCRIPA~F:28-JAN-27', 'MKTSCRIPA27JANFUT', 'MKTSCRIPA', 'FUTSTK', '2027/01/28', 0, 'XX', 100)");
            }
            _feed.LogIn("secret");
            Assert.True(_feed.MainForm.Called("Status(FS,True)"), "feed login");
        }

        public void Dispose()
        {
            _feed.Dispose();
        }

        // A watch the menu opens, with a scrip and its future added, quotes both live; saved and renamed, it
        // opens again with both
        [Fact]
        public void MarketWatchSavesAndRenamesItsPortfolio_WhichOpensWithLiveQuotes()
        {
            using (PortfolioDAL portfolios = new PortfolioDAL())
                foreach (string name in new[] { "MKT Saved", "MKT Renamed" })
                    portfolios.RemovePortFolio(portfolios.GetPortFoiloID(name));
            ConfigurationService.MarketWatchLimit = 5;
            int defaultPortfolio = PreferencesController.PortfolioID;
            // no default portfolio yet: the first watch opens empty
            PreferencesController.PortfolioID = 0;
            Form main = MarketJobTests.MainWindow();
            MarketWatchForm filled = new MarketWatchForm(), watch = new MarketWatchForm();
            try
            {
                filled.ShowMe(main);
                filled.AddScrips(new[] { new[] { "NSE", "MKTSCRIPAEQ", "990031", "MKTSCRIPA", "MARKET TEST A LTD" }, new[] { "NSE", "MKTSCRIPA~F:28-JAN-27", "990033", "MKTSCRIPA", "MARKET TEST A LTD" } });
                LiveQuotes(filled, "NSE!MKTSCRIPAEQ", "NSE!MKTSCRIPA~F:28-JAN-27");

                // "Save Portfolio/ MarketWatch", then "Rename Portfolio/ MarketWatch" of the watch's menu
                Answer("MKT Saved");
                CommonServiceUtility.SavePortFolio(filled.ViewInstance, filled);
                Assert.Equal("MKT Saved Portfolio", filled.Text);
                Answer("MKT Renamed");
                CommonServiceUtility.RenamePortFolioName(filled.ViewInstance, filled);
                Assert.Equal("MKT Renamed Portfolio", filled.Text);
                filled.Tag = "FORCECLOSE";
                filled.Close();

                // the first watch of the session opens the default portfolio
                using (PortfolioDAL portfolios = new PortfolioDAL())
                {
                    Assert.Equal(0, portfolios.GetPortFoiloID("MKT Saved"));
                    // listed where "Open Portfolio/ MarketWatch" and the preferences offer market watch portfolios
                    Assert.Contains("MKT Renamed", portfolios.GetPortFolio().Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r["portfolioname"].ToString()));
                    PreferencesController.PortfolioID = portfolios.GetPortFoiloID("MKT Renamed");
                }
                // its first scrip has since left the scrip master, and the scrip was added again at the end
                using (DatabaseHelper db = new DatabaseHelper())
                {
                    db.ExecuteNonQuery("UPDATE PortfolioDetails SET Token = 990039 WHERE Token = 990031 AND PortfolioId = " + PreferencesController.PortfolioID);
                    db.ExecuteNonQuery("INSERT INTO PortfolioDetails (PortfolioId, Token, ExchangeCode, InstrumentType, Status, Symbol, isBlankRow) SELECT PortfolioId, 990031, ExchangeCode, InstrumentType, Status, Symbol, isBlankRow FROM PortfolioDetails WHERE Token = 990039");
                }
                watch.ShowMe(main);
                Assert.Equal("MKT Renamed Portfolio", watch.Text);
                LiveQuotes(watch, "NSE!MKTSCRIPA~F:28-JAN-27", "NSE!MKTSCRIPAEQ");
            }
            finally
            {
                filled.Tag = watch.Tag = "FORCECLOSE";
                filled.Close();
                watch.Close();
                main.Close();
                PreferencesController.PortfolioID = defaultPortfolio;
            }
        }

        // Before any profile is saved the watch shows its quote columns, and its Column
        // Profile window offers the others to add
        [Fact]
        public void MarketWatchShowsTheQuoteColumnsBeforeAProfileIsSaved_ColumnProfileOffersTheOthers()
        {
            FrameworkTests.DefineOrderColumns();
            ConfigurationService.MarketWatchLimit = 5;
            // as the Market Watch menu item opens it
            MarketWatchForm watch = new MarketWatchForm();
            try
            {
                watch.ShowMe(null);
                watch.AddScrip("NSE", "MKTSCRIPAEQ", "990031", "MKTSCRIPA", "MARKET TEST A LTD");
                QuotePacket quote = watch.ViewInstance.GetQuotePacketData().Cast<QuotePacket>().First();
                Assert.True(SpinWait.SpinUntil(() => FeedServerTests.Traded(quote) > 0, FeedServerTests.Timeout), "live quote");
                string[] columns = { "Exchange", "Symbol", "Buy Qty", "Buy Price", "Sell Price", "Sell Qty", "% Change", "High", "Low", "Open", "Close", "Change", "LTP", "Volume" };
                string[][] grid = Cells(watch, "grdMarketWatch");
                Assert.Equal(columns, grid[0]);
                Assert.Equal(new[] { "NSE", "MKTSCRIPA" }, new[] { grid[1][0], grid[1][1] });
                // the feed moves the price on: the grid's LTP read between two reads of the packet's that agree
                string ltp = null, shown = null;
                SpinWait.SpinUntil(() => { ltp = quote.getFieldValue("LTP"); shown = Cells(watch, "grdMarketWatch")[1][12]; return ltp == quote.getFieldValue("LTP"); }, FeedServerTests.Timeout);
                Assert.Equal(ltp, shown);

                // "Column Profile..." of the watch's menu
                string[][] lists = null;
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    timer.Tick += delegate
                    {
                        Form profile = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Name == "ColumnSelectionForm");
                        if (profile == null)
                            return;
                        lists = profile.Controls.OfType<ListBox>().Select(l => l.Items.Cast<object>().Select(c => c.ToString()).ToArray()).ToArray();
                        profile.Close();
                    };
                    timer.Start();
                    watch.ViewInstance.ContextMenu.Items.Find("mnuColumnProfile", true).Single().PerformClick();
                }
                Assert.Contains("52 Weeks High", lists[0]);
                Assert.DoesNotContain("LTP", lists[0]);
                // offered once, though two definitions read its field
                Assert.DoesNotContain("% Change", lists[0]);
                Assert.Equal(columns, lists[1]);
            }
            finally
            {
                watch.Tag = "FORCECLOSE";
                watch.Close();
            }
        }

        /// <summary>The header and the rows of a window's grid as the grid shows them</summary>
        internal static string[][] Cells(Form form, string gridName)
        {
            EltaDor.CustomControls.VirtualGrid grid = (EltaDor.CustomControls.VirtualGrid)form.Controls.Find(gridName, true).Single();
            return Enumerable.Range(0, grid.RowCount + 1).Select(r => Enumerable.Range(1, grid.ColCount).Select(c => Convert.ToString(grid[r, c].CellValue)).ToArray()).ToArray();
        }

        /// <summary>The named columns' cells of the first grid row whose column has the value, once the grid shows it</summary>
        internal static string Row(Form form, string gridName, string column, string value, params string[] columns)
        {
            string[] row = null;
            string[][] cells = null;
            SpinWait.SpinUntil(() =>
            {
                Application.DoEvents();
                cells = Cells(form, gridName);
                row = cells.Skip(1).FirstOrDefault(r => Array.IndexOf(cells[0], column) >= 0 && r[Array.IndexOf(cells[0], column)] == value);
                return row != null;
            }, FeedServerTests.Timeout);
            Assert.True(row != null, "no row where " + column + " is " + value + " under " + string.Join(",", cells[0]));
            return string.Join(" ", columns.Select(c => row[Array.IndexOf(cells[0], c)]));
        }

        /// <summary>The watch's scrips, in order, quoted live (read through its view: the grid's columns are the user's)</summary>
        static void LiveQuotes(MarketWatchForm watch, params string[] scrips)
        {
            QuotePacket[] quotes = watch.ViewInstance.GetQuotePacketData().Cast<QuotePacket>().ToArray();
            Assert.Equal(scrips, quotes.Select(q => q.MapKey));
            Assert.True(SpinWait.SpinUntil(() => quotes.All(q => FeedServerTests.Traded(q) > 0), FeedServerTests.Timeout), "live quotes");
        }

        // Portfolio > Create refuses a symbol the scrip master does not have
        [Fact]
        public void PortfolioCreatedFromTheMenuRefusesASymbolNotInTheScripMaster()
        {
            using (PortfolioDAL portfolios = new PortfolioDAL())
                portfolios.RemovePortFolio(portfolios.GetPortFoiloID("MKT Typed"));
            if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                EltaDorApplication.DealerInfo.ExchangeList.Add("NSE");
            bool refused = false;
            int scrips = -1;
            using (MarketJobTests.WhenShown<PortFolioSelectionForm>(selection =>
            {
                using (MarketJobTests.WhenShown<PortFolioForm>(create =>
                {
                    MarketJobTests.Find(create, "txtPortfolioName").Text = "MKT Typed";
                    MarketJobTests.Find(create, "cboExchange").Text = "NSE";
                    MarketJobTests.Find(create, "txtSymbol").Text = "MKTNOSUCH";
                    using (MarketJobTests.WhenShown(f => f.GetType().Name.Contains("MessageBox"), box => { refused = true; box.DialogResult = DialogResult.OK; }))
                        ((Button)MarketJobTests.Find(create, "btnAdd")).PerformClick();
                    scrips = ((DataGridView)MarketJobTests.Find(create, "dgvScrips")).Rows.Count;
                    ((Button)MarketJobTests.Find(create, "btnCancel")).PerformClick();
                }))
                    ((Button)MarketJobTests.Find(selection, "btnCreatePortfolio")).PerformClick();
                ((Button)MarketJobTests.Find(selection, "btnCancel")).PerformClick();
            }))
            // a dialog of the main window, as the menu opens it
            using (PortFolioSelectionForm selection = new PortFolioSelectionForm())
                selection.ShowDialog();
            Assert.True(refused, "Security not found.");
            Assert.Equal(0, scrips);
            using (PortfolioDAL portfolios = new PortfolioDAL())
                Assert.Equal(0, portfolios.GetPortFoiloID("MKT Typed"));
        }

        [Fact]
        public void ATakenNameIsReplacedOnlyOnceTheUserAgrees()
        {
            using (PortfolioDAL portfolios = new PortfolioDAL())
                portfolios.RemovePortFolio(portfolios.GetPortFoiloID("MKT Taken"));
            ConfigurationService.MarketWatchLimit = 5;
            MarketWatchForm first = new MarketWatchForm(), second = new MarketWatchForm();
            first.AddScrips(new[] { new[] { "NSE", "MKTSCRIPAEQ", "990031", "MKTSCRIPA", "MARKET TEST A LTD" }, new[] { "NSE", "MKTSCRIPBEQ", "990032", "MKTSCRIPB", "MARKET TEST B LTD" } });
            second.AddScrips(new[] { new[] { "NSE", "MKTSCRIPBEQ", "990032", "MKTSCRIPB", "MARKET TEST B LTD" } });
            Answer("MKT Taken");
            CommonServiceUtility.SavePortFolio(first.ViewInstance, first);

            Answer("MKT Taken", DialogResult.No, null);
            CommonServiceUtility.SavePortFolio(second.ViewInstance, second);
            Assert.Equal("Market Watch", second.Text);
            Assert.Equal(new[] { "990031", "990032" }, SavedTokens("MKT Taken"));

            Answer("MKT Taken", DialogResult.Yes);
            CommonServiceUtility.SavePortFolio(second.ViewInstance, second);
            Assert.Equal("MKT Taken Portfolio", second.Text);
            Assert.Equal(new[] { "990032" }, SavedTokens("MKT Taken"));
            first.Dispose();
            second.Dispose();
        }

        // A name with an apostrophe is a name like any other: the saved watch is listed with its scrip
        [Fact]
        public void AWatchSavedUnderANameWithAnApostropheIsListedWithItsScrip()
        {
            using (PortfolioDAL portfolios = new PortfolioDAL())
                portfolios.RemovePortFolio(portfolios.GetPortFoiloID("MKT Ravi's"));
            ConfigurationService.MarketWatchLimit = 5;
            MarketWatchForm watch = new MarketWatchForm();
            watch.AddScrips(new[] { new[] { "NSE", "MKTSCRIPAEQ", "990031", "MKTSCRIPA", "MARKET TEST A LTD" } });
            Answer("MKT Ravi's");
            CommonServiceUtility.SavePortFolio(watch.ViewInstance, watch);
            Assert.Equal("MKT Ravi's Portfolio", watch.Text);
            using (PortfolioDAL portfolios = new PortfolioDAL())
            {
                // as "Open Portfolio/ MarketWatch" lists it, it opens with the watch's scrip
                System.Data.DataRow listed = portfolios.GetPortFolio().Tables[0].Rows.Cast<System.Data.DataRow>().Single(r => r["portfolioname"].ToString() == "MKT Ravi's");
                Assert.Equal(new[] { "990031" }, portfolios.GetStrategyPortfolio(Convert.ToInt32(listed["portfolioID"])).Rows.Cast<System.Data.DataRow>().Select(r => r["Token"].ToString()));
            }
            watch.Dispose();
        }

        // A row dragged out of one watch over another: that watch takes nothing from the drag, and the drag goes on
        // as far as its own watch, where the row can still be dropped
        [Fact]
        public void ARowDraggedOverAnotherWatchIsNotTakenThere_TheDragGoesOnToItsOwnWatch()
        {
            ConfigurationService.MarketWatchLimit = 5;
            MarketWatchForm first = new MarketWatchForm(), second = new MarketWatchForm();
            try
            {
                first.ShowMe(null);
                second.ShowMe(null);
                first.AddScrips(new[] { new[] { "NSE", "MKTSCRIPAEQ", "990031", "MKTSCRIPA", "MARKET TEST A LTD" }, new[] { "NSE", "MKTSCRIPBEQ", "990032", "MKTSCRIPB", "MARKET TEST B LTD" } });
                second.AddScrips(new[] { new[] { "NSE", "MKTSCRIPBEQ", "990032", "MKTSCRIPB", "MARKET TEST B LTD" } });
                EltaDor.CustomControls.VirtualGrid from = (EltaDor.CustomControls.VirtualGrid)first.Controls.Find("grdMarketWatch", true).Single();
                EltaDor.CustomControls.VirtualGrid over = (EltaDor.CustomControls.VirtualGrid)second.Controls.Find("grdMarketWatch", true).Single();
                System.Reflection.MethodInfo enter = typeof(Control).GetMethod("OnDragEnter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                System.Reflection.MethodInfo drop = typeof(Control).GetMethod("OnDragDrop", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                from.CurrentCell.MoveTo(1, 1);
                // the drag of the first watch's first row starts over its own grid, then enters the other watch's grid and is let go there
                DataObject data = new DataObject();
                enter.Invoke(from, new object[] { new DragEventArgs(data, 1, 0, 0, DragDropEffects.Move, DragDropEffects.None) });
                DragEventArgs overSecond = new DragEventArgs(data, 1, 0, 0, DragDropEffects.Move, DragDropEffects.None);
                enter.Invoke(over, new object[] { overSecond });
                Assert.Equal(DragDropEffects.None, overSecond.Effect);
                drop.Invoke(over, new object[] { overSecond });
                Assert.Equal(new[] { "NSE!MKTSCRIPBEQ" }, second.ViewInstance.GetQuotePacketData().Cast<QuotePacket>().Select(q => q.MapKey));
                // back over its own watch the row is the drag's again
                DragEventArgs back = new DragEventArgs(data, 1, 0, 0, DragDropEffects.Move, DragDropEffects.None);
                enter.Invoke(from, new object[] { back });
                Assert.Equal(DragDropEffects.Move, back.Effect);
            }
            finally
            {
                first.Tag = second.Tag = "FORCECLOSE";
                first.Close();
                second.Close();
            }
        }

        static string[] SavedTokens(string portfolioName)
        {
            using (PortfolioDAL portfolios = new PortfolioDAL())
                return portfolios.GetStrategyPortfolio(portfolios.GetPortFoiloID(portfolioName)).Rows.Cast<System.Data.DataRow>().Select(r => r["Token"].ToString()).ToArray();
        }

        /// <summary>
        /// Answers, in turn, the dialogs the code is about to show: a name is typed into the portfolio
        /// dialog and saved, null cancels that dialog, a DialogResult replies to a message box (a form
        /// under Mono).
        /// </summary>
        internal static void Answer(params object[] replies)
        {
            if (replies.Length == 0)
                return;
            object reply = replies[0];
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && (reply is DialogResult ? f.GetType().Name.Contains("MessageBox") : f is PortfolioSaveForm));
                if (dialog == null)
                    return;
                // a timer does not tick again inside its own tick: the next reply waits on a new one
                timer.Dispose();
                Answer(replies.Skip(1).ToArray());
                if (reply is DialogResult)
                    dialog.DialogResult = (DialogResult)reply;
                else if (reply == null)
                    ((Button)dialog.Controls["btnCancel"]).PerformClick();
                else
                {
                    dialog.Controls["txtPortfolioName"].Text = (string)reply;
                    ((Button)dialog.Controls["btnSave"]).PerformClick();
                }
            };
            timer.Start();
        }
    }

    /// <summary>
    /// Top gainers as TopGainersAndLosersForm asks the API server stand-in for them when it opens.
    /// </summary>
    public class TopGainersTests : IClassFixture<ApiServerFixture>
    {
        readonly ApiServerFixture _fixture;

        public TopGainersTests(ApiServerFixture fixture)
        {
            _fixture = fixture;
            MarketTests.MapContextMenus();
        }

        // Ticker moved off the first place in the Column Profile: "Open Market Watch with Top Gainers/Losers
        // Portfolio" still opens a watch of the listed scrips
        [Fact]
        public void TopGainersOpenMarketWatch_TakesTheTickersWhereverTheTickerColumnStands()
        {
            if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                EltaDorApplication.DealerInfo.ExchangeList.Add("NSE");
            string preferredExchange = PreferencesController.PreferredExchange;
            PreferencesController.PreferredExchange = "NSE";
            // the login reply's market watch limit
            ConfigurationService.MarketWatchLimit = 5;
            DealerClass dealer = EltaDorApplication.DealerInfo;
            TopGainersAndLosersForm form = new TopGainersAndLosersForm();
            FeedServerTests feed = null;
            MarketWatchForm watch = null;
            try
            {
                form.Show();
                VirtualGridDataView gainers = (VirtualGridDataView)((EltaDor.CustomControls.VirtualGrid)form.Controls.Find("grdTopGainersTgl", true).Single()).DataSource;
                string[][] shown = gainers.GetData(true);
                int ticker = Array.FindIndex(shown[0], c => c.Equals("Ticker", StringComparison.OrdinalIgnoreCase));
                // the watch keys an NSE scrip by its short name and series
                string[] tickers = shown.Skip(1).Select(row => "NSE!" + row[ticker] + "EQ").ToArray();
                Assert.NotEmpty(tickers);
                // the listed scrips in the scrip master, under the stand-in's tickers
                using (DatabaseHelper db = new DatabaseHelper())
                    for (int row = 1; row < shown.Length; row++)
                    {
                        db.AddParameter("@token", 990140 + row);
                        db.AddParameter("@ticker", shown[row][ticker]);
                        db.ExecuteNonQuery("INSERT INTO NSEScripMaster (Token, ShortName, Series, CompanyName, Scrip, Symbol, MarketType) VALUES (@token, @ticker, 'EQ', @ticker, @ticker, @ticker, 'N')");
                    }
                // the feed the watch quotes from, logged in as MarketTests has it
                feed = new FeedServerTests();
                feed.LogIn("secret");
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    timer.Tick += delegate
                    {
                        Form profile = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Name == "ColumnSelectionForm");
                        if (profile == null)
                            return;
                        timer.Stop();
                        ListBox selected = profile.Controls.OfType<ListBox>().ElementAt(1);
                        selected.SelectedIndex = selected.Items.Cast<object>().ToList().FindIndex(c => c.ToString().Equals("Ticker", StringComparison.OrdinalIgnoreCase));
                        profile.Controls.OfType<Button>().Single(b => b.Text == "Down").PerformClick();
                        profile.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                    };
                    timer.Start();
                    gainers.InvokeColumnProfile();
                }
                Assert.NotEqual("Ticker", gainers.GetData(true)[0][0]);

                gainers.ContextMenu.Items.Find("mnuCreateProfile", true).Single().PerformClick();
                watch = Application.OpenForms.OfType<MarketWatchForm>().SingleOrDefault(f => f.Text == "Top Gainers and Losers  - Gainers");
                Assert.True(watch != null, "no watch among " + string.Join(" / ", Application.OpenForms.Cast<Form>().Select(f => f.Text)));
                Assert.Equal(tickers, (watch.ViewInstance.GetQuotePacketData() ?? new System.Collections.ArrayList()).Cast<QuotePacket>().Select(q => q.MapKey));
            }
            finally
            {
                if (watch != null)
                {
                    watch.Tag = "FORCECLOSE";
                    watch.Close();
                }
                form.Close();
                feed?.Dispose();
                using (DatabaseHelper db = new DatabaseHelper())
                    db.ExecuteNonQuery("DELETE FROM NSEScripMaster WHERE Token BETWEEN 990141 AND 990199");
                EltaDorApplication.DealerInfo = dealer;
                PreferencesController.PreferredExchange = preferredExchange;
            }
        }

        [Fact]
        public void TopGainersFormListsTheNseGainersLargestChangeFirst()
        {
            if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                EltaDorApplication.DealerInfo.ExchangeList.Add("NSE");
            string preferredExchange = PreferencesController.PreferredExchange;
            PreferencesController.PreferredExchange = "NSE";
            TopGainersAndLosersForm form = new TopGainersAndLosersForm();
            try
            {
                form.Show();
                VirtualGridDataView gainers = (VirtualGridDataView)((EltaDor.CustomControls.VirtualGrid)form.Controls.Find("grdTopGainersTgl", true).Single()).DataSource;
                int change = Array.FindIndex(gainers.ColumnHeadings.Split(','), c => c.Equals("%Change", StringComparison.OrdinalIgnoreCase));
                List<double> changes = gainers.GetData(false).Select(row => double.Parse(row[change], CultureInfo.InvariantCulture)).ToList();
                Assert.Equal(_fixture.Server.Market.All().Count(s => s.Exchange == "NSE" && s.Ltp > s.Close), changes.Count);
                Assert.Equal(changes.OrderByDescending(c => c), changes);
                Assert.True(changes.Last() > 0);
            }
            finally
            {
                form.Close();
                PreferencesController.PreferredExchange = preferredExchange;
            }
        }
    }

    /// <summary>
    /// Option calculator: what the user enters, priced by BlackScholes.
    /// </summary>
    public class OptionsCalculatorTests
    {
        [Fact]
        public void CalculatorShowsPriceAndGreeksOfWhatIsEntered()
        {
            OptionsCalulator calculator = new OptionsCalulator();
            try
            {
                calculator.Show();
                // S 42, K 40, r 10%, vol 20%, half a year: call 4.76 (BlackScholesTests)
                foreach (string[] entry in new[] { new[] { "txtSpotPrice", "42" }, new[] { "txtStrikePrice", "40" }, new[] { "txtDaysToExpiry", "182.5" },
                    new[] { "txtVolatility", "20" }, new[] { "txtInterestRate", "10" }, new[] { "txtDividend", "0" }, new[] { "txtMarketPrice", "4.76" } })
                    Find(calculator, entry[0]).Text = entry[1];
                ((Button)Find(calculator, "btnCalculate")).PerformClick();
                Assert.Equal("4.76", Find(calculator, "lblTheoreticalPrice").Text);
                // textbook delta N(d1) and rho K T e^(-rT) N(d2) / 100 at the 10% rate
                Assert.Equal("0.7791|0.1398", Find(calculator, "lblDelta").Text + "|" + Find(calculator, "lblRho").Text);
                Assert.Equal(20.0, double.Parse(Find(calculator, "lblImpliedVolatility").Text), 0);

                ((ComboBox)Find(calculator, "cboCallPut")).SelectedIndex = 1;
                ((Button)Find(calculator, "btnCalculate")).PerformClick();
                Assert.Equal("0.81", Find(calculator, "lblTheoreticalPrice").Text);

                // a call with a 5% dividend priced at 3.98: the volatility it implies is the 20% it was priced at
                ((ComboBox)Find(calculator, "cboCallPut")).SelectedIndex = 0;
                Find(calculator, "txtDividend").Text = "5";
                Find(calculator, "txtMarketPrice").Text = "3.98";
                ((Button)Find(calculator, "btnCalculate")).PerformClick();
                Assert.Equal("3.98", Find(calculator, "lblTheoreticalPrice").Text);
                Assert.Equal(20.0, double.Parse(Find(calculator, "lblImpliedVolatility").Text), 0);
            }
            finally
            {
                calculator.Close();
            }
        }

        static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }
    }
}
