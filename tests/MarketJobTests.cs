using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Orders;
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
        internal readonly FeedServerTests _feed = new FeedServerTests();

        public MarketJobTests()
        {
            MarketTests.MapContextMenus();
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM NSEScripMaster WHERE ShortName LIKE 'J3%'");
                db.ExecuteNonQuery("DELETE FROM FONSEScripMaster WHERE ShortName LIKE 'J3%'");
                db.ExecuteNonQuery("INSERT INTO NSEScripMaster (Token, ShortName, Series, CompanyName, Scrip, Symbol, MarketType) VALUES "
                    + "(993301, 'J3SCRIPA', 'EQ', 'J3 TEST A LTD', 'J3SCRIPAEQ', 'J3SCRIPA', 'N')");
                db.ExecuteNonQuery("INSERT INTO FONSEScripMaster (Token, ShortName, CompanyName, ContractName, Scrip, Symbol, InstrumentName, ExpiryDate, StrikePrice, OptionType, LotSize) VALUES "
                    + "(993311, 'J3IDX', 'J3 INDEX', 'J3IDX27JAN1000CE', 'J3IDX27JAN1000CE', 'J3IDX', 'OPTIDX', '2027/01/28', 1000, 'CE', 50), "
                    + "(993312, 'J3IDX', 'J3 INDEX', 'J3IDX27JAN1000PE', 'J3IDX27JAN1000PE', 'J3IDX', 'OPTIDX', '2027/01/28', 1000, 'PE', 50), "
                    + "(993313, 'J3IDX', 'J3 INDEX', 'J3IDX27JANFUT', 'J3IDX27JANFUT', 'J3IDX', 'FUTIDX', '2027/01/28', 0, 'XX', 50)");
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

        // job 23: "Add Option Chain" of the options watch adds the underlying's options of the expiry, with live quotes
        [Fact]
        public void OptionsWatchAddsTheOptionChainOfAnExpiry_WithLiveQuotes()
        {
            OptionsWatch watch = new OptionsWatch();
            try
            {
                watch.Show();
                watch.GetDerivateChainScrips("NSE", "J3IDX", "01/28/2027");
                QuotePacket[] options = GridView(watch, "grdOptionsWatch").GetQuotePacketData().Cast<QuotePacket>().ToArray();
                Assert.Equal(new[] { "NSE!J3IDX27JAN1000CE", "NSE!J3IDX27JAN1000PE" }, options.Select(q => q.MapKey).OrderBy(k => k));
                Assert.True(SpinWait.SpinUntil(() => options.All(q => FeedServerTests.Traded(q) > 0), FeedServerTests.Timeout), "live quotes");
            }
            finally
            {
                watch.Close();
            }
        }

        // job 28: an index added to the indices view is saved when it closes and comes back, quoted live, when it opens again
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

        // job 29: the equity ticker shown runs the live prices of its portfolio's scrips
        [Fact]
        public void EquityTickerRunsThePricesOfItsPortfolio()
        {
            int portfolioId;
            using (PortfolioDAL portfolios = new PortfolioDAL())
            {
                portfolios.RemovePortFolio(portfolios.GetPortFoiloID("J3 Ticker"));
                using (DatabaseHelper db = new DatabaseHelper())
                    db.ExecuteNonQuery("INSERT INTO PortfolioMaster (PortfolioName) VALUES ('J3 Ticker')");
                portfolioId = portfolios.GetPortFoiloID("J3 Ticker");
                using (DatabaseHelper db = new DatabaseHelper())
                    db.ExecuteNonQuery("INSERT INTO PortfolioDetails (PortfolioId, Token, ExchangeCode, InstrumentType, Status, Symbol, isBlankRow) VALUES (" + portfolioId + ", 993301, 'NSE', 'EQUITIES', 'Added', 'J3SCRIPA', 'FALSE')");
            }
            // the equity strip as the main window builds it and shows it (IntializeTicker, AddAndShowTicker)
            EltaDor.CustomControls.Ticker ticker = new EltaDor.CustomControls.Ticker { Name = "tickerEq", Dock = DockStyle.Bottom, TimerInterval = 50,
                UpTrendImage = new System.Drawing.Bitmap(9, 9), DownTrendImage = new System.Drawing.Bitmap(9, 9), NoTrendImage = new System.Drawing.Bitmap(9, 9) };
            Form main = new Form();
            main.Controls.Add(ticker);
            try
            {
                main.Show();
                ticker.ViewTicker.AddPortfolio(portfolioId);
                System.Collections.IList items = (System.Collections.IList)typeof(EltaDor.CustomControls.Ticker).GetField("_items", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ticker);
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return items.Count > 1; }, FeedServerTests.Timeout), "ticker items");
            }
            finally
            {
                ticker.ViewTicker.CloseView();
                main.Close();
            }
        }

        // job 25: the snap quote of a scrip code typed in shows its symbol and series from the scrip master and gets its quote from the feed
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

        // job 14: Grab Odd Lot shows the buy and sell depth of a BSE scrip code typed in
        [Fact]
        public void OddLotShowsTheDepthOfATypedScripCode()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM BSEScripMaster WHERE Token = 993321");
                db.ExecuteNonQuery("INSERT INTO BSEScripMaster (Token, ShortName, Series, CompanyName, Scrip) VALUES (993321, 'J3BSE', 'A', 'J3 BSE LTD', '993321')");
            }
            OddLot oddLot = new OddLot();
            try
            {
                oddLot.Show();
                Find(oddLot, "txtScripCode").Text = "993321";
                Leave(Find(oddLot, "txtScripCode"));
                Assert.Equal("J3BSE", Find(oddLot, "txtScripId").Text);
                VirtualGridDataView buy = GridView(oddLot, "grdBuyInfo"), sell = GridView(oddLot, "grdSellInfo");
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return buy.RowCount == 5 && sell.RowCount == 5; }, FeedServerTests.Timeout), "depth shown: " + buy.RowCount + " " + sell.RowCount);
            }
            finally
            {
                oddLot.Close();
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

        // job 27: the equity market movement of the selected scrip lists its movement by interval, from the API server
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
