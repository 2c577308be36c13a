using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.Stubs.TradingServer;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.View;
using EltaDor.Utility;
using Xunit;
using static EltaDor.Utility.Enums;

namespace EltaDor.Tests
{
    /// <summary>
    /// Issue 36: the trading stand-in started as run.sh starts it, with stubs/run-data.txt, the program's own login as DEALER1
    /// and its Download Masters window: the scrips and clients they bring, an order of a downloaded client modified from the order
    /// book, a trade's product modified from the trade book. No row is written by the tests.
    /// </summary>
    public class RunDataJobTests : IDisposable
    {
        static readonly TradeController Controller;
        readonly Server _server = new Server(0, File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "stubs", "run-data.txt")));
        readonly OrderFormJobTests.MainWindow MainForm = new OrderFormJobTests.MainWindow();

        static RunDataJobTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FeedServerTests).TypeHandle);
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            FrameworkTests.DefineOrderColumns();
            MarketTests.MapContextMenus();
            Controller = new TradeController();
            // as EltaDorApplication.InitialiseServices sets it at start
            EltaDorApplication.TradeAdaptor = EltaDorApplication.TradeAdaptor ?? new TradeAdaptor();
        }

        public RunDataJobTests()
        {
            // the data's clients' rows of an earlier test (the stand-in numbers its orders and trades from the start again)
            ReportJobTests.Db("DELETE FROM OrdersBook WHERE ClientCode LIKE 'CL00%'", "DELETE FROM Trade WHERE ClientCode LIKE 'CL00%'", "DELETE FROM TradeModifyLog WHERE ClientCode LIKE 'CL00%'");
            OrderBookTests.LogIn(_server, (IMainController)MainForm.GetTransparentProxy(), Controller, new ReportDataCache(), "DEALER1", "secret");
            // mnuDownloadMasters' window, with every exchange of the login checked (the main window shows it as a dialog)
            DownloadMasters masters = new DownloadMasters();
            masters.Show();
            ((Button)masters.Controls.Find("btnDownload", true)[0]).PerformClick();
            Assert.True(ToolJobTests.Pump(() => MainForm.Calls.Contains("SetBroadcastMessage(Security Masters Updation completed successfully ...)")), "masters downloaded");
            masters.Close();
        }

        public void Dispose()
        {
            OrderBookTests.LogOff(_server);
        }

        /// <summary>The login lists the dealer's exchanges and brings its two clients with its products; Download Masters a few scrips of each exchange</summary>
        [Fact]
        public void LoginAndDownloadMastersBringTheDatasClientsAndScrips()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                Assert.Equal("BSE:500209,500325,532540 FONSE:35001,35002,35003 MCX:245101,245201 NSE:1594,2885,11536", string.Join(" ", EltaDorApplication.DealerInfo.ExchangeList.OrderBy(e => e)
                    .Select(e => e + ":" + db.ExecuteScalar("SELECT GROUP_CONCAT(Token ORDER BY Token) FROM " + e + "ScripMaster"))));
                string products = "NSE#MARGIN,MAR||NSE#DELIVERY,DEL||BSE#MARGIN,MAR||BSE#DELIVERY,DEL||FONSE#MARGIN,MAR||MCX#MARGIN,MAR";
                Assert.Equal(new[] { "CL001 ARJUN " + products, "CL002 MEERA " + products }, db.ExecuteDataTable("SELECT ClientID, ClientName, TAList FROM DealerClientMap WHERE ClientID LIKE 'CL00%' ORDER BY ClientID")
                    .Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            }
        }

        /// <summary>Issue 44, job 37: Map Client View, from its menu item, shows its columns and the login's two clients</summary>
        [Fact]
        public void MapClientViewShowsItsColumnsAndTheDownloadedClients()
        {
            DealerClientMapViewForm view = MainMenu.Open<DealerClientMapViewForm>("mnuDealerClientMapView");
            try
            {
                ReportJobTests.Column(view, "grdDealerMap", "ClientID", "CL002");
                string[][] cells = MarketTests.Cells(view, "grdDealerMap");
                Assert.Equal(new[] { "Client Code", "Client Name", "Category", "Type", "Product", "DP ID", "Settlor" }, cells[0]);
                Assert.Equal(new[] { "CL001 ARJUN", "CL002 MEERA" }, cells.Skip(1).Where(r => r[0].StartsWith("CL00")).Select(r => r[0] + " " + r[1]));
            }
            finally
            {
                view.Close();
            }
        }

        /// <summary>
        /// An order placed for a downloaded client in the order window's product is modified from the order book (the modification
        /// window takes the product from the client's downloaded ones) and the order book then holds the new price
        /// </summary>
        [Fact]
        public void OrderBookModifiesAnOrderOfADownloadedClient()
        {
            Assert.True(OrderBookTests.Submit(BuyOrSellType.BUY, "CL001", "10", "2450"));
            OrderBookTests.Row("OrdersBookQuery", "ClientCode = 'CL001' AND Status = 'ACCEPTED'");
            // mnuOrdersBook's window, the order chosen and Modify of its menu
            OrdersBookForm book = null;
            OrderToolJobTests.WithOrderKeys(() => (book = new OrdersBookForm()).Show());
            try
            {
                OrderToolJobTests.Select(book, OrderToolJobTests.Field<VirtualGridDataView>(book, "_orderView"), "ClientCode = 'CL001'");
                OrderToolJobTests.Field<ContextMenuStrip>(book, "cxtOrderDetails").Items["mnuModify"].PerformClick();
                Form modify = Application.OpenForms.OfType<MultipleOrderModification>().Single();
                OrderToolJobTests.Field<TextBox>(modify, "txtPrice").Text = "2455";
                Assert.Equal("", OrderFormJobTests.Answer(() => OrderToolJobTests.Field<Button>(modify, "btnSubmit").PerformClick()));
                Assert.Equal("10", OrderBookTests.Row("OrdersBookQuery", "ClientCode = 'CL001' AND Price = 2455")["Quantity"].ToString());
            }
            finally
            {
                book.Dispose();
            }
        }

        /// <summary>
        /// A trade chosen in the trade book and modified (Modify of its menu) to a new product in the order window the main window opens
        /// for it, as the server's reply tells: with the trade book still open, Modified &amp; Cancelled Trades lists it under its new product
        /// </summary>
        [Fact]
        public void TradeBookModifiesATradesProduct_ListedInModifiedAndCancelledTrades()
        {
            Assert.True(OrderBookTests.Submit(BuyOrSellType.BUY, "CL001", "5", "2450"));
            OrderBookTests.Row("OrdersBookQuery", "ClientCode = 'CL001' AND Status = 'ACCEPTED'");
            Assert.True(OrderBookTests.Submit(BuyOrSellType.SELL, "CL002", "5", "2450"));
            OrderBookTests.Row("TradeDetails", "ClientCode = 'CL001'");
            // mnuTrades' window, CL001's trade chosen and Modify of its menu
            TradesForm trades = new TradesForm();
            trades.Show();
            VirtualGridDataView view = OrderToolJobTests.Field<VirtualGridDataView>(trades, "_tradeView");
            Assert.True(ToolJobTests.Pump(() => Enumerable.Range(1, view.RowCount).Any(row =>
            {
                view.SetSelectedItem(row, new ArrayList { row });
                ArrayList selected = view.GetSelectedItem() as ArrayList;
                return selected != null && selected.Count == 1 && "CL001".Equals(((DataRow)selected[0])["ClientCode"]);
            })), "CL001's trade in the trade book");
            ContextMenuStrip menu = OrderToolJobTests.Field<ContextMenuStrip>(trades, "cxtTradeDetails");
            menu.Show(trades, new System.Drawing.Point(50, 100));
            Application.DoEvents();
            Assert.True(menu.Items["Modify"].Enabled, "Modify is not offered");
            menu.Items["Modify"].PerformClick();
            menu.Close();
            // the order window the main window opens for it, the new product chosen and submitted; the trade book stays open
            Form order = Application.OpenForms.OfType<OrderEntry>().Last();
            TradesForm modified = null;
            try
            {
                OrderFormJobTests.Enter(order, "cboProductType", "DELIVERY");
                OrderFormJobTests.Submit(order, "btnSubmit");
                Assert.True(MainForm.Called("SetBroadcastMessage(Trade 500001 modified from CL001 MARGIN to CL001 DELIVERY)"), "the server's reply");
                // mnuModifiedCancelledTrades' window, as the menu opens it, lists the trade
                modified = new TradesForm { ViewName = "Trades Modification" };
                modified.Show();
                VirtualGridDataView list = OrderToolJobTests.Field<VirtualGridDataView>(modified, "_tradeView");
                Func<string[]> listed = () => list.GetQuotePacketData().Cast<DataRow>().Where(r => r["ClientCode"].ToString().StartsWith("CL00"))
                    .Select(r => r["ClientCode"] + " " + r["BS"] + " " + r["Quantity"] + " " + r["ProductType"]).ToArray();
                string[] expected = { "CL001 B 5 DELIVERY" };
                ToolJobTests.Pump(() => listed().SequenceEqual(expected));
                Assert.Equal(expected, listed());
            }
            finally
            {
                order.Close();
                modified?.Close();
                trades.Close();
            }
        }
    }
}
