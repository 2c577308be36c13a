namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Captions of the messages the market filter forms show.
    /// </summary>
    public static class FTIMessage
    {
        public static class FTIMessageDetails
        {
            public const string FINDER = "Finder";
        }
    }
}
