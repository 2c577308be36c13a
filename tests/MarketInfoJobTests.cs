using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Services;
using EltaDor.Stubs.ApiServer;
using EltaDor.UI.Forms.Chart;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.View;
using EltaDor.Utility;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace EltaDor.Tests
{
    /// <summary>
    /// Market statistics, movement, indices, auctions, charts and security information, each from the
    /// window its menu item opens (MainMenu), fed by the feed stand-in (logged in as MarketJobTests does, with its J3
    /// scrips and a second NSE scrip) and answered by the API stand-in (ApiServerFixture).
    /// </summary>
    public class MarketInfoJobTests : IClassFixture<ApiServerFixture>, IDisposable
    {
        readonly ApiServerFixture _api;
        readonly MarketJobTests _market = new MarketJobTests();

        public MarketInfoJobTests(ApiServerFixture api)
        {
            _api = api;
            using (DatabaseHelper db = new DatabaseHelper())
                db.ExecuteNonQuery("INSERT INTO NSEScripMaster (Token, ShortName, Series, CompanyName, Scrip, Symbol, MarketType, TickSize, LotSize, ISINCode) VALUES "
                    + "(993302, 'J3SCRIPB', 'EQ', 'J3 TEST B LTD', 'J3SCRIPBEQ', 'J3SCRIPB', 'N', 0.05, 1, 'INJ3SCRIPB01')");
        }

        public void Dispose()
        {
            _market.Dispose();
        }

        /// <summary>
        /// Runs the user's action; a modal window of type T it shows is answered by the user (answer) while it is open, and any
        /// modal window still open after that (a message, or the window itself refusing the answer) is closed
        /// </summary>
        static void OnModal<T>(System.Action action, Action<T> answer) where T : Form
        {
            bool answered = false;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    T modal = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal);
                    if (modal != null && !answered)
                    {
                        answered = true;
                        answer(modal);
                    }
                    else if (answered)
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                            open.Close();
                };
                timer.Start();
                action();
            }
        }

        static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// The Intraday Chart menu asks for the security of its chart, then opens the chart window. (Mono's framework
        /// chart lacks the chart areas the window lays out, so there it stays empty: ChartControl.bindMainList stops at them.)
        /// </summary>
        [Fact]
        public void IntradayChartMenu_AsksForTheSecurity_AndOpensTheChartWindow()
        {
            ChartControl chart = null;
            string asked = null;
            try
            {
                OnModal<FilterForm>(() => chart = MainMenu.Click("mnuIChart").OfType<ChartControl>().Single(), filter =>
                {
                    asked = filter.Text;
                    MarketJobTests.Find(filter, "cboExchange").Text = "NSE";
                    MarketJobTests.Find(filter, "txtSymbol").Text = "J3SCRIPA";
                    ((Button)MarketJobTests.Find(filter, "btnOK")).PerformClick();
                });
                Assert.Equal("New Security - Advance Intraday", asked);
                Assert.True(chart.Visible);
            }
            finally
            {
                chart?.Close();
            }
        }

        /// <summary>
        /// Scale Break refuses a candle size outside 1 to 10 and keeps the candle size it had. (Under Mono the menu
        /// item stops at the chart areas before it shows its panel, so the panel is shown as the menu item shows it.)
        /// </summary>
        [Fact]
        public void ScaleBreakRefusesACandleSizeOutOfRange_AndKeepsTheOldOne()
        {
            ChartControl chart = null;
            int candleSize = ConfigurationService.CandleSize;
            try
            {
                OnModal<FilterForm>(() => chart = MainMenu.Click("mnuIChart").OfType<ChartControl>().Single(), filter =>
                {
                    MarketJobTests.Find(filter, "cboExchange").Text = "NSE";
                    MarketJobTests.Find(filter, "txtSymbol").Text = "J3SCRIPA";
                    ((Button)MarketJobTests.Find(filter, "btnOK")).PerformClick();
                });
                Field<Panel>(chart, "pnlScaleBreak").Visible = true;
                Field<TextBox>(chart, "txtScaleInterval").Text = "5";
                Field<TextBox>(chart, "txtCandleSize").Text = "50";
                string message = ToolJobTests.AnswerModal(() => Field<Button>(chart, "btnSetScaleInterval").PerformClick());
                Assert.Contains("CandleWidth should be between 1 to 10.", message);
                Assert.Equal(candleSize, ConfigurationService.CandleSize);
            }
            finally
            {
                ConfigurationService.CandleSize = candleSize;
                chart?.Close();
            }
        }

        /// <summary>
        /// Bulk Orders, whose window (like ChartControl) has no parameterless constructor, reaches its branch of the
        /// menu handler, which hands it to the order windows (OrderFormInvoke); while the client map downloads, that says to wait
        /// (beyond it, OrderFormInvoke needs the main window)
        /// </summary>
        [Fact]
        public void BulkOrdersMenu_ReachesTheOrderWindows_WhichWaitForTheClientMapDownload()
        {
            EltaDorApplication.TradeController.RptExtenedProp.Add("DealerClientMap", new object[] { false, false, "", 0, "" });
            try
            {
                string message = ToolJobTests.AnswerModal(() => MainMenu.Click("mnuBulkOrdersBook"));
                Assert.Contains("wait for client map report download completed", message);
            }
            finally
            {
                EltaDorApplication.TradeController.RptExtenedProp.Remove("DealerClientMap");
            }
        }

        /// <summary>
        /// Set Index adds an index picked by its trading name to the indices view, and the Nifty data window shows the
        /// index's percentage change and previous close from the feed
        /// </summary>
        [Fact]
        public void SetIndexAddsAnIndexByItsTradingName_AndTheDataWindowShowsItsChange()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM IndexMapping WHERE Token IN (993321, 993322)");
                db.ExecuteNonQuery("INSERT INTO IndexMapping (Exchange, Token, DisplayIndex, TradingIndex) VALUES ('NSE', 993321, 'J3 INDEX', 'J3INDEX'), ('NSE', 993322, 'NIFTY 50', 'NIFTY')");
            }
            // the menu item shows the indices view through the main window (showindexForm), and its "Add Index" opens
            // Set Index over the main window: Mono has none, so both are opened as those do
            IndexViewForm indices = new IndexViewForm();
            SetIndexForm setIndex = new SetIndexForm { TopMost = true };
            DataWindow nifty = null;
            FrameworkTests.DefineOrderColumns();
            try
            {
                indices.Show();
                setIndex.Show();
                MarketJobTests.Find(setIndex, "cboSegment").Text = "NSE";
                ((Button)MarketJobTests.Find(setIndex, "btnOK")).PerformClick();
                EltaDor.Framework.Views.VirtualGridDataView master = MarketJobTests.GridView(setIndex, "_gridIndexView");
                QuotePacket picked = master.GetQuotePacketData().Cast<QuotePacket>().Single(q => q.ShortName == "J3 INDEX");
                // the user double-clicks its row, as the grid tells the view (whose cell lookup needs the view's columns)
                ((MulticastDelegate)typeof(EltaDor.Framework.Views.VirtualGridDataView).GetField("OnGridCellClicked", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(master))
                    .DynamicInvoke(master, new EltaDor.Framework.Views.VirtualGridCellClickEventArgs(picked, 1, 1, false, true));
                Assert.Contains("NSE!J3INDEX", MarketJobTests.GridView(indices, "_gridIndex").GetQuotePacketData().Cast<QuotePacket>().Select(q => q.MapKey));

                // the Nifty item's window, as OrderFormInvoke opens it (beyond the menu handler it needs the main window)
                nifty = new DataWindow { IsScrip = false, LoadExchange = "NSE", LoadScrip = "NIFTY", Text = "NIFTY 50" };
                nifty.Show();
                QuotePacket index = null;
                Assert.True(SpinWait.SpinUntil(() => (index = EltaDorApplication.DataFeed.getQuotePacket("NSE", "NIFTY")) != null && FeedServerTests.Traded(index) > 0, FeedServerTests.Timeout), "index quoted");
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return MarketJobTests.Find(nifty, "lblPercentValue").Text != ""; }, FeedServerTests.Timeout), "% change shown");
                Assert.Equal(double.Parse(index.getFieldValue("CLOSE")), double.Parse(MarketJobTests.Find(nifty, "lblPrevCloseValue").Text));
            }
            finally
            {
                nifty?.Close();
                setIndex.Close();
                indices.Close();
                using (DatabaseHelper db = new DatabaseHelper())
                {
                    db.ExecuteNonQuery("DELETE FROM PortfolioDetails WHERE InstrumentType = 'Index' AND Token = 993321");
                    db.ExecuteNonQuery("DELETE FROM IndexMapping WHERE Token IN (993321, 993322)");
                }
            }
        }

        /// <summary>
        /// Set Index's OK pressed again with the segment unchanged keeps its grid of the segment's indices fed: the
        /// index stays subscribed at the feed, its quote moving
        /// </summary>
        [Fact]
        public void SetIndexOkPressedAgainOnTheSameSegment_KeepsItsIndicesQuoted()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM IndexMapping WHERE Token = 993322");
                db.ExecuteNonQuery("INSERT INTO IndexMapping (Exchange, Token, DisplayIndex, TradingIndex) VALUES ('NSE', 993322, 'NIFTY 50', 'NIFTY')");
            }
            SetIndexForm setIndex = new SetIndexForm { TopMost = true };
            FrameworkTests.DefineOrderColumns();
            try
            {
                setIndex.Show();
                MarketJobTests.Find(setIndex, "cboSegment").Text = "NSE";
                ((Button)MarketJobTests.Find(setIndex, "btnOK")).PerformClick();
                ((Button)MarketJobTests.Find(setIndex, "btnOK")).PerformClick();
                Assert.Contains("NIFTY 50", MarketJobTests.GridView(setIndex, "_gridIndexView").GetQuotePacketData().Cast<QuotePacket>().Select(q => q.ShortName));
                // the feed's quote of it, which the grid's view subscribed
                QuotePacket nifty = null;
                Assert.True(SpinWait.SpinUntil(() => (nifty = EltaDorApplication.DataFeed.getQuotePacket("NSE", "NIFTY")) != null && FeedServerTests.Traded(nifty) > 0, FeedServerTests.Timeout), "index quoted");
                long before = FeedServerTests.Traded(nifty);
                // (a history packet from the service may have brought the day's volume first)
                Assert.True(SpinWait.SpinUntil(() => FeedServerTests.Traded(nifty) != before, FeedServerTests.Timeout), "the quote moves");
            }
            finally
            {
                setIndex.Close();
                using (DatabaseHelper db = new DatabaseHelper())
                    db.ExecuteNonQuery("DELETE FROM IndexMapping WHERE Token = 993322");
            }
        }

        /// <summary>
        /// The indices view's Graph charts the selected index in a StockChartX
        /// window with the day's bars from the chart API
        /// </summary>
        [Fact]
        public void IndexGraph_ChartsTheIndexWithItsBars()
        {
            IndexViewForm indices = new IndexViewForm();
            StockChartXForm chart = null;
            try
            {
                indices.Show();
                indices.InsertScrip(993321, "NSE", "J3INDEX", "993321", "J3INDEX", "J3INDEX");
                EltaDor.Framework.Views.VirtualGridDataView view = MarketJobTests.GridView(indices, "_gridIndex");
                // the user selects its row
                indices.Activate();
                view.SetSelectedItem(view.GetQuotePacketData().Cast<QuotePacket>().ToList().FindIndex(q => q.MapKey == "NSE!J3INDEX") + 1, null);
                Form[] before = Application.OpenForms.Cast<Form>().ToArray();
                Field<ContextMenuStrip>(indices, "CMenuIndexView").Items["mnuGraph"].PerformClick();
                chart = Application.OpenForms.OfType<StockChartXForm>().Single(f => !before.Contains(f));
                Assert.Equal(_api.Server.Market.Get("NSE.J3INDEX").Bars(false, DateTime.MinValue, DateTime.MaxValue, int.MaxValue).Count,
                    Field<AxSTOCKCHARTXLib.AxStockChartX>(chart, "stockChartX").RecordCount);
            }
            finally
            {
                chart?.Close();
                indices.Close();
                using (DatabaseHelper db = new DatabaseHelper())
                    db.ExecuteNonQuery("DELETE FROM PortfolioDetails WHERE InstrumentType = 'Index' AND Token = 993321");
            }
        }

        static double Value(QuotePacket quote, string field)
        {
            double value;
            return double.TryParse(quote.getFieldValue(field), out value) ? value : 0;
        }

        /// <summary>
        /// Over the dealer's market watch, Most Active by value ranks its scrips by the day's turnover (the API's
        /// history packets), 52 Week High / Low lists them at their 52-week high (the feed's static packets), Market Status
        /// shows a segment's status from a broadcast, and Put Call Ratio gives the put and call volumes of an index's expiry
        /// </summary>
        [Fact]
        public void MostActiveByValue_52WeekHighLow_MarketStatus_AndPutCallRatio()
        {
            bool history = PreferencesController.IsHistoryPacketFromService;
            int watchLimit = ConfigurationService.MarketWatchLimit;
            // as the first login's menu reload, and the login's market-watch limits, leave them
            PreferencesController.IsHistoryPacketFromService = true;
            ConfigurationService.MarketWatchLimit = 5;
            // as EltaDorApplication.InitialiseServices sets it at start
            EltaDorApplication.BroadcastController = EltaDorApplication.BroadcastController ?? new EltaDor.Framework.Controllers.BroadcastController();
            // a dealer of NSE derivatives (Put Call Ratio is theirs)
            bool derivatives = EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE");
            if (!derivatives)
                EltaDorApplication.DealerInfo.ExchangeList.Add("FONSE");
            MarketWatchForm watch = new MarketWatchForm();
            Form[] windows = new Form[0];
            try
            {
                watch.Show();
                watch.AddScrips(new[] { new[] { "NSE", "J3SCRIPAEQ", "993301", "J3SCRIPA", "J3 TEST A LTD" }, new[] { "NSE", "J3SCRIPBEQ", "993302", "J3SCRIPB", "J3 TEST B LTD" } });
                QuotePacket[] quotes = watch.ViewInstance.GetQuotePacketData().Cast<QuotePacket>().ToArray();
                Assert.True(SpinWait.SpinUntil(() => quotes.All(q => Value(q, "TTV") > 0 && Value(q, "52WEEKSHIGH") > 0), FeedServerTests.Timeout), "turnover and 52-week range");

                MostActiveSecuritiesForm mostActive = MainMenu.Open<MostActiveSecuritiesForm>("mnuMostActiveSecurities");
                Day52WeekHighLow day52 = MainMenu.Open<Day52WeekHighLow>("mnuDay52WeekHighLow");
                MarketStatus status = MainMenu.Open<MarketStatus>("mnumarketStatus");
                PutCallRatio putCall = MainMenu.Open<PutCallRatio>("mnuPutCallRatio");
                windows = new Form[] { mostActive, day52, status, putCall };

                ((RadioButton)MarketJobTests.Find(mostActive, "rdbValue")).Checked = true;
                ((Button)MarketJobTests.Find(mostActive, "btnRefresh")).PerformClick();
                Assert.Equal(new[] { "J3SCRIPA", "J3SCRIPB" }.OrderByDescending(s => _api.Server.Market.Get("NSE." + s + "EQ").Turnover),
                    MarketJobTests.GridView(mostActive, "grdMostActive").GetData(false).Select(row => row[0]).Where(scrip => scrip.StartsWith("J3")));

                ((Button)MarketJobTests.Find(day52, "btnRefresh")).PerformClick();
                Assert.Equal(new[] { "J3SCRIPA High", "J3SCRIPB High" }, MarketJobTests.GridView(day52, "grdDay52WeekHighLow").GetData(false).Select(row => row[0] + " " + row[6])
                    .Where(row => row.StartsWith("J3")).OrderBy(row => row));

                // the NSE normal market's session, one row of the window (its cells need the window's column profile)
                _market._feed._server.Broadcast("MarketStatus$NSE^NORMAL^Open");
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return MarketJobTests.GridView(status, "grdMarketStatus").RowCount == 1; }, FeedServerTests.Timeout), "market status");
                Assert.Equal("Open", EltaDorApplication.BroadcastController.NseEquity);

                _api.Server.Market.Get("NSE.J3IDX27JAN1000CE");
                _api.Server.Market.Get("NSE.J3IDX27JAN1000PE");
                MarketJobTests.Find(putCall, "txtSymbol").Text = "J3IDX";
                MarketJobTests.Leave(MarketJobTests.Find(putCall, "txtSymbol"));
                ComboBox expiries = (ComboBox)MarketJobTests.Find(putCall, "cboExpiry");
                Assert.Equal(new object[] { "All Expiry", "28-JAN-2027" }, expiries.Items.Cast<object>());
                expiries.SelectedIndex = 1;
                ((Button)MarketJobTests.Find(putCall, "btnRefresh")).PerformClick();
                string[] ratio = MarketJobTests.GridView(putCall, "grdPutCallRatio").GetData(false).Single();
                Assert.Equal(new object[] { "J3IDX", "28-JAN-2027", _api.Server.Market.Get("NSE.J3IDX27JAN1000PE").Volume, _api.Server.Market.Get("NSE.J3IDX27JAN1000CE").Volume },
                    new object[] { ratio[0], ratio[1], long.Parse(ratio[2]), long.Parse(ratio[3]) });
            }
            finally
            {
                foreach (Form window in windows)
                    window.Close();
                watch.Tag = "FORCECLOSE";
                watch.Close();
                PreferencesController.IsHistoryPacketFromService = history;
                ConfigurationService.MarketWatchLimit = watchLimit;
                if (!derivatives)
                    EltaDorApplication.DealerInfo.ExchangeList.Remove("FONSE");
            }
        }

        /// <summary>Put Call Ratio offers a symbol's expiries in date order</summary>
        [Fact]
        public void PutCallRatioListsTheExpiriesInDateOrder()
        {
            bool derivatives = EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE");
            if (!derivatives)
                EltaDorApplication.DealerInfo.ExchangeList.Add("FONSE");
            using (DatabaseHelper db = new DatabaseHelper())
                db.ExecuteNonQuery("INSERT INTO FONSEScripMaster (Token, ShortName, CompanyName, ContractName, Scrip, Symbol, InstrumentName, ExpiryDate, StrikePrice, OptionType, LotSize) VALUES "
                    + "(993316, 'J3PCR', 'J3 PCR', 'J3PCR27FEBFUT', 'J3PCR27FEBFUT', 'J3PCR', 'FUTIDX', '2027/02/04', 0, 'XX', 50), "
                    + "(993317, 'J3PCR', 'J3 PCR', 'J3PCR27JANFUT', 'J3PCR27JANFUT', 'J3PCR', 'FUTIDX', '2027/01/28', 0, 'XX', 50)");
            PutCallRatio putCall = MainMenu.Open<PutCallRatio>("mnuPutCallRatio");
            try
            {
                MarketJobTests.Find(putCall, "txtSymbol").Text = "J3PCR";
                MarketJobTests.Leave(MarketJobTests.Find(putCall, "txtSymbol"));
                Assert.Equal(new object[] { "All Expiry", "28-JAN-2027", "04-FEB-2027" }, ((ComboBox)MarketJobTests.Find(putCall, "cboExpiry")).Items.Cast<object>());
            }
            finally
            {
                putCall.Close();
                using (DatabaseHelper db = new DatabaseHelper())
                    db.ExecuteNonQuery("DELETE FROM FONSEScripMaster WHERE ShortName = 'J3PCR'");
                if (!derivatives)
                    EltaDorApplication.DealerInfo.ExchangeList.Remove("FONSE");
            }
        }

        /// <summary>Most Active refuses a security count of 0</summary>
        [Fact]
        public void MostActiveRefusesACountOfNone()
        {
            MostActiveSecuritiesForm mostActive = MainMenu.Open<MostActiveSecuritiesForm>("mnuMostActiveSecurities");
            MarketJobTests.Find(mostActive, "txtSecurityCnt").Text = "0";
            Assert.Contains("Invalid Security Count", ToolJobTests.AnswerModal(((Button)MarketJobTests.Find(mostActive, "btnRefresh")).PerformClick));
            mostActive.Close();
        }

        /// <summary>
        /// The historical market movement of the selected scrip lists its days from the ticker plant's chart data
        /// (an API stand-in where the ServiceIPAddress and ServicePortNumber settings point)
        /// </summary>
        [Fact]
        public void HistoricalMarketMovementListsTheSelectedScripsDays()
        {
            // as EltaDorApplication.InitialiseServices sets it at start
            EltaDorApplication.ProcessCSVFile = EltaDorApplication.ProcessCSVFile ?? new ProcessCSVFile();
            using (ApiServer tickerPlant = new ApiServer(int.Parse(ConfigurationService.ServicePortNumber), new Market(5, new string[0], null), "", TimeSpan.Zero))
            {
                tickerPlant.Start();
                EltaDor.Framework.Views.MarketPictureView picture = MarketJobTests.SelectScripA();
                HistoricalMarketMovement movement = null;
                try
                {
                    movement = MainMenu.Open<HistoricalMarketMovement>("mnuHistoricalMarketMovement");
                    Assert.Equal("NSE : J3SCRIPA", MarketJobTests.Find(movement, "lblScrip").Text);
                    DataGridView grid = (DataGridView)MarketJobTests.Find(movement, "grdMovement");
                    Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return grid.DataSource != null; }, FeedServerTests.Timeout), "movement shown");
                    DataRow day = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Single();
                    Scrip scrip = tickerPlant.Market.Get("NSE.J3SCRIPAEQ");
                    Assert.Equal(scrip.Ltp.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " " + scrip.Volume, day["Close"] + " " + day["TradedQuantity"]);
                }
                finally
                {
                    movement?.Close();
                    picture.CloseView();
                }
            }
        }

        /// <summary>The user presses a key in the box (a key the box previews, as Tab)</summary>
        static void Press(Control box, Keys key)
        {
            typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new PreviewKeyDownEventArgs(key) });
        }

        /// <summary>
        /// Security Information shows the security of a typed symbol, the Security List and Contract List list those their
        /// filters pick, and Contract Information shows the information the API gives of the security picked in it
        /// </summary>
        [Fact]
        public void SecurityInformation_SecurityList_ContractList_AndContractInformation()
        {
            // a dealer of NSE (the contract list offers the dealer's exchanges)
            bool nse = EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE");
            if (!nse)
                EltaDorApplication.DealerInfo.ExchangeList.Add("NSE");
            SecurityInformationForm information = MainMenu.Open<SecurityInformationForm>("mnuSecurityInformation");
            SecurityListForm list = null;
            ContractList contracts = null;
            CommContractInformationForm contract = MainMenu.Open<CommContractInformationForm>("mnucommcontractInformation");
            try
            {
                MarketJobTests.Find(information, "cboExchSI").Text = "NSE";
                MarketJobTests.Find(information, "txtSymbol").Text = "J3SCRIPB";
                MarketJobTests.Find(information, "txtSeriesSI").Text = "EQ";
                Assert.Null(ToolJobTests.AnswerModal(() => Press(MarketJobTests.Find(information, "txtSeriesSI"), Keys.Tab)));
                Assert.Equal("J3 TEST B LTD 0.05 1 INJ3SCRIPB01", string.Join(" ", new[] { "lblScripNameValue", "lblPriceTickValue", "lblMarketLotValue", "lblISINValue" }
                    .Select(label => MarketJobTests.Find(information, label).Text)));

                OnModal<SecuritiesFilter>(() => list = MainMenu.Open<SecurityListForm>("mnuList"), filter =>
                {
                    MarketJobTests.Find(filter, "cboExchange").Text = "NSE";
                    ((CheckBox)MarketJobTests.Find(filter, "chkSymbol")).Checked = true;
                    MarketJobTests.Find(filter, "txtSymbol").Text = "J3SCRIPB";
                    ((Button)MarketJobTests.Find(filter, "btnApply")).PerformClick();
                });
                Assert.Equal(1, MarketJobTests.GridView(list, "grdSecurityList").RowCount);

                OnModal<ContractListFilter>(() => contracts = MainMenu.Open<ContractList>("mnucontractList"), filter =>
                {
                    // the dealer's NSE derivative contracts
                    ((ComboBox)MarketJobTests.Find(filter, "cboExchange")).SelectedItem = "NSE";
                    ((CheckBox)MarketJobTests.Find(filter, "chkSymbol")).Checked = true;
                    MarketJobTests.Find(filter, "txtSymbol").Text = "J3IDX";
                    ((Button)MarketJobTests.Find(filter, "btnApply")).PerformClick();
                });
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return MarketJobTests.GridView(contracts, "grdContractList").RowCount == 3; }, FeedServerTests.Timeout), "contracts listed");

                Control picker = MarketJobTests.Find(contract, "securityUserControl1");
                MarketJobTests.Find(picker, "cboExchange").Text = "NSE";
                MarketJobTests.Find(picker, "txtSymbol").Text = "J3SCRIPB";
                MarketJobTests.Find(picker, "txtSeries").Text = "EQ";
                ((Button)MarketJobTests.Find(picker, "btnGo")).PerformClick();
                // the information's names in a row and their values in the row below
                DataRow[] shown = ((DataTable)((DataGridView)MarketJobTests.Find(contract, "grdCommContract")).DataSource).Rows.Cast<DataRow>().ToArray();
                int row = Array.FindIndex(shown, r => r.ItemArray.Contains("LTP:"));
                Assert.Equal(_api.Server.Market.Get("NSE.J3SCRIPBEQ").Field("LTP"), shown[row + 1][Array.IndexOf(shown[row].ItemArray, "LTP:")]);
            }
            finally
            {
                contract.Close();
                contracts?.Close();
                list?.Close();
                information.Close();
                if (!nse)
                    EltaDorApplication.DealerInfo.ExchangeList.Remove("NSE");
            }
        }

        /// <summary>
        /// Security Information of an NSE security with no book closure, expiry or group recorded fills the whole form: the
        /// code box gets the security's code and the series box keeps its series
        /// </summary>
        [Fact]
        public void SecurityInformationFillsTheCodeAndKeepsTheSeries()
        {
            SecurityInformationForm information = MainMenu.Open<SecurityInformationForm>("mnuSecurityInformation");
            try
            {
                MarketJobTests.Find(information, "cboExchSI").Text = "NSE";
                MarketJobTests.Find(information, "txtSymbol").Text = "J3SCRIPB";
                MarketJobTests.Find(information, "txtSeriesSI").Text = "EQ";
                Assert.Null(ToolJobTests.AnswerModal(() => Press(MarketJobTests.Find(information, "txtSeriesSI"), Keys.Tab)));
                Assert.Equal("993302 J3SCRIPB EQ", string.Join(" ", new[] { "txtCodeSI", "txtSymbol", "txtSeriesSI" }.Select(box => MarketJobTests.Find(information, box).Text)));
            }
            finally
            {
                information.Close();
            }
        }

        /// <summary>
        /// Contract Information finds a commodity contract by the symbol and kind typed in its picker, which names
        /// no instrument type
        /// </summary>
        [Fact]
        public void ContractInformationFindsAnMcxContractBySymbolAndKind()
        {
            using (DatabaseHelper db = new DatabaseHelper())
                db.ExecuteNonQuery("INSERT INTO MCXScripMaster (Token, ShortName, CompanyName, ContractName, Scrip, Symbol, InstrumentName, ExpiryDate, StrikePrice, OptionType, LotSize) VALUES "
                    + "(993401, 'J3GOLD', 'J3 GOLD', 'J3GOLD27FEBFUT', '993401', 'J3GOLD', 'FUTCOM', '2027/02/05', 0, 'XX', 1)");
            CommContractInformationForm contract = MainMenu.Open<CommContractInformationForm>("mnucommcontractInformation");
            try
            {
                Control picker = MarketJobTests.Find(contract, "securityUserControl1");
                MarketJobTests.Find(picker, "cboExchange").Text = "MCX";
                MarketJobTests.Find(picker, "txtSymbol").Text = "J3GOLD";
                MarketJobTests.Find(picker, "txtSeries").Text = "FUTCOM";
                ((Button)MarketJobTests.Find(picker, "btnGo")).PerformClick();
                Assert.StartsWith("Security/Contract Information FOR MCX", contract.Text);
                Assert.Contains("J3GOLD", contract.Text);
            }
            finally
            {
                contract.Close();
                using (DatabaseHelper db = new DatabaseHelper())
                    db.ExecuteNonQuery("DELETE FROM MCXScripMaster WHERE ShortName = 'J3GOLD'");
            }
        }

        /// <summary>
        /// A profile made of a security list of 20000 tokens (queried 10000 at a time) holds its securities
        /// </summary>
        [Fact]
        public void ProfileOf20000TokensHoldsItsSecurities()
        {
            string tokens = string.Join(",", Enumerable.Range(970000, 19999)) + ",993302";
            EltaDor.Framework.Trading.ExternalFields[] scrips = LookUpService.PortfolioGetLookUpValue(new System.Collections.Generic.Dictionary<string, string> { { "NSEScripMaster", tokens } });
            Assert.NotNull(scrips);
            Assert.Contains(scrips, scrip => scrip.GetFieldValue("TOKEN").ToString() == "993302");
        }
    }
}
