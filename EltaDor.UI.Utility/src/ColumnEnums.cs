namespace EltaDor.UI.Utility
{
    /// <summary>
    /// Column (quote field) numbers that screens bind their controls to.
    /// </summary>
    public static class ColumnEnums
    {
        public enum ColumnId
        {
            Qty = 15,
            BestBidPrice = 16,
            BestOfferPrice = 17,
            BestOfferQty = 18,
            LastTradedPrice = 56
        }
    }
}
