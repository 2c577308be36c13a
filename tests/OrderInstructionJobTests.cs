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
    /// Job 15: an order instruction entered in the order instruction window reaches the trading server
    /// stand-in and comes back, as its instruction message, in the OI book and the order pool the dealer has open;
    /// picked from the pool, both list it Picked, and its OI history lists each of its states.
    /// </summary>
    public class OrderInstructionJobTests : IDisposable
    {
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);
        static readonly TradeController Controller;
        readonly Server _server = new Server(0, new[] { "J7DEALER:pw ClientType=E TradingAccountExchangeList=BSE#EQUITY|MARGIN,MAR ExchangeTermsList=BSE^DAY~IOC" });
        readonly FeedServerTests.MainFormRecorder MainForm = new FeedServerTests.MainFormRecorder();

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
        }

        public void Dispose()
        {
            using (DatabaseHelper db = new DatabaseHelper())
                foreach (string table in new[] { "FADealerOIBook", "FADealerPoolArea" })
                    db.ExecuteNonQuery("DELETE FROM " + table + " WHERE ClientCode LIKE 'J7%'");
            OrderBookTests.LogOff(_server);
        }

        [Fact]
        public void SubmittedInstructionShowsInTheOpenOIBookAndOrderPoolIsPickedAndHasItsHistory()
        {
            // the dealer has the OI book and the order pool open, as their menu items open them
            EltaDor.UI.Forms.Orders.OIBookForm book = new EltaDor.UI.Forms.Orders.OIBookForm { Text = "Order Instruction Book" };
            EltaDor.UI.Forms.Orders.OrderPool pool = new EltaDor.UI.Forms.Orders.OrderPool();
            EltaDor.UI.Forms.Orders.OrderInstructionEntryForm entry = new EltaDor.UI.Forms.Orders.OrderInstructionEntryForm();
            try
            {
                book.Show();
                pool.Show();
                Assert.True(MainForm.Called("SetBroadcastMessage(FADealerPoolArea Loaded.)"), "the pool's download");
                entry.Show();
                // the user fills in the window's fields and presses Submit
                DataEntryView view = Field<DataEntryView>(entry, "_orderInstructionDataEntryView");
                view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_EXCHANGE, "BSE");
                view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_SCRIP, "500325");
                view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_CLIENTCODE, "J7CLIENT");
                view.SetValue(TradingObject.COLUMNDEFID_PROCLI, "CLI");
                view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT, "MARGIN");
                view.SetValue(TradingObject.COLUMNDEFID_TYPE, "RL(Normal)");
                view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_TOTALQTY, "7");
                view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_PRICE, "55");
                Field<Button>(entry, "btnSubmit").PerformClick();

                // both list it as the trading server's instruction message arrives, without a refresh
                Listed(new Form[] { book, pool }, "Unpicked");

                // the dealer picks it from the pool: clicks its row, Pick, says yes; the pool and the book list it Picked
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
                    Assert.Equal(new[] { "J7CLIENT 7 Unpicked", "J7CLIENT 7 Picked" }, Enumerable.Range(0, states.RowCount).Select(r => states.GetCellValue(r, "ClientCode") + " "
                        + states.GetCellValue(r, "Quantity") + " " + states.GetCellValue(r, "OIStatus")));
                    // its columns are the history's fields (not Map Client View's)
                    Assert.Equal(new[] { "Faorderid", "Clientcode", "Tradingaccount" }, MarketTests.Cells(history, "grdOIHistoryView")[0].Take(3));
                }
            }
            finally
            {
                entry.Dispose();
                pool.Dispose();
                book.Dispose();
            }
        }

        /// <summary>Waits until each form's grid lists the instruction in the state given</summary>
        static void Listed(Form[] forms, string state)
        {
            foreach (Form form in forms)
            {
                VirtualGridDataView grid = Field<VirtualGridDataView>(form, "_FaOrderBookView");
                Func<string[]> rows = () => (grid.GetQuotePacketData() ?? new System.Collections.ArrayList()).Cast<DataRow>().Select(r => r["ClientCode"] + " " + r["Exchange"] + " " + r["Scrip"] + " " + r["BuySellIndicator"] + " " + r["Quantity"] + " " + r["Price"] + " " + r["OIStatus"]).ToArray();
                string[] wanted = { "J7CLIENT BSE 500325 B 7 55 " + state };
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
