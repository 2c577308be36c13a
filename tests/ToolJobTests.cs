using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.DataFeed;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Utility;
using EltaDor.Stubs.TradingServer;
using EltaDor.TradeAPI.Entity;
using EltaDor.TradeAPI.Manager;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// The tool jobs (online backup, alerts and scanners, spread and expression builders, connection status,
    /// live chat, web links, window handling, check for update) through their forms and MainFormController
    /// as far as they run without MainForm, against MariaDB and the stand-ins
    /// </summary>
    public class ToolJobTests
    {
        static ToolJobTests()
        {
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            ConfigurationService.SetConfigurationProperties();
        }

        static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>A mouse click on a control: a check box turns over and its Click handlers run</summary>
        internal static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Runs a user's action and closes the first modal window it shows; returns that window's caption and texts, or null</summary>
        internal static string AnswerModal(System.Action action)
        {
            string shown = null;
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                        if (!before.Contains(form) && form.Modal && shown == null)
                        {
                            shown = form.Text + "|" + string.Join("|", form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                                .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form)));
                            form.Close();
                        }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        /// <summary>
        /// The Online Backup window writes the day's trades and orders of the dealer's exchange to the files it names,
        /// and the backup on logout (MainFormController.logout's AutoOnlineBackuponlogout) writes them again and finishes by itself
        /// </summary>
        [Fact]
        public void OnlineBackup_WritesTheDaysTradesAndOrders_AndTheLogoutBackupFinishes()
        {
            using (Server trading = new Server(0, new[] { "J32BKP:pw ClientType=D TradingAccountExchangeList=BSE#EQUITY|MARGIN,MAR ExchangeTermsList=BSE^DAY~IOC" }))
                try
                {
                    // the report cache registers with the program's trade controller when it is made
                    TradeController controller = FeedServerTests.NewController();
                    FeedServerTests.Use(controller);
                    OrderBookTests.LogIn(trading, (IMainController)new FeedServerTests.MainFormRecorder().GetTransparentProxy(), controller, new ReportDataCache(), "J32BKP");
                    Assert.True(OrderBookTests.Submit(BuyOrSellType.BUY, "C1", "10", "101.5") && OrderBookTests.Submit(BuyOrSellType.SELL, "C2", "10", "101.5"));
                    // the sell goes out on its own thread: the backup is asked for once the trade is in the book, as a user asks for it
                    OrderBookTests.Row("TradeDetails", "ClientCode = 'C1'");
                    string folder = Path.GetFullPath(ConfigurationManagerValue("OnlineBackUpTrade"));
                    OnlineBackupForm form = new OnlineBackupForm();
                    form.Show();
                    Assert.Equal("BSE", Field<ComboBox>(form, "cboMarketSegment").Text);
                    Click(Field<CheckBox>(form, "chkTrade"));
                    Click(Field<CheckBox>(form, "chkOrder"));
                    string trades = Path.Combine(folder, Field<TextBox>(form, "txtTrade").Text + ".txt"), orders = Path.Combine(folder, Field<TextBox>(form, "txtOrder").Text + ".txt");
                    // "The Online Backup may take significant amount of time. Are you sure ...?" Yes
                    MarketTests.Answer(DialogResult.Yes);
                    Field<Button>(form, "btnGenerateFile").PerformClick();
                    Assert.True(Pump(() => Holds(trades, "500001") && Holds(orders, "100001") && Holds(orders, "100002")), "the day's trades and orders");
                    form.Close();

                    string logoutTrades = Path.Combine(folder, DateTime.Today.ToString("MMdd") + "BSETRDBKP.txt");
                    File.Delete(logoutTrades);
                    bool unblocked = false;
                    AutoOnlineBackuponlogout logout = new AutoOnlineBackuponlogout();
                    // were the backup never to finish, its dialog would wait for ever: let it go after a while
                    using (new System.Threading.Timer(_ => ConfigurationService.IsOnlineBackUpCompleted = unblocked = true, null, Timeout, TimeSpan.FromMilliseconds(100)))
                    using (Timer activate = new Timer { Interval = 100 })
                    {
                        // the backup starts when the dialog is activated, which Xvfb without a window manager never does
                        activate.Tick += delegate { activate.Stop(); typeof(Form).GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(logout, new object[] { EventArgs.Empty }); };
                        activate.Start();
                        logout.ShowDialog();
                    }
                    Assert.False(unblocked, "the logout backup finished by itself");
                    Assert.True(Holds(logoutTrades, "500001"), logoutTrades);
                }
                finally
                {
                    ConfigurationService.IsNoDownload = false;
                    ConfigurationService.IsOnlineBackUpCompleted = false;
                    ConfigurationService.OnlineBackUpSettings();
                }
        }

        /// <summary>The Online Backup window's backup of a day without trades (an empty report) ends the download as any report download ends</summary>
        [Fact]
        public void OnlineBackup_OfADayWithoutTrades_CompletesTheDownload()
        {
            using (Server trading = new Server(0, new[] { "J32BKE:pw ClientType=D TradingAccountExchangeList=BSE#EQUITY|MARGIN,MAR ExchangeTermsList=BSE^DAY~IOC" }))
                try
                {
                    FeedServerTests.MainFormRecorder mainForm = new FeedServerTests.MainFormRecorder();
                    TradeController controller = FeedServerTests.NewController();
                    FeedServerTests.Use(controller);
                    OrderBookTests.LogIn(trading, (IMainController)mainForm.GetTransparentProxy(), controller, new ReportDataCache(), "J32BKE");
                    OnlineBackupForm form = new OnlineBackupForm();
                    form.Show();
                    Click(Field<CheckBox>(form, "chkTrade"));
                    MarketTests.Answer(DialogResult.Yes);
                    Field<Button>(form, "btnGenerateFile").PerformClick();
                    Assert.True(Pump(() => mainForm.Calls.Contains("SetBroadcastMessage(Report DownLoad Completed ...)")), "download completed");
                    form.Close();
                }
                finally
                {
                    ConfigurationService.IsNoDownload = false;
                    ConfigurationService.IsOnlineBackUpCompleted = false;
                    ConfigurationService.OnlineBackUpSettings();
                }
        }

        static bool Holds(string file, string text)
        {
            // read as a viewer reads a file the program may be writing: sharing writes, since a plain read
            // (File.ReadAllText shares only reading) fails the program's write of the backup file it overlaps
            if (!File.Exists(file))
                return false;
            using (StreamReader reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
                return reader.ReadToEnd().Contains(text);
        }

        /// <summary>
        /// A security alert made in the window the market watch's Security Alert item opens fires on the scrip's
        /// next quote; the Alert Log and the Security Alert Log list it, and the next login arms it again
        /// </summary>
        [Fact]
        public void SecurityAlert_FiresOnAQuote_IsListedInTheAlertLogs_AndIsArmedAgainAtTheNextLogin()
        {
            NseScrip(990321, "J32ALERT");
            using (FeedServerTests feed = new FeedServerTests())
            using (Server trading = new Server(0, new[] { "J32DEALER:pw" }))
            using (Server nextSession = new Server(0, new[] { "J32DEALER:pw" }))
            {
                MarketTests.MapContextMenus();
                IMainController mainForm = (IMainController)feed.MainForm.GetTransparentProxy();
                OrderBookTests.LogIn(trading, mainForm, FeedServerTests.NewController(), new ReportDataCache(), "J32DEALER");
                // the default alerts turned on in the preferences after the login, which armed none of them
                PreferencesController.IsDefaultSecurityAlert = true;
                // the feed connects after the login, as the program connects it
                feed.LogIn("secret");
                MarketWatchForm watch = new MarketWatchForm();
                watch.AddScrips(new[] { new[] { "NSE", "J32ALERTEQ", "990321", "J32ALERT", "J32 ALERT LTD" } });
                QuotePacket packet = watch.ViewInstance.GetQuotePacketData().Cast<QuotePacket>().Single();
                // shown, so that closing it ends its subscription
                watch.Show();
                try
                {
                    SecurityAlert form = new SecurityAlert("Security Alert", packet);
                    form.Show();
                    Condition(form, "J32UP", "0");
                    Assert.Contains("J32UP_J32ALERTEQ: File Successfully Saved", AnswerModal(Field<Button>(form, "btnSaveCondition").PerformClick));
                    Assert.True(SpinWait.SpinUntil(() => EltaDorApplication.ReportDataCache.GetFilteredDataTable("ALERTLOG", "AlertName = 'J32UP'")?.Rows.Count > 0, Timeout), "fired");
                    PreferencesController.IsDefaultSecurityAlert = false;
                    // a stored alert of fewer parts fails on the next quotes; the scrip's alerts are not left locked, where another
                    // feed thread's quote would wait for them forever
                    ConcurrentDictionary<string, string> alerts = AlertServices.AlertCache["NSE!J32ALERTEQ"];
                    alerts["J32SHORT_J32ALERTEQ"] = "J32SHORT~IsActive";
                    for (long traded = FeedServerTests.Traded(packet), i = 0; i < 2; i++, traded = FeedServerTests.Traded(packet))
                        Assert.True(SpinWait.SpinUntil(() => FeedServerTests.Traded(packet) > traded, Timeout), "quoted");
                    Assert.True(Monitor.TryEnter(alerts, 2000), "alerts left locked");
                    Monitor.Exit(alerts);

                    // the Alert Log item's window, and the Security Alert Log item's (FormCommands_ClikEvent passes the alert type);
                    // their menu shows the order and market picture keys, which the main window loads from the menu XML
                    ConfigurationService.htShortcutKeys["mnuPlaceBuyOrders"] = Shortcut.F1;
                    ConfigurationService.htShortcutKeys["mnuPlaceSellOrders"] = Shortcut.F2;
                    ConfigurationService.htShortcutKeys["mnuMarketPicture"] = Shortcut.F5;
                    foreach (AlertLog log in new[] { new AlertLog(), new AlertLog("", "", "", "", "", "", "", "Security Alert") })
                    {
                        log.Show();
                        // under the columns of the alert log
                        Assert.Equal("Security Alert NSE", MarketTests.Row(log, "grdAlertLog", "AlertName", "J32UP", "AlertType", "Exchange"));
                        log.Close();
                    }

                    // a new session starts without the alert until the login arms it (the logout disconnected the feed)
                    EltaDorApplication.DataFeed.disconnect();
                    ConcurrentDictionary<string, string> armed;
                    AlertServices.AlertCache.TryRemove("NSE!J32ALERTEQ", out armed);
                    OrderBookTests.LogIn(nextSession, mainForm, FeedServerTests.NewController(), new ReportDataCache(), "J32DEALER");
                    Assert.True(SpinWait.SpinUntil(() => AlertServices.AlertCache.TryGetValue("NSE!J32ALERTEQ", out armed) && armed.ContainsKey("J32UP_J32ALERTEQ"), Timeout), "armed again");
                }
                finally
                {
                    ConfigurationService.IsNoDownload = false;
                    PreferencesController.IsDefaultSecurityAlert = false;
                    watch.Tag = "FORCECLOSE";
                    watch.Close();
                    ConcurrentDictionary<string, string> removed;
                    AlertServices.AlertCache.TryRemove("NSE!J32ALERTEQ", out removed);
                    using (DatabaseHelper db = new DatabaseHelper())
                    {
                        db.ExecuteNonQuery("DELETE FROM SecurityAlertColor WHERE MapKey = 'NSE!J32ALERTEQ'");
                        db.ExecuteNonQuery("DELETE FROM AlertLog WHERE AlertName = 'J32UP'");
                    }
                }
            }
        }

        /// <summary>
        /// In the security alert window, an AND row edited and replaced stays a plain AND in the saved alert's formula
        /// </summary>
        [Fact]
        public void SecurityAlert_WithItsAndRowReplaced_SavesTheFormulaAsBuilt()
        {
            QuotePacket packet = new QuotePacket(40, "990325", "J32REP", "J32REP LTD", "NSE", "J32REPEQ", "NSE!J32REPEQ", "", "");
            SecurityAlert form = new SecurityAlert("Security Alert", packet);
            try
            {
                form.Show();
                Condition(form, "J32R", "0");
                Field<Button>(form, "btnAnd").PerformClick();
                Field<Control>(form, "txtUseValue").Text = "1";
                Field<Button>(form, "btnadd").PerformClick();
                Field<ListBox>(form, "lstCondition").SelectedIndex = 1;
                Field<Button>(form, "btnEdit").PerformClick();
                Field<Button>(form, "btnReplace").PerformClick();
                Assert.Contains("J32R_J32REPEQ: File Successfully Saved", AnswerModal(Field<Button>(form, "btnSaveCondition").PerformClick));
                Assert.Equal("$[{LTP} > 0:1:0] |&|[{LTP} > 1:1:0] |$", AlertServices.AlertCache["NSE!J32REPEQ"]["J32R_J32REPEQ"].Split('~')[2]);
            }
            finally
            {
                form.Close();
                ConcurrentDictionary<string, string> removed;
                AlertServices.AlertCache.TryRemove("NSE!J32REPEQ", out removed);
                using (DatabaseHelper db = new DatabaseHelper())
                    db.ExecuteNonQuery("DELETE FROM SecurityAlertColor WHERE MapKey = 'NSE!J32REPEQ'");
            }
        }

        /// <summary>An alert deleted in the security alert window is no longer listed there</summary>
        [Fact]
        public void SecurityAlert_DeletedInItsWindow_IsNoLongerListedThere()
        {
            QuotePacket packet = new QuotePacket(40, "990326", "J32DEL", "J32DEL LTD", "NSE", "J32DELEQ", "NSE!J32DELEQ", "", "");
            // the security's stored alerts, as the login loads them (AlertServices.FillAlertServices)
            using (DatabaseHelper db = new DatabaseHelper())
                foreach (string name in new[] { "J32A", "J32B" })
                    db.ExecuteNonQuery("INSERT INTO SecurityAlertColor (MapKey, ConditionName, KeyCondition) VALUES ('NSE!J32DELEQ', '" + name + "', '"
                        + name + "~[Last Traded Price > 0]\t|~$[{LTP} > 0:1:0] |$~Disable Beep sound~~#ffff0000~IsActive')");
            AlertServices.FillAlertServices();
            SecurityAlert form = new SecurityAlert("Security Alert", packet);
            try
            {
                form.Show();
                ComboBox names = Field<ComboBox>(form, "cboACName");
                names.SelectedItem = "J32A";
                Assert.Equal("J32A", names.Text);
                Field<Button>(form, "btnDelalert").PerformClick();
                Assert.Equal(new[] { "J32B" }, names.Items.Cast<string>());
            }
            finally
            {
                form.Close();
                ConcurrentDictionary<string, string> removed;
                AlertServices.AlertCache.TryRemove("NSE!J32DELEQ", out removed);
                using (DatabaseHelper db = new DatabaseHelper())
                    db.ExecuteNonQuery("DELETE FROM SecurityAlertColor WHERE MapKey = 'NSE!J32DELEQ'");
            }
        }

        /// <summary>
        /// A scanner made in the Make/Edit Scanner window, started in the Start Scanning window on the portfolio a market
        /// watch was saved as, fires on a quote of the portfolio's scrip
        /// </summary>
        [Fact]
        public void PortfolioScan_OfAScannerFromTheScannerWindow_FiresOnAQuoteOfThePortfoliosScrip()
        {
            NseScrip(990322, "J32SCANA");
            using (FeedServerTests feed = new FeedServerTests())
            using (Server trading = new Server(0, new[] { "J32DEALER:pw" }))
            {
                MarketTests.MapContextMenus();
                OrderBookTests.LogIn(trading, (IMainController)feed.MainForm.GetTransparentProxy(), FeedServerTests.NewController(), new ReportDataCache(), "J32DEALER");
                feed.LogIn("secret");
                SecurityAlert maker = new SecurityAlert("Make/Edit Scanner");
                maker.Show();
                Condition(maker, "J32SCAN", "0");
                MarketWatchForm watch = new MarketWatchForm();
                PortfolioScanner scanner = new PortfolioScanner();
                try
                {
                    Assert.Contains("J32SCAN: File Successfully Saved", AnswerModal(Field<Button>(maker, "btnSaveCondition").PerformClick));
                    // the watch's "Save Portfolio/ MarketWatch"
                    watch.AddScrips(new[] { new[] { "NSE", "J32SCANAEQ", "990322", "J32SCANA", "J32SCANA LTD" } });
                    watch.Show();
                    MarketTests.Answer("J32 Scan");
                    CommonServiceUtility.SavePortFolio(watch.ViewInstance, watch);

                    scanner.Show();
                    Field<ComboBox>(scanner, "cboConditionName").SelectedItem = "J32SCAN";
                    Field<ComboBox>(scanner, "cboPortfolioName").SelectedItem = "J32 Scan - Portfolio";
                    Field<Button>(scanner, "btnApplyScanner").PerformClick();
                    Assert.True(feed.MainForm.Called("SetBroadcastMessage(Security Alert: Portfolio Scanner- J32SCAN triggered for NSE-J32SCANAEQ (J32SCAN))"), "the scan fired");
                }
                finally
                {
                    ConfigurationService.IsNoDownload = false;
                    scanner.Close();
                    watch.Tag = "FORCECLOSE";
                    watch.Close();
                    string scan;
                    AlertServices.PortfolioScanningCache.TryRemove("J32SCAN", out scan);
                    ConcurrentDictionary<string, string> removed;
                    AlertServices.AlertCache.TryRemove("NSE!J32SCANAEQ", out removed);
                    using (PortfolioDAL portfolios = new PortfolioDAL())
                        portfolios.RemovePortFolio(portfolios.GetPortFoiloID("J32 Scan"));
                    using (DatabaseHelper db = new DatabaseHelper())
                        foreach (string table in new[] { "SecurityAlertColor", "PortfolioScanner" })
                            db.ExecuteNonQuery("DELETE FROM " + table + " WHERE ConditionName LIKE 'J32SCAN%'");
                }
            }
        }

        /// <summary>
        /// A scan started on a portfolio whose name begins like a user set's ("NSE - ...") takes the portfolio's
        /// scrips itself (MainFormController.StartPortfolioScanning), so it fires with no market watch open
        /// </summary>
        [Fact]
        public void PortfolioScan_OfAPortfolioNamedLikeAUserSet_FiresWithNoWatchOpen()
        {
            NseScrip(990323, "J32SCANB");
            using (FeedServerTests feed = new FeedServerTests())
            using (Server trading = new Server(0, new[] { "J32DEALER:pw" }))
            {
                MarketTests.MapContextMenus();
                ScanningMainWindow mainForm = new ScanningMainWindow();
                OrderBookTests.LogIn(trading, (IMainController)mainForm.GetTransparentProxy(), FeedServerTests.NewController(), new ReportDataCache(), "J32DEALER");
                feed.LogIn("secret");
                SecurityAlert maker = new SecurityAlert("Make/Edit Scanner");
                maker.Show();
                Condition(maker, "J32SCANB", "0");
                MarketWatchForm watch = new MarketWatchForm();
                PortfolioScanner scanner = new PortfolioScanner();
                try
                {
                    Assert.Contains("J32SCANB: File Successfully Saved", AnswerModal(Field<Button>(maker, "btnSaveCondition").PerformClick));
                    watch.AddScrips(new[] { new[] { "NSE", "J32SCANBEQ", "990323", "J32SCANB", "J32SCANB LTD" } });
                    watch.Show();
                    MarketTests.Answer("NSE - J32 Scan");
                    CommonServiceUtility.SavePortFolio(watch.ViewInstance, watch);
                    // closed, so that its subscription ends
                    watch.Tag = "FORCECLOSE";
                    watch.Close();

                    scanner.Show();
                    Field<ComboBox>(scanner, "cboConditionName").SelectedItem = "J32SCANB";
                    Field<ComboBox>(scanner, "cboPortfolioName").SelectedItem = "NSE - J32 Scan - Portfolio";
                    Field<Button>(scanner, "btnApplyScanner").PerformClick();
                    Assert.True(mainForm.Called("SetBroadcastMessage(Security Alert: Portfolio Scanner- J32SCANB triggered for NSE-J32SCANBEQ (J32SCANB))"), "the scan fired");
                }
                finally
                {
                    ConfigurationService.IsNoDownload = false;
                    scanner.Close();
                    watch.Tag = "FORCECLOSE";
                    watch.Close();
                    EltaDorApplication.MainFormController.StopPortfolioScanning("J32SCANBNSE - J32 Scan - Portfolio");
                    string scan;
                    AlertServices.PortfolioScanningCache.TryRemove("J32SCANB", out scan);
                    ConcurrentDictionary<string, string> removed;
                    AlertServices.AlertCache.TryRemove("NSE!J32SCANBEQ", out removed);
                    using (PortfolioDAL portfolios = new PortfolioDAL())
                        portfolios.RemovePortFolio(portfolios.GetPortFoiloID("NSE - J32 Scan"));
                    using (DatabaseHelper db = new DatabaseHelper())
                        foreach (string table in new[] { "SecurityAlertColor", "PortfolioScanner" })
                            db.ExecuteNonQuery("DELETE FROM " + table + " WHERE ConditionName LIKE 'J32SCANB%'");
                }
            }
        }

        /// <summary>
        /// A second scanner started on the same portfolio fires on the scrip too, and stopping the first scan from the
        /// scanner's grid menu leaves the second armed
        /// </summary>
        [Fact]
        public void PortfolioScan_OfASecondScannerOnTheSamePortfolio_FiresToo_AndOutlivesTheFirstsStop()
        {
            NseScrip(990324, "J32SCANC");
            using (FeedServerTests feed = new FeedServerTests())
            using (Server trading = new Server(0, new[] { "J32DEALER:pw" }))
            {
                MarketTests.MapContextMenus();
                ScanningMainWindow mainForm = new ScanningMainWindow();
                OrderBookTests.LogIn(trading, (IMainController)mainForm.GetTransparentProxy(), FeedServerTests.NewController(), new ReportDataCache(), "J32DEALER");
                feed.LogIn("secret");
                MarketWatchForm watch = new MarketWatchForm();
                PortfolioScanner scanner = new PortfolioScanner();
                try
                {
                    foreach (string name in new[] { "J32SCANC", "J32SCAND" })
                    {
                        SecurityAlert maker = new SecurityAlert("Make/Edit Scanner");
                        maker.Show();
                        Condition(maker, name, "0");
                        Assert.Contains(name + ": File Successfully Saved", AnswerModal(Field<Button>(maker, "btnSaveCondition").PerformClick));
                        maker.Close();
                    }
                    watch.AddScrips(new[] { new[] { "NSE", "J32SCANCEQ", "990324", "J32SCANC", "J32SCANC LTD" } });
                    watch.Show();
                    MarketTests.Answer("J32 Scan C");
                    CommonServiceUtility.SavePortFolio(watch.ViewInstance, watch);
                    watch.Tag = "FORCECLOSE";
                    watch.Close();

                    scanner.Show();
                    foreach (string name in new[] { "J32SCANC", "J32SCAND" })
                    {
                        Field<ComboBox>(scanner, "cboConditionName").SelectedItem = name;
                        Field<ComboBox>(scanner, "cboPortfolioName").SelectedItem = "J32 Scan C - Portfolio";
                        Field<Button>(scanner, "btnApplyScanner").PerformClick();
                    }
                    Assert.True(mainForm.Called("SetBroadcastMessage(Security Alert: Portfolio Scanner- J32SCAND triggered for NSE-J32SCANCEQ (J32SCAND))"), "the second scan fired");

                    // the window opened again lists both scans
                    scanner.Close();
                    scanner = new PortfolioScanner();
                    scanner.Show();
                    DataGridView grid = Field<DataGridView>(scanner, "grdPortfolioScanner");
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["ConditionName"].Value) == "J32SCANC").Cells["ConditionName"];
                    Call(scanner, "cxtMenuPortfolioScanner_Click", scanner, EventArgs.Empty);
                    ConcurrentDictionary<string, string> armed;
                    Assert.True(AlertServices.AlertCache.TryGetValue("NSE!J32SCANCEQ", out armed) && armed.ContainsKey("J32SCAND^NSE!J32SCANCEQ") && !armed.ContainsKey("J32SCANC^NSE!J32SCANCEQ"), "the second scan still armed");
                }
                finally
                {
                    ConfigurationService.IsNoDownload = false;
                    scanner.Close();
                    watch.Tag = "FORCECLOSE";
                    watch.Close();
                    string scan;
                    foreach (string name in new[] { "J32SCANC", "J32SCAND" })
                    {
                        EltaDorApplication.MainFormController.StopPortfolioScanning(name + "J32 Scan C - Portfolio");
                        AlertServices.PortfolioScanningCache.TryRemove(name, out scan);
                    }
                    ConcurrentDictionary<string, string> removed;
                    AlertServices.AlertCache.TryRemove("NSE!J32SCANCEQ", out removed);
                    using (PortfolioDAL portfolios = new PortfolioDAL())
                        portfolios.RemovePortFolio(portfolios.GetPortFoiloID("J32 Scan C"));
                    using (DatabaseHelper db = new DatabaseHelper())
                        foreach (string table in new[] { "SecurityAlertColor", "PortfolioScanner" })
                            db.ExecuteNonQuery("DELETE FROM " + table + " WHERE ConditionName IN ('J32SCANC', 'J32SCAND')");
                }
            }
        }

        /// <summary>The recording main window, whose controller (the program's, made as AppStart makes it) starts and stops the portfolio scans</summary>
        class ScanningMainWindow : FeedServerTests.MainFormRecorder
        {
            readonly IMainController _controller = (IMainController)Activator.CreateInstance(typeof(PortfolioScanner).Assembly.GetType("EltaDor.UI.Controllers.MainFormController"), true);

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                if (call.MethodName == "StartPortfolioScanning" || call.MethodName == "StopPortfolioScanning")
                    call.MethodBase.Invoke(_controller, call.InArgs);
                return base.Invoke(msg);
            }
        }

        /// <summary>
        /// Formulas saved in the expression builder become two columns of a strategy made in the strategy maker; an
        /// arbitrage tracker opened on that strategy shows its sections and both columns, and for a scrip mapped between NSE
        /// and BSE their values are worked out from the prices of the two legs
        /// </summary>
        [Fact]
        public void SpreadStrategy_OfTwoFormulas_TracksTheDifferenceAndSumOfTheLegs()
        {
            NseScrip(990341, "J32SPRD");
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM Formula WHERE FormulaName IN ('J5DIFF', 'J5SUM')");
                foreach (string table in new[] { "StrategySection", "StrategyColumns" })
                    db.ExecuteNonQuery("DELETE FROM " + table + " WHERE StrategyID IN (SELECT StrategyID FROM Strategy WHERE StrategyName = 'J5STRAT')");
                db.ExecuteNonQuery("DELETE FROM Strategy WHERE StrategyName = 'J5STRAT'");
                db.ExecuteNonQuery("DELETE FROM BSEScripMaster WHERE Token = 590341");
                db.ExecuteNonQuery("INSERT INTO BSEScripMaster (Token, ShortName, Series, CompanyName, Scrip) VALUES (590341, 'J32SPRD', 'A', 'J32SPRD LTD', '590341')");
                db.ExecuteNonQuery("DELETE FROM ScripMapping WHERE MappedName = 'J32SPRD'");
                db.ExecuteNonQuery("INSERT INTO ScripMapping (MappedName, NSESymbol, BSESymbol, NSESeries, NSEScripCode, BSEScripCode) VALUES ('J32SPRD', 'J32SPRD', 'J32SPRD', 'EQ', '990341', '590341')");
            }
            ExpressionBuilderForm builder = new ExpressionBuilderForm();
            builder.Show();
            foreach (string[] formula in new[] { new[] { "J5DIFF", "NEQ.PRICE - BEQ.PRICE" }, new[] { "J5SUM", "NEQ.PRICE + BEQ.PRICE" } })
            {
                Field<TextBox>(builder, "txtFormulaName").Text = formula[0];
                Field<TextBox>(builder, "txtExpression").Text = formula[1];
                Field<Button>(builder, "btnSave").PerformClick();
            }
            builder.Close();

            SpreadStrategyMakerForm maker = new SpreadStrategyMakerForm();
            maker.Show();
            Field<ComboBox>(maker, "cboStrategyName").Text = "J5STRAT";
            foreach (string[] column in new[] { new[] { "J5SPREAD", "J5DIFF" }, new[] { "J5TOTAL", "J5SUM" } })
            {
                Field<ComboBox>(maker, "cboColumnName").Text = column[0];
                Field<ComboBox>(maker, "cboFormula").SelectedItem = column[1];
                Field<Button>(maker, "btnAdd").PerformClick();
            }
            Assert.Equal(new[] { "J5SPREAD::J5DIFF", "J5TOTAL::J5SUM" }, Field<ListBox>(maker, "lstColumnFormula").Items.Cast<string>());
            Assert.StartsWith("EltaDor|File Saved Successfully", AnswerModal(Field<Button>(maker, "btnSave").PerformClick));
            maker.Close();

            using (FeedServerTests feed = new FeedServerTests())
            {
                feed.LogIn("secret");
                // the program's context menus, as AppStart maps them (MarketTests keeps the mapping for its own windows)
                MarketTests.MapContextMenus();
                SpreadArbitrageWatchForm tracker = new SpreadArbitrageWatchForm("J5STRAT");
                tracker.Show();
                try
                {
                    VirtualGridDataView view = Field<VirtualGridDataView>(tracker, "_SpreadArbitrageView");
                    SectionProfile profile = (SectionProfile)view.ViewColumnProfile;
                    Assert.Equal(new[] { SectionProfile.Section_BSE, SectionProfile.Section_NSE }, profile.SelectedSectionList.OrderBy(s => s));
                    List<string> headings = profile.SelectedColumnList.Cast<ColumnDefinition>().Select(c => c.DisplayText).ToList();
                    Assert.Contains("J5SPREAD", headings);
                    Assert.Contains("J5TOTAL", headings);

                    // the security toolbar's scrip, added to the tracker
                    tracker.AddScrip("NSE", "J32SPRDEQ", "990341", "J32SPRD", "J32SPRD LTD");
                    double nse = 0, bse = 0, spread = 0, total = 0;
                    // the feed ticks on while the cells are read: the legs and the two columns are read until they are of one tick
                    Assert.True(SpinWait.SpinUntil(() => double.TryParse(view.GetCellValue(0, SAWDataItem.N_EQ_PRICE), out nse) && nse > 0
                        && double.TryParse(view.GetCellValue(0, SAWDataItem.B_EQ_PRICE), out bse) && bse > 0
                        && double.TryParse(view.GetData(false)[0][headings.IndexOf("J5SPREAD")], out spread) && double.TryParse(view.GetData(false)[0][headings.IndexOf("J5TOTAL")], out total)
                        && Math.Abs(nse - bse - spread) < 0.005 && Math.Abs(nse + bse - total) < 0.005, Timeout), "the legs' difference and sum: " + nse + " " + bse + " " + spread + " " + total);
                }
                finally
                {
                    tracker.Close();
                }
            }
        }

        /// <summary>
        /// The connection status window, opened from its menu ids, shows the feed connected; the Broadcast
        /// Reconnect window disconnects it and the status bar's feed light goes off; connected again, a window's scrip
        /// takes the feed's prices again. (Its Connect rewrites the exe's config through AppConfig, which finds no entry
        /// assembly in the test's AppDomain, and then calls ConnectToDFC.)
        /// </summary>
        [Fact]
        public void ConnectionStatus_FromItsMenuIds_ShowsTheFeed_BroadcastReconnectDisconnectsIt()
        {
            using (FeedServerTests feed = new FeedServerTests())
            {
                DealerClass dealer = EltaDorApplication.DealerInfo;
                EltaDorApplication.DealerInfo = new DealerClass();
                EltaDorApplication.DealerInfo.ExchangeList.Add("NSE");
                feed.LogIn("secret");
                Assert.True(feed.MainForm.Called("Status(FS,True)"), "feed login");
                MarketTests.MapContextMenus();
                MarketWatchForm watch = new MarketWatchForm();
                watch.AddScrips(new[] { new[] { "NSE", "2885", "2885", "RELIANCE", "RELIANCE" } });
                QuotePacket quote = watch.ViewInstance.GetQuotePacketData().Cast<QuotePacket>().Single();
                watch.Show();
                Assert.True(SpinWait.SpinUntil(() => FeedServerTests.Traded(quote) > 0, Timeout), "the window's quote");
                // the status window: the feed connected
                foreach (string menuId in new[] { "mnuDiagnostic", "mnuConfiguration" })
                {
                    Form status = MenuWindow(menuId);
                    status.Show();
                    ListViewItem nse = Field<ListView>(status, "lstStatus").Items.Cast<ListViewItem>().Single();
                    Assert.Equal("NSE Connected", nse.Text + " " + nse.SubItems[2].Text);
                    status.Close();
                }

                BroadcastServerReconnect form = new BroadcastServerReconnect();
                form.Show();
                Assert.Equal(ConfigurationService.ServerIPAddress, Field<TextBox>(form, "txtFeedServerIpAddress").Text);
                Field<Button>(form, "btnDisconnect").PerformClick();
                Assert.True(feed.MainForm.Called("Status(FS,False)"), "feed light off");
                Assert.Null(Field<object>(EltaDorApplication.DataFeed, "readFeeds"));
                Assert.False(ConfigurationService.IsFeedConnected);
                Assert.True(Field<Button>(form, "btnConnect").Enabled && !Field<Button>(form, "btnDisconnect").Enabled);
                form.Close();
                long before = FeedServerTests.Traded(quote);
                EltaDorApplication.ConnectToDFC("DEALER1", "secret", "127.0.0.1", feed._server.BroadcastPort.ToString());
                Assert.True(SpinWait.SpinUntil(() => FeedServerTests.Traded(quote) > before, Timeout), "the window's quote after Connect");
                watch.Tag = "FORCECLOSE";
                watch.Close();
                // the window opens next time with Connect enabled, as it was left
                typeof(BroadcastServerReconnect).GetField("_lastStateConnection", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
                EltaDorApplication.DealerInfo = dealer;
            }
        }

        /// <summary>
        /// With the preferences as the database ships them, the Live Chat window turns chat on at the trading
        /// server; another dealer who chats appears in the user list, that dealer's message appears in the conversation,
        /// and the reply reaches that dealer
        /// </summary>
        [Fact]
        public void LiveChat_ShowsAnotherDealersMessage_AndSendsTheReply()
        {
            IMainController mainForm = EltaDorApplication.MainFormController;
            ApplicationController application = EltaDorApplication.ApplicationController;
            TradeController trade = EltaDorApplication.TradeController;
            DealerClass dealer = EltaDorApplication.DealerInfo;
            TradeManager manager = EltaDorApplication.TradeManager;
            bool chatOn = PreferencesController.IsLiveChatOn;
            using (Server server = new Server(0, new[] { "J5CHAT1:pw", "J5CHAT2:pw" }))
                try
                {
                    server.Start();
                    ChatPartner partner = new ChatPartner();
                    TradeManager other = Connection("J5CHAT2", server.Port, (ITradeManager)partner.GetTransparentProxy());
                    other.DoTradingRequest(new DealerClass { UserID = "J5CHAT2", Password = "pw", Action = "LOGIN", Source = "6", IPAddress = "LocalIP", MessageType = TradingType.Login, ClientCall = "RL" });

                    EltaDorApplication.MainFormController = (IMainController)new FeedServerTests.MainFormRecorder().GetTransparentProxy();
                    EltaDorApplication.ApplicationController = new ApplicationController();
                    FeedServerTests.Use(FeedServerTests.NewController());
                    EltaDorApplication.DealerInfo = new DealerClass { UserID = "J5CHAT1", Password = "pw", Action = "LOGIN", Source = "6",
                        IPAddress = "LocalIP", MessageType = TradingType.Login, ClientCall = "RL" };
                    EltaDorApplication.TradeManager = Connection("J5CHAT1", server.Port, EltaDorApplication.ApplicationController);
                    EltaDorApplication.TradeController.SendRequest(EltaDorApplication.DealerInfo);
                    Assert.True(SpinWait.SpinUntil(() => EltaDorApplication.DealerInfo.IsLoginSuccess, Timeout), "trading login");
                    // the preferences as read at start; the menu opens the window only with live chat on
                    PreferencesController.GetPreferencesDetail();
                    Assert.True(PreferencesController.IsLiveChatOn, "live chat on in the preferences");

                    // the menu's Tools.LiveChat branch (FormCommands_ClikEvent names MainForm's WPF fields, which Mono cannot load)
                    object menu = NewMainFormController();
                    // only the chat reaches the formless controller; a late disconnect of an earlier test's connection is recorded
                    EltaDorApplication.MainFormController = (IMainController)new ChatForwarder(menu).GetTransparentProxy();
                    LiveChat chat = new LiveChat();
                    menu.GetType().GetField("_livechat", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(menu, chat);
                    chat.Show();
                    other.DoTradingRequest(new ReportClass { ReportName = "LiveChat", Action = "ChatOn", RequestedBy = "J5CHAT2", IsClient = "false", messageType = TradingType.LiveChatOn });
                    ListBox users = Field<ListBox>(chat, "lstUsers");
                    Assert.True(Pump(() => users.Items.Contains("J5CHAT2")), "the other dealer is listed");
                    other.DoTradingRequest(new ReportClass { ReportName = "LiveChat", Action = "Message", RequestedBy = "J5CHAT1", Message = "J5 hello", messageType = TradingType.LiveChatOn });
                    TextBox conversation = Field<TextBox>(chat, "txtConversation");
                    Assert.True(Pump(() => conversation.Text.Contains("J5CHAT2: J5 hello")), conversation.Text);

                    users.SelectedItem = "J5CHAT2";
                    Field<TextBox>(chat, "txtMessage").Text = "J5 hi";
                    Field<Button>(chat, "btnSend").PerformClick();
                    Assert.True(partner.Received("2010^0^RequestedBy=J5CHAT1^Action=Message^Message=J5 hi"));
                    chat.Close();
                }
                finally
                {
                    PreferencesController.IsLiveChatOn = chatOn;
                    EltaDorApplication.MainFormController = mainForm;
                    EltaDorApplication.ApplicationController = application;
                    FeedServerTests.Use(trade);
                    EltaDorApplication.DealerInfo = dealer;
                    EltaDorApplication.TradeManager = manager;
                }
        }

        /// <summary>
        /// The Fund Transfer web link asks for the client, then opens its page inside the terminal with that
        /// client's code and the session number in the address (appSettings section WebLink)
        /// </summary>
        [Fact]
        public void WebLink_FundTransfer_OpensThePageForTheChosenClient()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM DealerClientMap WHERE ClientID LIKE 'J5WEB%'");
                db.ExecuteNonQuery("INSERT INTO DealerClientMap (ClientID, ClientName, ClientType) VALUES ('J5WEB1', 'J5 WEB ONE', 'CLI'), ('J5WEB2', 'J5 WEB TWO', 'CLI')");
            }
            DealerClass dealer = EltaDorApplication.DealerInfo;
            TradeController trade = EltaDorApplication.TradeController;
            EltaDorApplication.DealerInfo = new DealerClass();
            EltaDorApplication.DealerInfo.SetResponseString("ClientCode=J5DEALER$SessionNo=77$");
            FeedServerTests.Use(FeedServerTests.NewController());
            ToolStripMenuItem link = new ToolStripMenuItem("Fund Transfer") { Tag = ConfigurationService.GetWebLinkURL()["Fund Transfer"] };
            using (Timer user = new Timer { Interval = 100 })
            {
                user.Tick += delegate
                {
                    MapClients clients = Application.OpenForms.OfType<MapClients>().FirstOrDefault();
                    if (clients == null || !clients.Visible)
                        return;
                    user.Stop();
                    Field<TextBox>(clients, "txtSearch").Text = "J5WEB2";
                    Field<Button>(clients, "btnOK").PerformClick();
                };
                user.Start();
                Call(NewMainFormController(), "WebLink_ClickEvent", link, EventArgs.Empty);
            }
            EltaDorApplication.DealerInfo = dealer;
            FeedServerTests.Use(trade);
            EltaDor.UI.Forms.WebLinks.WebLinksForm page = Application.OpenForms.OfType<EltaDor.UI.Forms.WebLinks.WebLinksForm>().Single();
            Assert.True(page.Visible);
            Assert.Equal("Fund Transfer", page.Text);
            // the address the window's browser is sent to (Mono's WebBrowser has no engine to load it)
            Assert.Equal("http://127.0.0.1/J5FundTransfer?ClientCode=J5WEB2&SessionNo=77", Field<string>(page, "_url"));
            page.Close();
        }

        /// <summary>
        /// The Help menu's About item (its FormType, as FormCommands_ClikEvent creates it) shows the product and its
        /// version; Check for Update reads ServerConfig.xml from UpdatedDataURL, served from the update folder of the trading
        /// stand-in's service, and when it says an update is available downloads EltaDor.zip, unpacks it into the
        /// UpdatedDataFolder and tells the user
        /// </summary>
        [Fact]
        public void Help_AboutShowsTheProduct_CheckForUpdateDownloadsAndUnpacksTheUpdate()
        {
            System.Xml.XmlDocument menu = new System.Xml.XmlDocument();
            menu.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ApplicationData", "MenuItems.xml"));
            string formType = menu.SelectSingleNode("//Menuitem[@ID='mnuAboutEltaDor']/@FormType").Value;
            using (Form about = (Form)Activator.CreateInstance(typeof(AboutBox).Assembly.GetType("EltaDor.UI.Forms." + formType)))
            {
                about.Show();
                Assert.Equal("About EltaDor", about.Text);
                Assert.Equal("Version: " + typeof(AboutBox).Assembly.GetName().Version, Field<Label>(about, "lblVersion").Text);
            }

            string folder = ConfigurationManagerValue("UpdatedDataFolder"), updates = Path.GetFullPath("local/J32Updates");
            foreach (string old in new[] { folder, updates })
                if (Directory.Exists(old))
                    Directory.Delete(old, true);
            Directory.CreateDirectory(updates);
            File.WriteAllText(Path.Combine(updates, "ServerConfig.xml"), "<ServerConfig><Version><No>2</No></Version><Update><Available>1</Available></Update><Url><UpdatedDataURL></UpdatedDataURL></Url></ServerConfig>");
            using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream stream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(Path.Combine(updates, "EltaDor.zip"))))
            {
                stream.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("J5Readme.txt"));
                byte[] text = System.Text.Encoding.ASCII.GetBytes("J5 update 2");
                stream.Write(text, 0, text.Length);
            }
            EltaDorApplication.ProxyCredientials = EltaDorApplication.ProxyCredientials ?? new ProxyCredentials();
            using (TradingService service = new TradingService(new Uri(ConfigurationManagerValue("UpdatedDataURL")).Port, updates))
            {
                service.Start();
                // the Check for Update menu item runs this on a pool thread; here on the test's, to answer its message
                DownLoadFile update = new DownLoadFile();
                string told = AnswerModal(update.DownLoadHttpFile);
                Assert.StartsWith("EltaDor|Updates download successfully.", told);
                Assert.True(update.IsFileDownLoaded);
            }
            Assert.Equal("J5 update 2", File.ReadAllText(Path.Combine(folder, "EltaDor", "J5Readme.txt")));
        }

        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);

        /// <summary>An NSE equity of the tests' own in the scrip master, SHORTNAME with scrip code SHORTNAMEEQ</summary>
        static void NseScrip(int token, string shortName)
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM NSEScripMaster WHERE ShortName = '" + shortName + "'");
                db.ExecuteNonQuery("INSERT INTO NSEScripMaster (Token, ShortName, Series, CompanyName, Scrip, Symbol, MarketType) VALUES (" + token + ", '" + shortName + "', 'EQ', '"
                    + shortName + " LTD', '" + shortName + "EQ', '" + shortName + "', 'N')");
            }
        }

        /// <summary>The condition "Last Traded Price &gt; value" typed into an alert or scanner window under the name given</summary>
        static void Condition(SecurityAlert form, string name, string value)
        {
            Field<TextBox>(form, "txtNewAlert").Text = name;
            Field<ListBox>(form, "lstLeftPane").SelectedItem = ConditionUtility.ConditionFields.Single(f => f.DisplayText == "Last Traded Price");
            Field<ListBox>(form, "lstOperator").SelectedIndex = 2;
            Click(Field<CheckBox>(form, "chkUse"));
            Field<Control>(form, "txtUseValue").Text = value;
            Field<Button>(form, "btnadd").PerformClick();
        }

        /// <summary>Waits for the condition while the window's messages are handled, as the program's message loop would</summary>
        internal static bool Pump(Func<bool> condition)
        {
            return SpinWait.SpinUntil(() => { Application.DoEvents(); return condition(); }, Timeout);
        }

        /// <summary>
        /// The window a menu item of the shipped menu opens, made as FormCommands_ClikEvent makes it from the item's
        /// FormType (the handler names MainForm's WPF fields, which Mono cannot load)
        /// </summary>
        static Form MenuWindow(string menuId)
        {
            System.Xml.XmlDocument menu = new System.Xml.XmlDocument();
            menu.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ApplicationData", "MenuItems.xml"));
            System.Xml.XmlElement item = (System.Xml.XmlElement)menu.SelectSingleNode("//Menuitem[@ID='" + menuId + "']");
            Assert.Equal("FormCommand", item.GetAttribute("Type"));
            return (Form)Activator.CreateInstance(typeof(LiveChat).Assembly.GetType("EltaDor.UI.Forms." + item.GetAttribute("FormType")));
        }

        /// <summary>The main window's controller as the chat reaches it: DisplayLiveChatMessage goes to the menu's controller, other calls are recorded</summary>
        class ChatForwarder : FeedServerTests.MainFormRecorder
        {
            readonly object _menu;

            public ChatForwarder(object menu)
            {
                _menu = menu;
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                if (call.MethodName != "DisplayLiveChatMessage")
                    return base.Invoke(msg);
                call.MethodBase.Invoke(_menu, call.InArgs);
                return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>The menu's controller, made as AppStart makes it; it reaches MainForm only through its _mainForm field, left unset</summary>
        static object NewMainFormController()
        {
            return Activator.CreateInstance(typeof(LiveChat).Assembly.GetType("EltaDor.UI.Controllers.MainFormController"), true);
        }

        /// <summary>A trading connection of the user (password pw) to the stand-in, with the answers going to the given receiver</summary>
        static TradeManager Connection(string user, int port, ITradeManager receiver)
        {
            return new TradeManager(null, "Exec") { UserId = user, Password = "pw", Server = "127.0.0.1", ServerPort = port.ToString(),
                Encryption = EncryptionType.DES, IsCompressionRequired = true, TradeResponse = receiver };
        }

        /// <summary>The other dealer's chat program: records the chat messages its trading connection gets</summary>
        class ChatPartner : RealProxy
        {
            readonly System.Collections.Concurrent.ConcurrentQueue<string> _chat = new System.Collections.Concurrent.ConcurrentQueue<string>();

            public ChatPartner() : base(typeof(ITradeManager))
            {
            }

            public bool Received(string message)
            {
                return SpinWait.SpinUntil(() => _chat.Contains(message), Timeout);
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                if (call.MethodName == "OnLiveChatMessageArrived")
                    _chat.Enqueue((string)call.InArgs[0]);
                Type returns = ((MethodInfo)call.MethodBase).ReturnType;
                return new ReturnMessage(returns.IsValueType && returns != typeof(void) ? Activator.CreateInstance(returns) : null, null, 0, call.LogicalCallContext, call);
            }
        }

        static string ConfigurationManagerValue(string key)
        {
            return System.Configuration.ConfigurationManager.AppSettings[key];
        }
    }
}
