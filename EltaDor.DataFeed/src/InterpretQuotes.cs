/*
 * Turns incoming market-feed packets into QuotePacket objects kept in quoteTable, and into UmcData
 * instrument records kept in the caller's UMC reference map. The packets arrive as tokenized text,
 * as caret- or dollar-separated ASCII, or as big-endian binary. Before any packet can be decoded,
 * addSources, addFields and addPacket must build the source, field and layout maps.
 * updateQuoteFieldReferences must also supply the per-exchange structures and the depth
 * interpreter. Binary quotes go from BinaryQuoteArrived through getExchange and
 * interpretQuotePacket to updateQuoteTable, and binary depth headers are read here and then passed
 * to InterpretMDepth. The lookup methods at the end read quoteTable back by source and UMC keys.
 */
namespace EltaDor.DataFeed
{
    using EltaDor.Collections;
    using EltaDor.DataFeed.FeedReader;
    using EltaDor.DataFeed.Util;
    using Tokenizer = EltaDor.DataFeed.Util.Tokenizer;
    using EltaDor.Utility;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Decodes feed packets into QuotePacket objects and keeps them in quoteTable, keyed by
    /// "SOURCENAME!SYMBOL", with "~SID" appended for futures and options. Binary decoding goes
    /// through the shared packetBuffer and the per-packet fields source, scripCode, SID and
    /// decimalLocator. Each entry point therefore has to fill those fields before it calls
    /// updateQuoteTable or getValue.
    /// </summary>
    public class InterpretQuotes
    {
        /// <summary>
        /// Wire data-type codes that appear in the second column of structure rows and are passed
        /// to getValue. DATE and FANDOQUOTE both equal 11, but one is a data type and the other a
        /// service number, so they never meet in the same comparison.
        /// </summary>
        private const int BYTE = 1;
        private const int CHAR = 10;
        /// <summary>
        /// Service numbers compared in mdepthArrived and BinaryQuoteArrived. Only these two
        /// services make the header reader consume a SID block after the scrip code.
        /// </summary>
        public const int FANDOMDEPTH = 12;
        public const int FANDOQUOTE = 11;
        /// <summary>
        /// Separates the base instrument key from the SID, as in "NSE!INFY~F:3-MON". The public
        /// FuturesDelimiter property returns the same text, so callers and this class build
        /// matching keys.
        /// </summary>
        private const string FUTURESDELIMITER = "~";
        private const int DATE = 11;
        private const int DOUBLE = 8;
        /// <summary>
        /// Column positions inside a structure row: the name is at 0, the data-type code at 1, the
        /// resolved field index at 2, and the value last decoded from the wire at 3.
        /// </summary>
        private const int FLDDATATYPE = 1;
        private const int FLDNAME = 0;
        private const int FLDREFNO = 2;
        private const int FLDVALUE = 3;
        private const int FLOAT = 4;
        /// <summary>
        /// Prefix a field name carries to ask for the earlier value of a field. isValidFieldName
        /// and getFieldValue strip it and look up the base name in fieldReference.
        /// </summary>
        public static readonly string PREVIOUS = new StringBuilder("PREV_").ToString();
        /// <summary>
        /// The packet-type part of registration keys. BinaryQuoteArrived always builds
        /// "SOURCE.1!SCRIP", whatever packet type actually arrived, so one registration covers
        /// every type for that scrip.
        /// </summary>
        public const string QUOTEQUALIFIER = "1";
        private const int INT = 3;
        private const int LONG = 7;
        private const int SHORT = 2;
        /// <summary>
        /// The spread list methods test for a literal "/" in quote keys to tell spreads from single
        /// contracts.
        /// </summary>
        private const string SPREADDELIMITER = "~S";
        private const string SPREADSDELIMITER = "/";
        /// <summary>
        /// Most public entry points lock an object of their own, so calls to the same method are
        /// serialized while different methods are not. interpretFeedPacketAscii and
        /// BinaryQuoteArrived share objLockBinaryQuote and therefore exclude each other.
        /// </summary>
        private object objLockBinaryQuote = new object();
        private object objLockGetFieldName = new object();
        private object objLockQuotePacket = new object();
        private object objLockSpreadContract = new object();
        private object objLockSpreadContracts = new object();
        private object objLockStringPacket = new object();
        private object objLockTickersList = new object();
        private object objLockTickersListSID = new object();
        private object objLockTokenizerPacket = new object();
        private object objLockUMCPacket = new object();
        private object objLockValidFieldName = new object();
        /// <summary>
        /// Each row is { field name, wire data type, field index, last value }. The index is filled
        /// in by updateQuoteFieldReferences, and the value is overwritten for every futures packet.
        /// </summary>
        private object[][] calcStruct = new[] { new object[] { "Instrument", 1, -1, "" }, new object[] { "OptionType", 10, -1, "" }, new object[] { "ExpiryDate", 3, -1, "" } };
        /// <summary>
        /// Supplied by the constructor and shared with the caller. It is keyed like quoteTable, and
        /// several paths add new UmcData entries to it when a symbol arrives that it does not yet
        /// hold.
        /// </summary>
        private EltaDor.Collections.TreeMap UMCReference;
        /// <summary>
        /// Number of decimals used by the FLOAT and DOUBLE cases of getValue. Each binary header
        /// sets it before any value is read, so a value read under one packet's header is never
        /// scaled by another's.
        /// </summary>
        private short decimalLocator = 2;
        private EltaDor.DataFeed.Util.DiagnosticInfo diagnostics;
        /// <summary>
        /// Divisors chosen by decimalLocator: a locator of 2 uses floatarr[1] = 100, so a raw 12345
        /// becomes 123.45. A locator outside 1..5 indexes past the array.
        /// </summary>
        private float[] floatarr = new[] { 10f, 100f, 1000f, 10000f, 100000f };
        /// <summary>
        /// Indexed by the F/O kind byte in readSID: 0 gives "", 1 gives "F" and 2 gives "O". A byte
        /// of 3 or more indexes past the array and throws.
        /// </summary>
        private string[] fANDo = new[] { "", "F", "O" };
        /// <summary>
        /// Indexed by the instrument byte read from futures packets; index 0 and the tail entries
        /// give an empty name.
        /// </summary>
        private string[] instrument = new[] { 
            "", "FUTSTK", "FUTIDX", "OPTSTK", "OPTIDX", "COM", "FUTCOM", "FUTCUR", "OPTCUR", "UNDCUR", "FUTIRD", "UNDIRD", "FUTIRT", "SPREAD", "FUTIRC", "FUTIRF", 
            "FUTIVX", "", "", "", ""
         };
        /// <summary>
        /// Scratch results for the three Twiddle overloads. Because they are instance fields,
        /// concurrent Twiddle calls on one instance write to the same storage.
        /// </summary>
        private int iReturnI32Value;
        private long iReturnI64Value;
        private short iReturnValue;
        private readonly EltaDor.Collections.TreeMap mdepthTable;
        private readonly string[] months = new[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
        /// <summary>
        /// Indexed by the option-type byte that readSID reads for options. Index 0 gives "XX", the
        /// same text readSID stores for futures.
        /// </summary>
        private string[] optionTypes = new[] { "XX", "CA", "CE", "PA", "PE" };
        /// <summary>
        /// Reset to true at the start of interpretQuotePacket and set to false when any field
        /// fails, which makes the whole packet report as invalid.
        /// </summary>
        private bool ValidateVal = true;
        private bool brkQuoteMdepth;
        /// <summary>
        /// Running total of the name/number pairs that addSources has fully stored across all its
        /// calls.
        /// </summary>
        private int numberOfSources;
        /// <summary>
        /// Set by the last addFields call. It is also passed as the field count to every UmcData
        /// built on the fly.
        /// </summary>
        private int numberOfFields;
        private bool isItLogFeed;
        private bool addAllKeys;
        /// <summary>
        /// Cleared at the start of each text-packet parse and filled in as the header is read.
        /// After a rejected packet they show how far parsing got.
        /// </summary>
        private string lastSourceNo;
        private string lastPacketType;
        private int[] lastPacketArray;
        /// <summary>
        /// Header state of the binary packet being decoded. BinaryQuoteArrived or mdepthArrived
        /// writes it, and updateQuoteTable and getValue read it later in the same call.
        /// </summary>
        private int source;
        private int packetType;
        private bool isFutureScrip;
        /// <summary>
        /// Key that updateQuoteTable uses for UMCReference. It gets "~SID" whenever SID is set.
        /// </summary>
        private string mapKey = "";
        private string scripCode = "";
        private string date = "";
        /// <summary>
        /// Passed as the UMC key and short name of every UmcData built on the binary and feed-ASCII
        /// paths. Both start empty and this class never assigns them.
        /// </summary>
        private string UMCKey = "";
        private string shortName = "";
        private string SID = "";
        /// <summary>
        /// Exchange name to field structure, supplied by updateQuoteFieldReferences. Its rows are
        /// changed in place as values are decoded, so the arrays are shared with whoever built the
        /// dictionary.
        /// </summary>
        private Dictionary<string, object[][]> structureMap;

        /// <summary>
        /// Static and replaced by every constructor call, so all instances share the field table of
        /// the most recently constructed one.
        /// </summary>
        internal static EltaDor.Collections.TreeMap fieldReference;
        /// <summary>
        /// "SOURCENUMBER.TYPE" to the layout arrays built by addPacket. interpretPacket reads it to
        /// learn which field each text value belongs to.
        /// </summary>
        private EltaDor.Collections.TreeMap packetReference;
        private EltaDor.Collections.TreeMap quoteTable;
        /// <summary>
        /// Consulted only when the configured protocol is UDP or multicast, to skip binary quotes
        /// that nobody registered for.
        /// </summary>
        private EltaDor.Collections.TreeMap registeredKeys;
        /// <summary>
        /// Set by updateQuoteFieldReferences. mdepthArrived hands the rest of each depth stream to
        /// it, and it supplies the field indices for depth structures.
        /// </summary>
        private InterpretMDepth mDepth;
        /// <summary>
        /// Reader over the current binary packet. Each binary entry point replaces it, and
        /// getValue, readChars, readSID and the read helpers all consume from it, so they must be
        /// called in the packet's field order.
        /// </summary>
        private System.IO.BinaryReader packetBuffer;
        /// <summary>
        /// Optional. When it is set, interpretUMCPacket registers each quote it creates for the
        /// first time.
        /// </summary>
        private IndexingInterface indexInterface;
        /// <summary>
        /// Upper-cased source name to source number as text, for example "NSE" to "4".
        /// revSourceReference holds the reverse direction, from number to name.
        /// </summary>
        protected internal EltaDor.Collections.TreeMap sourceReference;
        protected internal EltaDor.Collections.TreeMap revSourceReference;

        /// <summary>
        /// Both maps passed in are kept as references, not copied. Instruments this class adds to
        /// uMCReference are therefore visible to the caller, and registrations added later by the
        /// caller take effect at once.
        /// </summary>
        internal InterpretQuotes(DiagnosticInfo d, TreeMap uMCReference, TreeMap registeredKeys, bool brkQuoteMdepth)
        {
            this.diagnostics = d;
            this.UMCReference = uMCReference;
            this.registeredKeys = registeredKeys;
            this.BrkQuoteMdepth = brkQuoteMdepth;
            this.numberOfSources = 0;
            this.numberOfFields = 0;
            this.isItLogFeed = false;
            this.sourceReference = new EltaDor.Collections.TreeMap();
            this.revSourceReference = new EltaDor.Collections.TreeMap();
            fieldReference = new EltaDor.Collections.TreeMap();
            this.packetReference = new EltaDor.Collections.TreeMap();
            // Quote and market-depth keys are compared with StringComparator. Lookups from the
            // public getters upper-case the key, so stored keys must be upper case to be found.
            this.quoteTable = new EltaDor.Collections.TreeMap(new StringComparator());
            this.mdepthTable = new EltaDor.Collections.TreeMap(new StringComparator());
        }

        /// <summary>
        /// Returns the live map rather than a copy, so callers see entries added after they read
        /// the property.
        /// </summary>
        public EltaDor.Collections.TreeMap QuoteTable
        {
            get
            {
                return this.quoteTable;
            }
        }

        public IndexingInterface IndexingInterface
        {
            set
            {
                this.indexInterface = value;
            }
        }

        /// <summary>
        /// When true, interpretPacket creates a UmcData for a symbol missing from UMCReference.
        /// When false, such packets are counted as unrequested and dropped.
        /// </summary>
        public bool AllKeys
        {
            set
            {
                this.addAllKeys = value;
            }
        }

        /// <summary>
        /// When true, interpretPacket stops after the field values and does not read the server
        /// count and sequence number tokens.
        /// </summary>
        public bool IsItLogFeed
        {
            get
            {
                return this.isItLogFeed;
            }
            set
            {
                this.isItLogFeed = value;
            }
        }

        public static string FuturesDelimiter
        {
            get
            {
                return "~";
            }
        }

        public static string SpreadsDelimiter
        {
            get
            {
                return "/";
            }
        }

        public static string SpreadDelimiter
        {
            get
            {
                return "~S";
            }
        }

        public bool BrkQuoteMdepth
        {
            set
            {
                this.brkQuoteMdepth = value;
            }
        }

        /// <summary>
        /// Layout array of the last text packet whose source and type were recognised. It is null
        /// after a packet that was rejected before the layout lookup.
        /// </summary>
        public int[] LastPacketArray
        {
            get
            {
                return this.lastPacketArray;
            }
        }

        public string LastPacketType
        {
            get
            {
                return this.lastPacketType;
            }
        }

        public string LastSourceNo
        {
            get
            {
                return this.lastSourceNo;
            }
        }

        /// <summary>
        /// Number of names in the most recent addFields call, not the total held in fieldReference.
        /// </summary>
        public int ColumnCount
        {
            get
            {
                return this.numberOfFields;
            }
        }

        /// <summary>
        /// Expects pairs of the form "NAME,NUMBER,NAME,NUMBER". An odd token count makes the second
        /// NextToken throw, which returns false, but pairs added before that point stay in both
        /// maps. Names are stored upper-cased in both directions.
        /// </summary>
        public bool addSources(string sources)
        {
            int addedCount = 0;
            try
            {
                if ((((sources == null) || (sources.Length <= 0)) || (this.sourceReference == null)) || (this.revSourceReference == null))
                {
                    return false;
                }
                // For example, "nse,4,bse,1" stores NSE to 4 and BSE to 1, and the reverse map
                // stores 4 to NSE and 1 to BSE.
                Tokenizer tokenizer = new Tokenizer(sources, ",");
                while (tokenizer.HasMoreTokens())
                {
                    string name = tokenizer.NextToken();
                    string number = tokenizer.NextToken();
                    this.sourceReference.Add(name.ToUpper().Trim(), number.Trim());
                    this.revSourceReference.Add(number.Trim(), name.ToUpper().Trim());
                    addedCount++;
                }
                // The total is updated only when the loop finishes. If a later pair throws, the
                // pairs already stored stay in the maps but are not counted.
                this.numberOfSources += addedCount;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The fields are numbered from 1 in list order, so the first name maps to 1. Index 0 is
        /// never assigned, which lets a lookup result of 0 be treated elsewhere as "not found".
        /// </summary>
        public bool addFields(string fields)
        {
            if (((fields == null) || (fields.Length <= 0)) || (fieldReference == null))
            {
                return false;
            }
            try
            {
                // For example, "LTP,BidPrice" maps LTP to 1 and BIDPRICE to 2, while ColumnCount
                // becomes 2.
                Tokenizer tokenizer = new Tokenizer(fields, ",");
                // numberOfFields is replaced rather than added to, so only the most recent call
                // sets ColumnCount, while fieldReference keeps entries from earlier calls.
                this.numberOfFields = tokenizer.Count;
                for (int i = 1; i <= this.numberOfFields; i++)
                {
                    // Names are trimmed and upper-cased, and every lookup here does the same:
                    // addPacket, updateQuoteFieldReferences and getFieldIndex all upper-case
                    // before calling Get.
                    fieldReference.Add(tokenizer.NextToken().ToUpper().Trim(), i);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stores the field layout of one packet type under "SOURCENUMBER.TYPE". Element 0 holds
        /// the field count and elements 1..n hold the field indices in packet order. For example,
        /// "LTP,BidPrice" with LTP=3 and BidPrice=1 gives [2, 3, 1].
        /// </summary>
        public bool addPacket(string sourceName, int packetType, string packetString)
        {
            int fieldIndex;
            int position;
            if ((((sourceName == null) || (packetString == null)) || ((sourceName.Length <= 0) || (packetString.Length <= 0))) || (this.packetReference == null))
            {
                return false;
            }
            // The source name is normalised the same way addSources stored it, so "nse " finds the
            // "NSE" entry.
            sourceName = sourceName.ToUpper().Trim();
            string sourceNumber = (string)this.sourceReference.Get(sourceName);
            if (sourceNumber == null)
            {
                return false;
            }
            // For example, source "NSE" mapped to "4" with packet type 1 gives "4.1".
            // interpretPacket rebuilds this key from the first two tokens of a text packet.
            string key = sourceNumber + "." + packetType;
            try
            {
                Tokenizer tokenizer = new Tokenizer(packetString, ",");
                int count = tokenizer.Count;
                // One slot more than the field count, because element 0 holds the count and the
                // indices start at element 1.
                int[] fieldIndices = new int[count + 1];
                fieldIndices[0] = count;
                for (position = 1; tokenizer.HasMoreTokens(); position++)
                {
                    // A field name missing from fieldReference makes the unboxing cast throw,
                    // which rejects the whole packet definition.
                    fieldIndex = (int)fieldReference.Get(tokenizer.NextToken().ToUpper().Trim());
                    fieldIndices[position] = fieldIndex;
                }
                this.packetReference.Add(key, fieldIndices);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses a tokenized text packet in which each value is followed by a separator token. A
        /// value equal to PACKETDELIMITER marks an empty slot that has no separator after it, which
        /// is why the extra NextToken is skipped in that case. The token order is source, type,
        /// date, symbol, the SID if Futures is set, the fields listed in packetReference, and then
        /// the server count and sequence number when the feed is live.
        /// </summary>
        public UmcData interpretPacket(Tokenizer packet, bool Futures, bool historyPacket)
        {
            // All text parsing for this overload runs under one lock, because the LastXxx fields
            // and the shared maps are written during the parse.
            lock (this.objLockTokenizerPacket)
            {
                string scripCode;
                int[] lastPacketArray;
                string sid = null;
                string packetTypeText;
                string symbol;
                string umcKey;
                UmcData umcData;
                QuotePacket quotePacket;
                bool addNewKey = false;
                // These are cleared first so that a rejected packet does not leave the previous
                // packet's values visible through the LastXxx properties.
                this.lastSourceNo = null;
                this.lastPacketType = null;
                this.lastPacketArray = null;
                try
                {
                    int position;
                    if (packet == null)
                    {
                        return null;
                    }
                    // The first token is the source number. The variable scripCode is reused
                    // further down for the server count and the sequence number.
                    scripCode = packet.NextToken();
                    this.lastSourceNo = scripCode;
                    if (!scripCode.ToUpper().Equals(FeedReader.FeedReader.PACKETDELIMITER.ToUpper()))
                    {
                        packet.NextToken();
                    }
                    else
                    {
                        scripCode = new StringBuilder("").ToString();
                    }
                    packetTypeText = packet.NextToken();
                    this.lastPacketType = packetTypeText;
                    if (!packetTypeText.ToUpper().Equals(FeedReader.FeedReader.PACKETDELIMITER.ToUpper()))
                    {
                        packet.NextToken();
                    }
                    else
                    {
                        packetTypeText = new StringBuilder("").ToString();
                    }
                    // The source number and packet type give a key such as "4.1". It must match a
                    // key stored by addPacket, or the packet is counted as bad.
                    string key = scripCode + "." + packetTypeText;
                    if ((lastPacketArray = (int[])this.packetReference.Get(key)) == null)
                    {
                        this.diagnostics.BadPacketReceived();
                        return null;
                    }
                    // This is published before the field parsing, so it still holds the layout
                    // after a later token error makes the method return null.
                    this.lastPacketArray = lastPacketArray;
                    string dateText = packet.NextToken();
                    if (!dateText.ToUpper().Equals(FeedReader.FeedReader.PACKETDELIMITER.ToUpper()))
                    {
                        packet.NextToken();
                    }
                    else
                    {
                        dateText = new StringBuilder("").ToString();
                    }
                    symbol = packet.NextToken();
                    if (!symbol.ToUpper().Equals(FeedReader.FeedReader.PACKETDELIMITER.ToUpper()))
                    {
                        packet.NextToken();
                    }
                    else
                    {
                        symbol = new StringBuilder("").ToString();
                    }
                    symbol = symbol.ToUpper();
                    if (Futures)
                    {
                        sid = packet.NextToken().ToUpper();
                        if (!sid.ToUpper().Equals(FeedReader.FeedReader.PACKETDELIMITER.ToUpper()))
                        {
                            packet.NextToken();
                        }
                        else
                        {
                            sid = new StringBuilder("").ToString();
                        }
                    }
                    // The number is turned back into a name through revSourceReference. An unknown
                    // number gives null, and the key then starts with "!" because C# concatenates
                    // null as an empty string.
                    string sourceName = (string)this.revSourceReference.Get(scripCode);
                    umcKey = sourceName + "!" + symbol;
                    if (Futures && (sid != string.Empty))
                    {
                        umcKey = umcKey + FuturesDelimiter + sid;
                    }
                    if ((umcData = (UmcData)this.UMCReference.Get(umcKey)) == null)
                    {
                        if (this.addAllKeys)
                        {
                            string shortName = symbol;
                            // For NSE, a trailing series suffix such as EQ or BE is dropped to
                            // build the short name, so "INFYEQ" becomes "INFY". The full symbol is
                            // still used for the key.
                            if ((sourceName == "NSE") && (shortName.Length > 0))
                            {
                                if (((shortName.EndsWith("EQ") || shortName.EndsWith("BE")) || (shortName.EndsWith("N1") || shortName.EndsWith("P1"))) || (shortName.EndsWith("W1") || shortName.EndsWith("E1")))
                                {
                                    shortName = shortName.Substring(0, shortName.Length - 2);
                                }
                            }
                            // The source number comes from the first token; a value that is not
                            // numeric throws here and the packet is counted as bad.
                            umcData = new UmcData(int.Parse(scripCode), sourceName, symbol, symbol, shortName, symbol, this.numberOfFields, umcKey, "", "");
                            this.UMCReference.Add(umcKey, umcData);
                        }
                        else
                        {
                            this.diagnostics.UnrequestedPackets();
                            return null;
                        }
                    }
                    // Fando and SID are rewritten on every packet, so a UmcData shared across
                    // packets always reflects the kind of the latest one.
                    if ((Futures && !string.IsNullOrEmpty(sid)) && (sid != string.Empty))
                    {
                        umcData.Fando = true;
                        umcData.SID = sid;
                    }
                    else
                    {
                        umcData.Fando = false;
                        umcData.SID = null;
                    }
                    quotePacket = (QuotePacket)this.quoteTable.Get(umcKey);
                    if (quotePacket == null)
                    {
                        addNewKey = true;
                        // A new quote uses the QuotePacket that the UmcData already owns, so
                        // quoteTable and the UmcData refer to the same instance.
                        quotePacket = umcData.QuotePacket;
                        quotePacket.setFieldValue("ScripCode", symbol);
                    }
                    else
                    {
                        // A history packet never overwrites a quote that is already live, so
                        // history only fills in instruments not yet in quoteTable.
                        if (historyPacket)
                        {
                            return null;
                        }
                        // Points the UmcData at the instance quoteTable holds, so both stay in
                        // step if the UmcData held a different packet.
                        umcData.QuotePacket = quotePacket;
                    }
                    quotePacket.IsFromFeed = true;
                    quotePacket.setTimeStamp("Date", dateText);

                    // Element 0 of the layout bounds the loop, and position + 1 picks the field
                    // index. For example, layout [2, 3, 1] writes the first value to field 3 and
                    // the second to field 1.
                    for (position = 0; (position < lastPacketArray[0]) && packet.HasMoreTokens(); position++)
                    {
                        string value = packet.NextToken();
                        // A delimiter, or a value that is the last token, is treated as empty, and
                        // empty values leave the existing field value unchanged.
                        if (!value.ToUpper().Equals(FeedReader.FeedReader.PACKETDELIMITER.ToUpper()) && packet.HasMoreTokens())
                        {
                            packet.NextToken();
                        }
                        else
                        {
                            value = new StringBuilder("").ToString();
                        }
                        if ((value != null) && (value.Length > 0))
                        {
                            quotePacket.setFieldValue(lastPacketArray[position + 1], value);
                        }
                    }

                    // A live feed appends two more token pairs, the server's packet count and this
                    // instrument's sequence number, which feed the diagnostics.
                    if (!this.isItLogFeed)
                    {
                        scripCode = packet.NextToken();
                        if (!scripCode.ToUpper().Equals(FeedReader.FeedReader.PACKETDELIMITER.ToUpper()))
                        {
                            packet.NextToken();
                        }
                        else
                        {
                            // An empty server count becomes "0", so long.Parse succeeds and the
                            // diagnostics are given zero.
                            scripCode = new StringBuilder("0").ToString();
                        }
                        this.diagnostics.PacketsSentFromServer(long.Parse(scripCode));
                        scripCode = packet.NextToken();
                        if (!scripCode.ToUpper().Equals(FeedReader.FeedReader.PACKETDELIMITER.ToUpper()))
                        {
                            packet.NextToken();
                        }
                        else
                        {
                            scripCode = new StringBuilder("0").ToString();
                        }
                        long sequenceNumber = long.Parse(scripCode);
                        // long.MaxValue marks that no sequence number has been seen yet, so the
                        // first packet does not report a gap. After that, a jump from 10 to 14
                        // reports 3 lost packets.
                        if (quotePacket.SequenceNumber != long.MaxValue)
                        {
                            this.diagnostics.LostPackets(sequenceNumber - (quotePacket.SequenceNumber + 1L));
                        }
                        quotePacket.SequenceNumber = sequenceNumber;
                    }
                }
                catch
                {
                    this.diagnostics.BadPacketReceived();
                    return null;
                }
                try
                {
                    // The insert happens outside the parse try block, so a packet that fails
                    // part-way is never added as a new entry.
                    if (addNewKey)
                    {
                        if (Futures)
                        {
                            this.quoteTable.Add(umcKey, quotePacket);
                        }
                        else
                        {
                            this.quoteTable.Add(umcKey, quotePacket);
                        }
                    }
                    // The Futures flag lets the diagnostics count futures and cash quotes
                    // separately.
                    this.diagnostics.QuotePacketRecvd(Futures);
                    return umcData;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// mapKey must contain "!", because its second part becomes the short name; without "!" the
        /// [1] index throws.
        /// </summary>
        public void AddUMCForAuction(string Exch, string scripCode, string UMCKey, string symbol, string scripCode1, string mapKey)
        {
            UmcData data;
            if (Exch.Equals("NSEAU"))
            {
                int sourceNo = 0x1d;
                // The source number is 29 for NSEAU and 31 otherwise, which matches the NSEAU and
                // BSEAU entries in getExchange.
                string[] mapKeyParts = mapKey.Split(new char[] { '!' });
                // Auction records are built with 28 (0x1c) fields. The first part of mapKey is
                // stored as the source name, and scripCode fills both the code and symbol slots.
                data = new UmcData(sourceNo, mapKeyParts[0], scripCode, UMCKey, mapKey.Split(new char[] { '!' })[1], scripCode, 0x1c, mapKey, "", "");
            }
            else
            {
                int sourceNo = 0x1f;
                string[] mapKeyParts = mapKey.Split(new char[] { '!' });
                data = new UmcData(sourceNo, mapKeyParts[0], scripCode, UMCKey, mapKey.Split(new char[] { '!' })[1], scripCode, 0x1c, mapKey, "", "");
            }
            this.UMCReference.Add(mapKey, data);
        }

        /// <summary>
        /// Same as AddUMCForAuction but with a field count of 21. Every exchange other than
        /// "OFSNSE" gets source 31.
        /// </summary>
        public void AddUMCForOFS(string Exch, string scripCode, string UMCKey, string symbol, string scripCode1, string mapKey)
        {
            UmcData data;
            if (Exch.Equals("OFSNSE"))
            {
                int sourceNo = 0x1d;
                string[] mapKeyParts = mapKey.Split(new char[] { '!' });
                data = new UmcData(sourceNo, mapKeyParts[0], scripCode, UMCKey, mapKey.Split(new char[] { '!' })[1], scripCode, 0x15, mapKey, "", "");
            }
            else
            {
                int sourceNo = 0x1f;
                string[] mapKeyParts = mapKey.Split(new char[] { '!' });
                data = new UmcData(sourceNo, mapKeyParts[0], scripCode, UMCKey, mapKey.Split(new char[] { '!' })[1], scripCode, 0x15, mapKey, "", "");
            }
            this.UMCReference.Add(mapKey, data);
        }

        /// <summary>
        /// The source number is taken from the text before the first '.', and the symbol from the
        /// text between '!' and the first '^'. The quote is added to quoteTable only when the
        /// instrument is already known and has no entry yet.
        /// </summary>
        public UmcData interpretPacketHistoryAscii(string tmp)
        {
            // For example, "4.1!INFY^..." takes "4" as the source, which maps to "NSE", and "INFY"
            // as the symbol, giving the key "NSE!INFY". An unregistered symbol returns null and
            // changes nothing.
            string sourceName = (string)this.revSourceReference.Get(tmp.Split(new char[] { '.' })[0]);
            string key = sourceName + "!" + tmp.Split(new char[] { '^' })[0].ToString().Split(new char[] { '!' })[1];
            UmcData data = (UmcData)this.UMCReference.Get(key);
            if (data != null)
            {
                QuotePacket quotePacket = null;
                quotePacket = data.QuotePacket;
                if (quotePacket != null)
                {
                    // The whole packet text goes to QuotePacket, which parses its own fields from
                    // it.
                    quotePacket.setHistoryFieldValue(tmp);
                    if (((QuotePacket)this.quoteTable.Get(key)) == null)
                    {
                        this.quoteTable.Add(key, quotePacket);
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Field 1, split on '$', is the packet kind, and it selects the exchange prefix. Kind 45
        /// instead uses the source number at the start of field 2. An unknown kind, or a symbol
        /// that is not registered, leaves data null and nothing is updated.
        /// </summary>
        public UmcData interpretDepthPacketHistoryAscii(string tmp)
        {
            // For example, "x$15$4.10!INFY$..." has kind 15, which selects the "NSE!" prefix, and
            // the lookup key becomes "NSE!INFY".
            UmcData data = null;
            string[] fields = tmp.Split(new char[] { '$' });
            // There is no try block in this method, so a non-numeric kind, or a field 2 without
            // '!', throws to the caller.
            switch (int.Parse(fields[1]))
            {
                case 2:
                case 10:
                    data = (UmcData)this.UMCReference.Get("BSE!" + fields[2].Split(new char[] { '!' })[1]);
                    break;

                case 8:
                    {
                        string key = "BSEAU!" + fields[2].Split(new char[] { '!' })[1];
                        data = (UmcData)this.UMCReference.Get(key);
                        break;
                    }
                case 15:
                case 0x16:
                    {
                        string key = "NSE!" + fields[2].Split(new char[] { '!' })[1];
                        data = (UmcData)this.UMCReference.Get(key);
                        break;
                    }
                case 0x1a:
                    {
                        string key = "CDNSE!" + fields[2].Split(new char[] { '!' })[1];
                        data = (UmcData)this.UMCReference.Get(key);
                        break;
                    }
                case 20:
                    {
                        string key = "NSEAU!" + fields[2].Split(new char[] { '!' })[1];
                        data = (UmcData)this.UMCReference.Get(key);
                        break;
                    }
                case 0x1e:
                    {
                        string key = "MCX!" + fields[2].Split(new char[] { '!' })[1];
                        data = (UmcData)this.UMCReference.Get(key);
                        break;
                    }
                case 0x23:
                    {
                        string key = "NCDEX!" + fields[2].Split(new char[] { '!' })[1];
                        data = (UmcData)this.UMCReference.Get(key);
                        break;
                    }
                case 40:
                    {
                        string key = "MCXSX!" + fields[2].Split(new char[] { '!' })[1];
                        data = (UmcData)this.UMCReference.Get(key);
                        break;
                    }
                // The source numbers are checked in the order 4, 13, 1, 7, 8, 14, 17, 5, 2, each
                // mapping to its own prefix. Any other number falls through with data left null.
                case 0x2d:
                    {
                        string str8 = fields[2].Split(new char[] { '!' })[0];
                        if (str8.Split(new char[] { '.' })[0].Equals("4"))
                        {
                            data = (UmcData)this.UMCReference.Get("NSE!" + fields[2].Split(new char[] { '!' })[1]);
                            break;
                        }
                        string str9 = fields[2].Split(new char[] { '!' })[0];
                        if (str9.Split(new char[] { '.' })[0].Equals("13"))
                        {
                            data = (UmcData)this.UMCReference.Get("CDNSE!" + fields[2].Split(new char[] { '!' })[1]);
                            break;
                        }
                        string str10 = fields[2].Split(new char[] { '!' })[0];
                        if (str10.Split(new char[] { '.' })[0].Equals("1"))
                        {
                            data = (UmcData)this.UMCReference.Get("BSE!" + fields[2].Split(new char[] { '!' })[1]);
                            break;
                        }
                        string str11 = fields[2].Split(new char[] { '!' })[0];
                        if (str11.Split(new char[] { '.' })[0].Equals("7"))
                        {
                            data = (UmcData)this.UMCReference.Get("MCX!" + fields[2].Split(new char[] { '!' })[1]);
                            break;
                        }
                        string str12 = fields[2].Split(new char[] { '!' })[0];
                        if (str12.Split(new char[] { '.' })[0].Equals("8"))
                        {
                            data = (UmcData)this.UMCReference.Get("NCDEX!" + fields[2].Split(new char[] { '!' })[1]);
                            break;
                        }
                        string str13 = fields[2].Split(new char[] { '!' })[0];
                        if (str13.Split(new char[] { '.' })[0].Equals("14"))
                        {
                            data = (UmcData)this.UMCReference.Get("MCXSX!" + fields[2].Split(new char[] { '!' })[1]);
                            break;
                        }
                        string str14 = fields[2].Split(new char[] { '!' })[0];
                        if (str14.Split(new char[] { '.' })[0].Equals("17"))
                        {
                            data = (UmcData)this.UMCReference.Get("CDBSE!" + fields[2].Split(new char[] { '!' })[1]);
                            break;
                        }
                        string str15 = fields[2].Split(new char[] { '!' })[0];
                        if (str15.Split(new char[] { '.' })[0].Equals("5"))
                        {
                            data = (UmcData)this.UMCReference.Get("COMNSE!" + fields[2].Split(new char[] { '!' })[1]);
                            break;
                        }
                        string str16 = fields[2].Split(new char[] { '!' })[0];
                        if (str16.Split(new char[] { '.' })[0].Equals("2"))
                        {
                            data = (UmcData)this.UMCReference.Get("COMBSE!" + fields[2].Split(new char[] { '!' })[1]);
                        }
                        break;
                    }
                case 0x2f:
                    {
                        string key = "CDBSE!" + fields[2].Split(new char[] { '!' })[1];
                        data = (UmcData)this.UMCReference.Get(key);
                        break;
                    }
                case 0x35:
                    {
                        string key = "OFSNSE!" + fields[2].Split(new char[] { '!' })[1];
                        data = (UmcData)this.UMCReference.Get(key);
                        break;
                    }
                case 0x37:
                    {
                        string key = "COMNSE!" + fields[2].Split(new char[] { '!' })[1];
                        data = (UmcData)this.UMCReference.Get(key);
                        break;
                    }
                case 0x3b:
                    {
                        string key = "COMNSE!" + fields[2].Split(new char[] { '!' })[1];
                        data = (UmcData)this.UMCReference.Get(key);
                        break;
                    }
            }
            if (data != null)
            {
                QuotePacket quotePacket = null;
                quotePacket = data.QuotePacket;
                if (quotePacket != null)
                {
                    // Depth history changes the quote's fields but never adds the quote to
                    // quoteTable, unlike the other two history methods.
                    quotePacket.SetDepthHistoryFieldValues(tmp);
                }
            }
            return data;
        }

        /// <summary>
        /// Like interpretPacketHistoryAscii, except that the symbol runs up to the first '|'
        /// instead of the first '^'.
        /// </summary>
        public UmcData interpretTouchLinePacketHistoryAscii(string tmp)
        {
            // For example, "4.3!INFY|..." gives the source "4", which maps to "NSE", and the
            // symbol "INFY", so the key becomes "NSE!INFY".
            string sourceName = (string)this.revSourceReference.Get(tmp.Split(new char[] { '.' })[0]);
            string key = sourceName + "!" + tmp.Split(new char[] { '|' })[0].ToString().Split(new char[] { '!' })[1];
            UmcData data = (UmcData)this.UMCReference.Get(key);
            if (data != null)
            {
                QuotePacket quotePacket = null;
                quotePacket = data.QuotePacket;
                if (quotePacket != null)
                {
                    quotePacket.setTouchLineHistoryFieldValue(tmp);
                    if (((QuotePacket)this.quoteTable.Get(key)) == null)
                    {
                        this.quoteTable.Add(key, quotePacket);
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// '$' is turned into '^' first so that either separator splits the packet the same way.
        /// Field 1 selects the exchange prefix, and field 2 is "SOURCE.TYPE!SYMBOL".
        /// </summary>
        public UmcData interpretFeedPacketAscii(string FeedData)
        {
            // This shares the lock with BinaryQuoteArrived, so a feed ASCII packet and a binary
            // quote are never decoded at the same time on one instance.
            lock (this.objLockBinaryQuote)
            {
                string umcKey;
                UmcData data;
                QuotePacket packet;
                try
                {
                    umcKey = null;
                    packet = null;
                    FeedData = FeedData.Replace('$', '^');
                    // For example, "x^14^4.1!INFY^..." splits into field 1 "14", which selects the
                    // "NSE!" prefix, and field 2 "4.1!INFY", which gives the key "NSE!INFY".
                    string[] fields = FeedData.Split(new char[] { '^' });
                    switch (int.Parse(fields[1]))
                    {
                        case 1:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 9:
                        case 11:
                        case 12:
                        case 13:
                            umcKey = "BSE!" + fields[2].Split(new char[] { '!' })[1];
                            break;

                        case 7:
                            umcKey = "BSEAU!" + fields[2].Split(new char[] { '!' })[1];
                            break;

                        case 14:
                        case 16:
                        case 17:
                        case 18:
                        case 21:
                        case 23:
                        case 24:
                            umcKey = "NSE!" + fields[2].Split(new char[] { '!' })[1];
                            break;

                        case 19:
                        case 20:
                            umcKey = "NSEAU!" + fields[2].Split(new char[] { '!' })[1];
                            break;

                        case 25:
                        case 27:
                        case 28:
                        case 51:
                            umcKey = "CDNSE!" + fields[2].Split(new char[] { '!' })[1];
                            break;

                        case 29:
                        case 31:
                        case 32:
                        case 33:
                            umcKey = "MCX!" + fields[2].Split(new char[] { '!' })[1];
                            break;

                        case 34:
                        case 36:
                        case 37:
                        case 38:
                            umcKey = "NCDEX!" + fields[2].Split(new char[] { '!' })[1];
                            break;

                        case 39:
                        case 41:
                        case 42:
                        case 43:
                            umcKey = "MCXSX!" + fields[2].Split(new char[] { '!' })[1];
                            break;

                        case 46:
                        case 48:
                        case 49:
                        case 50:
                            umcKey = "CDBSE!" + fields[2].Split(new char[] { '!' })[1];
                            break;

                        case 52:
                            umcKey = "OFSNSE!" + fields[2].Split(new char[] { '!' })[1];
                            break;

                        case 54:
                            umcKey = "COMNSE!" + fields[2].Split(new char[] { '!' })[1];
                            break;

                        // These kinds carry no fixed exchange, so the prefix comes from the source
                        // number in field 2.
                        case 44:
                        case 73:
                            {
                                // Field 2 such as "13.1!USDINR" gives the source text "13", which
                                // selects "CDNSE!".
                                string sourceNo = fields[2].Split(new char[] { '!' })[0].Split(new char[] { '.' })[0];
                                string prefix = null;
                                if (sourceNo.Equals("4"))
                                {
                                    prefix = "NSE!";
                                }
                                else if (sourceNo.Equals("13"))
                                {
                                    prefix = "CDNSE!";
                                }
                                else if (sourceNo.Equals("1"))
                                {
                                    prefix = "BSE!";
                                }
                                else if (sourceNo.Equals("7"))
                                {
                                    prefix = "MCX!";
                                }
                                else if (sourceNo.Equals("8"))
                                {
                                    prefix = "NCDEX!";
                                }
                                else if (sourceNo.Equals("14"))
                                {
                                    prefix = "MCXSX!";
                                }
                                else if (sourceNo.Equals("17"))
                                {
                                    prefix = "CDBSE!";
                                }
                                else if (sourceNo.Equals("5"))
                                {
                                    prefix = "COMNSE!";
                                }
                                else if (sourceNo.Equals("2"))
                                {
                                    prefix = "COMBSE!";
                                }
                                // An unlisted source leaves umcKey null, and the check below then
                                // returns null without counting the packet.
                                if (prefix != null)
                                {
                                    umcKey = prefix + fields[2].Split(new char[] { '!' })[1];
                                }
                                break;
                            }
                    }
                    // The packet is counted before the lookup, so a packet whose instrument is
                    // then created on the fly still counts as received.
                    if (!string.IsNullOrEmpty(umcKey))
                    {
                        this.diagnostics.QuotePacketRecvd(true);
                    }
                    else
                    {
                        return null;
                    }
                    if ((data = (UmcData)this.UMCReference.Get(umcKey)) != null)
                    {
                        packet = data.QuotePacket;
                    }
                    else
                    {
                        // A new instrument is built from the source number and symbol in field 2,
                        // with UMCKey and shortName taken from the instance fields.
                        int sourceNo = int.Parse(fields[2].Split(new char[] { '!' })[0].Split(new char[] { '.' })[0]);
                        string key = umcKey;
                        string symbol = key.Split(new char[] { '!' })[1];
                        data = new UmcData(sourceNo, key.Split(new char[] { '!' })[0], symbol, this.UMCKey, this.shortName, symbol, this.numberOfFields, key, "", "");
                        this.UMCReference.Add(umcKey, data);
                        packet = data.QuotePacket;
                    }
                    if (packet != null)
                    {
                        // The text after the '$' to '^' conversion is passed on, so QuotePacket
                        // parses a single separator.
                        packet.setAllFieldValue(FeedData);
                        if (this.quoteTable.Get(umcKey) == null)
                        {
                            this.quoteTable.Add(umcKey, packet);
                        }
                    }
                    return data;
                }
                catch
                {
                    this.diagnostics.BadPacketReceived();
                    return null;
                }
            }
        }

        /// <summary>
        /// Reads the "key=value" pairs separated by '^', dropping the last segment, and uses the
        /// "Tickers" value "SOURCE.TYPE!..." to look up the layout. Every path returns null, so the
        /// only output is the LastXxx properties.
        /// </summary>
        public UmcData interpretPacket(string packet, bool Futures, bool historyPacket)
        {
            // This overload has its own lock, separate from the Tokenizer overload, although both
            // write the same LastXxx fields.
            lock (this.objLockStringPacket)
            {
                try
                {
                    string packetKey;
                    int[] lastPacketArray;
                    Dictionary<string, string> pairs = new Dictionary<string, string>();
                    char[] chArray = new[] { '^' };
                    string[] segments = packet.Split(chArray);
                    for (int i = 0; i < (segments.Length - 1); i++)
                    {
                        // A segment without '=' throws, and a repeated key throws, and either one
                        // makes the method return null.
                        pairs.Add(segments[i].Split(new[] { '=' })[0], segments[i].Split(new[] { '=' })[1]);
                    }
                    // The LastXxx fields are cleared only after the pairs have been parsed, so a
                    // malformed pair returns before clearing and leaves the previous packet's
                    // values in place.
                    this.lastSourceNo = null;
                    this.lastPacketType = null;
                    this.lastPacketArray = null;
                    string key;
                    // A packet without a "Tickers" pair leaves key null. The Split on the next
                    // line then throws, and the catch returns null.
                    pairs.TryGetValue("Tickers", out key);
                    string[] tickerParts = key.Split(new[] { '.' });
                    key = tickerParts[0];
                    this.lastSourceNo = key;
                    // For example, "Tickers=4.1!INFY" gives the source "4" and the type "1", so
                    // the layout key is "4.1".
                    this.lastPacketType = tickerParts[1].Split(new[] { '!' })[0];
                    packetKey = key + "." + this.lastPacketType;
                    if ((lastPacketArray = (int[])this.packetReference.Get(packetKey)) == null)
                    {
                        this.diagnostics.BadPacketReceived();
                        return null;
                    }
                    this.lastPacketArray = lastPacketArray;
                }
                catch
                {
                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// The header is read in this order: source byte, type byte, big-endian yyyyMMddHHmmss
        /// date, length-prefixed scrip code, then the decimal byte for source 32. The depth
        /// interpreter reads the rest from the same stream position, so this header read must stay
        /// in step with it.
        /// </summary>
        public UmcData mdepthArrived(MemoryStream binaryMDepth, int service)
        {
            string exchange = null;
            // The depth interpreter receives the same stream, so it continues reading right after
            // the header read here.
            this.packetBuffer = new BinaryReader(binaryMDepth);
            try
            {
                this.source = this.packetBuffer.ReadByte();
                this.packetType = this.packetBuffer.ReadByte();
                // The date is sent big-endian, so it is byte-swapped before getDate splits its
                // digits.
                this.date = getDate(this.Twiddle(this.packetBuffer.ReadInt64()));
                this.scripCode = this.readChars();
                // Cash depth packets pass an empty SID to the depth interpreter, and F&O depth
                // replaces it below.
                this.SID = string.Empty;
                // Source 32 sends its own decimal count; sources 13, 14 and 17 use 4 decimals, and
                // all others use 2.
                if (this.source == 0x20)
                {
                    this.decimalLocator = this.packetBuffer.ReadByte();
                }
                else if (((this.source == 13) || (this.source == 14)) || (this.source == 0x11))
                {
                    this.decimalLocator = 4;
                }
                else
                {
                    this.decimalLocator = 2;
                }
                // Only service 12, the F&O depth service, carries a SID block after the header.
                if (service == FANDOMDEPTH)
                {
                    this.SID = this.readSID().ToUpper();
                }
                exchange = this.getExchange(this.source, service, this.packetType);
                // A null exchange name, or one missing from structureMap, makes the indexer throw,
                // and the catch counts a bad packet.
                object[][] structure = this.structureMap[exchange];
                return this.mDepth.interpretBinaryPacket(binaryMDepth, structure, service, this.source, this.packetType, this.date, this.SID, this.scripCode, this);
            }
            catch
            {
                this.diagnostics.BadPacketReceived();
                return null;
            }
        }

        /// <summary>
        /// Same header as mdepthArrived. Service 11 adds a SID block, then the instrument byte and
        /// the expiry date, which are kept in calcStruct for updateQuoteTable.
        /// </summary>
        public UmcData BinaryQuoteArrived(MemoryStream binary, int service)
        {
            lock (this.objLockBinaryQuote)
            {
                string exchange;
                string registeredKey;
                // A new reader is created over the caller's stream for every packet, and the
                // helpers read through it in header-then-fields order.
                this.packetBuffer = new BinaryReader(binary);
                try
                {
                    this.source = this.packetBuffer.ReadByte();
                    this.packetType = this.packetBuffer.ReadByte();
                    this.date = getDate(this.Twiddle(this.packetBuffer.ReadInt64()));
                    this.scripCode = this.readChars();
                    exchange = null;
                    if (this.source == 0x20)
                    {
                        this.decimalLocator = this.packetBuffer.ReadByte();
                    }
                    else if (((this.source == 13) || (this.source == 14)) || (this.source == 0x11))
                    {
                        this.decimalLocator = 4;
                    }
                    else
                    {
                        this.decimalLocator = 2;
                    }
                    this.isFutureScrip = false;
                    // SID stays null for cash services. updateQuoteTable then builds keys without
                    // a "~SID" suffix, and the registration check below adds none.
                    this.SID = null;
                    if (service == FANDOQUOTE)
                    {
                        this.SID = this.readSID().ToUpper();
                        this.isFutureScrip = true;
                        // The instrument code is read as a signed byte; a negative or out-of-range
                        // value makes the array index throw, and the packet is dropped.
                        this.calcStruct[0][FLDVALUE] = this.instrument[int.Parse(this.getValue(BYTE))];
                        // The expiry is a big-endian int in yyyyMMdd form that follows the
                        // instrument byte, and getExpiryDate turns it into text such as
                        // "2024-Mar-15".
                        this.calcStruct[2][FLDVALUE] = this.getExpiryDate(int.Parse(this.getValue(INT)));
                    }
                    exchange = this.getExchange(this.source, service, this.packetType);
                    // Over UDP and multicast every packet arrives whether or not it was requested,
                    // so only keys in registeredKeys, such as "4.1!SYMBOL~SID", are processed.
                    if (ConfigurationService.DfcServiceProtocol.ToUpper().Equals("UDP") || ConfigurationService.DfcServiceProtocol.ToUpper().Equals("MULTICAST"))
                    {
                        registeredKey = this.source + "." + QUOTEQUALIFIER + "!" + this.scripCode.Trim().ToUpper();
                        if (this.SID != null)
                        {
                            registeredKey = registeredKey + FuturesDelimiter + this.SID;
                        }
                        if (!this.registeredKeys.Contains(registeredKey))
                        {
                            return null;
                        }
                    }
                    // interpretQuotePacket writes this packet's values into column 3 of the
                    // exchange structure, and updateQuoteTable then copies them into the quote.
                    if (this.interpretQuotePacket(exchange))
                    {
                        return this.updateQuoteTable(exchange);
                    }
                    return null;
                }
                catch
                {
                    this.diagnostics.BadPacketReceived();
                    // Cleared so that the next packet does not start as a future if this one
                    // failed part-way.
                    this.isFutureScrip = false;
                    return null;
                }
            }
        }

        /// <summary>
        /// Reverses byte order to convert the big-endian wire values. For example, 0x01020304
        /// becomes 0x04030201.
        /// </summary>
        public int Twiddle(int lValue)
        {
            this.iReturnI32Value = 0;
            try
            {
                // Each byte is masked before it is shifted, so the sign-extending >> on negative
                // input leaves no stray bits. For example, 0xFF000000 becomes 0x000000FF.
                this.iReturnI32Value = ((((lValue & 0xff) << 0x18) | (((lValue >> 8) & 0xff) << 0x10)) | (((lValue >> 0x10) & 0xff) << 8)) | ((lValue >> 0x18) & 0xff);
            }
            catch
            {
            }
            return this.iReturnI32Value;
        }

        public long Twiddle(long iValue)
        {
            this.iReturnI64Value = 0L;
            try
            {
                // The same byte reversal over eight bytes. For example, 0x0102030405060708 becomes
                // 0x0807060504030201.
                this.iReturnI64Value = ((((((((iValue & 0xffL) << 0x38) | (((iValue >> 8) & 0xffL) << 0x30)) | (((iValue >> 0x10) & 0xffL) << 40)) | (((iValue >> 0x18) & 0xffL) << 0x20)) | (((iValue >> 0x20) & 0xffL) << 0x18)) | (((iValue >> 40) & 0xffL) << 0x10)) | (((iValue >> 0x30) & 0xffL) << 8)) | ((iValue >> 0x38) & 0xffL);
            }
            catch
            {
            }
            return this.iReturnI64Value;
        }

        public short Twiddle(short sValue)
        {
            this.iReturnValue = 0;
            try
            {
                // Swaps the two bytes, so 0x1234 becomes 0x3412. getValue uses it for SHORT fields
                // read with the little-endian ReadInt16.
                this.iReturnValue = (short)(((sValue & 0xff) << 8) | ((sValue >> 8) & 0xff));
            }
            catch
            {
            }
            return this.iReturnValue;
        }

        /// <summary>
        /// Uses the per-packet fields from BinaryQuoteArrived. The table key gets "~SID" only for
        /// futures packets, even though the UMC key gets it whenever SID is set.
        /// </summary>
        public UmcData updateQuoteTable(string exchange)
        {
            UmcData data = null;
            QuotePacket packet = null;
            bool isNewKey = false;
            // The int source is turned into text to match the string keys of revSourceReference,
            // so source 4 finds "NSE".
            string sourceName = (string)this.revSourceReference.Get(this.source + "");
            // The scrip code is trimmed and upper-cased, so "infy " and "INFY" go to the same
            // quote.
            string key = sourceName + "!" + this.scripCode.Trim().ToUpper();
            this.mapKey = key;
            if (this.SID != null)
            {
                this.mapKey = this.mapKey + FuturesDelimiter + this.SID;
            }
            try
            {
                // An instrument not yet in UMCReference is created from the header fields and
                // added, so an unregistered binary quote still produces a record.
                if ((data = (UmcData)this.UMCReference.Get(this.mapKey)) == null)
                {
                    data = new UmcData(this.source, sourceName, this.scripCode, this.UMCKey, this.shortName, this.scripCode, this.numberOfFields, this.mapKey, "", "");
                    this.UMCReference.Add(this.mapKey, data);
                }
                if (this.isFutureScrip && (this.SID != null))
                {
                    key = key + "~" + this.SID;
                    data.Fando = true;
                    data.SID = this.SID;
                }
                else
                {
                    data.Fando = false;
                    data.SID = null;
                }
                if ((packet = (QuotePacket)this.quoteTable.Get(key)) == null)
                {
                    isNewKey = true;
                    packet = data.QuotePacket;
                    // The raw scrip code from the header is stored as ScripCode, without the trim
                    // and upper-casing used for the key.
                    packet.setFieldValue("ScripCode", this.scripCode);
                }
                packet.setTimeStamp("Date", this.date);
                // For touchline packets the header date is also written to field 43 (0x2b).
                if (exchange.Equals("BSETOUCHLINE") || exchange.Equals("FOBSETOUCHLINE"))
                {
                    packet.setFieldValue(0x2b, this.date);
                }
                // Points the UmcData at the instance that quoteTable holds, so both keep referring
                // to one packet.
                data.QuotePacket = packet;
                object[][] structMap = null;
                structMap = this.structureMap[exchange];
                foreach (object[] row in structMap)
                {
                    // A row with an empty value is skipped, so a field that was missing or held
                    // the -128 marker keeps its earlier value. Column 3 holds this packet's values
                    // because interpretQuotePacket has just written it.
                    if (!string.IsNullOrEmpty(row[FLDVALUE].ToString()))
                    {
                        packet.setFieldValue((int)row[FLDREFNO], row[FLDVALUE].ToString());
                    }
                }
                // An empty last trade time, or the 1980 placeholder, is replaced by the previous
                // real value, so the display does not fall back to the placeholder.
                if (((packet.getFieldValue("LastTradeTime") == "") || (packet.getFieldValue("LastTradeTime") == null)) || packet.getFieldValue("LastTradeTime").Contains("01/01/1980 00:00:00"))
                {
                    string previousValue = packet.getPreviousValue(0x2b);
                    if ((!string.IsNullOrEmpty(previousValue) && !previousValue.Contains("01/01/1980 00:00:00")) && !previousValue.ToUpper().Contains("12:00:00 AM 01/JAN/80"))
                    {
                        packet.setFieldValue(0x2b, previousValue);
                    }
                }
                // The calculated fields are worked out before the futures descriptors are written,
                // so they see this packet's market values, not its instrument fields.
                packet.setCalculatedFieldValues();
                // The three descriptors are written only for futures and options packets, so for
                // cash packets this loop changes nothing.
                foreach (object[] calcRow in this.calcStruct)
                {
                    if (this.isFutureScrip)
                    {
                        if (((string)calcRow[FLDNAME]).ToUpper().Equals("INSTRUMENT"))
                        {
                            packet.setFieldValue((int)calcRow[FLDREFNO], (string)calcRow[FLDVALUE]);
                        }
                        if (((string)calcRow[FLDNAME]).ToUpper().Equals("OPTIONTYPE"))
                        {
                            packet.setFieldValue((int)calcRow[FLDREFNO], (string)calcRow[FLDVALUE]);
                        }
                        if (((string)calcRow[FLDNAME]).ToUpper().Equals("EXPIRYDATE"))
                        {
                            packet.setFieldValue((int)calcRow[FLDREFNO], (string)calcRow[FLDVALUE]);
                        }
                    }
                }
                if (isNewKey)
                {
                    if (this.isFutureScrip)
                    {
                        // This key has to match the key built above, or a second packet would not
                        // find the entry and would try to add it again.
                        this.quoteTable.Add(sourceName + "!" + this.scripCode.Trim().ToUpper() + "~" + this.SID, packet);
                    }
                    else
                    {
                        this.quoteTable.Add(sourceName + "!" + this.scripCode.Trim().ToUpper(), packet);
                    }
                }
                // Counted only when everything above succeeded, because any failure jumps straight
                // to the empty catch.
                this.diagnostics.QuotePacketRecvd(this.isFutureScrip);
                this.isFutureScrip = false;
            }
            catch
            {
            }
            // After a failure the catch swallows the error, so this returns the UmcData found or
            // created before the failure, or null if the first lookup failed.
            return data;
        }

        /// <summary>
        /// Fills column 2 of every structure row with the field index. Depth structures, whose
        /// names end in "MD", use the depth interpreter's indices and all others use
        /// fieldReference. A name that cannot be found, or that maps to 0, gets -1.
        /// </summary>
        public void updateQuoteFieldReferences(Dictionary<string, object[][]> fullStructure, InterpretMDepth mIDepth)
        {
            // This has to run before any binary packet arrives, since it stores the structure map
            // and the depth interpreter that the binary paths use.
            this.mDepth = mIDepth;
            this.structureMap = fullStructure;
            int fieldIndex = -1;
            if ((fieldReference != null) && (this.structureMap != null))
            {
                foreach (string structKey in this.structureMap.Keys)
                {
                    if (this.structureMap.ContainsKey(structKey))
                    {
                        object[][] structure = this.structureMap[structKey];
                        if (structure != null)
                        {
                            int index;
                            // For example, "NSEMD" takes its indices from InterpretMDepth, while
                            // "NSE" takes them from fieldReference.
                            if (structKey.EndsWith("MD"))
                            {
                                for (index = 0; index < structure.Length; index++)
                                {
                                    object foundIndex = this.mDepth.getFieldIndex(structure[index][FLDNAME].ToString().ToUpper());
                                    if (foundIndex != null)
                                    {
                                        fieldIndex = (int)foundIndex;
                                    }
                                    else
                                    {
                                        fieldIndex = 0;
                                    }
                                    // A lookup that found nothing was set to 0 above, so it lands
                                    // here as -1 together with any real index of 0.
                                    structure[index][FLDREFNO] = (fieldIndex != 0) ? fieldIndex : -1;
                                }
                            }
                            else
                            {
                                for (index = 0; index < structure.Length; index++)
                                {
                                    object foundIndex = fieldReference.Get(((string)structure[index][FLDNAME]).ToUpper());
                                    if (foundIndex != null)
                                    {
                                        fieldIndex = (int)foundIndex;
                                    }
                                    else
                                    {
                                        fieldIndex = 0;
                                    }
                                    structure[index][FLDREFNO] = (fieldIndex != 0) ? fieldIndex : -1;
                                }
                            }
                        }
                    }
                }
            }
            foreach (object[] calc in this.calcStruct)
            {
                // The calcStruct names must be present in fieldReference; if one is missing, the
                // cast from null throws out of this method.
                fieldIndex = (int)fieldReference.Get(((string)calc[FLDNAME]).ToUpper());
                calc[FLDREFNO] = (fieldIndex != 0) ? fieldIndex : -1;
            }
        }

        /// <summary>
        /// Maps source number, service and packet type to the key used in structureMap. Service 10
        /// or 12 usually means market depth, 11 futures and options, and 50 indices. An unknown
        /// combination gives null, and the structureMap lookup then throws.
        /// </summary>
        public string getExchange(int source, int service, int type)
        {
            // For example, source 4 with service 11 and type 5 gives "FONSE", and source 1 with
            // service 10 gives "BSEMD" whatever the type.
            switch (source)
            {
                case 1:
                    switch (service)
                    {
                        case 1:
                            switch (type)
                            {
                                case 1:
                                    return "BSE";

                                case 3:
                                    return "BSETOUCHLINE";

                                case 4:
                                    return "BSEOPENINTEREST";

                                case 17:
                                    return "BSESTATIC";
                            }
                            break;

                        case 10:
                            return "BSEMD";

                        case 11:
                            switch (type)
                            {
                                case 3:
                                    return "FOBSETOUCHLINE";

                                case 4:
                                    return "FOBSEOPENINTEREST";

                                case 5:
                                    return "FOBSE";

                                case 17:
                                    return "FOBSESTATIC";
                            }
                            break;

                        case 12:
                            return "FOBSEMD";

                        case 50:
                            switch (type)
                            {
                                case 1:
                                    return "BSEINDICES";
                            }
                            break;
                    }
                    break;

                case 4:
                    switch (service)
                    {
                        case 1:
                            switch (type)
                            {
                                case 1:
                                    return "NSE";

                                case 2:
                                    return "TRADETICKS";

                                case 7:
                                    return "SPREAD";

                                case 17:
                                    return "NSESTATIC";
                            }
                            break;

                        case 10:
                            // Source 4 depth on service 10 is an F&O depth structure when the
                            // packet type is 7, and a cash depth structure otherwise.
                            if (type.Equals(7))
                            {
                                return "FONSEMD";
                            }
                            return "NSEMD";

                        case 11:
                            switch (type)
                            {
                                case 5:
                                    return "FONSE";

                                case 2:
                                    return "FONSETRADETICKS";

                                case 17:
                                    return "FONSESTATIC";
                            }
                            break;

                        case 12:
                            return "FONSEMD";

                        case 50:
                            switch (type)
                            {
                                case 1:
                                    return "NSEINDICES";
                            }
                            break;
                    }
                    break;

                case 7:
                    switch (service)
                    {
                        case 11:
                            switch (type)
                            {
                                case 1:
                                    return "MCX";

                                case 17:
                                    return "MCXSTATIC";
                            }
                            break;

                        case 12:
                            return "MCXMD";

                        case 50:
                            switch (type)
                            {
                                case 1:
                                    return "MCXINDICES";
                            }
                            break;
                    }
                    break;

                case 8:
                    switch (service)
                    {
                        // Source 8 treats services 1 and 11 alike, so the same packet types give
                        // the same names on either service.
                        case 1:
                        case 11:
                            switch (type)
                            {
                                case 1:
                                    return "NCDEX";

                                case 2:
                                    return "TRADETICKS";

                                case 7:
                                    return "SPREAD";

                                case 17:
                                    return "NCDEXSTATIC";
                            }
                            break;

                        case 10:
                        case 12:
                            return "NCDEXMD";

                        case 50:
                            switch (type)
                            {
                                case 1:
                                    return "NCDEXINDICES";
                            }
                            break;
                    }
                    break;

                case 9:
                    switch (service)
                    {
                        case 11:
                            return "FOBSE";

                        case 12:
                            return "FOBSEMD";

                        case 50:
                            switch (type)
                            {
                                case 1:
                                    return "INDICES";
                            }
                            break;
                    }
                    break;

                case 10:
                    switch (service)
                    {
                        case 11:
                            switch (type)
                            {
                                case 1:
                                    return "ACE";

                                case 17:
                                    return "ACESTATIC";
                            }
                            break;

                        case 50:
                            switch (type)
                            {
                                case 1:
                                    return "ACEINDICES";
                            }
                            break;

                        case 12:
                            return "ACEMD";
                    }
                    break;

                case 11:
                    switch (service)
                    {
                        case 1:
                            switch (type)
                            {
                                case 1:
                                    return "SLBMN";
                            }
                            break;

                        case 10:
                            return "SLBMNMD";
                    }
                    break;

                case 13:
                    switch (service)
                    {
                        case 1:
                            switch (type)
                            {
                                case 1:
                                    return "CDNSE";

                                case 2:
                                    return "FONSETRADETICKS";

                                case 7:
                                    return "SPREAD";
                            }
                            break;

                        case 11:
                            switch (type)
                            {
                                case 2:
                                    return "FONSETRADETICKS";

                                case 5:
                                    return "CDNSE";
                            }
                            break;

                        case 10:
                        case 12:
                            return "CDNSEMD";
                    }
                    break;

                case 14:
                    switch (service)
                    {
                        case 11:
                            switch (type)
                            {
                                case 1:
                                    return "MCXSX";

                                case 17:
                                    return "MCXSXSTATIC";
                            }
                            break;

                        case 10:
                        case 12:
                            return "MCXSXMD";

                        case 50:
                            switch (type)
                            {
                                case 1:
                                    return "MCXSXINDICES";
                            }
                            break;
                    }
                    break;

                case 17:
                    switch (service)
                    {
                        case 1:
                            switch (type)
                            {
                                case 1:
                                    return "CDBSE";

                                case 2:
                                    return "CDBSETRADETICKS";

                                case 7:
                                    return "SPREAD";
                            }
                            break;

                        case 11:
                            switch (type)
                            {
                                case 5:
                                    return "CDBSE";

                                case 2:
                                    return "CDBSETRADETICKS";

                                case 4:
                                    return "CDBSEOPENINTEREST";
                            }
                            break;

                        case 10:
                        case 12:
                            return "CDBSEMD";
                    }
                    break;

                case 20:
                    switch (service)
                    {
                        case 1:
                            switch (type)
                            {
                                case 1:
                                    return "OFSNSE";
                            }
                            break;

                        case 10:
                            return "OFSNSEMD";
                    }
                    break;

                case 29:
                    switch (service)
                    {
                        case 1:
                            switch (type)
                            {
                                case 1:
                                    return "NSEAU";

                                case 2:
                                    return "NSEAUTICKS";
                            }
                            break;

                        // Depth for sources 29 and 31 reuses the "NSEMD" structure.
                        case 10:
                            return "NSEMD";
                    }
                    break;

                case 31:
                    switch (service)
                    {
                        case 1:
                            switch (type)
                            {
                                case 1:
                                    return "BSEAU";
                            }
                            break;

                        case 10:
                            return "NSEMD";
                    }
                    break;

                case 36:
                    switch (service)
                    {
                        case 1:
                            switch (type)
                            {
                                case 1:
                                    return "NSEL";

                                case 17:
                                    return "NSELSTATIC";
                            }
                            break;

                        case 10:
                            return "NSELMD";

                        case 50:
                            return "NSELINDICES";
                    }
                    break;

                // Sources 42 and 43 return their names for every service and packet type.
                case 42:
                    return "HaSTC";

                case 43:
                    return "HoSTC";

                case 64:
                    switch (service)
                    {
                        case 1:
                            switch (type)
                            {
                                case 1:
                                    return "MCXSXEQ";

                                case 17:
                                    return "MCXSXEQSTATIC";
                            }
                            break;

                        case 10:
                            return "MCXSXEQMD";

                        case 50:
                            return "MCXSXEQINDICES";
                    }
                    break;

                case 65:
                    switch (service)
                    {
                        case 11:
                            switch (type)
                            {
                                case 1:
                                    return "MCXSXFO";

                                case 17:
                                    return "MCXSXFOSTATIC";
                            }
                            break;

                        case 12:
                            return "MCXSXFOMD";

                        case 50:
                            switch (type)
                            {
                                case 1:
                                    return "MCXSXFOINDICES";
                            }
                            break;
                    }
                    break;
            }
            return null;
        }

        /// <summary>
        /// The date is encoded as yyyyMMdd; for example 20240315 gives "2024-Mar-15". A month of 0
        /// or above 12 makes the index throw.
        /// </summary>
        private string getExpiryDate(int date)
        {
            int day = date % 100;
            date /= 100;
            int month = date % 100;
            date /= 100;
            int year = date;
            return Convert.ToString(year) + "-" + this.months[month - 1] + "-" + day.ToString("00");
        }

        /// <summary>
        /// Reads the F/O kind byte and then an expiry byte whose high bit marks a weekly expiry.
        /// The shift left and back clears that bit, so 0x83 gives "F:3-Wek". For options it also
        /// reads the option type and the strike, for example "O:3-Mon:CE:24500".
        /// </summary>
        public string readSID()
        {
            string suffix = "";
            string sid = "";
            // The kind byte must come first in the SID block, since it decides whether an
            // option-type byte and a strike follow.
            suffix = this.fANDo[this.packetBuffer.ReadByte()];
            byte expiry = this.packetBuffer.ReadByte();
            if ((expiry & 0x80) != 0)
            {
                expiry = (byte)((expiry & 0xff) << 1);
                expiry = (byte)((expiry & 0xff) >> 1);
                sid = suffix + ":" + expiry + "-Wek";
            }
            else
            {
                expiry = (byte)((expiry & 0xff) << 1);
                expiry = (byte)((expiry & 0xff) >> 1);
                sid = suffix + ":" + expiry + "-Mon";
            }
            // A future has no option type, so the option-type descriptor is set to "XX".
            if (suffix.ToUpper().Equals("F"))
            {
                this.calcStruct[1][FLDVALUE] = "XX";
                return sid;
            }
            if (suffix.ToUpper().Equals("O"))
            {
                // Options carry a type byte and then a FLOAT strike after the expiry byte. The
                // type is also kept in calcStruct for the OptionType field.
                suffix = this.optionTypes[this.packetBuffer.ReadByte()];
                this.calcStruct[1][FLDVALUE] = suffix;
                // For example, a raw strike of 2450000 with 2 decimals reads as "24500.00", which
                // float.Parse turns into 24500 and adds to the SID. An empty read makes
                // float.Parse throw.
                sid = sid + ":" + suffix + ":" + float.Parse(this.getValue(FLOAT));
                return sid;
            }
            // A kind byte of 0 yields null; the caller then calls ToUpper on it, which throws and
            // drops the packet.
            return null;
        }

        private object[][] getExchangeWiseStructure(string Exchange)
        {
            object[][] structure = null;
            switch (Exchange)
            {
                case "INDICES":
                    structure = new[] { 
                        new object[] { "High", 4, -1, "" }, 
                        new object[] { "Low", 4, -1, "" }, 
                        new object[] { "Open", 4, -1, "" }, 
                        new object[] { "Close", 4, -1, "" }, 
                        new object[] { "LTP", 4, -1, "0" }
                    };
                    break;

                case "NSE":
                    structure = new[] { 
                        new object[] { "BidPrice", 4, -1, "" }, 
                        new object[] { "BidQty", 3, -1, "" }, 
                        new object[] { "OfferPrice", 4, -1, "" }, 
                        new object[] { "OfferQty", 3, -1, "" }, 
                        new object[] { "TTQ", 3, -1, "" }, 
                        new object[] { "TradingStatus", 10, -1, "" }, 
                        new object[] { "High", 4, -1, "" }, 
                        new object[] { "Low", 4, -1, "" }, 
                        new object[] { "Open", 4, -1, "" }, 
                        new object[] { "Close", 4, -1, "" }, 
                        new object[] { "LTP", 4, -1, "" }, 
                        new object[] { "LTQ", 3, -1, "" }, 
                        new object[] { "WeightedAverage", 4, -1, "" }, 
                        new object[] { "TotalBuyQty", 3, -1, "" }, 
                        new object[] { "TotalSellQty", 3, -1, "" }, 
                        new object[] { "TTV", 8, -1, "" }
                    };
                    break;
            }
            return structure;
        }

        /// <summary>
        /// Reads every field of the exchange structure from the buffer in order, and stores the
        /// values in column 3. A failed field is read again so that later fields stay aligned, but
        /// the packet is then reported as invalid.
        /// </summary>
        private bool interpretQuotePacket(string exchange)
        {
            this.ValidateVal = true;
            object[][] structure = null;
            string ltp = "";
            // A null or unknown exchange throws here, and BinaryQuoteArrived's catch then counts
            // the packet as bad.
            structure = structureMap[exchange];
            bool isValid;
            if ((exchange != null) && (this.packetBuffer != null))
            {
                try
                {
                    // Rows are read in array order, and that order must match the byte order of
                    // the packet. For example, NSE reads BidPrice, a FLOAT, before BidQty, an INT.
                    foreach (object[] row in structure)
                    {
                        try
                        {
                            if (((string)row[FLDNAME]).ToUpper().Equals("LTP"))
                            {
                                ltp = this.getValue((int)row[FLDDATATYPE]);
                                // An LTP of zero or less is stored as empty, because a blank LTP
                                // is never copied into the quote.
                                if (!string.IsNullOrEmpty(ltp) && (float.Parse(ltp) <= 0f))
                                {
                                    ltp = string.Empty;
                                }
                                row[FLDVALUE] = ltp;
                            }
                            else
                            {
                                row[FLDVALUE] = this.getValue((int)row[FLDDATATYPE]);
                            }
                        }
                        catch
                        {
                            this.ValidateVal = false;
                            this.getValue((int)row[FLDDATATYPE]);
                        }
                    }
                    isValid = this.ValidateVal;
                }
                catch
                {
                    isValid = false;
                }
            }
            else
            {
                return false;
            }
            return isValid;
        }

        /// <summary>
        /// Reads one value of the given wire type from the current position. -128 is treated as the
        /// feed's "no value" marker, and an exhausted stream yields "".
        /// </summary>
        public string getValue(int dType)
        {
            long longValue;
            float floatValue;
            double doubleValue;
            string value;
            try
            {
                // Starts at the feed's "no value" marker, the same -128 that every numeric case
                // compares against.
                longValue = -128L;

                // PeekChar returns -1 at the end of the stream, so trailing fields that a shorter
                // packet leaves out read as empty instead of throwing.
                if (this.packetBuffer.PeekChar() == -1)
                {
                    return "";
                }
                switch (dType)
                {
                    case BYTE:
                        // A signed byte covers -128 to 127, so -128 is the only value that reads
                        // as empty.
                        longValue = this.packetBuffer.ReadSByte();
                        if (longValue != -128L)
                        {
                            value = string.Concat(new object[] { longValue });
                        }
                        else
                        {
                            value = "";
                        }
                        break;

                    case SHORT:
                        longValue = this.Twiddle(this.packetBuffer.ReadInt16());
                        if (longValue != -128L)
                        {
                            value = string.Concat(new object[] { longValue });
                        }
                        else
                        {
                            value = "";
                        }
                        break;

                    case INT:
                        {
                            // An int that would run past the end of the stream returns empty
                            // without reading, so a short trailing field does not throw.
                            if ((this.packetBuffer.BaseStream.Position + 1L) >= this.packetBuffer.BaseStream.Length)
                            {
                                value = "";
                                break;
                            }
                            // The wire int is big-endian, so it is byte-swapped before the marker
                            // check. For example, bytes 00 00 30 39 give 12345.
                            longValue = this.Twiddle(this.packetBuffer.ReadInt32());
                            if (longValue != -128L)
                            {
                                value = string.Concat(new object[] { longValue });
                            }
                            else
                            {
                                value = "";
                            }
                            break;
                        }
                    case FLOAT:
                        // The wire value is a scaled integer, not an IEEE float. With
                        // decimalLocator 4, a raw 123450 is divided by 10000 and prints as
                        // "12.3450".
                        floatValue = this.Twiddle(this.packetBuffer.ReadInt32());
                        if (floatValue != -128f)
                        {
                            floatValue /= this.floatarr[this.decimalLocator - 1];
                            // Formats with exactly decimalLocator decimals and removes grouping
                            // commas; for example, 1234567 with 2 decimals gives "12345.67".
                            value = string.Format("{0:N" + this.decimalLocator + "}", floatValue).Replace(",", "");
                        }
                        else
                        {
                            value = "";
                        }
                        break;

                    case LONG:
                        // Longs are byte-swapped and printed unscaled, unlike DOUBLE, which goes
                        // through the same decimal divisor as FLOAT.
                        longValue = this.Twiddle(this.packetBuffer.ReadInt64());
                        if (longValue != -128L)
                        {
                            value = Convert.ToString(longValue);
                        }
                        else
                        {
                            value = "";
                        }
                        break;

                    case DOUBLE:
                        doubleValue = -128.0;
                        // The long is converted to a double before scaling, so very large raw
                        // values lose precision before they are divided.
                        doubleValue = this.Twiddle(this.packetBuffer.ReadInt64());
                        if (doubleValue != -128.0)
                        {
                            doubleValue /= this.floatarr[this.decimalLocator - 1];
                            value = string.Format("{0:N" + this.decimalLocator + "}", doubleValue).Replace(",", "");
                        }
                        else
                        {
                            value = "";
                        }
                        break;

                    case CHAR:
                        // Text fields are length-prefixed, and readChars reads the length byte
                        // itself.
                        value = this.readChars();
                        break;

                    case DATE:
                        value = this.getDate(this.Twiddle(this.packetBuffer.ReadInt64()));
                        break;

                    default:
                        // An unknown type code yields null, which callers store unchanged.
                        value = null;
                        break;
                }
            }
            catch
            {
                // Any read failure, including the exception readChars throws, becomes an empty
                // value, so one bad field does not abort the rest.
                value = string.Empty;
            }
            return value;
        }

        public short readShort()
        {
            // Reads big-endian by hand. For example, bytes 0x01 0x02 give 0x0102, which is 258.
            short high = (short)this.packetBuffer.ReadByte();
            short low = (short)this.packetBuffer.ReadByte();
            return (short)(((low & 0xff) + ((high & 0xff) << 8)) & 0xffff);
        }

        public int readInt()
        {
            int high = this.readShort();
            int low = this.readShort();
            // The low half is masked so its sign does not spread. For example, halves 0x0001 and
            // 0xFFFF give 0x0001FFFF, which is 131071, not 65535.
            return (low & 0xffff) + (high << 0x10);
        }

        public long readLong()
        {
            int high = this.readInt();
            int low = this.readInt();
            // The low int is masked to 32 bits for the same reason, so a negative low half does
            // not clear the high half.
            return (low & 0xffffffffL) + ((long)high << 0x20);
        }

        /// <summary>
        /// The long is yyyyMMddHHmmss. For example, 20240315093000 gives "15/03/2024 09:30:00",
        /// which is day/month/year.
        /// </summary>
        private string getDate(long date)
        {
            int seconds = (int)(date % 100L);
            date /= 100L;
            int minutes = (int)(date % 100L);
            date /= 100L;
            int hours = (int)(date % 100L);
            date /= 100L;
            int day = (int)(date % 100L);
            date /= 100L;
            int month = (int)(date % 100L);
            date /= 100L;
            return day.ToString("00") + "/" + month.ToString("00") + "/" + ((int)date).ToString("0000") + " " + hours.ToString("00") + ":" + minutes.ToString("00") + ":" + seconds.ToString("00");
        }

        /// <summary>
        /// The first byte is the length; 0xFF or 0 gives an empty string. Bytes past the end of the
        /// stream are padded with spaces.
        /// </summary>
        private string readChars()
        {
            try
            {
                char[] chArray;
                string emptyText = "";
                // For example, a length byte of 4 followed by "INFY" returns "INFY" and leaves the
                // reader on the next field.
                int length = this.packetBuffer.ReadByte();
                if (length != 0xff)
                {
                    if (length < 1)
                    {
                        return emptyText;
                    }
                    chArray = new char[length];
                    int index = 0;
                    while (index < length)
                    {
                        // Padding with spaces keeps the result the declared length, so a truncated
                        // name still consumes exactly what remains.
                        if (this.packetBuffer.PeekChar() == -1)
                        {
                            chArray[index] = ' ';
                        }
                        else
                        {
                            chArray[index] = (char)this.packetBuffer.ReadByte();
                        }
                        index++;
                    }
                    // Each byte becomes one char, so only single-byte text decodes as sent.
                    return new string(chArray, 0, length);
                }
                return "";
            }
            catch
            {
                // Any failure is rethrown as a general exception. getValue turns it into an empty
                // value, while a header read lets it reach the entry point's catch.
                throw new Exception("reading bytes from the invalid byte buffer");
            }
        }

        /// <summary>
        /// Same token-pair layout as interpretPacket, but the UMC and the field values are given
        /// explicitly by a count followed by that many values stored at indices 1..count. When
        /// UseInvisionService is set, one extra leading token is skipped.
        /// </summary>
        public UmcData interpretUMCPacket(Tokenizer packet, bool Futures, bool updateFromHistory)
        {
            lock (this.objLockUMCPacket)
            {
                string sourceNo;
                string symbol;
                string sid = null;
                string umc;
                string timeStamp;
                string value;
                string umcKey;
                QuotePacket quotePacket;
                UmcData data;
                this.lastSourceNo = null;
                this.lastPacketType = null;
                this.lastPacketArray = null;
                if (packet == null)
                {
                    return null;
                }
                try
                {
                    // The extra leading token is read and discarded before the source number.
                    if (ConfigurationService.UseInvisionService)
                    {
                        packet.NextToken();
                    }
                    sourceNo = packet.NextToken();
                    if (!sourceNo.ToUpper().Equals(FeedReader.FeedReader.PACKETDELIMITER.ToUpper()))
                    {
                        packet.NextToken();
                    }
                    else
                    {
                        sourceNo = "";
                    }
                    // A missing symbol rejects the packet at once, before any map is touched.
                    symbol = packet.NextToken();
                    if (!symbol.ToUpper().Equals(FeedReader.FeedReader.PACKETDELIMITER.ToUpper()))
                    {
                        packet.NextToken();
                    }
                    else
                    {
                        return null;
                    }
                    // Source 7 may send an empty SID, and then the packet is treated as a cash
                    // packet. For any other source an empty SID rejects the packet.
                    if (Futures)
                    {
                        sid = packet.NextToken().ToUpper();
                        if (!sid.ToUpper().Equals(FeedReader.FeedReader.PACKETDELIMITER.ToUpper()))
                        {
                            packet.NextToken();
                        }
                        else if (sourceNo.Equals("7"))
                        {
                            if (sid.ToUpper().Equals(FeedReader.FeedReader.PACKETDELIMITER.ToUpper()))
                            {
                                sid = null;
                                Futures = false;
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                    // The UMC, not the symbol, becomes the key part, so two symbols with the same
                    // UMC share a quote.
                    umc = packet.NextToken();
                    if (!string.IsNullOrEmpty(umc) && !umc.ToUpper().Equals(FeedReader.FeedReader.PACKETDELIMITER.ToUpper()))
                    {
                        packet.NextToken();
                    }
                    else
                    {
                        return null;
                    }
                    umc = umc.ToUpper();
                    timeStamp = packet.NextToken();
                    if (!string.IsNullOrEmpty(timeStamp) && !timeStamp.ToUpper().Equals(FeedReader.FeedReader.PACKETDELIMITER.ToUpper()))
                    {
                        packet.NextToken();
                    }
                    else
                    {
                        timeStamp = "";
                    }
                    // For example, source "4" mapped to "NSE", UMC "INFY" and SID "F:3-MON" give
                    // "NSE!INFY~F:3-MON". A cash packet gives "NSE!INFY".
                    string sourceName = (string)this.revSourceReference.Get(sourceNo);
                    umcKey = sourceName + "!" + umc;
                    if (sid != null)
                    {
                        umcKey = umcKey + FuturesDelimiter + sid;
                    }
                    if ((data = (UmcData)this.UMCReference.Get(umcKey)) == null)
                    {
                        string shortName = symbol;
                        if ((sourceName == "NSE") && (shortName.Length > 0))
                        {
                            if (((shortName.EndsWith("EQ") || shortName.EndsWith("BE")) || (shortName.EndsWith("N1") || shortName.EndsWith("P1"))) || (shortName.EndsWith("W1") || shortName.EndsWith("E1")))
                            {
                                shortName = shortName.Substring(0, shortName.Length - 2);
                            }
                        }
                        // An empty source number makes int.Parse throw, and the catch counts a bad
                        // packet.
                        data = new UmcData(int.Parse(sourceNo), sourceName, umc, "", shortName, symbol, this.numberOfFields, umcKey, "", "");
                        this.UMCReference.Add(umcKey, data);
                    }
                    if (Futures && (sid != null))
                    {
                        data.Fando = true;
                        data.SID = sid;
                    }
                    else
                    {
                        data.Fando = false;
                        data.SID = null;
                    }
                    quotePacket = (QuotePacket)this.quoteTable.Get(umcKey);
                    // A quote seen for the first time is indexed once, here. Later packets for the
                    // same key skip indexing.
                    if (quotePacket == null)
                    {
                        quotePacket = data.QuotePacket;
                        quotePacket.setFieldValue("ScripCode", umc);
                        // A quote created from history is marked so that the next packet for it
                        // rebinds it to its UmcData.
                        quotePacket.UpdateFromHistory = updateFromHistory;
                        if (this.indexInterface != null)
                        {
                            this.indexInterface.AddToIndex(data.SourceName, data.Umc, umc, Futures ? data.SID : null);
                        }
                    }
                    else if (quotePacket.UpdateFromHistory)
                    {
                        // An existing quote is rebound only when it is marked as filled from
                        // history, for example by deleteFromQuotes. Otherwise the UmcData keeps
                        // its own packet.
                        data.QuotePacket = quotePacket;
                        quotePacket.UpdateFromHistory = updateFromHistory;
                    }
                    quotePacket.setTimeStamp("Date", timeStamp);
                    quotePacket.IsFromFeed = true;
                    value = packet.NextToken();
                    if (!string.IsNullOrEmpty(value) && !value.ToUpper().Equals(FeedReader.FeedReader.PACKETDELIMITER.ToUpper()))
                    {
                        packet.NextToken();
                    }
                    else
                    {
                        return null;
                    }
                    // The count token gives the number of value pairs. For example, "3" followed
                    // by values for fields 1, 2 and 3.
                    int fieldCount = int.Parse(value);
                    // An empty or delimiter value has no separator after it and leaves its field
                    // unchanged. Field numbers start at 1, matching the numbering from addFields.
                    for (int filedCount = 0; filedCount < fieldCount; filedCount++)
                    {
                        value = packet.NextToken();
                        if (!string.IsNullOrEmpty(value) && !value.ToUpper().Equals(FeedReader.FeedReader.PACKETDELIMITER.ToUpper()))
                        {
                            packet.NextToken();
                            quotePacket.setFieldValue(filedCount + 1, value);
                        }
                    }

                    // Packets with fewer than 65 fields copy open, high, low and close into fields
                    // 62 to 65.
                    if (fieldCount < 0x41)
                    {
                        quotePacket.setFieldValue(0x3e, quotePacket.getFieldValue("Open"));
                        quotePacket.setFieldValue(0x3f, quotePacket.getFieldValue("High"));
                        quotePacket.setFieldValue(0x40, quotePacket.getFieldValue("Low"));
                        quotePacket.setFieldValue(0x41, quotePacket.getFieldValue("Close"));
                    }
                    quotePacket.setCalculatedFieldValues();
                }
                catch
                {
                    this.diagnostics.BadPacketReceived();
                    return null;
                }
                if (Futures)
                {
                    // The unconditional Add relies on TreeMap.Add handling keys that already
                    // exist, because this path runs for quotes that are already present.
                    this.quoteTable.Add(umcKey, quotePacket);
                }
                else
                {
                    this.quoteTable.Add(umcKey, quotePacket);
                }
                return data;
            }
        }

        public bool loadFromFile(string fileName)
        {
            FileStream input = null;
            BinaryReader reader = null;
            try
            {
                input = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                reader = new BinaryReader(input);
                reader.Close();
                input.Close();
            }
            catch
            {
                try
                {
                    if (input != null)
                    {
                        input.Close();
                    }
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
                catch
                {
                }
                this.quoteTable = new EltaDor.Collections.TreeMap(new StringComparator());
                return false;
            }
            return true;
        }

        public bool writeToFile(string fileName)
        {
            FileStream stream = null;
            MemoryStream output = null;
            BinaryWriter writer = null;
            try
            {
                stream = new FileStream(fileName, FileMode.Create);
                output = new MemoryStream();
                writer = new BinaryWriter(output);
                writer.Flush();
                output.Flush();
                stream.Flush();
                stream.Close();
                output.Close();
                writer.Close();
            }
            catch
            {
                try
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    if (writer != null)
                    {
                        writer.Close();
                    }
                    if (output != null)
                    {
                        output.Close();
                    }
                }
                catch
                {
                }
                return false;
            }
            return true;
        }

        public string getSourceNumber(string sourceName)
        {
            // A null name throws NullReferenceException, and an unknown name gives null.
            return (string)this.sourceReference.Get(sourceName.ToUpper().Trim());
        }

        public string getSourceName(string sourceNumber)
        {
            // The number is normalised like the keys addSources stored, so " 4" finds the same
            // entry as "4".
            return (string)this.revSourceReference.Get(sourceNumber.ToUpper().Trim());
        }

        public string getSourceName(int sourceNumber)
        {
            // For example, 4 becomes "4", which maps to "NSE".
            return (string)this.revSourceReference.Get(Convert.ToString(sourceNumber).ToUpper().Trim());
        }

        public QuotePacket getQuotePacket(string key)
        {
            lock (this.objLockQuotePacket)
            {
                try
                {
                    // The key is upper-cased to match how quote keys are stored. A null key throws
                    // inside the try and returns null.
                    if (this.quoteTable == null)
                    {
                        return null;
                    }
                    return (QuotePacket)this.quoteTable.Get(key.ToUpper());
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Expects "SOURCE.FIELD". ScripCode and Date are always valid, and a PREV_ prefix is
        /// checked against the base field name.
        /// </summary>
        public bool isValidFieldName(string fldName)
        {
            lock (this.objLockValidFieldName)
            {
                if (fldName == null)
                {
                    return false;
                }

                try
                {
                    // For example, "NSE.PREV_LTP" splits into the source "NSE" and the field
                    // "PREV_LTP", and the field is then checked as "LTP".
                    EltaDor.DataFeed.Util.Tokenizer tokenizer = new EltaDor.DataFeed.Util.Tokenizer(fldName, ".");
                    string sourceName;
                    sourceName = tokenizer.NextToken().Trim().ToUpper();
                    fldName = tokenizer.NextToken().Trim().ToUpper();
                    if (fldName == null)
                    {
                        return false;
                    }
                    if (this.sourceReference.Get(sourceName) == null)
                    {
                        return false;
                    }
                    if (fldName.ToUpper().Equals("ScripCode".ToUpper()) || fldName.ToUpper().Equals("Date".ToUpper()))
                    {
                        return true;
                    }
                    // PREVIOUS is upper case, which matches here because the field name was
                    // upper-cased above.
                    if (fldName.StartsWith(PREVIOUS))
                    {
                        fldName = fldName.Substring(PREVIOUS.Length);
                    }
                    if (fieldReference.Get(fldName) == null)
                    {
                        return false;
                    }
                    return true;
                }
                catch
                {
                }
                return false;
            }
        }

        /// <summary>
        /// Looks up the quote by "SOURCENUMBER!UMC". If the packet has no named value, it falls
        /// back to the indexed previous or current value. Any failure returns the exception message
        /// instead of null.
        /// </summary>
        public string getFieldValue(string UMC, string fldName)
        {
            lock (this.objLockGetFieldName)
            {
                string sourceNumber;
                if (((UMC == null) || (fldName == null)) || fldName.StartsWith("."))
                {
                    return null;
                }
                try
                {
                    EltaDor.DataFeed.Util.Tokenizer tokenizer = new EltaDor.DataFeed.Util.Tokenizer(fldName, ".");
                    string sourceName = tokenizer.NextToken().Trim().ToUpper();
                    fldName = tokenizer.NextToken().Trim().ToUpper();
                    if (fldName == null)
                    {
                        return null;
                    }
                    if ((sourceNumber = (string)this.sourceReference.Get(sourceName)) == null)
                    {
                        return null;
                    }
                    // For example, "NSE.LTP" with NSE mapped to "4" and UMC "infy" looks up
                    // "4!INFY".
                    string strKey = sourceNumber + "!" + UMC;
                    QuotePacket quotePacket;
                    if ((quotePacket = (QuotePacket)this.quoteTable.Get(strKey.ToUpper())) == null)
                    {
                        return null;
                    }
                    string fldvalue;
                    // The named lookup is tried first. Only when it gives null does the method
                    // fall back to the numeric index in fieldReference.
                    if ((fldvalue = quotePacket.getFieldValue(fldName)) == null)
                    {
                        if (fldName.StartsWith(PREVIOUS))
                        {
                            // A base name missing from fieldReference makes the unboxing cast
                            // throw, and the catch returns the exception text.
                            int index = (int)fieldReference.Get(fldName.Substring(PREVIOUS.Length));
                            return quotePacket.getPreviousValue(index);
                        }
                        int index1 = (int)fieldReference.Get(fldName);
                        return quotePacket.getCurrentValue(index1);
                    }
                    return fldvalue;
                }
                catch (Exception exception)
                {
                    return new StringBuilder(exception.Message).ToString();
                }
            }
        }

        public int getFieldIndex(string fldName)
        {
            if (fieldReference == null)
            {
                return -1;
            }
            // Boxed ints unbox into int? directly, and a missing name gives null. Since addFields
            // numbers from 1, any index returned is positive.
            int? nullable = (int?)fieldReference.Get(fldName.ToUpper());
            if (!nullable.HasValue)
            {
                return -1;
            }
            return (int)nullable;
        }

        /// <summary>
        /// The key may carry a ".type" qualifier, and only type 1 is handled. The quote is kept and
        /// only marked as filled from history, so the next live packet rebinds it.
        /// </summary>
        public void deleteFromQuotes(string key)
        {
            if (((this.quoteTable != null) && (key != null)) && (key.Length > 0))
            {
                // A key without "!" is ignored, because no source part can be split off.
                int index = key.IndexOf("!");
                if (index != -1)
                {
                    string sourcePart = key.Substring(0, index);
                    string symbol = key.Substring(index + 1);
                    index = sourcePart.IndexOf(".");
                    if (index != -1)
                    {
                        // For example, "4.1!INFY" becomes "4!INFY", "4.2!INFY" is ignored, and
                        // "4!INFY" is used unchanged.
                        if (!sourcePart.EndsWith("1"))
                        {
                            return;
                        }
                        sourcePart = sourcePart.Substring(0, index);
                    }
                    key = sourcePart + "!" + symbol;
                    QuotePacket packet = null;
                    if ((packet = (QuotePacket)this.quoteTable.Get(key.ToUpper())) != null)
                    {
                        // Marking the quote, rather than removing it, lets interpretUMCPacket
                        // rebind it on the next live packet.
                        packet.UpdateFromHistory = true;
                    }
                }
            }
        }

        public string getSpreadContractsListUsingSID(string source, string UMC)
        {
            lock (this.objLockSpreadContracts)
            {
                string sourceNumber;
                try
                {
                    if ((UMC == null) || (source == null))
                    {
                        return null;
                    }
                    // The name becomes a number, for example "NSE" to "4", and the int overload
                    // then does the search.
                    if ((sourceNumber = (string)this.sourceReference.Get(source.ToUpper().Trim())) == null)
                    {
                        return null;
                    }
                    return this.getSpreadContractsListUsingSID(int.Parse(sourceNumber), UMC);
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Lists every quote key starting with "SOURCE!CONTRACT" that contains "/", which marks a
        /// spread, as a comma-terminated string. Keys shorter than the prefix make Substring throw
        /// and are skipped.
        /// </summary>
        public string getSpreadContractsListUsingSID(int sourceNum, string contractName)
        {
            lock (this.objLockSpreadContract)
            {
                string prefix;
                IEnumerator keyEnumerator;
                string keyList;
                string quoteKey;
                try
                {
                    if (contractName == null)
                    {
                        return null;
                    }
                    // For example, source 4 and contract " nifty" give the prefix "4!NIFTY", which
                    // would match "4!NIFTYJAN/NIFTYFEB".
                    prefix = sourceNum + "!" + contractName.ToUpper().Trim();
                    keyEnumerator = this.quoteTable.Keys.GetEnumerator() as IEnumerator;
                    if (keyEnumerator == null)
                    {
                        return null;
                    }
                    keyList = "";
                    while (keyEnumerator.MoveNext())
                    {
                        quoteKey = (string)keyEnumerator.Current;
                        try
                        {
                            // Both sides are upper-cased, so the match ignores case.
                            if (prefix.ToUpper().Equals(quoteKey.Substring(0, prefix.Length).ToUpper()) && (quoteKey.IndexOf("/") != -1))
                            {
                                keyList = keyList + quoteKey + ",";
                            }
                        }
                        catch
                        {
                        }
                    }
                    // The list ends with a comma, as in "A,B,", and is "" when nothing matches.
                    return keyList;
                }
                catch
                {
                    return null;
                }
            }
        }

        public string getTickersListUsingSID(string source, string UMC)
        {
            lock (this.objLockTickersList)
            {
                string prefix;
                IEnumerator keyEnumerator;
                string keyList;
                string quoteKey;
                TreeMap treeMap;
                try
                {
                    treeMap = this.quoteTable;
                    if ((UMC == null) || (source == null))
                    {
                        return null;
                    }
                    // The looked-up source number is reused as the start of the prefix, so the
                    // keys are matched by number, not name.
                    if ((prefix = (string)this.sourceReference.Get(source.ToUpper().Trim())) == null)
                    {
                        return null;
                    }
                    // The trailing "~" limits matches to futures and options under this UMC, and
                    // keys containing "/" are excluded, so spreads are not listed.
                    prefix = prefix + "!" + UMC.ToUpper().Trim() + "~";
                    if (treeMap == null)
                    {
                        return null;
                    }
                    // The scan walks every key in quoteTable, so its cost grows with the table
                    // size rather than with the number of matches.
                    keyEnumerator = treeMap.Keys.GetEnumerator() as IEnumerator;
                    if (keyEnumerator == null)
                    {
                        return null;
                    }
                    keyList = "";
                    while (keyEnumerator.MoveNext())
                    {
                        quoteKey = (string)keyEnumerator.Current;
                        try
                        {
                            if (prefix.ToUpper().Equals(quoteKey.Substring(0, prefix.Length).ToUpper()) && (quoteKey.IndexOf("/") == -1))
                            {
                                keyList = keyList + quoteKey + ",";
                            }
                        }
                        catch
                        {
                        }
                    }
                    return keyList;
                }
                catch
                {
                    return null;
                }
            }
        }

        public string getTickersListUsingSID(int sourceNum, string UMC)
        {
            lock (this.objLockTickersListSID)
            {
                string prefix;
                IEnumerator keyEnumerator;
                string keyList;
                string quoteKey;
                TreeMap treeMap;
                try
                {
                    treeMap = this.quoteTable;
                    if (UMC == null)
                    {
                        return null;
                    }
                    // For example, source 4 and UMC "infy" give the prefix "4!INFY~", which
                    // matches "4!INFY~F:3-MON" but not "4!INFY" or "4!INFYX~F:3-MON".
                    prefix = sourceNum + "!" + UMC.ToUpper().Trim() + "~";
                    if (treeMap == null)
                    {
                        return null;
                    }
                    keyEnumerator = treeMap.Keys.GetEnumerator() as IEnumerator;
                    if (keyEnumerator == null)
                    {
                        return null;
                    }
                    keyList = "";
                    while (keyEnumerator.MoveNext())
                    {
                        quoteKey = (string)keyEnumerator.Current;
                        try
                        {
                            if (prefix.ToUpper().Equals(quoteKey.Substring(0, prefix.Length).ToUpper()) && (quoteKey.IndexOf("/") == -1))
                            {
                                keyList = keyList + quoteKey + ",";
                            }
                        }
                        catch
                        {
                        }
                    }
                    return keyList;
                }
                catch
                {
                    return null;
                }
            }
        }
    }
}
