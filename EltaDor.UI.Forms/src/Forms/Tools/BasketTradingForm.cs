namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// The Basket Trading screen under the name the menu, the portfolio loader and the context
    /// menus use. Its window is BulkOrders.BasketOrderRouting (the "BasketTrading" view and layout,
    /// BuySell, loading and submitting the basket), which nothing else opens.
    /// </summary>
    public class BasketTradingForm : EltaDor.UI.Forms.BulkOrders.BasketOrderRouting
    {
    }
}
