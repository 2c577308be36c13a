namespace EltaDor.DataFeed
{
    /// <summary>
    /// One registered instrument: its source, codes and names, and the quote and depth packets the
    /// feed fills for it. Kept in FeedReceiver's UMCReference under its map key. Codes and SIDs are
    /// upper case, because the packet tables compare keys upper-cased.
    /// </summary>
    public class UmcData
    {
        private int _sourceNumber;
        private string _sourceName;
        private string _scripCode;
        private string _umc;
        private string _shortName;
        private string _longName;
        private bool _fando;
        private string _sid;
        private QuotePacket _quotePacket;
        private MDepthPacket _mdepthPacket;

        public UmcData(int sourceNumber, string sourceName, string scripCode, string umc, string shortName, string longName, int numberOfFields, string mapKey, string clientCode, string tradingAccount)
        {
            _sourceNumber = sourceNumber;
            _sourceName = sourceName;
            _scripCode = scripCode == null ? null : scripCode.ToUpper();
            _umc = umc;
            _shortName = shortName;
            _longName = longName;
            _quotePacket = new QuotePacket(numberOfFields, umc, shortName, longName, sourceName, _scripCode, mapKey, clientCode, tradingAccount);
            _mdepthPacket = new MDepthPacket(sourceName, _scripCode, umc, shortName, mapKey);
        }

        public int SourceNumber { get { return _sourceNumber; } }
        public string SourceName { get { return _sourceName; } }
        public string ScripCode { get { return _scripCode; } }
        public string Umc { get { return _umc; } set { _umc = value; } }
        public string ShortName { get { return _shortName; } }
        public string LongName { get { return _longName; } }
        public bool Fando { get { return _fando; } set { _fando = value; } }
        public string SID { get { return _sid; } set { _sid = value == null ? null : value.ToUpper(); } }
        public QuotePacket QuotePacket { get { return _quotePacket; } set { _quotePacket = value; } }
        public MDepthPacket MdepthPacket { get { return _mdepthPacket; } set { _mdepthPacket = value; } }
    }
}
