using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Utility;
using EltaDor.Utility;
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
        static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Runs a user's action and closes the first modal window it shows; returns that window's caption and texts, or null</summary>
        static string AnswerModal(System.Action action)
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

        /// <summary>Job 44: the online backup window makes the day's trade backup file in the OnlineBackUpTrade folder once the user asks for it</summary>
        [Fact]
        public void OnlineBackup_GenerateFile_CreatesTheTradeBackupFileAfterTheConfirmation()
        {
            DealerClass dealer = EltaDorApplication.DealerInfo;
            EltaDorApplication.DealerInfo = new DealerClass();
            EltaDorApplication.DealerInfo.ExchangeList.Add("BSE");
            try
            {
                OnlineBackupForm form = new OnlineBackupForm();
                form.Show();
                Assert.Equal("BSE", Field<ComboBox>(form, "cboMarketSegment").Text);
                Click(Field<CheckBox>(form, "chkTrade"));
                string name = Field<TextBox>(form, "txtTrade").Text;
                Assert.Equal(DateTime.Today.ToString("MMdd") + "BSETRADETABLE", name);
                string file = Path.Combine(Path.GetFullPath(ConfigurationManagerValue("OnlineBackUpTrade")), name + ".txt");
                File.Delete(file);

                string confirmation = AnswerModal(Field<Button>(form, "btnGenerateFile").PerformClick);
                Assert.StartsWith("EltaDor|", confirmation);
                Assert.Contains("Are you sure you want to perform this activity?", confirmation);
                Assert.True(File.Exists(file), file);
                Assert.True(Field<Button>(form, "btnGenerateFile").Enabled);
                form.Close();
            }
            finally
            {
                EltaDorApplication.DealerInfo = dealer;
                ConfigurationService.OnlineBackUpSettings();
            }
        }

        /// <summary>Job 39: a scanner made in the Make/Edit Scanner window is saved to the alert table and cached for the portfolio scanning</summary>
        [Fact]
        public void Scanner_MadeInTheScannerWindow_IsSavedForScanning()
        {
            using (DatabaseHelper db = new DatabaseHelper())
                db.ExecuteNonQuery("DELETE FROM SecurityAlertColor WHERE ConditionName = 'J5LTP_PortfolioScanner'");
            SecurityAlert form = new SecurityAlert("Make/Edit Scanner");
            form.Show();
            Field<TextBox>(form, "txtNewAlert").Text = "J5LTP";
            Field<ListBox>(form, "lstLeftPane").SelectedItem = ConditionUtility.ConditionFields.Single(f => f.DisplayText == "Last Traded Price");
            Field<ListBox>(form, "lstOperator").SelectedIndex = 2;
            Click(Field<CheckBox>(form, "chkUse"));
            Field<Control>(form, "txtUseValue").Text = "100";
            Field<Button>(form, "btnadd").PerformClick();
            string saved = null;
            try
            {
                saved = AnswerModal(Field<Button>(form, "btnSaveCondition").PerformClick);
                Assert.Contains("J5LTP: File Successfully Saved", saved);
                using (DatabaseHelper db = new DatabaseHelper())
                    saved = (string)db.ExecuteScalar("SELECT KeyCondition FROM SecurityAlertColor WHERE ConditionName = 'J5LTP_PortfolioScanner'");
                Assert.StartsWith("J5LTP~[Last Traded Price > 100]", saved);
                Assert.Equal(saved, AlertServices.PortfolioScanningCache["J5LTP"]);
                Assert.False(form.Visible);
            }
            finally
            {
                AlertServices.PortfolioScanningCache.TryRemove("J5LTP", out saved);
            }
        }

        /// <summary>
        /// Job 40: a formula saved in the expression builder becomes a column of a strategy made in the strategy maker,
        /// and an arbitrage tracker opened on that strategy shows its sections and that column
        /// </summary>
        [Fact]
        public void SpreadStrategy_MadeFromAFormula_OpensInTheArbitrageTracker()
        {
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM Formula WHERE FormulaName = 'J5DIFF'");
                foreach (string table in new[] { "StrategySection", "StrategyColumns" })
                    db.ExecuteNonQuery("DELETE FROM " + table + " WHERE StrategyID IN (SELECT StrategyID FROM Strategy WHERE StrategyName = 'J5STRAT')");
                db.ExecuteNonQuery("DELETE FROM Strategy WHERE StrategyName = 'J5STRAT'");
            }
            ExpressionBuilderForm builder = new ExpressionBuilderForm();
            builder.Show();
            Field<TextBox>(builder, "txtFormulaName").Text = "J5DIFF";
            Field<TextBox>(builder, "txtExpression").Text = "Price[N_EQ] - Price[B_EQ]";
            Field<Button>(builder, "btnSave").PerformClick();
            builder.Close();

            SpreadStrategyMakerForm maker = new SpreadStrategyMakerForm();
            maker.Show();
            Field<ComboBox>(maker, "cboStrategyName").Text = "J5STRAT";
            Field<ComboBox>(maker, "cboColumnName").Text = "J5SPREAD";
            Field<ComboBox>(maker, "cboFormula").SelectedItem = "J5DIFF";
            Field<Button>(maker, "btnAdd").PerformClick();
            Assert.Equal("J5SPREAD::J5DIFF", Field<ListBox>(maker, "lstColumnFormula").Items.Cast<string>().Single());
            Assert.StartsWith("EltaDor|File Saved Successfully", AnswerModal(Field<Button>(maker, "btnSave").PerformClick));
            maker.Close();

            var menus = EltaDorApplication.ContextMenuMapper;
            MarketTests.MapContextMenus();
            SpreadArbitrageWatchForm tracker = new SpreadArbitrageWatchForm("J5STRAT");
            EltaDorApplication.ContextMenuMapper = menus;
            SectionProfile profile = (SectionProfile)Field<VirtualGridDataView>(tracker, "_SpreadArbitrageView").ViewColumnProfile;
            Assert.Equal(new[] { SectionProfile.Section_BSE, SectionProfile.Section_NSE }, profile.SelectedSectionList.OrderBy(s => s));
            Assert.Contains(profile.SelectedColumnList.Cast<ColumnDefinition>(), c => c.DisplayText == "J5SPREAD");
            tracker.Dispose();
        }

        /// <summary>
        /// Job 46: the connection status window shows the feed connected; the Broadcast Reconnect window disconnects
        /// it and the status bar's feed light goes off. (Its Connect rewrites the exe's config through AppConfig, which
        /// finds no entry assembly in the test's AppDomain.)
        /// </summary>
        [Fact]
        public void ConnectionStatus_ShowsTheFeed_BroadcastReconnectDisconnectsIt()
        {
            using (FeedServerTests feed = new FeedServerTests())
            {
                DealerClass dealer = EltaDorApplication.DealerInfo;
                EltaDorApplication.DealerInfo = new DealerClass();
                EltaDorApplication.DealerInfo.ExchangeList.Add("NSE");
                feed.LogIn("secret");
                Assert.True(feed.MainForm.Called("Status(FS,True)"), "feed login");
                // the status window: the feed connected
                EltaDor.UI.Forms.View.ExchangeConnectionStatusForm status = new EltaDor.UI.Forms.View.ExchangeConnectionStatusForm();
                status.Show();
                ListViewItem nse = Field<ListView>(status, "lstStatus").Items.Cast<ListViewItem>().Single();
                Assert.Equal("NSE Connected", nse.Text + " " + nse.SubItems[2].Text);
                status.Close();

                BroadcastServerReconnect form = new BroadcastServerReconnect();
                form.Show();
                Assert.Equal(ConfigurationService.ServerIPAddress, Field<TextBox>(form, "txtFeedServerIpAddress").Text);
                Field<Button>(form, "btnDisconnect").PerformClick();
                Assert.True(feed.MainForm.Called("Status(FS,False)"), "feed light off");
                Assert.Null(Field<object>(EltaDorApplication.DataFeed, "readFeeds"));
                Assert.True(Field<Button>(form, "btnConnect").Enabled && !Field<Button>(form, "btnDisconnect").Enabled);
                form.Close();
                // the window opens next time with Connect enabled, as it was left
                typeof(BroadcastServerReconnect).GetField("_lastStateConnection", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
                EltaDorApplication.DealerInfo = dealer;
            }
        }

        static string ConfigurationManagerValue(string key)
        {
            return System.Configuration.ConfigurationManager.AppSettings[key];
        }
    }
}
