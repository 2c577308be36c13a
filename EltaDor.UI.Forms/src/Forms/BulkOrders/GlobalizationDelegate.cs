namespace EltaDor.UI.Forms.BulkOrders
{
    /// <summary>
    /// Delegate for basket value.
    /// </summary>
    public delegate void GetBasketValue();
}
