using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using EltaDor.Collections;
using EltaDor.DataFeed;
using EltaDor.TradeAPI.Entity;
using EltaDor.TradeAPI.Manager;
using EltaDor.Utility;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;

namespace EltaDor.Framework
{
    /// <summary>
    /// Holds the running services of the application: the controllers, the caches, the trade
    /// manager and the data feed. InitialiseServices creates them once at start; the UI sets
    /// MainFormController, ColumnMapper and ContextMenuMapper itself.
    /// </summary>
    public static class EltaDorApplication
    {
        #region Services
        public static DealerClass DealerInfo;
        public static ApplicationController ApplicationController;
        public static TradeController TradeController;
        public static ReportDataCache ReportDataCache;
        public static TradeAdaptor TradeAdaptor;
        public static WatchController<IBaseView, QuotePacket> WatchController;
        public static WatchController<IBaseView, MDepthPacket> MarketDepthController;
        public static NewsController NewsController;
        public static BroadcastController BroadcastController;
        public static TradeManager TradeManager;
        public static FeedReceiver DataFeed;
        public static ProxyCredentials ProxyCredientials;
        public static EventLogger EventLogger;
        public static MessagesLogger MessagesLogger;
        public static ProcessCSVFile ProcessCSVFile;
        public static IMainController MainFormController;
        public static BaseContextMenuMapper ContextMenuMapper;
        /// <summary>
        /// The UI's column mapper; its constructor fills ColumnDefinitions.
        /// </summary>
        public static object ColumnMapper;
        #endregion

        #region Shared data
        public static ArrayList ColumnDefinitions = new ArrayList();
        public static ImageList ImageList = new ImageList();
        public static DataTable Categories = new DataTable("Categories");
        public static DataRow SelectedRow;
        public static DataRow AlertLogSelectedRow;
        public static DataRow OBLSelectedRow;
        public static DataRow DPHSelectedRow;
        public static int MarketPicQuantity;
        public static double MarketPicPrice;
        public static string MPBuySell;
        public static int orderSliceSequenceCounter;
        public static ConcurrentDictionary<int, object> SliceOrderDictionary = new ConcurrentDictionary<int, object>();
        public static ConcurrentDictionary<int, int> _DealerSliceOrderDictionary = new ConcurrentDictionary<int, int>();
        public static ConcurrentDictionary<int, bool> DicProcessRunningSlice = new ConcurrentDictionary<int, bool>();
        public static ConcurrentQueue<int[]> SliceQueue = new ConcurrentQueue<int[]>();
        #endregion

        #region Xml documents
        public static XmlDocument configDoc = new XmlDocument();
        public static string ConfigFileName = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        public static XmlDocument tmpcolorDoc = new XmlDocument();
        public static XmlDocument tmpfontDoc = new XmlDocument();
        public static XmlDocument tmplayoutDoc = new XmlDocument();

        public static XmlDocument colorDoc { get { return CacheUtil.ColorDoc; } set { CacheUtil.ColorDoc = value; } }
        public static XmlDocument fontDoc { get { return CacheUtil.FontDoc; } set { CacheUtil.FontDoc = value; } }
        public static XmlDocument layoutDoc { get { return CacheUtil.LayoutDoc; } set { CacheUtil.LayoutDoc = value; } }
        public static XmlNodeList[] CustomizeNodeList { get { return CacheUtil.CustomizeNodeList; } }
        public static string ColorFilename { get { return CacheUtil.ColorFilename; } }
        public static string FontFilename { get { return CacheUtil.FontFilename; } }
        public static string LayoutFilename { get { return CacheUtil.LayoutFilename; } }

        /// <summary>
        /// Reloads the colour, font and layout files and their node lists.
        /// </summary>
        public static void RefreshXMLInCache()
        {
            CacheUtil.RefreshXMLInCache();
        }
        #endregion

        /// <summary>
        /// Reads the server settings from the config file and creates the services. Trade replies
        /// go to the ApplicationController.
        /// </summary>
        public static void InitialiseServices()
        {
            ConfigurationService.SetConfigurationProperties();
            if (System.IO.File.Exists(ConfigFileName))
                configDoc.Load(ConfigFileName);
            Categories.Columns.Add("CategoryName");
            Categories.Columns.Add("ExchangeName");
            Categories.Columns.Add("MarketType");
            RefreshXMLInCache();

            ProxyCredientials = new ProxyCredentials();
            DealerInfo = new DealerClass();
            DealerInfo.ExecutionClass = ConfigurationService.getTradingSource().Trim().Equals("7") ? Constants.EXECUTIONCLASS_MP : Constants.EXECUTIONCLASS_IXVANIA;
            ApplicationController = new ApplicationController();
            TradeManager = new TradeManager(ProxyCredientials, DealerInfo.ExecutionClass);
            TradeManager.TradeResponse = ApplicationController;
            TradeController = new TradeController();
            ReportDataCache = new ReportDataCache();
            TradeAdaptor = new TradeAdaptor();
            WatchController = new WatchController<IBaseView, QuotePacket>();
            MarketDepthController = new WatchController<IBaseView, MDepthPacket>();
            // The login reply already reads the feed's settings (DealerClass: plain UDP or not);
            // ConnectToDFC connects a feed once the login is through.
            DataFeed = new FeedReceiver(ProxyCredientials);
            NewsController = new NewsController();
            BroadcastController = new BroadcastController();
            EventLogger = new EventLogger();
            MessagesLogger = new MessagesLogger();
            ProcessCSVFile = new ProcessCSVFile();
        }

        /// <summary>
        /// Connects to the broadcast feed server (DFC) with the dealer's login and the feed
        /// settings of the config file. Feed events go to the ApplicationController.
        /// </summary>
        public static void ConnectToDFC(string userId, string password, string serverIPAddress, string serverPortNumber)
        {
            // the receiver InitialiseServices made is connected again: it keeps the keys of the windows open
            // (registeredKeys) and sends them once logged in
            if (DataFeed == null)
                DataFeed = new FeedReceiver(ProxyCredientials);
            DataFeed.ControlEventInterface = ApplicationController;
            DataFeed.User = userId;
            DataFeed.Password = password;
            DataFeed.ServerIpAddress = serverIPAddress;
            DataFeed.ServerPortNumber = ToPort(serverPortNumber);
            DataFeed.Protocol = ConfigurationService.DfcServiceProtocol;
            DataFeed.Service = ConfigurationService.DfcServiceLevel;
            DataFeed.Group = ConfigurationService.DfcServiceGroup;
            DataFeed.UdpPortNumber = ToPort(ConfigurationService.UDPPortNumber);
            DataFeed.MulticastGroup = ConfigurationService.DfcMulticastGroup;
            DataFeed.domainIP = ConfigurationService.DfcDomainIP;
            DataFeed.domainPort = ConfigurationService.DfcDomainPort;
            DataFeed.TouchLineIpAddress = ConfigurationService.TouchLineIPAddress;
            DataFeed.TouchLinePortNumber = ToPort(ConfigurationService.TouchLinePortNumber);
            if (DataFeed.getQuoteSourceNumber("NSE") == null)
            {
                DataFeed.addQuoteSources(FeedSources);
                DataFeed.addQuoteFields(FieldNames("QP_"), null);
                DataFeed.addMdepthSources(FeedSources);
                DataFeed.addMdepthFields(FieldNames("MD_"));
            }
            if (DataFeed.initializeConnection())
            {
                DataFeed.connect();
                // the touch-line feed's reader, when the config integrates one (net position prices)
                DataFeed.TouchLineconnect();
            }
        }

        /// <summary>
        /// The exchanges' source numbers in feed keys ("4!scrip"), as the ASCII feed packets name them;
        /// 29 and 31 are the NSE and BSE auctions (keys of the auction chain, "29.1!scrip").
        /// </summary>
        private const string FeedSources = "BSE,1,COMBSE,2,NSE,4,COMNSE,5,MCX,7,NCDEX,8,CDNSE,13,MCXSX,14,CDBSE,17,NSEAU,29,BSEAU,31";

        /// <summary>
        /// The ASCII feed's quote (QP_) or depth (MD_) fields in their StaticModel slot order, e.g.
        /// "BIDQTY,BIDPRICE,..", so the packets hold every slot.
        /// </summary>
        private static string FieldNames(string prefix)
        {
            return string.Join(",", typeof(StaticModel).GetFields().Where(f => f.Name.StartsWith(prefix))
                .OrderBy(f => (int)f.GetValue(null)).Select(f => f.Name.Substring(prefix.Length).ToUpper()));
        }

        /// <summary>
        /// A port from the config; missing or not a number gives int.MaxValue, the feed's "not set".
        /// </summary>
        private static int ToPort(string port)
        {
            int value;
            return int.TryParse(port, out value) ? value : int.MaxValue;
        }

        /// <summary>
        /// Sends the logout request for the logged-in dealer to the trading server.
        /// </summary>
        public static void LogoutFromTradingServer()
        {
            if (DealerInfo != null && DealerInfo.IsLoginSuccess)
            {
                DealerInfo.MessageType = TradingType.Logout;
                TradeController.SendRequest(DealerInfo);
            }
        }
    }
}
