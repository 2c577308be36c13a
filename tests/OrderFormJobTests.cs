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
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.Tests
{
    /// <summary>
    /// The order forms other than the equity order window (jobs 5-9): shown, given their scrip as the
    /// security toolbar does and filled in as the user does, they submit to the trading server
    /// stand-in; what it confirms is read back from the OrdersBook table the order book shows. The
    /// main window is a recording stand-in. A closing order form keeps its client and remarks in
    /// PreferencesController: put back in Dispose.
    /// </summary>
    public class OrderFormJobTests : IDisposable
    {
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);
        static readonly TradeController Controller;
        readonly Server _server = new Server(0, new[] { "DEALER1:pw ClientType=D"
            + " TradingAccountExchangeList=BSE#EQUITY|MARGIN,MAR^FONSE#EQUITY|MARGIN,MAR^MCX#EQUITY|MARGIN,MAR"
            + " ExchangeTermsList=BSE^DAY~IOC^FONSE^DAY~IOC^MCX^DAY~IOC" });
        readonly MainWindow MainForm = new MainWindow();

        /// <summary>The recording main window, settling a client code typed in an order form as the real one does for a code in the client map</summary>
        internal class MainWindow : FeedServerTests.MainFormRecorder
        {
            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
            {
                var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
                if (call.MethodName != "OpenClientMapForm")
                    return base.Invoke(msg);
                using (MapClientDAL clients = new MapClientDAL())
                    return new System.Runtime.Remoting.Messaging.ReturnMessage(clients.IsClientIdPresent((string)call.InArgs[0]) ? call.InArgs[0] : "", null, 0, call.LogicalCallContext, call);
            }
        }

        static OrderFormJobTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FeedServerTests).TypeHandle);
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            FrameworkTests.DefineOrderColumns();
            Controller = new TradeController();
        }

        public OrderFormJobTests()
        {
            using (DatabaseHelper db = new DatabaseHelper())
                foreach (string table in new[] { "OrdersBook", "OrderHistory", "Trade", "NetPosition" })
                    db.ExecuteNonQuery("DELETE FROM " + table + " WHERE ClientCode LIKE 'J1%'");
            OrderBookTests.LogIn(_server, (IMainController)MainForm.GetTransparentProxy(), Controller, new ReportDataCache(), "DEALER1");
            // the client map the client download would bring (the download's start empties it)
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM DealerClientMap WHERE ClientID LIKE 'J1%'");
                db.ExecuteNonQuery("INSERT INTO DealerClientMap (ClientID, ClientName, ClientType, TAList) VALUES ('J1C1', 'J1 CLIENT ONE', 'CLI', 'BSE#MARGIN,MAR||FONSE#MARGIN,MAR||MCX#MARGIN,MAR')");
            }
        }

        readonly string[] _retained = { PreferencesController.RetainLastClientID_ForNSEFO, PreferencesController.RetainUserRemarks_ForNSEFO,
            PreferencesController.RetainLastClientID_ForMCX, PreferencesController.RetainUserRemarks_ForMCX };

        public void Dispose()
        {
            PreferencesController.RetainLastClientID_ForNSEFO = _retained[0];
            PreferencesController.RetainUserRemarks_ForNSEFO = _retained[1];
            PreferencesController.RetainLastClientID_ForMCX = _retained[2];
            PreferencesController.RetainUserRemarks_ForMCX = _retained[3];
            OrderBookTests.LogOff(_server);
        }

        [Fact]
        public void Job5_DerivativeOrderFormPlacesAFuturesOrder()
        {
            Scrip("FONSEScripMaster", "35001", "NIFTY", "FUTIDX", "2026/12/25", 0, "XX", 50);
            DerivativeOrderEntry form = new DerivativeOrderEntry(BuyOrSellType.BUY, OrderEntryType.DEROPTIONORDER, Action.ADDORDER, null);
            try
            {
                form.Show();
                form.AddScrip("FONSE", "35001", "35001", "NIFTY", "NIFTY 25DEC2026");
                Fill(form, "_orderEntryView", TradingObject.COLUMNDEFID_TRADE_CLIENTCODE, "J1C1",
                    TradingObject.COLUMNDEFID_TRADE_TOTALQTY, "100", TradingObject.COLUMNDEFID_TRADE_PRICE, "24000",
                    TradingObject.COLUMNDEFID_PROCLI, "CLI", TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT, "MARGIN", TradingObject.COLUMNDEFID_TYPE, "RL(Normal)");
                Submit(form, "_orderEntryView", "btnSubmitDerOrder");
                DataRow order = Order("J1C1", "ACCEPTED");
                Assert.Equal("FONSE 35001 B 100", order["Exchange"] + " " + order["Scrip"] + " " + order["BS"] + " " + order["Quantity"]);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void Job6_CommodityOrderFormPlacesAnMcxOrder()
        {
            Scrip("MCXScripMaster", "245001", "GOLDM", "FUTCOM", "2027/02/05", 0, "XX", 1);
            CommodityOrderEntryForm form = new CommodityOrderEntryForm(BuyOrSellType.SELL, Action.ADDORDER, null);
            try
            {
                form.Show();
                form.AddScrip("MCX", "245001", "245001", "GOLDM", "GOLDM 05FEB2027");
                Fill(form, "_orderEntryView", TradingObject.COLUMNDEFID_TRADE_CLIENTCODE, "J1C1",
                    TradingObject.COLUMNDEFID_TRADE_TOTALQTY, "2", TradingObject.COLUMNDEFID_TRADE_PRICE, "72000",
                    TradingObject.COLUMNDEFID_PROCLI, "CLI", TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT, "MARGIN", TradingObject.COLUMNDEFID_TYPE, "RL(Normal)");
                Submit(form, "_orderEntryView", "btnSubmitComOrder");
                DataRow order = Order("J1C1", "ACCEPTED");
                Assert.Equal("MCX 245001 S 2", order["Exchange"] + " " + order["Scrip"] + " " + order["BS"] + " " + order["Quantity"]);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void Job7_DerivativeFastOrderPlacesAnOptionOrder()
        {
            Scrip("FONSEScripMaster", "35002", "NIFTY", "OPTIDX", "2026/12/25", 24000, "CE", 50);
            DerivativeFastOrder form = new DerivativeFastOrder(BuyOrSellType.BUY, OrderEntryType.DEROPTIONQUANTITYORDER, Action.ADDORDER, null);
            try
            {
                form.Show();
                form.AddScrip("FONSE", "35002", "35002", "NIFTY", "NIFTY 25DEC2026 24000 CE");
                Fill(form, "_orderEntryView", TradingObject.COLUMNDEFID_TRADE_CLIENTCODE, "J1C1",
                    TradingObject.COLUMNDEFID_TRADE_TOTALQTY, "50", TradingObject.COLUMNDEFID_TRADE_PRICE, "120",
                    TradingObject.COLUMNDEFID_PROCLI, "CLI", TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT, "MARGIN", TradingObject.COLUMNDEFID_TYPE, "RL(Normal)");
                Submit(form, "_orderEntryView", "btnSubmitFastDerOrder");
                DataRow order = Order("J1C1", "ACCEPTED");
                Assert.Equal("FONSE 35002 B 50 120.00", order["Exchange"] + " " + order["Scrip"] + " " + order["BS"] + " " + order["Quantity"] + " " + Convert.ToDouble(order["Price"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void Job9_SpreadOrderFormPlacesItsBuyAndSellLegs()
        {
            Scrip("FONSEScripMaster", "35001", "NIFTY", "FUTIDX", "2026/12/25", 0, "XX", 50);
            Scrip("FONSEScripMaster", "35003", "NIFTY", "FUTIDX", "2027/01/28", 0, "XX", 50);
            SpreadOrderEntryForm form = new SpreadOrderEntryForm(Action.ADDORDER, null);
            try
            {
                form.Show();
                form.AddScrip("FONSE", "35001", "35001", "NIFTY", "NIFTY 25DEC2026");
                foreach (string view in new[] { "_orderEntryView", "_spreadSellView" })
                    Fill(form, view, TradingObject.COLUMNDEFID_TRADE_CLIENTCODE, "J1C1", TradingObject.COLUMNDEFID_TRADE_TOTALQTY, "50",
                        TradingObject.COLUMNDEFID_PROCLI, "CLI", TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT, "MARGIN");
                Fill(form, "_orderEntryView", TradingObject.COLUMNDEFID_TRADE_PRICE, "24000");
                ((ComboBox)Find(form, "cboSellExpiryDate")).SelectedItem = "28JAN2027";
                Fill(form, "_spreadSellView", TradingObject.COLUMNDEFID_TRADE_PRICE, "24100");
                Assert.Equal("", ((DataEntryView)Find(form, "_spreadSellView")).OrderTradingObject.RunRules());
                Answer(() => Submit(form, "_orderEntryView", "btnSubmit"));
                DataRow buy = Order("J1C1", "ACCEPTED", "BS = 'B'"), sell = Order("J1C1", "ACCEPTED", "BS = 'S'");
                Assert.Equal("35001 50 / 35003 50", buy["Scrip"] + " " + buy["Quantity"] + " / " + sell["Scrip"] + " " + sell["Quantity"]);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void Job8_MultiLegOrderFormPlacesBothLegs()
        {
            Scrip("FONSEScripMaster", "35001", "NIFTY", "FUTIDX", "2026/12/25", 0, "XX", 50);
            Scrip("FONSEScripMaster", "35003", "NIFTY", "FUTIDX", "2027/01/28", 0, "XX", 50);
            MultiLegOrderEntry form = new MultiLegOrderEntry("MENU");
            try
            {
                form.Show();
                Application.DoEvents();
                Type("cboExchangeL3", form, "FONSE");
                Type("cboLeg", form, "2Leg");
                foreach (string leg in new[] { "1", "2" })
                {
                    Type("cboExchangeL" + leg, form, "FONSE");
                    Type("cboInstrumentName" + leg, form, "FUTIDX");
                    Type("txtSymbol" + leg, form, "NIFTY");
                    Type("cboExpiryDate" + leg, form, leg == "1" ? "25DEC2026" : "28JAN2027");
                    Type("txtTotalQty" + leg, form, "50");
                    Type("txtPrice" + leg, form, leg == "1" ? "24000" : "24100");
                }
                Type("cboBuySell2", form, "SELL");
                Type("txtClientCode", form, "J1C1");
                // "Submit all orders?" answered Yes
                Answer(() => Click(form, "btnSubmit"));
                DataRow buy = Order("J1C1", "ACCEPTED", "BS = 'B'"), sell = Order("J1C1", "ACCEPTED", "BS = 'S'");
                Assert.Equal("35001 50 / 35003 50", buy["Scrip"] + " " + buy["Quantity"] + " / " + sell["Scrip"] + " " + sell["Quantity"]);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>Types the text into the box (or picks it in the list) and leaves the box</summary>
        static void Type(string name, Control form, string text)
        {
            Control control = (Control)Find(form, name);
            control.Text = text;
            typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        static void Scrip(string table, string token, string symbol, string instrument, string expiry, double strike, string optionType, int lot)
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM " + table + " WHERE Token = " + token);
                db.ExecuteNonQuery("INSERT INTO " + table + " (Token, ShortName, Symbol, Scrip, ScripCode, InstrumentName, ExpiryDate, StrikePrice, OptionType, LotSize, TickSize, Series, CompanyName, UMC) VALUES ("
                    + token + ", '" + symbol + "', '" + symbol + "', '" + token + "', '" + token + "', '" + instrument + "', '" + expiry + "', " + strike + ", '" + optionType + "', " + lot + ", 5, '', '" + symbol + "', '" + token + "')");
            }
        }

        static object Find(Control form, string name)
        {
            var field = form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            return field != null ? field.GetValue(form) : form.Controls.Find(name, true).FirstOrDefault();
        }

        /// <summary>The values typed into the form's boxes, as its view takes them from the boxes bound to these keys</summary>
        static void Fill(Control form, string view, params object[] keyValues)
        {
            DataEntryView entry = (DataEntryView)Find(form, view);
            for (int i = 0; i < keyValues.Length; i += 2)
                // the combo boxes' choices, which look up what follows from them
                if (new[] { TradingObject.COLUMNDEFID_PROCLI, TradingObject.COLUMNDEFID_TYPE }.Contains((int)keyValues[i]))
                    entry.SetValue((int)keyValues[i], keyValues[i + 1]);
                else
                    entry.SetKeyValues((int)keyValues[i], keyValues[i + 1]);
        }

        /// <summary>Presses the form's submit button once the rules its view runs pass (a broken rule would stop at a message box)</summary>
        static void Submit(Control form, string view, string button)
        {
            Assert.Equal("", ((DataEntryView)Find(form, view)).OrderTradingObject.RunRules());
            Click(form, button);
            // the two-press submit: the first press arms the button ("Ctrl"), the second sends
            if (((Button)Find(form, button)).Text == "Ctrl")
                Click(form, button);
        }

        /// <summary>Does the action, answering the message box it asks with its OK / Yes button</summary>
        static void Answer(System.Action action)
        {
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Modal).ToArray())
                    {
                        box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "OK" || b.Text.Replace("&", "") == "Yes").PerformClick();
                    }
                };
                timer.Start();
                action();
            }
        }

        static void Click(Control form, string name)
        {
            ((Button)Find(form, name)).PerformClick();
            Application.DoEvents();
        }

        /// <summary>The client's order row in the order book once it has the status</summary>
        static DataRow Order(string client, string status, string and = "1 = 1")
        {
            DataTable rows = null;
            string filter = "ClientCode = '" + client + "' AND Status = '" + status + "' AND " + and;
            SpinWait.SpinUntil(() => { Application.DoEvents(); using (OrdersBookDAL dal = new OrdersBookDAL()) rows = dal.GetOrdersDetails("OrdersBookQuery", null, filter) ?? new DataTable(); return rows.Rows.Count > 0; }, Timeout);
            Assert.True(rows.Rows.Count > 0, "no order where " + filter);
            return rows.Rows[0];
        }
    }
}
