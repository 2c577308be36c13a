namespace EltaDor.Framework.Trading
{
    /// <summary>
    /// Short names for the TradingObject columns that screens read by id.
    /// </summary>
    public static class Field
    {
        public const int EXCHANGE_NAME = TradingObject.COLUMNDEFID_TRADE_EXCHANGE;
        public const int ORDER_ID = TradingObject.COLUMNDEFID_TRADE_OREORDERID;
        public const int SYMBOL = TradingObject.COLUMNDEFID_SYMBOL;
        public const int TRADE_SYMBOL = TradingObject.COLUMNDEFID_SYMBOL;
    }
}
