namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Lists ListService gives the exchange box of the market pictures.
    /// </summary>
    public enum ListType
    {
        AuctionExchange,
        CommContractInfoExchange
    }
}
