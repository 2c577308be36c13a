namespace EltaDor.Framework.Trading
{
    /// <summary>
    /// Order fields by their column definition ID, the key TradingObject and the order form
    /// controls use.
    /// </summary>
    public enum TradingField
    {
        OrderType = TradingObject.COLUMNDEFID_ORDERTYPE,
        OrderQualifier = TradingObject.COLUMNDEFID_ORDERSTATUS,
        SourceForm = TradingObject.COLUMNDEFID_TRADINGOBJECTOWNER
    }

    /// <summary>
    /// Order form fields by column definition ID. Fields with no column in this version's
    /// TradingObject take IDs from 9001: the form and the TradingObject keep them, no column
    /// definition sends them.
    /// </summary>
    public enum DataFieldConstants
    {
        action = TradingObject.COLUMNDEFID_TRADE_ACTION,
        Exchange = TradingObject.COLUMNDEFID_TRADE_EXCHANGE,
        Code = TradingObject.COLUMNDEFID_CODE,
        ScripCode = TradingObject.COLUMNDEFID_CODE,
        Symbol = TradingObject.COLUMNDEFID_SYMBOL,
        ExchangeSymbol = TradingObject.COLUMNDEFID_SYMBOL,
        Series = TradingObject.COLUMNDEFID_SERIES,
        Qty = TradingObject.COLUMNDEFID_TRADE_TOTALQTY,
        Price = TradingObject.COLUMNDEFID_TRADE_PRICE,
        TriggerPrice = TradingObject.COLUMNDEFID_TRADE_TRIGPRICE,
        DisclosedQty = TradingObject.COLUMNDEFID_TRADE_DISCLOSEQTY,
        ExchangeClientCode = TradingObject.COLUMNDEFID_TRADE_CLIENTCODE,
        ClientName = TradingObject.COLUMNDEFID_CLIENTNAME,
        RemarkClientCode = TradingObject.COLUMNDEFID_TRADE_USERREMARK,
        BuyOrSell = TradingObject.COLUMNDEFID_TRADE_BUYORSELL,
        BuySell = TradingObject.COLUMNDEFID_TRADE_BUYSELLINDICATOR,
        ExpiryDate = TradingObject.COLUMNDEFID_EXPIRYDATE,
        StrikePrice = TradingObject.COLUMNDEFID_STRIKEPRICE,
        OptionType = TradingObject.COLUMNDEFID_OPTIONTYPE,
        Instrument = TradingObject.COLUMNDEFID_INSTRUMENTNAME,
        Instruments = TradingObject.COLUMNDEFID_INSTRUMENTNAME,
        InstrumentType = TradingObject.COLUMNDEFID_LONGINSTRUMENTTYPE,
        ScripLongName = TradingObject.COLUMNDEFID_SCRIPNAME,
        OrderType = TradingObject.COLUMNDEFID_ORDERTYPE,
        InternalOrderType = TradingObject.COLUMNDEFID_TRADE_ORDERTYPE,
        // the product the order windows offer (TRADINGACCOUNTS: MARGIN, DELIVERY, MTF ...), which a product conversion changes
        ProductType = TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT,
        Qualifier = TradingObject.COLUMNDEFID_TRADE_ORDERTERMS,
        IsValidDate = TradingObject.COLUMNDEFID_TRADE_TERMVALIDITY,
        PriceCondition = TradingObject.COLUMNDEFID_TRADE_MARKET,
        MarketProtection = TradingObject.COLUMNDEFID_PROTECTIONPERCENTAGE,
        ParticipantOwnIndicator = TradingObject.COLUMNDEFID_PROCLI,
        TradingId = 9013,
        EnteredBy = TradingObject.COLUMNDEFID_TRADE_ORDERPLACEDBY,
        CommandContextSender = TradingObject.COLUMNDEFID_TRADINGOBJECTOWNER,
        OrderMode = TradingObject.COLUMNDEFID_TRADINGOBJECTOWNER,
        ResponseMessage = TradingObject.COLUMNDEFID_ORDERSTATUS,
        FromSegmentAccount = TradingObject.COLUMNDEFID_TRADE_FROMSEGMENTACCOUNT,
        ToSegmentAccount = TradingObject.COLUMNDEFID_TRADE_PRSEGMENTACCOUNT,
        CoverOrderFlag = TradingObject.COLUMNDEFID_COVEREDUNCOVERED,
        SmartOrderType = TradingObject.COLUMNDEFID_TRADE_AMOBULKINDICATOR,
        CLOSEQTY = TradingObject.COLUMNDEFID_LOTSIZE,
        ASLOrder = 9001,
        ASLTriggerPrice = 9002,
        BranchID = 9003,
        ControllingBranch = 9004,
        ClearingClientCode = 9005,
        FairValue = 9006,
        IsRequestForDelivery = 9007,
        IsRetentionQty = 9008,
        IsUserRemarks = 9009,
        OfsMarket = 9010,
        TradingMode = 9011,
        TradingPAN = 9012
    }

    /// <summary>
    /// Order form fields by column definition ID.
    /// </summary>
    public enum Fields
    {
        ORGQTY = TradingObject.COLUMNDEFID_TRADE_TOTALQTY,
        DISQTY = TradingObject.COLUMNDEFID_TRADE_DISCLOSEQTY,
        TRGPRC = TradingObject.COLUMNDEFID_TRADE_TRIGPRICE,
        EXECUTEDQTY = TradingObject.COLUMNDEFID_TRADE_RELEASEDQTY,
        PENDINGQTY = TradingObject.COLUMNDEFID_TRADE_REMAININGQTY
    }

    /// <summary>
    /// Order book and slicing fields of a TradingObject by column definition ID.
    /// </summary>
    public enum Names
    {
        LastCommand = TradingObject.COLUMNDEFID_TRADINGOBJECTOWNER,
        OrdStatus = TradingObject.COLUMNDEFID_ORDERSTATUS,
        OrderStatus = TradingObject.COLUMNDEFID_ORDERSTATUS,
        SlicingOrderStatus = TradingObject.COLUMNDEFID_SLICE_STATUS,
        TriggerEvalPrice = TradingObject.COLUMNDEFID_BULK_SEQUENCENO,
        TransactionType = TradingObject.COLUMNDEFID_TRADE_ORDERTYPE,
        IsModifyCancelVisible = TradingObject.COLUMNDEFID_INPROCESSORDERMODIFYCANCEL,
        OrderSliceNo = TradingObject.COLUMNDEFID_TRADE_SLICEORDERID
    }

    /// <summary>
    /// RMS request fields by column definition ID. The request's type is its ACTION (UPDATEREMARKS,
    /// OREWITHDRAWUPDATE ..., the names of RMSRequestType).
    /// </summary>
    public enum RMSField
    {
        RMSTRequestType = RMSObjects.COLUMNDEFID_RMS_ACTION,
        ClientCode = RMSObjects.COLUMNDEFID_RMS_CLIENTCODE,
        Segment = RMSObjects.COLUMNDEFID_RMS_SEGMENTACCOUNT,
        AlertLevel = 4030
    }

    /// <summary>
    /// Trading source codes (appSetting Source): 6 EltaDor, 7 Market Pulse (the integrated terminal).
    /// </summary>
    public enum TradingSourceType
    {
        INTEGRATED = 7,
        MKTPLS = 6
    }

    /// <summary>
    /// Report names as the trading server knows them.
    /// </summary>
    public enum ReportsList
    {
        OrderHistory,
        Trade,
        NetPosition,
        NetPositionToday,
        ClientActivity,
        FATerminalOIBook,
        TradeLog
    }

    public static class ExchangeConstants
    {
        public const string NSE = "NSE";
        public const string BSE = "BSE";
        public const string NCDEX = "NCDEX";
        public const string MCX = "MCX";
        public const string COMNSE = "COMNSE";
        public const string COMBSE = "COMBSE";
        public const string CDNSE = "CDNSE";
        public const string CDBSE = "CDBSE";
        public const string MCXSX = "MCXSX";
    }
}

namespace EltaDor.Framework
{
    /// <summary>
    /// Order kinds shown by name on the order forms.
    /// </summary>
    public enum OrderVarietyType
    {
        NORMAL,
        RL,
        AU,
        AMO,
        VTD
    }

    public enum PledgeOPTypes
    {
        AMO,
        VTD
    }

    public enum ProductTypes
    {
        DELIVERY
    }

    public enum priceTypes
    {
        PER
    }

    public static class DBConstants
    {
        public const string DELIVERY = "DELIVERY";
        public const string DAY = "DAY";
    }

    public static class PreferencesConstants
    {
        /// <summary>
        /// "12" shows times as hh:mm:ss tt, anything else as HH:mm:ss.
        /// </summary>
        public const string TimeFormat24 = "24";
    }

    public static class ChartPeriodicityConstants
    {
        public const string DAILY = "Daily";
    }

    /// <summary>
    /// Delivery intention form fields by column definition ID.
    /// </summary>
    public enum DASFieldID
    {
        BuyOrSellType = Trading.TradingObject.COLUMNDEFID_TRADE_BUYORSELL,
        ClientCode = Trading.TradingObject.COLUMNDEFID_TRADE_CLIENTCODE,
        ContractExpirationDate = Trading.TradingObject.COLUMNDEFID_EXPIRYDATE,
        ErrorMessage = Trading.TradingObject.COLUMNDEFID_ORDERSTATUS,
        ExchangeID = Trading.TradingObject.COLUMNDEFID_TRADE_EXCHANGE,
        ExecutionType = Trading.TradingObject.COLUMNDEFID_EXTYPE,
        OrderQuantity = Trading.TradingObject.COLUMNDEFID_TRADE_TOTALQTY,
        ProCli = Trading.TradingObject.COLUMNDEFID_PROCLI,
        Product = Trading.TradingObject.COLUMNDEFID_SYMBOL,
        ScripCode = Trading.TradingObject.COLUMNDEFID_CODE,
        TemplateCategory = Trading.TradingObject.COLUMNDEFID_LONGINSTRUMENTTYPE,
        TradingAccountName = Trading.TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT
    }

    /// <summary>
    /// Basket management fields by column definition ID.
    /// </summary>
    public enum ColumnDefinationId
    {
        BUY_SELL = Trading.TradingObject.COLUMNDEFID_TRADE_BUYORSELL,
        CMB_MARKET_SEGMENT = Trading.TradingObject.COLUMNDEFID_TRADE_EXCHANGE,
        CMB_SCRIP_NAME = Trading.TradingObject.COLUMNDEFID_SYMBOL,
        CMB_SEQNO = Trading.TradingObject.COLUMNDEFID_BULK_SEQUENCENO,
        CMB_TOKEN = Trading.TradingObject.COLUMNDEFID_CODE,
        CMB_WEIGHTAGE = Trading.TradingObject.COLUMNDEFID_TRADE_WEIGHTAGE,
        INSTRUMENT_NAME = Trading.TradingObject.COLUMNDEFID_INSTRUMENTNAME
    }

    /// <summary>
    /// Order form controls by column definition ID.
    /// </summary>
    public enum OrderControlsKeys
    {
        txtOrderExchangeClientCode = Trading.TradingObject.COLUMNDEFID_TRADE_CLIENTCODE,
        tscboOrderStatus = Trading.TradingObject.COLUMNDEFID_ORDERSTATUS
    }
}
