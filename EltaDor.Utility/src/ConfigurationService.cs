/*
 * Holds the terminal's process-wide settings and shared session state in static members, read
 * mostly from appSettings. SetConfigurationProperties runs a fixed chain of private setters that
 * copy keys into static fields behind properties; SetLoadBalancingSettings may fill server
 * addresses first, and SetServerSettings fills only those still empty, then may swap host names
 * for resolved IP addresses. Most get-prefixed methods re-read their key on each call and fall
 * back to an empty string or a fixed default, while the URL methods return ticker plant service
 * templates with $Name$ placeholders. Trading source, member id, touchline integration and
 * application path are cached on first use.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Timers;
using System.Windows.Forms;

namespace EltaDor.Utility
{
    /// <summary>
    /// Being static, every field here exists once per application domain and is shared by all
    /// callers. The field initializers run once, in textual order, before any static field is first
    /// read, so the appSettings reads and the host name lookup inside those initializers happen at
    /// that point and not at a call of your choosing.
    /// </summary>
    public static class ConfigurationService
    {
        #region Declaration

        private static string _eltaDorReportType = string.Empty;
        /// <summary>
        /// The DatabaseProvider setting is compared against these values with a case-sensitive
        /// Equals, so a setting of "mysql" does not match DB_MYSQL.
        /// </summary>
        public const string DB_MSACCESS = "MSAccess";
        public const string DB_SQLEXPRESS = "SQLExpress";
        public const string DB_MYSQL = "MySQL";
        /// <summary>
        /// The SQL form wraps Group in square brackets because GROUP is a reserved word in SQL
        /// Server syntax; the Access form is the bare column name.
        /// </summary>
        public const string DB_MSACCESS_FLD_GROUP = "Group";
        public const string DB_SQL_FLD_GROUP = "[Group]";
        /// <summary>
        /// The MySQL connection string built below names its database with its own literal text,
        /// not through this constant, so changing the constant alone does not change which database
        /// the connection string opens.
        /// </summary>
        public const string DATABASE_ELTADOR = "eltador";
        public const string DATABASE_COLUMNDEFINITION = "columndefinition";
        /// <summary>
        /// Null means the Source key has not been read yet. getTradingSource sets it once, and
        /// getTouchLineFeedIntegrated reads the field directly, so that method depends on
        /// getTradingSource having run first.
        /// </summary>
        private static string _source = null;
        /// <summary>
        /// Null until GetMemberId runs; after that it holds the upper-cased MemberId, or "" when
        /// that key is missing.
        /// </summary>
        private static string _memberId = null;
        /// <summary>
        /// Holds the last interval worked out by getTimeIntervalReportUpdation, as millisecond text
        /// such as "1000".
        /// </summary>
        private static string _timeIntervalM2MCal = null;
        /// <summary>
        /// Stays empty until SetDataBaseProviderAndConnectionString runs, which builds it through
        /// SetMySQLConnectionString.
        /// </summary>
        private static string _mySqlConnectionString = string.Empty;
        private static string _eltaDorConnectionString = string.Empty;
        /// <summary>
        /// Defaults to true and changes only when a caller writes Isparticipantmdb.
        /// </summary>
        private static bool _isparticipantmdb = true;
        private static string _timeIntervalMktMovement = string.Empty;
        private static string _applicationDataPath = string.Empty;
        private static string _colorFileName = string.Empty;
        private static string _fontFileName = string.Empty;
        private static string _applyFontFileName = string.Empty;
        private static string _ftpDownloadFolder = string.Empty;
        private static string _orderLogFilePath = string.Empty;
        private static string _workSpacePath = string.Empty;
        /// <summary>
        /// The trading and feed server fields have no initializer and start null.
        /// SetLoadBalancingSettings or SetServerSettings fill them, and both tests use
        /// IsNullOrEmpty, so null and empty count alike as not yet set.
        /// </summary>
        private static string _tradingServerIPAddress;
        private static string _tradingServerPortNumber;
        private static string _touchlineIPAddress;
        private static string _touchlinePortNumber;
        private static string _serverIPAddress;
        private static string _serverPortNumber;
        /// <summary>
        /// The chart address starts null. SetServerSettings only resolves it when it already holds
        /// a value; it does not read a chart address key.
        /// </summary>
        private static string _ChartIPAddress;
        private static string _ChartPortNumber;
        private static string _udpPortNumber;
        /// <summary>
        /// Service level, group and protocol are filled by SetServerSettings. A missing or
        /// unparsable ServiceLevel leaves the level at int.MaxValue rather than 0, so a zero test
        /// does not detect a missing level.
        /// </summary>
        private static int _dfcServiceLevel;
        private static string _dfcServiceGroup;
        private static string _dfcServiceProtocol;
        private static string _sslcertificateName;
        /// <summary>
        /// Multicast group and domain IP are normalised to null when their key is empty, so after
        /// SetServerSettings these two fields are either null or non-empty text.
        /// </summary>
        private static string _dfcMulticastGroup;
        private static string _dfcDomainIP;
        private static int _dfcDomainPort;
        /// <summary>
        /// The backup folder fields are refreshed from appSettings by OnlineBackUpSettings and its
        /// per-folder variants. A missing key then leaves null in the field, not the empty string
        /// it started with.
        /// </summary>
        private static string _onlineBackUpTrade = string.Empty;
        private static string _onlineBackUpOrder = string.Empty;
        private static string _onlineBackUpSpread = string.Empty;
        private static string _onlineBackUpEx = string.Empty;
        private static string _onlineBackUpDelivery = string.Empty;
        private static string _graphPropertiesGeneral = string.Empty;
        private static string _graphLineProperties = string.Empty;
        private static string _graphPointStyle = string.Empty;
        private static string _graphPlotStyle = string.Empty;
        /// <summary>
        /// Filled by SetServerSettings. getFtpServer, getUserId and getPassword read the same keys
        /// again on each call instead of using these fields.
        /// </summary>
        private static string _ftpServer = string.Empty;
        private static string _ftpUserID = string.Empty;
        private static string _ftpPassword = string.Empty;
        /// <summary>
        /// Changed only by SetMDepthRegistrationSettings, and only when the RegisterMdepthPacket
        /// key says true or false.
        /// </summary>
        private static bool _registerMDepthPacket = false;
        private static string _forgetPasswordUrl = string.Empty;
        /// <summary>
        /// The member comment fields act as run-time overrides: the matching get method returns a
        /// non-empty value from here before it looks at appSettings.
        /// </summary>
        private static string _MCXMemberComment = string.Empty;
        private static string _MCXSXMemberComment = string.Empty;
        private static string _ACEMemberComment = string.Empty;
        private static string _NSELMemberComment = string.Empty;        
        private static string _NCDEXMemberComment = string.Empty;
        /// <summary>
        /// These URL fields are plain holders exposed through setters. The ticker plant URL methods
        /// further down build their strings from the service address fields and do not read these.
        /// </summary>
        private static string _chartURL = string.Empty;
        private static string _marketMovement_URL = string.Empty;
        private static string _marketWatchLimitInfo = string.Empty;
        private static string _marketMessageLogURL = string.Empty;
        private static string _indicesDetailsURL = string.Empty;
        private static string _latestMarketPriceURL = string.Empty;
        private static string _MDepthURL = string.Empty;
        private static string _getIndianMarketsURL = string.Empty;
        /// <summary>
        /// The exchange URL properties have no setter. GetNSEURL and its siblings read the NSEURL,
        /// BSEURL, SEBIURL, MCXURL and NCDEXURL keys directly rather than these fields.
        /// </summary>
        private static string _NSEUrl = string.Empty;
        private static string _BSEUrl = string.Empty;
        private static string _SEBIUrl = string.Empty;
        private static string _MCXUrl = string.Empty;
        private static string _NCDEXUrl = string.Empty;
        /// <summary>
        /// Set to the trimmed DatabaseProvider key by SetDataBaseProviderAndConnectionString.
        /// </summary>
        private static string _dataBaseProvider = string.Empty;
        /// <summary>
        /// SetSQLUser and SetSQLPassword fill these from appSettings, and the SQLUser and
        /// SQLPassword setters let callers overwrite them afterwards.
        /// </summary>
        private static string _sqlExpressUser = string.Empty;
        private static string _sqlExpressPassword = string.Empty;
        private static bool _isWinNTAuthenticate = false;
        /// <summary>
        /// Script locations for the two databases, filled from EltaDorScriptLocation and
        /// ColumnDefinitionScriptLocation by their Set methods, trimmed.
        /// </summary>
        private static string _eltaDorSciptLoc = string.Empty;
        private static string _ColumnDefSciptLoc = string.Empty;
        /// <summary>
        /// SetServerSettings sets this from the StripHeader key on every run, so a value written
        /// through the property is replaced the next time that method runs.
        /// </summary>
        private static bool _StripHeader = false;
        private static string _showMCXTradeModify = string.Empty;
        private static string _contractInformation = string.Empty;
        private static string _getUsersetNames = string.Empty;
        private static string _getUsersetTickers = string.Empty;
        private static string _marketStausData = string.Empty;
        private static string _tokenUrl = string.Empty;
        private static bool _isPowerTrade = false;
        /// <summary>
        /// The three download mode flags are independent booleans; nothing in this class stops more
        /// than one of them being true at the same time.
        /// </summary>
        private static bool isFullDownload = false;
        private static bool isNoDownload = false;
        private static bool isIncrementalDownload = false;
        /// <summary>
        /// Cached by FullPath on its first call and never recomputed afterwards.
        /// </summary>
        private static string _Fullpath = null;
        /// <summary>
        /// These public fields stay 0 until a caller stores the screen size and theme colour in
        /// them.
        /// </summary>
        public static int ScreenWidth;
        public static int ScreenHeight;
        public static int ThemeColorValue;
        private static bool isPlain = false;
        /// <summary>
        /// Market watch limits start at 0 and change only through MarketWatchLimit and ScripLimit.
        /// </summary>
        private static int _marketWatchLimit = 0;
        /// <summary>
        /// A public field with no property around it; callers read and write it directly.
        /// </summary>
        public static bool _isAutoReconnect = true;
        private static int _marketWatchScripLimit = 0;
        private static bool _AllowedCharting = true;
        private static bool _AllowedDerivativeChain = true;
        private static bool _AllowLiveChat = true;
        /// <summary>
        /// The MDI position pairs start at 0 and change only through their properties.
        /// </summary>
        private static int _MDI_X = 0;
        private static int _MDI_Y = 0;
        private static int _MDI_X_Static = 0;
        private static int _MDI_Y_Static = 0;
        private static bool _mwLimitOver = false;
        private static bool _isDerivativeChainOpen = false;
        private static bool _isDerivativeChainKey = false;
        private static string _attachDB = string.Empty;
        private static string _scripMasterDelimeter = string.Empty;
        /// <summary>
        /// Set by SetLogSettings and returned by isLogApplicationActivityMessage, so it reads false
        /// until SetConfigurationProperties has run.
        /// </summary>
        private static bool isLogApplicationMessage = false;
        private static string _IVRPort = string.Empty;
        private static bool _DynamicDealerAllClientsData = false;
        private static string _ClientType = string.Empty;
        private static bool _MultiClient = false;
        public static bool downloadFromReportDownloadForm = false;
        private static bool _isPortfolioSavedMW = false;
        public static bool ByPassPackets = false;
        public static bool isTradingAutoReconnectStarted = false;
        public static bool isDealerClientMapFullDownload=false;
        /// <summary>
        /// This is read once, when the class is first used. Convert.ToInt32(null) gives 0 for a
        /// missing key. A value that is not numeric throws at type initialisation, and that
        /// exception surfaces as a TypeInitializationException on first access to any member of
        /// this class.
        /// </summary>
        private static int _delayFeedReadingInvision = Convert.ToInt32(ConfigurationManager.AppSettings["delayFeedReadingInvision"]);
        /// <summary>
        /// Convert.ToBoolean(null) gives false when the key is missing. A value that is not a
        /// boolean fails type initialisation in the same way.
        /// </summary>
        private static bool _UseInvisionService = Convert.ToBoolean(ConfigurationManager.AppSettings["UseInvisionService"]);

        /// <summary>
        /// The public field _DTS and the DTS property reach the same value, so a write through
        /// either is seen through both.
        /// </summary>
        public static bool _DTS = true;
        private static string _webReference = string.Empty;       
        
        private static int _IsLANConnection = 1;
        public static bool _logintime = false;
        /// <summary>
        /// An untyped ArrayList; elements come back as object and must be cast by whoever reads
        /// them.
        /// </summary>
        public static ArrayList AddedChartScripList = new ArrayList();
        /// <summary>
        /// Captions of the portfolio watches opened, the ones a watch can be made the default from.
        /// </summary>
        public static ArrayList objWatchList = new ArrayList();
        public static string DefaultBrowser = string.Empty;
        /// <summary>
        /// Null until a caller assigns a table, so readers must test for null before use.
        /// </summary>
        public static DataTable dtDealerClient = null;
        public static bool bStartEltaDor = true;
        /// <summary>
        /// ConcurrentQueue lets producer and consumer threads enqueue and dequeue without an
        /// outside lock; TryDequeue returns false when the queue is empty instead of throwing.
        /// </summary>
        public static ConcurrentQueue<string> NetPositionQueue = new ConcurrentQueue<string>();
        public static bool IsNetPositionOpen = false;
        public static bool IsLoggedInNewUserOrDayFirstLogin = false;
        public static bool IsOpenOrderFromMenu = false;
        public static bool IsShowGridNetPosition = false;
        public static bool IsOnlineBackUpCompleted = false;

        /// <summary>
        /// Connection state flags that start false; this class never sets them, so they reflect
        /// whatever the connection code last stored.
        /// </summary>
        public static bool IsFeedConnected = false;
        public static bool IsTradingConnected = false;

        /// <summary>
        /// Icon, splash screen and login background paths start empty and are filled by callers.
        /// </summary>
        public static string FTIconPath = "";
        public static string FTSplashScreenPath = "";
        public static string FTLoginBackgroundPath = "";
        /// <summary>
        /// A fixed two-element array; indexes other than 0 and 1 throw IndexOutOfRangeException.
        /// </summary>
        public static int[] HeightWidth = new int[2];
        public static bool TabMarketWatchMaximize = false;
        public static bool IsDynamicDealerActiveClientClick = false;
        /// <summary>
        /// Minimum MDI size defaults, 800 by 300, kept as public fields so callers can change them.
        /// </summary>
        public static int MDI_Min_Wdith = 800;
        public static int MDI_Min_Height = 300;

        private static bool _isCMD = false;
        private static bool _isMD = false;

        public static bool _filterForm = false;

        /// <summary>
        /// Hashtables keyed by object: a second Add with an existing key throws ArgumentException,
        /// while the indexer overwrites the old value.
        /// </summary>
        public static Hashtable htShortcutKeys = new Hashtable();
        public static Hashtable htMenus = new Hashtable();
        public static bool isUnderlyingPriceFromEquityLTP = true;

        /// <summary>
        /// Held as an int rather than a bool, starting at 1.
        /// </summary>
        public static int DynamicUpdateInTheMoneyExpiryStrategyOnContractFeed = 1;
        public static bool isExpiryStrategyEnable = false;
        public static string _companySynopsis = string.Empty;

        /// <summary>
        /// Plain Dictionary instances with object values, shared across the program; they are not
        /// concurrent collections, and a duplicate Add throws.
        /// </summary>
        public static Dictionary<string, object> preLoadedClientList = new Dictionary<string, object>();
        public static Dictionary<string, object> preLoadedScripMaster = new Dictionary<string, object>();
        public static bool IsHistoryPacketFromService = false;
        public static bool IsDepthHistoryPacketFromService = false;
        public static bool _changePasswordOnly = false;
        public static ArrayList _formTitleBar = new ArrayList();
        /// <summary>
        /// These names are static fields, not const, so any caller can reassign them, and every
        /// later comparison against them sees the new text.
        /// </summary>
        public static string Company_SCSI="SCSI";
        public static string Company_CALTENEX = "CALTENEX";
        public static string Company_CALVITIX = "CALVITIX";
        public static string Company_ATS = "ATS";
        public static string Company_ARCH = "ARCH";
        public static string Company_BRINEVIK = "BRINEVIK";
        public static string Company_MELVATOR = "MELVATOR";
        public static string Company_CBSL = "CBSL";

        #region RMS

        /// <summary>
        /// Filled by SetLoadBalancingSettings, by the APIServerDetail setter, or from appSettings
        /// by GetAPIServerDetail, which may also replace its host name with a resolved address.
        /// </summary>
        private static string _APIServerDetail = string.Empty;

        #endregion RMS

        //NRI

        private static string _NP_Scrip = string.Empty;
        /// <summary>
        /// Filter text read and written only through NPMarketWatchFilter.
        /// </summary>
        private static string _npmarketwatchfilter = string.Empty;

        #endregion

        #region Get or Set Properties

        /// <summary>
        /// Defaults to true; only callers change it, through IsAsciiFeedStructure.
        /// </summary>
        private static bool _IsAsciiFeedStructure = true; 	 

        public static bool IsAsciiFeedStructure
        {
            get { return _IsAsciiFeedStructure; }
            set { _IsAsciiFeedStructure = value; }
        }
        //CompType
        private static string _compressionType = "ZLIB";  
        /// <summary>
        /// Returns "ZLIB" unless a caller has set another compression name.
        /// </summary>
        public static string CompressionType
        {
            get { return _compressionType; }
            set { _compressionType = value; }
        }
        //-ControllerService
        private static bool _IsATControllerServiceOn = false;

        /// <summary>
        /// Read-only from outside; SetCustomizeProperties is the only code here that sets the
        /// backing field.
        /// </summary>
        public static bool IsATControllerServiceOn
        {
            get { return _IsATControllerServiceOn; }
        }

        //Passwordchanage
        public static bool _changePasswordAfterLogin = false;

        public static bool _changeTradePasswordAfterLogin = false;

        #region NRI

        public static string NPMarketWatchFilter
        {
            get { return _npmarketwatchfilter; }
            set { _npmarketwatchfilter = value; }
        }
        public static string NP_Scrip
        {
            get { return _NP_Scrip; }
            set { _NP_Scrip = value; }
        }

        #endregion NRI

        /// <summary>
        /// Screen layout profile of the order dashboards (appSetting ScreenResolution): "Low",
        /// "Medium", or empty for the designer layout.
        /// </summary>
        public static string ScreenResolution
        {
            // Read from appSettings on every access, so nothing is cached; the ?? turns a missing
            // key into an empty string.
            get { return ConfigurationManager.AppSettings["ScreenResolution"] ?? string.Empty; }
        }

        #region RMS

        /// <summary>
        /// A value written through the setter counts as set, so GetAPIServerDetail then skips the
        /// configuration key and leaves ApplyApiUrlEncryption as it was.
        /// </summary>
        public static string APIServerDetail
        {
            get
            {
                return _APIServerDetail;
            }
            set
            {
                _APIServerDetail = value;
            }
        }

        #endregion RMS

        public static bool _isReConnectStopMsgSCSI = false;
        /// <summary>
        /// Wraps the public _filterForm field, so both names refer to the same flag.
        /// </summary>
        public static bool filterForm
        {
            get { return _filterForm; }
            set { _filterForm = value; }
        }
        public static bool IsPlain
        {
            get { return isPlain; }
            set { isPlain = value; }
        }
        public static bool IsCMD
        {
            get { return _isCMD; }
            set { _isCMD = value; }
        }
        public static bool IsMD
        {
            get { return _isMD; }
            set { _isMD = value; }
        }
        private static string _cmdsymbol = string.Empty;
        /// <summary>
        /// Symbol text kept alongside IsCMD and IsMD; empty until a caller sets it.
        /// </summary>
        public static string CMDSymbol
        {
            get { return _cmdsymbol; }
            set { _cmdsymbol = value; }
        }
        public static string EltaDorSciptLoc
        {
            get { return _eltaDorSciptLoc; }
            set { _eltaDorSciptLoc = value; }
        }
        public static string ColumnDefSciptLoc
        {
            get { return _ColumnDefSciptLoc; }
            set { _ColumnDefSciptLoc = value; }
        }
        public static string IVRPort
        {
            get { return _IVRPort; }
            set { _IVRPort = value; }
        }
    
        public static bool DynamicDealerAllClientsData
        {
            get { return _DynamicDealerAllClientsData; }
            set { _DynamicDealerAllClientsData = value; }
        }
        
        /// <summary>
        /// Client type text set by callers. getTimeIntervalReportUpdation takes the client type as
        /// a parameter instead of reading this property.
        /// </summary>
        public static string ClientType
        {
            get { return _ClientType; }
            set { _ClientType = value; }
        }
        public static bool MultiLevelClient
        {
            get { return _MultiClient; }
            set { _MultiClient = value; }
        }
        public static bool IsPowerTrade
        {
            get { return _isPowerTrade; }
            set { _isPowerTrade = value; }
        }
        public static bool IsFullDownload
        {
            get { return isFullDownload; }
            set { isFullDownload = value; }
        }
        public static bool IsNoDownload
        {
            get { return isNoDownload; }
            set { isNoDownload = value; }
        }
        public static bool IsIncrementalDownload
        {
            get { return isIncrementalDownload; }
            set { isIncrementalDownload = value; }
        }
        /// <summary>
        /// Defaults to false and changes only through this setter.
        /// </summary>
        public static bool IsWinNTAuthenticate
        {
            get { return _isWinNTAuthenticate; }
            set { _isWinNTAuthenticate = value; }
        }
        public static string SQLUser
        {
            get { return _sqlExpressUser; }
            set { _sqlExpressUser = value; }
        }
        public static string SQLPassword
        {
            get { return _sqlExpressPassword; }
            set { _sqlExpressPassword = value; }
        }
        /// <summary>
        /// Read-only: the trimmed DatabaseProvider key once SetDataBaseProviderAndConnectionString
        /// has run, empty before that.
        /// </summary>
        public static string DataBaseProvider
        {
            get { return _dataBaseProvider; }
        }
        private static bool _IsDataBaseProviderSqlExpress;
        public static bool IsDataBaseProviderSqlExpress
        {
            get { return _IsDataBaseProviderSqlExpress; }
        }
        private static bool _IsDataBaseProviderMySql;
        public static bool IsDataBaseProviderMySql
        {
            get { return _IsDataBaseProviderMySql; }
        }

        public static bool DTS
        {
            get { return _DTS; }
            set { _DTS = value; }
        }

        public static string EltaDorReportType
        {
            get { return _eltaDorReportType; }
            set { _eltaDorReportType = value; }
        }

        /// <summary>
        /// Empty until SetDataBaseProviderAndConnectionString runs; afterwards it holds server,
        /// port, database, user and pool settings in one string.
        /// </summary>
        public static string MySqlConnectionString
        {
            get { return _mySqlConnectionString; }
        }


        public static string EltaDorConnectionString
        {
            get { return _eltaDorConnectionString; }
        }


        public static bool Isparticipantmdb
        {
            get { return _isparticipantmdb; }
            set { _isparticipantmdb = value; }
        }
        /// <summary>
        /// Filled from the TempColorXml key by SetCustomizeProperties, a different key from
        /// ColorXml, which getColorXMLPath reads. It is null when the key is missing.
        /// </summary>
        public static string ColorFileName
        {
            get { return _colorFileName; }
        }
        /// <summary>
        /// Filled from TempFontXml, while getFontXMLPath reads FontXml.
        /// </summary>
        public static string FontFileName
        {
            get { return _fontFileName; }
        }

        /// <summary>
        /// Filled by SetCustomizeProperties from the TempLayoutXml key, not from a font key.
        /// </summary>
        public static string ApplyFontFileName
        {
            get { return _applyFontFileName; }
        }

        /// <summary>
        /// SetServerSettings overwrites this with the raw key on every run; getRefreshTimeInterval
        /// parses the key itself and does not use this text.
        /// </summary>
        public static string TimeIntervalMktMovement
        {
            get { return _timeIntervalMktMovement; }
            set { _timeIntervalMktMovement = value; }
        }
        /// <summary>
        /// OrderLogFilePath, WorkSpacePath and FTPDownloadFolder come from SetApplicationPaths and
        /// are null when their keys are missing.
        /// </summary>
        public static string OrderLogFilePath
        {
            get { return _orderLogFilePath; }
        }
        public static string WorkSpacePath
        {
            get { return _workSpacePath; }
        }
        public static string FTPDownloadFolder
        {
            get { return _ftpDownloadFolder; }
        }

        /// <summary>
        /// After SetServerSettings this may hold a resolved IP address rather than the configured
        /// host name, depending on StaticIPfromDNSName and on whether the lookup succeeded.
        /// </summary>
        public static string TradingServerIPAddress
        {
            get { return _tradingServerIPAddress; }
        }

        private static string _mysqlport = string.Empty;
        /// <summary>
        /// Raw MySQLPort text set by SetServerSettings; SetMySQLConnectionString reads the key
        /// directly instead of this property.
        /// </summary>
        public static string MySQLPort
        {
            get { return _mysqlport; }
        }

        private static bool _IssecondInstsce = false;
        /// <summary>
        /// Reflects IssecondInstsce as read by SetServerSettings. SetMySQLConnectionString decides
        /// the port from the key itself, not from this value.
        /// </summary>
        public static bool IssecondInstsce
        {
            get { return _IssecondInstsce; }
        }
       
        private static string _MySQLsecondInstscePort = string.Empty;
        public static string MySQLsecondInstscePort
        {
            get { return _MySQLsecondInstscePort; }
        }

        public static string TouchLineIPAddress
        {
            get { return _touchlineIPAddress; }
        }
        /// <summary>
        /// Port text; when the configured port is missing or not a number this is "2147483647"
        /// rather than empty.
        /// </summary>
        public static string TradingServerPortNumber
        {
            get { return _tradingServerPortNumber; }
        }
        public static string TouchLinePortNumber
        {
            get { return _touchlinePortNumber; }
        }
        public static string ServerIPAddress
        {
            get { return _serverIPAddress; }
        }
        public static string ServerPortNumber
        {
            get { return _serverPortNumber; }
        }
        public static string ServiceIPAddress
        {
            get { return _serviceIPAddress; }
        }
        /// <summary>
        /// Port text of the service, "0" unless ServicePortNumber is configured.
        /// </summary>
        public static string ServicePortNumber
        {
            get { return _servicePortNumber; }
        }

        public static string ChartIPAddress
        {
            get { return _ChartIPAddress; }
        }
        public static string ChartPortNumber
        {
            get { return _ChartPortNumber; }
        }
        public static string UDPPortNumber
        {
            get { return _udpPortNumber; }
        }
        public static int DfcServiceLevel
        {
            get { return _dfcServiceLevel; }
        }
        /// <summary>
        /// Never null or empty after SetServerSettings, because an empty ServiceGroup is stored as
        /// "*".
        /// </summary>
        public static string DfcServiceGroup
        {
            get { return _dfcServiceGroup; }
        }

        /// <summary>
        /// The setter stores any text as given, bypassing the upper-casing and the UDP-to-TCP
        /// fallback that SetServerSettings applies.
        /// </summary>
        public static string DfcServiceProtocol
        {
            get { return _dfcServiceProtocol; }
            set { _dfcServiceProtocol = value; }
        }

        /// <summary>
        /// Null when SSLFeedCertificateName is missing; SetServerSettings stores the raw text
        /// without trimming.
        /// </summary>
        public static string SSLFeedCertificateName
        {
            get { return _sslcertificateName; }
            set { _sslcertificateName = value; }
        }

        public static string DfcMulticastGroup
        {
            get { return _dfcMulticastGroup; }
        }
        public static string DfcDomainIP
        {
            get { return _dfcDomainIP; }
        }
        /// <summary>
        /// int.MaxValue when DomainPort is missing or not numeric.
        /// </summary>
        public static int DfcDomainPort
        {
            get { return _dfcDomainPort; }
        }

        /// <summary>
        /// Trade, order and spread folders have setters, so callers can change them without
        /// touching the configuration; OnlineBackUpSettings resets them from appSettings.
        /// </summary>
        public static string OnlineBackUpTrade
        {
            get { return _onlineBackUpTrade; }
            set { _onlineBackUpTrade = value; }
        }
        public static string OnlineBackUpOrder
        {
            get { return _onlineBackUpOrder; }
            set { _onlineBackUpOrder = value; }
        }
        public static string OnlineBackUpSpread
        {
            get { return _onlineBackUpSpread; }
            set { _onlineBackUpSpread = value; }
        }
        /// <summary>
        /// Exercise and delivery folders are read-only and change only when OnlineBackUpSettings
        /// runs.
        /// </summary>
        public static string OnlineBackUpEx
        {
            get { return _onlineBackUpEx; }
        }
        public static string OnlineBackUpDelivery
        {
            get { return _onlineBackUpDelivery; }
        }
        /// <summary>
        /// Graph settings filled by SetGraphProperties, null for missing keys.
        /// </summary>
        public static string GraphPropertiesGeneral
        {
            get { return _graphPropertiesGeneral; }
        }
        public static string GraphLineProperties
        {
            get { return _graphLineProperties; }
        }
        public static string GraphPlotStyle
        {
            get { return _graphPlotStyle; }
        }
        public static string GraphPointStyle
        {
            get { return _graphPointStyle; }
        }

        public static string FTPServer
        {
            get { return _ftpServer; }
        }
        public static string FTPUserID
        {
            get { return _ftpUserID; }
        }
        public static string FTPPassword
        {
            get { return _ftpPassword; }
        }

        /// <summary>
        /// True only after SetMDepthRegistrationSettings has seen RegisterMdepthPacket say true.
        /// </summary>
        public static bool RegisterMdepth
        {
            get { return _registerMDepthPacket; }
        }
        /// <summary>
        /// A non-empty value here wins over the MCXMemberComment key inside getMCXMemberComment.
        /// </summary>
        public static string MCXMemberComment
        {
            get { return _MCXMemberComment; }
            set { _MCXMemberComment = value; }
        }
        public static string MCXSXMemberComment
        {
            get { return _MCXSXMemberComment; }
            set { _MCXSXMemberComment = value; }
        }
        public static string NCDEXMemberComment
        {
            get { return _NCDEXMemberComment; }
            set { _NCDEXMemberComment = value; }
        }

        public static string ACEMemberComment
        {
            get { return _ACEMemberComment; }
            set { _ACEMemberComment = value; }
        }
        public static string NSELMemberComment
        {
            get { return _NSELMemberComment; }
            set { _NSELMemberComment = value; }
        }
        /// <summary>
        /// A non-empty value set at run time overrides the ForgetPasswordURL key in
        /// getForgetPasswordURL, and through it also changes the base used by GetCIPServiceURL.
        /// </summary>
        public static string ForgetPasswordURL
        {
            get { return _forgetPasswordUrl; }
            set { _forgetPasswordUrl = value; }
        }
        /// <summary>
        /// A non-empty value overrides the TokenURL key in getTokenURL.
        /// </summary>
        public static string TokenURL
        {
            get { return _tokenUrl; }
            set { _tokenUrl = value; }
        }
        public static string MarketMovementURL
        {
            get { return _marketMovement_URL; }
            set { _marketMovement_URL = value; }
        }
        public static string ChartURL
        {
            get { return _chartURL; }
            set { _chartURL = value; }
        }
        public static string MarketWatchLimitInfoURL
        {
            get { return _marketWatchLimitInfo; }
            set { _marketWatchLimitInfo = value; }
        }
        public static string MarketMessageLogURL
        {
            get { return _marketMessageLogURL; }
            set { _marketMessageLogURL = value; }
        }

        public static string IndicesDetailsURL
        {
            get { return _indicesDetailsURL; }
            set { _indicesDetailsURL = value; }
        }
        public static string LatestMarketPriceURL
        {
            get { return _latestMarketPriceURL; }
            set { _latestMarketPriceURL = value; }
        }
        public static string MDepthURL
        {
            get { return _MDepthURL; }
            set { _MDepthURL = value; }
        }

        public static string GetIndianMarketsURL
        {
            get { return _getIndianMarketsURL; }
            set { _getIndianMarketsURL = value; }
        }
        public static bool StripHeader
        {
            get { return _StripHeader; }
            set { _StripHeader = value; }
        }

        public static string NSEUrl
        {
            get { return _NSEUrl; }
        }
        public static string BSEUrl
        {
            get { return _BSEUrl; }
        }
        public static string SEBIUrl
        {
            get { return _SEBIUrl; }
        }
        public static string MCXUrl
        {
            get { return _MCXUrl; }
        }
        public static string NCDEXUrl
        {
            get { return _NCDEXUrl; }
        }

        public static string GetUsersetNames
        {
            get { return _getUsersetNames; }
            set { _getUsersetNames = value; }
        }

        public static string GetUsersetTickers
        {
            get { return _getUsersetTickers; }
            set { _getUsersetTickers = value; }
        }
        public static string ContractInformationURL
        {
            get { return _contractInformation; }
            set { _contractInformation = value; }
        }

        public static string MarketStatusData
        {
            get { return _marketStausData; }
            set { _marketStausData = value; }
        }
        /// <summary>
        /// The UseAttachDbFile key kept as text; it is not parsed as a boolean here, so callers
        /// decide what counts as on.
        /// </summary>
        public static string AttachDB
        {
            get { return _attachDB; }
        }
        /// <summary>
        /// The trimmed ScripMasterDelimeter key, set by SetDataBaseProviderAndConnectionString.
        /// </summary>
        public static string ScripMasterDelimeter
        {
            get { return _scripMasterDelimeter; }
        }

        public static string WebReference
        {
            get { return _webReference; }
            set { _webReference = value; }
        }

        /// <summary>
        /// Fixed when the class is initialised, from UseInvisionService; there is no setter and no
        /// later re-read.
        /// </summary>
        public static bool UseInvisionService
        {
            get { return _UseInvisionService; }
        }

        public static int delayFeedReadingInvision
        {
            get { return _delayFeedReadingInvision; }
        }
        #endregion

        #region Other methods
        /// <summary>
        /// No null check: a missing EltaDorScriptLocation key makes ToString throw a
        /// NullReferenceException straight to the caller, since there is no catch.
        /// </summary>
        public static void SetEltaDorScripLoc()
        {
            EltaDorSciptLoc = ConfigurationManager.AppSettings["EltaDorScriptLocation"].ToString().Trim();
        }

        /// <summary>
        /// Same handling as SetEltaDorScripLoc, for the ColumnDefinitionScriptLocation key.
        /// </summary>
        public static void SetColDefScripLoc()
        {
            ColumnDefSciptLoc = ConfigurationManager.AppSettings["ColumnDefinitionScriptLocation"].ToString().Trim();
        }
        /// <summary>
        /// Trims the value; a missing SQLUser key throws to the caller, and SetSQLPassword behaves
        /// the same way for SQLPassword.
        /// </summary>
        public static void SetSQLUser()
        {
            SQLUser = ConfigurationManager.AppSettings["SQLUser"].ToString().Trim();
        }
        public static void SetSQLPassword()
        {
            SQLPassword = ConfigurationManager.AppSettings["SQLPassword"].ToString().Trim();
        }
        public static void SetIsWinNTAuthen()
        {
        }
        /// <summary>
        /// Records that the columns of BestBuyTable and BestSellTable exist, so
        /// InitializeCMDDataTable adds them only once.
        /// </summary>
        private static bool _isInitializedCMD = false;
        /// <summary>
        /// Shared tables for best buy and best sell rows; they have no columns until
        /// InitializeCMDDataTable first runs.
        /// </summary>
        public static DataTable BestBuyTable = new DataTable();
        public static DataTable BestSellTable = new DataTable();
        /// <summary>
        /// dtCMPBuy and dtCMPSell are not touched by InitializeCMDDataTable and start as tables
        /// with no columns.
        /// </summary>
        public static DataTable dtCMPBuy = new DataTable();
        public static DataTable dtCMPSell = new DataTable();

        /// <summary>
        /// The column layout is created only once. Later calls rebuild just the rows, so the two
        /// exchange names can change between calls while the columns stay the same.
        /// </summary>
        public static void InitializeCMDDataTable(string Exch1, string Exch2)
        {
            // Any failure in either branch is swallowed by the empty catch below, so the caller
            // cannot tell whether the tables were built.
            try
            {
                if (!_isInitializedCMD)
                {
                    // Columns.Add with only a name creates string columns, so the 0 later stored
                    // for quantity and order count is held as the text "0".
                    BestBuyTable.Columns.Add("BuyExchange");
                    BestBuyTable.Columns.Add("BestBuyRate");
                    BestBuyTable.Columns.Add("BestBuyQty");
                    BestBuyTable.Columns.Add("BuyNoOfOrders");
                    // There are 10 rows: rows 1 to 5 carry Exch1 and rows 6 to 10 carry Exch2. The
                    // rate starts empty and the quantity and order count start at 0.
                    for (int i = 1; i <= 10; i++)
                    {
                        DataRow dr = BestBuyTable.NewRow();
                        if (i <= 5)
                        {
                            dr[0] = Exch1;
                        }
                        else
                        {
                            dr[0] = Exch2;
                        }
                        dr[1] = "";
                        dr[2] = 0;
                        dr[3] = 0;
                        // Rows are appended in loop order, so row indexes 0 to 4 belong to Exch1
                        // and 5 to 9 to Exch2.
                        BestBuyTable.Rows.Add(dr);
                    }

                    // The sell table mirrors the buy table, with Sell-prefixed column names and
                    // the same ten-row layout.
                    BestSellTable.Columns.Add("SellExchange");
                    BestSellTable.Columns.Add("BestSellRate");
                    BestSellTable.Columns.Add("BestSellQty");
                    BestSellTable.Columns.Add("SellNoOfOrders");
                    for (int i = 1; i <= 10; i++)
                    {
                        DataRow dr = BestSellTable.NewRow();
                        if (i <= 5)
                        {
                            dr[0] = Exch1;
                        }
                        else
                        {
                            dr[0] = Exch2;
                        }
                        dr[1] = "";
                        dr[2] = 0;
                        dr[3] = 0;
                        BestSellTable.Rows.Add(dr);
                    }
                    // The flag is set only after both tables are built. If the column setup throws
                    // partway, the empty catch leaves the flag false, and the next call would add
                    // the columns again.
                    _isInitializedCMD = true;
                }
                else
                {
                    // Rows.Clear keeps the columns but drops every row, including any values
                    // filled in since the last call.
                    BestBuyTable.Rows.Clear();
                    // Both tables are cleared first, then each is refilled with the same ten rows
                    // as on the first call, using the exchange names passed this time.
                    BestSellTable.Rows.Clear();
                    // The counter lives outside the loop and is reset to 1 before the sell loop,
                    // so each loop runs exactly ten times.
                    int i = 1;

                    for (; i <= 10; i++)
                    {
                        DataRow dr = BestBuyTable.NewRow();
                        if (i <= 5)
                        {
                            dr[0] = Exch1;
                        }
                        else
                        {
                            dr[0] = Exch2;
                        }
                        dr[1] = "";
                        dr[2] = 0;
                        dr[3] = 0;
                        BestBuyTable.Rows.Add(dr);
                    }
                    i = 1;
                    for (; i <= 10; i++)
                    {
                        DataRow dr = BestSellTable.NewRow();
                        if (i <= 5)
                        {
                            dr[0] = Exch1;
                        }
                        else
                        {
                            dr[0] = Exch2;
                        }
                        dr[1] = "";
                        dr[2] = 0;
                        dr[3] = 0;
                        BestSellTable.Rows.Add(dr);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// These keys are read without null checks; any of them missing makes Trim throw before the
        /// connection string is built.
        /// </summary>
        public static void SetDataBaseProviderAndConnectionString()
        {
            // Each key is trimmed as it is read. The fields are assigned one by one, so a throw on
            // a later key leaves the earlier fields already updated.
            _scripMasterDelimeter = ConfigurationManager.AppSettings["ScripMasterDelimeter"].ToString().Trim();
            _attachDB = ConfigurationManager.AppSettings["UseAttachDbFile"].ToString().Trim();
            _dataBaseProvider = ConfigurationManager.AppSettings["DatabaseProvider"].ToString().Trim();
            // The SQL Express flag is cleared on every call.
            _IsDataBaseProviderSqlExpress = false;
            _IsDataBaseProviderMySql = true;
            // Equals is ordinal and case-sensitive, so only the exact text "MySQL" matches.
            if (DataBaseProvider.Equals(DB_MYSQL))
            {
                _IsDataBaseProviderMySql = true;
            }
            // The MySQL connection string is rebuilt on every call, whatever the provider value
            // is.
            SetMySQLConnectionString();
        }
        private static void SetMySQLConnectionString()
        {
            // The server address always ends up as 127.0.0.1. The database is expected to run on
            // the same machine as the terminal.
            string serverIPAddress = string.Empty;
            if (string.IsNullOrEmpty(serverIPAddress))
            {
                serverIPAddress = "127.0.0.1";
            }
            // The port comes from MySQLsecondInstscePort when IssecondInstsce is true, otherwise
            // from MySQLPort. Convert.ToBoolean(null) is false, so a missing flag selects
            // MySQLPort.
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["IssecondInstsce"]))
            {
                // The pool keeps between 25 and 75 connections open per connection string.
                _mySqlConnectionString = "Server=" + serverIPAddress + ";"
                                         + "Port=" + ConfigurationManager.AppSettings["MySQLsecondInstscePort"].ToString() + ";"
                                         + "Database=eltador;"
                                         + "Uid=root;"
                                         + "Pwd=YOUR_DB_PASSWORD;"
                                         + "Min Pool Size=25;Max Pool Size=75;"
                                         + "Pooling=True;";
            }
            else
            {
                _mySqlConnectionString = "Server=" + serverIPAddress + ";"
                                         + "Port=" + ConfigurationManager.AppSettings["MySQLPort"].ToString() + ";"
                                         + "Database=eltador;"
                                         + "Uid=root;"
                                         + "Pwd=YOUR_DB_PASSWORD;"
                                         + "Min Pool Size=25;Max Pool Size=75;"
                                         + "Pooling=True;";
            }
        }

        private static void SetCustomizeProperties()
        {

            // A missing key makes the field null rather than keeping its empty starting value.
            _colorFileName = ConfigurationManager.AppSettings["TempColorXml"];
            _applyFontFileName = ConfigurationManager.AppSettings["TempLayoutXml"];
            _fontFileName = ConfigurationManager.AppSettings["TempFontXml"];
            
            // Only "true" (any case, trimmed) turns the controller service flag on. Nothing here
            // turns it back off.
            if(ConfigurationManager.AppSettings["StartATControllerService"] != null && ConfigurationManager.AppSettings["StartATControllerService"].ToUpper().Trim().Equals("TRUE"))
            {
                _IsATControllerServiceOn = true;
                
            }


        }
        private static void SetApplicationPaths()
        {
            // Values are taken as they stand, with no trimming and no handling of relative
            // ..\..\.. paths.
            _orderLogFilePath = ConfigurationManager.AppSettings["OrderLogFilePath"];
            _workSpacePath = ConfigurationManager.AppSettings["WorkspacePath"];
            _ftpDownloadFolder = ConfigurationManager.AppSettings["FTPDownloadFolder"];
        }

        private static void SetGraphProperties()
        {
            // Raw keys, null when missing. getExcelImagePath reads GraphPropertiesGeneral again
            // and resolves ..\..\.. itself, so the property and that method can return different
            // text.
            _graphPropertiesGeneral = ConfigurationManager.AppSettings["GraphPropertiesGeneral"];
            _graphLineProperties = ConfigurationManager.AppSettings["GraphLineProperties"];
            _graphPointStyle = ConfigurationManager.AppSettings["GraphPointStyle"];
            _graphPlotStyle = ConfigurationManager.AppSettings["GraphPlotStyle"];
        }
       
        /// <summary>
        /// Load-balancer data is applied only when it has more than two entries; a dictionary of
        /// two or fewer entries changes nothing. Keys are matched by prefix, so "TradingServer1"
        /// and "TradingServerX" both match. Each value must contain ':' to be taken.
        /// </summary>
        public static void SetLoadBalancingSettings(Dictionary<string, string> UrlData)
        {
            // UrlData must not be null; Count on a null dictionary throws a NullReferenceException
            // to the caller.
            if (UrlData.Count > 2)
            {
                foreach (KeyValuePair<string, string> pair in UrlData)
                {
                    if (pair.Key.StartsWith("TradingServer") && pair.Value.Contains(":"))
                    {
                        _tradingServerIPAddress = pair.Value.Split(':')[0].ToString();
                        _tradingServerPortNumber = pair.Value.Split(':')[1].ToString();
                    }
                    else if (pair.Key.StartsWith("FeedServer") && pair.Value.Contains(":"))
                    {
                        // Feed server entries use the same host:port split as the trading server
                        // entries above.
                        _serverIPAddress = pair.Value.Split(':')[0].ToString();
                        _serverPortNumber = pair.Value.Split(':')[1].ToString();
                    }
                    else if (pair.Key.StartsWith("APIServer") && pair.Value.Contains(":"))
                    {
                        // Backslashes and double quotes are stripped, for values that arrive
                        // JSON-escaped. For example, "\"host:8080\"" becomes "host:8080".
                        _APIServerDetail = pair.Value.Replace("\\", "").Replace("\"", "");
                    }                    
                    else if (pair.Key.StartsWith("TradingService") && pair.Value.Contains(":"))
                    {
                        if (!pair.Value.StartsWith("http://") && !pair.Value.StartsWith("https"))
                        {
                            RMSRequestIPPort = "http://" + pair.Value;
                        }
                        else
                        {
                            RMSRequestIPPort = pair.Value;
                        }
                        
                    }
                }
            }
        }
        public static void SetServerSettings()
        {

            // "IsSecondryConfiguration" = true (any case) switches every key to its "2"-suffixed
            // variant, e.g. TradingServerIPAddress2 and ServerPortNumber2.
            if (ConfigurationManager.AppSettings["IsSecondryConfiguration"] != null && ConfigurationManager.AppSettings["IsSecondryConfiguration"].ToUpper().Equals("TRUE"))
            {
                // Addresses already filled in by SetLoadBalancingSettings are kept. The configured
                // addresses are only a fallback, so the load balancer values must be applied
                // before this method runs to take effect.
                if (string.IsNullOrEmpty(_tradingServerIPAddress))
                {
                    // The secondary address key must exist; a missing one makes Trim throw, which
                    // leaves SetServerSettings and skips every later setting in it.
                    _tradingServerIPAddress = ConfigurationManager.AppSettings["TradingServerIPAddress2"].Trim();
                    // ConvertToNumber returns int.MaxValue for a missing or unparsable port. A
                    // missing port therefore becomes the string "2147483647", not an empty value.
                    int nShowMark = ConvertToNumber(ConfigurationManager.AppSettings["TradingServerPortNumber2"], int.MaxValue);
                    _tradingServerPortNumber = nShowMark.ToString().Trim();

                }
                // The feed server fallback is tested separately, so a load balancer can supply one
                // server while configuration supplies the other.
                if (string.IsNullOrEmpty(_serverIPAddress))
                {
                    _serverIPAddress = ConfigurationManager.AppSettings["ServerIPAddress2"].Trim();
                    int nShowMark = ConvertToNumber(ConfigurationManager.AppSettings["ServerPortNumber2"], int.MaxValue);
                    _serverPortNumber = nShowMark.ToString().Trim();
                }
            }
            else
            {
                if (string.IsNullOrEmpty(_tradingServerIPAddress))
                {
                    // The primary configuration reads the unsuffixed keys with the same handling:
                    // a missing address key throws from Trim.
                    _tradingServerIPAddress = ConfigurationManager.AppSettings["TradingServerIPAddress"].Trim();
                    int nShowMark = ConvertToNumber(ConfigurationManager.AppSettings["TradingServerPortNumber"], int.MaxValue);
                    _tradingServerPortNumber = nShowMark.ToString().Trim();

                }
                if (string.IsNullOrEmpty(_serverIPAddress))
                {
                    _serverIPAddress = ConfigurationManager.AppSettings["ServerIPAddress"].Trim();
                    int nShowMark = ConvertToNumber(ConfigurationManager.AppSettings["ServerPortNumber"], int.MaxValue);
                    _serverPortNumber = nShowMark.ToString().Trim();
                }
            }
            // OrgIPAddress holds each server's configured value before DNS resolution, so a failed
            // lookup puts that value back. It is reused for each server in turn.
            string OrgIPAddress = string.Empty;

            // A null or empty address skips resolution entirely, since the test below indexes its
            // first character.
            if (!string.IsNullOrEmpty(_tradingServerIPAddress))
            {
                OrgIPAddress = _tradingServerIPAddress;

                try
                {
                    // Resolution happens only when StaticIPfromDNSName is on and the value does
                    // not start with a digit. A dotted IPv4 string is used as is. When the lookup
                    // returns several addresses, the last one in AddressList wins. If the lookup
                    // throws, the configured host name is restored.
                    if (StaticIPfromDNSName && !char.IsDigit(_tradingServerIPAddress[0]))
                    {
                        // Dns.GetHostEntry blocks until the lookup ends, so a slow resolver delays
                        // SetServerSettings and whatever called it.
                        IPHostEntry HstEntry = Dns.GetHostEntry(_tradingServerIPAddress);
                        IPAddress[] IpAddress = HstEntry.AddressList;
                        foreach (IPAddress ipAddr in IpAddress)
                        {
                            // If AddressList is empty the loop does nothing and the configured
                            // host name stays in place.
                            _tradingServerIPAddress = ipAddr.ToString();
                        }
                    }
                }
                catch
                {
                    _tradingServerIPAddress = OrgIPAddress;
                }
            }

            // Feed server resolution follows the same rules as the trading server above, with
            // OrgIPAddress reused to hold its configured value.
            if (!string.IsNullOrEmpty(_serverIPAddress))
            {
                OrgIPAddress = _serverIPAddress;

                try
                {
                    if (StaticIPfromDNSName && !char.IsDigit(_serverIPAddress[0]))
                    {
                        IPHostEntry HstEntry = Dns.GetHostEntry(_serverIPAddress);
                        IPAddress[] IpAddress = HstEntry.AddressList;
                        foreach (IPAddress ipAddr in IpAddress)
                        {
                            _serverIPAddress = ipAddr.ToString();
                        }
                    }
                }
                catch
                {
                    _serverIPAddress = OrgIPAddress;
                }
            }

            // The chart address is only resolved here; it is not read from appSettings in this
            // method.
            if (!string.IsNullOrEmpty(_ChartIPAddress))
            {
                OrgIPAddress = _ChartIPAddress;

                try
                {

                    if (StaticIPfromDNSName && !char.IsDigit(_ChartIPAddress[0]))
                    {
                        IPHostEntry HstEntry = Dns.GetHostEntry(_ChartIPAddress);
                        IPAddress[] IpAddress = HstEntry.AddressList;
                        foreach (IPAddress ipAddr in IpAddress)
                        {
                            _ChartIPAddress = ipAddr.ToString();
                        }
                    }
                }
                catch
                {
                    _ChartIPAddress = OrgIPAddress;
                }
            }

            // The touchline address is read without a null check. A missing key makes AppSettings
            // return null and Trim throws, which aborts the rest of SetServerSettings.
            _touchlineIPAddress = ConfigurationManager.AppSettings["TouchLineFeedServerIPAddress"].Trim();
            // The value is saved before the lookup so the catch can put it back unchanged.
            OrgIPAddress = _touchlineIPAddress;

            try
            {
                // This indexes the first character, so an empty TouchLineFeedServerIPAddress
                // throws here. The catch then restores the empty value.
                if (StaticIPfromDNSName && !char.IsDigit(_touchlineIPAddress[0]))
                {
                    IPHostEntry HstEntry = Dns.GetHostEntry(_touchlineIPAddress);
                    IPAddress[] IpAddress = HstEntry.AddressList;
                    foreach (IPAddress ipAddr in IpAddress)
                    {
                        _touchlineIPAddress = ipAddr.ToString();
                    }
                }
            }
            catch
            {
                _touchlineIPAddress = OrgIPAddress;
            }

            // Kept as text and not checked for being numeric; a missing key throws from Trim.
            _touchlinePortNumber = ConfigurationManager.AppSettings["TouchLineFeedServerPortNumber"].Trim();
            // The ticker plant service (chart data) stays at 0.0.0.0:0, no server, unless
            // ServiceIPAddress and ServicePortNumber name one.
            _serviceIPAddress = ConfigurationManager.AppSettings["ServiceIPAddress"] ?? _serviceIPAddress;
            _servicePortNumber = ConfigurationManager.AppSettings["ServicePortNumber"] ?? _servicePortNumber;
            _udpPortNumber = ConvertToNumber(ConfigurationManager.AppSettings["UdpPortNumber"], int.MaxValue).ToString().Trim();
            _dfcServiceLevel = ConvertToNumber(ConfigurationManager.AppSettings["ServiceLevel"], int.MaxValue);
            // An empty or missing ServiceGroup means "*".
            _dfcServiceGroup = string.IsNullOrEmpty(ConfigurationManager.AppSettings["ServiceGroup"]) ? "*" : ConfigurationManager.AppSettings["ServiceGroup"];
            // Raw text, possibly null; the branch below replaces it either way.
            _dfcServiceProtocol = ConfigurationManager.AppSettings["ServiceProtocol"];
            _sslcertificateName = ConfigurationManager.AppSettings["SSLFeedCertificateName"];
            // IsMultiCast overrides any ServiceProtocol setting. Convert.ToBoolean(null) is false,
            // so a missing key does not enable multicast, but a value that is not a boolean
            // throws.
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["IsMultiCast"]))
            {
                _dfcServiceProtocol = "MULTICAST";
            }
            else
            {
                // The protocol defaults to TCP and is upper-cased. It is compared below against
                // the upper-case "UDP".
                _dfcServiceProtocol = string.IsNullOrEmpty(_dfcServiceProtocol) ? "TCP" : _dfcServiceProtocol.ToUpper();
                // The comparison is ordinal after ToUpper, so "udp" in the configuration also
                // selects this branch.
                if (_dfcServiceProtocol.Equals("UDP"))
                {
                    // UDP falls back to TCP only when the UDP port is "0" or empty. A missing
                    // UdpPortNumber yields "2147483647" (the ConvertToNumber default), so UDP is
                    // kept in that case.
                    if (_udpPortNumber.Equals("0") || string.IsNullOrEmpty(_udpPortNumber))
                    {
                        _dfcServiceProtocol = "TCP";
                    }
                }
            }
            _dfcMulticastGroup = ConfigurationManager.AppSettings["MulticastGroup"];
            // Empty strings become null, so consumers can test MulticastGroup and DomainIP for
            // null only.
            _dfcMulticastGroup = string.IsNullOrEmpty(_dfcMulticastGroup) ? null : _dfcMulticastGroup;
            _dfcDomainIP = ConfigurationManager.AppSettings["DomainIP"];
            _dfcDomainIP = string.IsNullOrEmpty(_dfcDomainIP) ? null : _dfcDomainIP;
            _dfcDomainPort = ConvertToNumber(ConfigurationManager.AppSettings["DomainPort"], int.MaxValue);


            // FTP settings are read raw and may be null.
            _ftpServer = ConfigurationManager.AppSettings["FtpServer"];
            _ftpUserID = ConfigurationManager.AppSettings["FtpUserId"];
            _ftpPassword = ConfigurationManager.AppSettings["FtpPassword"];
            // StripHeader must be present. ToUpper on a missing key throws.
            if (ConfigurationManager.AppSettings["StripHeader"].ToUpper().Equals("TRUE"))
            {
                _StripHeader = true;
            }
            else
            {
                _StripHeader = false;
            }
            // Written on every run, overwriting any value a caller set through
            // TimeIntervalMktMovement.
            _timeIntervalMktMovement = ConfigurationManager.AppSettings["TimeIntervalMktMovement"];
            _mysqlport = ConfigurationManager.AppSettings["MySQLPort"];
            // A missing or empty IssecondInstsce means false. A missing second-instance port
            // defaults to "3314".
            _IssecondInstsce = ((string.IsNullOrEmpty(ConfigurationManager.AppSettings["IssecondInstsce"])) ? false : Convert.ToBoolean(ConfigurationManager.AppSettings["IssecondInstsce"]));
             _MySQLsecondInstscePort = ((string.IsNullOrEmpty(ConfigurationManager.AppSettings["MySQLsecondInstscePort"])) ? "3314" : ConfigurationManager.AppSettings["MySQLsecondInstscePort"]);
            
        }
        private static void SetMDepthRegistrationSettings()
        {

            // An empty value changes nothing. The flag keeps its previous value, which is false
            // unless this method set it true earlier.
            string registermdepth = ConfigurationManager.AppSettings["RegisterMdepthPacket"];

            if (registermdepth != null && registermdepth.Length > 0)
            {
                // The comparison ignores case through ToUpper but does not trim, so " true"
                // matches neither branch and the flag keeps its previous value.
                if (registermdepth.ToUpper().Equals("TRUE"))
                {
                    _registerMDepthPacket = true;
                }
                else if (registermdepth.ToUpper().Equals("FALSE"))
                {
                    _registerMDepthPacket = false;
                }
            }
        }

        private static void SetLogSettings()
        {
            // Only "true" (any case) turns logging on. A missing key or any other value turns it
            // off.
            if (ConfigurationManager.AppSettings["isLogApplicationMessage"] != null && ConfigurationManager.AppSettings["isLogApplicationMessage"].ToUpper() == "TRUE")
            {
                isLogApplicationMessage = true;
            }
            else
            {
                isLogApplicationMessage = false;
            }
        }
        /// <summary>
        /// Null, empty or unparsable input returns defaultValue. Every caller in this class passes
        /// int.MaxValue, so missing numbers show up as 2147483647, not 0.
        /// </summary>
        private static int ConvertToNumber(string number, int defaultValue)
        {
            int ret = defaultValue;
            // Convert.ToInt32 accepts surrounding spaces and a sign, so " 8080 " gives 8080. A
            // value beyond int range, such as "99999999999", throws OverflowException and falls
            // back to defaultValue like any other bad text.
            if (!string.IsNullOrEmpty(number))
            {
                try
                {
                    ret = Convert.ToInt32(number);
                }
                catch
                {
                    ret = defaultValue;
                }
            }
            return ret;
        }
        /// <summary>
        /// A missing key leaves null in its field; the paths are used as they stand, without
        /// ..\..\.. handling.
        /// </summary>
        public static void OnlineBackUpSettings()
        {
            _onlineBackUpEx = ConfigurationManager.AppSettings["OnlineBackUpEx"];
            _onlineBackUpTrade = ConfigurationManager.AppSettings["OnlineBackUpTrade"];
            _onlineBackUpOrder = ConfigurationManager.AppSettings["OnlineBackUpOrder"];
            _onlineBackUpSpread = ConfigurationManager.AppSettings["OnlineBackUpSpread"];
            _onlineBackUpDelivery = ConfigurationManager.AppSettings["OnlineBackUpDelivery"];
        }
        /// <summary>
        /// This re-reads the trade backup folder alone, so a configuration change can be picked up
        /// without re-reading the other backup paths.
        /// </summary>
        public static void TradeOnlineBackUpSettings()
        {
            _onlineBackUpTrade = ConfigurationManager.AppSettings["OnlineBackUpTrade"];
        }
        /// <summary>
        /// Re-reads only the spread backup folder.
        /// </summary>
        public static void SpreadOnlineBackUpSettings()
        {
            _onlineBackUpSpread = ConfigurationManager.AppSettings["OnlineBackUpSpread"];
        }
        /// <summary>
        /// Re-reads only the order backup folder.
        /// </summary>
        public static void OrderOnlineBackUpSettings()
        {
            _onlineBackUpOrder = ConfigurationManager.AppSettings["OnlineBackUpOrder"];
        }
        /// <summary>
        /// Order matters: SetServerSettings must run after any load-balancer values have been
        /// applied. getTradingSource() caches the source on first use.
        /// </summary>
        public static void SetConfigurationProperties()
        {

            // These calls run in this order with no catch. SetServerSettings throws on several
            // missing keys, and such an exception skips OnlineBackUpSettings, the graph, log and
            // market depth setters and the API key choice below.
            SetCustomizeProperties();
            SetApplicationPaths();
            SetServerSettings();
            OnlineBackUpSettings();
            SetGraphProperties();
            SetLogSettings();
            SetMDepthRegistrationSettings();
            // Source "7" selects the client API key; every other source, including the default
            // "6", uses the general key.
            if (getTradingSource().Equals("7"))
            {
                AuthTokenAPIKey = "YOUR_CLIENT_API_KEY";
            }
            else
            {
                AuthTokenAPIKey = "YOUR_API_KEY";
            }

        }
        /// <summary>
        /// This returns the configured separator text unchanged, without trimming; a missing key
        /// gives "".
        /// </summary>
        public static string getStringDelimitor()
        {
            // The separator is returned as configured, spaces included, so a single space can
            // serve as the separator.
            try
            {
                if (ConfigurationManager.AppSettings["ColumnAndRowSeparater"] != null)
                {
                    return Convert.ToString(ConfigurationManager.AppSettings["ColumnAndRowSeparater"]);
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
        /// <summary>
        /// A missing key gives an empty string; the path is not checked to exist.
        /// </summary>
        public static string getThemesPath()
        {
            try
            {
                if (ConfigurationManager.AppSettings["ThemesPath"] != null)
                {
                    return ConfigurationManager.AppSettings["ThemesPath"].ToString();
                }
            }
            catch
            {

                return string.Empty;
            }
            return string.Empty;
        }
        /// <summary>
        /// The PathToApplicationData key as text, "" when missing.
        /// </summary>
        public static string getApplicationDataPath()
        {
            try
            {
                if (ConfigurationManager.AppSettings["PathToApplicationData"] != null)
                {
                    return ConfigurationManager.AppSettings["PathToApplicationData"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
        /// <summary>
        /// Reads the WorkspacePath key on every call; the WorkSpacePath property holds the copy
        /// taken by SetApplicationPaths.
        /// </summary>
        public static string getWorkSpacePath()
        {
            try
            {
                if (ConfigurationManager.AppSettings["WorkspacePath"] != null)
                {
                    return ConfigurationManager.AppSettings["WorkspacePath"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
        /// <summary>
        /// Reads the GraphProperties key, a different key from GraphPropertiesGeneral.
        /// </summary>
        public static string GetGraphPropertiesPath()
        {
            try
            {
                if (ConfigurationManager.AppSettings["GraphProperties"] != null)
                {
                    return ConfigurationManager.AppSettings["GraphProperties"];
                }
            }
            catch
            {
                return "";
            }
            return "";
        }

        public static string GetGraphDownLoadDataPath()
        {
            try
            {
                if (ConfigurationManager.AppSettings["GraphDownLoadData"] != null)
                {
                    return ConfigurationManager.AppSettings["GraphDownLoadData"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
        /// <summary>
        /// The limit is returned as text; "" means the key is missing, and any parsing is left to
        /// the caller.
        /// </summary>
        public static string GetMaxGraphitScrips()
        {
            try
            {
                if (ConfigurationManager.AppSettings["MaxScripsInGraphIt"] != null)
                {
                    return ConfigurationManager.AppSettings["MaxScripsInGraphIt"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
        /// <summary>
        /// Sets the URL that will be used to retrieve the details about the added user sets
        /// </summary>
        /// <returns></returns>
        public static string getDataURLForAddUserSets()
        {
            try
            {
                // The search string b, the row limit 10000 and the placeholders $SearchBy$ and
                // $Exchange$ are fixed in this text; the address does not use the service IP and
                // port fields.
                return "http://0.0.0.0:0/Services/TickerPlantServices.getUsersetNames?SearchString=b&amp;MaxRows=10000&amp;SearchBy=$SearchBy$&amp;Exchange=$Exchange$";
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Sets the URL that will be used to retrieve the details about the scrips listed for the mentioned user sets
        /// </summary>
        /// <returns></returns>
        public static string getDataURLForUsersetTickers()
        {
            try
            {
                // A fixed template with $Userset$, $SearchBy$ and $Exchange$ for the caller to
                // replace, separated by the escaped "&amp;".
                return "http://0.0.0.0:0/Services/TickerPlantServices.getUsersetTickers?Userset=$Userset$&amp;SearchBy=$SearchBy$&amp;Exchange=$Exchange$";
            }
            catch
            {
                return "";
            }
        }
       
        /// <summary>
        /// A value set at run time through ForgetPasswordURL takes priority over the configuration
        /// file. An empty string counts as not set.
        /// </summary>
        public static string getForgetPasswordURL()
        {
            try
            {
                // Null and empty are both skipped, so an empty override falls through to the
                // configuration key.
                if (ForgetPasswordURL != null && ForgetPasswordURL != "")
                {
                    return ForgetPasswordURL;
                }
                else if (ConfigurationManager.AppSettings["ForgetPasswordURL"] != null)
                {
                    return ConfigurationManager.AppSettings["ForgetPasswordURL"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }

        public static string getTokenURL()
        {
            try
            {
                // The same override order as getForgetPasswordURL, applied to TokenURL.
                if (TokenURL != null && TokenURL != "")
                {
                    return TokenURL;
                }
                else if (ConfigurationManager.AppSettings["TokenURL"] != null)
                {
                    return ConfigurationManager.AppSettings["TokenURL"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
        public static string getMCXMemberComment()
        {
            try
            {
                // The run-time value is not trimmed, so a value made only of spaces is returned as
                // the comment.
                if (MCXMemberComment != null && MCXMemberComment != "")
                {
                    return MCXMemberComment;
                }
                else if (ConfigurationManager.AppSettings["MCXMemberComment"] != null)
                {
                    return ConfigurationManager.AppSettings["MCXMemberComment"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
        public static string getMCXSXMemberComment()
        {
            try
            {
                // The same override order, for the MCXSX comment and its key.
                if (MCXSXMemberComment != null && MCXSXMemberComment != "")
                {
                    return MCXSXMemberComment;
                }
                else if (ConfigurationManager.AppSettings["MCXSXMemberComment"] != null)
                {
                    return ConfigurationManager.AppSettings["MCXSXMemberComment"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
        
        public static string getNCDEXMemberComment()
        {
            try
            {
                if (NCDEXMemberComment != null && NCDEXMemberComment != "")
                {
                    return NCDEXMemberComment;
                }
                else if (ConfigurationManager.AppSettings["NCDEXMemberComment"] != null)
                {
                    return ConfigurationManager.AppSettings["NCDEXMemberComment"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
        public static string getACEMemberComment()
        {
            try
            {
                if (ACEMemberComment != null && ACEMemberComment != "")
                {
                    return ACEMemberComment;
                }
                else if (ConfigurationManager.AppSettings["ACEMemberComment"] != null)
                {
                    return ConfigurationManager.AppSettings["ACEMemberComment"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
      
        public static string getNSELMemberComment()
        {
            try
            {
                if (NSELMemberComment != null && NSELMemberComment != "")
                {
                    return NSELMemberComment;
                }
                else if (ConfigurationManager.AppSettings["NSELMemberComment"] != null)
                {
                    return ConfigurationManager.AppSettings["NSELMemberComment"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
        /// <summary>
        /// Sets the URL that will be used to retrieve the data about the mentioned instrument
        /// </summary>
        /// <returns></returns>
        public static string getDataURLForChart()
        {
            try
            {
                // Unlike most templates here, this one uses plain "&" separators and fixes
                // unCompressed=True, numOfDataPoints=99999 and ChartType=I, leaving only $Scrip$
                // and $Exchange$ for the caller. Host and port come from the service fields, so
                // SetServerSettings must run first for configured values to appear.
                return "http://" + _serviceIPAddress + ":" + _servicePortNumber + "/Services/TickerPlantServices.chartData?Scrip=$Scrip$&Exchange=$Exchange$&unCompressed=True&numOfDataPoints=99999&ChartType=I";
            }
            catch
            {
                return "";
            }
        }
        
        /// <summary>
        /// Sets the date format in the Market Movement Window
        /// </summary>
        /// <returns></returns>
        public static string getDateFormat()
        {
            try
            {
                // The format text is returned unchecked; it is not tested as a valid date format
                // here.
                if (ConfigurationManager.AppSettings["DateFormatMktMovement"] != null)
                {
                    return ConfigurationManager.AppSettings["DateFormatMktMovement"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }

        /// <summary>
        /// Missing or non-numeric values give 0. Callers must handle a zero refresh interval.
        /// </summary>
        public static int getRefreshTimeInterval()
        {
            try
            {
                if (ConfigurationManager.AppSettings["TimeIntervalMktMovement"] != null)
                {
                    // An empty value throws FormatException and the catch returns 0; "5000" gives
                    // 5000.
                    return Convert.ToInt32(ConfigurationManager.AppSettings["TimeIntervalMktMovement"]);
                }

            }
            catch
            {
                return 0;
            }
            return 0;
        }
        public static string GetRMSRequestIPPort()
        {
            try
            {
                // With a load balancer configured, the TradingService address from
                // SetLoadBalancingSettings takes priority. Without LoadBalancerURL, that value is
                // ignored even if it is set.
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["LoadBalancerURL"]) && !string.IsNullOrEmpty(RMSRequestIPPort))
                {
                    // Both must be non-empty: the LoadBalancerURL key and RMSRequestIPPort, which
                    // SetLoadBalancingSettings sets from a TradingService entry.
                    return RMSRequestIPPort;
                }
                string Ip = string.Empty;

                // The configuration branch decides both which address and port keys are read and
                // which SSL key can switch the protocol.
                if (IsSecondryConfiguration())
                {
                    // The secondary configuration reads the "SSL2" key and the primary reads
                    // "SSL". Either key missing makes ToLower throw, and the outer catch returns
                    // "".
                    if (ConfigurationManager.AppSettings["SSL2"].ToLower() == "true")
                        ConfigurationService.Protocol = "https";
                    // Both the address key and the service port key must exist, or the method
                    // falls through to the final empty result.
                    if (ConfigurationManager.AppSettings["TradingServerIPAddress2"] != null && ConfigurationManager.AppSettings["TSServicePort2"] != null)
                    {
                        Ip = Convert.ToString(ConfigurationManager.AppSettings["TradingServerIPAddress2"]);
                        if (!string.IsNullOrEmpty(Ip))
                        {
                            try
                            {
                                // Resolution mirrors SetServerSettings: it runs only with
                                // StaticIPfromDNSName on and a value not starting with a digit,
                                // and the last address returned wins.
                                if (StaticIPfromDNSName && !char.IsDigit(Ip[0]))
                                {
                                    IPHostEntry HstEntry = Dns.GetHostEntry(Ip);
                                    IPAddress[] IpAddress = HstEntry.AddressList;

                                    foreach (IPAddress ipAddr in IpAddress)
                                    {
                                        Ip = ipAddr.ToString();
                                    }
                                }

                            }
                            catch
                            {
                                // A failed lookup returns the configured host unresolved, with the
                                // current protocol and the same port.
                                return ConfigurationService.Protocol + "://" + Convert.ToString(ConfigurationManager.AppSettings["TradingServerIPAddress2"]) + ":" + Convert.ToString(ConfigurationManager.AppSettings["TSServicePort2"]);

                            }
                        }
                        return ConfigurationService.Protocol + "://" + Ip + ":" + Convert.ToString(ConfigurationManager.AppSettings["TSServicePort2"]);
                    }

                }
                else
                {
                    // Protocol is only ever switched to https here. An SSL value of false does not
                    // switch it back, so https set by an earlier call stays for the rest of the
                    // process.
                    if (ConfigurationManager.AppSettings["SSL"].ToLower() == "true")
                        ConfigurationService.Protocol = "https";
                    if (ConfigurationManager.AppSettings["TradingServerIPAddress"] != null && ConfigurationManager.AppSettings["TSServicePort"] != null)
                    {
                        Ip = Convert.ToString(ConfigurationManager.AppSettings["TradingServerIPAddress"]);
                        if (!string.IsNullOrEmpty(Ip))
                        {
                            try
                            {
                                if (StaticIPfromDNSName && !char.IsDigit(Ip[0]))
                                {
                                    IPHostEntry HstEntry = Dns.GetHostEntry(Ip);
                                    IPAddress[] IpAddress = HstEntry.AddressList;

                                    foreach (IPAddress ipAddr in IpAddress)
                                    {
                                        Ip = ipAddr.ToString();
                                    }
                                }

                            }
                            catch
                            {
                                return ConfigurationService.Protocol + "://" + Convert.ToString(ConfigurationManager.AppSettings["TradingServerIPAddress"]) + ":" + Convert.ToString(ConfigurationManager.AppSettings["TSServicePort"]);

                            }
                        }
                        return ConfigurationService.Protocol + "://" + Ip + ":" + Convert.ToString(ConfigurationManager.AppSettings["TSServicePort"]);
                    }

                }

            }
            catch
            {
                return "";
            }
            // An empty result means no usable address or service port was configured for the
            // active configuration.
            return "";

        }

        public static string getDataURLForMarketMovement()
        {
            try
            {      
                // A fixed template; $Exchange$, $Scrip$ and $Duration$ are left for the caller and
                // excludeLastGroup is fixed to False.
                return "http://0.0.0.0:0/Services/TickerPlantServices.GetMarketMovementData?Exchange=$Exchange$&amp;Scrip=$Scrip$&amp;Duration=$Duration$&amp;excludeLastGroup=False";
            }
            catch
            {
                return "";
            }
        }

        public static string getMarketStartTime()
        {
            try
            {
                // The start time is returned as text; no time format is checked here.
                if (ConfigurationManager.AppSettings["MarketStartTime"] != null)
                {
                    return ConfigurationManager.AppSettings["MarketStartTime"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";

        }

        public static string getDataWindowInterval()
        {
            try
            {
                if (ConfigurationManager.AppSettings["TimeIntervalDataWindow"] != null)
                {
                    return ConfigurationManager.AppSettings["TimeIntervalDataWindow"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";

        }

        public static string getFtpServer()
        {
            try
            {
                // Reads FtpServer on every call, the same key SetServerSettings copies into
                // FTPServer.
                if (ConfigurationManager.AppSettings["FtpServer"] != null)
                {
                    return Convert.ToString(ConfigurationManager.AppSettings["FtpServer"]);
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
        public static string getUserId()
        {
            try
            {
                if (ConfigurationManager.AppSettings["FtpUserId"] != null)
                {
                    return Convert.ToString(ConfigurationManager.AppSettings["FtpUserId"]);
                }

            }
            catch
            {
                return "";
            }
            return "";
        }
        public static string getPassword()
        {
            try
            {
                if (ConfigurationManager.AppSettings["FtpPassword"] != null)
                {
                    return Convert.ToString(ConfigurationManager.AppSettings["FtpPassword"]);
                }

            }
            catch
            {
                return "";
            }
            return "";
        }
        public static string getFileName()
        {
            try
            {
                if (ConfigurationManager.AppSettings["FileToDownLoad"] != null)
                {
                    return Convert.ToString(ConfigurationManager.AppSettings["FileToDownLoad"]);
                }

            }
            catch
            {
                return "";
            }
            return "";

        }
        /// <summary>
        /// A value containing "..\..\.." is rebuilt against the application folder instead of being
        /// used as a relative path. The folder is split on backslashes and all but its last four
        /// parts are kept, then parts 3 and 4 of the setting are appended.
        /// </summary>
        public static string getDownLoadFolder()
        {
            try
            {
                string DownLoadFolder = "";
                if (ConfigurationManager.AppSettings["DownLoadFolder"] != null)
                {
                    DownLoadFolder = ConfigurationManager.AppSettings["DownLoadFolder"].ToString();
                }
                // A value made only of spaces fails this test and is returned unchanged, spaces
                // included.
                if (DownLoadFolder != null && DownLoadFolder.Trim().Length > 0)
                {
                    // The marker may appear anywhere in the value, but the rebuild always takes
                    // parts 3 and 4 of the whole split, so any text before the marker shifts which
                    // parts are used.
                    if (DownLoadFolder.IndexOf("..\\..\\..") != -1)
                    {
                        string SearchPath = AppDomain.CurrentDomain.BaseDirectory;

                        // The pattern is two backslash characters, the regular expression escape
                        // for one literal backslash, so Regex.Split cuts at every backslash.
                        string[] arrSearchPath = Regex.Split(DownLoadFolder, "\\" + "\\");
                        string[] arrCurrentPath = Regex.Split(SearchPath, "\\" + "\\");

                        int Length = arrCurrentPath.Length;
                        string CompletePath = string.Empty;

                        // For example, base "C:\A\B\C\D\bin\" splits into 7 parts ("C:", "A", "B",
                        // "C", "D", "bin", ""). The first 3 give "C:\A\B\", and
                        // "..\..\..\Data\Down" then yields "C:\A\B\Data\Down". With four parts or
                        // fewer, the prefix stays empty.
                        if (Length > 4)
                        {
                            for (int i = 0; i < Length - 4; i++)
                            {
                                CompletePath = CompletePath + arrCurrentPath[i] + @"\";
                            }
                        }
                        // The setting must have at least five backslash-separated parts. A shorter
                        // one throws IndexOutOfRange, and the catch returns "".
                        DownLoadFolder = CompletePath + arrSearchPath[3] + @"\" + arrSearchPath[4];
                    }
                }
                return DownLoadFolder;
            }
            catch
            {
                return "";
            }

        }

        public static string getParticipantFtpServer()
        {
            try
            {
                if (ConfigurationManager.AppSettings["ParticipantFtpServer"] != null)
                {
                    return Convert.ToString(ConfigurationManager.AppSettings["ParticipantFtpServer"]);
                }
            }
            catch
            {
                return "";
            }
            return "";

        }
        public static string getParticipantUserId()
        {
            try
            {
                if (ConfigurationManager.AppSettings["ParticipantFtpUserId"] != null)
                {
                    return Convert.ToString(ConfigurationManager.AppSettings["ParticipantFtpUserId"]);
                }

            }
            catch
            {
                return "";
            }
            return "";

        }
        public static string getParticipantPassword()
        {
            try
            {
                if (ConfigurationManager.AppSettings["ParticipantFtpPassword"] != null)
                {
                    return Convert.ToString(ConfigurationManager.AppSettings["ParticipantFtpPassword"]);
                }

            }
            catch
            {
                return "";
            }
            return "";

        }
        public static string getFileNameForParticipant()
        {
            try
            {
                if (ConfigurationManager.AppSettings["FileToDownLoadParticipant"] != null)
                {
                    return Convert.ToString(ConfigurationManager.AppSettings["FileToDownLoadParticipant"]);
                }

            }
            catch
            {
                return "";
            }
            return "";

        }
        public static string getDownLoadFolderForParticipant()
        {

            try
            {
                string DownLoadFolder = "";

                if (ConfigurationManager.AppSettings["DownLoadFolderParticipant"] != null)
                {
                    DownLoadFolder = ConfigurationManager.AppSettings["DownLoadFolderParticipant"].ToString();
                }

                // Missing and whitespace-only values behave as in getDownLoadFolder: "" for
                // missing, the raw spaces for whitespace.
                if (DownLoadFolder != null && DownLoadFolder.Trim().Length > 0)
                {
                    if (DownLoadFolder.IndexOf("..\\..\\..") != -1)
                    {
                        string SearchPath = AppDomain.CurrentDomain.BaseDirectory;

                        string[] arrSearchPath = Regex.Split(DownLoadFolder, "\\" + "\\");
                        string[] arrCurrentPath = Regex.Split(SearchPath, "\\" + "\\");

                        int Length = arrCurrentPath.Length;
                        string CompletePath = string.Empty;

                        if (Length > 4)
                        {
                            for (int i = 0; i < Length - 4; i++)
                            {
                                CompletePath = CompletePath + arrCurrentPath[i] + @"\";
                            }
                        }
                        // Same rebuild as getDownLoadFolder: application folder minus its last
                        // four parts, plus parts 3 and 4 of the setting.
                        DownLoadFolder = CompletePath + arrSearchPath[3] + @"\" + arrSearchPath[4];
                    }
                }
                return DownLoadFolder;
            }
            catch
            {
                return "";
            }

        }
        public static string getUpdatedDataPath()
        {
            try
            {
                // The UpdatedDataFolder key as text, "" when missing.
                if (ConfigurationManager.AppSettings["UpdatedDataFolder"] != null)
                {
                    return ConfigurationManager.AppSettings["UpdatedDataFolder"].ToString();
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        public static string getUpdatedDataURL()
        {
            try
            {
                if (ConfigurationManager.AppSettings["UpdatedDataURL"] != null)
                {
                    return ConfigurationManager.AppSettings["UpdatedDataURL"].ToString();
                }
                return "";
            }
            catch
            {
                return "";
            }
        }
        public static string GetBhavCopyFolder()
        {
            try
            {
                if (ConfigurationManager.AppSettings["BhavFolder"] != null)
                {
                    return ConfigurationManager.AppSettings["BhavFolder"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
        public static string GetPreviousTrade()
        {
            try
            {
                // The OnlineBackUpPreviousTrade key; GetInitialDirectory reads the same key for
                // "PreviousTrades".
                if (ConfigurationManager.AppSettings["OnlineBackUpPreviousTrade"] != null)
                {
                    return ConfigurationManager.AppSettings["OnlineBackUpPreviousTrade"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }

        public static string GetMessagesFolder()
        {
            try
            {
                // The AdminMessageLog key as text, "" when missing.
                if (ConfigurationManager.AppSettings["AdminMessageLog"] != null)
                {
                    return ConfigurationManager.AppSettings["AdminMessageLog"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }

        public static string getNCDEXDataURLForContractInformation()
        {
            try
            {
                // A fixed template with $Scrip$ and $Exchange$ placeholders.
                return "http://0.0.0.0:0/Services/TickerPlantServices.getCompanyInformation?Scrip=$Scrip$&amp;Exchange=$Exchange$";

            }
            catch
            {
                return "";
            }
        }

        public static string getMarketStausData()
        {
            try
            {             
                // Ends with "?" and no parameters; any query text has to be appended by the
                // caller.
                return "http://0.0.0.0:0/Services/TickerPlantServices.getMarketStatusInfo?";
            }
            catch
            {
                return "";
            }


        }

        /// <summary>
        /// A missing key throws inside the try and is treated as false, as are the other
        /// ToLower-based flags below.
        /// </summary>
        public static bool IsSecondryConfiguration()
        {
            try
            {
                // ToLower makes the test case-insensitive, but spaces are not trimmed, so "true "
                // reads as false. SetServerSettings tests the same key with ToUpper and reaches
                // the same result.
                if (ConfigurationManager.AppSettings["IsSecondryConfiguration"].ToLower() == "true")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }


        public static bool FundTransferShow()
        {
            try
            {
                // Each flag method of this shape returns true only for the text true in any case;
                // a missing key throws inside the try and the catch gives false.
                if (ConfigurationManager.AppSettings["FundTransferShow"].ToLower() == "true")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public static bool FundWithdrawalShow()
        {
            try
            {
                if (ConfigurationManager.AppSettings["FundWithdrawalShow"].ToLower() == "true")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public static bool BackOfficeShow()
        {
            try
            {
                if (ConfigurationManager.AppSettings["BackOfficeShow"].ToLower() == "true")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public static bool ThirdPartyLinkShow()
        {
            try
            {
                if (ConfigurationManager.AppSettings["ThirdPartyLinkShow"].ToLower() == "true")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public static bool FundTransferInSideFrame()
        {
            try
            {
                // The InSideFrame flags are read separately from the matching Show flags; nothing
                // here ties one to the other.
                if (ConfigurationManager.AppSettings["FundTransferInSideFrame"].ToLower() == "true")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public static bool FundWithdrawalInSideFrame()
        {
            try
            {
                if (ConfigurationManager.AppSettings["FundWithdrawalInSideFrame"].ToLower() == "true")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public static bool BackOfficeInSideFrame()
        {
            try
            {
                if (ConfigurationManager.AppSettings["BackOfficeInSideFrame"].ToLower() == "true")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public static bool ThirdPartyLinkInSideFrame()
        {
            try
            {
                if (ConfigurationManager.AppSettings["ThirdPartyLinkInSideFrame"].ToLower() == "true")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public static bool MFIPOLinkInSideFrame()
        {
            try
            {
                if (ConfigurationManager.AppSettings["MFIPOLinkInSideFrame"].ToLower() == "true")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// MessgeBarRowCount for Spread Throbber Component
        /// </summary>
        /// <returns></returns>
        public static string MessageBarRowCount()
        {
            try
            {
                if (ConfigurationManager.AppSettings["MessageBarRowCount"] != null)
                {
                    // The row count is returned as text; "" means the key is missing.
                    return ConfigurationManager.AppSettings["MessageBarRowCount"];
                }
            }
            catch
            {
                return "";
            }
            return "";
        }

        public static bool IsMultiCast()
        {
            try
            {
                if (ConfigurationManager.AppSettings["IsMultiCast"] != null)
                {
                    // This is stricter than the multicast test in SetServerSettings:
                    // Convert.ToBoolean there accepts " true " with spaces and throws on "yes",
                    // while this method returns false for both.
                    if (ConfigurationManager.AppSettings["IsMultiCast"].ToLower() == "true")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This returns 1 when LANConnection is "true", 2 for any other value, and 1 when the key
        /// is missing, because ToLower on null throws into the catch.
        /// </summary>
        public static int IsLANConnection()
        {
            try
            {
                if (ConfigurationManager.AppSettings["LANConnection"].ToLower() == "true")
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
            catch
            {
                return 1;
            }
        }

        public static bool ShowSplittedNP()
        {
            try
            {
                // Returns false for every configuration; no key is read.
                return false;
            }
            catch
            {
                return false;
            }
        }

        public static string getMarketWatchLimitInformation()
        {
            try
            {
                // A fixed template with $UserId$ for the caller and compression=false.
                return "http://0.0.0.0:0/Services/TickerPlantServices.GetUserProperties?userid=$UserId$&amp;compression=false";
            }
            catch
            {
                return "";
            }
        }

        public static string getDomain()
        {
            try
            {
                // Only a missing key is caught, by the exception from ToString on null. The !=
                // null test itself never fails.
                if (ConfigurationManager.AppSettings["Domain"].ToString() != null)
                {
                    // An empty Domain value passes the check above and is returned as "".
                    return ConfigurationManager.AppSettings["Domain"].ToString();
                }
            }
            catch
            {
                return string.Empty;
            }
            return string.Empty;
        }

        public static string getWSID()
        {
            try
            {
                // WebSenseID is returned as configured; a missing key throws into the catch and
                // gives "".
                if (ConfigurationManager.AppSettings["WebSenseID"].ToString() != null)
                {
                    return ConfigurationManager.AppSettings["WebSenseID"].ToString();
                }
            }
            catch
            {
                return string.Empty;
            }
            return string.Empty;
        }

        public static string getWSPassword()
        {
            try
            {
                if (ConfigurationManager.AppSettings["WebSensePassword"].ToString() != null)
                {
                    return ConfigurationManager.AppSettings["WebSensePassword"].ToString();
                }
            }
            catch
            {
                return string.Empty;
            }
            return string.Empty;
        }

        public static bool getIsDetectProxy()
        {
            try
            {
                // The same true-in-any-case rule as the other flags; a missing IsDetectProxy key
                // gives false.
                if (ConfigurationManager.AppSettings["IsDetectProxy"].ToLower() == "true")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        public static string getIconFolderPath()
        {
            // There is no try here. Replace removes every "\Icons", case-sensitively: C:\App\Icons
            // gives C:\App, and C:\App\Icons\Small gives C:\App\Small.
            if (ConfigurationManager.AppSettings["Icons"] != null)
                return ConfigurationManager.AppSettings["Icons"].ToString().Replace("\\Icons", "");
            return "";
        }

        public static string getMenuItemsInfo()
        {
            // The MenuItemXml key as text, "" when missing.
            if (ConfigurationManager.AppSettings["MenuItemXml"] != null)
                return ConfigurationManager.AppSettings["MenuItemXml"].ToString();
            return "";
        }

        public static string getSaveOrders()
        {
            if (ConfigurationManager.AppSettings["SaveOrders"] != null)
                return ConfigurationManager.AppSettings["SaveOrders"].ToString();
            return "";
        }

        public static string GetLoginIconPath()
        {
            try
            {
                if (ConfigurationManager.AppSettings["LoginIcon"] != null)
                    return ConfigurationManager.AppSettings["LoginIcon"];
            }
            catch
            {
                return "";
            }
            return "";
        }

        public static string getFolderForGraph()
        {
            try
            {
                string getFolderForGraph = "";
                if (ConfigurationManager.AppSettings["DataForGraph"] != null)
                {
                    getFolderForGraph = ConfigurationManager.AppSettings["DataForGraph"].ToString();
                }
                // Whitespace-only values are returned unchanged.
                if (getFolderForGraph != null && getFolderForGraph.Trim().Length > 0)
                {
                    // Unlike the download folders, this keeps the "..\..\.." text. The application
                    // folder is inserted in front of it, e.g. "..\..\..\TestResult" becomes
                    // "<base>\..\..\..\TestResult", which Windows resolves relative to the base
                    // folder.
                    if (getFolderForGraph.IndexOf("..\\..\\..") != -1)
                    {
                        //Splitting by ..\..\..
                        string FirstPart = getFolderForGraph.Substring(0, getFolderForGraph.IndexOf("..\\..\\.."));
                        //Adding Current Directory
                        string CurentDir = AppDomain.CurrentDomain.BaseDirectory;
                        // Text before the marker stays in front of the base folder, so
                        // "X..\..\..\T" gives "X" followed by the base folder and "..\..\..\T".
                        FirstPart = FirstPart + CurentDir;
                        //Seperating say ..\..\..\TestResult 
                        string SecondPart = getFolderForGraph.Substring(getFolderForGraph.IndexOf("..\\..\\.."));
                        //Added the ..\..\TestResult to current directory By making its path ....TestBench\..\..\TestResult
                        FirstPart = FirstPart + SecondPart;
                        //Setting the value of getFolderForGraph to FirstPart and returning it
                        getFolderForGraph = FirstPart;
                    }
                }
                return getFolderForGraph;
            }
            catch
            {
                return "";
            }
        }

        public static string getColorXMLPath()
        {
            // Reads ColorXml, not TempColorXml, which is what ColorFileName holds.
            if (ConfigurationManager.AppSettings["ColorXml"] != null)
                return ConfigurationManager.AppSettings["ColorXml"].ToString();
            return "";
        }
        public static string getFontXMLPath()
        {
            if (ConfigurationManager.AppSettings["FontXml"] != null)
                return ConfigurationManager.AppSettings["FontXml"].ToString();
            return "";
        }
        public static string getThemesXmlPath()
        {
            try
            {
                if (ConfigurationManager.AppSettings["ThemesXml"] != null)
                {
                    return ConfigurationManager.AppSettings["ThemesXml"].ToString();
                }
            }
            catch
            {

                return string.Empty;
            }
            return string.Empty;
        }
        /// <summary>
        /// Set through the write-only EnableTheme property.
        /// </summary>
        static string _EnableTheme = null;
        public static string EnableTheme
        {
            set
            {
                _EnableTheme = value;
            }
        }
        public static bool IsThemeEnabled()
        {
            // Returns false for every configuration and every EnableTheme value.
            return false;
        }


        public static string getLayoutXMLPath()
        {
            // Reads LayoutXml, as opposed to TempLayoutXml behind ApplyFontFileName.
            if (ConfigurationManager.AppSettings["LayoutXml"] != null)
                return ConfigurationManager.AppSettings["LayoutXml"].ToString();
            return "";
        }

        /// <summary>
        /// The dictionary is freshly created on each call, so the keys are unique and Add cannot
        /// fail on duplicates here.
        /// </summary>
        public static Hashtable GetServerDetails()
        {
            Hashtable htServerDetails = new Hashtable();
            htServerDetails.Clear();

            try
            {
                // Hashtable accepts null values, so addresses that were never set are stored as
                // null; only a null key would throw. The catch returns null, so callers must
                // handle a null table.
                htServerDetails.Add("ServerIPAddress", ServerIPAddress);
                htServerDetails.Add("ServerPortNumber", ServerPortNumber);
                htServerDetails.Add("ServiceIPAddress", ServiceIPAddress);
                htServerDetails.Add("ServicePortNumber", ServicePortNumber);

                return htServerDetails;
            }
            catch
            {
                return null;
            }
        }

        public static string GetWeightageURL()
        {
            try
            {
                if (ConfigurationManager.AppSettings["BasketTrade_WeightageURL"] != null)
                {
                    return Convert.ToString(ConfigurationManager.AppSettings["BasketTrade_WeightageURL"]);
                }
            }
            catch
            {
                return "";
            }
            return "";
        }

        public static string getReportXLSPath(string ReportName)
        {
            string XLSPath = "";
            // ReportName must not be null: Equals on null throws a NullReferenceException, and
            // this method has no catch. Report names are matched case-sensitively.
            if (ReportName.Equals("OrdersBook"))
            {
                if (ConfigurationManager.AppSettings["OrderBookExcel"] != null)
                {
                    XLSPath = ConfigurationManager.AppSettings["OrderBookExcel"].ToString();
                }
            }
            else if (ReportName.Equals("Trades"))
            {
                if (ConfigurationManager.AppSettings["TradesExcel"] != null)
                {
                    XLSPath = ConfigurationManager.AppSettings["TradesExcel"].ToString();
                }
            }
            else if (ReportName.Equals("PreviousTrades"))
            {
                if (ConfigurationManager.AppSettings["PreviousTradeExcel"] != null)
                {
                    XLSPath = ConfigurationManager.AppSettings["PreviousTradeExcel"].ToString();
                }
            }
            else if (ReportName.Equals("OrderHistory"))
            {
                if (ConfigurationManager.AppSettings["OrderHistoryExcel"] != null)
                {
                    XLSPath = ConfigurationManager.AppSettings["OrderHistoryExcel"].ToString();
                }
            }
            else
            {
                // Any report name not listed above falls back to the LiveExcel setting.
                if (ConfigurationManager.AppSettings["LiveExcel"] != null)
                {
                    XLSPath = ConfigurationManager.AppSettings["LiveExcel"].ToString();
                }
            }
            // Whitespace-only paths are returned unchanged.
            if (XLSPath != null && XLSPath.Trim().Length > 0)
            {
                if (XLSPath.IndexOf("..\\..\\..") != -1)
                {
                    string SelfExecPath = AppDomain.CurrentDomain.BaseDirectory;

                    // With no catch in this method, a setting of fewer than six
                    // backslash-separated parts makes the indexing below throw to the caller.
                    string[] arrXLSPath = Regex.Split(XLSPath, "\\" + "\\");
                    string[] arrCurrentPath = Regex.Split(SelfExecPath, "\\" + "\\");

                    int Length = arrCurrentPath.Length;
                    string CompletePath = string.Empty;

                    if (Length > 4)
                    {
                        for (int i = 0; i < Length - 4; i++)
                        {
                            CompletePath = CompletePath + arrCurrentPath[i] + @"\";
                        }
                    }
                    // Report paths take three parts after "..\..\..". For example,
                    // "..\..\..\Rep\Xls\Orders.xls" under base "C:\A\B\C\D\bin\" gives
                    // "C:\A\B\Rep\Xls\Orders.xls".
                    XLSPath = CompletePath + arrXLSPath[3] + @"\" + arrXLSPath[4] + @"\" + arrXLSPath[5];
                }
            }
            return XLSPath;
        }
        public static string getLiveXLSPath()
        {
            string XLSPath = "";
            if (ConfigurationManager.AppSettings["LiveExcel"] != null)
            {
                XLSPath = ConfigurationManager.AppSettings["LiveExcel"].ToString();
            }
            if (XLSPath != null && XLSPath.Trim().Length > 0)
            {
                if (XLSPath.IndexOf("..\\..\\..") != -1)
                {
                    string SelfExecPath = AppDomain.CurrentDomain.BaseDirectory;

                    // No catch here either: a setting of fewer than seven parts makes the indexing
                    // below throw to the caller. For example, "..\..\..\X\Y\Z\W" has seven parts
                    // and, under base C:\A\B\C\D\bin\, gives C:\A\B\X\Y\Z\W.
                    string[] arrXLSPath = Regex.Split(XLSPath, "\\" + "\\");
                    string[] arrCurrentPath = Regex.Split(SelfExecPath, "\\" + "\\");

                    int Length = arrCurrentPath.Length;
                    string CompletePath = string.Empty;

                    if (Length > 4)
                    {
                        for (int i = 0; i < Length - 4; i++)
                        {
                            CompletePath = CompletePath + arrCurrentPath[i] + @"\";
                        }
                    }
                    // A setting with eight or more parts keeps five parts after "..\..\..",
                    // otherwise four. Anything past index 7 is dropped.
                    if (arrXLSPath.Length > 7)
                        XLSPath = CompletePath + arrXLSPath[3] + @"\" + arrXLSPath[4] + @"\" + arrXLSPath[5] + @"\" + arrXLSPath[6] + @"\" + arrXLSPath[7];
                    else
                        XLSPath = CompletePath + arrXLSPath[3] + @"\" + arrXLSPath[4] + @"\" + arrXLSPath[5] + @"\" + arrXLSPath[6];
                }
            }
            return XLSPath;
        }
        public static string getExcelImagePath()
        {
            string XLSPath = "";
            if (ConfigurationManager.AppSettings["GraphPropertiesGeneral"] != null)
            {
                // Reads GraphPropertiesGeneral, the same key SetGraphProperties copies into the
                // GraphPropertiesGeneral property, and resolves ..\..\.. in it.
                XLSPath = ConfigurationManager.AppSettings["GraphPropertiesGeneral"].ToString();
            }
            if (XLSPath != null && XLSPath.Trim().Length > 0)
            {
                if (XLSPath.IndexOf("..\\..\\..") != -1)
                {
                    string SelfExecPath = AppDomain.CurrentDomain.BaseDirectory;

                    // A setting of fewer than five parts throws to the caller. A trailing
                    // backslash adds an empty last part, so "..\..\..\Img\Xl\" has six parts and
                    // the result keeps its trailing backslash.
                    string[] arrXLSPath = Regex.Split(XLSPath, "\\" + "\\");
                    string[] arrCurrentPath = Regex.Split(SelfExecPath, "\\" + "\\");

                    int Length = arrCurrentPath.Length;
                    string CompletePath = string.Empty;

                    if (Length > 4)
                    {
                        for (int i = 0; i < Length - 4; i++)
                        {
                            CompletePath = CompletePath + arrCurrentPath[i] + @"\";
                        }
                    }
                    // Six or more parts keep three trailing parts after "..\..\..", otherwise two.
                    if (arrXLSPath.Length > 5)
                        XLSPath = CompletePath + arrXLSPath[3] + @"\" + arrXLSPath[4] + @"\" + arrXLSPath[5];
                    else
                        XLSPath = CompletePath + arrXLSPath[3] + @"\" + arrXLSPath[4];
                }
            }
            return XLSPath;
        }
        public static string GetExcelFont()
        {
            try
            {
                // Arial is the fallback font when the key is missing.
                if (ConfigurationManager.AppSettings["ExcelFont"] != null)
                {
                    return ConfigurationManager.AppSettings["ExcelFont"].ToString();
                }
            }
            catch
            {
                return "Arial";
            }
            return "Arial";
        }
        /// <summary>
        /// The fallbacks are font size 8 and split size 30, both for a missing key and for a value
        /// that is not numeric.
        /// </summary>
        public static int GetExcelFontSize()
        {
            try
            {
                if (ConfigurationManager.AppSettings["ExcelFontSize"] != null)
                {
                    // "10" gives 10; "ten" or an empty value throw inside the try and give 8.
                    return Convert.ToInt32(ConfigurationManager.AppSettings["ExcelFontSize"].ToString());
                }
            }
            catch
            {
                return 8;
            }
            return 8;
        }
        /// <summary>
        /// Bold is the default when the key is missing or unreadable. A present value other than
        /// "BOLD" (any case) gives false.
        /// </summary>
        public static bool GetExcelFontStyle()
        {
            string FontStyle = string.Empty;
            try
            {
                if (ConfigurationManager.AppSettings["ExcelFontStyle"] != null)
                {
                    // The comparison is made after ToUpper with no trimming, so "bold " counts as
                    // not bold.
                    if (ConfigurationManager.AppSettings["ExcelFontStyle"].ToString().ToUpper().Equals("BOLD"))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return true;
            }
            return true;
        }
        public static int GetExcelSplitSize()
        {
            try
            {
                if (ConfigurationManager.AppSettings["ExcelSplitSize"] != null)
                {
                    return Convert.ToInt32(ConfigurationManager.AppSettings["ExcelSplitSize"].ToString());
                }
            }
            catch
            {
                return 30;
            }
            return 30;
        }

        public static string GetExcelMacroExecutionTime()
        {
            try
            {
                if (ConfigurationManager.AppSettings["ExcelMacroExecutionTime"] != null)
                {
                    // The time is returned as text and not parsed here.
                    return ConfigurationManager.AppSettings["ExcelMacroExecutionTime"].ToString();
                }
            }
            catch
            {
                return "11:59 PM";
            }
            return "11:59 PM";
        }
        public static string GetExcelMacroName()
        {
            try
            {
                // A missing key falls back to a fixed macro name.
                if (ConfigurationManager.AppSettings["ExcelMacroName"] != null)
                {
                    return ConfigurationManager.AppSettings["ExcelMacroName"].ToString();
                }
            }
            catch
            {
                return "SELVELOR";
            }
            return "SELVELOR";
        }

        public static string GetExcelSheetPassword()
        {
            try
            {
                // A missing key falls back to a fixed sheet password string.
                if (ConfigurationManager.AppSettings["ExcelSheetPassword"] != null)
                {
                    return ConfigurationManager.AppSettings["ExcelSheetPassword"].ToString();
                }
            }
            catch
            {
                return "YOUR_SHEET_PASSWORD";
            }
            return "YOUR_SHEET_PASSWORD";
        }

        public static bool isLogApplicationActivityMessage()
        {
            return isLogApplicationMessage;
        }

        public static string GetOnlineBackUpURL()
        {
            try
            {
                if (ConfigurationManager.AppSettings["OnlineBackUpURL"] != null)
                {
                    return Convert.ToString(ConfigurationManager.AppSettings["OnlineBackUpURL"]);
                }
            }
            catch
            {
                return "";
            }
            return "";
        }

        public static string GetDelimeterForOnlineBackUp(string exchange)
        {
            // Exchange names match case-sensitively. A listed exchange whose key is missing
            // returns null, not "", so callers can get null and "" for different reasons.
            switch (exchange)
            {
                case "NSE":
                    // This uses the older ConfigurationSettings API but reads the same appSettings
                    // section. Unknown exchanges get "".
                    return ConfigurationSettings.AppSettings["NSEDelimeter"];
                case "BSE":
                    return ConfigurationSettings.AppSettings["BSEDelimeter"];
                case "NCDEX":
                    return ConfigurationSettings.AppSettings["NCDEXDelimeter"];
                case "FONSE":
                    return ConfigurationSettings.AppSettings["FONSEDelimeter"];
                case "CDNSE":
                    return ConfigurationSettings.AppSettings["CDNSEDelimeter"];
                case "MCX":
                    return ConfigurationSettings.AppSettings["MCXDelimeter"];
                default:
                    return "";
            }
        }

        public static string GetInitialDirectory(string fileName)
        {
            // A listed file name whose key is missing returns null.
            switch (fileName)
            {
                case "Trades":
                    return ConfigurationManager.AppSettings["OnlineBackUpTrade"];
                case "Orders":
                    return ConfigurationManager.AppSettings["OnlineBackUpOrder"];
                case "Exercise":
                    return ConfigurationManager.AppSettings["OnlineBackUpEx"];
                case "PreviousTrades":
                    return ConfigurationManager.AppSettings["OnlineBackUpPreviousTrade"];
                case "ModifiedTrades":
                    return ConfigurationManager.AppSettings["OnlineBackUpModifiedTrade"];
                // Unknown file names fall back to the trade backup folder.
                default:
                    return ConfigurationManager.AppSettings["OnlineBackUpTrade"];
            }
        }

        /// <summary>
        /// The source is read once and cached in _source for the life of the process. A missing key
        /// gives "6". Later changes to the configuration file are not seen.
        /// </summary>
        public static string getTradingSource()
        {
            // The Source text is cached untrimmed, so a value of " 7" would not equal "7" in the
            // source checks.
            if (_source != null)
            {
                return _source;
            }
            else
            {
                if (ConfigurationManager.AppSettings["Source"] != null)
                {
                    _source = Convert.ToString(ConfigurationManager.AppSettings["Source"]);
                }
                else
                {
                    _source = "6";
                }
            }
            return _source;
        }

        public static bool getTouchLineFeedIntegrated()
        {
            // This reads the cached _source field directly, not getTradingSource().
            // getTradingSource() must have run first; while _source is still null, Equals throws a
            // NullReferenceException.
            if (_source.Equals("7"))
            {
                return false;
            }
            // The result is cached as the string "true" or "false" in TouchLineFeedIntegrated.
            // Only the first call that reaches a decision reads the configuration. A missing key
            // returns false without caching, so later calls check the key again.
            if (string.IsNullOrEmpty(TouchLineFeedIntegrated))
            {
                if (ConfigurationManager.AppSettings["IsTouchLineFeedServerIntegrated"] != null)
                {
                    // The setting is accepted as "1" or "true" (any case). Any value other than
                    // 1/0/true/false caches nothing and falls through to false.
                    if (Convert.ToString(ConfigurationManager.AppSettings["IsTouchLineFeedServerIntegrated"]).Equals("1") ||
                            Convert.ToString(ConfigurationManager.AppSettings["IsTouchLineFeedServerIntegrated"]).ToUpper().Equals("TRUE"))
                    {
                        // The touchline feed counts as integrated only when it has its own
                        // endpoint. The same address and port as the main feed server, or an empty
                        // address or port, is treated as not integrated.
                        if (_touchlineIPAddress.Equals(_serverIPAddress) && _touchlinePortNumber.Equals(_serverPortNumber))
                        {
                            TouchLineFeedIntegrated = "false";
                            return false;
                        }
                        else if (string.IsNullOrEmpty(_touchlineIPAddress) || string.IsNullOrEmpty(_touchlinePortNumber))
                        {
                            TouchLineFeedIntegrated = "false";
                            return false;
                        }
                        else
                        {
                            TouchLineFeedIntegrated = "true";
                            return true;
                        }
                    }
                    else if (Convert.ToString(ConfigurationManager.AppSettings["IsTouchLineFeedServerIntegrated"]).Equals("0") ||
                             Convert.ToString(ConfigurationManager.AppSettings["IsTouchLineFeedServerIntegrated"]).ToUpper().Equals("FALSE"))
                    {
                        TouchLineFeedIntegrated = "false";
                        return false;
                    }
                }
                else
                    return false;
            }
            else
            {
                // Only the cached text "true" gives true; "false" gives false.
                if (TouchLineFeedIntegrated.Equals("true"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        public static string EnableExpiryDateValidation()
        {
            try
            {
                if (ConfigurationManager.AppSettings["EnableExpiryDateValidation"] != null)
                {
                    return Convert.ToString(ConfigurationManager.AppSettings["EnableExpiryDateValidation"]);
                }
            }
            catch
            {
                return "";
            }
            return "";

        }

        /// <summary>
        /// This starts as "http". GetRMSRequestIPPort may switch it to "https" for the rest of the
        /// process.
        /// </summary>
        static string Protocol = "http";
        public static string GetMarketMessageUrl()
        {
            string URL = string.Empty;
            try
            {
                // The $Name$ tokens are placeholders for callers to substitute. "&amp;" is the
                // XML-escaped ampersand, and callers must unescape it before the URL is used.
                URL = "http://" + _serviceIPAddress + ":" + _servicePortNumber + "/Services/TickerPlantServices.getBroadcastMessageLog?MessageCategory=$MessageCategory$&amp;Date=";
                // The template ends with an empty Date= so the caller can append the date text.
                return URL;
            }
            catch
            {
                return "";
            }
        }

        public static string GetIndicesUrl()
        {
            string URL = string.Empty;
            try
            {
                // unCompressed=true is fixed; only $Exchange$ is left for the caller.
                URL = "http://" + _serviceIPAddress + ":" + _servicePortNumber + "/Services/TickerPlantServices.GetIndicesDetails?Exchange=$Exchange$&amp;unCompressed=true";
                return URL;
            }
            catch
            {
                return "";
            }
        }

        public static string GetGainerLoserUrl()
        {
            string URL = string.Empty;

            try
            {
                // Eight placeholders, from $Exchange$ to $LTP2$, are all left for the caller to
                // replace.
                URL = "http://" + _serviceIPAddress + ":" + _servicePortNumber + "/Services/TickerPlantServices.getIndianMarkets?Exchange=$Exchange$&amp;InstrumentType=$InstrumentType$&amp;ReportType=$ReportType$&amp;NoOfRecs=$NoOfRecs$&amp;source=$source$&amp;OptionType=$OptionType$&amp;LTP1=$LTP1$&amp;LTP2=$LTP2$";
                return URL;
            }
            catch
            {
                return "";
            }
        }
        public static string GetPutCallRatioUrl()
        {
            string URL = string.Empty;
            try
            {
                // Two placeholders, $SYMBOL$ and $EXPIRYDATE$, written in upper case unlike most
                // templates here.
                URL = "http://" + _serviceIPAddress + ":" + _servicePortNumber + "/Services/TickerPlantServices.getCallPutRatio?Symbol=$SYMBOL$&amp;ExpiryDate=$EXPIRYDATE$";
                return URL;
            }
            catch
            {
                return "";
            }
        }
        public static string IsAsciiFeedPacket()
        {
            string URL = string.Empty;
            try
            {
                // Returns an address string built from the service fields, not a flag.
                URL = "http://" + _serviceIPAddress + ":" + _servicePortNumber + "/Services/TickerPlantServices.IsASCII";
                return URL;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// A missing key means true. A key present but empty means false for member id "CALVITIX"
        /// and true otherwise. A value that is not a boolean also ends up true through the catch.
        /// </summary>
        public static bool IsAsciiTradingConnect()
        {
            try
            {
                if (ConfigurationManager.AppSettings["IsAsciiTradingConnect"] != null)
                {
                    if (!string.IsNullOrEmpty(Convert.ToString(ConfigurationManager.AppSettings["IsAsciiTradingConnect"])))
                    {
                        // Convert.ToBoolean accepts True or False in any case, with surrounding
                        // spaces; any other text throws and the catch returns true.
                        return Convert.ToBoolean(Convert.ToString(ConfigurationManager.AppSettings["IsAsciiTradingConnect"]));
                    }
                    else
                    {
                        if (GetMemberId().Equals("CALVITIX"))
                            return false;
                        else
                            return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return true;
            }
        }
        public static string GetAuctionKeyList()
        {
            string URL = string.Empty;
            try
            {
                // Compressed=true is fixed; $Exchange$ is left for the caller.
                URL = "http://" + _serviceIPAddress + ":" + _servicePortNumber + "/Services/TickerPlantServices.getAuctionChain?Exchange=$Exchange$&amp;Compressed=true";
                return URL;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// RMS Functions
        /// </summary>
        /// <returns></returns>
        public static string GetAPIServerDetail()
        {
            try
            {
                // The configured value is read only while _APIServerDetail is empty. A
                // load-balancer value set earlier is kept, and ApplyApiUrlEncryption is then left
                // unchanged.
                if (string.IsNullOrEmpty(_APIServerDetail))
                {
                    if (ConfigurationManager.AppSettings["APIServerDetail"] != null)
                    {
                        _APIServerDetail = Convert.ToString(ConfigurationManager.AppSettings["APIServerDetail"]);
                        // Any value containing "https" (case-insensitive) turns
                        // ApplyApiUrlEncryption on.
                        if (_APIServerDetail.ToLower().Contains("https"))
                        {
                            ApplyApiUrlEncryption = true;
                        }
                        else
                        {
                            ApplyApiUrlEncryption = false;
                        }
                    }
                }
                // When the key is missing, _APIServerDetail stays "" and is returned as "". If a
                // caller stored null through the APIServerDetail setter, Contains throws here and
                // the outer catch returns "".
                if (_APIServerDetail.Contains("//"))
                {
                    try
                    {
                        string ip = _APIServerDetail.Split(new string[] { "//" }, StringSplitOptions.None)[1];
                        string sIp = ip.Split(':')[0].ToString();
                        if (StaticIPfromDNSName && !char.IsDigit(sIp[0]))
                        {
                            string serverIp = string.Empty;
                            IPHostEntry HstEntry = Dns.GetHostEntry(sIp);
                            IPAddress[] iPAddress = HstEntry.AddressList;

                            foreach (IPAddress ipAddr in iPAddress)
                            {
                                serverIp = ipAddr.ToString();
                            }
                            // This overwrites the stored _APIServerDetail. Later calls see an IP
                            // address, not the host name, and do not resolve again.
                            _APIServerDetail = _APIServerDetail.Split(new string[] { "//" }, StringSplitOptions.None)[0] + "//" + serverIp + ":" + _APIServerDetail.Split(new string[] { "//" }, StringSplitOptions.None)[1].Split(':')[1].ToString();
                        }
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        string Ip = _APIServerDetail.Split(':')[0].ToString();

                        if (StaticIPfromDNSName && !char.IsDigit(Ip[0]))
                        {
                            string serverIp = string.Empty;
                            IPHostEntry HstEntry = Dns.GetHostEntry(Ip);
                            IPAddress[] iPAddress = HstEntry.AddressList;

                            foreach (IPAddress ipAddr in iPAddress)
                            {
                                serverIp = ipAddr.ToString();
                            }
                            _APIServerDetail = serverIp + ":" + _APIServerDetail.Split(':')[1].ToString();
                        }
                    }
                    catch
                    { }
                }

                return _APIServerDetail;
            }

            catch
            {
                return "";
            }
        }

        public static string GetContentUrl()
        {
            try
            {
                // A missing key gives "" through ??.
                return ConfigurationManager.AppSettings["ContentUrl"] ?? "";
            }
            catch
            {
                return "";
            }
        }

        public static string GetIsContentUrlIntegrated()
        {
            try
            {
                if (ConfigurationManager.AppSettings["IsContentIntegrated"] != null)
                {
                    // The flag is returned as text, not parsed.
                    return Convert.ToString(ConfigurationManager.AppSettings["IsContentIntegrated"]);
                }
            }
            catch
            {
                return "";
            }
            return "";

        }

        public static string GetLatestMarketPrice()
        {
            string URL = string.Empty;
            try
            {
                // Three placeholders for the caller: $Scrip$, $Exchange$ and $COLUMNS$.
                URL = "http://" + _serviceIPAddress + ":" + _servicePortNumber + "/Services/TickerPlantServices.GetSpecifiedQuote?Tickers=$Scrip$&amp;exchange=$Exchange$&amp;Columns=$COLUMNS$";
                return URL;
            }
            catch
            {
                return "";
            }
        }

        public static string GetCombinedDetails()
        {
            try
            {
                // Host and port are this fixed text rather than the service fields, so
                // SetServerSettings has no effect on this address.
                string serverIp = "0.0.0.0:0";

                // This template uses plain "&" separators, unlike the "&amp;" used elsewhere in
                // this class.
                return "http://" + serverIp + "/Services/TickerPlantServices.GetSpecifiedQuoteEx?Tickers=$Keys$&Columns=$COLUMNS$&Compressed=false";

            }
            catch
            {
                return "";
            }
        }

        public static string GetMDepth()
        {
            string URL = string.Empty;
            try
            {
                URL = "http://" + _serviceIPAddress + ":" + _servicePortNumber + "/Services/TickerPlantServices.GetMDepth?Tickers=$Scrip$&amp;Exchange=$Exchange$";

                return URL;
            }
            catch
            {
                return "";
            }
        }

        public static string RetreiveMarketWatchList()
        {
            string URL = string.Empty;
            try
            {
                // DefaultTag and SystemTag are fixed to true; $UserId$ is left for the caller.
                URL = "http://" + _serviceIPAddress + ":" + _servicePortNumber + "/Services/TickerPlantServices.listMWatches?UserId=$UserId$&amp;DefaultTag=true&amp;SystemTag=true";
                return URL;
            }
            catch
            {
                return "";
            }
        }
        public static string DeleteMarketWatch()
        {
            string URL = string.Empty;
            try
            {
                URL = "http://" + _serviceIPAddress + ":" + _servicePortNumber + "/Services/TickerPlantServices.DeleteMWatch?UserId=$UserId$&amp;Template_Name=$TemplateName$";
                return URL;
            }
            catch
            {
                return "";
            }
        }
        public static string SaveMarketWatch()
        {
            string URL = string.Empty;
            try
            {
                // Built from two literals joined with +; the second starts with "&amp;" so the
                // parameter list continues unbroken. There are ten placeholders for the caller,
                // from $UserId$ to $DEFAULT_GRID$.
                URL = "http://" + _serviceIPAddress + ":" + _servicePortNumber + "/Services/TickerPlantServices.SaveMWatch?UserId=$UserId$&amp;Template_Name=$TemplateName$&amp;ExchangeName=$ExchangeName$&amp;Tickers_List=$TICKERS_LIST$&amp;Columns_List=$COLUMNS_LIST$" +
                    "&amp;Triggers_List=$TRIGGERS_LIST$&amp;Alerts_Filters_List=$ALERTS_FILTERS_LIST$&amp;Font=$FONT$&amp;Default_Marketwatch=$DEFAULT_MARKETWATCH$&amp;Default_Grid=$DEFAULT_GRID$";
                return URL;
            }
            catch
            {
                return "";
            }
        }
        public static string RetreiveMarketWatch()
        {
            string URL = string.Empty;
            try
            {
                // The parameter names here start lower case (userId, template_Name), unlike those
                // in SaveMarketWatch.
                URL = "http://" + _serviceIPAddress + ":" + _servicePortNumber + "/Services/TickerPlantServices.loadMWatch?userId=$UserId$&amp;template_Name=$template_Name$";
                return URL;
            }
            catch
            {
                return "";
            }
        }
        public static string MarginComputation()
        {
            string URL = string.Empty;
            try
            {
                // Thirteen placeholders, from $ClientCode$ to $DeliveryFlag$, all left for the
                // caller to replace.
                URL = "http://" + _serviceIPAddress + ":" + _servicePortNumber + "/Services/TickerPlantServices.getMarginComputation?ClientCode=$ClientCode$&amp;Source=$Source$&amp;TradingAccount=$TradingAccount$&amp;Exchange=$Exchange$&amp;Scrip=$Scrip$&amp;BuySell=$BuySell$&amp;Quantity=$Quantity$&amp;Price=$Price$&amp;TriggerPrice=$TriggerPrice$&amp;ProductType=$ProductType$&amp;OrderId=$OrderId$&amp;AddModifyFlag=$AddModifyFlag$&amp;DeliveryFlag=$DeliveryFlag$";
                return URL;
            }
            catch
            {
                return "";
            }
        }

        public static string HasNetPosition()
        {
            try
            {
                // Returned as configured, with no case change; a missing key gives the text
                // "True".
                if (ConfigurationManager.AppSettings["HasNetPosition"] != null)
                {
                    return Convert.ToString(ConfigurationManager.AppSettings["HasNetPosition"]);
                }
            }
            catch
            {
                return "True";
            }
            return "True";
        }

        public static string HasNSEL()
        {
            try
            {
                if (ConfigurationManager.AppSettings["HasNSEL"] != null)
                {
                    // Upper-cased, so callers can compare with "TRUE"; a missing key gives
                    // "FALSE". The other Has methods below follow the same rule.
                    return Convert.ToString(ConfigurationManager.AppSettings["HasNSEL"]).ToUpper();
                }
            }
            catch
            {
                return "FALSE";
            }
            return "FALSE";
        }
        public static string HasMCXSXEQ()
        {
            try
            {
                if (ConfigurationManager.AppSettings["HasMCXSXEQ"] != null)
                {
                    return Convert.ToString(ConfigurationManager.AppSettings["HasMCXSXEQ"]).ToUpper();
                }
            }
            catch
            {
                return "FALSE";
            }
            return "FALSE";
        }
        public static string HasACE()
        {
            try
            {
                if (ConfigurationManager.AppSettings["HasACE"] != null)
                {
                    return Convert.ToString(ConfigurationManager.AppSettings["HasACE"]).ToUpper();
                }
            }
            catch
            {
                return "FALSE";
            }
            return "FALSE";
        }
        public static string HasCDBSE()
        {
            try
            {
                if (ConfigurationManager.AppSettings["HasCDBSE"] != null)
                {
                    return Convert.ToString(ConfigurationManager.AppSettings["HasCDBSE"]).ToUpper();
                }
            }
            catch
            {
                return "FALSE";
            }
            return "FALSE";
        }

        public static string IsTokenAvailable()
        {
            try
            {
                // Returned as configured, not upper-cased like the Has methods, and the fallback
                // is "False" with that casing.
                if (ConfigurationManager.AppSettings["IsTokenAvailable"] != null)
                {
                    return Convert.ToString(ConfigurationManager.AppSettings["IsTokenAvailable"]);
                }
            }
            catch
            {
                return "False";
            }
            return "False";
        }

        public static string GetChartFolder()
        {
            try
            {
                // Reads the ChartPlotStyle key.
                if (ConfigurationManager.AppSettings["ChartPlotStyle"] != null)
                {
                    return ConfigurationManager.AppSettings["ChartPlotStyle"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
        public static string GetStockChartXImages()
        {
            try
            {
                if (ConfigurationManager.AppSettings["ChartImages"] != null)
                {
                    return ConfigurationManager.AppSettings["ChartImages"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
        /// <summary>
        /// Auto-properties that start at false, false and 0 until callers set them.
        /// </summary>
        public static bool IsCurrentDayOHLCForPP { get; set; }

        public static bool IsScaleResizeAsPerPivotPoint { get; set; }

        public static int CandleSize { get; set; }
        
        public static string GetDefaultExchange()
        {
            try
            {
                if (ConfigurationManager.AppSettings["FADDefaultExchange"] != null)
                {
                    return ConfigurationManager.AppSettings["FADDefaultExchange"].ToString();
                }
            }
            catch (Exception)
            {
                return "";

            }
            return "";
        }

        public static string GetNoSuspendedURL()
        {
            try
            {
                if (ConfigurationManager.AppSettings["NoSuspendedURL"] != null)
                {
                    return ConfigurationManager.AppSettings["NoSuspendedURL"].ToString();
                }
            }
            catch
            {
                return "";

            }
            return "";
        }

        public static string GetNoDeliverURL()
        {
            try
            {
                if (ConfigurationManager.AppSettings["NoDeliverURL"] != null)
                {
                    return ConfigurationManager.AppSettings["NoDeliverURL"].ToString();
                }
            }
            catch
            {
                return "";

            }
            return "";
        }

        public static string GetNoDeliverFixedURL()
        {
            try
            {
                if (ConfigurationManager.AppSettings["NoDeliverFixedURL"] != null)
                {
                    return ConfigurationManager.AppSettings["NoDeliverFixedURL"].ToString();
                }
            }
            catch
            {
                return "";

            }
            return "";
        }

        public static NameValueCollection GetWebLinkURL()
        {
            try
            {
                // This returns null when the WebLink section is missing or cannot be read. Callers
                // must check for null.
                NameValueCollection Urls = (NameValueCollection)ConfigurationManager.GetSection("WebLink");
                // The cast throws InvalidCastException if the WebLink section is handled by a type
                // other than NameValueCollection; the catch turns that into null too.
                if (Urls != null)
                {
                    return Urls;
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        public static string GetHomePageURL()
        {
            try
            {
                if (ConfigurationManager.AppSettings["HomePageURL"] != null)
                {
                    return ConfigurationManager.AppSettings["HomePageURL"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }

        public static string GetFundTransferURL()
        {
            try
            {
                if (ConfigurationManager.AppSettings["FundTransferURL"] != null)
                {
                    return ConfigurationManager.AppSettings["FundTransferURL"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }

        public static string GetFundTransferFixedURL()
        {
            try
            {
                if (ConfigurationManager.AppSettings["FundTransferFixedURL"] != null)
                {
                    return ConfigurationManager.AppSettings["FundTransferFixedURL"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }

        public static string GetNSEURL()
        {
            try
            {
                if (ConfigurationManager.AppSettings["NSEURL"] != null)
                {
                    return ConfigurationManager.AppSettings["NSEURL"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }

        public static string GetBSEURL()
        {
            try
            {
                if (ConfigurationManager.AppSettings["BSEURL"] != null)
                {
                    return ConfigurationManager.AppSettings["BSEURL"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
        
        public static string GetSEBIURL()
        {
            try
            {
                if (ConfigurationManager.AppSettings["SEBIURL"] != null)
                {
                    return ConfigurationManager.AppSettings["SEBIURL"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }

        public static string GetMCXURL()
        {
            try
            {
                if (ConfigurationManager.AppSettings["MCXURL"] != null)
                {
                    return ConfigurationManager.AppSettings["MCXURL"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
        
        public static string GetNCDEXURL()
        {
            try
            {
                if (ConfigurationManager.AppSettings["NCDEXURL"] != null)
                {
                    return ConfigurationManager.AppSettings["NCDEXURL"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
        /// <summary>
        /// The member id is cached upper-cased after the first read. A missing key caches "", and
        /// that value is never read again.
        /// </summary>
        public static string GetMemberId()
        {
            try
            {
                if (_memberId != null)
                {
                    return _memberId;
                }
                else
                {
                    if (ConfigurationManager.AppSettings["MemberId"] != null)
                    {
                        // ToUpper uses the current culture for the case change.
                        _memberId = Convert.ToString(ConfigurationManager.AppSettings["MemberId"]).ToUpper();
                    }
                    else
                    {
                        _memberId = "";
                    }
                }
                return _memberId;
            }
            catch
            {
                return "";
            }
        }

        public static string GetMemberName()
        {
            try
            {
                if (ConfigurationManager.AppSettings["MemberName"] != null)
                {
                    return ConfigurationManager.AppSettings["MemberName"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }

        public static string GetSavedChartsFolder()
        {
            try
            {
                if (ConfigurationManager.AppSettings["SavedCharts"] != null)
                {
                    return ConfigurationManager.AppSettings["SavedCharts"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }

        public static string GetSavedTemplatesFolder()
        {
            try
            {
                if (ConfigurationManager.AppSettings["SavedChartTemplate"] != null)
                {
                    return ConfigurationManager.AppSettings["SavedChartTemplate"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }

        /// <summary>
        /// This reads the configuration directly, not the cached _source. A value that is not
        /// numeric throws a FormatException, which is not caught here.
        /// </summary>
        public static bool IsCLientTradingSource()
        {
            if (ConfigurationManager.AppSettings["Source"] != null)
            {
                // Values other than 6 and 7 reach the final false, and the key is parsed a second
                // time whenever it is not 7.
                if (Convert.ToInt32(ConfigurationManager.AppSettings["Source"]) == 7)
                {
                    return true;
                }
                else if (Convert.ToInt32(ConfigurationManager.AppSettings["Source"]) == 6)
                {
                    return false;
                }
            }
            return false;
        }
        public static string GetPortFolioMaster()
        {
            try
            {
                if (ConfigurationManager.AppSettings["SavePortFolioMaster"] != null)
                {
                    return ConfigurationManager.AppSettings["SavePortFolioMaster"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }
        public static string GetPortFolioDetails()
        {
            try
            {
                if (ConfigurationManager.AppSettings["SavePortFolioDetails"] != null)
                {
                    return ConfigurationManager.AppSettings["SavePortFolioDetails"].ToString();
                }
            }
            catch
            {
                return "";
            }
            return "";
        }

        public static int ScripLimit
        {
            get
            {
                return _marketWatchScripLimit;
            }
            set
            {
                _marketWatchScripLimit = value;
            }
        }

        public static bool AllowedCharting
        {
            get { return _AllowedCharting; }
            set { _AllowedCharting = value; }
        }

        public static bool AllowDerivativeChain
        {
            get { return _AllowedDerivativeChain; }
            set { _AllowedDerivativeChain = value; }
        }

        public static bool AllowLiveChat
        {
            get { return _AllowLiveChat; }
            set { _AllowLiveChat = value; }
        }

        public static int MDI_X
        {
            get { return _MDI_X; }
            set { _MDI_X = value; }
        }
        public static int MDI_Y
        {
            get { return _MDI_Y; }
            set { _MDI_Y = value; }
        }
        public static int MDI_X_Static
        {
            get { return _MDI_X_Static; }
            set { _MDI_X_Static = value; }
        }
        public static int MDI_Y_Static
        {
            get { return _MDI_Y_Static; }
            set { _MDI_Y_Static = value; }
        }

        public static bool IsDerivativeChainOpen
        {
            get { return _isDerivativeChainOpen; }
            set { _isDerivativeChainOpen = value; }
        }

        public static bool IsDerivativeChainKey
        {
            get { return _isDerivativeChainKey; }
            set { _isDerivativeChainKey = value; }
        }

        public static int MarketWatchLimit
        {
            get
            {
                return _marketWatchLimit;
            }
            set
            {
                _marketWatchLimit = value;
            }
        }

        public static bool MarketWatchLimitOver
        {
            get
            {
                return _mwLimitOver;
            }
            set
            {
                _mwLimitOver = value;
            }
        }

        public static string GetBrowserUrl()
        {
            try
            {
                if (ConfigurationManager.AppSettings["BrowserUrl"] != null)
                {
                    return ConfigurationManager.AppSettings["BrowserUrl"].ToString();
                }
            }
            catch (Exception)
            {

                return "";
            }
            return "";
        }

        public static string GetBrowserUrl(string url)
        {
            try
            {
                // The key name is supplied by the caller. A missing key gives "".
                if (ConfigurationManager.AppSettings[url] != null)
                {
                    return ConfigurationManager.AppSettings[url].ToString();
                }
            }
            catch (Exception)
            {

                return "";
            }
            return "";
        }

        public static string GetClientMarginUrl()
        {
            try
            {
                if (ConfigurationManager.AppSettings["ClientMarginUrl"] != null)
                {
                    return ConfigurationManager.AppSettings["ClientMarginUrl"].ToString();
                }
            }
            catch (Exception)
            {

                return "";
            }
            return "";
        }

        /// <summary>
        /// The delay is 0 when the key is missing or not numeric.
        /// </summary>
        public static int GetDownloadDelayTime()
        {
            int DownloadDelayTime = 0;
            try
            {
                if (ConfigurationManager.AppSettings["ReportDownloadDelayTime"] != null)
                {
                    // "1500" gives 1500; an empty value throws inside the try and leaves 0.
                    DownloadDelayTime = Convert.ToInt32(ConfigurationManager.AppSettings["ReportDownloadDelayTime"].ToString());
                }
            }
            catch
            {
                return DownloadDelayTime;
            }
            return DownloadDelayTime;
        }

        public static string GetAPIServerURL()
        {
            string apiIp = string.Empty;
            try
            {
                // ApplyApiUrlEncryption is updated only here, when the key is read, which happens
                // only while _APIServerDetail is empty.
                if (string.IsNullOrEmpty(_APIServerDetail))
                {
                    if (ConfigurationManager.AppSettings["APIServerDetail"] != null)
                    {
                        apiIp = ConfigurationManager.AppSettings["APIServerDetail"].ToString();
                        if (apiIp.ToLower().Contains("https"))
                        {

                            ApplyApiUrlEncryption = true;
                        }
                        else
                        {
                            ApplyApiUrlEncryption = false;

                        }

                    }
                }
                else
                {
                    apiIp = _APIServerDetail;
                }
                // Same resolution as GetAPIServerDetail, but applied to a local copy.
                // _APIServerDetail is never overwritten here.
                if (apiIp.Contains("//"))
                {
                    try
                    {
                        string ip = apiIp.Split(new string[] { "//" }, StringSplitOptions.None)[1];
                        string sIp = ip.Split(':')[0].ToString();
                        if (StaticIPfromDNSName && !char.IsDigit(sIp[0]))
                        {
                            string serverIp = string.Empty;
                            IPHostEntry HstEntry = Dns.GetHostEntry(sIp);
                            IPAddress[] iPAddress = HstEntry.AddressList;

                            foreach (IPAddress ipAddr in iPAddress)
                            {
                                serverIp = ipAddr.ToString();
                            }
                            apiIp = apiIp.Split(new string[] { "//" }, StringSplitOptions.None)[0] + "//" + serverIp + ":" + apiIp.Split(new string[] { "//" }, StringSplitOptions.None)[1].Split(':')[1].ToString();
                        }
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        string Ip = apiIp.Split(':')[0].ToString();

                        if (StaticIPfromDNSName && !char.IsDigit(Ip[0]))
                        {
                            string serverIp = string.Empty;
                            IPHostEntry HstEntry = Dns.GetHostEntry(Ip);
                            IPAddress[] iPAddress = HstEntry.AddressList;

                            foreach (IPAddress ipAddr in iPAddress)
                            {
                                serverIp = ipAddr.ToString();
                            }
                            apiIp = serverIp + ":" + apiIp.Split(':')[1].ToString();
                        }
                    }
                    catch
                    { }
                }

            }
            catch
            {
                // On failure, whatever had been built so far is returned, which may be empty or
                // unresolved.
                return apiIp;
            }
            return apiIp;

        }

        public static string GetCIPServiceURL()
        {
            string CIPServiceURL = string.Empty;
            string ForgotPasswordURL = string.Empty;
            try
            {
                // getForgetPasswordURL returns a string on every path, so ForgotPasswordURL is
                // never null at the Contains test below.
                if (getForgetPasswordURL() != null)
                {
                    ForgotPasswordURL = getForgetPasswordURL();
                }
                if (ForgotPasswordURL.Contains("/stsb/"))
                {
                    ForgotPasswordURL = ForgotPasswordURL.Substring(0, ForgotPasswordURL.IndexOf("/stsb"));
                    CIPServiceURL = ForgotPasswordURL + "/stsb/pages/DownLoadCIPReport.aspx?LoginId=$LoginId$&LoginName=$LoginName$&loginSession=$Session$";
                }
                // The scheme is kept as given in the source URL.
            }
            catch
            {
                return CIPServiceURL;
            }
            return CIPServiceURL;
        }
   
        /// <summary>
        /// The interval is in milliseconds. Source "7" gives 500, client type "G" gives 2000 and
        /// any other client type gives 1000. A null ClientType throws on Equals, and the catch
        /// returns 500.
        /// </summary>
        public static int getTimeIntervalReportUpdation(string ClientType)
        {
            try
            {
                if (_timeIntervalM2MCal == null)
                {
                    // The result is cached in _timeIntervalM2MCal, but it is recomputed on every
                    // call, so the cache has no effect on the result.
                    _timeIntervalM2MCal = "500";
                }
                // The source is tested before the client type, so a null ClientType does not throw
                // when the source is "7".
                if (getTradingSource().Equals("7"))
                {
                    _timeIntervalM2MCal = "500";
                }
                else if (ClientType.Equals("G"))
                {
                    _timeIntervalM2MCal = "2000";
                }
                else
                {
                    _timeIntervalM2MCal = "1000";
                }
            }
            catch
            {
                return 500;
            }
            return Convert.ToInt32(_timeIntervalM2MCal);
        }
        public static bool IsOnlineBackup()
        {
            try
            {
                if (ConfigurationManager.AppSettings["ShowOnlineBackup"] != null)
                {
                    // "true" or "True" gives true; an unparsable value gives false through the
                    // catch.
                    return Convert.ToBoolean(ConfigurationManager.AppSettings["ShowOnlineBackup"].ToString());

                }
            }
            catch
            {
                return false;
            }
            return false;
        }
        public static bool IsEncryptionOfWebLink()
        {
            try
            {
                if (ConfigurationManager.AppSettings["EncryptionOfWebLink"] != null)
                {
                    return Convert.ToBoolean(ConfigurationManager.AppSettings["EncryptionOfWebLink"].ToString());

                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        public static int LoginDownloadIndex()
        {
            try
            {
                if (ConfigurationManager.AppSettings["AtLoginDownload"] != null)
                {
                    // The index is 0 when the key is missing or not numeric; "2" gives 2.
                    return Convert.ToInt32(ConfigurationManager.AppSettings["AtLoginDownload"].ToString());

                }
            }
            catch
            {
                return 0;
            }
            return 0;
        }
        public static void replaceFTMDB()
        {
        }

        public static bool UseFrozenTicker
        {
            get
            {
                // A missing key means false. A value that is present but not a boolean throws from
                // the getter, because there is no catch here.
                if (ConfigurationManager.AppSettings["UseFrozenTicker"] == null)
                {
                    return false;
                }
                return Convert.ToBoolean(ConfigurationManager.AppSettings["UseFrozenTicker"]);
            }
        }
        /// <summary>
        /// This Property is used for saving portfolio filter in MarketWatch Only 
        /// </summary>
        public static bool IsPortfolioSavedMW
        {
            get { return _isPortfolioSavedMW; }
            set { _isPortfolioSavedMW = value; }
        }

        // Full path mean where app folder is set
        public static string FullPath()
        {
            if (_Fullpath == null)
            {
                string sPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
                sPath = sPath.Replace(@"file:\", "");
                _Fullpath = sPath + @"\";
            }
            return _Fullpath;
        }
        /// <summary>
        /// FindWindow with a null class name matches a top-level window by its title alone.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow", SetLastError = true)]
        static extern IntPtr FindWindowByCaption(IntPtr ZeroOnly, string lpWindowName);

        /// <summary>
        /// PostMessage queues the message and returns without waiting for the window to handle it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.Dll")]
        static extern int PostMessage(IntPtr hWnd, UInt32 msg, int wParam, int lParam);

        /// <summary>
        /// WM_CLOSE asks a window to close, as its close button does.
        /// </summary>
        const UInt32 WM_CLOSE = 0x0010;
        public static void ShowAutoClosingMessageBox(string message, string caption)
        {
            try
            {
                // The message box closes itself after 2000 ms. The timer is one-shot (AutoReset
                // false), and its Elapsed handler runs on a thread-pool thread. MessageBox.Show
                // blocks the calling thread, so only a timer outside that thread can close the
                // box.
                System.Timers.Timer timer = new System.Timers.Timer(2000);
                timer.AutoReset = false;
                timer.Elapsed += (object sender, ElapsedEventArgs e) =>
                {
                    // The window is found by caption alone. If another top-level window has the
                    // same caption at that moment, that window may get the close instead. If the
                    // user has already closed the box, no window is found and nothing is posted.
                    IntPtr hWnd = FindWindowByCaption(IntPtr.Zero, caption);
                    // A zero handle means no window with that caption was found.
                    if (hWnd.ToInt32() != 0)
                        PostMessage(hWnd, WM_CLOSE, 0, 0);
                };
                // The timer starts before MessageBox.Show, so the two seconds count from just
                // before the box appears.
                timer.Enabled = true;
                // Any exception from the timer or the dialog is swallowed by the empty catch, so
                // the caller is never told that the box failed to show.
                MessageBox.Show(message, caption);
            }
            catch { }
        }
        #endregion



        /// <summary>
        /// Holds DateTime.MinValue until a caller sets it.
        /// </summary>
        public static DateTime expiryStrategyStartTime;

        /// <summary>
        /// Starts with no columns; the layout is left to whoever fills it.
        /// </summary>
        public static DataTable dtTradeRiskPriceAlert = new DataTable();
     
        /// <summary>
        /// Plain dictionaries shared across the program; a duplicate Add throws ArgumentException.
        /// </summary>
        public static Dictionary<long, string> rows = new Dictionary<long, string>();
        public static Dictionary<string, string> ScripsRows = new Dictionary<string, string>();
        public static Dictionary<string, string> SymbolRows = new Dictionary<string, string>();
        public static Dictionary<string, string> NewFunctionality = new Dictionary<string, string>();

        public static bool portfolioSelectionOpenOnMarketWatchLoad = false;

        public static bool IsLogOut = false;
        public static bool RMSUserType = false;
        public static bool IsWindowXP = false;
        public static bool IsWindow10 = false;
        /// <summary>
        /// This is built once from the machine's host name at type initialisation and names the
        /// local SQLEXPRESS instance.
        /// </summary>
        public static string SQLEXPRESS_SERVER = Dns.GetHostName().ToString() + "\\SQLEXPRESS";
        /// <summary>
        /// Starts true, unlike the in-memory flags further down, which start false.
        /// </summary>
        public static bool Inmemoryloaded = true;
        public static bool shouldNetPositionRefreshForM2M = false;
        public static bool shouldDPHoldingRefresh = false;
        public static string BulkModifyColumn = string.Empty;

        /// <summary>
        /// Starts true and changes only when GetAPIServerDetail or GetAPIServerURL read the
        /// APIServerDetail key: a value containing https sets it true, anything else false.
        /// </summary>
        public static bool ApplyApiUrlEncryption = true;
        public static string IsLoggedInDealerCode = string.Empty;

        /// <summary>
        /// Every DNS lookup in this class is gated on this flag, so with the default false all host
        /// names are kept as configured.
        /// </summary>
        public static bool StaticIPfromDNSName = false;
        public static string IsFromReportGalleryRptName = string.Empty;
        public static bool AutoAsset = false;
        public static bool AssetAvgPrice = false;
        public static bool BulkOrderOpenFromDPH = false;
        public static bool IsFreshRowInsertNetPosition = false;
        public static bool IsMarkingforDelivery = false;
        public static bool inMemoryReportsDataNetposition = false;
        public static bool inMemoryOrderAndTrade = false;
        public static bool inMemoryAssetReport = false;

        public static bool IsOpenwindowatlogintime = false;

        public static bool DockMiniDepth = true;

        public static bool IsOrderFormClose = false;
        public static int MarketDepthHeight = 0;

        public static bool IsPasswordChange = false;
        public static ArrayList arrResearchCall = new ArrayList();

        public static bool IsWebsocketConnection = false;

        public static bool isRefreshAlertLog = false;
        public static Dictionary<string, string> UserProfileDetails = new Dictionary<string, string>();

        public static bool isGuestLogin = false;

        public static bool IsQty_ForNCDEX = false;
        public static bool isCloseForm = false;

        public static string VoiceTradingfilter = string.Empty;

        public static Dictionary<string, string> TouchLinedic = new Dictionary<string, string>();
        public static ArrayList M2MBPLColor = new ArrayList();
        public static string AssetM2M = string.Empty;

        public static bool isRestartingApp = false;

        public static bool isSmartSecurityLoaded = false;

        public static bool isOnTopMarketPicture = false;
        public static bool IsApplyScanning = false;
        public static int RMSsequencecounter = 0;
        public static bool AdvancingStopLoss = false;
        /// <summary>
        /// Set by SetLoadBalancingSettings from a TradingService entry; GetRMSRequestIPPort returns
        /// it only when LoadBalancerURL is configured.
        /// </summary>
        public static string RMSRequestIPPort = string.Empty;
        public static List<string> OrderGroupClient = new List<string>();
        public static List<string> TradeGroupClient = new List<string>();
        public static string LastLoggedInUser = string.Empty;
        public static bool SameUserLoginOtherTerminal = false;
        public static string AuthToken = string.Empty;
        public static string APIEncryptionKey = string.Empty;
        public static string APIEncryptionIV = string.Empty;
        /// <summary>
        /// Initialised to the time the class's static fields were set up, until a caller stores a
        /// token time.
        /// </summary>
        public static DateTime APITokenTime = DateTime.Now;
        /// <summary>
        /// SetConfigurationProperties overwrites this according to the trading source.
        /// </summary>
        public static string AuthTokenAPIKey = "YOUR_API_KEY";
        public static string ProductVersion = string.Empty;
        public static bool AutoOnlineBackupOnLogOut = false;
        public static bool KeepOpenMySQLConnection = false;
        public static Dictionary<string, string> ReverseMessageColumnsListDic = new Dictionary<string, string>();
        public static Dictionary<string, ArrayList> _banflagdict = new Dictionary<string, ArrayList>();
        /// <summary>
        /// This is the empty-means-undecided cache used by getTouchLineFeedIntegrated. It holds
        /// only "true" or "false" once it is set.
        /// </summary>
        private static string TouchLineFeedIntegrated = "";
        public static bool IsEquityBanSecurity = false;
        private static string _serviceIPAddress = "0.0.0.0";
        private static string _servicePortNumber = "0";
        public static bool OpenedAssetReport = false;
        public static bool IsFilterChange = true;
    }
}
