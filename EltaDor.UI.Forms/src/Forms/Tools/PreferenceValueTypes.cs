namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Underlying price of the option pop-up, saved as the IsUnderlyingPriceEquities preference.
    /// </summary>
    public enum OptionPopDisplay
    {
        IsEquity = 1,
        IsFuture = 2,
        IsBoth = 3
    }

    /// <summary>
    /// Feed that updates in-the-money on a contract, saved as DynamicUpdateInTheMoneyOnContractFeed.
    /// </summary>
    public enum FeedType
    {
        None = 0,
        SameContractFeed = 1,
        Both = 2
    }

    /// <summary>
    /// Status-wise order book sorting, saved as StatusWiseOrderBookSorting (2 shows it checked).
    /// </summary>
    public enum StatusWiseOrderSorting
    {
        DESCENDING = 1,
        ASCENDING = 2
    }
}
