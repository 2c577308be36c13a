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
    /// stand-in and comes back, as its instruction message, in the OI book and the order pool the dealer has open.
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
            Controller = new TradeController();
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
        public void SubmittedInstructionShowsInTheOpenOIBookAndOrderPool()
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
                foreach (Form form in new Form[] { book, pool })
                {
                    VirtualGridDataView grid = Field<VirtualGridDataView>(form, "_FaOrderBookView");
                    SpinWait.SpinUntil(() => { Application.DoEvents(); return grid.RowCount > 0; }, Timeout);
                    Assert.Equal(new[] { "J7CLIENT BSE 500325 B 7 55 Unpicked" }, grid.GetQuotePacketData().Cast<DataRow>().Select(r => r["ClientCode"] + " " + r["Exchange"] + " " + r["Scrip"] + " " + r["BuySellIndicator"] + " " + r["Quantity"] + " " + r["Price"] + " " + r["OIStatus"]));
                }
            }
            finally
            {
                entry.Dispose();
                pool.Dispose();
                book.Dispose();
            }
        }

        static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }
}
