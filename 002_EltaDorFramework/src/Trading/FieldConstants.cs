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
    /// RMS request fields by column definition ID.
    /// </summary>
    public enum RMSField
    {
        RMSTRequestType = RMSObjects.COLUMNDEFID_RMS_TYPE,
        ClientCode = RMSObjects.COLUMNDEFID_RMS_CLIENTCODE,
        Segment = RMSObjects.COLUMNDEFID_RMS_SEGMENTACCOUNT,
        AlertLevel = 4030
    }

    /// <summary>
    /// Trading source codes (appSetting Source): 6 the integrated terminal, 7 Market Pulse.
    /// </summary>
    public enum TradingSourceType
    {
        INTEGRATED = 6,
        MKTPLS = 7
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
}
