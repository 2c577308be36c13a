namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// Price calculation of an order (instrument field 381); a SPREAD order takes negative prices.
    /// </summary>
    public enum InitOfferCalculationType
    {
        SPREAD
    }
}
