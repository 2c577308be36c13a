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
using EltaDor.UI.Forms.EX;
using EltaDor.Utility;
using Xunit;
using static EltaDor.Utility.Enums;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.Tests
{
    /// <summary>
    /// Derivative exercise (job 14): an option exercise entered in the exercise entry form as the user does reaches the
    /// trading server stand-in, and what it confirms is read back from the OrdersBook table.
    /// </summary>
    public class ExerciseJobTests : IDisposable
    {
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);
        static readonly TradeController Controller;
        readonly Server _server = new Server(0, new[] { "DEALER1:pw ClientType=D TradingAccountExchangeList=FONSE#EQUITY|MARGIN,MAR ExchangeTermsList=FONSE^DAY~IOC" });

        static ExerciseJobTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FeedServerTests).TypeHandle);
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            FrameworkTests.DefineOrderColumns();
            Controller = new TradeController();
        }

        public ExerciseJobTests()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                foreach (string table in new[] { "OrdersBook", "OrderHistory", "ExerciseReport" })
                    db.ExecuteNonQuery("DELETE FROM " + table + " WHERE ClientCode LIKE 'J10%'");
                db.ExecuteNonQuery("DELETE FROM FONSEScripMaster WHERE Token = 36001");
                db.ExecuteNonQuery("INSERT INTO FONSEScripMaster (Token, ShortName, Symbol, Scrip, ScripCode, InstrumentName, ExpiryDate, StrikePrice, OptionType, LotSize, TickSize, Series, CompanyName, UMC)"
                    + " VALUES (36001, 'NIFTY', 'NIFTY', '36001', '36001', 'OPTIDX', '2026/12/25', 24000, 'CE', 50, 5, '', 'NIFTY', '36001')");
            }
            OrderBookTests.LogIn(_server, (IMainController)new OrderFormJobTests.MainWindow().GetTransparentProxy(), Controller, new ReportDataCache(), "DEALER1");
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM DealerClientMap WHERE ClientID LIKE 'J10%'");
                db.ExecuteNonQuery("INSERT INTO DealerClientMap (ClientID, ClientName, ClientType, TAList) VALUES ('J10C1', 'J10 CLIENT ONE', 'CLI', 'FONSE#MARGIN,MAR')");
            }
        }

        readonly string[] _retained = { PreferencesController.RetainLastClientID_ForNSEFO, PreferencesController.RetainUserRemarks_ForNSEFO };

        public void Dispose()
        {
            PreferencesController.RetainLastClientID_ForNSEFO = _retained[0];
            PreferencesController.RetainUserRemarks_ForNSEFO = _retained[1];
            OrderBookTests.LogOff(_server);
        }

        [Fact]
        public void Job14_ExerciseEntrySendsAnOptionExercise()
        {
            ExEntry form = new ExEntry(BuyOrSellType.BUY, Action.ADDORDER, null);
            try
            {
                form.Show();
                form.AddScrip("FONSE", "36001", "36001", "NIFTY", "NIFTY 25DEC2026 24000 CE");
                DataEntryView view = (DataEntryView)typeof(ExEntry).GetField("_exEntryView", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                view.SetValue(TradingObject.COLUMNDEFID_PROCLI, "CLI");
                view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_CLIENTCODE, "J10C1");
                view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_TOTALQTY, "50");
                view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT, "MARGIN");
                // a broken rule's message box is closed, so the missing row tells of it
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += delegate { foreach (Form box in Application.OpenForms.Cast<Form>().ToArray()) if (box.Modal) box.Close(); };
                    timer.Start();
                    ((Button)form.Controls.Find("btnSubmit", true)[0]).PerformClick();
                }
                DataTable rows = new DataTable();
                SpinWait.SpinUntil(() => { Application.DoEvents(); using (DatabaseHelper db = new DatabaseHelper()) rows = db.ExecuteDataTable("SELECT * FROM OrdersBook WHERE ClientCode = 'J10C1' AND Status = 'ACCEPTED'"); return rows.Rows.Count > 0; }, Timeout);
                Assert.True(rows.Rows.Count > 0, "no accepted exercise for J10C1");
                DataRow row = rows.Rows[0];
                Assert.Equal("FONSE 36001 B 50 EXERCISE", row["Exchange"] + " " + row["Scrip"] + " " + row["BuySellIndicator"] + " " + row["Quantity"] + " " + row["OrderType"]);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
