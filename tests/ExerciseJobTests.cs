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
    /// Derivative exercise: option exercises entered in the exercise windows as the user does reach the
    /// trading server stand-in, and what it confirms is listed in the exercise book. The dealer has the exercise right
    /// (EXERCISEORDER) the menu items ask for.
    /// </summary>
    public class ExerciseJobTests : IDisposable
    {
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);
        static readonly TradeController Controller;
        readonly MainWindow MainForm = new MainWindow();

        /// <summary>The main window stand-in of the order forms, answering Yes to the order alert it asks, as the dealer does</summary>
        internal class MainWindow : OrderFormJobTests.MainWindow
        {
            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
            {
                var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
                if (call.MethodName != "OrderAlertMsgPrferences")
                    return base.Invoke(msg);
                return new System.Runtime.Remoting.Messaging.ReturnMessage(DialogResult.Yes, null, 0, call.LogicalCallContext, call);
            }
        }
        readonly Server _server = new Server(0, new[] { "DEALER1:pw ClientType=D TradingAccountExchangeList=NSE#EQUITY|MARGIN,MAR^FONSE#EQUITY|MARGIN,MAR^MCX#EQUITY|MARGIN,MAR ExchangeTermsList=NSE^DAY~IOC^FONSE^DAY~IOC^MCX^DAY~IOC AccRefCodeList=EXERCISEORDER" });

        static ExerciseJobTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FeedServerTests).TypeHandle);
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            FrameworkTests.DefineOrderColumns();
            MarketTests.MapContextMenus();
            Controller = FeedServerTests.NewController();
            // as EltaDorApplication.InitialiseServices sets it at start
            EltaDorApplication.TradeAdaptor = EltaDorApplication.TradeAdaptor ?? new TradeAdaptor();
        }

        public ExerciseJobTests()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                foreach (string table in new[] { "OrdersBook", "OrderHistory", "ExerciseReport", "NetPosition", "ClientMargin" })
                    db.ExecuteNonQuery("DELETE FROM " + table + " WHERE ClientCode LIKE 'J10%'");
                db.ExecuteNonQuery("DELETE FROM FONSEScripMaster WHERE Token = 36001");
                db.ExecuteNonQuery("INSERT INTO FONSEScripMaster (Token, ShortName, Symbol, Scrip, ScripCode, InstrumentName, ExpiryDate, StrikePrice, OptionType, LotSize, TickSize, Series, CompanyName, UMC)"
                    + " VALUES (36001, 'NIFTY', 'NIFTY', '36001', '36001', 'OPTIDX', '2026/12/25', 24000, 'CE', 50, 5, '', 'NIFTY', '36001')");
            }
            OrderBookTests.LogIn(_server, (IMainController)MainForm.GetTransparentProxy(), Controller, new ReportDataCache(), "DEALER1");
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM DealerClientMap WHERE ClientID LIKE 'J10%'");
                db.ExecuteNonQuery("INSERT INTO DealerClientMap (ClientID, ClientName, ClientType, TAList) VALUES ('J10C1', 'J10 CLIENT ONE', 'CLI', 'NSE#MARGIN,MAR||FONSE#MARGIN,MAR||MCX#MARGIN,MAR')");
            }
        }

        readonly string[] _retained = { PreferencesController.RetainLastClientID_ForNSEFO, PreferencesController.RetainUserRemarks_ForNSEFO };

        public void Dispose()
        {
            PreferencesController.RetainLastClientID_ForNSEFO = _retained[0];
            PreferencesController.RetainUserRemarks_ForNSEFO = _retained[1];
            OrderBookTests.LogOff(_server);
        }

        /// <summary>
        /// An exercise from the exercise entry and one from the offline exercise entry, each opened from the command its
        /// menu item raises, are listed in the exercise book opened from its menu item
        /// </summary>
        [Fact]
        public void ExerciseAndOfflineExerciseAreListedInTheExerciseBook()
        {
            ExBook book = MainMenu.Open<ExBook>("mnuEXBook");
            ExEntry entry = null;
            ExOfflineEntry offline = null;
            // a broken rule's message box is closed, so the missing row tells of it
            System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer { Interval = 100 };
            boxes.Tick += delegate { foreach (Form box in Application.OpenForms.Cast<Form>().ToArray()) if (box.Modal) box.Close(); };
            boxes.Start();
            try
            {
                // mnuExEntry (OrderFormInvoke raises Cmd_EXENTRY_NEW)
                entry = (ExEntry)OrderFormJobTests.Open(Commands.Cmd_EXENTRY_NEW, BuyOrSellType.Buy);
                Assert.True(Field<ComboBox>(entry, "cboExchange").FindStringExact("FONSE") >= 0, "the exchange box offers FONSE");
                entry.AddScrip("FONSE", "36001", "36001", "NIFTY", "NIFTY 25DEC2026 24000 CE");
                Fill(Field<DataEntryView>(entry, "_exEntryView"), "50");
                Field<Button>(entry, "btnSubmit").PerformClick();

                // mnuEXOfflineEntry (OrderFormInvoke raises Cmd_NEWORDER_OFFLINE_NEW_EX)
                offline = (ExOfflineEntry)OrderFormJobTests.Open(Commands.Cmd_NEWORDER_OFFLINE_NEW_EX, BuyOrSellType.Buy);
                offline.AddScrip("FONSE", "36001", "36001", "NIFTY", "NIFTY 25DEC2026 24000 CE");
                Fill(Field<DataEntryView>(offline, "_exerciseEntryView"), "100");
                Field<Button>(offline, "btnAdd").PerformClick();
                Field<ContextMenuStrip>(offline, "cxtExercise").Items["mnuSubmitAll"].PerformClick();

                VirtualGridDataView listed = Field<VirtualGridDataView>(book, "_exBookView");
                string[] rows = null;
                SpinWait.SpinUntil(() =>
                {
                    Application.DoEvents();
                    rows = listed.GetQuotePacketData().Cast<DataRow>().Where(r => r["ClientCode"].Equals("J10C1")).Select(r => r["Exchange"] + " " + r["Scrip"] + " " + r["Quantity"] + " " + r["ExerciseType"]).OrderBy(r => r).ToArray();
                    return rows.Length == 2;
                }, Timeout);
                Assert.Equal(new[] { "FONSE 36001 100 Exercise", "FONSE 36001 50 Exercise" }, rows);
            }
            finally
            {
                boxes.Dispose();
                offline?.Close();
                entry?.Close();
                book.Close();
            }
        }

        /// <summary>
        /// A pledge and a release of a demat holding, each in the window OpenOrderFormInstance's PLEDGEORDER or
        /// RELEASEORDER branch creates for it, captioned for its side, sent to the trading server and acknowledged. Nothing raises
        /// those commands, so the holding is handed over as the code builds a DP pledge (delivery in) or return.
        /// </summary>
        [Fact]
        public void PledgeAndReleaseOfAHoldingAreSubmitted()
        {
            using (DatabaseHelper db = new DatabaseHelper())
                // the client's segment accounts, from the margin download
                db.ExecuteNonQuery("INSERT INTO ClientMargin (ClientCode, SegmentAccount) VALUES ('J10C1', 'CM')");
            DataTable holdings = new DataTable();
            foreach (string column in new[] { "ClientCode", "AvailableQty", "DPF", "DPH", "BSECode", "NSECode", "ISINCODE", "DPID", "SEGMENTACCOUNT", "TRADINGACCOUNT" })
                holdings.Columns.Add(column);
            DataRow holding = holdings.Rows.Add("J10C1", "40", "40", "40", "500325", "RELIANCE", "INE002A01018", "IN300001", "EQ", "MARGIN");
            foreach (bool pledge in new[] { true, false })
            {
                TradingObject held = new TradingObject(pledge ? CommandContextSender.DELIVERYINNORMAL : CommandContextSender.RETURNNORMAL, Action.SQUAREOFF, BuyOrSellType.Buy, TradeOrderType.NONE, holding);
                held.SetValue(TradingObject.COLUMNDEFID_PROCLI, "CLI");
                held.SetValue(TradingObject.COLUMNDEFID_TRADE_CLIENTCODE, "J10C1");
                EltaDor.UI.Forms.Orders.PledgeRelease form = new EltaDor.UI.Forms.Orders.PledgeRelease(BuyOrSellType.Buy, pledge ? OrderEntryType.PLEDGE : OrderEntryType.ReleaseOrderEntry, Action.ADDORDER, new[] { held });
                try
                {
                    form.Show();
                    Assert.StartsWith(pledge ? "Pledge Request " : "Release Request ", form.Text);
                    Assert.Equal("EQ", Field<TextBox>(form, "txtFromSegmentAccount").Text);
                    Field<TextBox>(form, "txtQuantity").Text = "10";
                    if (pledge)
                        Field<ComboBox>(form, "cboSegmentAccount").SelectedItem = "CM";
                    Field<Button>(form, "btnSubmit").PerformClick();
                }
                finally
                {
                    form.Close();
                }
            }
            Assert.True(SpinWait.SpinUntil(() => MainForm.Calls.Count(c => c.StartsWith("SetBroadcastMessage(O|DP Pledge/Release with DB response 8")) == 2, Timeout), "pledge and release acknowledged");
        }

        /// <summary>The client, quantity and account the user types in an exercise window</summary>
        static void Fill(DataEntryView view, string quantity)
        {
            view.SetValue(TradingObject.COLUMNDEFID_PROCLI, "CLI");
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_CLIENTCODE, "J10C1");
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_TOTALQTY, quantity);
            view.SetKeyValues(TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT, "MARGIN");
        }

        static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(target);
        }
    }
}
