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
    /// Market statistics, movement, indices, auctions, charts and security information (jobs 26-28, 30-32), each from the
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

        /// <summary>Runs the user's action; a modal window of type T it shows is answered by the user (answer) while it is open</summary>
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
        /// Job 31: the Intraday Chart menu asks for the security of its chart, then opens the chart window. (Mono's framework
        /// chart lacks the chart areas the window lays out, so there it stays empty: ChartControl.bindMainList stops at them.)
        /// </summary>
        [Fact]
        public void Job31_IntradayChartMenu_AsksForTheSecurity_AndOpensTheChartWindow()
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
        /// Bulk Orders (job 10), whose window (like ChartControl) has no parameterless constructor, reaches its branch of the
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
        /// Job 28 (and the StockChartX chart of job 31): the indices view's Graph charts the selected index in a StockChartX
        /// window with the day's bars from the chart API
        /// </summary>
        [Fact]
        public void Job28_IndexGraph_ChartsTheIndexWithItsBars()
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
    }
}
