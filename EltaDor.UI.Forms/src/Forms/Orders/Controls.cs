using EltaDor.Framework.Trading;

namespace EltaDor.Framework.Enums
{
    /// <summary>
    /// Order instruction form controls by the column definition ID of the field each one shows,
    /// the ID the DataEntryView binds them under.
    /// </summary>
    public enum Controls
    {
        MarketSegment = TradingObject.COLUMNDEFID_TRADE_EXCHANGE,
        InstrumentName = TradingObject.COLUMNDEFID_INSTRUMENTNAME,
        Code = TradingObject.COLUMNDEFID_CODE,
        Symbol = TradingObject.COLUMNDEFID_SYMBOL,
        Series = TradingObject.COLUMNDEFID_SERIES,
        ExpiryDate = TradingObject.COLUMNDEFID_EXPIRYDATE,
        StrikePrice = TradingObject.COLUMNDEFID_STRIKEPRICE,
        OptionType = TradingObject.COLUMNDEFID_OPTIONTYPE,
        MarginDelivery = TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT,
        BuySell = TradingObject.COLUMNDEFID_TRADE_BUYORSELL,
        OrdType = TradingObject.COLUMNDEFID_TRADE_MARKETSEGMENT,
        TotalQty = TradingObject.COLUMNDEFID_TRADE_TOTALQTY,
        Price = TradingObject.COLUMNDEFID_TRADE_PRICE,
        ProClient = TradingObject.COLUMNDEFID_PROCLI,
        SubBroker = TradingObject.COLUMNDEFID_SUBBROKER,
        Client = TradingObject.COLUMNDEFID_TRADE_CLIENTCODE,
        OrderOpenClose = TradingObject.COLUMNDEFID_OPENCLOSE,
        CoverOrUncover = TradingObject.COLUMNDEFID_COVEREDUNCOVERED,
        Discloseqty = TradingObject.COLUMNDEFID_TRADE_DISCLOSEQTY,
        TriggerPrice = TradingObject.COLUMNDEFID_TRADE_TRIGPRICE,
        MFAON = TradingObject.COLUMNDEFID_MFAON,
        MF = TradingObject.COLUMNDEFID_MFQTY,
        ProductType = TradingObject.COLUMNDEFID_TRADE_ORDERTERMS,
        ValidityDate = TradingObject.COLUMNDEFID_TRADE_TERMVALIDITY,
        Auc = TradingObject.COLUMNDEFID_TRADE_AUCTIONNO,
        Sdays = TradingObject.COLUMNDEFID_SETTELMENTDAYS,
        DeliveryType = TradingObject.COLUMNDEFID_DELIVERYTYPE,
        OrderCategory = TradingObject.COLUMNDEFID_ORDERCATEGORY,
        OrderType = TradingObject.COLUMNDEFID_TYPE
    }

    /// <summary>
    /// Key values the order forms keep in the TradingObject: the values first given to the form
    /// and the price and trigger price it sends, by column definition ID.
    /// </summary>
    public static class TradingKeyType
    {
        public const int DeliveryTypeOriValue = TradingObject.COLUMNDEFID_TRADE_DELIVERYFLAG;
        public const int OrderCategoryOriValue = TradingObject.COLUMNDEFID_ORDERCATEGORY;
        public const int PriceTypeValue = TradingObject.COLUMNDEFID_TRADE_MARKET;
        public const int PriceValue = TradingObject.COLUMNDEFID_TRADE_PRICE;
        public const int ProductTypeOriValue = TradingObject.COLUMNDEFID_TRADE_OLDMODIFIEDPRODUCT;
        public const int TriggeredPrice = TradingObject.COLUMNDEFID_TRADE_TRIGPRICE;
    }
}
