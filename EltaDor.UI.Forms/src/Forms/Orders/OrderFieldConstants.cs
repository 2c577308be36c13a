/*
 * Gives each order form its own set of names for the same TradingObject fields. Every int constant
 * and enum member here copies a TradingObject column definition ID, so names in different classes
 * that share an ID, such as OrderField.Qty and ColumnConstants.colQuantity, address one field. The
 * same name can mean different columns in different classes: ORDERTYPE is TRADE_MARKET in
 * TradingObjectColumns, TRADE_MARKETSEGMENT in OrderEntryColumns and TRADE_ORDERTERMS in
 * OrderEntryFields, so qualify names with their class. The string classes hold key text, and that
 * text, not the member name, is what reaches the list service, the workspace and API requests. C#
 * copies const values into each calling assembly, so a changed TradingObject ID only takes effect
 * there once that assembly is rebuilt.
 */
using EltaDor.Framework.Trading;

namespace EltaDor.UI.Forms.Orders
{
    // The order forms name the fields of their DataEntryView under several sets of names. Each
    // name stands for the column definition ID of a TradingObject field; fields with no column
    // take IDs from 9102, which the form and the TradingObject keep and no column sends.

    /// <summary>
    /// Order fields by column definition ID (order slicing).
    /// </summary>
    public static class TradingObjectColumns
    {
        /// <summary>
        /// OrderField.Exchange, BusinessConstants.EXCHANGEID, ColumnNames.Exchange,
        /// OrderEntryFields.EXCHANGE, OrderEntryColumns.EXCHANGESEGMENT and
        /// PendingOrder.MarketSegmentcd hold this same number and are interchangeable with it.
        /// </summary>
        public const int EXCHANGE = TradingObject.COLUMNDEFID_TRADE_EXCHANGE;
        /// <summary>
        /// This is the market segment column, not the exchange column. OrderEntryColumns.ORDERTYPE
        /// carries the same ID.
        /// </summary>
        public const int EXCHANGE_SEGMENT = TradingObject.COLUMNDEFID_TRADE_MARKETSEGMENT;
        public const int SYMBOL = TradingObject.COLUMNDEFID_SYMBOL;
        public const int BS = TradingObject.COLUMNDEFID_TRADE_BUYORSELL;
        public const int EXTERNALORDNO = TradingObject.COLUMNDEFID_TRADE_EXCHANGEORDERID;
        public const int STOPLOSSTRIGGERPRICE = TradingObject.COLUMNDEFID_TRADE_TRIGPRICE;
        /// <summary>
        /// PRODUCT_TYPE is the order terms column, the same ID as OrderField.Validity and
        /// ColumnConstants.colProductType. It differs from OrderField.ProductType, which is the
        /// product type column.
        /// </summary>
        public const int PRODUCT_TYPE = TradingObject.COLUMNDEFID_TRADE_ORDERTERMS;
        public const int ORIGINATOR = TradingObject.COLUMNDEFID_TRADE_ORDERPLACEDBY;
        public const int CLIENTACNTCODE = TradingObject.COLUMNDEFID_TRADE_CLIENTCODE;
        public const int TOTAL_QTY = TradingObject.COLUMNDEFID_TRADE_TOTALQTY;
        public const int PRICE = TradingObject.COLUMNDEFID_TRADE_PRICE;
        public const int SCRIP_NAME = TradingObject.COLUMNDEFID_SCRIPNAME;
        public const int COMMODITY_TYPE = TradingObject.COLUMNDEFID_INSTRUMENTNAME;
        public const int EXPIRY_DATE = TradingObject.COLUMNDEFID_EXPIRYDATE;
        public const int STRIKE_PRICE = TradingObject.COLUMNDEFID_STRIKEPRICE;
        public const int OPTION_TYPE = TradingObject.COLUMNDEFID_OPTIONTYPE;
        public const int SUB_PRODUCT = TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT;
        public const int ACC_POSITION_CODE = TradingObject.COLUMNDEFID_TRADE_ACCREFCODE;
        public const int MARKETLOT = TradingObject.COLUMNDEFID_LOTSIZE;
        /// <summary>
        /// ORDERTYPE here is the TRADE_MARKET column, the same ID as OrderField.IsMarketOrder,
        /// TagType.t_FD and FieldConst.DefaultOrderValue.
        /// </summary>
        public const int ORDERTYPE = TradingObject.COLUMNDEFID_TRADE_MARKET;
        public const int SHORT_UD8 = TradingObject.COLUMNDEFID_TRADE_ISFROMSLICEBOOK;
        /// <summary>
        /// Same ID as OrderField.OrderID and GridColumns.ORDERID, the slice order ID column.
        /// </summary>
        public const int TRADINGOBJECTID = TradingObject.COLUMNDEFID_TRADE_SLICEORDERID;
    }

    /// <summary>
    /// Order fields by column definition ID (order slicing and pool orders).
    /// </summary>
    public static class OrderField
    {
        public const int Action = TradingObject.COLUMNDEFID_TRADE_ACTION;
        public const int BasketOrderId = TradingObject.COLUMNDEFID_TRADE_AMOBULKINDICATOR;
        public const int BuySell = TradingObject.COLUMNDEFID_TRADE_BUYORSELL;
        /// <summary>
        /// C2G and DeliveryFlag hold the same ID. A switch over these values can list only one of
        /// them as a case label, because the other would be a duplicate case and would not compile.
        /// </summary>
        public const int C2G = TradingObject.COLUMNDEFID_TRADE_DELIVERYFLAG;
        public const int DeliveryFlag = TradingObject.COLUMNDEFID_TRADE_DELIVERYFLAG;
        public const int CPPSF = TradingObject.COLUMNDEFID_TRADE_CPBROKER;
        /// <summary>
        /// Category is the slice type column, shared with GridColumns.ORDERSLICETYPE. It is not the
        /// ORDERCATEGORY column that OrderCategory uses.
        /// </summary>
        public const int Category = TradingObject.COLUMNDEFID_SLICE_TYPE;
        public const int ClientCode = TradingObject.COLUMNDEFID_TRADE_CLIENTCODE;
        public const int Exchange = TradingObject.COLUMNDEFID_TRADE_EXCHANGE;
        public const int ExchangeAdditionalOrderType = TradingObject.COLUMNDEFID_TRADE_EXECUTIONTYPE;
        /// <summary>
        /// ExchangeSubStatus reads the slice status column, while Status below reads ORDERSTATUS.
        /// These are two separate fields.
        /// </summary>
        public const int ExchangeSubStatus = TradingObject.COLUMNDEFID_SLICE_STATUS;
        public const int Status = TradingObject.COLUMNDEFID_ORDERSTATUS;
        public const int FAOrderID = TradingObject.COLUMNDEFID_TRADE_FAORDERID;
        public const int OrderID = TradingObject.COLUMNDEFID_TRADE_SLICEORDERID;
        /// <summary>
        /// ParentOrderID is the slice details ID column, a different ID from OrderID's slice order
        /// ID.
        /// </summary>
        public const int ParentOrderID = TradingObject.COLUMNDEFID_TRADE_SLICEDETAILSID;
        public const int Filler1 = TradingObject.COLUMNDEFID_TRADE_SPREADSCRIP;
        public const int InstrumentsSymbol = TradingObject.COLUMNDEFID_SYMBOL;
        public const int IsMarketOrder = TradingObject.COLUMNDEFID_TRADE_MARKET;
        /// <summary>
        /// LegCount is stored in the bulk sequence number column.
        /// </summary>
        public const int LegCount = TradingObject.COLUMNDEFID_BULK_SEQUENCENO;
        /// <summary>
        /// MktQty is the slice quantity column, shared with GridColumns.QTYPERSLICING, and is
        /// separate from Qty's total quantity column.
        /// </summary>
        public const int MktQty = TradingObject.COLUMNDEFID_TRADE_SLICEQTY;
        public const int Qty = TradingObject.COLUMNDEFID_TRADE_TOTALQTY;
        public const int QtyDisc = TradingObject.COLUMNDEFID_TRADE_DISCLOSEQTY;
        public const int OrderCategory = TradingObject.COLUMNDEFID_ORDERCATEGORY;
        public const int OrderTag = TradingObject.COLUMNDEFID_SLICE_IDENTIFIER;
        public const int OrderType = TradingObject.COLUMNDEFID_TYPE;
        public const int Price = TradingObject.COLUMNDEFID_TRADE_PRICE;
        public const int ProCli = TradingObject.COLUMNDEFID_PROCLI;
        public const int ProductType = TradingObject.COLUMNDEFID_TRADE_PRODUCTTYPE;
        public const int TradingAccount = TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT;
        public const int TriggerPrice = TradingObject.COLUMNDEFID_TRADE_TRIGPRICE;
        public const int UserRemarks = TradingObject.COLUMNDEFID_TRADE_USERREMARK;
        public const int Validity = TradingObject.COLUMNDEFID_TRADE_ORDERTERMS;
    }

    /// <summary>
    /// Order form fields by column definition ID (commodity order forms).
    /// </summary>
    public static class OrderEntryColumns
    {
        public const int CLIENTID = TradingObject.COLUMNDEFID_TRADE_CLIENTCODE;
        public const int CONTRACTTYPE = TradingObject.COLUMNDEFID_INSTRUMENTNAME;
        public const int CP_BROKER_ID = TradingObject.COLUMNDEFID_TRADE_CPBROKER;
        /// <summary>
        /// DAYORDER and GOODTILLDATE share the term validity column. Writing either one changes the
        /// same field, and the ID alone does not tell which of the two meanings was set.
        /// </summary>
        public const int DAYORDER = TradingObject.COLUMNDEFID_TRADE_TERMVALIDITY;
        public const int GOODTILLDATE = TradingObject.COLUMNDEFID_TRADE_TERMVALIDITY;
        public const int DISCLOSED_VOLUME = TradingObject.COLUMNDEFID_TRADE_DISCLOSEQTY;
        public const int EXCHANGESEGMENT = TradingObject.COLUMNDEFID_TRADE_EXCHANGE;
        public const int EXPIRYDATE = TradingObject.COLUMNDEFID_EXPIRYDATE;
        /// <summary>
        /// Shares its ID with DataEntryColumns.InitialOrderPrice, and PreviousTriggerPrice below
        /// shares one with DataEntryColumns.ModifiedTriggerPrice.
        /// </summary>
        public const int FirstNormalOrderPrice = TradingObject.COLUMNDEFID_FirstOrderPrice;
        public const int PreviousTriggerPrice = TradingObject.COLUMNDEFID_TriggerModify;
        public const int INSTRUMENTNAME = TradingObject.COLUMNDEFID_INSTRUMENTNAME;
        public const int MEMBERREMARKS = TradingObject.COLUMNDEFID_TRADE_USERREMARK;
        public const int MPLOTRIGGERPRICE = TradingObject.COLUMNDEFID_TRADE_PRICE_MPLO;
        /// <summary>
        /// NEW_ORDER_PRICE and PRICE are the same trade price column.
        /// </summary>
        public const int NEW_ORDER_PRICE = TradingObject.COLUMNDEFID_TRADE_PRICE;
        public const int PRICE = TradingObject.COLUMNDEFID_TRADE_PRICE;
        public const int OPTIONTYPE = TradingObject.COLUMNDEFID_OPTIONTYPE;
        /// <summary>
        /// ORDERTYPE and ORDER_TYPE differ only by an underscore but hold different IDs: the market
        /// segment column and the TYPE column.
        /// </summary>
        public const int ORDERTYPE = TradingObject.COLUMNDEFID_TRADE_MARKETSEGMENT;
        public const int ORDER_TYPE = TradingObject.COLUMNDEFID_TYPE;
        /// <summary>
        /// The header and the action below use the ORDERSTATUS and TRADE_ACTION columns.
        /// </summary>
        public const int ORDERWINDOW_HEADER = TradingObject.COLUMNDEFID_ORDERSTATUS;
        public const int ORDWERHDR_ACTION = TradingObject.COLUMNDEFID_TRADE_ACTION;
        /// <summary>
        /// Same ID as CP_BROKER_ID above, OrderField.CPPSF and TWSConstants.tagBroker.
        /// </summary>
        public const int PARTICIPANTCODE = TradingObject.COLUMNDEFID_TRADE_CPBROKER;
        public const int PROCLIINDICATOR = TradingObject.COLUMNDEFID_PROCLI;
        public const int STRIKEPRICE = TradingObject.COLUMNDEFID_STRIKEPRICE;
        public const int SYMBOL = TradingObject.COLUMNDEFID_SYMBOL;
        /// <summary>
        /// The trade scrip column, shared by every TOKENNO in this namespace and by
        /// TWSConstants.tagToken.
        /// </summary>
        public const int TOKENNO = TradingObject.COLUMNDEFID_TRADE_SCRIP;
        public const int TRADEACCOUNTTYPE = TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT;
        public const int TRIGGERPRICE = TradingObject.COLUMNDEFID_TRADE_TRIGPRICE;
    }

    /// <summary>
    /// The same fields under the names of the exchange order entry columns.
    /// </summary>
    public static class E_OrderEntryColumns
    {
        public const int TOKENNO = TradingObject.COLUMNDEFID_TRADE_SCRIP;
        /// <summary>
        /// Within this namespace, only this name holds the open quantity column ID.
        /// </summary>
        public const int BUYOPENCLOSEQUANTITY = TradingObject.COLUMNDEFID_TRADE_OPENQUANTITY;
    }

    /// <summary>
    /// Order form fields and key values of the DataEntryView by column definition ID.
    /// </summary>
    public static class DataEntryColumns
    {
        /// <summary>
        /// AdvancingStopLoss and LTPChange share their IDs with OrderEntryFields.IsTrailingStopLoss
        /// and TrailingStopLossPts.
        /// </summary>
        public const int AdvancingStopLoss = TradingObject.COLUMNDEFID_isTrailingStopLoss;
        public const int LTPChange = TradingObject.COLUMNDEFID_OnLTPChange;
        public const int InitialOrderPrice = TradingObject.COLUMNDEFID_FirstOrderPrice;
        public const int ModifiedTriggerPrice = TradingObject.COLUMNDEFID_TriggerModify;
        public const int MPLOTRIGGERPRICE = TradingObject.COLUMNDEFID_TRADE_PRICE_MPLO;
        /// <summary>
        /// BuyOrSell here holds the ORDERSTATUS column ID, the same as OrderField.Status, not the
        /// BUYORSELL ID.
        /// </summary>
        public const int BuyOrSell = TradingObject.COLUMNDEFID_ORDERSTATUS;
        public const int CATEGORY = TradingObject.COLUMNDEFID_ORDERCATEGORY;
        public const int CATEGORYTYPE = TradingObject.COLUMNDEFID_TYPE;
        public const int DISCLOSEDLOT = TradingObject.COLUMNDEFID_TRADE_DISCLOSEQTY;
        /// <summary>
        /// TOTALLOTS is the total quantity column and QTYPERLOT the lot size column. TOTALWEIGHT
        /// and WEIGHTPERLOT below use the TOTALLOT and QTYPERUNIT columns.
        /// </summary>
        public const int TOTALLOTS = TradingObject.COLUMNDEFID_TRADE_TOTALQTY;
        public const int QTYPERLOT = TradingObject.COLUMNDEFID_LOTSIZE;
        public const int TOKENNO = TradingObject.COLUMNDEFID_TRADE_SCRIP;
        public const int TOTALWEIGHT = TradingObject.COLUMNDEFID_TOTALLOT;
        public const int WEIGHTPERLOT = TradingObject.COLUMNDEFID_QTYPERUNIT;
        public const int VALIDITY = TradingObject.COLUMNDEFID_TRADE_ORDERTERMS;
    }

    /// <summary>
    /// List keys the ListService fills the order form combo boxes from.
    /// </summary>
    public static class ListContollerKey
    {
        /// <summary>
        /// Each value is the same text as its member name, so a key lookup uses spellings such as
        /// MARKETSEGEMENTLIST and PRODUCTTTYPES exactly as written.
        /// </summary>
        public const string EXCHANGE = "EXCHANGE";
        public const string EXPIRYDATE = "EXPIRYDATE";
        public const string MARKETSEGEMENTLIST = "MARKETSEGEMENTLIST";
        /// <summary>
        /// NSEL_PRODUCTTTYPES and PRODUCTTTYPES are two separate keys.
        /// </summary>
        public const string NSEL_PRODUCTTTYPES = "NSEL_PRODUCTTTYPES";
        public const string OPTIONTYPE = "OPTIONTYPE";
        public const string ORDERCATEGORY = "ORDERCATEGORY";
        public const string ORDERTYPELIST = "ORDERTYPELIST";
        public const string PARTICIPANTCLIENTS = "PARTICIPANTCLIENTS";
        public const string PRICETICK = "PRICETICK";
        public const string PROCLI = "PROCLI";
        public const string PRODUCTTTYPES = "PRODUCTTTYPES";
        public const string STRIKEPRICE = "STRIKEPRICE";
        public const string TRADINGACCOUNTS = "TRADINGACCOUNTS";
    }

    /// <summary>
    /// List keys by name; ToString gives the key.
    /// </summary>
    public enum ddlBindList
    {
        /// <summary>
        /// The implicit numbers 0 to 5 are not keys. ddlBindList.PROCLI.ToString() gives "PROCLI",
        /// the same text as ListContollerKey.PROCLI, so renaming a member changes the key it
        /// yields.
        /// </summary>
        INSTRUMENTNAME,
        ORDERCATEGORY,
        /// <summary>
        /// ORDERTYPELISTEQUITY gives a different key text from ListContollerKey.ORDERTYPELIST.
        /// </summary>
        ORDERTYPELISTEQUITY,
        PROCLI,
        PRODUCTTTYPES,
        TRADINGACCOUNTS
    }

    /// <summary>
    /// List keys of the equity order form.
    /// </summary>
    public static class TableConstants
    {
        /// <summary>
        /// The same text as ListContollerKey.PROCLI.
        /// </summary>
        public const string tProCli = "PROCLI";
        public const string tEXCEL = "EXCEL";
    }

    /// <summary>
    /// Order form fields by column definition ID (equity order forms).
    /// </summary>
    public static class ColumnConstants
    {
        public const int colAddOrModify = TradingObject.COLUMNDEFID_TRADE_ACTION;
        public const int colBuyOrSell = TradingObject.COLUMNDEFID_TRADE_BUYORSELL;
        public const int colClientCode = TradingObject.COLUMNDEFID_TRADE_CLIENTCODE;
        public const int colClientOrProprietary = TradingObject.COLUMNDEFID_PROCLI;
        public const int colDisclosedQuantity = TradingObject.COLUMNDEFID_TRADE_DISCLOSEQTY;
        public const int colHIGHLOW = TradingObject.COLUMNDEFID_DAYHIGHLOW;
        public const int colInstrumentName = TradingObject.COLUMNDEFID_INSTRUMENTNAME;
        /// <summary>
        /// colMarketLotFactor is the MINQTY column, shared with Order_NTIDs.T_MinimumQty, not the
        /// lot size column.
        /// </summary>
        public const int colMarketLotFactor = TradingObject.COLUMNDEFID_MINQTY;
        public const int colOrderCategory = TradingObject.COLUMNDEFID_ORDERCATEGORY;
        /// <summary>
        /// The term validity column, shared with OrderEntryColumns.DAYORDER and GOODTILLDATE.
        /// </summary>
        public const int colOrderDateTime = TradingObject.COLUMNDEFID_TRADE_TERMVALIDITY;
        public const int colPrice = TradingObject.COLUMNDEFID_TRADE_PRICE;
        public const int colPriceFactor = TradingObject.COLUMNDEFID_PRICEFACTOR;
        public const int colProductType = TradingObject.COLUMNDEFID_TRADE_ORDERTERMS;
        public const int colProtectionRate = TradingObject.COLUMNDEFID_PROTECTIONPERCENTAGE;
        public const int colQuantity = TradingObject.COLUMNDEFID_TRADE_TOTALQTY;
        public const int colSymbol = TradingObject.COLUMNDEFID_SYMBOL;
        /// <summary>
        /// colText is the ORDERSTATUS column, the same ID as BusinessConstants.STATUSBAR and
        /// OrderEntryFields.USERORDERTYPE.
        /// </summary>
        public const int colText = TradingObject.COLUMNDEFID_ORDERSTATUS;
        public const int colTriggerPrice = TradingObject.COLUMNDEFID_TRADE_TRIGPRICE;
        public const int colUserRemarks = TradingObject.COLUMNDEFID_TRADE_USERREMARK;
    }

    /// <summary>
    /// Workspace keys of the order forms, as SaveWorkspaceDetails writes them.
    /// </summary>
    public static class WorksSpaceConstants
    {
        public const string IsSell = "IsSell";
        public const string TitleBar = "TitleBar";
        public const string LabelOn = "LabelOn";
        public const string StatusBar = "StatusBar";
        public const string OrderEntryType = "OrderEntryType";
        public const string Action = "Action";
        public const string BuyOrSell = "BuyOrSell";
        public const string CurrentSize = "CurrentSize";
        /// <summary>
        /// The stored key is the value "Top" with a capital letter. The lowercase member name only
        /// matters in code.
        /// </summary>
        public const string top = "Top";
        public const string left = "Left";
    }

    /// <summary>
    /// Order form fields by column definition ID (fast order forms).
    /// </summary>
    public static class BusinessConstants
    {
        public const int BUY_SELL = TradingObject.COLUMNDEFID_TRADE_BUYORSELL;
        public const int CLIENTCODE = TradingObject.COLUMNDEFID_TRADE_CLIENTCODE;
        public const int EXCHANGEID = TradingObject.COLUMNDEFID_TRADE_EXCHANGE;
        public const int EXPIRYDATE = TradingObject.COLUMNDEFID_EXPIRYDATE;
        /// <summary>
        /// INITIALORDERPRICE is the trade price column. DataEntryColumns.InitialOrderPrice is a
        /// different one, the first order price column.
        /// </summary>
        public const int INITIALORDERPRICE = TradingObject.COLUMNDEFID_TRADE_PRICE;
        /// <summary>
        /// A form-only ID, the first of the literals 9102 to 9105 in this file. A new form-only
        /// field would take 9106.
        /// </summary>
        public const int ISSELECTSCRIP = 9102;
        public const int OPTIONTYPE = TradingObject.COLUMNDEFID_OPTIONTYPE;
        /// <summary>
        /// POPULATEORDERFROM shares the TRADE_ACTION ID with OrderField.Action,
        /// ColumnConstants.colAddOrModify and ColumnNames.ModState, so all of them read the same
        /// field.
        /// </summary>
        public const int POPULATEORDERFROM = TradingObject.COLUMNDEFID_TRADE_ACTION;
        public const int PROCLI = TradingObject.COLUMNDEFID_PROCLI;
        /// <summary>
        /// Same ID as SFO_OrderInputFields.MarketProfitPrice.
        /// </summary>
        public const int PROFITLOSSPRICE = TradingObject.COLUMNDEFID_TRADE_PRICE_MPSL;
        public const int REMARKS = TradingObject.COLUMNDEFID_TRADE_USERREMARK;
        public const int SCRIPTCODE = TradingObject.COLUMNDEFID_SYMBOL;
        public const int STATUSBAR = TradingObject.COLUMNDEFID_ORDERSTATUS;
        public const int STRIKEPRICE = TradingObject.COLUMNDEFID_STRIKEPRICE;
        public const int TOTALORDEREDQUANTITY = TradingObject.COLUMNDEFID_TRADE_TOTALQTY;
        /// <summary>
        /// Trading source of the FO dealer terminal (appSetting Source).
        /// </summary>
        public const string FoSap = "6";
    }

    /// <summary>
    /// Order fields by column definition ID (multi-leg order entry).
    /// </summary>
    public static class ColumnNames
    {
        public const int ClientId = TradingObject.COLUMNDEFID_TRADE_CLIENTCODE;
        public const int Exchange = TradingObject.COLUMNDEFID_TRADE_EXCHANGE;
        public const int FAOrderId = TradingObject.COLUMNDEFID_TRADE_FAORDERID;
        public const int IsAnyOrder = TradingObject.COLUMNDEFID_TRADE_ISANYORDER;
        /// <summary>
        /// A form-only ID following ISSELECTSCRIP's 9102. If it equalled a column ID, the two names
        /// would become interchangeable like the aliases elsewhere in this file.
        /// </summary>
        public const int IsCloneOrder = 9103;
        public const int IsSolicited = TradingObject.COLUMNDEFID_TRADE_SOLICITED;
        public const int IsWorked = TradingObject.COLUMNDEFID_TRADE_WORKED;
        public const int ModState = TradingObject.COLUMNDEFID_TRADE_ACTION;
        public const int OrderState = TradingObject.COLUMNDEFID_TRADE_ORDERSTATE;
        /// <summary>
        /// QuoteQuantity is the total quantity column.
        /// </summary>
        public const int QuoteQuantity = TradingObject.COLUMNDEFID_TRADE_TOTALQTY;
    }

    /// <summary>
    /// Order fields by column definition ID (equity order entry).
    /// </summary>
    public static class OrderEntryFields
    {
        public const int AUCTIONNO = TradingObject.COLUMNDEFID_TRADE_AUCTIONNO;
        public const int DAY = TradingObject.COLUMNDEFID_TRADE_TERMVALIDITY;
        /// <summary>
        /// DERIVATIVE is the trade order type column, shared with Order_NTIDs.T_CPCode. It is not
        /// the COLUMNDEFID_ORDERTYPE column that Channel.ChannelName uses.
        /// </summary>
        public const int DERIVATIVE = TradingObject.COLUMNDEFID_TRADE_ORDERTYPE;
        public const int EXCHANGE = TradingObject.COLUMNDEFID_TRADE_EXCHANGE;
        public const int ISINCODE = TradingObject.COLUMNDEFID_TRADE_ISINNO;
        public const int IsTrailingStopLoss = TradingObject.COLUMNDEFID_isTrailingStopLoss;
        public const int TrailingStopLossPts = TradingObject.COLUMNDEFID_OnLTPChange;
        public const int MESSAGE = TradingObject.COLUMNDEFID_TRADE_ACTION;
        /// <summary>
        /// This ORDERID is the OREORDERID column, shared with Order_NTIDs.T_NestOrderNo.
        /// GridColumns.ORDERID is the slice order ID column instead.
        /// </summary>
        public const int ORDERID = TradingObject.COLUMNDEFID_TRADE_OREORDERID;
        public const int ORDERTYPE = TradingObject.COLUMNDEFID_TRADE_ORDERTERMS;
        /// <summary>
        /// PREOPEN is the TYPE column, the same ID as OrderField.OrderType and
        /// DataEntryColumns.CATEGORYTYPE.
        /// </summary>
        public const int PREOPEN = TradingObject.COLUMNDEFID_TYPE;
        public const int SCRIP = TradingObject.COLUMNDEFID_SYMBOL;
        public const int SERIES = TradingObject.COLUMNDEFID_SERIES;
        public const int USERORDERTYPE = TradingObject.COLUMNDEFID_ORDERSTATUS;
    }

    /// <summary>
    /// Order slicing fields by column definition ID.
    /// </summary>
    public static class GridColumns
    {
        public const int BUY_SELL = TradingObject.COLUMNDEFID_TRADE_BUYORSELL;
        /// <summary>
        /// DEALER_SLICING is the trade currency column, shared with CurrencyFields.CURRENCY.
        /// </summary>
        public const int DEALER_SLICING = TradingObject.COLUMNDEFID_TRADE_CURRENCY;
        public const int DISCLOSEDQTY = TradingObject.COLUMNDEFID_TRADE_DISCLOSEQTY;
        public const int MINFILLQTY = TradingObject.COLUMNDEFID_TRADE_MINQUANTITY;
        /// <summary>
        /// Same ID as PendingOrder.OrderTakenBy.
        /// </summary>
        public const int OAM_DEALER = TradingObject.COLUMNDEFID_TRADE_ORDERTAKENBY;
        public const int ORDERID = TradingObject.COLUMNDEFID_TRADE_SLICEORDERID;
        public const int ORDERSLICETYPE = TradingObject.COLUMNDEFID_SLICE_TYPE;
        /// <summary>
        /// POV is the slice percentage column.
        /// </summary>
        public const int POV = TradingObject.COLUMNDEFID_TRADE_SLICEPERC;
        public const int QTYPERSLICING = TradingObject.COLUMNDEFID_TRADE_SLICEQTY;
        public const int SLICE_COUNTER = TradingObject.COLUMNDEFID_TRADE_SLICEID;
    }

    /// <summary>
    /// Order fields by the name of their record in the trading tables.
    /// </summary>
    public static class ColumnMapping
    {
        /// <summary>
        /// The column definition ID of a field of a table; each field constant already holds it.
        /// </summary>
        public static int Convert(TableName table, int field)
        {
            // The table argument is not read. Convert(TableName.PORTFOLIO,
            // Portfolio.ProtectionPercent) returns the TRADE_PROTPER ID unchanged, so any table
            // value gives the same result.
            return field;
        }
    }

    /// <summary>
    /// Names the records whose field classes follow. Since Convert ignores it, the member chosen
    /// does not change the ID returned.
    /// </summary>
    public enum TableName
    {
        PENDINGORDER,
        PORTFOLIO,
        CHANNEL,
        Command,
        Instrument
    }

    /// <summary>
    /// Field IDs for the PENDINGORDER record. MarketSegmentcd is the exchange column, not the
    /// market segment column.
    /// </summary>
    public static class PendingOrder
    {
        public const int BSERatio = TradingObject.COLUMNDEFID_TRADE_RATIOBSE;
        public const int NSERatio = TradingObject.COLUMNDEFID_TRADE_RATIONSE;
        public const int IsOrderRead = TradingObject.COLUMNDEFID_TRADE_ORDERREAD;
        public const int MarketSegmentcd = TradingObject.COLUMNDEFID_TRADE_EXCHANGE;
        /// <summary>
        /// OrderSource is the unsolicited column, a separate field from
        /// Portfolio.IsOrderSolicited's solicited column.
        /// </summary>
        public const int OrderSource = TradingObject.COLUMNDEFID_TRADE_UNSOLICITED;
        public const int OrderTakenBy = TradingObject.COLUMNDEFID_TRADE_ORDERTAKENBY;
        public const int SendToExchange = TradingObject.COLUMNDEFID_TRADE_SENDTOEXCHANGE;
    }

    /// <summary>
    /// MultipleOrderId, IsOrderSolicited and IsWorkedOrder share their IDs with
    /// ColumnNames.FAOrderId, IsSolicited and IsWorked.
    /// </summary>
    public static class Portfolio
    {
        public const int IsOrderSolicited = TradingObject.COLUMNDEFID_TRADE_SOLICITED;
        public const int IsWorkedOrder = TradingObject.COLUMNDEFID_TRADE_WORKED;
        public const int MultipleOrderId = TradingObject.COLUMNDEFID_TRADE_FAORDERID;
        /// <summary>
        /// TRADE_PROTPER differs from the PROTECTIONPERCENTAGE column that
        /// ColumnConstants.colProtectionRate uses.
        /// </summary>
        public const int ProtectionPercent = TradingObject.COLUMNDEFID_TRADE_PROTPER;
    }

    public static class Channel
    {
        /// <summary>
        /// ChannelName is the COLUMNDEFID_ORDERTYPE column, not TRADE_ORDERTYPE.
        /// </summary>
        public const int ChannelName = TradingObject.COLUMNDEFID_ORDERTYPE;
    }

    public static class Command
    {
        /// <summary>
        /// Transaction is the buy or sell column.
        /// </summary>
        public const int Transaction = TradingObject.COLUMNDEFID_TRADE_BUYORSELL;
    }

    public static class Instrument
    {
        /// <summary>
        /// Same ID as Order_NTIDs.T_BuySell and ColumnConstants.colInstrumentName.
        /// </summary>
        public const int InstrumentType = TradingObject.COLUMNDEFID_INSTRUMENTNAME;
    }

    /// <summary>
    /// Order fields of the trading server messages by column definition ID.
    /// </summary>
    public static class TWSConstants
    {
        public const int tagBroker = TradingObject.COLUMNDEFID_TRADE_CPBROKER;
        public const int tagOrderStatus = TradingObject.COLUMNDEFID_ORDERSTATUS;
        /// <summary>
        /// Within this namespace, only tagPendingQty holds the remaining quantity column ID.
        /// </summary>
        public const int tagPendingQty = TradingObject.COLUMNDEFID_TRADE_REMAININGQTY;
        public const int tagQuantity = TradingObject.COLUMNDEFID_TRADE_TOTALQTY;
        public const int tagSeries = TradingObject.COLUMNDEFID_SERIES;
        public const int tagSymbol = TradingObject.COLUMNDEFID_SYMBOL;
        public const int tagToken = TradingObject.COLUMNDEFID_TRADE_SCRIP;
    }

    /// <summary>
    /// Order fields by message tag: best offer, first-day price, market lot, price type and
    /// trigger price.
    /// </summary>
    public enum TagType
    {
        /// <summary>
        /// Enum members need a cast to compare with the int constants. For example,
        /// (int)TagType.t_TP equals OrderField.TriggerPrice.
        /// </summary>
        t_BO = TradingObject.COLUMNDEFID_TRADE_PRICE,
        t_FD = TradingObject.COLUMNDEFID_TRADE_MARKET,
        t_ML = TradingObject.COLUMNDEFID_LOTSIZE,
        /// <summary>
        /// t_PR is the delivery flag column, the same ID as OrderField.DeliveryFlag.
        /// </summary>
        t_PR = TradingObject.COLUMNDEFID_TRADE_DELIVERYFLAG,
        t_TP = TradingObject.COLUMNDEFID_TRADE_TRIGPRICE
    }

    /// <summary>
    /// Order fields by column definition ID (NEPSE order entry).
    /// </summary>
    public static class Order_NTIDs
    {
        public const int T_ActivityType = TradingObject.COLUMNDEFID_TRADE_ORDERTERMS;
        /// <summary>
        /// T_BuySell holds the INSTRUMENTNAME column ID, not BUYORSELL.
        /// </summary>
        public const int T_BuySell = TradingObject.COLUMNDEFID_INSTRUMENTNAME;
        public const int T_CPCode = TradingObject.COLUMNDEFID_TRADE_ORDERTYPE;
        public const int T_DfcScipcode = TradingObject.COLUMNDEFID_SYMBOL;
        public const int T_MinimumQty = TradingObject.COLUMNDEFID_MINQTY;
        public const int T_NestOrderNo = TradingObject.COLUMNDEFID_TRADE_OREORDERID;
        public const int T_ProductType = TradingObject.COLUMNDEFID_TRADE_PRODUCTTYPE;
        /// <summary>
        /// T_ScripCode is the CODE column, which is neither the trade scrip ID of TOKENNO nor the
        /// SYMBOL ID that T_DfcScipcode uses.
        /// </summary>
        public const int T_ScripCode = TradingObject.COLUMNDEFID_CODE;
        public const int T_TotalQty = TradingObject.COLUMNDEFID_TRADE_TOTALQTY;
    }

    /// <summary>
    /// The expiry date name maps to the term validity column and the order type name to
    /// ORDERSTATUS.
    /// </summary>
    public static class Order_AppIDs
    {
        public const int ApplicationID_OrderExpiryDate = TradingObject.COLUMNDEFID_TRADE_TERMVALIDITY;
        public const int ApplicationID_OrderType = TradingObject.COLUMNDEFID_ORDERSTATUS;
        public const int T_CSetN = TradingObject.COLUMNDEFID_TRADE_ACTION;
    }

    /// <summary>
    /// Order_ProductType is the delivery flag column, not the product type column of
    /// OrderField.ProductType.
    /// </summary>
    public enum FieldConst
    {
        DefaultOrderValue = TradingObject.COLUMNDEFID_TRADE_MARKET,
        Order_ProductType = TradingObject.COLUMNDEFID_TRADE_DELIVERYFLAG,
        Order_action = TradingObject.COLUMNDEFID_TRADE_ACTION,
        Order_price = TradingObject.COLUMNDEFID_TRADE_PRICE
    }

    /// <summary>
    /// Each member casts to the int ID of EntryView-style constants, such as
    /// (int)EnumFields.OrderQty == EntryView.QUANTITY.
    /// </summary>
    public enum EnumFields
    {
        MarketLot = TradingObject.COLUMNDEFID_LOTSIZE,
        OrderQty = TradingObject.COLUMNDEFID_TRADE_TOTALQTY,
        symbol = TradingObject.COLUMNDEFID_SYMBOL
    }

    public static class SFO_OrderInputFields
    {
        /// <summary>
        /// DealerInfo6 is the delivery flag column. ProductType below is the product type column.
        /// </summary>
        public const int DealerInfo6 = TradingObject.COLUMNDEFID_TRADE_DELIVERYFLAG;
        public const int MarketProfitPrice = TradingObject.COLUMNDEFID_TRADE_PRICE_MPSL;
        public const int ProductType = TradingObject.COLUMNDEFID_TRADE_PRODUCTTYPE;
        public const int TriggerPrice = TradingObject.COLUMNDEFID_TRADE_TRIGPRICE;
    }

    public static class DataEntryViewFields
    {
        public const int Action = TradingObject.COLUMNDEFID_TRADE_ACTION;
        public const int ISIN = TradingObject.COLUMNDEFID_TRADE_ISINNO;
        /// <summary>
        /// A form-only ID placed after IsCloneOrder's 9103.
        /// </summary>
        public const int IsEditModified = 9104;
        public const int Quantity = TradingObject.COLUMNDEFID_TRADE_TOTALQTY;
    }

    /// <summary>
    /// UNDERLYING is the SYMBOL column.
    /// </summary>
    public enum CurrencyFields
    {
        CURRENCY = TradingObject.COLUMNDEFID_TRADE_CURRENCY,
        UNDERLYING = TradingObject.COLUMNDEFID_SYMBOL
    }

    public enum InputGridConst
    {
        InputGridClientCode = TradingObject.COLUMNDEFID_TRADE_CLIENTCODE,
        /// <summary>
        /// The form-only ID 9105, the highest of the literals in this file.
        /// </summary>
        IsFocusOnClientGrid = 9105
    }

    public enum BoFields
    {
        /// <summary>
        /// Within this namespace, only SOURCE holds the trade source column ID.
        /// </summary>
        SOURCE = TradingObject.COLUMNDEFID_TRADE_SOURCE
    }

    public enum ValidityType
    {
        /// <summary>
        /// VTD has the value 0, and its ToString text "VTD" equals ProductType.VTD.
        /// </summary>
        VTD
    }

    public static class ExchangeName
    {
        /// <summary>
        /// Each value matches its member name.
        /// </summary>
        public const string MCX = "MCX";
        public const string NCDEX = "NCDEX";
    }

    public static class ProductCategory
    {
        public const string LO = "LO";
        public const string MO = "MO";
    }

    public static class TradeConstants
    {
        /// <summary>
        /// The text "SL", unlike the member name.
        /// </summary>
        public const string SLCATEGORY = "SL";
    }

    public static class StatusMessage
    {
        public const string ADDORDER = "ADDORDER";
        public const string CONFIRM = "CONFIRM";
    }

    public static class MenuItemConstant
    {
        /// <summary>
        /// Each value is the member name itself.
        /// </summary>
        public const string mnuPlaceCommBuyOrders = "mnuPlaceCommBuyOrders";
        public const string mnuPlaceCommSellOrders = "mnuPlaceCommSellOrders";
    }

    public static class PositionType
    {
        public const string NETPOSITION = "NETPOSITION";
    }

    /// <summary>
    /// Method, service name and service type of an API server request.
    /// </summary>
    public static class HTTPMethod
    {
        /// <summary>
        /// The HTTP method text. TradingAPIAction and InputAction below hold the service name and
        /// service type.
        /// </summary>
        public const string POST = "POST";
    }

    public static class TradingAPIAction
    {
        public const string GetMarginComputation = "GetMarginComputation";
    }

    public static class InputAction
    {
        public const string Order = "Order";
    }

    /// <summary>
    /// ErrorCode of an API server reply.
    /// </summary>
    public static class StatusCode
    {
        /// <summary>
        /// The ErrorCode value that matches Success is 0.
        /// </summary>
        public const int Success = 0;
    }

    public static class EntryView
    {
        /// <summary>
        /// The total quantity column, like OrderField.Qty.
        /// </summary>
        public const int QUANTITY = TradingObject.COLUMNDEFID_TRADE_TOTALQTY;
    }

    /// <summary>
    /// Inside OrderField and SFO_OrderInputFields, the bare name ProductType finds their own int
    /// field first, so this class has to be named with its namespace there.
    /// </summary>
    public static class ProductType
    {
        public const string VTD = "VTD";
        public const string MTF = "MTF";
    }

    /// <summary>
    /// What a detail fetch of the client activity form was started by.
    /// </summary>
    public enum MergeSearch
    {
        /// <summary>
        /// Client is 0 and Symbol is 1.
        /// </summary>
        Client,
        Symbol
    }

    /// <summary>
    /// Order entry fields of the slicing view by column definition ID.
    /// </summary>
    public static class OrderEntryView
    {
        public enum OrderEntryViewColumns
        {
            /// <summary>
            /// Written as OrderEntryView.OrderEntryViewColumns.Quantity. Cast to int, it equals
            /// EntryView.QUANTITY, and DisclosedQuantity equals OrderField.QtyDisc.
            /// </summary>
            Quantity = TradingObject.COLUMNDEFID_TRADE_TOTALQTY,
            DisclosedQuantity = TradingObject.COLUMNDEFID_TRADE_DISCLOSEQTY
        }
    }
}
