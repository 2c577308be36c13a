/*
 * Turns market-depth packets from a feed into MDepthPacket values attached to UmcData records.
 * Packets can arrive as delimiter-tokenized text in a self-describing UMC layout or a configured
 * field-position layout, as '$'-separated ASCII, or as a binary record described by a structure
 * table. addSources, addFields and addPacket build the lookup maps that the tokenized interpreters
 * rely on, so they must run before packets arrive. Every interpreter resolves a "SOURCENAME!CODE"
 * key, optionally with a futures SID suffix, to a UmcData in the caller-supplied reference map. It
 * then fills that record's depth packet and caches the packet in _mdepthTableMap, which
 * getMDepthPacket reads. Each public entry point takes its own lock object, so calls to different
 * entry points are not serialized against one another.
 */
using System;
using System.IO;
using System.Data;
using EltaDor.Collections;
using EltaDor.DataFeed.Util;
using Tokenizer = EltaDor.DataFeed.Util.Tokenizer;
using EltaDor.DataFeed.FeedReader;
using EltaDor.Utility;

namespace EltaDor.DataFeed {
  /// <summary>
  /// Holds the name and number maps plus the cache of depth packets keyed by "SOURCE!CODE" strings,
  /// shared across all interpret calls on one instance.
  /// </summary>
  public class InterpretMDepth {
    // Changes for implementing Multiple Timestamp
    public const string MDEPTHQUALIFIER = "2";
    /// <summary>
    /// Serializes interpretUMCPacket calls only.
    /// </summary>
    private object objLockUMC = new object();
    /// <summary>
    /// Taken by both interpretPacket and interpretMDepthPacketAscii, so those two never run at the
    /// same time on one instance.
    /// </summary>
    private object objLockPacket = new object();
    /// <summary>
    /// Guards getMDepthPacket reads; the interpreters lock different objects while they write to
    /// the same table.
    /// </summary>
    private object objMDPacket = new object();
    /// <summary>
    /// Held by interpretBinaryPacket and by the CMD table rebuild in interpretMDepthPacketAscii;
    /// the nested lock on it inside interpretBinaryPacket re-enters the monitor the thread already
    /// owns.
    /// </summary>
    private object objMPPacket = new object();
    public const int FANDOQUOTE = 11;
    /// <summary>
    /// Service number that interpretBinaryPacket treats as a futures depth packet, and the only
    /// case where it appends the SID to the keys.
    /// </summary>
    public const int FANDOMDEPTH = 12;
    /// <summary>
    /// Joins the SID onto the binary interpreter's table key, as in "BSE!ABC~X".
    /// </summary>
    public const string FUTURESDELIMITER = "~";
    /// <summary>
    /// Maps an upper-cased field name to its 1-based index; it is static and replaced by every
    /// constructor call, so all instances see the map of the most recently built one.
    /// </summary>
    internal static TreeMap fieldReference;

    /// <summary>
    /// Column width used when sizing depth packets; addFields sets it from the configured field
    /// list, and interpretUMCPacket overwrites it with the count carried in each packet.
    /// </summary>
    private int _numberOfFields;

    // Changes for MDepth Break
    private bool _brkQuoteMdepth;

    private DiagnosticInfo _diagnosticInfo;
    /// <summary>
    /// Caller-owned map from lookup key to UmcData; the interpreters add new records here, so the
    /// caller sees them too.
    /// </summary>
    private TreeMap _umcReferenceMap;
    /// <summary>
    /// Optional caller map of keys seen in UMC packets; it is skipped when null.
    /// </summary>
    private TreeMap _registeredKeysMap;
    /// <summary>
    /// Upper-cased source name to source number string, filled by addSources.
    /// </summary>
    private TreeMap _sourceReferenceMap;
    /// <summary>
    /// Source number string back to name; the interpreters use it to turn a packet's source number
    /// into the key prefix.
    /// </summary>
    private TreeMap _revSourceReferenceMap;
    /// <summary>
    /// "&lt;sourceNo&gt;.&lt;packetType&gt;" to an int array whose slot 0 holds the field count and
    /// whose later slots hold 1-based field indexes, in packet order.
    /// </summary>
    private TreeMap _packetReferenceMap;
    /// <summary>
    /// Cache of depth packets keyed like the UMC map; entries are added only after a packet parses
    /// successfully.
    /// </summary>
    private TreeMap _mdepthTableMap;
    private bool _isItLogFeed = false;
    private bool _addAllKeys = false;

    /// <summary>
    /// Source number, packet type and position array of the packet being parsed; the tokenized
    /// interpreters clear them first and set them as parsing proceeds.
    /// </summary>
    private string _lastSourceNo;
    private string _lastPacketType;
    private int[] _lastPacketArray;

    private BinaryReader packetBuffer;
    private TreeMap mdepthTable;

    /// <summary>
    /// Starts with empty maps and both flags off; the registered-keys map may be null.
    /// </summary>
    internal InterpretMDepth(DiagnosticInfo diagnosticInfo, TreeMap umcReference, TreeMap registeredKeysMap, bool brkQuoteMdepth) {
      _numberOfFields = 0;
      // Changes for MDepth Break
      _brkQuoteMdepth = brkQuoteMdepth;
      _diagnosticInfo = diagnosticInfo;
      _umcReferenceMap = umcReference;
      _registeredKeysMap = registeredKeysMap;
      _sourceReferenceMap = new TreeMap();
      _revSourceReferenceMap = new TreeMap();
      fieldReference = new TreeMap();
      _packetReferenceMap = new TreeMap();
      _mdepthTableMap = new TreeMap(new StringComparator());
      mdepthTable = new TreeMap(new StringComparator());
      _isItLogFeed = false;
      _addAllKeys = false;

      _lastSourceNo = null;
      _lastPacketType = null;
      _lastPacketArray = null;
    }

    /// <summary>
    /// When true, interpretPacket stops after the depth values and reads no trailing sent-count or
    /// sequence number.
    /// </summary>
    public bool IsItLogFeed { set { _isItLogFeed = value; } }
    /// <summary>
    /// When true, packets for unknown keys create a new UmcData instead of being counted as
    /// unrequested and dropped.
    /// </summary>
    public bool AllKeys { set { _addAllKeys = value; } }

    // Changes for MDepth Break
    public bool BrkQuoteMdepth { set { _brkQuoteMdepth = value; } }

    /// <summary>
    /// Reads alternating name and number tokens, so "bse,1,nse,4" maps BSE to "1" and NSE to "4",
    /// plus the reverse. An exception returns false, and pairs added before it remain.
    /// </summary>
    public bool addSources(string sources) {
      if(sources == null || sources.Length <= 0 || _sourceReferenceMap == null || _revSourceReferenceMap == null) {
        return false;
      }

      try {
        Tokenizer tokens = new Tokenizer(sources, ",");
        while(tokens.HasMoreTokens() == true) {
          string sourceName = tokens.NextToken().ToUpper().Trim();
          string sourceNo = tokens.NextToken().Trim();
          _sourceReferenceMap.Add(sourceName, sourceNo);
          _revSourceReferenceMap.Add(sourceNo, sourceName);
        }
      }
      catch {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Numbers fields from 1 in list order, so "bid,ask" gives BID=1 and ASK=2. Slot 0 of every
    /// position array is reserved for the count.
    /// </summary>
    public bool addFields(string fields) {
      if(fields == null || fields.Length <= 0 || fieldReference == null) {
        return false;
      }

      try {
        Tokenizer tokens = new Tokenizer(fields, ",");
        _numberOfFields = tokens.Count;
        for(int counter = 1; counter <= _numberOfFields; counter++) {
          fieldReference.Add(tokens.NextToken().Trim().ToUpper(), counter);
        }
      }
      catch {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Needs the source registered through addSources and every listed field through addFields; any
    /// unknown field returns false and stores nothing.
    /// </summary>
    public bool addPacket(string sourceName, int packetType, string packetString) {
      if(sourceName == null || sourceName.Length <= 0 || packetString == null || packetString.Length <= 0 || _packetReferenceMap == null) {
        return false;
      }
      sourceName = sourceName.ToUpper();
      object foundPosition;

      string sourceNo;
      if((sourceNo = (string)_sourceReferenceMap.Get(sourceName)) == null) {
        return false;
      }

      // For example, source BSE with number "1" and packet type 5 gives "1.5", the same key
      // interpretPacket builds from the packet header.
      string hashKey = sourceNo + "." + packetType;
      try {
        Tokenizer tokens = new Tokenizer(packetString, ",");
        string fieldName;
        int tokenCount = tokens.Count;
        // With fields BID=1 and ASK=2, "ask,bid" yields [2, 2, 1]: a count of two, then the target
        // index for each value in arrival order.
        int[] fieldPositions = new int[tokenCount + 1];

        fieldPositions[0] = tokenCount;

        int counter = 1;
        int position;
        while(tokens.HasMoreTokens() == true) {
          fieldName = tokens.NextToken().Trim().ToUpper();
          if((foundPosition = fieldReference.Get(fieldName)) == null) {
            return false;
          }
          position = (int)foundPosition;
          fieldPositions[counter++] = position;
        }
        _packetReferenceMap.Add(hashKey, fieldPositions);
      }
      catch {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Expects sourceNo, shortName, an SID when Futures is set, the code, the date, the record
    /// count, the field count, and then records × fields values. Every present value is followed by
    /// one delimiter token. Any parse exception counts a bad packet and returns null.
    /// </summary>
    public UmcData interpretUMCPacket(Tokenizer packet, bool Futures) {
      lock(objLockUMC) {
        if(packet == null) {
          return null;
        }
        string tokenValue = "";

        //Added code to test packet is in the UMC format
        string packetDelimiter = FeedReader.FeedReader.PACKETDELIMITER.ToUpper();

        // If Futures - there will be a extra qualifier after scripCode
        // This is SID and used only while comparing this with the FandO list
        string sid = null;
        bool addToTable = false;
        // Clears the last-packet context so it never describes an earlier packet when this one
        // fails.
        _lastSourceNo = null;
        _lastPacketType = null;
        _lastPacketArray = null;

        UmcData umcData;
        MDepthPacket mdepthPacket;
        string key;

        try {
          string sourceNo = packet.NextToken();
          // A real value is followed by a delimiter token, which is skipped. A token that is
          // itself the delimiter marks an empty field, and only that one token is consumed.
          if(sourceNo.ToUpper().Equals(packetDelimiter) == false) {
            // The packet is in the UMC format so just move the delimiter
            packet.NextToken();
          }
          else {
            // An empty source number makes Int32.Parse throw if a new UmcData has to be created
            // below, and the catch then rejects the packet.
            sourceNo = "";
          }
          string shortName = packet.NextToken();
          if(shortName.ToUpper().Equals(packetDelimiter) == false) {
            // A delimiter in the short-name slot means the packet is not in UMC layout, so it is
            // rejected without counting it as bad.
            packet.NextToken();
          }
          else {
            // The packet is definitely not in the UMC format hence return
            return null;
          }
          string UMC = "";

          if(Futures == true) {
            // Futures 
            // retreive sid
            //See UmcData for why sid is - toUpper
            sid = packet.NextToken().ToUpper();
            // A futures packet with an empty SID is rejected, because the SID is required to tell
            // contracts apart.
            if(sid.ToUpper().Equals(packetDelimiter) == false) {
              packet.NextToken();
            }
            else {
              return null;
            }
          }
          UMC = packet.NextToken();
          if(UMC.ToUpper().Equals(packetDelimiter) == false) {
            packet.NextToken();
          }
          else {
            UMC = "";
          }
          //See UmcData for why scripCode is - toUpper
          UMC = UMC.ToUpper();
          string dateStamp = packet.NextToken();
          if(dateStamp.ToUpper().Equals(packetDelimiter) == false) {
            packet.NextToken();
          }
          else {
            dateStamp = "";
          }


          string tokenCounts = packet.NextToken();
          if(tokenCounts.ToUpper().Equals(packetDelimiter) == false) {
            packet.NextToken();
          }
          else {
            tokenCounts = "";
          }
          // An empty or non-numeric count throws and is caught as a bad packet; zero or negative
          // counts are rejected explicitly.
          int records = Int32.Parse(tokenCounts);
          if(records <= 0) {
            _diagnosticInfo.BadPacketReceived();
            return null;
          }

          tokenCounts = packet.NextToken();
          if(tokenCounts.ToUpper().Equals(packetDelimiter) == false) {
            packet.NextToken();
          }
          else {
            tokenCounts = "";
          }
          // The packet's own field count replaces the shared width, so later sizing in
          // interpretPacket and interpretBinaryPacket uses whatever the last UMC packet carried.
          _numberOfFields = Int32.Parse(tokenCounts);
          if(_numberOfFields <= 0) {
            _diagnosticInfo.BadPacketReceived();
            return null;
          }

          // Source "1" mapped to BSE with code "ABC" gives "BSE!ABC", and a futures SID is
          // appended after the futures delimiter.
          string sourceName = (string)_revSourceReferenceMap.Get(sourceNo);
          key = sourceName + "!" + UMC;
          if(sid != null) {
            key = key + InterpretQuotes.FuturesDelimiter + sid;
          }

          // Unlike the other interpreters, this one always creates the record for an unknown key,
          // using the short name for all three name arguments.
          if((umcData = (UmcData)_umcReferenceMap.Get(key)) == null) {
            umcData = new UmcData(Int32.Parse(sourceNo), sourceName, UMC, shortName, shortName, shortName, FeedReceiver.iQuotes.ColumnCount, key, "", "");
            _umcReferenceMap.Add(key, umcData);
          }
          if(Futures == true && sid != null) {
            umcData.Fando = true;
            umcData.SID = sid;
          }
          else {
            umcData.Fando = false;
            umcData.SID = null;
          }

          //if the key exists in mdepth table
          if((mdepthPacket = (MDepthPacket)_mdepthTableMap.Get(key)) == null) {
            addToTable = true;
            mdepthPacket = umcData.MdepthPacket;
            mdepthPacket.SetDimensions(_numberOfFields, records);

            // If match found in UMCDetails table
            tokenValue = (sourceNo + ((_brkQuoteMdepth == true)? ".2" : "") + "!" + UMC + ((Futures == true && sid != null) ? "~" + sid : ""));
            if(_registeredKeysMap != null && !_registeredKeysMap.Contains(tokenValue)) {
              _registeredKeysMap.Add(tokenValue, 1);
            }
          }
          else {
            umcData.MdepthPacket = mdepthPacket;
          }

          mdepthPacket.ScripCode = UMC;
          mdepthPacket.DateStamp = dateStamp;
          mdepthPacket.IsFromFeed = true;

          // Resizes when the record count differs from the previous packet for this key, for
          // example moving from five levels to one.
          if(mdepthPacket.NumberOfRecords != records) {
            mdepthPacket.Realloc(_numberOfFields, records);
          }

          // Values fill field indexes 1..fields of each record in order; an empty value leaves the
          // previous content of that cell in place.
          for(int counter = 0; counter < records; counter++) {
            for(int counter1 = 0; counter1 < _numberOfFields; counter1++) {
              tokenValue = packet.NextToken();
              if(tokenValue.ToUpper().Equals(packetDelimiter) == false) {
                packet.NextToken();
                mdepthPacket.SetFieldValue(counter, (counter1 + 1), tokenValue);
              }
            }
          }
        }
        catch {
          _diagnosticInfo.BadPacketReceived();
          return null;
        }
        // Cached only after every value parsed without an exception.
        if(addToTable == true) {
          _mdepthTableMap.Add(key, mdepthPacket);
        }
        return umcData;
      }
    }

    /// <summary>
    /// Splits on '$': part 1 is the service number that picks the exchange prefix, and the text
    /// after '!' in part 2 is the code. For example "x$15$4.1!ABC" gives "NSE!ABC". Only existing
    /// records are updated. Unknown services return null, and parse errors count a bad packet.
    /// </summary>
    public UmcData interpretMDepthPacketAscii(string FeedData) {
      lock(objLockPacket) {
        try {
          MDepthPacket mdepthPacket = null;
          string key = null;
          string[] strPacket = FeedData.Split('$');
          switch(Int32.Parse(strPacket[1])) {
            case 2: //Services - BSE - MD5
              key = "BSE!" + strPacket[2].Split('!')[1];
              break;
            case 8: //Services - BSEAU - MD5
              key = "BSEAU!" + strPacket[2].Split('!')[1];
              break;
            case 10: //Services - BSE - MD100
              key = "BSE!" + strPacket[2].Split('!')[1];
              break;
            case 15: //Services - NSE - MD5
              key = "NSE!" + strPacket[2].Split('!')[1];
              break;
            case 20: //Services - NSEAU - MD5
              key = "NSEAU!" + strPacket[2].Split('!')[1];
              break;
            case 22: //Services - NSE - MD100
              key = "NSE!" + strPacket[2].Split('!')[1];
              break;
            case 26: //Services - CDNSE - MD5
              key = "CDNSE!" + strPacket[2].Split('!')[1];
              break;
            case 30: //Services - MCX - MD5
              key = "MCX!" + strPacket[2].Split('!')[1];
              break;
            case 35: //Services - NCDEX - MD1
              key = "NCDEX!" + strPacket[2].Split('!')[1];
              break;
            case 40: //Services - MCXSX - MD1
              key = "MCXSX!" + strPacket[2].Split('!')[1];
              break;
            case 45: //Services - TICKER - MD1
              // The ticker service takes its exchange from the number before '.' in the header, so
              // "4.1!ABC" gives "NSE!ABC"; an unmatched number leaves the key null and the packet
              // is dropped below.
              if(strPacket[2].Split('!')[0].Split('.')[0] == "4") //NSE CASH
                key = "NSE!" + strPacket[2].Split('!')[1];
              else if(strPacket[2].Split('!')[0].Split('.')[0] == "13") //CURRENCY
                key = "CDNSE!" + strPacket[2].Split('!')[1];
              else if(strPacket[2].Split('!')[0].Split('.')[0] == "1") //BSE CASH
                key = "BSE!" + strPacket[2].Split('!')[1];
              else if(strPacket[2].Split('!')[0].Split('.')[0] == "7") //DERIVATIVES
                key = "MCX!" + strPacket[2].Split('!')[1];
              else if(strPacket[2].Split('!')[0].Split('.')[0] == "8") //DERIVATIVES
                key = "NCDEX!" + strPacket[2].Split('!')[1];
              else if(strPacket[2].Split('!')[0].Split('.')[0] == "14") //CURRENCY
                key = "MCXSX!" + strPacket[2].Split('!')[1];
              else if(strPacket[2].Split('!')[0].Split('.')[0] == "17") //CURRENCY
                key = "CDBSE!" + strPacket[2].Split('!')[1];
              else if(strPacket[2].Split('!')[0].Split('.')[0] == "5") //DERIVATIVES
                key = "COMNSE!" + strPacket[2].Split('!')[1];
              else if(strPacket[2].Split('!')[0].Split('.')[0] == "2") //DERIVATIVES
                key = "COMBSE!" + strPacket[2].Split('!')[1];
              break;
            case 47: //Services - CDBSE - MD5
              key = "CDBSE!" + strPacket[2].Split('!')[1];
              break;
            case 53: //Services - OFSNSE - MD1
              key = "OFSNSE!" + strPacket[2].Split('!')[1];
              break;
            case 55: //Services - COMNSE - MD1
              key = "COMNSE!" + strPacket[2].Split('!')[1];
              break;
            case 59: //Services - COMANTICIPATION - MD1
              key = "COMNSE!" + strPacket[2].Split('!')[1];
              break;
            default: //Services with no depth.. so returns null
              break;
          }

          if(!string.IsNullOrEmpty(key)) {
            // Counted as a futures-style depth packet whatever the service, because the flag is
            // passed as true.
            _diagnosticInfo.MdepthPacketReceived(true);
          }
          else {
            return null;
          }

          UmcData UmcRec;
          // A key with no UmcData is not created here; the method then returns null without
          // counting an error.
          if((UmcRec = (UmcData)_umcReferenceMap.Get(key)) != null) {
            mdepthPacket = UmcRec.MdepthPacket;
            if(mdepthPacket != null) {
              // The whole raw string goes to the depth packet together with the exchange prefix,
              // for example "NSE", so the packet parses its own values.
              mdepthPacket.setAllFieldValue(FeedData, key.Split('!')[0]);
              if(_mdepthTableMap.Get(key) == null) {
                _mdepthTableMap.Add(key, mdepthPacket);
              }
            }
          }
          //**********Changes done for CMD**********//
          try {
            // When the configured CMD symbol matches, non-zero-quantity buy rows are published
            // best rate first and sell rows lowest rate first. A null depth packet throws here,
            // and the empty catch swallows it so the record is still returned.
            if(ConfigurationService.IsCMD && ConfigurationService.CMDSymbol.ToUpper().Equals(mdepthPacket.ShortName.ToUpper())) {
              lock(objMPPacket) {
                DataTable dtCurBuy = new DataTable();
                DataRow[] dtrows = null;
                dtrows = ConfigurationService.BestBuyTable.Select("BestBuyQty <> 0", "BestBuyRate desc");
                if(dtrows != null && dtrows.Length > 0) {
                  // Clone copies only the schema, so the qualifying rows are added one by one from
                  // their ItemArray values.
                  dtCurBuy = ConfigurationService.BestBuyTable.Clone();
                  foreach(DataRow dr in dtrows) {
                    object[] objValues = dr.ItemArray;
                    dtCurBuy.Rows.Add(objValues);
                  }
                }
                // With no qualifying buy rows an empty new table is published; on the sell side
                // the variable was just set to null, so dtCMPSell receives null in that case.
                ConfigurationService.dtCMPBuy = dtCurBuy;

                dtCurBuy = null;
                dtrows = null;
                dtrows = ConfigurationService.BestSellTable.Select("BestSellQty <> 0", "BestSellRate");
                if(dtrows != null && dtrows.Length > 0) {
                  dtCurBuy = ConfigurationService.BestSellTable.Clone();
                  foreach(DataRow dr in dtrows) {
                    object[] objValues = dr.ItemArray;
                    dtCurBuy.Rows.Add(objValues);
                  }
                }
                ConfigurationService.dtCMPSell = dtCurBuy;
              }
            }
          }
          catch {
            // Do Nothing...
          }

          //**********Changes done for CMD**********//
          return UmcRec;
        }
        catch {
          _diagnosticInfo.BadPacketReceived();
          return null;
        }
      }
    }

    /// <summary>
    /// Expects sourceNo, packet type, date, code, an SID when Futures is set, the record count,
    /// then records × fieldPositions[0] values. Unless this is a log feed, a sent-packet count and
    /// a sequence number follow. The value layout comes from addPacket.
    /// </summary>
    public UmcData interpretPacket(Tokenizer packet, bool Futures) {
      lock(objLockPacket) {
        if(packet == null) {
          return null;
        }

        string tokenValue = "";

        //Added code to test packet is in the UMC format
        string packetDelimiter = FeedReader.FeedReader.PACKETDELIMITER.ToUpper();

        // If Futures - there will be a extra qualifier after scripCode
        // This is SID and used only while comparing this with the FandO list
        string sid = null;
        bool addToTable = false;
        _lastSourceNo = null;
        _lastPacketType = null;
        _lastPacketArray = null;

        UmcData umcData;
        MDepthPacket mdepthPacket;
        string key;

        try {
          string sourceNo = packet.NextToken();
          _lastSourceNo = sourceNo;
          if(sourceNo.ToUpper().Equals(packetDelimiter) == false) {
            // The packet is in the UMC format so just move the delimiter
            packet.NextToken();
          }
          else {
            sourceNo = "";
          }

          string pType = packet.NextToken();
          _lastPacketType = pType;
          if(pType.ToUpper().Equals(packetDelimiter) == false) {
            packet.NextToken();
          }
          else {
            pType = "";
          }

          // "1" and "5" give "1.5"; without a matching addPacket entry the packet is counted as
          // bad.
          key = sourceNo + "." + pType;
          int[] fieldPositions;
          if((fieldPositions = (int[])_packetReferenceMap.Get(key)) == null) {
            _diagnosticInfo.BadPacketReceived();
            return null;
          }
          _lastPacketArray = fieldPositions;

          string date = packet.NextToken();
          if(date.ToUpper().Equals(packetDelimiter) == false) {
            packet.NextToken();
          }
          else {
            date = "";
          }

          string scripCode = packet.NextToken();
          if(scripCode.ToUpper().Equals(packetDelimiter) == false) {
            packet.NextToken();
          }
          else {
            scripCode = "";
          }
          //See UmcData for why scripCode is - toUpper
          scripCode = scripCode.ToUpper();

          if(Futures == true) {
            // Futures 
            // retreive sid
            //See UmcData for why sid is - toUpper
            sid = packet.NextToken().ToUpper();
            if(sid.ToUpper().Equals(packetDelimiter) == false) {
              packet.NextToken();
            }
            else {
              // Unlike interpretUMCPacket, an empty SID is kept as "": the key still gets the
              // delimiter appended and the record is marked as futures with an empty SID.
              sid = "";
            }
          }
          tokenValue = packet.NextToken();
          if(tokenValue.ToUpper().Equals(packetDelimiter) == false) {
            packet.NextToken();
          }
          else {
            tokenValue = "";
          }
          int records = Int32.Parse(tokenValue);
          if(records <= 0) {
            _diagnosticInfo.BadPacketReceived();
            return null;
          }

          string sourceName = (string)_revSourceReferenceMap.Get(sourceNo);
          key = sourceName + "!" + scripCode;
          if(sid != null) {
            key = key + InterpretQuotes.FuturesDelimiter + sid;
          }
          if((umcData = (UmcData)_umcReferenceMap.Get(key)) == null) {
            // Keys nobody asked for are counted and dropped unless AllKeys was set.
            if(_addAllKeys == false) {
              _diagnosticInfo.UnrequestedPackets();
              return null;
            }
            umcData = new UmcData(Int32.Parse(sourceNo), sourceName, scripCode, scripCode, scripCode, scripCode, FeedReceiver.iQuotes.ColumnCount, key, "", "");
            _umcReferenceMap.Add(key, umcData);
          }
          if(Futures == true && sid != null) {
            umcData.Fando = true;
            umcData.SID = sid;
          }
          else {
            umcData.Fando = false;
            umcData.SID = null;
          }

          //if the key exists in mdepth table
          if((mdepthPacket = (MDepthPacket)_mdepthTableMap.Get(key)) == null) {
            addToTable = true;
            mdepthPacket = umcData.MdepthPacket;
            // Width comes from the shared field count set by addFields or by the last UMC packet,
            // not from this packet.
            mdepthPacket.SetDimensions(_numberOfFields, records);
          }
          else {
            umcData.MdepthPacket = mdepthPacket;
          }

          if(mdepthPacket.NumberOfRecords != records) {
            mdepthPacket.Realloc(_numberOfFields, records);
          }

          mdepthPacket.DateStamp = date;
          mdepthPacket.IsFromFeed = true;

          for(int counter = 0; counter < records; counter++) {
            // With positions [2, 2, 1], the first value of each record goes to field 2 and the
            // second to field 1; empty values are skipped.
            for(int counter1 = 0; counter1 < fieldPositions[0]; counter1++) {
              tokenValue = packet.NextToken();
              if(tokenValue.ToUpper().Equals(packetDelimiter) == false) {
                packet.NextToken();
              }
              else {
                tokenValue = "";
              }
              if(!tokenValue.ToUpper().Equals("")) {
                mdepthPacket.SetFieldValue(counter, fieldPositions[counter1 + 1], tokenValue);
              }
            }
          }
          if(_isItLogFeed == false) {
            // sent packets
            tokenValue = packet.NextToken();
            if(tokenValue.ToUpper().Equals(packetDelimiter) == false) {
              packet.NextToken();
            }
            else {
              tokenValue = "";
            }
            // An empty token makes Int64.Parse throw, which rejects the whole packet, including
            // the values already stored.
            _diagnosticInfo.PacketsSentFromServer(Int64.Parse(tokenValue));

            //sequence number
            tokenValue = packet.NextToken();
            if(tokenValue.ToUpper().Equals(packetDelimiter) == false) {
              packet.NextToken();
            }
            else {
              tokenValue = "";
            }
            long seqNo = Int64.Parse(tokenValue);
            // Int64.MaxValue marks a packet with no earlier sequence, so no loss is reported.
            // Otherwise the gap is counted: a previous 10 and a new 13 report 2 lost.
            if(mdepthPacket.SequenceNumber != Int64.MaxValue) {
              _diagnosticInfo.LostPackets(seqNo - (mdepthPacket.SequenceNumber + 1));
            }
            mdepthPacket.SequenceNumber = seqNo;
          }
        }
        catch {
          _diagnosticInfo.BadPacketReceived();
          return null;
        }
        if(addToTable == true) {
          _mdepthTableMap.Add(key, mdepthPacket);
        }
        _diagnosticInfo.MdepthPacketReceived(Futures);
        return umcData;
      }
    }

    /// <summary>
    /// Values are not read from the buffer here but fetched through iQuotes.getValue by the indexes
    /// in structure. Row 0 holds the index of the record count, and each later row holds a field
    /// name, a value index and a target field position.
    /// </summary>
    public UmcData interpretBinaryPacket(MemoryStream buffer, object[][] structure, int service, int source,
      int pType, string date, string sid, string scripCode, InterpretQuotes iQuotes) {

      lock(objMPPacket) {
        packetBuffer = new BinaryReader(buffer);

        UmcData umcData = null;
        bool addToTable = false;
        int records = 0;
        _lastSourceNo = string.Concat(source);
        _lastPacketType = string.Concat(pType);
        object[] fieldRow = null;
        string sourceName = (string)_revSourceReferenceMap.Get(string.Concat(source));
        string key = sourceName + "!" + scripCode;

        //Qualifer in the services.... ex. 11 for FandO and 12 for FandO Mdepth
        string mapkey = key;
        // The SID is part of the key only for futures depth packets; other services ignore it.
        if(string.IsNullOrEmpty(sid) == false && service == FANDOMDEPTH)
          mapkey = mapkey + InterpretQuotes.FuturesDelimiter + sid;

        if((umcData = (UmcData)_umcReferenceMap.Get(mapkey)) == null) {
          if(_addAllKeys == false) {
            _diagnosticInfo.UnrequestedPackets();
            return null;
          }
          umcData = new UmcData(source, sourceName, scripCode, scripCode, scripCode, scripCode, FeedReceiver.iQuotes.ColumnCount, mapkey, "", "");
          _umcReferenceMap.Add(mapkey, umcData);
        }

        // A null structure leaves the count at 0, so the packet is rejected just below.
        if(structure != null) {
          fieldRow = structure[0];
          try {
            records = Int32.Parse(iQuotes.getValue((int)fieldRow[1]));
          }
          catch {
            _diagnosticInfo.BadPacketReceived();
            return null;
          }
        }

        if(records <= 0) {
          _diagnosticInfo.BadPacketReceived();
          return null;
        }

        if((service == FANDOMDEPTH) && (!string.IsNullOrEmpty(sid))) {
          umcData.Fando = true;
          umcData.SID = sid;
        }
        else {
          umcData.Fando = false;
          umcData.SID = null;
        }

        // The table key is built from the record's upper-cased code, so it matches lookups made
        // through getMDepthPacket.
        string tableKey = sourceName + "!" + umcData.ScripCode.ToUpper() + (((service == FANDOMDEPTH) && (!string.IsNullOrEmpty(sid))) ? FUTURESDELIMITER + sid : "");
        MDepthPacket mdepthPacket;
        // Sized with the shared field count on first sight and cached at the end, as in the
        // tokenized interpreters.
        if((mdepthPacket = (MDepthPacket)_mdepthTableMap.Get(tableKey)) == null) {
          addToTable = true;
          mdepthPacket = umcData.MdepthPacket;
          mdepthPacket.SetDimensions(_numberOfFields, records);
        }
        else {
          umcData.MdepthPacket = mdepthPacket;
        }

        if(mdepthPacket.NumberOfRecords != records) {
          mdepthPacket.Realloc(_numberOfFields, records);
        }

        mdepthPacket.DateStamp = date;

        for(int counter = 0; counter < records; counter++) {
          // Starts at row 1 because row 0 only locates the record count; for each record, every
          // field row is fetched again and stored at position fieldRow[2].
          for(int counter1 = 1; counter1 < structure.Length; counter1++) {
            try {
              fieldRow = structure[counter1];

              key = iQuotes.getValue((int)fieldRow[1]);
              // Changes done for CMD....
              try {
                // For the CMD symbol, buy and sell fields other than the flags also go into the
                // best-rate tables. NSE, CDNSE and MCX use row counter, while BSE, MCXSX and NCDEX
                // use counter + 5, so record 0 lands in row 5. Errors here are ignored.
                if(ConfigurationService.IsCMD && ConfigurationService.CMDSymbol.ToUpper().Equals(mdepthPacket.ShortName.ToUpper())) {
                  if(Convert.ToString(mdepthPacket.MapKey.Split('!')[0]).Equals("NSE") || Convert.ToString(mdepthPacket.MapKey.Split('!')[0]).Equals("CDNSE") || Convert.ToString(mdepthPacket.MapKey.Split('!')[0]).Equals("MCX")) {
                    if(Convert.ToString(fieldRow[0]).ToUpper().Contains("BUY") == true && Convert.ToString(fieldRow[0]).ToUpper().Equals("BUYFLAG") == false) {
                      mdepthPacket.SetFieldValueWithBuyTable(counter, Convert.ToString(fieldRow[0]), key);
                    }
                    else if(Convert.ToString(fieldRow[0]).ToUpper().Contains("SELL") == true && Convert.ToString(fieldRow[0]).ToUpper().Equals("SELLFLAG") == false) {
                      mdepthPacket.SetFieldValueWithSellTable(counter, Convert.ToString(fieldRow[0]), key);
                    }
                  }
                  else if(Convert.ToString(mdepthPacket.MapKey.Split('!')[0]).Equals("BSE") || Convert.ToString(mdepthPacket.MapKey.Split('!')[0]).Equals("MCXSX") || Convert.ToString(mdepthPacket.MapKey.Split('!')[0]).Equals("NCDEX")) {
                    if(Convert.ToString(fieldRow[0]).ToUpper().Contains("BUY") == true && Convert.ToString(fieldRow[0]).ToUpper().Equals("BUYFLAG") == false) {
                      mdepthPacket.SetFieldValueWithBuyTable(counter + 5, Convert.ToString(fieldRow[0]), key);
                    }
                    else if(Convert.ToString(fieldRow[0]).ToUpper().Contains("SELL") == true && Convert.ToString(fieldRow[0]).ToUpper().Equals("SELLFLAG") == false) {
                      mdepthPacket.SetFieldValueWithSellTable(counter + 5, Convert.ToString(fieldRow[0]), key);
                    }
                  }
                }
              }
              catch {
                // Do Nothing...
              }
              // Changes done for CMD end....
              mdepthPacket.SetFieldValue(counter, (int)fieldRow[2], key);
            }
            catch {
              // A failure while storing a field returns null without counting a bad packet or
              // caching, and values already written stay in the packet.
              return null;
            }
          }
        }

        try {
          // Rebuilds the published CMD buy and sell tables in the same way as the ASCII path,
          // after all records are stored.
          if(ConfigurationService.IsCMD && ConfigurationService.CMDSymbol.ToUpper().Equals(mdepthPacket.ShortName.ToUpper())) {
            lock(objMPPacket) {
              DataTable dtCurBuy = new DataTable();
              DataRow[] dtrows = null;
              dtrows = ConfigurationService.BestBuyTable.Select("BestBuyQty <> 0", "BestBuyRate desc");
              if(dtrows != null && dtrows.Length > 0) {
                dtCurBuy = ConfigurationService.BestBuyTable.Clone();
                foreach(DataRow dr in dtrows) {
                  object[] objValues = dr.ItemArray;
                  dtCurBuy.Rows.Add(objValues);
                }
              }
              ConfigurationService.dtCMPBuy = dtCurBuy;

              dtCurBuy = null;
              dtrows = null;
              dtrows = ConfigurationService.BestSellTable.Select("BestSellQty <> 0", "BestSellRate");
              if(dtrows != null && dtrows.Length > 0) {
                dtCurBuy = ConfigurationService.BestSellTable.Clone();
                foreach(DataRow dr in dtrows) {
                  object[] objValues = dr.ItemArray;
                  dtCurBuy.Rows.Add(objValues);
                }
              }
              ConfigurationService.dtCMPSell = dtCurBuy;
            }
          }
        }
        catch {
          // Do Nothing...
        }

        if(addToTable == true) {
          // Stored under tableKey, which uses the record's upper-cased code and so matches
          // getMDepthPacket's upper-cased lookup.
          _mdepthTableMap.Add(tableKey, mdepthPacket);
        }
        _diagnosticInfo.MdepthPacketReceived(service == FANDOMDEPTH);
        return umcData;
      }
    }

    public string getSourceNumber(string sourceName) {
      // Name lookup is case- and padding-insensitive; an unknown name gives null, and a null name
      // throws.
      return _sourceReferenceMap.Get(sourceName.ToUpper().Trim()) as string;
    }

    public string getSourceName(string sourceNumber) {
      return null;
    }

    public string getSourceName(int sourceNumber) {
      return null;
    }

    /// <summary>
    /// Upper-cases the key before lookup, so "bse!abc" finds "BSE!ABC"; a null key throws inside
    /// the try and yields null.
    /// </summary>
    public MDepthPacket getMDepthPacket(string key) {
      lock(objMDPacket) 
      try {
        if(_mdepthTableMap == null) {
          return null;
        }
        return (_mdepthTableMap.Get(key.ToUpper()) as MDepthPacket);
      }
      catch {
        return null;
      }
    }

    public bool isValidFieldName(string fieldName) {
      return false;
    }

    public string getFieldValue(string UMC, string fldName, int recordNumber) {
      return null;
    }

    /// <summary>
    /// Returns the 1-based index assigned by addFields, or -1 when the field or the map is missing;
    /// a null name throws.
    /// </summary>
    public int getFieldIndex(string fldName) {
      if(fieldReference == null) {
        return -1;
      }
      object fieldIndex = fieldReference.Get(fldName.ToUpper());
      if(fieldIndex == null) {
        return -1;
      }
      return (int)fieldIndex;
    }

    public void deleteFromMdepth(string key) {
    }

    public int getNumberOfRecords(string sourceName, string UMC) {
      return 0;
    }
  }
}
