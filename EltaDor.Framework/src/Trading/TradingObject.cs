/*
 * Holds one order's fields as values in a dictionary keyed by integer column definition IDs,
 * together with its action, buy/sell side, order type and the form that sent it. A new object is
 * built from those inputs: it gets its defaults first and is then initialized from the passed
 * data. A saved object is rebuilt through the ISerializable constructor, which reads each optional
 * member only when its saved flag is true and unpacks two dictionaries from nested binary streams.
 * SetValue decides when a column change must go through RebindAllList, and ResetSenderName turns
 * the modify forms back into the plain order form. A group of static properties holds settings
 * shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using EltaDor.TradeAPI.Entity;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using EltaDor.TradeAPI.Manager;
using EltaDor.Framework.Interfaces;
using System.Collections;
using EltaDor.Utility;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.Framework.Trading
{
    /// <summary>
    /// implements ITrade Interface.
    /// </summary>
    [Serializable]
    public partial class TradingObject : ITradingObject, ITrade, ICloneable, ISerializable
    {
        public bool IsSlicing { get; set; }
        /// <summary>
        /// Returns the name of the _orderType enum member as text. There is no setter; the
        /// constructors supply the value.
        /// </summary>
        public string OrderType
        {
            get
            {
                return _orderType.ToString();
            }
        }

        bool _isrollover = false;
        public bool IsRollOver
        {
            get{
                return _isrollover;
            }
            set{
                _isrollover=  value;
            }
        }

        private string NetPositionTradeType = string.Empty;
        private string GSMValue = string.Empty;

        private ArrayList _pledgeReleaseParametercolumnDefs = new ArrayList();

        #region:Constants

        /// <summary>
        /// Each COLUMNDEFID constant is a column definition ID: the int key used in _data and the
        /// first argument of SetValue. Two constants with the same value therefore address the same
        /// entry. Saved objects carry _data with these keys, so changing a value would stop
        /// restored data from matching it.
        /// </summary>
        public const int COLUMNDEFID_ORDERINITIATOR = 3060;
        private const int ADDSCRIP = 5001;
        private const int INITIALIZEVALUE = 5003;
        public const int COLUMNDEFID_TRADINGOBJECTOWNER = 5004; 
        public const int COLUMNDEFID_BULK_STATUS = 822;
        public const int COLUMNDEFID_BULK_STATUSFLAG = 2003;
        public const int COLUMNDEFID_CODE = 166;
        public const int COLUMNDEFID_CLIENTNAME = 2004;
        public const int COLUMNDEFID_ORDERCATEGORY = 899;
        public const int COLUMNDEFID_DELIVERYTYPE = 182;
        public const int COLUMNDEFID_DISLOT = 875;
        public const int COLUMNDEFID_EXPIRYDATE = 383;
        public const int COLUMNDEFID_EXTYPE = 780;
        public const int COLUMNDEFID_INSTRUMENTNAME = 381;
        public const int COLUMNDEFID_COVEREDUNCOVERED = 390;
        public const int COLUMNDEFID_LTP = 877;
        public const int COLUMNDEFID_LOTSIZE = 869;
        public const int COLUMNDEFID_LONGINSTRUMENTTYPE = 876;
        public const int COLUMNDEFID_MFAON = 398;
        public const int COLUMNDEFID_MFQTY = 399;
        public const int COLUMNDEFID_OPTIONTYPE = 385;
        public const int COLUMNDEFID_ORDERSTATUS = 323;
        public const int COLUMNDEFID_ORDERTYPE = 165;
        public const int COLUMNDEFID_PROCLI = 172;
        public const int COLUMNDEFID_PROTECTIONPERCENTAGE = 171;
        public const int COLUMNDEFID_SCRIPNAME = 726;
        public const int COLUMNDEFID_SERIES = 168;
        public const int COLUMNDEFID_SETTLOR = 175;
        public const int COLUMNDEFID_STRIKEPRICE = 384;
        public const int COLUMNDEFID_SUBBROKER = 173;
        public const int COLUMNDEFID_SYMBOL = 167;
        public const int COLUMNDEFID_TOTALLOT = 868;
        public const int COLUMNDEFID_TRADE_ACCREFCODE = 617;
        public const int COLUMNDEFID_TRADE_ACTION = 632;
        public const int COLUMNDEFID_TRADE_AMOBULKINDICATOR = 631;
        public const int COLUMNDEFID_TRADE_AONFLAG = 625;
        public const int COLUMNDEFID_TRADE_AUCTIONNO = 178;
        public const int COLUMNDEFID_TRADE_BUYORSELL = 322;
        public const int COLUMNDEFID_TRADE_BUYSELLINDICATOR = 616;
        public const int COLUMNDEFID_TRADE_CLIENTCODE = 174;
        public const int COLUMNDEFID_TRADE_WEIGHTAGE = 1718;
        public const int COLUMNDEFID_TRADE_CPBROKER = 180;
        public const int COLUMNDEFID_TRADE_CURRENCY = 624;
        public const int COLUMNDEFID_TRADE_DELIVERYFLAG = 619;
        public const int COLUMNDEFID_TRADE_DELIVERYTERMS = 622;
        public const int COLUMNDEFID_TRADE_DISCLOSEQTY = 176;
        public const int COLUMNDEFID_TRADE_EXCHANGE = 164;
        public const int COLUMNDEFID_TRADE_EXCHANGEORDERID = 628;
        public const int COLUMNDEFID_TRADE_EXCHANGETRADEID = 866;
        public const int COLUMNDEFID_TRADE_EXERCISETYPE = 630;
        public const int COLUMNDEFID_TRADE_MARKET = 621;
        public const int COLUMNDEFID_TRADE_MARKETSEGMENT = 623;
        public const int COLUMNDEFID_TRADE_MATCHIND = 614;
        public const int COLUMNDEFID_TRADE_MINQUANTITY = 612;
        public const int COLUMNDEFID_TRADE_ORDERPLACEDBY = 627;
        public const int COLUMNDEFID_TRADE_ORDERTERMS = 183;
        public const int COLUMNDEFID_TRADE_ORDERTYPE = 626;
        public const int COLUMNDEFID_TRADE_OREORDERID = 629;
        public const int COLUMNDEFID_TRADE_ORIGINALREMAININGQUANTITY = 613;
        public const int COLUMNDEFID_TRADE_PASSWORD = 778;
        public const int COLUMNDEFID_TRADE_PRICE_MPLO = 1811;
        public const int COLUMNDEFID_TRADE_PRICE_MPSL = 1812;
        public const int COLUMNDEFID_TRADE_PRICE = 170;
        public const int COLUMNDEFID_TRADE_PRODUCTTYPE = 620;
        public const int COLUMNDEFID_TRADE_SCRIP = 662;
        public const int COLUMNDEFID_TRADE_SESSIONNO = 611;
        public const int COLUMNDEFID_TRADE_SINGLEFILLINDICATOR = 615;
        public const int COLUMNDEFID_TRADE_SOURCE = 610;
        public const int COLUMNDEFID_TRADE_SPREADSCRIP = 618;
        public const int COLUMNDEFID_TRADE_TERMVALIDITY = 324;
        public const int COLUMNDEFID_TRADE_TOTALQTY = 169;
        public const int COLUMNDEFID_TRADE_TRADINGACCOUNT = 177;
        public const int COLUMNDEFID_TRADE_TRANID = 779;
        public const int COLUMNDEFID_TRADE_TRADEMODIFYTYPE = 867;
        public const int COLUMNDEFID_TRADE_TRIGPRICE = 181;
        public const int COLUMNDEFID_TRADE_USERREMARK = 184;
        public const int COLUMNDEFID_TRADE_OLDMODIFIEDPRODUCT = 1100;
        public const int COLUMNDEFID_TRADE_ISSQUAREOFF = 1600;
        public const int COLUMNDEFID_PRICEQUOTATION = 0;
        public const int COLUMNDEFID_FOCUSONPREFIX = 123456;
        public const int COLUMNDEFID_TYPE = 916;
        /// <summary>
        /// This constant has the same value, 619, as COLUMNDEFID_TRADE_DELIVERYFLAG, so reading or
        /// setting either one touches one and the same _data entry.
        /// </summary>
        public const int COLUMNDEFID_TRADE_FLAG = 619;

        public const int DFCSCRIPCODE = 2002;

        public const int COLUMNDEFID_TRADE_EXECUTIONTYPE = 1058;
        public const int COLUMNDEFID_TRADE_ORDERSTATE = 1059;
        public const int COLUMNDEFID_TRADE_RELEASEDQTY = 1061;
        public const int COLUMNDEFID_TRADE_REMAININGQTY = 1062;
        //New ids for Market and Dervative Protection
        public const int COLUMNDEFID_MPROTECTION = 786;
        public const int COLUMNDEFID_DER_PROTECTION = 787;
        public const int COLUMNDEFID_TRADE_PROTPER = 1507; 

        // Exchange Specific APIMessageTrade
        public const int COLUMNDEFID_CODE_BSE = 1520;
        public const int COLUMNDEFID_SYMBOL_BSE = 1521;
        public const int COLUMNDEFID_SERIES_BSE = 1522;
        public const int COLUMNDEFID_SCRIPNAME_BSE = 1523;
        public const int COLUMNDEFID_LONGINSTRUMENTTYPE_BSE = 1524;
        public const int DFCSCRIPCODE_BSE = 1801;
        public const int COLUMNDEFID_TRADE_SCRIP_BSE = 1525;
        public const int COLUMNDEFID_LOTSIZE_BSE = 1526;
        public const int COLUMNDEFID_TRADE_PRICE_BSE = 1527;

        public const int COLUMNDEFID_TRADE_MARKETSEGMENT_BSE = 1529;
        public const int COLUMNDEFID_TRADE_EXCHANGE_BSE = 1530;
        public const int COLUMNDEFID_TRADE_EXCHANGE_NSE = 1531;
        public const int COLUMNDEFID_TRADE_DELIVERYTERMS_BSE = 1532;
        public const int COLUMNDEFID_TRADE_ORDERTERMS_BSE = 1533;
        public const int COLUMNDEFID_ORDERCATEGORY_BSE = 1534;
        public const int COLUMNDEFID_PROTECTIONPERCENTAGE_BSE = 1535;
        public const int COLUMNDEFID_TRADE_TRIGPRICE_BSE = 1536;
        public const int COLUMNDEFID_TRADE_TERMVALIDITY_BSE = 1539;
        public const int COLUMNDEFID_TRADE_TERMVALIDITY_NSE = 1540;
        public const int COLUMNDEFID_TRADE_TRIGPRICE_NSE = 1542;
        public const int COLUMNDEFID_ORDERCATEGORY_NSE = 1544;
        public const int COLUMNDEFID_TRADE_ORDERTERMS_NSE = 1545;
        public const int COLUMNDEFID_TRADE_DELIVERYTERMS_NSE = 1546;

        public const int COLUMNDEFID_TRADE_MARKETSEGMENT_NSE = 1547;
        public const int COLUMNDEFID_TRADE_PRICE_NSE = 1549;
        public const int COLUMNDEFID_LOTSIZE_NSE = 1550;
        public const int COLUMNDEFID_TRADE_SCRIP_NSE = 1551;
        public const int COLUMNDEFID_LONGINSTRUMENTTYPE_NSE = 1552;
        public const int COLUMNDEFID_SCRIPNAME_NSE = 1553;
        public const int COLUMNDEFID_SERIES_NSE = 1554;
        public const int COLUMNDEFID_SYMBOL_NSE = 1555;
        public const int COLUMNDEFID_CODE_NSE = 1556;
        public const int COLUMNDEFID_TRADE_USERREMARK_BSE = 1561;
        public const int COLUMNDEFID_TRADE_USERREMARK_NSE = 1562;
        public const int COLUMNDEFID_TYPE_BSE = 1563;
        public const int COLUMNDEFID_TYPE_NSE = 1564;

        public const int COLUMNDEFID_TRADE_MARKET_BSE = 1565;
        public const int COLUMNDEFID_TRADE_MARKET_NSE = 1566;

        public const int COLUMNDEFID_TRADE_BOOKTYPE = 1569;
        public const int COLUMNDEFID_TRADE_LAST_MODIFIED_DATE = 1573;
        public const int COLUMNDEFID_TRADE_ORDER_DATE_TIME = 1574;
        public const int COLUMNDEFID_TRADE_CLIENTNAME = 1575;
        public const int COLUMNDEFID_TRADE_ISINNO = 2050;
        public const int COLUMNDEFID_TRADE_ISINNO1 = 20050;
        public const int COLUMNDEFID_TRADE_PLEDGERELEASETYPE = 2051;
        public const int COLUMNDEFID_TRADE_PRSEGMENTACCOUNT = 2052;
        public const int COLUMNDEFID_TRADE_FROMSEGMENTACCOUNT = 3020;
        public const int COLUMNDEFID_TRADE_DPID = 2053;
        public const int COLUMNDEFID_TRADE_CROSSEXCHANGE = 3015;
        public const int COLUMNDEFID_TRADE_OPENQUANTITY = 3016;
        public const int COLUMNDEFID_TRADE_DPTRADINGACCOUNT = 3017;
        public const int COLUMNDEFID_TRADE_CMP = 3018;
        public const int COLUMNDEFID_PRICEFACTOR = 1300;
        public const int COLUMNDEFID_MINQTY = 1301;

        public const int COLUMNDEFID_SIPNAME = 3033;
        public const int COLUMNDEFID_SIPFREQUENCY = 3044;
        public const int COLUMNDEFID_SIPSTARTDATE = 3035;
        public const int COLUMNDEFID_SIPENDDATE = 3036;
        public const int COLUMNDEFID_SIPAMOUNT = 3037;
        public const int COLUMNDEFID_BULK_SEQUENCENO = 3174;
        public const int COLUMNDEFID_BULK_ERROR = 7008;
        public const int COLUMNDEFID_OFSORDER_CUTOFFALLOWED = 7009;

        public const int COLUMNDEFID_INPROCESSORDERMODIFYCANCEL = 10008;

        #region New Column InPutIDs
        public const int COLUMNDEFID_TRADE_SOLICITED = 1027;
        public const int COLUMNDEFID_TRADE_WORKED = 1028;
        public const int COLUMNDEFID_TRADE_FAORDERID = 989;
        public const int COLUMNDEFID_TRADE_ISANYORDER = 1577;
        public const int COLUMNDEFID_TRADE_SENDTOEXCHANGE = 1500;
        public const int COLUMNDEFID_TRADE_ORDERTAKENBY = 1501;
        public const int COLUMNDEFID_TRADE_ORDERREAD = 1502;
        public const int COLUMNDEFID_TRADE_RATIOBSE = 1503;
        public const int COLUMNDEFID_TRADE_RATIONSE = 1504;
        public const int COLUMNDEFID_TRADE_POAORDER = 1506;
        public const int COLUMNDEFID_TRADE_SENDTODEALER = 1509;
        public const int COLUMNDEFID_TRADE_UNSOLICITED = 2113; 
        public const int COLUMNDEFID_TRADE_FAMILY_CODE = 1567;
        public const int COLUMNDEFID_TRADE_FAMILY_NAME = 1568;
        public const int COLUMNDEFID_TRADE_UCCCODE = 1072; 
        public const int COLUMNDEFID_TRADE_L3CODE = 1570; 
        public const int COLUMNDEFID_SETTELMENTDAYS = 179;
        public const int COLUMNDEFID_TRADE_ORDERVALUE = 2112;
        public const int COLUMNDEFID_TRADE_SALABLESTOCK = 2114;

        public const int COLUMNDEFID_TRADE_ACCOUNTTYPE = 1513;
        public const int COLUMNDEFID_TRADE_FATEAMCODE = 1515;
        public const int COLUMNDEFID_TRADE_FATEAMNAME = 1516;

        public const int COLUMNDEFID_TRADE_SLICEORDER = 1060;
        public const int COLUMNDEFID_TRADE_SLICEORDERID = 1063;
        public const int COLUMNDEFID_TRADE_SLICEDETAILSID = 1064;
        public const int COLUMNDEFID_TRADE_ISFROMSLICEBOOK = 1065;
        public const int COLUMNDEFID_TRADE_SLICEID = 2000;
        public const int COLUMNDEFID_SLICE_Process = 2001;
        public const int COLUMNDEFID_SLICE_STATUS = 1748;
        public const int COLUMNDEFID_SLICE_TYPE = 1749;
        public const int COLUMNDEFID_SLICE_SCHEDULEDTIME = 1750;
        public const int COLUMNDEFID_SLICE_CREATEDTIME = 1751;
        public const int COLUMNDEFID_SLICING_MODE = 1752;
        /// <summary>
        /// Shares 7008 with COLUMNDEFID_BULK_ERROR, so a slice error and a bulk error are held in a
        /// single _data entry.
        /// </summary>
        public const int COLUMNDEFID_SLICE_ERROR = 7008;
        public const int COLUMNDEFID_SLICE_IDENTIFIER = 1800;
        public const int COLUMNDEFID_OPENCLOSE = 389;

        public const int COLUMNDEFID_TRADE_SLICEQTY = 1022;
        public const int COLUMNDEFID_TRADE_SLICEPERC = 1023; 

        public const int COLUMNDEFID_DPR = 10001;
        public const int COLUMNDEFID_DAYHIGHLOW = 10002;
        public const int COLUMNDEFID_isTrailingStopLoss = 10003;
        public const int COLUMNDEFID_FirstOrderPrice = 10004;
        public const int COLUMNDEFID_OnLTPChange = 10005;
        public const int COLUMNDEFID_TriggerModify = 10006;
        public const int COLUMNDEFID_QTYPERUNIT = 10007; 
        #endregion


        #endregion

        #region: fields
        private int _totalOpenQtyForSQOFF = 0;
        private bool IsSelectedData = false;
        private Action _action;
        private BuyOrSellType _buyOrSell;
        /// <summary>
        /// Maps column definition IDs to the order's values, and SetValue reads it to detect
        /// changes. After deserialization with isData false it is never assigned and stays null, so
        /// SetValue then fails inside its try block and only logs.
        /// </summary>
        private Dictionary<int, object> _data;
        private IList _deliveryType;
        private IList _exchangeList;
        private IList _expiryDateList;
        private IList _orderCategory;
        private IList _marketSegementList;
        private TradingType _messageType;
        private IList _optionTypeList;
        private TradeOrderType _orderType;
        private IList _productTypeList;
        private IList _productTypeListBSE;
        /// <summary>
        /// The form that raised the command. ResetSenderName may replace a modify form here with
        /// CommandContextSender.OrderForm.
        /// </summary>
        private CommandContextSender _sender;
        private IList _strikePriceList;
        private IList _tradingAccountList;
        private IList _wareHouseLoactions;
        private TradingObject _historyTradingObject;
        private IList _paticipantClient;

        /// <summary>
        /// Starts as null until a caller assigns a list through frequencyList.
        /// </summary>
        private IList<object> _frequencyList = null;

        private IList _orderTakenBy;
        private IList _orderRead;


        private string proCliValue = null;

        private bool OFSNSEOrderForm;
        /// <summary>
        /// Created empty here and replaced by the saved table on deserialization, but only when
        /// isExpDt was saved as true.
        /// </summary>
        private Hashtable _expDt = new Hashtable();
        /// <summary>
        /// Both delimiters start from these initializers, but the deserialization constructor
        /// overwrites them with the saved strings. A restored object therefore keeps whatever
        /// delimiters it had when it was saved.
        /// </summary>
        private string _fieldDelimeter = "$";
        private string _valueDelimeter = "=";
        /// <summary>
        /// On deserialization this is replaced by a dictionary unpacked from its own stream. If
        /// that stream holds some other type, the as-cast leaves the field null rather than empty.
        /// </summary>
        private Dictionary<string, string> _tradingAccountAndDeliveryFlagDictionary = new Dictionary<string, string>();
        private string OpenOrderFormName = string.Empty;
        #endregion

        #region Properties
        public IList<object> frequencyList
        {
            get
            {
                // Hands back the stored reference itself, so changes a caller makes to the list
                // are seen by this object too.
                return _frequencyList;
            }
            set
            {
                _frequencyList = value;
            }
        }

        /// <summary>
        /// Static, so a value set here applies to every TradingObject in the process at once, not
        /// to a single order.
        /// </summary>
        public static bool MLPrice
        {
            get
            {
                return _mpLoPrice;
            }
            set
            {
                _mpLoPrice = value;
            }
        }

        /// <summary>
        /// Also static: one value, kept in _selDel, is shared by all orders.
        /// </summary>
        public static string SelDel
        {
            get
            {
                return _selDel;
            }
            set
            {
                _selDel = value;
            }
        }

        /// <summary>
        /// Static text kept in _bulkCsv and shared by every instance.
        /// </summary>
        public static string BulkOrder
        {
            get
            {
                return _bulkCsv;
            }
            set
            {
                _bulkCsv = value;
            }
        }

        /// <summary>
        /// Static flag kept in _mtrade; setting it on behalf of one order changes it for all of
        /// them.
        /// </summary>
        public static bool MTrade
        {
            get
            {
                return _mtrade;
            }
            set
            {
                _mtrade = value;
            }
        }

        /// <summary>
        /// Static id kept in _ordersliceid and shared process-wide, like the properties above.
        /// </summary>
        public static int OrderSliceId
        {
            get
            {
                return _ordersliceid;
            }
            set
            {
                _ordersliceid = value;
            }
        }

        /// <summary>
        /// Auto-implemented but static, so every instance reads the same form name.
        /// </summary>
        public static string OrderFormName { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// New Overload for deserializing from the Serialized TradingObject
        /// </summary>
        public TradingObject(SerializationInfo info, StreamingContext context)
        {
            // Each "is..." flag records whether its member was stored when the object was saved.
            // SerializationInfo.GetBoolean throws SerializationException for a missing entry, so
            // the saving side has to write every flag, true or false.
            if (info.GetBoolean("isData") == true)
            {
                // _data is stored as a MemoryStream holding its own binary-formatted bytes rather
                // than as a dictionary, so a second BinaryFormatter is needed to read it back.
                BinaryFormatter formatter = new BinaryFormatter();
                // a reader that limits the types of its stream passes its binder as the context; Clone passes none
                formatter.Binder = context.Context as SerializationBinder;
                MemoryStream serializedData = info.GetValue("_data", typeof(MemoryStream)) as MemoryStream;
                if (serializedData != null)
                {
                    // Rewinds the stream so that deserialization starts at the first byte,
                    // whatever position was saved with the stream.
                    serializedData.Seek(0, SeekOrigin.Begin);
                }
                // The as-cast gives null rather than throwing when the stream holds a different
                // type.
                _data = formatter.Deserialize(serializedData) as Dictionary<int, object>;
            }
            // _messageType still holds its default value at this point, so its GetType() is simply
            // TradingType.
            _messageType = (TradingType)info.GetValue("_messageType", _messageType.GetType());
            // These overwrite the field initializers, so the delimiters come from the saved
            // object.
            _valueDelimeter = info.GetString("_valueDelimeter");
            _fieldDelimeter = info.GetString("_fieldDelimeter");
            // Unlike the lists below, these three enums have no flag, so every saved object has to
            // contain them or GetValue throws.
            _action = (Action)info.GetValue("_action", typeof(Action));
            _buyOrSell = (BuyOrSellType)info.GetValue("_buyOrSell", typeof(BuyOrSellType));
            _orderType = (TradeOrderType)info.GetValue("_orderType", typeof(TradeOrderType));
            
            // When the flag is false, _expDt keeps the empty Hashtable from its field initializer.
            if (info.GetBoolean("isExpDt") == true)
            {
                _expDt = (Hashtable)info.GetValue("_expDt", typeof(Hashtable));
            }
            // A list whose flag is false stays null, because these list fields have no
            // initializer.
            if (info.GetBoolean("isExchangeList") == true)
            {
                _exchangeList = (IList)info.GetValue("_exchangeList", typeof(IList));
            }
            if (info.GetBoolean("isMarketSegementList") == true)
            {
                _marketSegementList = (IList)info.GetValue("_marketSegementList", typeof(IList));
            }
            if (info.GetBoolean("isExpiryDateList") == true)
            {
                // Here the as-cast turns a value of another type into null, whereas the direct
                // casts used for the exchange and segment lists throw InvalidCastException
                // instead.
                _expiryDateList = info.GetValue("_expiryDateList", typeof(IList)) as IList;
            }
            if (info.GetBoolean("isStrikePriceList") == true)
            {
                _strikePriceList = info.GetValue("_strikePriceList", typeof(IList)) as IList;
            }
            if (info.GetBoolean("isOptionTypeList") == true)
            {
                _optionTypeList = info.GetValue("_optionTypeList", typeof(IList)) as IList;
            }
            if (info.GetBoolean("isTradingAccountList") == true)
            {
                _tradingAccountList = (IList)info.GetValue("_tradingAccountList", typeof(IList));
            }
            if (info.GetBoolean("isProductTypeList") == true)
            {
                _productTypeList = (IList)info.GetValue("_productTypeList", typeof(IList));
            }
            if (info.GetBoolean("isProductTypeListBSE") == true)
            {
                _productTypeListBSE = (IList)info.GetValue("_productTypeListBSE", typeof(IList));
            }
            if (info.GetBoolean("isDeliveryType") == true)
            {
                _deliveryType = (IList)info.GetValue("_deliveryType", typeof(IList));
            }
            if (info.GetBoolean("isOrderCategory") == true)
            {
                _orderCategory = (IList)info.GetValue("_orderCategory", typeof(IList));
            }
            // This dictionary travels as its own stream, like _data, and is unpacked the same way
            // with a separate formatter.
            if (info.GetBoolean("istradingAccountAndDeliveryFlagDictionary") == true)
            {
                BinaryFormatter formatter = new BinaryFormatter();
                // The nested formatter takes its binder from the streaming context in the same way
                // as the one for _data.
                formatter.Binder = context.Context as SerializationBinder;
                MemoryStream serializedData = info.GetValue("_tradingAccountAndDeliveryFlagDictionary", typeof(MemoryStream)) as MemoryStream;
                if (serializedData != null)
                {
                    serializedData.Seek(0, SeekOrigin.Begin);
                }

                _tradingAccountAndDeliveryFlagDictionary = formatter.Deserialize(serializedData) as Dictionary<string, string>;


            }
            // Defaults are applied only after every saved member has been restored.
            SetDefaultValues();
        }
        /// <summary>
        /// constructor with set parameters.
        /// </summary>
        public TradingObject(CommandContextSender sender, Action action, BuyOrSellType buyOrSell, TradeOrderType orderType, object data)
        {
            // The dictionary is created before SetDefaultValues and IntializeValues run at the end
            // of this constructor.
            _data = new Dictionary<int, object>();
            _sender = sender;
            // Keeps the sender's ToString() text alongside the sender value itself.
            _senderform = sender.ToString();
            _action = action;
            _buyOrSell = buyOrSell;
            _orderType = orderType;
            // Defaults come first. IntializeValues then receives the same action, data, side and
            // order type, so whatever it sets is applied on top of the defaults.
            SetDefaultValues();
            IntializeValues(_action, data, _buyOrSell, _orderType);
        }
        #endregion

        #region :Public Methods

        /// <summary>
        ///  Sets values of seleceted columns in the datagrid.
        /// </summary>
        public void SetValue(int columnDefinitionID, object value)
        {
            // Any exception in here is caught and logged, so the caller never learns that an
            // update failed.
            try
            {
                if (value == null)//If Value is null OR Empty then Initialize it to empty string
                {
                    // Replacing null with "" keeps the ToString() and Equals calls below from ever
                    // receiving null.
                    value = "";
                }
                //Call RebindAllList function if column has dependency or value gets changed.
                if ((_data.ContainsKey(columnDefinitionID) && !value.Equals(_data[columnDefinitionID].ToString())) || columnDefinitionID.Equals(COLUMNDEFID_TRADE_PRICE))
                {
                    // Rebinds when the key already exists and its stored string differs from the
                    // new value, and always for COLUMNDEFID_TRADE_PRICE. For example, a stored
                    // "100" with a new "100" skips this branch. A boxed int 100 compared with the
                    // stored "100" is not equal, because int.Equals against a string returns
                    // false, so that value is rebound. SetValue itself never writes _data; the new
                    // value reaches the order only through RebindAllList.
                    RebindAllList(columnDefinitionID, value.ToString());
                }
                else if (columnDefinitionID.Equals(COLUMNDEFID_SLICE_STATUS))
                {
                    // Slice status is rebound even when it is unchanged or has no entry yet.
                    RebindAllList(columnDefinitionID, value.ToString());
                }
                else //if value is same 
                {
                    //if exchange is NCDEX OR MCX, totalqty must be refreshed also if oldvalue == newvalue. 
                    string exchangeValue = _data[(int)TradingObject.COLUMNDEFID_TRADE_EXCHANGE] as string;
                    // The exchange entry must exist and hold a string. A missing key throws
                    // KeyNotFoundException, and a non-string entry gives null and then a
                    // NullReferenceException; both are logged by the catch. For any exchange other
                    // than NCDEX or MCX, an unchanged or new column does nothing here.
                    if (exchangeValue.Equals("NCDEX") || exchangeValue.Equals("MCX"))
                    {
                        // For example, with exchange "MCX" and a total quantity of "10" set again
                        // to "10", the column is still rebound. Any other unchanged column on
                        // these exchanges is left alone.
                        if (columnDefinitionID.Equals(COLUMNDEFID_TRADE_TOTALQTY))
                        {
                            RebindAllList(columnDefinitionID, value.ToString());
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The error is only logged and not rethrown, so _data and any dependent lists stay
                // as they were before the call.
                ErrorLogger.HandleError("SetValue", ex, "From Trading Object SetValue1");
            }
        }

        /// <summary>
        /// Changes the Order Name of the OrderForm.
        /// </summary>
        public void ResetSenderName()
        {
            try
            {
                // The five modify forms listed here are mapped back to the plain order form. Any
                // other sender is left unchanged.
                if (_sender.Equals(CommandContextSender.ModifyOrderForm) || _sender.Equals(CommandContextSender.ModifyCallAuctionOrderForm)
                    || _sender.Equals(CommandContextSender.ModifyExchProtectedOrdForm) || _sender.Equals(CommandContextSender.ModifyOrdCallAuctionSendToDealer)
                    || _sender.Equals(CommandContextSender.ModifyClosePriceForm))
                {
                    // Only the sender is switched here; the action and the _data values keep
                    // whatever they held before.
                    _sender = CommandContextSender.OrderForm;
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
