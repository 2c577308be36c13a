/*
 * Holds the shared values that the rest of the program compares against or formats with: report
 * and table names, message-log and message-type names, order statuses and types, exchange codes,
 * packet delimiters, composite-format message templates, database query text and grid column IDs.
 * Every field is const or static and the enum is nested, so callers read them through the type
 * name, and an instance of the class carries no state. Several constants share one value, so code
 * that tests a value cannot always tell which constant produced it.
 */
namespace EltaDor.Framework.Services
{
    /// <summary>
    /// Rule No      : 
    /// Class Name   : Constants
    /// Parent Class : 
    /// Description  : This class provide to see constant names for EltaDor.
    /// Change Log   : 
    /// </summary>
    public class Constants
    {
        #region General Constants
        /// <summary>
        /// Unlike the const values below, this is a static field read at run time and can be
        /// reassigned. Const values are copied into calling assemblies when those compile, so
        /// changing a const here takes effect only after the callers are rebuilt.
        /// </summary>
        public static string FT_VERSION = "2.4.0.0";
        public const string ALL = "All";
        public const string ALL_IN_BRACES = "(All)";
        public const string BOTH = "Both";
        #endregion General Constants

        /// <summary>
        /// Rule No      : FT-R.No-167
        /// Method Name  : Constants
        /// Description  : Constructor
        /// Change Log   : 
        /// </summary>
        public Constants()
        { }
        /// <summary>
        /// These gave response from RMS server.
        /// </summary>        
        #region RMS Response
        public const string REPORT_RMS_INITIALMARGIN = "INITIALMARGIN";

        public const string RMS_QUERY_RESPONSE = "RMSResponse";
        public const string RMS_RESPONSE = "RMSMessageResponse";
        public const string RMS_ACTIONRESPONSE = "RMSActionResponse";
        #endregion RMS Response

        #region Report Response Constants
        /// <summary>
        /// Several values here repeat values in the Table group, such as 'NetPosition',
        /// 'ClientMargin', 'Obligation', 'ExerciseReport' and 'BuyingPowerReport'. A switch with
        /// two case labels of equal constant value does not compile, so one switch can list only
        /// one constant from each such pair.
        /// </summary>
        public const string REPORT_PENDINGORDERS = "PendingOrder";
        public const string REPORT_NETPOSITION = "NetPosition";
        public const string REPORT_NETPOSITION_TODAY = "NetPositionToday";
        public const string REPORT_TRADELOG = "TradeLog";
        public const string REPORT_CLIENTINFORMATION = "ClientInformation";
        public const string REPORT_CLIENTMARGIN = "ClientMargin";
        public const string REPORT_CLIENTMARGINALL = "ClientMarginAll";
        /// <summary>
        /// The value is 'Assets', not a form of the constant's name, so a match by value must use
        /// 'Assets'. Holdings in the Table group use a different value, 'DPHoldingReport'.
        /// </summary>
        public const string REPORT_DPHOLDINGS = "Assets";
        public const string REPORT_OBLIGATION = "Obligation";
        /// <summary>
        /// The value 'DeliveryReport' is the same as DELIVERYREPORT in the Table group, not
        /// 'DeliveryMargin'.
        /// </summary>
        public const string REPORT_DELIVERYMARGIN = "DeliveryReport";

        public const string REPORT_CLIENTACTIVITY = "ClientActivity";
        public const string REPORT_EXERCISEREPORT = "ExerciseReport";
        public const string REPORT_MESSAGELOG = "MessageLog";
        public const string REPORT_BHAVCOPYREPORT = "BhavCopyReport";
        public const string REPORT_BROKERAGEVIEWREPORT = "BrokerageViewReport";
        public const string REPORT_TRADELOGHISTORY = "TradeLogHistory";
        public const string REPORT_FADEALERPOOLAREA = "FADealerPoolArea";
        public const string REPORT_FADEALEROIBOOK = "FADealerOIBook";
        public const string REPORT_FATERMINALOIBOOK = "FATerminalOIBook";
        public const string REPORT_BUYINGPOWERREPORT = "BuyingPowerReport";
        /// <summary>
        /// The value contains '/', which is a path separator, so it cannot serve as a single
        /// file-name segment as it stands.
        /// </summary>
        public const string REPORT_CASHSTOCKWITHDRAWALREPORT = "Cash/StockWithDrawalReport";
        public const string REPORT_CASHCORPUSREQUESTREPORT = "CashCorpusRequest";
        public const string REPORT_INTERSEGMENTFUNDTRANSFERREPORT = "InterSegmentFundTransferReport";
        public const string REPORT_OIHISTORYVIEW = "OIHistory";
        public const string REPORT_ONLINEBACKUP_TRADE = "OnlineBackupTrade";
        public const string REPORT_ONLINEBACKUP_ORDER = "OnlineBackupOrder";
        public const string REPORT_ONLINEBACKUP_SPREAD = "OnlineBackupSpread";
        public const string REPORT_EXTERNALORDERREQUESTLOG = "ExternalOrderRequestLog";
        public const string REPORT_SLICEORDER = "SliceOrder";
        public const string REPORT_TRADERISKCONTROLPRICEALERT = "TradeRiskControlPriceAlert";
        public const string REPORT_PASTNETPOSITION = "NetPositionPast";
        public const string REPORT_INDEXMAPPING = "IndexMapping";
        #endregion Report Response Constants

        #region Table
        /// <summary>
        /// Values here mix casing and do not always follow their names, so a lookup must use the
        /// exact value. An ordinal comparison treats 'NetPosition' and 'NETPOSITION' as different.
        /// </summary>
        public const string ORDERS_BOOK = "OrdersBook";
        public const string NETPOSITION = "NetPosition";
        public const string TRADES = "Trade";
        public const string DP_HOLDING = "DPHoldingReport";
        public const string ASSETREPORT = "ASSETREPORT";
        public const string DEALER_CLIENT_MAP = "DealerClientMap";
        public const string DEALER_CLIENT_MAP_ACTIVECLIENT = "DynamicDealerClientMap";
        public const string ORDER_HISTORY = "OrderHistory";
        public const string CLIENTMARGIN = "ClientMargin";
        public const string OBLIGATION = "Obligation";
        public const string DELIVERYREPORT = "DeliveryReport";
        public const string EXERCISEREPORT = "ExerciseReport";
        public const string FADEALERPOOLAREA = "FADealerPoolArea";
        public const string FATERMINALOIBOOK = "FATerminalOIBook";
        public const string FADEALEROIBOOK = "FADealerOIBook";
        
        /// <summary>
        /// The value 'ADHOCCASHREQUESTREPORT' shares no word with the constant's name.
        /// </summary>
        public const string FAREPORT = "ADHOCCASHREQUESTREPORT";
        public const string BUYINGPOWERREPORT = "BuyingPowerReport";
        public const string TRADEMODIFY = "TradeModifyLog";
        public const string REPORT_DEALERWISENETPOSITION = "DealerWiseNetPosition";
        public const string REPORT_SELFNETPOSITION = "MyNetPosition";
        public const string REPORT_SIPREPORT = "SIPDetailMaster";
        public const string REPORT_SIPFrequency = "SIPFrequencyMaster";
        public const string REPORT_AlertLog = "AlertLog";
        public const string REPORT_Participant = "ParticipantMaster";
        public const string REPORT_ProductConversion = "ProductConversionLog";
        public const string REPORT_ExchangeWiseRiskValidation = "EXCHANGEWISERISKVALIDATION";
        public const string TABLE_SuperLeverageTAList = "SuperLeverageTAList";
        #endregion

        #region MessageLog Constants
        /// <summary>
        /// Every value in this group also appears in the MessageType group, and AL_ADMINMESSAGES
        /// repeats ML_ADMINMESSAGES. A test on the value alone cannot tell which of these constants
        /// it came from.
        /// </summary>
        public const string ML_MARKETMESSAGESS = "MarketMessages";
        public const string ML_ORDERCONFIRMATIONS = "OrderConfirmations";
        public const string ML_TRADECONFIRMATIONS = "TradeConfirmations";
        public const string ML_AllMESSAGES = "AllMessages";
        public const string ML_SYSTEMMESSAGES = "SystemMessages";
        public const string ML_ADMINMESSAGES = "AdminMessages";
        public const string ML_ALERTMESSAGES = "AlertMessages";
        public const string AL_ADMINMESSAGES = "AdminMessages";
        #endregion MessageLog Constants

        #region Report Ticks
        /// <summary>
        /// As a double, 0.05 is not exact in binary. A tick check done with % or division can be
        /// off by a tiny fraction: 101.25 / 0.05 should give 2025 but may come out as 2024.999…, so
        /// it needs rounding with a tolerance.
        /// </summary>
        public const double PRICE_NSETICK = 0.05;
        public const double PRICE_BSETICK = 0.01;
        #endregion Report Ticks

        /// <summary>
        /// Rule Book No : FT-R-No-166
        /// Packet Name  : TRDMessage
        /// Description  : These used to form the messages.
        /// </summary>
        #region TM Server Packets Contants

        #region Signs & Delimiters
        public const string TM_PACKET_DELIMITER = "$";
        /// <summary>
        /// A value placed in a delimited report must not contain any of these four characters, or
        /// splitting yields extra fields. For example, 'a^b#c^d' splits on '#' into rows 'a^b' and
        /// 'c^d', and each row splits on '^' into two columns.
        /// </summary>
        public const string TM_REPORT_COLUMN_DELIMITER = "^";
        public const string TM_REPORT_ROW_DELIMITER = "#";
        public const string TM_REPORT_VALUE_DELIMITER = "~";
        #endregion

        #region Messsage Format
        /// <summary>
        /// Placeholder {0} appears twice and the highest index is {7}, so String.Format needs at
        /// least 8 arguments or it throws FormatException. With arguments 'A' and 'B' first, the
        /// output starts 'A|B A'.
        /// </summary>
        public const string MB_PLACEORDER_MSG = "{0}|{1} {0} {2} {3} @ {4} accepted and sent to {5}, ORE Order id {6} for {7}";
        public const string MB_PLACEAMOORDER_MSG = "{0}|{1} {0} {2} {3} @ {4} accepted and will push to {5} on next Trading session, ORE Order id {6} for {7}";

        /// <summary>
        /// Uses indexes {0} to {15}, so it needs 16 arguments. {8} takes the quantity slot that the
        /// modify and cancel formats give to {16}.
        /// </summary>
        public const string MB_ORDER_ADD_MSG = "{0}|{1} ORDER ({2}:{3}) {4} {5} ORE#{6} {7} {8} {9} @ {10}, USER:{11} FOR {12} {13} {14} {15}";
        /// <summary>
        /// The highest index is {17}, so it needs 18 arguments. {8} moves into 'TOQ:' and {16}
        /// takes its old slot.
        /// </summary>
        public const string MB_ORDER_MODIFY_MSG = "{0}|{1} ORDER ({2}:{3}) {4} {5} ORE#{6} {7} {16} {9} @ {10} (TTQ:{17},TOQ:{8}), USER:{11} FOR {12} {13} {14} {15}";
        /// <summary>
        /// The text is identical to the modify format, so the two messages differ only by the
        /// arguments passed, such as {1}.
        /// </summary>
        public const string MB_ORDER_CANCEL_MSG = "{0}|{1} ORDER ({2}:{3}) {4} {5} ORE#{6} {7} {16} {9} @ {10} (TTQ:{17},TOQ:{8}), USER:{11} FOR {12} {13} {14} {15}";
        /// <summary>
        /// VALIDITY:{11} shifts USER and the fields after it up by one index compared with the add
        /// format, so it needs 17 arguments.
        /// </summary>
        public const string MB_ORDER_PROCESSED_MSG = "{0}|{1} ORDER ({2}:{3}) {4} {5} ORE#{6} {7} {8} {9} @ {10} VALIDITY:{11}, USER:{12} FOR {13} {14} {15} {16}";
        /// <summary>
        /// Index {11} is never printed, but {12} to {16} are, so a 17-argument array built for the
        /// processed format fits here with its validity value left out of the text.
        /// </summary>
        public const string MB_ORDER_REJECTED_MSG = "{0}|{1} ORDER ({2}:{3}) {4} {5} ORE#{6} {7} {8} {9} @ {10}, USER:{12} FOR {13} {14} {15} {16}";

        /// <summary>
        /// Indexes {8} and {10} are unused here, while {17} is used, so it still needs 18
        /// arguments. The part before '|' is itself joined with '^', the report column delimiter.
        /// </summary>
        public const string MB_ORDER_TRADED_MSG = "{0}^{1}|{2} TRADE {3} {4} {9} {11} @ {12} FOR {15} {16}, USER:{14} ORD#{6} {5} TRDNO#{17} AT {13} ORE#{7}";
        /// <summary>
        /// Adds {8} and {10} to the traded format, so every index from {0} to {17} is printed.
        /// </summary>
        public const string MB_ORDER_PARTIALTRADED_MSG = "{0}^{1}|{2} PARTIALTRADE {3} {4} {9} {11} @ {12} (REM:{8},TTQ:{10}) FOR {15} {16}, USER:{14} ORD#{6} {5} TRD#{17} AT {13} ORE#{7}";
        /// <summary>
        /// {16} is printed twice, both in the prefix before '|' and in the body, and the highest
        /// index is {17}, so it needs 18 arguments.
        /// </summary>
        public const string MB_ORDER_EXCERCISE_MSG = "{16}^{15}|{0} {1} {2} {17} {16} {3}({4}) {5} @ {6} ({7}/{8}) {9} {10} TRD#{11};EXORD#{12};ORE#{13} for {14}";
        /// <summary>
        /// Indexes {7}, {9} and {17} are unused and the highest is {16}, so 17 arguments are
        /// enough.
        /// </summary>
        public const string MB_ORDER_PRODUCT_CONVERSION_MSG = "{16}^{15}|{0} {1} {2} PRODUCT CONVERTED TO:{8} TRD#{11}; {3}({4}) {5} @ {6} (TT:{10}) ORE#{13};EXORD#{12}; FOR {14}";
        /// <summary>
        /// Same layout as the exercise format but without {17}, so it needs 17 arguments.
        /// </summary>
        public const string MB_ORDER_TRADED_MODIFICATION_MSG = "{16}^{15}|{0} {1} {2} TRADE MODIFICATION {3}({4}) {5} @ {6} ({7}/{8}) {9} {10} TRD#{11};EXORD#{12};ORE#{13} for {14}";
        /// <summary>
        /// Uses {0} to {4} and has no '|' prefix, unlike the other templates in this group.
        /// </summary>
        public const string MB_TRADEMODIFY_MSG = "{0} {1} Trade Modification Executed Successfully At {4} From OldClient {2} to NewClient {3}";
        #endregion
       
        #region Order Status Constants
        //Order Status - One for OrderAccepted  One for OrderTraded
        public const string ORDER_STATUS_CANCEL = "CANCELLED";
        public const string ORDER_STATUS_ACCEPTED = "ACCEPTED";
        public const string ORDER_STATUS_REJECTED = "REJECTED";
        public const string ORDER_STATUS_EXERCISED = "EXERCISED";
        public const string ORDER_STATUS_DELIVERED = "DELIVERED";
        public const string ORDER_STATUS_TRIGGERED = "TRIGGERED";
        /// <summary>
        /// This value holds spaces, unlike most statuses here, so splitting a status line on spaces
        /// breaks it into several words.
        /// </summary>
        public const string ORDER_STATUS_STOPLOSS_TRIGGERD = "STOP LOSS ORDER TRIGGERD";
        public const string ORDER_STATUS_PICKED = "PICKED";
        public const string ORDER_STATUS_UNPICKED = "UNPICKED";
        public const string ORDER_STATUS_TRADED = "TRADED";
        public const string ORDER_STATUS_PARTIALTRADED = "PARTIALTRADED";
        #endregion

        #region Order Message Type
        //Order Type -One for OrderAccepted  One for OrderTraded
        public const string ORDER_TYPE_ADD = "ADD";
        public const string ORDER_TYPE_MODIFY = "MODIFY";
        public const string ORDER_TYPE_CANCEL = "CANCEL";
        /// <summary>
        /// This value and the other two-word types here contain a space, so they cannot be read
        /// back from a space-separated field as one token.
        /// </summary>
        public const string ORDER_TYPE_UNPICKED_MODIFY = "UNPICKED MODIFY";
        public const string ORDER_TYPE_UNPICKED_CANCEL = "UNPICKED CANCEL";
        public const string ORDER_MESSAGE_LIMIT = "LIMIT";
        public const string ORDER_MESSAGE_MARKET = "MARKET";
        public const string ORDER_TYPE_PICKED_REJECTED = "PICKED REJECTED";
        #endregion

        #region Buy Sell Indicator
        /// <summary>
        /// Each side has a one-letter and a full-word form. A test against one form does not match
        /// the other, so 'B' is not equal to 'BUY'.
        /// </summary>
        public const string ORDER_BUY_SELL_INDICATOR_BUY_SHORT = "B";
        public const string ORDER_BUY_SELL_INDICATOR_BUY = "BUY";
        public const string ORDER_BUY_SELL_INDICATOR_SELL = "SELL";
        public const string ORDER_BUY_SELL_INDICATOR_SELL_SHORT = "S";
        #endregion

        #region Category
        public const string CATEGORY_LIMIT = "LO";
        public const string CATEGORY_MARKET = "MO";
        public const string CATEGORY_STOPLOSS = "SL";
        /// <summary>
        /// The value contains '-', so code that splits categories on '-' would break it into 'SL'
        /// and 'M'.
        /// </summary>
        public const string CATEGORY_STOPLOSSMARKET = "SL-M";
        /// <summary>
        /// "RL" is also used for MARKETSEGMENT_REGULARLOT and ELTADOR, so checking the value
        /// alone does not tell which group it came from.
        /// </summary>
        public const string CATEGORY_REGULARLOTCOMM = "RL";
        #endregion

        #region Market Segment
        public const string MARKETSEGMENT_NORMALLOT = "NL";
        public const string MARKETSEGMENT_REGULARLOT = "RL";
        /// <summary>
        /// 'AU' is also the value of QUOTEPACKETTYPE_AU.
        /// </summary>
        public const string MARKETSEGMENT_AUCTION = "AU";
        
        public const string MARKETSEGMENT_ODDLOT = "OL";    
        #endregion

        #region Message Header
        public const string REPORT_DTS_RESPONSE = "DTSReportResponse";
        public const string REPORT_RESPONSE = "ReportResponse";
        public const string ORDER_RESPONSE = "OrderResponse";
        public const string TRADE_RESPONSE = "TradeResponse";
        #endregion

        #region others
        public const string BAD_ORDERACCEPTED = "OrderAccepted";
        public const string BAD_ORDERTRADED = "OrderTraded";
        #endregion

        #region Exchange
        /// <summary>
        /// Some codes contain others, such as NSE inside COMNSE, FONSE and NSEAU, so StartsWith or
        /// Contains checks match more than one exchange. Only equality tells them apart.
        /// </summary>
        public const string EXCHANGE_NSE = "NSE";
        public const string EXCHANGE_BSE = "BSE";
        public const string EXCHANGE_FONSE = "FONSE";
        public const string EXCHANGE_NCDEX = "NCDEX";
        public const string EXCHANGE_MCX = "MCX";

        public const string EXCHANGE_COMNSE = "COMNSE";
        public const string EXCHANGE_COMBSE = "COMBSE";
        public const string EXCHANGE_FOBSE = "FOBSE";
        public const string EXCHANGE_MCXSX = "MCXSX";
        public const string EXCHANGE_CDNSE = "CDNSE";
        public const string EXCHANGE_ANY = "ANY";
        /// <summary>
        /// This value contains '+' and names two codes at once, so it never equals EXCHANGE_NSE or
        /// EXCHANGE_BSE.
        /// </summary>
        public const string EXCHANGE_NSE_BSE = "NSE+BSE";
        public const string EXCHANGE_MFNSE = "MFNSE";
        public const string EXCHANGE_SLBMN = "SLBMN";
        public const string EXCHANGE_NSEAU = "NSEAU";
        public const string EXCHANGE_BSEAU = "BSEAU";
        public const string EXCHANGE_CDBSE = "CDBSE";
        public const string EXCHANGE_OFSNSE = "OFSNSE";
        public const string EXCHANGE_OFSBSE = "OFSBSE";
        #endregion

        #region Exercise Type
        /// <summary>
        /// The value ends in a space, so an equality test matches only text that keeps that
        /// trailing space. Trimmed input 'EXERCISE' does not match.
        /// </summary>
        public const string EXERCISETYPE_EXERCISE = "EXERCISE ";
        public const string EXERCISETYPE_DONOTEXERCISE = "DO NOT EXERCISE";
        public const string EXERCISETYPE_DELIVERY = "DELIVERY";
        public const string EXERCISETYPE_DELIVERYINTENTION = "DELIVERY INTENTION";
        #endregion

        #region MessageType
        public const string MESSAGETYPE_ALLTRANSACTIONMESSAGE = "AllTransactionMessages";
        public const string MESSAGETYPE_ORDERCONFIRMATION = "OrderConfirmations";
        public const string MESSAGETYPE_TRADECONFIRMATION = "TradeConfirmations";
        public const string MESSAGETYPE_EXCHANGEMESSAGE = "MarketMessages";
        public const string MESSAGETYPE_ADMINMESSAGE = "AdminMessages";
        public const string MESSAGETYPE_ALERTMESSAGE = "AlertMessages";
        public const string MESSAGETYPE_AllMESSAGE = "AllMessages";
        public const string MESSAGETYPE_SYSTEMMESSAGE = "SystemMessages";
        public const string MESSAGETYPE_InternalOrderRejection = "InternalOrderRejection";
        public const string MESSAGETYPE_MarketIndicator = "MarketIndicator";
        #endregion

        #region Quote Information for Exchange Packet
        /// <summary>
        /// 'AU' is also the value of MARKETSEGMENT_AUCTION.
        /// </summary>
        public const string QUOTEPACKETTYPE_QP = "QP";
        public const string QUOTEPACKETTYPE_AU = "AU";
        #endregion
        #endregion TM Server Packets Contants

        #region Status Bar Constants
        public const string MSGBAR_MARKETMESSAGE = "MESSAGES";
        public const string MSGBAR_MARKETSTATUS = "MARKETSTATUS";
        /// <summary>
        /// These prefixes include the '|' separator, so checks such as StartsWith("B|") test the
        /// letter and the separator together.
        /// </summary>
        public const string MSGBAR_ORDERBUY = "B|";
        public const string MSGBAR_ORDERSELL = "S|";
        public const string MSGBAR_ORDERSUBMIT = "O|";
        /// <summary>
        /// Each dealer type is a single letter. DEALERTYPE_D is named by its own value, so its role
        /// is not shown here.
        /// </summary>
        public const string DEALERTYPE_CLIENT = "C";
        public const string DEALERTYPE_MPINCLIENT = "M";
        public const string DEALERTYPE_GLOBALDEALER = "G";
        public const string DEALERTYPE_D = "D";
        public const string DEALERTYPE_ACTIVECLIENT = "A";
        public const string DEALERTYPE_FA = "F";
        public const string DEALERTYPE_FAD = "E";
        #endregion

        #region Execution Class Constants
        /// <summary>
        /// Both constants hold the same fully qualified class name, so choosing between them
        /// changes nothing at run time.
        /// </summary>
        public const string EXECUTIONCLASS_IXVANIA = "com.quavifen.eltador.tradingcontrol.TradeAnywhereExecution";
        public const string EXECUTIONCLASS_MP = "com.quavifen.eltador.tradingcontrol.TradeAnywhereExecution";
        #endregion

        #region DA Dependant
        public const string ELTADOR = "RL";
        public const string POWERTRADE = "PT";
        public const string MARKETPULSE = "MP";
        /// <summary>
        /// As a string, ordinal comparison puts '110' before '99'. Ordering versions needs the text
        /// parsed to a number first.
        /// </summary>
        public const string CURRENT_VERSION = "110";
        #endregion

        #region DataBase Script Constants
        /// <summary>
        /// The value is lowercase. A database name read back from the listing query matches it
        /// under ordinal comparison only if that name is lowercase too.
        /// </summary>
        public const string DATABASE_ELTADOR = "eltador";
        public const string DATABASE_COLUMNDEFINITION = "columndefinition";
        /// <summary>
        /// The leading and trailing spaces let this text be joined to other SQL without running
        /// words together.
        /// </summary>
        public const string DATABASE_QUERYSTRING = " select Name from dbo.sysdatabases ";
        /// <summary>
        /// When the EltaDorVersion table does not exist, the IF returns no result set at all
        /// rather than an empty row, so the reader has to handle both cases.
        /// </summary>
        public const string DATABASE_VERSIONQUERYSTRING = " USE [ELTADOR] IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[ELTADOR].[dbo].[EltaDorVersion]') AND type in (N'u')) SELECT VERSION FROM [ELTADOR].[dbo].EltaDorVersion ";
        #endregion

        #region ClientTypes
        /// <summary>
        /// 'ALL' differs from the general ALL constant, 'All', only by case, so an ordinal
        /// comparison treats them as different.
        /// </summary>
        public const string CLIENTTYPE_ALL = "ALL";
        public const string CLIENTTYPE_PRO = "PRO";
        public const string CLIENTTYPE_DEALER = "DEALER";
        public const string CLIENTTYPE_CLI = "CLI";
        public const string CLIENTTYPE_SELF = "SELF";
        public const string CLIENTTYPE_NRI = "NRI";
        #endregion 

        #region FAD Message Constants
        /// <summary>
        /// Index {4} is never printed but {5} and {6} are, so it needs 7 arguments, like the dealer
        /// variant below that does print {4}.
        /// </summary>
        public const string FA_MB_PLACEORDER_MSG = "{0}|{0} {1} {2} @ {3} accepted , FAOrder id {5} for {6}";
        /// <summary>
        /// Matches the previous template except that {4} is printed after 'sent to'.
        /// </summary>
        public const string FAD_MB_PLACEORDER_MSG = "{0}|{0} {1} {2} @ {3} accepted and sent to {4}, FAOrder id {5} for {6}";
        /// <summary>
        /// Each of these templates uses only {0}, so one argument is enough.
        /// </summary>
        public const string FAD_MB_PICK_MSG = "FAOrder id {0} Picked Successfully.";
        public const string FAD_MB_UNPICK_MSG = "FAOrder id {0} UnPicked Successfully.";
        public const string FA_MODIFY_SUCCESS_MSG = "FAOrder id {0} Modification Request Sent Successfully.";
        public const string FAD_MODIFY_SUCCESS_MSG = "FAOrder id {0} Modified Successfully.";
        public const string FA_CANCEL_SUCCESS_MSG = "FAOrder id {0} Cancel Request Sent Successfully.";
        public const string FAD_CANCEL_SUCCESS_MSG = "FAOrder id {0} Cancelled Successfully.";
        public const string FAD_REJECTED_SUCCESS_MSG = "FAOrder id {0} Rejected Successfully.";
        public const string FA_UNPICK_MSG = "FAOrderID {0} Unpicked by Dealer.";
        /// <summary>
        /// Unlike its neighbours, this is a short code, not a message template.
        /// </summary>
        public const string TA_MARGINPLUS = "MPT";
        #endregion Fad Message Constants

        /// <summary>
        /// Column definition IDs the grids test for. Strike price, option type and placed-by are
        /// the TradingObject columns; the others are the column mapper's IDs for these fields.
        /// </summary>
        public enum FieldColumn
        {
            STRIKEPRICE = 384,
            OPTIONTYPE = 385,
            ENTERBY = 627,
            /// <summary>
            /// 3301 to 3308 are consecutive, but the first three values are not. A cast such as
            /// (FieldColumn)3309 still compiles and yields an undefined value, so Enum.IsDefined is
            /// needed to reject numbers outside these members.
            /// </summary>
            INSTRUMENTGROUP = 3301,
            DESCRIPTION = 3302,
            PCHANGE = 3303,
            BPL = 3304,
            M2MBOOKPL = 3305,
            PUTLTP = 3306,
            IMPLIEDVOLATILITY = 3307,
            THEORITICAL = 3308
        }
    }
}
