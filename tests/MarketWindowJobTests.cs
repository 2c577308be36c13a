using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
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
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Tools;
using EltaDor.Utility;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// The filtered watch, the heat map and the market watch's menu, each from the menu item or
    /// menu entry the user clicks, fed by the feed stand-in (logged in as MarketJobTests does, with its J3 scrips and a second
    /// NSE scrip) and answered by the API stand-in (ApiServerFixture).
    /// </summary>
    public class MarketWindowJobTests : IClassFixture<ApiServerFixture>, IDisposable
    {
        readonly ApiServerFixture _api;
        readonly MarketJobTests _market;

        public MarketWindowJobTests(ApiServerFixture api)
        {
            _api = api;
            // the scrip trades at 800 for a second, then at 600 for a second, and again (the feed's tick file); the others walk
            string ticks = Path.Combine(Path.GetTempPath(), "J3Ticks.txt");
            File.WriteAllLines(ticks, Enumerable.Repeat("J3SCRIPAEQ,800", 20).Concat(Enumerable.Repeat("J3SCRIPAEQ,600", 20)));
            _market = new MarketJobTests(new FeedServerTests(new FeedServer.Market(7, ticks)));
            using (DatabaseHelper db = new DatabaseHelper())
                db.ExecuteNonQuery("INSERT INTO NSEScripMaster (Token, ShortName, Series, CompanyName, Scrip, Symbol, MarketType) VALUES (993302, 'J3SCRIPB', 'EQ', 'J3 TEST B LTD', 'J3SCRIPBEQ', 'J3SCRIPB', 'N')");
        }

        public void Dispose()
        {
            _market.Dispose();
        }

        static double Ltp(QuotePacket quote)
        {
            return double.Parse(quote.getFieldValue("LTP"), CultureInfo.InvariantCulture);
        }

        static QuotePacket Quoted(string scripCode)
        {
            QuotePacket quote = null;
            Assert.True(SpinWait.SpinUntil(() => (quote = EltaDorApplication.DataFeed.getQuotePacket("NSE", scripCode)) != null && FeedServerTests.Traded(quote) > 0, FeedServerTests.Timeout), scripCode + " quoted");
            return quote;
        }

        /// <summary>
        /// The filtered watch the menu item opens, on the portfolio and the condition "LTP > 700" picked in its dialogs,
        /// shows just the scrips whose latest quote passes, and drops the scrip while its trades are at 600
        /// </summary>
        [Fact]
        public void FilteredWatchShowsJustTheScripsThatPass_AndDropsOneThatStopsPassing()
        {
            // the columns the watch shows, as ColumnMapper loads them at start
            FrameworkTests.DefineOrderColumns();
            MarketJobTests.Portfolio("J3 Filter", "993301", "EQUITIES", "993314", "F");
            // as the condition builder saves it
            using (ConditionGeneratorDAL conditions = new ConditionGeneratorDAL())
            {
                conditions.DeleteCondition("J3 Above");
                conditions.SaveCondition("J3 Above", "[Last Traded Price > 700]\t.|", "[LTP > 700] .|", "$[{LTP} > 700:1:0] |$");
            }
            TickWatchForm watch = null;
            try
            {
                using (MarketJobTests.WhenShown<PortFolioSelectionForm>(dialog =>
                {
                    MarketJobTests.Pick((ListBox)MarketJobTests.Find(dialog, "lstPortfolioName"), "J3 Filter");
                    ((Button)MarketJobTests.Find(dialog, "btnApply")).PerformClick();
                }))
                using (MarketJobTests.WhenShown<SelectConditionForm>(condition =>
                {
                    MarketJobTests.Pick((ListBox)MarketJobTests.Find(condition, "lstConditionName"), "J3 Above");
                    ((Button)MarketJobTests.Find(condition, "btnApply")).PerformClick();
                }))
                    watch = MainMenu.Open<TickWatchForm>("mnuFilteredProfileWatch");
                QuotePacket scrip = Quoted("J3SCRIPAEQ"), future = Quoted("J3SCRIPA~F:28-JAN-27");
                // the rows shown are the scrips quoted above 700, with the scrip among them, and later without it
                Func<bool, bool> shownAsQuoted = above =>
                {
                    Application.DoEvents();
                    ArrayList rows = watch.ViewInstance.GetQuotePacketData() ?? new ArrayList();
                    string[] shown;
                    lock (rows)
                        shown = rows.Cast<QuotePacket>().Select(q => q.MapKey).OrderBy(k => k).ToArray();
                    string[] passing = new[] { scrip, future }.Where(q => Ltp(q) > 700).Select(q => q.MapKey).OrderBy(k => k).ToArray();
                    return shown.SequenceEqual(passing) && passing.Contains(scrip.MapKey) == above;
                };
                Assert.True(SpinWait.SpinUntil(() => shownAsQuoted(true), FeedServerTests.Timeout), "shown while at 800");
                // the user selects the row and picks Paste with nothing cut: no empty row is pasted for the grid to paint
                EltaDor.CustomControls.VirtualGrid grid = (EltaDor.CustomControls.VirtualGrid)MarketJobTests.Find(watch, "_grdTickWatch");
                grid.CurrentCell.MoveTo(1, 1);
                Assert.NotNull(watch.ViewInstance.GetSelectedItem());
                grid.ContextMenuStrip.Items["Paste"].PerformClick();
                ArrayList pasted = watch.ViewInstance.GetQuotePacketData();
                lock (pasted)
                    Assert.DoesNotContain(null, pasted.Cast<object>());
                Assert.True(SpinWait.SpinUntil(() => shownAsQuoted(false), FeedServerTests.Timeout), "dropped at 600");
            }
            finally
            {
                // "Do you want to store the data": No
                using (MarketJobTests.WhenShown(f => f.GetType().Name.Contains("MessageBox"), f => f.DialogResult = DialogResult.No))
                    watch?.Close();
                using (PortfolioDAL portfolios = new PortfolioDAL())
                    portfolios.RemovePortFolio(portfolios.GetPortFoiloID("J3 Filter"));
                using (ConditionGeneratorDAL conditions = new ConditionGeneratorDAL())
                    conditions.DeleteCondition("J3 Above");
            }
        }

        /// <summary>
        /// The tick watch the menu item opens, on the portfolio and the condition "LTP > 0" picked in its dialogs, shows
        /// each trade of the scrip once: its first three rows are three trades, one after another
        /// </summary>
        [Fact]
        public void TickWatchShowsEachTradeOnce()
        {
            MarketJobTests.Portfolio("J3 Ticks", "993301", "EQUITIES");
            using (ConditionGeneratorDAL conditions = new ConditionGeneratorDAL())
            {
                conditions.DeleteCondition("J3 LTP");
                conditions.SaveCondition("J3 LTP", "[Last Traded Price > 0]\t.|", "[LTP > 0] .|", "$[{LTP} > 0:1:0] |$");
            }
            TickWatchForm watch = null;
            try
            {
                using (MarketJobTests.WhenShown<PortFolioSelectionForm>(dialog =>
                {
                    MarketJobTests.Pick((ListBox)MarketJobTests.Find(dialog, "lstPortfolioName"), "J3 Ticks");
                    ((Button)MarketJobTests.Find(dialog, "btnApply")).PerformClick();
                }))
                using (MarketJobTests.WhenShown<SelectConditionForm>(condition =>
                {
                    MarketJobTests.Pick((ListBox)MarketJobTests.Find(condition, "lstConditionName"), "J3 LTP");
                    ((Button)MarketJobTests.Find(condition, "btnApply")).PerformClick();
                }))
                    watch = MainMenu.Open<TickWatchForm>("mnuTickWatch");
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return watch.ViewInstance.RowCount >= 6; }, FeedServerTests.Timeout), "rows");
                // the newest row is first: the first rows shown are the last of the list. A trade at a new day high or low (the
                // stand-in's 52-week range) changes the static values, whose line, sent before its quote, refreshes the row once more.
                // The quote the feed kept from an earlier test's feed server (a larger volume) may stand first
                ArrayList rows = watch.ViewInstance.GetQuotePacketData();
                QuotePacket[] first;
                lock (rows)
                    first = rows.Cast<QuotePacket>().Reverse().ToArray();
                if (FeedServerTests.Traded(first[0]) > FeedServerTests.Traded(first[1]))
                    first = first.Skip(1).ToArray();
                string[] trades = first.Select(q => q.getFieldValue("TTQ") + "/" + q.getFieldValue("LTQ") + "@" + q.getFieldValue("LTP")).ToArray();
                for (int i = 1; i < 4; i++)
                    Assert.True(FeedServerTests.Traded(first[i]) - FeedServerTests.Traded(first[i - 1]) == long.Parse(first[i].getFieldValue("LTQ")) ||
                        FeedServerTests.Traded(first[i]) == FeedServerTests.Traded(first[i - 1]) && i + 1 < first.Length &&
                        (first[i + 1].getFieldValue("LTP") == first[i + 1].getFieldValue("HIGH") || first[i + 1].getFieldValue("LTP") == first[i + 1].getFieldValue("LOW")),
                        "trades (volume/quantity@price): " + string.Join(", ", trades));
            }
            finally
            {
                using (MarketJobTests.WhenShown(f => f.GetType().Name.Contains("MessageBox"), f => f.DialogResult = DialogResult.No))
                    watch?.Close();
                using (PortfolioDAL portfolios = new PortfolioDAL())
                    portfolios.RemovePortFolio(portfolios.GetPortFoiloID("J3 Ticks"));
                using (ConditionGeneratorDAL conditions = new ConditionGeneratorDAL())
                    conditions.DeleteCondition("J3 LTP");
            }
        }

        /// <summary>
        /// The heat map the menu item opens gets, through its "Add From User Set", the scrips of a user set the API
        /// server holds, each a tile with the feed's price and % change, blue when it rises and red when it falls
        /// </summary>
        [Fact]
        public void HeatMapShowsTheScripsOfAUserSet_WithTheFeedsPriceAndChange()
        {
            _api.Server.AddUserSets(new[] { "NSE|Indices|J3 SET|J3SCRIPAEQ,J3SCRIPBEQ" });
            HeatMap map = MainMenu.Open<HeatMap>("mnuHeatMap");
            try
            {
                GridControl grid = (GridControl)MarketJobTests.Find(map, "grdHeatMap");
                using (MarketJobTests.WhenShown<UserSets>(sets =>
                {
                    MarketJobTests.Pick((ListBox)MarketJobTests.Find(sets, "lbTicker"), "J3 SET");
                    ((Button)MarketJobTests.Find(sets, "btnOK")).PerformClick();
                }))
                    grid.ContextMenuStrip.Items["mnuAddFromUserSet"].PerformClick();
                QuotePacket[] quotes = { Quoted("J3SCRIPAEQ"), Quoted("J3SCRIPBEQ") };
                Assert.True(SpinWait.SpinUntil(() =>
                {
                    Application.DoEvents();
                    GridStyleInfo[] tiles = { grid.GetViewStyleInfo(1, 1), grid.GetViewStyleInfo(1, 2) };
                    return quotes.All(q => tiles.Any(tile =>
                    {
                        string change = q.getFieldValue("%Change");
                        change = string.IsNullOrEmpty(change) ? "0.00" : change;
                        return Convert.ToString(tile.CellValue) == q.MapKey + " \n" + q.getFieldValue("LTP") + " (" + change + ")"
                            && Math.Sign(double.Parse(change, CultureInfo.InvariantCulture)) == Math.Sign(tile.BackColor.B - tile.BackColor.R);
                    }));
                }, FeedServerTests.Timeout), "tiles: " + grid.GetViewStyleInfo(1, 1).CellValue + " | " + grid.GetViewStyleInfo(1, 2).CellValue);
                // on screen, the first tile at the top left of the window: the grid shows no header row (nor header column)
                Color shown = Color.Empty;
                Assert.True(SpinWait.SpinUntil(() =>
                {
                    grid.Refresh();
                    using (Bitmap screen = new Bitmap(1, 1))
                    {
                        using (Graphics g = Graphics.FromImage(screen))
                            g.CopyFromScreen(grid.PointToScreen(new Point(grid.ClientSize.Width / 10, 4)), Point.Empty, new Size(1, 1));
                        shown = screen.GetPixel(0, 0);
                    }
                    return shown.ToArgb() == grid.GetViewStyleInfo(1, 1).BackColor.ToArgb();
                }, FeedServerTests.Timeout), "top left of the window: " + shown);
            }
            finally
            {
                map.Close();
            }
        }

        /// <summary>
        /// On the scrip selected in the market watch the menu item opens, the watch's menu entries Market
        /// Statistics (its Equity Stock Over View), Graph It and Intraday Chart open their windows for it: the content page of
        /// its symbol, and its basic and advanced intraday charts with the day's bars from the chart API
        /// </summary>
        [Fact]
        public void MarketWatchMenu_MarketStatisticsGraphItAndIntradayChart_OpenTheSelectedScripsWindows()
        {
            IMainController mainForm = EltaDorApplication.MainFormController;
            int watchLimit = ConfigurationService.MarketWatchLimit;
            bool chartSelection = PreferencesController.FTIsChartSelection;
            // as the login's market watch limits leave it
            ConfigurationService.MarketWatchLimit = 5;
            MarketWatchForm watch = MainMenu.Open<MarketWatchForm>("mnuMarketwatch");
            try
            {
                watch.AddScrips(new[] { new[] { "NSE", "J3SCRIPAEQ", "993301", "J3SCRIPA", "J3 TEST A LTD" } });
                // the user selects its row
                watch.ViewInstance.SetSelectedItem(1, null);
                ContextMenuStrip menu = MarketJobTests.Find(watch, "grdMarketWatch").ContextMenuStrip;

                // the main window's controller, which opens the content pages
                EltaDorApplication.MainFormController = (IMainController)Activator.CreateInstance(typeof(HeatMap).Assembly.GetType("EltaDor.UI.Controllers.MainFormController"), true);
                WebForm page = (WebForm)Opened(() => ((ToolStripMenuItem)menu.Items["mnuMarketStatistics"]).DropDownItems["mnuOverView"].PerformClick());
                Assert.Equal("Equity Stock Over View", page.Text);
                Assert.EndsWith("/TAW/Overlay.aspx?exchangecode=J3SCRIPA", (string)typeof(WebForm).GetField("formText", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page));
                page.Close();

                // the chart's symbol and bars
                Func<StockChartXForm, string> charted = chart =>
                {
                    AxSTOCKCHARTXLib.AxStockChartX stockChart = (AxSTOCKCHARTXLib.AxStockChartX)typeof(StockChartXForm).GetField("stockChartX", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(chart);
                    chart.Close();
                    return stockChart.Symbol + " " + stockChart.RecordCount;
                };
                string bars = "I[NSE J3SCRIPA] " + _api.Server.Market.Get("NSE.J3SCRIPAEQ").Bars(false, DateTime.MinValue, DateTime.MaxValue, int.MaxValue).Count;
                StockChartXForm basic = (StockChartXForm)Opened(() => menu.Items["mnuGraphIt"].PerformClick());
                Assert.False(basic.IsAdvanceChart, "basic chart");
                Assert.Equal(bars, charted(basic));
                // the chart the user's preferences choose (chart selection ticked): the default, the framework chart, needs what
                // Mono's DataVisualization lacks
                PreferencesController.FTIsChartSelection = true;
                StockChartXForm advanced = (StockChartXForm)Opened(() => menu.Items["mnuIntradayChart"].PerformClick());
                Assert.True(advanced.IsAdvanceChart, "advanced chart");
                Assert.Equal(bars, charted(advanced));
            }
            finally
            {
                EltaDorApplication.MainFormController = mainForm;
                PreferencesController.FTIsChartSelection = chartSelection;
                watch.Tag = "FORCECLOSE";
                watch.Close();
                ConfigurationService.MarketWatchLimit = watchLimit;
            }
        }

        /// <summary>
        /// Mini Market Depth View ticked in the preferences the menu item opens and kept with OK reads ticked
        /// when the preferences open again and when the program reads them afresh, and a row the user selects in a market watch
        /// asks the main window for the mini depth
        /// </summary>
        [Fact]
        public void MiniMarketDepthView_KeptAfterOK_OpensTheMiniDepthOnAWatchRow()
        {
            // the settings' paths (the preferences read the workspace folder), as the program reads them at start
            ConfigurationService.SetConfigurationProperties();
            int watchLimit = ConfigurationService.MarketWatchLimit;
            MarketWatchForm watch = null;
            bool shown = false;
            try
            {
                using (MarketJobTests.WhenShown<PTPreferences>(form =>
                {
                    ((CheckBox)MarketJobTests.Find(form, "chkOpenMDepth")).Checked = true;
                    ((Button)MarketJobTests.Find(form, "btnOK")).PerformClick();
                }))
                    MainMenu.Click("mnuPreferences");
                using (MarketJobTests.WhenShown<PTPreferences>(form =>
                {
                    shown = ((CheckBox)MarketJobTests.Find(form, "chkOpenMDepth")).Checked;
                    form.Close();
                }))
                    MainMenu.Click("mnuPreferences");
                Assert.True(shown, "Mini Market Depth View reads unticked");
                PreferencesController.GetPreferencesDetail();
                Assert.True(PreferencesController.IsQuickViewMarketDepth, "read afresh");

                // as the login's market watch limits leave it
                ConfigurationService.MarketWatchLimit = 5;
                watch = MainMenu.Open<MarketWatchForm>("mnuMarketwatch");
                watch.AddScrips(new[] { new[] { "NSE", "J3SCRIPAEQ", "993301", "J3SCRIPA", "J3 TEST A LTD" } });
                // the user selects its row
                ((EltaDor.CustomControls.VirtualGrid)MarketJobTests.Find(watch, "grdMarketWatch")).CurrentCell.MoveTo(1, 1);
                Assert.True(_market._feed.MainForm.Called("OpenMarketDepth()"), "mini depth opened");
            }
            finally
            {
                if (watch != null)
                {
                    watch.Tag = "FORCECLOSE";
                    watch.Close();
                }
                ConfigurationService.MarketWatchLimit = watchLimit;
                // the mini depth would open on every other test's watch rows
                using (DatabaseHelper db = new DatabaseHelper())
                    db.ExecuteNonQuery("UPDATE PreferencesSetting SET PreferenceValue = '0' WHERE PreferenceKey = 'IsOpenMDepth'");
                PreferencesController.IsQuickViewMarketDepth = false;
            }
        }

        /// <summary>The one window the user's click opened</summary>
        static Form Opened(System.Action click)
        {
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            click();
            Form[] opened = Application.OpenForms.Cast<Form>().Except(before).ToArray();
            Assert.True(opened.Length == 1, "opened: " + string.Join(", ", opened.Select(f => f.GetType().Name)) + " of " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'")));
            return opened[0];
        }
    }
}
