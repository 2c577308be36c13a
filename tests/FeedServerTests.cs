using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.Utility;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace EltaDor.Tests
{
    /// <summary>
    /// Live prices as the program takes them in after login (EltaDorApplication.ConnectToDFC,
    /// FeedReceiver, FeedReader, ApplicationController, the watch controllers) into a market watch
    /// and a market picture's views, from the feed server stand-in on free 127.0.0.1 ports.
    /// </summary>
    public class FeedServerTests : IDisposable
    {
        internal static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);
        internal readonly MainFormRecorder MainForm = new MainFormRecorder();
        internal readonly FeedServer.FeedServer _server;

        static FeedServerTests()
        {
            ConfigurationService.SetDataBaseProviderAndConnectionString();
            ConfigurationService.SetServerSettings();
            EltaDorApplication.ProxyCredientials = new ProxyCredentials();
            EltaDorApplication.DealerInfo = new DealerClass();
            EltaDorApplication.ApplicationController = new ApplicationController();
            Use(NewController());
            EltaDorApplication.WatchController = new WatchController<IBaseView, QuotePacket>();
            EltaDorApplication.MarketDepthController = new WatchController<IBaseView, MDepthPacket>();
            ConfigurationService.IsAsciiFeedStructure = true;
            ConfigurationService.ScripLimit = 50;
            // History packets come from the REST API server, which these tests do not run; their
            // request's HttpUtility would, in xunit's AppDomain under Mono, swap out the test config.
            PreferencesController.IsHistoryPacketFromService = false;
        }

        /// <summary>
        /// The program makes one TradeController (EltaDorApplication.InitialiseServices); the tests make one per class or
        /// login, and each starts a view-refresh loop that never ends. The loops share ConfigurationService's refresh flags
        /// (the M2M pass's shouldNetPositionRefreshForM2M): the first loop to see one clears it and refreshes its own
        /// controller's views, so the program's net position windows missed the feed's prices. A controller's loop runs
        /// only while it is the program's (Use).
        /// </summary>
        static readonly List<TradeController> Controllers = new List<TradeController>();
        static readonly FieldInfo RefreshLoop = typeof(TradeController).GetField("tProcessRefreshViews", BindingFlags.Instance | BindingFlags.NonPublic);

        internal static TradeController NewController()
        {
            TradeController controller = new TradeController();
            Controllers.Add(controller);
            Use(EltaDorApplication.TradeController ?? controller);
            return controller;
        }

        /// <summary>Makes the controller the program's: its refresh loop runs (again), the others' stop</summary>
        internal static void Use(TradeController controller)
        {
            EltaDorApplication.TradeController = controller;
            foreach (TradeController other in Controllers)
            {
                Thread loop = (Thread)RefreshLoop.GetValue(other);
                if (other != controller && loop.IsAlive)
                {
                    loop.Abort();
                    loop.Join();
                }
                else if (other == controller && !loop.IsAlive)
                {
                    loop = new Thread((ThreadStart)Delegate.CreateDelegate(typeof(ThreadStart), other, "startProcessingRefreshViews"));
                    RefreshLoop.SetValue(other, loop);
                    loop.Start();
                }
            }
        }

        public FeedServerTests() : this(new FeedServer.Market(7, null))
        {
        }

        /// <summary>The feed stand-in with the prices of the market given (a tick file's), its touch-line feed on the config's port</summary>
        internal FeedServerTests(FeedServer.Market market)
        {
            _server = new FeedServer.FeedServer(new Dictionary<string, string> { { "DEALER1", "secret" } }, market, 50, false);
            _server.Start(0, int.Parse(ConfigurationService.TouchLinePortNumber));
            EltaDorApplication.MainFormController = (IMainController)MainForm.GetTransparentProxy();
            // the receiver the program's start makes (InitialiseServices), which its logins connect: each test's session
            // starts with no keys (FeedTests' receivers take over FeedReceiver's static interpreters)
            if (EltaDorApplication.DataFeed != null)
                EltaDorApplication.DataFeed.disconnect();
            EltaDorApplication.DataFeed = new FeedReceiver(EltaDorApplication.ProxyCredientials);
        }

        public void Dispose()
        {
            if (EltaDorApplication.DataFeed != null)
                EltaDorApplication.DataFeed.disconnect();
            // as logout does: the underlyings that futures brought into the static watch leave it
            if (EltaDorApplication.ReportDataCache != null)
                EltaDorApplication.WatchController.CloseStaticMWatch();
            _server.Dispose();
        }

        internal void LogIn(string password)
        {
            // as the main window's login does: a feed connected before is disconnected first (a reader left running would
            // outlive the tests and hold up the runner's unload)
            if (EltaDorApplication.DataFeed != null)
                EltaDorApplication.DataFeed.disconnect();
            EltaDorApplication.ConnectToDFC("DEALER1", password, "127.0.0.1", _server.BroadcastPort.ToString());
        }

        /// <summary>True once the touch-line reader ConnectToDFC connects has its login reply (FeedReceiver.TouchLineConnectSucceeded)</summary>
        internal static bool TouchLineLoggedIn()
        {
            return typeof(FeedReceiver).GetField("touchlineconnectResponse", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(EltaDorApplication.DataFeed) != null;
        }

        [Fact]
        public void MarketWatchGetsQuotesOfItsScrips_UntilOneIsRemoved()
        {
            LogIn("secret");
            Assert.True(MainForm.Called("Status(FS,True)"), "feed login");
            VirtualGridDataView watch = new VirtualGridDataView(new TestGrid(), null, "QP", "Market Watch");
            watch.AddScrips(new[] { new[] { "NSE", "2885", "2885", "RELIANCE", "RELIANCE" }, new[] { "NSE", "1594", "1594", "INFY", "INFY" } });

            QuotePacket reliance = Quote(watch, "2885"), infy = Quote(watch, "1594");
            Assert.True(SpinWait.SpinUntil(() => Traded(reliance) > 0 && Traded(infy) > 0, Timeout), "quotes of both scrips");
            Assert.Equal(reliance.getFieldValue("LTP"), EltaDorApplication.WatchController.getLatestMP("NSE", "2885"));
            long before = Traded(infy);
            Assert.True(SpinWait.SpinUntil(() => Traded(infy) > before, Timeout), "the quote moves");

            watch.RemoveScrip("NSE", "2885");
            Thread.Sleep(300);
            long removed = Traded(reliance);
            before = Traded(infy);
            Assert.True(SpinWait.SpinUntil(() => Traded(infy) > before + 20, Timeout), "the other scrip goes on");
            Assert.Equal(removed, Traded(reliance));
        }

        [Fact]
        public void MarketPictureGetsTheQuoteAndDepthOfItsScrip()
        {
            LogIn("secret");
            Assert.True(MainForm.Called("Status(FS,True)"), "feed login");
            MarketPictureView picture = new MarketPictureView("MARKETPICTURE", new Form());
            VirtualGridDataView bestBidOffer = new VirtualGridDataView(new TestGrid(), null, "MP", "BESTBIDOFFER");
            picture.AddScrip("NSE", "2885", "2885", "RELIANCE", "RELIANCE");
            bestBidOffer.AddScripMarketDepth("NSE", "2885", "2885", "RELIANCE", "RELIANCE", true);

            Assert.True(SpinWait.SpinUntil(() => bestBidOffer.RowCount == 5, Timeout), "five depth levels");
            MDepthPacket depth = EltaDorApplication.DataFeed.getMDepthPacket("NSE!2885");
            Assert.True(double.Parse(depth.GetFieldValue(0, "BESTBUYRATE", false)) < double.Parse(depth.GetFieldValue(0, "BESTSELLRATE", false)));
            QuotePacket quote = (QuotePacket)EltaDorApplication.ApplicationController.SelectedPacket;
            Assert.Equal("NSE!2885", quote.MapKey);
            Assert.True(SpinWait.SpinUntil(() => Traded(quote) > 0, Timeout), "the picture's quote");
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            LogIn("wrong");
            Assert.True(MainForm.Called("SetDfcMessage(DfcMessage,Invalid User or Password)"), "refusal shown");
            Assert.True(MainForm.Called("Status(FS,False)"), "feed shown disconnected");
        }

        static QuotePacket Quote(VirtualGridDataView watch, string scripCode)
        {
            foreach (QuotePacket quote in watch.GetQuotePacketData())
                if (quote.MapKey == "NSE!" + scripCode)
                    return quote;
            throw new Xunit.Sdk.XunitException("NSE!" + scripCode + " not in the watch");
        }

        /// <summary>
        /// Total traded quantity: grows with every trade the feed reports.
        /// </summary>
        internal static long Traded(QuotePacket quote)
        {
            long ttq;
            return long.TryParse(quote.getFieldValue("TTQ"), out ttq) ? ttq : 0;
        }

        /// <summary>
        /// The main window as the controllers see it (IMainController): records the calls.
        /// </summary>
        internal class MainFormRecorder : RealProxy
        {
            public readonly ConcurrentQueue<string> Calls = new ConcurrentQueue<string>();

            public MainFormRecorder() : base(typeof(IMainController))
            {
            }

            public bool Called(string call)
            {
                return SpinWait.SpinUntil(() => Calls.Contains(call), Timeout);
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                Calls.Enqueue(call.MethodName + "(" + string.Join(",", call.InArgs) + ")");
                Type returns = ((MethodInfo)call.MethodBase).ReturnType;
                return new ReturnMessage(returns.IsValueType && returns != typeof(void) ? Activator.CreateInstance(returns) : null, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// A grid that only hosts the view in a form.
        /// </summary>
        class TestGrid : IVirtualGrid
        {
            public Form InitializeGrid(Color backGroundColor, bool multipleRowSelection) { return new Form(); }
            public void FreezeColumnTill(int tillColIndex) { }
            public void FreezeRegion(int rowIndex, int colIndex) { }
            public int GetFrozenColumnCount() { return 0; }
            public int GetSelectedcolumnIndexOnClick() { return 0; }
            public void RefreshGrid() { }
            public void RefreshGrid(int rowIndex, bool fullGrid, bool selectRow) { }
            public void SelectRow(int rowIndex) { }
            public void ReSetColumnWidths() { }
            public void SetBackColor(Color color) { }
            public void SetColumnWidth(int colIndex) { }
            public void SetColumnWidth(int colIndex, int width) { }
            public void SetColumnWidth(int colIndex, bool isHeaderSize) { }
            public void SetForeColor(Color color) { }
            public void SetContextMenu(object contextMenu) { }
            public void SetRowsHeight(string ViewName) { }
            public void UpdateScrollBar() { }
            public GridBorderStyle VirtualGridBorderStyle { get; set; }
        }
    }
}
