using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Services;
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

        static string ConfigurationManagerValue(string key)
        {
            return System.Configuration.ConfigurationManager.AppSettings[key];
        }
    }
}
