using System;
using System.Data;
using System.Linq;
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
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.View;
using EltaDor.Utility;
using Xunit;
using static EltaDor.Utility.Enums;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.Tests
{
    /// <summary>
    /// The information and report windows opened as the menu opens them, over rows of
    /// their own (client codes and scrips prefixed J4) in MariaDB. The main window is a recording stand-in.
    /// </summary>
    public class ReportJobTests
    {
        internal static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);
        readonly FeedServerTests.MainFormRecorder MainForm = new FeedServerTests.MainFormRecorder();

        static ReportJobTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FeedServerTests).TypeHandle);
            MarketTests.MapContextMenus();
        }

        public ReportJobTests()
        {
            EltaDorApplication.MainFormController = (IMainController)MainForm.GetTransparentProxy();
            // reports are read into the cache afresh, from the rows each test writes
            EltaDorApplication.ReportDataCache = new ReportDataCache();
        }

        internal static void Db(params string[] statements)
        {
            using (DatabaseHelper db = new DatabaseHelper())
                foreach (string statement in statements)
                    db.ExecuteNonQuery(statement);
        }

        /// <summary>The form's control of that name</summary>
        static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        }

        /// <summary>The column's values in the view behind the form's grid, once one of them is the text</summary>
        internal static string[] Column(Form form, string grid, string column, string text)
        {
            VirtualGridDataView view = (VirtualGridDataView)((EltaDor.CustomControls.VirtualGrid)form.Controls.Find(grid, true).Single()).DataSource;
            string[] values = new string[0];
            SpinWait.SpinUntil(() => { Application.DoEvents(); values = Enumerable.Range(0, view.RowCount).Select(r => view.GetCellValue(r, column)).ToArray(); return values.Contains(text); }, Timeout);
            return values;
        }

        [Fact]
        public void SuspendedSecuritiesListTheBannedScripsOnly()
        {
            Db("DELETE FROM NSEScripMaster WHERE ShortName LIKE 'J4SCRIP%'",
                "INSERT INTO NSEScripMaster (Token, ShortName, Series, CompanyName, Scrip, Symbol, MarketType, BanFlag) VALUES "
                + "(990401, 'J4SCRIPA', 'EQ', 'J4 BANNED LTD', 'J4SCRIPAEQ', 'J4SCRIPA', 'N', 1), (990402, 'J4SCRIPB', 'EQ', 'J4 FREE LTD', 'J4SCRIPBEQ', 'J4SCRIPB', 'N', 0)");
            bool equityBan = ConfigurationService.IsEquityBanSecurity;
            // mnuSuspended sets the flag before the window opens
            ConfigurationService.IsEquityBanSecurity = true;
            SuspendedSecuritiesForm form = new SuspendedSecuritiesForm();
            try
            {
                form.Show();
                string[] scrips = Column(form, "grdSuspendedSecurities", "SHORTNAME", "J4SCRIPA");
                Assert.Contains("J4SCRIPA", scrips);
                Assert.DoesNotContain("J4SCRIPB", scrips);
                Assert.Equal("Suspended Securities", form.Text);
            }
            finally
            {
                ConfigurationService.IsEquityBanSecurity = equityBan;
                form.Close();
            }
        }

        [Fact]
        public void DPHoldingReportShowsTheClientsHoldingsAtMarketValue()
        {
            Db("DELETE FROM DPHoldingReport WHERE ClientCode LIKE 'J4%'",
                "INSERT INTO DPHoldingReport (ClientCode, ScripName, NSECode, TotalAssetQty, AvailableQty, LastTradedPrice) VALUES "
                + "('J4C1', 'J4 ZETA LTD', 'J4ZETA', 10, 10, 25.5), ('J4C1', 'J4 ALPHA LTD', 'J4ALPHA', 4, 4, 100), ('J4C2', 'J4 BETA LTD', 'J4BETA', 1, 1, 1)");
            // mnuDPHoldingReport's window, narrowed to one client as the client's own report is
            DPHoldingReport form = new DPHoldingReport("J4C1");
            try
            {
                form.Show();
                // the client's holdings, then the cache's separator and total rows
                Assert.Equal("655", Column(form, "grdDPHolding", "CalcMarketValue", "655").Last());
                string[] scrips = Column(form, "grdDPHolding", "ScripName", "J4 ZETA LTD");
                Assert.Equal(new[] { "J4 ALPHA LTD", "J4 ZETA LTD" }, scrips.Take(scrips.Length - 2).OrderBy(n => n));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ReportGalleryTabListsItsTable_AndComingBackToItFetchesNewRows()
        {
            Db("DELETE FROM ParticipantMaster WHERE Exchange = 'J4X'", "INSERT INTO ParticipantMaster VALUES ('J4X', 'J4P1', 'J4 FIRST BROKER')");
            ReportGallery gallery = new ReportGallery();
            try
            {
                gallery.Show();
                TabControl tabs = (TabControl)gallery.Controls.Find("tabControl1", true).Single();
                tabs.SelectedTab = tabs.TabPages["ParticipantMaster"];
                Application.DoEvents();
                Control report = tabs.SelectedTab.Controls[0];
                Assert.Equal(new[] { "J4P1 J4 FIRST BROKER" }, Participants(report));

                Db("INSERT INTO ParticipantMaster VALUES ('J4X', 'J4P2', 'J4 SECOND BROKER')");
                // this tab has no refresh button: going to another tab and back refreshes it
                tabs.SelectedIndex = 0;
                tabs.SelectedTab = tabs.TabPages["ParticipantMaster"];
                Application.DoEvents();
                Assert.Equal(new[] { "J4P1 J4 FIRST BROKER", "J4P2 J4 SECOND BROKER" }, Participants(report));
                DataTable shown = (DataTable)((Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl)report.Controls.Find("gridGroupingControl1", true).Single()).DataSource;
                Assert.Equal(shown.Rows.Count.ToString(), report.Controls.Find("lblTotalNoOfRecord", true).Single().Text);
            }
            finally
            {
                gallery.Close();
            }
        }

        [Fact]
        public void MapClientViewListsTheDealersClients_AndNarrowsToTheTypedCode()
        {
            Db("DELETE FROM DealerClientMap WHERE ClientID LIKE 'J4%'",
                "INSERT INTO DealerClientMap (ClientID, ClientName, ClientCategory, ClientType, TAList) VALUES "
                + "('J4M1', 'J4 ALPHA TRADER', 'RETAIL', 'CLI', 'NSE#CASH,MAR||BSE#MARGIN,MAR'), ('J4M2', 'J4 BETA TRADER', 'RETAIL', 'CLI', 'NSE#CASH,MAR')");
            DealerClientMapViewForm form = new DealerClientMapViewForm();
            try
            {
                form.Show();
                string[] clients = Column(form, "grdDealerMap", "ClientID", "J4M2");
                // the trading accounts shown as products, without their type suffixes
                string[] products = Column(form, "grdDealerMap", "Product", "NSE#CASH, BSE#MARGIN");
                Assert.Equal("NSE#CASH, BSE#MARGIN", products[Array.IndexOf(clients, "J4M1")]);

                // typed into the search box
                TextBox search = Field<TextBox>(form, "txtClient");
                search.Text = "J4M2";
                typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(search, new object[] { new KeyEventArgs(Keys.D2) });
                Assert.Equal(new[] { "J4M2" }, Column(form, "grdDealerMap", "ClientID", "J4M2"));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void MessageLogShowsTheSessionsMessages_WithoutAdminMessages()
        {
            Db("DELETE FROM MessageLog WHERE Message LIKE 'J4 %'",
                "INSERT INTO MessageLog (MessageType, Message, Client, Exchange, Scrip, BS) VALUES "
                + "('O', 'J4 Order 1 ACCEPTED', 'J4L1', 'BSE', '500325', 'B'), ('T', 'J4 Trade 1 of 4 @ 101.50', 'J4L1', 'BSE', '500325', 'B'), ('AdminMessages', 'J4 market opens late', '', '', '', '')");
            MessageLog form = new MessageLog();
            try
            {
                form.Show();
                string[] messages = Column(form, "grdMessageLog", "Message", "J4 Trade 1 of 4 @ 101.50");
                Assert.Equal(new[] { "J4 Order 1 ACCEPTED", "J4 Trade 1 of 4 @ 101.50" }, messages.Where(m => m.StartsWith("J4 ")).OrderBy(m => m));
                Assert.Equal("Messages: " + messages.Length, Field<Control>(form, "lblStatus").Text);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void CombinedNetPositionReadFirstListsTheFilteredClientsRowsOnly()
        {
            Db("DELETE FROM NetPosition WHERE ClientCode LIKE 'J4CNP%'",
                "INSERT INTO NetPosition (ClientCode, TradingAccount, Exchange, Scrip, ISINCode, NetPositionType, BuyQty, BuyVal, SellQty, SellVal) VALUES "
                + "('J4CNP1', 'TA1', 'NSE', 'RELIANCE', 'INE002A01018', 'Settlement', 10, 25000, 0, 0), "
                + "('J4CNP2', 'TA1', 'NSE', 'TCS', 'INE467B01029', 'Settlement', 5, 20000, 0, 0)");
            string[] clients = EltaDorApplication.ReportDataCache.GetData("COMBINEDNETPOSITION", "ClientCode = 'J4CNP1'", "")
                .Select(r => r["ClientCode"].ToString()).Where(c => c.StartsWith("J4CNP")).ToArray();
            Assert.Equal(new[] { "J4CNP1" }, clients);
        }

        /// <summary>The J4 participants the gallery tab's grid is bound to</summary>
        static string[] Participants(Control report)
        {
            DataTable shown = (DataTable)((Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl)report.Controls.Find("gridGroupingControl1", true).Single()).DataSource;
            return shown.Select("Exchange = 'J4X'").Select(r => r["ParticipantId"] + " " + r["ParticipantName"]).ToArray();
        }
    }

    /// <summary>
    /// Downloads›Reports (DownloadReportForm) after trading on the trading server stand-in: the report
    /// the server sends is bulk-loaded into its table (TradeController → TradeReportsDAL).
    /// </summary>
    public class ReportDownloadJobTests : IClassFixture<ApiServerFixture>, IDisposable
    {
        readonly Server _server = new Server(0, new[] { "J4DLR:pw ClientType=D Clients=J4C1~FIRST,J4C2~SECOND TradingAccountExchangeList=BSE#EQUITY|MARGIN,MAR ExchangeTermsList=BSE^DAY~IOC", "",
            "[DPHoldingReport]", "ClientCode|ISINCode|BSECode|ScripName|TotalAssetQty|HoldAvgPrice", "J4C2|INE002A01018|500325|RELIANCE INDUSTRIES LTD|20|90", "",
            "[ClientMargin]", "ClientCode|SegmentAccount|CashDeposited", "J4C1|MARGIN|5000" });
        readonly OrderToolJobTests.MainFormArguments MainForm = new OrderToolJobTests.MainFormArguments();
        readonly ApiServerFixture _api;

        static ReportDownloadJobTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FeedServerTests).TypeHandle);
            FrameworkTests.DefineOrderColumns();
            MarketTests.MapContextMenus();
            // as EltaDorApplication.InitialiseServices creates it: the previous trades window reads its file with it
            EltaDorApplication.ProcessCSVFile = EltaDorApplication.ProcessCSVFile ?? new ProcessCSVFile();
        }

        public ReportDownloadJobTests(ApiServerFixture api)
        {
            _api = api;
            OrderBookTests.LogIn(_server, (IMainController)MainForm.GetTransparentProxy(), FeedServerTests.NewController(), new ReportDataCache(), "J4DLR");
        }

        public void Dispose()
        {
            OrderBookTests.LogOff(_server);
        }

        [Fact]
        public void DownloadedNetPositionIsLoadedIntoTheNetPositionTable()
        {
            Assert.True(Submit(BuyOrSellType.BUY, "J4C1", "10", "101.5"));
            Assert.True(Submit(BuyOrSellType.SELL, "J4C2", "4", "100"));
            Assert.True(SpinWait.SpinUntil(() => Position("J4C1") != null, ReportJobTests.Timeout), "position from the trade");
            ReportJobTests.Db("DELETE FROM NetPosition WHERE ClientCode LIKE 'J4%'");

            DownloadReportForm form = new DownloadReportForm();
            try
            {
                form.Show();
                CheckedListBox reports = (CheckedListBox)form.Controls.Find("chkLstReports", true).Single();
                reports.SetItemChecked(reports.Items.IndexOf("NetPosition"), true);
                ((Button)form.Controls.Find("btnDownload", true).Single()).PerformClick();
                Assert.True(MainForm.Called("SetBroadcastMessage(NetPosition Report Loading...)"));
                DataRow position = null;
                Assert.True(SpinWait.SpinUntil(() => (position = Position("J4C1")) != null, ReportJobTests.Timeout), "downloaded position");
                Assert.Equal("4 101.50 4", position["Buy Qty"] + " " + Convert.ToDouble(position["Buy Avg"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " " + position["Net Qty"]);
            }
            finally
            {
                form.Dispose();
            }
        }

        /// <summary>
        /// Downloads›Reports brings back each state of the orders (ClientActivity), the trades (TradeLog) and the holdings
        /// less what was sold (Assets), and the download completes, so the books are free again and the dialog closes
        /// </summary>
        [Fact]
        public void DownloadReportsBringsBackTheOrdersTradesAndHoldings()
        {
            Assert.True(Submit(BuyOrSellType.BUY, "J4C1", "10", "101.5"));
            Assert.True(Submit(BuyOrSellType.SELL, "J4C2", "4", "100"));
            Assert.True(SpinWait.SpinUntil(() => Position("J4C1") != null, ReportJobTests.Timeout), "position from the trade");
            ReportJobTests.Db("DELETE FROM OrderHistory WHERE ClientCode LIKE 'J4%'", "DELETE FROM Trade WHERE ClientCode LIKE 'J4%'", "DELETE FROM DPHoldingReport WHERE ClientCode LIKE 'J4%'");

            DownloadReportForm form = new DownloadReportForm();
            try
            {
                form.Show();
                CheckedListBox reports = (CheckedListBox)form.Controls.Find("chkLstReports", true).Single();
                foreach (string report in new[] { "OrderHistory", "Trade", "DPHoldingReport" })
                    reports.SetItemChecked(reports.Items.IndexOf(report), true);
                ((Button)form.Controls.Find("btnDownload", true).Single()).PerformClick();
                Assert.True(MainForm.Called("SetBroadcastMessage(Report DownLoad Completed ...)"), "download completed");
                Assert.Empty(EltaDorApplication.TradeController.RptExtenedProp);
                // the main window is asked to close the dialog, which it does as CloseReportRelatedForm does
                Assert.True(MainForm.Called("CloseReportRelatedForm()"));
                form.CanDownload = true;
                form.Close();
                Assert.True(form.IsDisposed, "dialog closed");
                Assert.Equal(new[] { "J4C1 B ACCEPTED 10 0", "J4C1 B PARTIALTRADED 6 4" }, Rows("OrderHistory", "ClientCode = 'J4C1'").Select(r => r["ClientCode"] + " " + r["BuySellIndicator"] + " " + r["Status"] + " " + r["PendingQuantity"] + " " + r["TotalExecutedQuantity"]));
                Assert.Equal(new[] { "J4C1 B 4 101.5", "J4C2 S 4 101.5" }, Rows("Trade", "ClientCode LIKE 'J4%'").Select(r => r["ClientCode"] + " " + r["BuySellIndicator"] + " " + r["Quantity"] + " " + r["Price"]).OrderBy(t => t));
                Assert.Equal(new[] { "J4C2 20 4 16" }, Rows("DPHoldingReport", "ClientCode LIKE 'J4%'").Select(r => r["ClientCode"] + " " + r["TotalAssetQty"] + " " + r["SellTrade"] + " " + r["AvailableQty"]));
            }
            finally
            {
                form.Dispose();
            }
        }

        /// <summary>The report gallery, from its menu item, lists on its DP Holding tab the holdings the login downloaded</summary>
        [Fact]
        public void ReportGalleryDPHoldingTabListsTheDownloadedHoldings()
        {
            ReportGallery gallery = MainMenu.Open<ReportGallery>("mnuDynamicReportGallery");
            try
            {
                TabControl tabs = (TabControl)gallery.Controls.Find("tabControl1", true).Single();
                tabs.SelectedTab = tabs.TabPages["DPHOLDINGREPORT"];
                Application.DoEvents();
                DataTable shown = (DataTable)((Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl)tabs.SelectedTab.Controls[0].Controls.Find("gridGroupingControl1", true).Single()).DataSource;
                Assert.Equal(new[] { "J4C2 500325 INE002A01018 20 20" }, shown.Select("ClientCode LIKE 'J4%'").Select(r => r["ClientCode"] + " " + r["BSECode"] + " " + r["ISINCode"] + " " + r["TotalAssetQty"] + " " + r["AvailableQty"]));
            }
            finally
            {
                gallery.Close();
            }
        }

        /// <summary>
        /// Previous Trades opens with its filter; a client's trades asked for there come back from the trading server as the
        /// trade log history file the window then reads (the main window refreshes it once the download has completed)
        /// </summary>
        [Fact]
        public void PreviousTradesListTheClientsTradesFromTheDownloadedTradeLog()
        {
            Assert.True(Submit(BuyOrSellType.BUY, "J4C1", "10", "101.5"));
            Assert.True(Submit(BuyOrSellType.SELL, "J4C2", "4", "100"));
            Assert.True(SpinWait.SpinUntil(() => Position("J4C1") != null, ReportJobTests.Timeout), "position from the trade");
            // mnuPreviousTrades' window
            PreviousTradeForm form = new PreviousTradeForm();
            try
            {
                // the filter it opens with, for one client's trades of today
                OnDialog<PreviousTradeFilterForm>(filter =>
                {
                    filter.Controls.Find("txtClient", true).Single().Text = "J4C1";
                    foreach (string picker in new[] { "dateTimePickerStart", "dateTimePickerEnd" })
                        ((DateTimePicker)filter.Controls.Find(picker, true).Single()).Value = DateTime.Today;
                    ((Button)filter.Controls.Find("btnApply", true).Single()).PerformClick();
                }, form.Show);
                Assert.True(MainForm.Called("ReportsDownloadCompleted(TradeLogHistory,BSE)"), "trade log history downloaded");
                form.RefreshForm();
                Assert.Equal(new[] { "J4C1 B 4 101.5" }, Enumerable.Range(0, PreviousTrades(form).RowCount).Select(r => PreviousTrades(form).GetCellValue(r, "ClientCode") + " "
                    + PreviousTrades(form).GetCellValue(r, "B/S") + " " + PreviousTrades(form).GetCellValue(r, "Quantity") + " " + PreviousTrades(form).GetCellValue(r, "Price")));
                // its columns are the trade log's fields (not Map Client View's)
                Assert.Equal(new[] { "Exchange", "Exchangetradeid", "Exchangeordernumber", "Clientcode" }, MarketTests.Cells(form, "grdPreviousTrades")[0].Take(4));
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// The client reports after the trading server has them again: the DP holding window once Download Reports has brought
        /// the holdings (the main window refreshes it), the obligation and client margin windows from their own Refresh for the client chosen,
        /// the margin window's Margin Details and Margin Utilization Report for its row
        /// </summary>
        [Fact]
        public void ClientReportsShowTheHoldingsObligationAndMarginAfterARefresh()
        {
            // the colour, font and layout files, as EltaDorApplication.InitialiseServices loads them (the client margin window builds its view
            // from its colours); the empty ones of the other tests are given back at the end
            System.Xml.XmlDocument[] docs = { CacheUtil.ColorDoc, CacheUtil.FontDoc, CacheUtil.LayoutDoc };
            System.Xml.XmlNodeList[] nodes = (System.Xml.XmlNodeList[])CacheUtil.CustomizeNodeList.Clone();
            CacheUtil.ColorDoc = new System.Xml.XmlDocument();
            CacheUtil.FontDoc = new System.Xml.XmlDocument();
            CacheUtil.LayoutDoc = new System.Xml.XmlDocument();
            EltaDorApplication.RefreshXMLInCache();
            // mnuDPHoldingReport's window, with the holdings of the login's download
            DPHoldingReport holdings = new DPHoldingReport();
            ObligationReportForm obligation = new ObligationReportForm();
            ClientMarginReportForm margin = new ClientMarginReportForm();
            ClientExposureDetails utilization = null;
            try
            {
                holdings.Show();
                Assert.Contains("20", ReportJobTests.Column(holdings, "grdDPHolding", "AvailableQty", "20"));
                Assert.True(Submit(BuyOrSellType.BUY, "J4C1", "10", "101.5"));
                Assert.True(Submit(BuyOrSellType.SELL, "J4C2", "4", "100"));
                Assert.True(SpinWait.SpinUntil(() => Position("J4C1") != null, ReportJobTests.Timeout), "position from the trade");

                DownloadReportForm download = new DownloadReportForm();
                download.Show();
                CheckedListBox reports = (CheckedListBox)download.Controls.Find("chkLstReports", true).Single();
                reports.SetItemChecked(reports.Items.IndexOf("DPHoldingReport"), true);
                ((Button)download.Controls.Find("btnDownload", true).Single()).PerformClick();
                Assert.True(MainForm.Called("RefreshViewAfterDownloadCompleted(DPHOLDINGREPORT)"), "holdings downloaded");
                download.CanDownload = true;
                download.Dispose();
                holdings.RefreshForm();
                Assert.Contains("16", ReportJobTests.Column(holdings, "grdDPHolding", "AvailableQty", "16"));

                // mnuObligationReport's and mnuClientMarginReport's windows, refreshed for the buyer
                foreach (Form form in new Form[] { obligation, margin })
                {
                    form.Show();
                    form.Controls.Find("cboClientCode", true).Single().Text = "J4C1";
                    ((Button)form.Controls.Find("btnRefresh", true).Single()).PerformClick();
                    Assert.True(SpinWait.SpinUntil(() => EltaDorApplication.TradeController.RptExtenedProp.Count == 0, ReportJobTests.Timeout), form.Name + " downloaded");
                    // then Show, for that client
                    ((Button)form.Controls.Find("btnGo", true).Single()).PerformClick();
                }
                Assert.Contains("4", ReportJobTests.Column(obligation, "_gridObligationReport", "TradedQuantity", "4"));
                // the margin its bought shares and its pending buy use: 4 x 101.5 + 6 x 101.5
                Assert.Contains("1015.00", ReportJobTests.Column(margin, "grdClientMarginReport", "CashUsed", "1015.00"));

                // the client's margin details, from the API server, for the main window to show
                _api.Server.AddReports(new[] { "[ClientBuyingPowerReport]", "ClientCode|TradingAccount|Ledger|Collateral|Span", "J4C1|MARGIN|5000|1200|300", "J4C2|MARGIN|1|1|1" });
                VirtualGridDataView view = (VirtualGridDataView)((EltaDor.CustomControls.VirtualGrid)margin.Controls.Find("grdClientMarginReport", true).Single()).DataSource;
                view.SetSelectedItem(1, new System.Collections.ArrayList { 1 });
                ((ContextMenuStrip)margin.Controls.Find("grdClientMarginReport", true).Single().ContextMenuStrip).Items["mnuMarginDetail"].PerformClick();
                object[] detail = MainForm.Arguments["OpenMarginDetailForm"];
                Assert.Equal("Margin Details for Client : J4C1 Segment : MARGIN", detail[1]);
                // laid out in three label and value pairs of columns
                Assert.Equal(new[] { "ClientCode :|J4C1|Ledger :|5000|Span :|300", "TradingAccount :|MARGIN|Collateral :|1200||" }, ((DataTable)detail[0]).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));

                // Margin Utilization Report for that row: the window the main window opens for the row's client and segment, whose Refresh brings its utilization
                _api.Server.AddReports(new[] { "[CLIENTMARGINDETAILS]", "ClientCode|SegmentAccount|MarginType|Exposure", "J4C1|MARGIN|Exposure|8", "J4C1|MARGIN|Margin|1" });
                ((ContextMenuStrip)margin.Controls.Find("grdClientMarginReport", true).Single().ContextMenuStrip).Items["mnuExposureDetail"].PerformClick();
                object[] exposure = MainForm.Arguments["OpenExposureDetailsForm"];
                Assert.Equal("Margin Utilization for Client : J4C1  Segment : MARGIN", exposure[1]);
                utilization = new ClientExposureDetails((DataTable)exposure[0], (string)exposure[1]);
                utilization.Show();
                ((Button)utilization.Controls.Find("btnRefresh", true).Single()).PerformClick();
                Assert.Equal(new[] { "J4C1|MARGIN|Exposure|8" }, ((DataTable)((DataGridView)utilization.Controls.Find("dgvClientMarginView", true).Single()).DataSource).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            }
            finally
            {
                holdings.Close();
                obligation.Close();
                margin.Close();
                utilization?.Close();
                _api.Server.Reports.Remove("ClientBuyingPowerReport");
                _api.Server.Reports.Remove("CLIENTMARGINDETAILS");
                CacheUtil.ColorDoc = docs[0];
                CacheUtil.FontDoc = docs[1];
                CacheUtil.LayoutDoc = docs[2];
                CacheUtil.CustomizeNodeList = nodes;
            }
        }

        static VirtualGridDataView PreviousTrades(Form form)
        {
            return (VirtualGridDataView)((EltaDor.CustomControls.VirtualGrid)form.Controls.Find("grdPreviousTrades", true).Single()).DataSource;
        }

        /// <summary>Runs the action, doing what is given in the modal dialog of that type it opens</summary>
        internal static void OnDialog<T>(System.Action<T> fill, System.Action action) where T : Form
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal && f.Visible);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    fill(dialog);
                };
                timer.Start();
                action();
            }
        }

        static DataRow[] Rows(string table, string filter)
        {
            using (TradeReportsDAL dal = new TradeReportsDAL())
                return dal.GetDataTable("SELECT * FROM " + table + " WHERE " + filter).Rows.Cast<DataRow>().ToArray();
        }

        /// <summary>
        /// The bhav copy of an exchange is downloaded from the trading server (BhavCopyReport) into the day's bhav copy
        /// file and listed
        /// </summary>
        [Fact]
        public void BhavCopyListsTheExchangesDownloadedDay()
        {
            // the scrip's day: its one trade of 4 at 101.50
            Assert.Equal(new[] { "BSE", "500325", "101.5", "4", "406", "1" }, BhavCopyDay(path => System.IO.File.Delete(path), "downloaded"));
        }

        /// <summary>
        /// Today's bhav copy file that still holds an earlier day's bhav copy (its Date column) is downloaded again, and
        /// the exchange's day listed in place of the old one
        /// </summary>
        [Fact]
        public void BhavCopyFileOfAnEarlierDayIsDownloadedAgain()
        {
            // the day's file, written as the download writes it, with yesterday's bhav copy in it
            Assert.Equal(new[] { "BSE", "500325", "101.5", "4", "406", "1" }, BhavCopyDay(path => System.IO.File.WriteAllText(path,
                "Exchange,Scrip,Open,High,Low,Close,TotalTradedQuantity,TotalTradedValue,NumberOfTrades,Date" + Environment.NewLine
                + "BSE,500325,90.00,90.00,90.00,90.00,7,630.00,1," + DateTime.Today.AddDays(-1).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "," + Environment.NewLine),
                "downloaded again"));
        }

        /// <summary>
        /// The day's trade of BSE 500325 (4 at 101.50) made and the day's bhav copy file left as the caller leaves it (given its
        /// path), the bhav copy window the menu opens downloads BSE's: the scrip's exchange, code, close, volume, value and trades
        /// as the window then lists them
        /// </summary>
        string[] BhavCopyDay(System.Action<string> dayFile, string downloaded)
        {
            Assert.True(Submit(BuyOrSellType.BUY, "J4C1", "10", "101.5"));
            Assert.True(Submit(BuyOrSellType.SELL, "J4C2", "4", "100"));
            Assert.True(SpinWait.SpinUntil(() => Position("J4C1") != null, ReportJobTests.Timeout), "trade");
            dayFile(System.IO.Path.Combine(ConfigurationService.GetBhavCopyFolder(), "BSE_BhavCopy_" + DateTime.Today.ToString("ddMMMyy") + ".csv"));
            BhavCopyForm bhav = MainMenu.Open<BhavCopyForm>("mnuBhavcopy");
            try
            {
                MarketJobTests.Find(bhav, "cboExchange").Text = "BSE";
                ((Button)MarketJobTests.Find(bhav, "btnGo")).PerformClick();
                Assert.True(MainForm.Called("ReportsDownloadCompleted(BhavCopyReport,BSE)"), downloaded);
                // as the main window then refreshes the open bhav copy (ReportsDownloadCompleted)
                bhav.RefreshForm();
                string[] day = MarketJobTests.GridView(bhav, "grdBhavCopy").GetData(false).Single();
                return new[] { day[0], day[1], day[5], day[6], day[7], day[8] };
            }
            finally
            {
                bhav.Close();
            }
        }

        /// <summary>The client's settlement position as the net position window reads it</summary>
        static DataRow Position(string client)
        {
            using (OrdersBookDAL dal = new OrdersBookDAL())
            {
                DataTable rows = dal.GetOrdersDetails("NetPositionQuery", null, "ClientCode = '" + client + "' AND NetPositionType = 'Settlement'");
                return rows != null && rows.Rows.Count > 0 ? rows.Rows[0] : null;
            }
        }

        /// <summary>An order for BSE 500325 filled in and submitted as the equity order window does</summary>
        static bool Submit(BuyOrSellType side, string client, string quantity, string price)
        {
            DataEntryView view = new DataEntryView(new Form(), Action.ADDORDER, side, TradeOrderType.EQUITYORDER, null);
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_EXCHANGE, "BSE");
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_SCRIP, "500325");
            view.SetValue(TradingObject.COLUMNDEFID_PROCLI, "CLI");
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_CLIENTCODE, client);
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT, "MARGIN");
            view.SetValue(TradingObject.COLUMNDEFID_TYPE, "RL(Normal)");
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_TOTALQTY, quantity);
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_PRICE, price);
            Assert.Equal("", view.OrderTradingObject.RunRules());
            return view.SubmitOrder();
        }
    }
}
