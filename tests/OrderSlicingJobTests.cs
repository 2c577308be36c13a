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
using EltaDor.TradeAPI.Entity;
using EltaDor.TradeAPI.Manager;
using EltaDor.UI.Forms.Orders;
using EltaDor.Utility;
using Xunit;
using static EltaDor.Utility.Enums;

namespace EltaDor.Tests
{
    /// <summary>
    /// Order slicing: an order filled in the slicing window the menu opens is cut into its slices, which Submit All
    /// places on the trading server stand-in.
    /// </summary>
    public class OrderSlicingJobTests : IDisposable
    {
        /// <summary>
        /// Built once in the static constructor and shared by every instance, each of which passes
        /// it to its login.
        /// </summary>
        static readonly TradeController Controller;
        readonly Server _server = new Server(0, new[] { "DEALER1:pw ClientType=D TradingAccountExchangeList=NSE#EQUITY|MARGIN,MAR^BSE#EQUITY|MARGIN,MAR ExchangeTermsList=NSE^DAY~IOC^BSE^DAY~IOC" });
        readonly OrderFormJobTests.MainWindow MainForm = new OrderFormJobTests.MainWindow();

        static OrderSlicingJobTests()
        {
            // Makes FeedServerTests' static constructor run now, ahead of the setup steps below,
            // rather than whenever that class is first touched.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FeedServerTests).TypeHandle);
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            FrameworkTests.DefineOrderColumns();
            MarketTests.MapContextMenus();
            Controller = FeedServerTests.NewController();
            // as EltaDorApplication.InitialiseServices sets it at start
            EltaDorApplication.TradeAdaptor = EltaDorApplication.TradeAdaptor ?? new TradeAdaptor();
        }

        public OrderSlicingJobTests()
        {
            // Clears rows left by an earlier run that stopped before Dispose, so the later counts
            // of four orders and one Completed slice order start from zero.
            DeleteOwnRows();
            OrderBookTests.LogIn(_server, (IMainController)MainForm.GetTransparentProxy(), Controller, new ReportDataCache(), "DEALER1");
            using (DatabaseHelper db = new DatabaseHelper())
            {
                // the scrip master and dealer-client map rows the contract and client downloads would bring
                db.ExecuteNonQuery("DELETE FROM BSEScripMaster WHERE Token = 500325");
                // The delete just before this lets the insert run again on every test without
                // leaving two rows for token 500325.
                db.ExecuteNonQuery("INSERT INTO BSEScripMaster (Token, ShortName, Symbol, Series, CompanyName, Scrip, LotSize) VALUES (500325, 'RELIANCE', 'RELIANCE', 'A', 'RELIANCE INDUSTRIES LTD', '500325', 1)");
                db.ExecuteNonQuery("DELETE FROM DealerClientMap WHERE ClientID = 'J5C'");
                // The TAList gives J5C a BSE margin account, matching the BSE segment the test
                // chooses in the window.
                db.ExecuteNonQuery("INSERT INTO DealerClientMap (ClientID, ClientName, ClientType, TAList) VALUES ('J5C', 'J5 CLIENT', 'CLI', 'BSE#MARGIN,MAR')");
            }
        }

        /// <summary>
        /// Deletes only J5C's rows from the six tables, leaving other clients' data in place.
        /// </summary>
        static void DeleteOwnRows()
        {
            using (DatabaseHelper db = new DatabaseHelper())
                foreach (string table in new[] { "OrdersBook", "OrderHistory", "Trade", "NetPosition", "OrderSlicingDetails", "SliceOrder" })
                    db.ExecuteNonQuery("DELETE FROM " + table + " WHERE ClientCode = 'J5C'");
        }

        public void Dispose()
        {
            DeleteOwnRows();
            OrderBookTests.LogOff(_server);
        }

        /// <summary>An order of 100 sliced manually by 25 into four slices, which Submit All places as four orders of 25</summary>
        [Fact]
        public void OrderIsSlicedIntoSlicesThatArePlaced()
        {
            // mnuOrderSlicing's window (OrderFormInvoke raises OPEN_SLICING)
            Form form = OrderFormJobTests.Open(Commands.OPEN_SLICING, BuyOrSellType.Buy);
            // The finally block closes the slicing window even when an assertion fails.
            try
            {
                ((ComboBox)Find(form, "cboMarketSegment")).SelectedItem = ((ComboBox)Find(form, "cboMarketSegment")).Items.Cast<object>().Single(i => i.ToString() == "BSE");
                ((ComboBox)Find(form, "cboSliceType")).SelectedItem = "Manual";
                // Each Type call sets the text, leaves the box and raises its lost focus, so the
                // window recalculates before the next box is filled.
                Type(form, "txtSymbol", "RELIANCE");
                Type(form, "txtTotalQty", "100");
                Type(form, "txtPrice", "101.5");
                Type(form, "txtClient", "J5C");
                Type(form, "txtSliceQty", "25");
                // A total of 100 with slices of 25 gives 100 / 25 = 4 slices, and txtQtyOfSlice is
                // expected to show the full 100.
                Assert.Equal("4 100", ((TextBox)Find(form, "txtNumberOfSlice")).Text + " " + ((TextBox)Find(form, "txtQtyOfSlice")).Text);
                ((Button)Find(form, "btnAdd")).PerformClick();
                BulkOrderView slices = (BulkOrderView)Find(form, "_bulkOrderGridView");
                // The slices reach the grid through the message loop, so the wait pumps events
                // until four rows show or the timeout passes.
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return slices.RowCount == 4; }, FeedServerTests.Timeout), "slices");
                Assert.Equal(Enumerable.Repeat("RELIANCE BUY 25 101.50 J5C Inprocess", 4), slices.GetQuotePacketData().Cast<DataRow>()
                    .Select(r => r["KSymbol"] + " " + r["BuySellType"] + " " + r["Quantity"] + " " + r["Price"] + " " + r["ClientCode"] + " " + r["SliceStatus"]));

                // "Are you sure to submit all Orders?" answered Yes
                OrderToolJobTests.Answer(DialogResult.Yes, ((Button)Find(form, "btnSubmitAll")).PerformClick);
                // Queries again on every call, so each poll below sees orders saved since the last
                // one.
                Func<DataRow[]> orders = () => { using (OrdersBookDAL dal = new OrdersBookDAL()) return dal.GetOrdersDetails("OrdersBookQuery", null, "ClientCode = 'J5C'").Select(); };
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return orders().Length == 4; }, FeedServerTests.Timeout), "slices placed");
                // Formats the price with the invariant culture to two decimals, so 101.5 compares
                // as "101.50" on any locale.
                Assert.Equal(Enumerable.Repeat("RELIANCE B 25 101.50", 4), orders().Select(o => o["Scrip"] + " " + o["BS"] + " " + o["Quantity"] + " " + Convert.ToDouble(o["Price"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)));
                // the slicing thread marks the order Completed after placing its last slice
                Assert.True(SpinWait.SpinUntil(() => { using (DatabaseHelper db = new DatabaseHelper()) return db.ExecuteDataTable("SELECT * FROM SliceOrder WHERE ClientCode = 'J5C' AND SlicingStatus = 'Completed'").Rows.Count == 1; }, FeedServerTests.Timeout), "slicing completed");
                // mnuSlicingOrderReport's window (as UserCommands_ClickEvent makes it) lists the order, all of it placed, as Completed with its four slices
                EltaDor.UI.Forms.Orders.SlicingOrderReport report = new EltaDor.UI.Forms.Orders.SlicingOrderReport();
                report.Show();
                ((ComboBox)Find(report, "cboStatus")).SelectedItem = "Completed";
                // Reads the report's data-bound rows; the SliceCount of 4 must match the four
                // slices placed.
                Assert.Equal(new[] { "J5C RELIANCE 100 Completed 4" }, ((DataGridView)Find(report, "grdSliceOrders")).Rows.Cast<DataGridViewRow>()
                    .Select(r => (DataRowView)r.DataBoundItem).Select(r => r["ClientCode"] + " " + r["Symbol"] + " " + r["TotalSlicingQty"] + " " + r["SlicingStatus"] + " " + r["SliceCount"]));
                report.Close();
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>The user types in a box and leaves it</summary>
        static void Type(Control form, string name, string text)
        {
            Control box = (Control)Find(form, name);
            box.Text = text;
            // OnLostFocus is protected, so it is raised through reflection after the leave.
            MarketJobTests.Leave(box);
            // the total quantity box gives its value to the order when it loses the focus
            typeof(Control).GetMethod("OnLostFocus", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
            // Lets handlers queued by the leave and lost focus run before the next box is typed.
            Application.DoEvents();
        }

        /// <summary>
        /// Looks first for a field of that name on the form, private or public, and only if none
        /// exists searches the control tree by Name; gives null when neither matches.
        /// </summary>
        static object Find(Control form, string name)
        {
            var field = form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            return field != null ? field.GetValue(form) : form.Controls.Find(name, true).FirstOrDefault();
        }
    }
}
