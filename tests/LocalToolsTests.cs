using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// The jobs that stay on this machine (preferences, shortcut keys, workspaces, online backup, lock workstation),
    /// through their forms and MainFormController as far as they run without MainForm, against MariaDB (db/setup.sh)
    /// </summary>
    public class LocalToolsTests
    {
        static LocalToolsTests()
        {
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            ConfigurationService.SetConfigurationProperties();
            Directory.CreateDirectory(ConfigurationService.WorkSpacePath);
            EltaDorApplication.DealerInfo = new DealerClass();
        }

        /// <summary>The menu's controller, made as AppStart makes it; it works on MainForm only through its _mainForm field, left unset</summary>
        static object NewMainFormController()
        {
            return Activator.CreateInstance(typeof(LockWorkstationForm).Assembly.GetType("EltaDor.UI.Controllers.MainFormController"), true);
        }

        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
        }

        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Runs a user's action and answers the first message box it shows (as the user clicks it away); returns its caption, or null</summary>
        static string AnswerMessageBox(System.Action action)
        {
            string caption = null;
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                        if (!before.Contains(form) && form.Modal && caption == null)
                        {
                            caption = form.Text;
                            form.Close();
                        }
                };
                timer.Start();
                action();
            }
            return caption;
        }

        [Fact]
        public void LockWorkstation_RefusesAWrongPassword_UnlocksWithTheLoginPassword()
        {
            EltaDorApplication.DealerInfo.UserID = "U1";
            EltaDorApplication.DealerInfo.Password = "p1";
            string refusal = null;
            bool lockedAfterRefusal = false;
            using (Timer user = new Timer { Interval = 100 })
            {
                user.Tick += delegate
                {
                    LockWorkstationForm form = Application.OpenForms.OfType<LockWorkstationForm>().FirstOrDefault();
                    if (form == null || !form.Visible)
                        return;
                    user.Stop();
                    TextBox password = Field<TextBox>(form, "txtPassword");
                    Button unlock = Field<Button>(form, "btnUnlock");
                    password.Text = "p2";
                    refusal = AnswerMessageBox(unlock.PerformClick);
                    form.Close();
                    lockedAfterRefusal = form.Visible;
                    password.Text = "p1";
                    unlock.PerformClick();
                };
                user.Start();
                // the auto-lock timer's and the menu's lock: modal until unlocked
                Call(NewMainFormController(), "AutoLockWorkStn");
            }
            Assert.Equal("EltaDor", refusal);
            Assert.True(lockedAfterRefusal, "a wrong password leaves it locked, and it cannot be closed");
            Assert.True(PreferencesController.EndTimeAutoLock > DateTime.Now, "the auto-lock counts again from the unlock");
        }

        /// <summary>The preferences window's lock time, its default security alert and logout backup ticks, and its in-memory orders and trades tick (beside an unticked last login id) are saved and read back</summary>
        [Fact]
        public void Preferences_SavedThroughTheForm_AreReadBackFromTheDatabase()
        {
            EltaDorApplication.MainFormController = (IMainController)new MainWindow().GetTransparentProxy();
            PreferencesController.GetPreferencesDetail();
            int minutes = PreferencesController.LockWorkStationTimeInMinute == 7 ? 8 : 7;
            // a type A client's empty M2M BPL value loads as unticked, and the load goes on
            EltaDorApplication.DealerInfo.SetClientType("A");
            using (DatabaseHelper db = new DatabaseHelper())
                db.ExecuteNonQuery("UPDATE PreferencesSetting SET PreferenceValue = '' WHERE PreferenceKey = 'IsDisplayM2MBPL'");
            PTPreferences form = new PTPreferences();
            string loadError = AnswerMessageBox(form.Show);
            EltaDorApplication.DealerInfo.SetClientType("");
            Assert.Null(loadError);
            Assert.False(Field<CheckBox>(form, "chkDisplayM2MBPL").Checked);
            Field<CheckBox>(form, "chkAutoLockWorkstation").Checked = true;
            Field<TextBox>(form, "txtMinutes").Text = "0";
            Assert.Equal("PowerTrade", AnswerMessageBox(Field<Button>(form, "btnOK").PerformClick));
            Assert.True(form.Visible, "a zero lock time is not saved");

            Field<TextBox>(form, "txtMinutes").Text = minutes.ToString();
            Field<CheckBox>(form, "chkDefaultSecurityAlert").Checked = true;
            Field<CheckBox>(form, "chkAutoOnlineBackup").Checked = true;
            // in-memory orders and trades can be ticked once net positions load
            Field<CheckBox>(form, "chkLoadNetPosition").Checked = true;
            Field<CheckBox>(form, "chkInMemoryOrderTrade").Checked = true;
            Field<CheckBox>(form, "chkLoginwithlastloginid").Checked = false;
            Field<Button>(form, "btnOK").PerformClick();
            Assert.False(form.Visible);
            PreferencesController.IsAutoLockWorkstation = PreferencesController.IsDefaultSecurityAlert = PreferencesController.IsAutoOnlineBackUponlogout = false;
            PreferencesController.LockWorkStationTimeInMinute = 0;
            try
            {
                PreferencesController.GetPreferencesDetail();
                Assert.True(PreferencesController.IsAutoLockWorkstation);
                Assert.Equal(minutes, PreferencesController.LockWorkStationTimeInMinute);
                Assert.True(PreferencesController.IsDefaultSecurityAlert && PreferencesController.IsAutoOnlineBackUponlogout);
                // as the trading login reads it
                using (PreferencesDAL preferences = new PreferencesDAL())
                    Assert.True(preferences.GetValue("select preferenceValue from preferencessetting where preferenceType='OtherPreferences' and preferenceKey='InMemoryOrderAndTrade'"), "in-memory orders and trades");
            }
            finally
            {
                // the default alerts would fire on every other test's quotes; net positions and in-memory books as shipped
                using (DatabaseHelper db = new DatabaseHelper())
                    db.ExecuteNonQuery("UPDATE PreferencesSetting SET PreferenceValue = '0' WHERE PreferenceKey IN ('IsDefaultSecurityAlert', 'IsAutoOnlineBackUponlogout', 'IsLoadNetPosition', 'InMemoryOrderAndTrade', 'IsDisplayM2MBPL')");
                PreferencesController.IsDefaultSecurityAlert = PreferencesController.IsAutoOnlineBackUponlogout = false;
            }
        }

        [Fact]
        public void ShortcutKeys_AChangedKeyIsWrittenToTheMenuXml_AndReadByTheMenuLoader_ADuplicateIsRefused()
        {
            EltaDorApplication.MainFormController = (IMainController)new MainWindow().GetTransparentProxy();
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigurationService.getMenuItemsInfo()));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ApplicationData", "MenuItems.xml"), ConfigurationService.getMenuItemsInfo(), true);
            object menu = NewMainFormController();
            Call(menu, "loadMenuXML");
            Assert.False((bool)Call(menu, "GetNPShortcut"), "Alt F5 opens My Net Position");

            ShortcutKeyModification form = new ShortcutKeyModification();
            form.Show();
            DataGridView grid = Field<DataGridView>(form, "dgvShortcutkey");
            DataGridViewRow myNetPosition = grid.Rows.Cast<DataGridViewRow>().Single(r => "mnuMyNetposition".Equals(r.Cells["Id"].Value));
            DataGridViewRow other = grid.Rows.Cast<DataGridViewRow>().First(r => r != myNetPosition);
            string free = ((System.Data.DataTable)((DataGridViewComboBoxColumn)grid.Columns[2]).DataSource).Rows.Cast<System.Data.DataRow>()
                .Select(r => r["ShortcutKey"].ToString()).First(k => k.EndsWith(" [Available]"));
            object otherKey = other.Cells[2].Value;
            myNetPosition.Cells[2].Value = free;
            other.Cells[2].Value = free;
            Assert.Equal("EltaDor", AnswerMessageBox(Field<Button>(form, "btnApply").PerformClick));
            Call(menu, "loadMenuXML");
            Assert.False((bool)Call(menu, "GetNPShortcut"), "a key given twice changes nothing");

            other.Cells[2].Value = otherKey;
            AnswerMessageBox(Field<Button>(form, "btnApply").PerformClick);
            Call(menu, "loadMenuXML");
            Assert.True((bool)Call(menu, "GetNPShortcut"), "Alt F5 no longer opens My Net Position");
            Assert.Contains("ShortCutNSE=\"" + free.Replace(" [Available]", "") + "\"", File.ReadAllText(ConfigurationService.getMenuItemsInfo()));
        }

        /// <summary>The fields chosen for a message type in the Message Column Selection window are kept and shown when it is next opened</summary>
        [Fact]
        public void MessageColumnSelection_KeepsTheFieldsChosenForAMessageType()
        {
            string kept;
            using (ProfileDAL profiles = new ProfileDAL())
                kept = profiles.GetReverseMessageColumn("Trade");
            try
            {
                using (ReverseMessageColumnSelection form = new ReverseMessageColumnSelection())
                {
                    form.Show();
                    Field<ComboBox>(form, "cboRverseMessageType").SelectedItem = "Trade";
                    ListBox available = Field<ListBox>(form, "lstAvailableColumnsMktWatColSel");
                    available.ClearSelected();
                    available.SelectedIndex = available.Items.IndexOf("Price");
                    Field<Button>(form, "btnAddMktWatColSel").PerformClick();
                    Field<Button>(form, "btnSaveMktWatColSel").PerformClick();
                    Assert.Equal("Profile has been saved.", Field<Label>(form, "lblMsg").Text);
                }
                using (ReverseMessageColumnSelection form = new ReverseMessageColumnSelection())
                {
                    form.Show();
                    Field<ComboBox>(form, "cboRverseMessageType").SelectedItem = "Trade";
                    Assert.Equal(new[] { "Price" }, Field<ListBox>(form, "lstSelectedColumnsMktWatColSel").Items.Cast<string>());
                }
            }
            finally
            {
                using (ProfileDAL profiles = new ProfileDAL())
                    profiles.SaveReverseMessageColumn("Trade", kept);
            }
        }

        /// <summary>
        /// MainFormController.saveWorkSpace first reads MainForm's bars (SaveWorkSapceToolStrip), which Mono cannot load:
        /// the workspace of a market watch of two scrips and the message log is written as saveWorkSpace then writes it
        /// (CommonUtility.SaveWorkspace), with the bars' state, and sent and fetched the server-side way (SaveServerSideWorkSpace,
        /// GetWorkSpace) to the trading service stand-in; LoadWorkSpace opens both windows again from either. A file that is not
        /// a workspace is refused with a message.
        /// </summary>
        [Fact]
        public void Workspace_OfAWatchAndTheMessageLog_SavedLocallyAndOnTheServer_LoadsBack()
        {
            object controller = NewMainFormController();
            EltaDorApplication.DealerInfo.SetResponseString("ClientCode=U1$");
            using (DatabaseHelper db = new DatabaseHelper())
            {
                db.ExecuteNonQuery("DELETE FROM NSEScripMaster WHERE ShortName LIKE 'J32WS%'");
                db.ExecuteNonQuery("INSERT INTO NSEScripMaster (Token, ShortName, Series, CompanyName, Scrip, Symbol, MarketType) VALUES "
                    + "(990331, 'J32WSA', 'EQ', 'J32 WS A LTD', 'J32WSAEQ', 'J32WSA', 'N'), (990332, 'J32WSB', 'EQ', 'J32 WS B LTD', 'J32WSBEQ', 'J32WSB', 'N')");
            }
            int limit = ConfigurationService.MarketWatchLimit;
            ConfigurationService.MarketWatchLimit = -1;
            using (FeedServerTests feed = new FeedServerTests())
            {
                feed.LogIn("secret");
                MarketTests.MapContextMenus();
                EltaDor.UI.Forms.Market.MarketWatchForm watch = new EltaDor.UI.Forms.Market.MarketWatchForm();
                watch.AddScrips(new[] { new[] { "NSE", "J32WSAEQ", "990331", "J32WSA", "J32 WS A LTD" }, new[] { "NSE", "J32WSBEQ", "990332", "J32WSB", "J32 WS B LTD" } });
                watch.ShowMe(null);
                new EltaDor.UI.Forms.View.MessageLog().Show();
                string file = Path.Combine(ConfigurationService.WorkSpacePath, "EltaDor.wks");
                object saved = CommonUtility.SaveWorkspace(file, null, new Dictionary<string, bool> { { "mnuToolbar", true }, { "mnuStatusbar", true } });
                CloseWorkspaceWindows();
                Dictionary<string, bool> bars = (Dictionary<string, bool>)Call(controller, "LoadWorkSpace", CommonUtility.LoadDefaultWorkspace(file, null));
                Assert.Equal(new[] { "mnuStatusbar", "mnuToolbar" }, bars.Keys.OrderBy(k => k));
                AssertWorkspaceWindows();

                using (EltaDor.Stubs.TradingServer.TradingService service = new EltaDor.Stubs.TradingServer.TradingService(int.Parse(ConfigurationManager.AppSettings["TSServicePort"])))
                {
                    service.Start();
                    Assert.Empty((ArrayList)Call(controller, "GetWorkSpace"));
                    Call(controller, "SaveServerSideWorkSpace", saved);
                    ArrayList fetched = (ArrayList)Call(controller, "GetWorkSpace");
                    CloseWorkspaceWindows();
                    bars = (Dictionary<string, bool>)Call(controller, "LoadWorkSpace", fetched);
                }
                Assert.Equal(new[] { "mnuStatusbar", "mnuToolbar" }, bars.Keys.OrderBy(k => k));
                AssertWorkspaceWindows();
                CloseWorkspaceWindows();

                File.WriteAllText(file, "J32 not a workspace");
                Assert.Equal("EltaDor", AnswerMessageBox(() => Assert.Null(CommonUtility.LoadDefaultWorkspace(file, null))));
            }
            ConfigurationService.MarketWatchLimit = limit;
        }

        /// <summary>The watch of the two scrips and the message log, open again</summary>
        static void AssertWorkspaceWindows()
        {
            EltaDor.UI.Forms.Market.MarketWatchForm watch = Application.OpenForms.OfType<EltaDor.UI.Forms.Market.MarketWatchForm>().Single();
            Assert.Equal(new[] { "NSE!J32WSAEQ", "NSE!J32WSBEQ" }, watch.ViewInstance.GetQuotePacketData().Cast<EltaDor.DataFeed.QuotePacket>().Select(q => q.MapKey));
            Assert.Single(Application.OpenForms.OfType<EltaDor.UI.Forms.View.MessageLog>());
        }

        /// <summary>The market watches and message logs open, closed as the user closes them (a watch without asking to save it)</summary>
        static void CloseWorkspaceWindows()
        {
            foreach (Form window in Application.OpenForms.Cast<Form>().Where(f => f is EltaDor.UI.Forms.Market.MarketWatchForm || f is EltaDor.UI.Forms.View.MessageLog).ToArray())
            {
                window.Tag = "FORCECLOSE";
                window.Close();
            }
        }

        /// <summary>
        /// A colour changed in the Customize window is written to the colour file the next session reads, and a theme
        /// chosen there becomes the default theme
        /// </summary>
        [Fact]
        public void Customize_AColourChangeIsSavedToTheColourFile_AndAThemeChosenIsKept()
        {
            string colourFile = ConfigurationManager.AppSettings["ColorXml"], colours = File.ReadAllText(colourFile);
            bool loaded = CacheUtil.ColorDoc.DocumentElement != null;
            // the colour, font and layout files the program reads at its start (EltaDorApplication.InitialiseServices)
            EltaDorApplication.RefreshXMLInCache();
            Customize form = new Customize();
            try
            {
                form.Show();
                Assert.Equal("Admin Message", Field<ListBox>(form, "ptLstViews").SelectedItem.ToString());
                GridItem colour = Field<PropertyGrid>(form, "ptPropGrid").SelectedGridItem.Parent.GridItems.Cast<GridItem>().Single(g => g.Label == "View BackgroundColor");
                // the grid's colour editor setting the value the user picked
                object[] edit = { System.Drawing.Color.FromArgb(1, 2, 3), null };
                Assert.True((bool)colour.GetType().GetMethod("SetValue").Invoke(colour, edit), (string)edit[1]);
                ComboBox themes = Field<ComboBox>(form, "cboThemeList");
                themes.SelectedItem = themes.Items.Cast<object>().Single(t => t.ToString() == "Turquoise");
                Field<Button>(form, "ptBtnOK").PerformClick();

                EltaDorApplication.RefreshXMLInCache();
                Assert.Equal("1,2,3", EltaDorApplication.colorDoc.SelectSingleNode("Color/View[@id='Admin Message']/Attribute[@name='View']/BackgroundColor/UserDefined").InnerText);
                Assert.True(Themes.GetThemesList()["Turquoise"]);
            }
            finally
            {
                form.Close();
                Themes.SetDefaultTheme("Default");
                PutBackColours(colourFile, colours, loaded);
            }
        }

        /// <summary>The colour file as it was; unless the program's files were loaded before, other tests' windows find no customisation, as before</summary>
        internal static void PutBackColours(string colourFile, string colours, bool loaded)
        {
            File.WriteAllText(colourFile, colours);
            if (!loaded)
            {
                CacheUtil.ColorDoc = new System.Xml.XmlDocument();
                CacheUtil.FontDoc = new System.Xml.XmlDocument();
                CacheUtil.LayoutDoc = new System.Xml.XmlDocument();
                Array.Clear(CacheUtil.CustomizeNodeList, 0, CacheUtil.CustomizeNodeList.Length);
            }
        }

        /// <summary>The Swap Application window (mnuSwapApplication) opens with the application running chosen, nothing to apply yet</summary>
        [Fact]
        public void SwapApplication_OpensWithTheRunningApplicationChosen()
        {
            using (SwapApplication form = new SwapApplication("SwapApplication"))
            {
                form.Show();
                Assert.True(Field<Syncfusion.Windows.Forms.Tools.RadioButtonAdv>(form, "rdbEltaDor").Checked);
                Assert.False(Field<Button>(form, "btnApply").Enabled);
            }
        }

        /// <summary>The main window as the forms call it (IMainController), doing nothing: MainForm cannot be made under Mono</summary>
        class MainWindow : RealProxy
        {
            public MainWindow() : base(typeof(IMainController))
            {
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                Type returns = ((MethodInfo)call.MethodBase).ReturnType;
                return new ReturnMessage(returns.IsValueType && returns != typeof(void) ? Activator.CreateInstance(returns) : null, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
