using System;
using System.Data;
using System.Linq;
using System.Reflection;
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
using EltaDor.TradeAPI.Entity;
using EltaDor.TradeAPI.Manager;
using EltaDor.Utility;
using Xunit;
using static EltaDor.Utility.Enums;

namespace EltaDor.Tests
{
    /// <summary>
    /// Order instructions entered in the order instruction window (from its menu item, filled in as the user fills
    /// it, a scrip typed or given from the security toolbar) reach the trading server stand-in and come back, as their
    /// instruction messages, in the OI book and the order pool the dealer has open; one picked from the pool, both list it
    /// Picked, and its OI history lists each of its states. The scrips are those Download Masters brings.
    /// </summary>
    public class OrderInstructionJobTests : IDisposable
    {
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);
        static readonly TradeController Controller;
        readonly Server _server = new Server(0, new[] { "J7DEALER:pw ClientType=E TradingAccountExchangeList=BSE#EQUITY|MARGIN,MAR ExchangeTermsList=BSE^DAY~IOC Clients=J7CLIENT",
            "[BSEScripMaster]", "Token|ShortName|Series|CompanyName|Scrip|Symbol|TickSize|LotSize|ScripCode",
            "500325|RELIANCE|A|RELIANCE INDUSTRIES LTD|500325|RELIANCE|0.05|1|500325", "532540|TCS|A|TATA CONSULTANCY SERVICES LTD|532540|TCS|0.05|1|532540" });
        // the main window settling a client code typed in a window as the real one does
        readonly OrderFormJobTests.MainWindow MainForm = new OrderFormJobTests.MainWindow();

        static OrderInstructionJobTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FeedServerTests).TypeHandle);
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            FrameworkTests.DefineOrderColumns();
            MarketTests.MapContextMenus();
            Controller = FeedServerTests.NewController();
            // as EltaDorApplication.InitialiseServices sets them at start (the OI history window reads its file with ProcessCSVFile)
            EltaDorApplication.TradeAdaptor = EltaDorApplication.TradeAdaptor ?? new TradeAdaptor();
            EltaDorApplication.ProcessCSVFile = EltaDorApplication.ProcessCSVFile ?? new ProcessCSVFile();
        }

        public OrderInstructionJobTests()
        {
            OrderBookTests.LogIn(_server, (IMainController)MainForm.GetTransparentProxy(), Controller, new ReportDataCache(), "J7DEALER");
            // mnuDownloadMasters' window (the main window shows it as a dialog)
            EltaDor.UI.Forms.Tools.DownloadMasters masters = new EltaDor.UI.Forms.Tools.DownloadMasters();
            masters.Show();
            ((Button)masters.Controls.Find("btnDownload", true)[0]).PerformClick();
            Assert.True(ToolJobTests.Pump(() => MainForm.Calls.Contains("SetBroadcastMessage(Security Masters Updation completed successfully ...)")), "masters downloaded");
            masters.Close();
        }

        public void Dispose()
        {
            using (DatabaseHelper db = new DatabaseHelper())
                foreach (string table in new[] { "FADealerOIBook", "FADealerPoolArea" })
                    db.ExecuteNonQuery("DELETE FROM " + table + " WHERE ClientCode LIKE 'J7%'");
            OrderBookTests.LogOff(_server);
        }

        [Fact]
        public void InstructionsEnteredInTheWindowShowInTheOpenOIBookAndOrderPool_OneIsPickedAndHasItsHistory()
        {
            // the dealer has the OI book and the order pool open, as their menu items open them
            EltaDor.UI.Forms.Orders.OIBookForm book = new EltaDor.UI.Forms.Orders.OIBookForm { Text = "Order Instruction Book" };
            EltaDor.UI.Forms.Orders.OrderPool pool = new EltaDor.UI.Forms.Orders.OrderPool();
            EltaDor.UI.Forms.Orders.OrderInstructionEntryForm entry = null;
            Form main = new Form { Name = "MainForm" };
            try
            {
                book.Show();
                pool.Show();
                Assert.True(MainForm.Called("SetBroadcastMessage(FADealerPoolArea Loaded.)"), "the pool's download");
                entry = MainMenu.Create<EltaDor.UI.Forms.Orders.OrderInstructionEntryForm>("mnuOrderInstructionEntry");
                // the user chooses the segment, types the symbol, client, quantity and price, and presses Submit
                OrderFormJobTests.Enter(entry, "cboMarketSegment", "BSE", "txtSymbol", "RELIANCE", "txtClient", "J7CLIENT", "txtTotalQty", "8", "txtPrice", "2440");
                Assert.Equal("", OrderToolJobTests.Answer(DialogResult.Yes, Field<Button>(entry, "btnSubmit").PerformClick));
                // then picks TCS in the security toolbar, whose scrip the main window hands the active window
                EltaDor.UI.CustomControls.SecurityToolBar toolbar = new EltaDor.UI.CustomControls.SecurityToolBar();
                main.Controls.Add(toolbar);
                toolbar.PopulateDataSet();
                main.Show();
                toolbar.FetchValues += entry.AddScrip;
                ComboBox exchanges = (ComboBox)toolbar.Controls.Find("cboExchange", true)[0], symbols = (ComboBox)toolbar.Controls.Find("cboScripID", true)[0];
                exchanges.SelectedIndex = exchanges.FindStringExact("BSE");
                symbols.Focus();
                symbols.SelectedIndex = symbols.FindStringExact("TCS");
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(symbols, new object[] { new KeyEventArgs(Keys.Enter) });
                Assert.Equal("TCS", Field<TextBox>(entry, "txtSymbol").Text);
                OrderFormJobTests.Enter(entry, "txtClient", "J7CLIENT", "txtTotalQty", "3", "txtPrice", "3500");
                Assert.Equal("", OrderToolJobTests.Answer(DialogResult.Yes, Field<Button>(entry, "btnSubmit").PerformClick));
                // a symbol the scrip master lacks is refused
                OrderFormJobTests.Enter(entry, "txtSymbol", "J7NOSUCH", "txtTotalQty", "1", "txtPrice", "10");
                Assert.Equal("Invalid Security Code/Symbol!|", OrderToolJobTests.Answer(DialogResult.OK, Field<Button>(entry, "btnSubmit").PerformClick));

                // both list the two as the trading server's instruction messages arrive, without a refresh
                Listed(new Form[] { book, pool }, "Unpicked");

                // the dealer picks the first from the pool: clicks its row, Pick, says yes; the pool and the book list it Picked
                Click(pool);
                Assert.Equal("Do you want to Pick this Order|", OrderToolJobTests.Answer(DialogResult.Yes, Field<ContextMenuStrip>(pool, "ctxtMenuOrderPool").Items["mnuPick"].PerformClick));
                Listed(new Form[] { pool, book }, "Picked");

                // OI History on the book's row (clicked): its states, from the trading server's history of it (the main window refreshes the window once it is downloaded)
                Click(book);
                Assert.Equal("", OrderToolJobTests.Answer(DialogResult.OK, Field<ContextMenuStrip>(book, "ctxtMenuOrderPool").Items["mnuOIHistory"].PerformClick));
                Assert.True(MainForm.Called("ReportsDownloadCompleted(OIHistory,BSE)"), "OI history downloaded");
                using (EltaDor.UI.Forms.Orders.OIHistoryView history = Application.OpenForms.OfType<EltaDor.UI.Forms.Orders.OIHistoryView>().Single())
                {
                    history.RefreshForm();
                    VirtualGridDataView states = (VirtualGridDataView)Field<EltaDor.CustomControls.VirtualGrid>(history, "grdOIHistoryView").DataSource;
                    Assert.Equal(new[] { "J7CLIENT 8 Unpicked", "J7CLIENT 8 Picked" }, Enumerable.Range(0, states.RowCount).Select(r => states.GetCellValue(r, "ClientCode") + " "
                        + states.GetCellValue(r, "Quantity") + " " + states.GetCellValue(r, "OIStatus")));
                    // its columns are the history's fields (not Map Client View's)
                    Assert.Equal(new[] { "Faorderid", "Clientcode", "Tradingaccount" }, MarketTests.Cells(history, "grdOIHistoryView")[0].Take(3));
                }
            }
            finally
            {
                main.Close();
                entry?.Dispose();
                pool.Dispose();
                book.Dispose();
            }
        }

        /// <summary>Waits until each form's grid lists the two instructions, the first in the state given</summary>
        static void Listed(Form[] forms, string state)
        {
            foreach (Form form in forms)
            {
                VirtualGridDataView grid = Field<VirtualGridDataView>(form, "_FaOrderBookView");
                Func<string[]> rows = () => (grid.GetQuotePacketData() ?? new System.Collections.ArrayList()).Cast<DataRow>().Select(r => r["ClientCode"] + " " + r["Exchange"] + " " + r["Scrip"] + " " + r["BuySellIndicator"] + " " + r["Quantity"] + " " + r["Price"] + " " + r["OIStatus"]).ToArray();
                string[] wanted = { "J7CLIENT BSE RELIANCE B 8 2440 " + state, "J7CLIENT BSE TCS B 3 3500 Unpicked" };
                SpinWait.SpinUntil(() => { Application.DoEvents(); return rows().SequenceEqual(wanted); }, Timeout);
                Assert.Equal(wanted, rows());
            }
        }

        /// <summary>The user clicks the first row of the form's grid</summary>
        static void Click(Form form)
        {
            form.Activate();
            Field<EltaDor.CustomControls.VirtualGrid>(form, "grdOrderPool").Focus();
            Field<EltaDor.CustomControls.VirtualGrid>(form, "grdOrderPool").CurrentCell.MoveTo(1, 1);
            Field<VirtualGridDataView>(form, "_FaOrderBookView").DataCellClicked(1, 1, false, false, false);
        }

        static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }
}
