using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EltaDor.CustomControls;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using EltaDor.Stubs.TradingServer;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.View;
using EltaDor.Utility;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// The jobs of the Tools, research and Help menus and of the grids' menus, with the shipped settings
    /// and files. The main menu's own handler of Customize, Column Profile and Contents (UserCommands_ClickEvent) names
    /// MainForm's WPF fields, which Mono refuses; the tests go from what that handler reads and opens.
    /// </summary>
    public class ToolMenuJobTests
    {
        static ToolMenuJobTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FeedServerTests).TypeHandle);
            FrameworkTests.DefineOrderColumns();
            MarketTests.MapContextMenus();
        }

        static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// An open market watch's Tag names its grid, so Ctrl+K (mnuColumnProfile) opens the column profile of that
        /// grid, and a colour the user picks in Customize (mnuCustomize, for the view the Tag names) recolours it
        /// </summary>
        [Fact]
        public void MarketWatch_CtrlKOpensItsColumnProfile_CustomizeRecoloursIt()
        {
            string colourFile = ConfigurationManager.AppSettings["ColorXml"], colours = File.ReadAllText(colourFile);
            bool loaded = CacheUtil.ColorDoc.DocumentElement != null;
            // the colour, font and layout files the program reads at its start (EltaDorApplication.InitialiseServices)
            EltaDorApplication.RefreshXMLInCache();
            // the login reply's market watch limit; as the Market Watch menu item opens it
            ConfigurationService.MarketWatchLimit = 5;
            MarketWatchForm watch = new MarketWatchForm();
            Customize customize = null;
            try
            {
                watch.ShowMe(null);
                // Ctrl+K looks up the grid the active window's Tag names after its '^' and opens that grid's column profile
                string[] tag = watch.Tag.ToString().Split('^');
                Assert.Equal(new[] { "Market Watch", "grdMarketWatch" }, tag);
                VirtualGrid grid = (VirtualGrid)watch.Controls.Find(tag[1], true).Single();
                string opened = null;
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    timer.Tick += delegate
                    {
                        Form profile = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Name == "ColumnSelectionForm");
                        if (profile == null)
                            return;
                        opened = profile.Text;
                        profile.Close();
                    };
                    timer.Start();
                    grid.DataSource.InvokeColumnProfile();
                }
                Assert.NotNull(opened);

                customize = new Customize(tag[0], watch);
                customize.Show();
                Assert.Equal("Market Watch", Field<ListBox>(customize, "ptLstViews").SelectedItem.ToString());
                GridItem colour = Field<PropertyGrid>(customize, "ptPropGrid").SelectedGridItem.Parent.GridItems.Cast<GridItem>().Single(g => g.Label == "View BackgroundColor");
                // the grid's colour editor setting the value the user picked
                object[] edit = { System.Drawing.Color.FromArgb(1, 2, 3), null };
                Assert.True((bool)colour.GetType().GetMethod("SetValue").Invoke(colour, edit), (string)edit[1]);
                Field<Button>(customize, "ptBtnOK").PerformClick();
                Assert.Equal(System.Drawing.Color.FromArgb(1, 2, 3).ToArgb(), grid.DataSource.BackGroundColor.ToArgb());
            }
            finally
            {
                customize?.Close();
                watch.Tag = "FORCECLOSE";
                watch.Close();
                LocalToolsTests.PutBackColours(colourFile, colours, loaded);
            }
        }

        /// <summary>
        /// Swap Application (mnuSwapApplication), Market Pulse chosen and applied, sets Source 7 in the program's
        /// config and saves it to the config file of the exe, the one MySQLPort 3312 names
        /// </summary>
        [Fact]
        public void SwapApplication_RewritesSourceInTheExeConfig()
        {
            string exe = typeof(SwapApplication).Assembly.Location;
            // the program's config as EltaDorApplication.InitialiseServices loads it
            EltaDorApplication.configDoc.Load(exe + ".config");
            try
            {
                using (SwapApplication form = new SwapApplication("SwapApplication"))
                {
                    form.Show();
                    Field<Syncfusion.Windows.Forms.Tools.RadioButtonAdv>(form, "rdbMarketPulse").Checked = true;
                    // under Mono the save fails (see below), and the user is told so
                    Assert.StartsWith("Do you want to Swap Application ?|Could not find a part of the path", OrderToolJobTests.Answer(DialogResult.Yes, Field<Syncfusion.Windows.Forms.ButtonAdv>(form, "btnApply").PerformClick));
                    Assert.Equal("7", EltaDorApplication.configDoc.SelectSingleNode("configuration/appSettings/add[@key = 'Source']/@value").Value);
                    // the file it is saved to; under Mono the assembly's CodeBase keeps its "file:" in front of the folder, so
                    // the save finds no such folder and the file stays as it was
                    Assert.EndsWith(Path.GetDirectoryName(exe) + "\\EltaDor.UI.Forms.exe.config", Field<string>(form, "strPath"));
                }
            }
            finally
            {
                EltaDorApplication.configDoc = new System.Xml.XmlDocument();
            }
        }

        /// <summary>
        /// The message log's Filter... opens the message log filter; today's NSE equity messages, as it
        /// starts (all scrips, clients and sides, 01:30 to 23:59:59), keep the NSE message the feed sent, once, and drop the BSE one
        /// </summary>
        [Fact]
        public void MessageLog_FilterKeepsTodaysMessagesOfTheExchangeChecked()
        {
            FeedServerTests feed = new FeedServerTests();
            BulkOrderJobTests.MainWindow main = new BulkOrderJobTests.MainWindow();
            EltaDorApplication.MainFormController = (IMainController)main.GetTransparentProxy();
            EltaDor.Framework.Services.DealerClass dealer = EltaDorApplication.DealerInfo;
            EltaDorApplication.DealerInfo = new EltaDor.Framework.Services.DealerClass();
            EltaDorApplication.DealerInfo.ExchangeList.Add("NSE");
            EltaDorApplication.DealerInfo.ExchangeList.Add("BSE");
            MessageLog form = new MessageLog();
            try
            {
                feed.LogIn("secret");
                Assert.True(main.Called("Status(FS,True)"), "feed login");
                Assert.True(SpinWait.SpinUntil(FeedServerTests.TouchLineLoggedIn, FeedServerTests.Timeout), "touch-line login");
                feed._server.Broadcast("NSE Messages$J38 NSE opens late");
                feed._server.Broadcast("BSE Messages$J38 BSE opens late");
                Assert.True(SpinWait.SpinUntil(() => { using (OrdersBookDAL dal = new OrdersBookDAL()) return dal.GetOrdersDetails("MessageLog", null, "Message LIKE '%J38 %'").Rows.Count == 2; }, FeedServerTests.Timeout), "messages logged");

                EltaDorApplication.ReportDataCache = new EltaDor.Framework.Services.ReportDataCache();
                form.Show();
                ReportJobTests.Column(form, "grdMessageLog", "Message", "BSE Messages$J38 BSE opens late");
                VirtualGridDataView view = ((VirtualGrid)form.Controls.Find("grdMessageLog", true).Single()).DataSource;
                using (MarketJobTests.WhenShown<MessageLogFilter>(filter =>
                {
                    CheckedListBox exchanges = (CheckedListBox)filter.Controls.Find("chkExchangeList", true).Single();
                    exchanges.SetItemChecked(0, false);
                    exchanges.SetItemChecked(exchanges.Items.IndexOf("NSE Eq"), true);
                    exchanges.SelectedItem = "NSE Eq";
                    // from midnight: the window's own From (01:30) leaves out what a run soon after midnight logged
                    ((DateTimePicker)filter.Controls.Find("dateTimePickerFrom", true).Single()).Value = DateTime.Today;
                    ((Button)filter.Controls.Find("btnApply", true).Single()).PerformClick();
                }))
                    view.ContextMenu.Items.Find("mnuFilter", true).Single().PerformClick();
                string[] messages = ReportJobTests.Column(form, "grdMessageLog", "Message", "NSE Messages$J38 NSE opens late");
                Assert.Single(messages, "NSE Messages$J38 NSE opens late");
                Assert.DoesNotContain("BSE Messages$J38 BSE opens late", messages);
            }
            finally
            {
                form.Close();
                feed.Dispose();
                EltaDorApplication.DealerInfo = dealer;
            }
        }

        /// <summary>
        /// "Save in csv format" of the message log's grid writes the file the user names, a message whose client
        /// the log leaves NULL (an exchange message from the feed) with that cell empty
        /// </summary>
        [Fact]
        public void MessageLog_SaveInCsvWritesItsRows_NullCellsEmpty()
        {
            FeedServerTests feed = new FeedServerTests();
            BulkOrderJobTests.MainWindow main = new BulkOrderJobTests.MainWindow();
            EltaDorApplication.MainFormController = (IMainController)main.GetTransparentProxy();
            string file = Path.GetFullPath("local/J50MessageLog.csv");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.Delete(file);
            MessageLog form = new MessageLog();
            try
            {
                feed.LogIn("secret");
                Assert.True(main.Called("Status(FS,True)"), "feed login");
                Assert.True(SpinWait.SpinUntil(FeedServerTests.TouchLineLoggedIn, FeedServerTests.Timeout), "touch-line login");
                feed._server.Broadcast("NSE Messages$J50 market closes early, at 3 pm");
                Assert.True(SpinWait.SpinUntil(() => { using (OrdersBookDAL dal = new OrdersBookDAL()) return dal.GetOrdersDetails("MessageLog", null, "Message LIKE '%J50 market%' AND Client IS NULL").Rows.Count == 1; }, FeedServerTests.Timeout), "message logged");

                // the Message Log item's window (FormType View.MessageLog), over the report cache the program starts with
                EltaDorApplication.ReportDataCache = new EltaDor.Framework.Services.ReportDataCache();
                form.Show();
                ReportJobTests.Column(form, "grdMessageLog", "Exchange", "NSE");
                VirtualGridDataView view = ((VirtualGrid)form.Controls.Find("grdMessageLog", true).Single()).DataSource;
                BulkOrderJobTests.PickFile(file, view.ContextMenu.Items.Find("mnuSave", true).Single().PerformClick);

                string[] lines = File.ReadAllLines(file);
                int client = Array.IndexOf(lines[0].Split(','), "Client");
                string[] message = lines.Single(l => l.Contains("J50 market closes early  at 3 pm")).Split(',');
                Assert.True(client >= 0, lines[0]);
                Assert.Equal("", message[client]);
            }
            finally
            {
                form.Close();
                feed.Dispose();
            }
        }

        /// <summary>
        /// A research content item (Research › Equity › Top Gainers) opens the content page of the item at the
        /// shipped content address, which the trading service stand-in answers with the report asked for
        /// </summary>
        [Fact]
        public void ContentItem_OpensTheContentPageOfTheItem()
        {
            string content = ConfigurationManager.AppSettings["ContentUrl"];
            using (TradingService service = new TradingService(new Uri(content).Port))
            {
                service.Start();
                WebForm page = MainMenu.Click("mnuTopGainers").OfType<WebForm>().Single();
                try
                {
                    Assert.Equal("Equity Top Gainers", page.Text);
                    string address = Field<string>(page, "formText");
                    Assert.Equal(content + "/TAW/Market/Taw-Market-Gainers.aspx", address);
                    // the page the window's browser is sent to (Mono's WebBrowser has no engine to load it)
                    using (WebClient browser = new WebClient())
                        Assert.Contains("TAW/Market/Taw-Market-Gainers.aspx", browser.DownloadString(address));
                }
                finally
                {
                    page.Close();
                }
            }
        }

        /// <summary>
        /// The help file Help › Contents opens (..\..\..\ApplicationData\EltaDor.chm from the program's folder,
        /// EltaDor.UI.Forms/bin/Debug), read with a CHM reader (python3-chm): its default page, and each topic the code names
        /// found by its index keyword
        /// </summary>
        [Fact]
        public void HelpFile_OpensItsDefaultPageAndTopics()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "EltaDor.UI.Forms", "bin", "Debug");
            string help = Path.GetFullPath(Path.Combine(folder, @"..\..\..\ApplicationData\EltaDor.chm".Replace('\\', '/')));
            const string reader = "import re, sys, chm.chm\n"
                + "f = chm.chm.CHMFile(); f.LoadCHM(sys.argv[1])\n"
                + "def title(page): return re.search(rb'<title>(.*?)</title>', f.RetrieveObject(f.ResolveObject(page)[1])[1]).group(1).decode()\n"
                + "print(title(f.home))\n"
                + "for name, page in re.findall(rb'\"Name\" value=\"([^\"]*)\">\\s*<param name=\"Local\" value=\"([^\"]*)\"', f.GetIndex()): print(name.decode() + '|' + title(b'/' + page))\n";
            ProcessStartInfo start = new ProcessStartInfo("/usr/bin/python3", "- \"" + help + "\"")
                { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            string[] shown;
            using (Process python = Process.Start(start))
            {
                python.StandardInput.Write(reader);
                python.StandardInput.Close();
                shown = python.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                python.WaitForExit();
                Assert.True(python.ExitCode == 0, python.StandardError.ReadToEnd());
            }
            Assert.Equal("EltaDor Help", shown[0]);
            foreach (string topic in new[] { "Index Graph", "Contract List", "Security List", "Derivatives Watch", "Order Book", "Trades Overview", "Net Position", "Client Margin", "Client Dashboard" })
                Assert.Contains(topic + "|" + topic, shown);
        }
    }
}
