namespace EltaDor.UI.Forms.BulkOrders
{
    using EltaDor.Framework.Trading;

    /// <summary>
    /// Field ids the basket trading window binds and reads: the order fields under their
    /// TradingObject column ids, the index value under the feed's last traded price field (56, as
    /// the data window and snap quote bind it).
    /// </summary>
    public enum LookupTypes
    {
        LTP = 56,
        EXCHANGE = TradingObject.COLUMNDEFID_TRADE_EXCHANGE,
        SCRIP = TradingObject.COLUMNDEFID_INSTRUMENTNAME,
        INSTRUMENTNAME = TradingObject.COLUMNDEFID_INSTRUMENTNAME,
        SCRIPCODE = TradingObject.COLUMNDEFID_CODE,
        SCRIPNAME = TradingObject.COLUMNDEFID_SYMBOL,
        EXPIRYDATE = TradingObject.COLUMNDEFID_EXPIRYDATE,
        BUYSELLTYPE = TradingObject.COLUMNDEFID_TRADE_BUYORSELL,
        WEIGHTAGE = TradingObject.COLUMNDEFID_TRADE_WEIGHTAGE,
        PROCLI = TradingObject.COLUMNDEFID_PROCLI,
        ACCOUNTID = TradingObject.COLUMNDEFID_SUBBROKER,
        CLIENTCODE = TradingObject.COLUMNDEFID_TRADE_CLIENTCODE,
        SETTLOR = TradingObject.COLUMNDEFID_SETTLOR,
        TRADINGACCOUNTTYPE = TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT,
        DELIVERYTYPE = TradingObject.COLUMNDEFID_DELIVERYTYPE,
        PRICE = TradingObject.COLUMNDEFID_TRADE_PRICE,
        QUANTITY = TradingObject.COLUMNDEFID_TRADE_TOTALQTY
    }
}
