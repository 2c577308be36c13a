/*
 * Looks up the master record of one scrip for a given exchange, first through a cache keyed by
 * mapKey and otherwise by building a single SELECT against an exchange-specific scrip master
 * table. Markers in the key ("~F", "~O", "~S"), the exchange and the sign of UMC choose an
 * instrument code, and the exchange switch together with that code choose the table and the WHERE
 * clause. When UMC is non-empty, the query that gets built is a Token lookup; without UMC the
 * mapKey is split on ':' into short name, expiry, option type and strike. Text values are spliced
 * in through EscapeSqlText and numeric ones through EscapeSqlNumber, and the first matching row
 * becomes the returned ExternalFields through FillExternalObjects.
 */
using System;
using System.Data;
using System.Globalization;
using EltaDor.Framework.Trading;
using EltaDor.DAL;



namespace EltaDor.Framework.Services
{
    public partial class LookUpService
    {
        #region Methods
        /// <summary>
        /// Returns null in several cases: a blank mapKey or exchange, an exchange/instrument pair
        /// with no branch, a key with too few ':' segments, or a query that finds no rows.
        /// Malformed keys can also throw from Substring instead of returning null. The result comes
        /// from one of two places: the cache hit below, or element 0 of the array that
        /// FillExternalObjects fills.
        /// </summary>
        public static ExternalFields GetScripCodeDetailsData(string exchange, string mapKey, string UMC)
        {

            // Holds the cache lookup result and is returned only on the cache path; the database
            // path returns from its own local array instead.
            ExternalFields Obj_ExeFeildsOut;

            // The cache is consulted only for a non-blank mapKey, and UMC plays no part in it, so
            // a cached entry for the key is returned even when UMC names a different token.
            if (mapKey != null && mapKey.Trim().Length > 0)
            {

                // A null result means nothing is cached under this key, and control moves on to
                // the database query.
                Obj_ExeFeildsOut = GetCachedDataByDFCMapKey(mapKey);

                if (Obj_ExeFeildsOut != null)
                {
                    // An entry cached under the same key but recorded for another exchange is
                    // dropped. For example, a key cached with EXCHANGE "BSE" and requested for
                    // "NSE" falls through to the database. The comparison is exact and
                    // case-sensitive.
                    if (exchange != Obj_ExeFeildsOut.GetFieldValue("EXCHANGE").ToString())
                        Obj_ExeFeildsOut = null;
                }

                // Only a cache entry that survived the exchange check short-circuits the method.
                if (Obj_ExeFeildsOut != null)
                    return Obj_ExeFeildsOut;
            }

            // Both values must be non-blank for a query to be built, so mapKey is required even
            // when the lookup will end up using UMC as a Token. When this test fails, the else
            // branch returns null at once.
            if (exchange != null && exchange.Trim().Length > 0 && mapKey != null && mapKey.Trim().Length > 0)
            {
                // Stays empty unless one branch of the exchange switch assigns it. The check after
                // the switch relies on that, treating an empty string as "no query" and skipping
                // the database.
                string sSql = string.Empty;
                // Names the table the rows came from; it is passed to FillExternalObjects
                // alongside the rows and must be non-blank for a result to be built.
                string _scripMaster = string.Empty;
                // Each futures/options branch splits the key on ':' into short name, expiry,
                // option type and strike, in that order.
                char[] separatorColon = { ':' };
                // Declared once per call and only ever added to; each call runs at most one branch
                // of the switch, so it is still 0 whenever a branch adds a parsed expiry prefix to
                // it.
                int dateAdd = 0;
                sSql = string.Empty;
                string _vchInstrument = string.Empty;
                // The markers are tested in this order and may appear anywhere in the key
                // (Contains), so a key holding both "~F" and "~O" is treated as futures. For
                // example, "ABC~F:EXP1" yields "F".
                if (mapKey.Contains("~F"))
                {
                    _vchInstrument = "F";
                }
                else if (mapKey.Contains("~O"))
                {
                    _vchInstrument = "O";
                }
                else if (mapKey.Contains("~S"))
                {
                    _vchInstrument = "S";
                }
                else if (exchange.ToUpper().Equals("CDNSE") || exchange.ToUpper().Equals("CDBSE") || exchange.ToUpper().Equals("MCXSX"))
                {
                    _vchInstrument = "ST";
                }
                else if (UMC != null && UMC.StartsWith("-"))// UMC value always start from "-"(-) when we use the SubInstrument.
                {
                    _vchInstrument = "I";
                }
                else
                {
                    // The default code: a key without markers on a non-currency exchange, with UMC
                    // empty or not starting with "-", is treated as equity.
                    _vchInstrument = "E";
                }
                // The switch cases are matched exactly. An exchange not listed here, or an
                // instrument code with no branch under its exchange, leaves sSql empty, and the
                // method ends at the final return null without touching the database.
                switch (exchange)
                {
                    #region BSE-BSEAU
                    case "BSE"://BSE
                    case "BSEAU"://BSEAU
                        {
                            // BSE has no "S" branch, so a key containing "~S" on BSE or BSEAU
                            // builds no query and yields null.
                            switch (_vchInstrument)
                            {
                                #region I-SnI Equity
                                case "I"://I
                                    {
                                        _scripMaster = "BSEScripMaster";
                                        // Without a Token, the key is read as short name followed
                                        // by a two-character series. For example, "ABCDEQ" gives
                                        // ShortName "ABCD" and Series "EQ". A trimmed key shorter
                                        // than two characters makes Substring throw
                                        // ArgumentOutOfRangeException.
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            string strMapKey = mapKey;
                                            strMapKey = mapKey.Substring(0, mapKey.Trim().Length - 2);
                                            string strSeries = mapKey.Substring(mapKey.Trim().Length - 2);
                                            sSql = "SELECT * FROM BSEScripMaster WHERE ShortName = '" + EscapeSqlText(strMapKey) + "' AND Series = '" + EscapeSqlText(strSeries) + "'";
                                        }
                                        else
                                        {
                                            // A UMC that fails the numeric check in
                                            // EscapeSqlNumber becomes the text NULL. "Token= NULL"
                                            // matches no row under SQL comparison rules, so the
                                            // method returns null.
                                            sSql = "SELECT * from BSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion

                                #region E-Equity
                                case "E"://E
                                    {
                                        _scripMaster = "BSEScripMaster";
                                        // Unlike the NSE equity branch, BSE equity uses the whole
                                        // key as ShortName with no series split.
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            string strMapKey = mapKey;
                                            sSql = "SELECT * FROM BSEScripMaster WHERE ShortName = '" + EscapeSqlText(strMapKey) + "'";
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from BSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion

                                #region F-Futures
                                case "F"://F
                                    {
                                        _scripMaster = "FOBSEScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            // The futures key must have at least two ':' segments,
                                            // and the first must contain "~". For example,
                                            // "ABC~F:EXP1" gives ShortName "ABC" and ExpiryMonth
                                            // "EXP1". Any later segments are ignored. A single
                                            // segment builds no query, and a first segment without
                                            // "~" makes Substring(0, -1) throw.
                                            String[] mappedKeyParent = mapKey.Split(separatorColon);
                                            if (mappedKeyParent.Length > 1)
                                            {
                                                string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                                string strExpiryMonth = mappedKeyParent[1];//2009-12-3W

                                                // LIKE 'FUT%' accepts any InstrumentName that begins
                                                // with FUT. The expiry segment is compared as-is,
                                                // without the reformatting the MCX branches apply.
                                                sSql = "SELECT * from FOBSEScripMaster WHERE InstrumentName LIKE 'FUT%' " +
                                                                        "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                        "AND ExpiryMonth = '" + EscapeSqlText(strExpiryMonth) + "'";
                                            }
                                        }
                                        else
                                        {
                                            // Any non-empty UMC, including a negative one, selects
                                            // by Token and ignores the key's segments.
                                            sSql = "SELECT * from FOBSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion

                                #region O-Options
                                case "O"://O
                                    {
                                        _scripMaster = "FOBSEScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            String[] mappedKeyParent = mapKey.Split(separatorColon);
                                            // Options need at least four segments: short name with
                                            // marker, expiry, option type, strike. For example,
                                            // "ABC~O:EXP1:CE:1240" gives ShortName "ABC",
                                            // ExpiryMonth "EXP1", OptionType "CE" and StrikePrice
                                            // 1240. With three segments or fewer, no query is
                                            // built.
                                            if (mappedKeyParent.Length > 3)
                                            {
                                                string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                                string strOptionType = mappedKeyParent[2];
                                                string strExpiryMonth = mappedKeyParent[1];//2009-12-3W
                                                string strStrikePrice = mappedKeyParent[3];//1240

                                                // A strike that fails the numeric check is spliced
                                                // as NULL, so "StrikePrice = NULL" matches nothing
                                                // and the call returns null.
                                                sSql = "SELECT * from FOBSEScripMaster WHERE InstrumentName LIKE 'OPT%' " +
                                                                        "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                        "AND ExpiryMonth = '" + EscapeSqlText(strExpiryMonth) + "'" +
                                                                        " AND StrikePrice = " + EscapeSqlNumber(strStrikePrice) + " AND OptionType ='" + EscapeSqlText(strOptionType) + "'";
                                            }
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from FOBSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion
                            }
                        }
                        break;
                    #endregion

                    #region NSE-NSEAU
                    case "NSE"://NSE
                    case "NSEAU"://NSEAU
                        {
                            // NSE mirrors BSE, but adds an "S" branch and reads derivatives from
                            // the FO table rather than the equity table.
                            switch (_vchInstrument)
                            {
                                #region I-SnI Equity
                                case "I"://I
                                    {
                                        _scripMaster = "NSEScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            string strMapKey = mapKey;
                                            // As in the BSE branch, the last two characters of the
                                            // trimmed key become Series and the rest becomes
                                            // ShortName.
                                            strMapKey = mapKey.Substring(0, mapKey.Trim().Length - 2);
                                            string strSeries = mapKey.Substring(mapKey.Trim().Length - 2);
                                            sSql = "SELECT * FROM NSEScripMaster WHERE ShortName = '" + EscapeSqlText(strMapKey) + "' AND Series = '" + EscapeSqlText(strSeries) + "'";
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from NSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion

                                #region S-SnI FNO
                                case "S"://S
                                    {
                                        // The "S" branch compares the whole key, marker text
                                        // included, against ShortName. For example, "ABC~S" is
                                        // looked up as-is, with no split on ':' or '~'.
                                        _scripMaster = "FONSEScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            string strMapKey = mapKey;
                                            sSql = "SELECT * FROM FONSEScripMaster WHERE ShortName = '" + EscapeSqlText(strMapKey) + "'";
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from FONSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion

                                #region E-Equity
                                case "E"://E
                                    {
                                        _scripMaster = "NSEScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            string strMapKey = mapKey;
                                            // NSE equity splits off a two-character series,
                                            // whereas BSE equity does not.
                                            strMapKey = mapKey.Substring(0, mapKey.Trim().Length - 2);
                                            string strSeries = mapKey.Substring(mapKey.Trim().Length - 2);
                                            sSql = "SELECT * FROM NSEScripMaster WHERE ShortName = '" + EscapeSqlText(strMapKey) + "' AND Series = '" + EscapeSqlText(strSeries) + "'";
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from NSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion

                                #region F-Futures
                                case "F"://F
                                    {
                                        _scripMaster = "FONSEScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            // Uses the same two-segment futures key format as the
                                            // BSE branch, against the NSE derivatives table.
                                            String[] mappedKeyParent = mapKey.Split(separatorColon);
                                            if (mappedKeyParent.Length > 1)
                                            {
                                                string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                                string strExpiryMonth = mappedKeyParent[1];//2009-12-3W

                                                sSql = "SELECT * from FONSEScripMaster WHERE InstrumentName LIKE 'FUT%' " +
                                                                        "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                        "AND ExpiryMonth = '" + EscapeSqlText(strExpiryMonth) + "'";
                                            }
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from FONSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion

                                #region O-Options
                                case "O"://O
                                    {
                                        _scripMaster = "FONSEScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            // Uses the same four-segment option key as the BSE
                                            // branch, and the same row-less result for a
                                            // non-numeric strike.
                                            String[] mappedKeyParent = mapKey.Split(separatorColon);
                                            if (mappedKeyParent.Length > 3)
                                            {
                                                string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                                string strOptionType = mappedKeyParent[2];
                                                string strExpiryMonth = mappedKeyParent[1];//2009-12-3W
                                                string strStrikePrice = mappedKeyParent[3];//1240

                                                sSql = "SELECT * from FONSEScripMaster WHERE InstrumentName LIKE 'OPT%' " +
                                                                        "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                        "AND ExpiryMonth = '" + EscapeSqlText(strExpiryMonth) + "'" +
                                                                        " AND StrikePrice = " + EscapeSqlNumber(strStrikePrice) + " AND OptionType ='" + EscapeSqlText(strOptionType) + "'";
                                            }
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from FONSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion
                            }
                        }
                        break;
                    #endregion

                    #region NCDEX
                    // These are separate if blocks rather than a switch. Since _vchInstrument
                    // holds a single code, at most one of them runs. The "ST" code cannot arise
                    // for NCDEX, because only the three currency exchanges receive it.
                    case "NCDEX":
                        {
                            if (_vchInstrument.Equals("S"))
                            {
                                _scripMaster = "NCDEXScripMaster";
                                if (string.IsNullOrEmpty(UMC))
                                {
                                    string strMapKey = mapKey;
                                    sSql = "SELECT * FROM NCDEXScripMaster WHERE ShortName = '" + EscapeSqlText(strMapKey) + "'";
                                }
                                else
                                {
                                    sSql = "SELECT * from NCDEXScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                }
                            }
                            if (_vchInstrument.Equals("I"))
                            {
                                _scripMaster = "NCDEXScripMaster";
                                if (string.IsNullOrEmpty(UMC))
                                {
                                    // The "I" and "E" branches build the same query: a ShortName
                                    // match on the whole key, limited to InstrumentName values
                                    // starting with COMDTY.
                                    sSql = "SELECT * from NCDEXScripMaster WHERE InstrumentName LIKE 'COMDTY%' AND ShortName = '" + EscapeSqlText(mapKey) + "'";
                                }
                                else
                                {
                                    sSql = "SELECT * from NCDEXScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                }

                            }
                            if (_vchInstrument.Equals("E"))
                            {
                                _scripMaster = "NCDEXScripMaster";
                                if (string.IsNullOrEmpty(UMC))
                                {
                                    sSql = "SELECT * from NCDEXScripMaster WHERE InstrumentName LIKE 'COMDTY%' AND ShortName = '" + EscapeSqlText(mapKey) + "'";
                                }
                                else
                                {
                                    sSql = "SELECT * from NCDEXScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                }
                            }
                            if (_vchInstrument.Equals("F"))
                            {
                                _scripMaster = "NCDEXScripMaster";
                                if (string.IsNullOrEmpty(UMC))
                                {
                                    String[] mappedKeyParent = mapKey.Split(separatorColon);
                                    // The futures key needs two segments; the expiry is taken
                                    // verbatim.
                                    if (mappedKeyParent.Length > 1)
                                    {
                                        string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                        string strExpiryMonth = mappedKeyParent[1];//2009-12-3W
                                        sSql = "SELECT * from NCDEXScripMaster WHERE InstrumentName LIKE 'FUT%' " +
                                                                "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                              "AND ExpiryMonth ='" + EscapeSqlText(strExpiryMonth) + "'";
                                    }
                                }
                                else
                                {
                                    sSql = "SELECT * from NCDEXScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                }
                            }
                            if (_vchInstrument.Equals("O"))
                            {
                                _scripMaster = "NCDEXScripMaster";
                                if (string.IsNullOrEmpty(UMC))
                                {
                                    String[] mappedKeyParent = mapKey.Split(separatorColon);
                                    // NCDEX options also need only two segments and filter on
                                    // neither strike nor option type, so several rows can match.
                                    // Only the first one becomes the result.
                                    if (mappedKeyParent.Length > 1)
                                    {
                                        string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                        string strExpiryMonth = mappedKeyParent[1];//2009-12-3W
                                        sSql = "SELECT * from NCDEXScripMaster WHERE InstrumentName LIKE 'OPT%' " +
                                                                 "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                 "AND ExpiryMonth ='" + EscapeSqlText(strExpiryMonth) + "'";
                                    }
                                }
                                else
                                {
                                    sSql = "SELECT * from NCDEXScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                }
                            }
                        }
                        break;
                    #endregion

                    #region MCX
                    case "MCX"://MCX
                        {
                            // The table name is set before the instrument is tested, so an
                            // unmatched code leaves _scripMaster filled but sSql empty, and the
                            // method still returns null.
                            _scripMaster = "MCXScripMaster";
                            if (_vchInstrument.Equals("I"))
                            {
                                if (string.IsNullOrEmpty(UMC))
                                {
                                    // The "I" branch matches InstrumentName values starting with
                                    // COM. The "E" branch below uses LIKE 'COM' with no wildcard,
                                    // which matches only the exact value COM.
                                    sSql = "SELECT * from MCXScripMaster WHERE InstrumentName LIKE 'COM%' AND ShortName = '" + EscapeSqlText(mapKey) + "'";
                                }
                                else
                                {
                                    sSql = "SELECT * from MCXScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                }
                            }
                            if (_vchInstrument.Equals("E"))
                            {
                                if (string.IsNullOrEmpty(UMC))
                                {
                                    sSql = "SELECT * from MCXScripMaster WHERE InstrumentName LIKE 'COM' AND ShortName = '" + EscapeSqlText(mapKey) + "'";
                                }
                                else
                                {
                                    sSql = "SELECT * from MCXScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                }

                            }
                            if (_vchInstrument.Equals("F"))
                            {
                                if (string.IsNullOrEmpty(UMC))
                                {
                                    // Worked trace: for the segment "07-17W", strExpiryMonth
                                    // becomes "07". _monthValue takes the 3 characters after the
                                    // dash, "17W". ISNumeric accepts "07", so it converts to 7,
                                    // adding the zero dateAdd leaves 7, and ExpiryMonth becomes
                                    // "7-17W" (leading zero dropped).
                                    String[] mappedKeyParent = mapKey.Split(separatorColon);
                                    if (mappedKeyParent.Length > 1)
                                    {
                                        string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                        // A segment with no dash makes Substring(0, -1) throw.
                                        // Fewer than three characters after the dash makes the
                                        // next Substring throw ArgumentOutOfRangeException.
                                        string strExpiryMonth = mappedKeyParent[1].Substring(0, (mappedKeyParent[1]).IndexOf("-"));//2009-12-3W
                                        string _monthValue = mappedKeyParent[1].Substring((mappedKeyParent[1]).IndexOf("-") + 1, 3);// IF the key for week 07-17W
                                        string _orgMonthValue = strExpiryMonth;

                                        // When ISNumeric rejects the prefix, strExpiryMonth stays
                                        // as the bare prefix, such as "AB", with no "-suffix"
                                        // appended, and that bare value is what the query
                                        // compares.
                                        if (ISNumeric(_orgMonthValue))
                                        {
                                            dateAdd = Convert.ToInt32(_orgMonthValue) + dateAdd;
                                            // Either arm produces "<number>-<suffix>", so a suffix
                                            // starting with "W" ends up in the same layout as any
                                            // other.
                                            if (_monthValue.StartsWith("W"))
                                            {
                                                strExpiryMonth = dateAdd.ToString() + "-" + _monthValue;
                                            }
                                            else
                                            {
                                                strExpiryMonth = dateAdd.ToString() + "-" + _monthValue;
                                            }
                                        }
                                        sSql = "SELECT * from MCXScripMaster WHERE InstrumentName LIKE 'FUT%' " +
                                                                "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                              "AND ExpiryMonth ='" + EscapeSqlText(strExpiryMonth) + "'";
                                    }
                                }
                                else
                                {
                                    sSql = "SELECT * from MCXScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                }
                            }
                            if (_vchInstrument.Equals("O"))
                            {
                                if (string.IsNullOrEmpty(UMC))
                                {
                                    // The MCX options key is parsed exactly like the futures key
                                    // above: two segments, 3-character suffix, numeric prefix
                                    // normalized. Strike and option type are not filtered, so only
                                    // the first of several matching rows is kept.
                                    String[] mappedKeyParent = mapKey.Split(separatorColon);
                                    if (mappedKeyParent.Length > 1)
                                    {
                                        string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                        string strExpiryMonth = mappedKeyParent[1].Substring(0, (mappedKeyParent[1]).IndexOf("-"));//2009-12-3W
                                        string _monthValue = mappedKeyParent[1].Substring((mappedKeyParent[1]).IndexOf("-") + 1, 3);// IF the key for week 07-17W
                                        string _orgMonthValue = strExpiryMonth;
                                        if (ISNumeric(_orgMonthValue))
                                        {
                                            dateAdd = Convert.ToInt32(_orgMonthValue) + dateAdd;
                                            if (_monthValue.StartsWith("W"))
                                            {
                                                strExpiryMonth = dateAdd.ToString() + "-" + _monthValue;
                                            }
                                            else
                                            {
                                                strExpiryMonth = dateAdd.ToString() +  "-" + _monthValue;
                                            }
                                        }
                                        sSql = "SELECT * from MCXScripMaster WHERE InstrumentName LIKE 'OPT%' " +
                                                                 "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                 "AND ExpiryMonth ='" + EscapeSqlText(strExpiryMonth) + "'";
                                    }
                                }
                                else
                                {
                                    sSql = "SELECT * from MCXScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                }
                            }
                            if (_vchInstrument.Equals("S"))
                            {
                                if (string.IsNullOrEmpty(UMC))
                                {
                                    String[] mappedKeyParent = mapKey.Split(separatorColon);
                                    if (mappedKeyParent.Length > 1)
                                    {
                                        string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                        string strExpiryMonth = mappedKeyParent[1].Substring(0, (mappedKeyParent[1]).IndexOf("-"));//2009-12-3W
                                        // For "S", the part after the dash is not taken from the
                                        // key. It comes from GetMonthsFromDate applied to the
                                        // prefix, and the branch then searches rows whose
                                        // InstrumentName starts with FUT.
                                        string _monthValue = GetMonthsFromDate(mappedKeyParent[1].Substring(0, (mappedKeyParent[1]).IndexOf("-")));

                                        string _orgMonthValue = strExpiryMonth;
                                        // Same normalization as the futures branch: a numeric
                                        // prefix loses leading zeros before "-" and the derived
                                        // month text are appended.
                                        if (ISNumeric(_orgMonthValue))
                                        {
                                            dateAdd = Convert.ToInt32(_orgMonthValue) + dateAdd;
                                            if (_monthValue.StartsWith("W"))
                                            {
                                                strExpiryMonth = dateAdd.ToString() + "-" + _monthValue;
                                            }
                                            else
                                            {
                                                strExpiryMonth = dateAdd.ToString() + "-" + _monthValue;
                                            }
                                        }
                                        sSql = "SELECT * from MCXScripMaster WHERE InstrumentName LIKE 'FUT%' " +
                                                                "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                              "AND ExpiryMonth ='" + EscapeSqlText(strExpiryMonth) + "'";
                                    }
                                }
                                else
                                {
                                    sSql = "SELECT * from MCXScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                }
                            }
                        }
                        break;
                    #endregion

                    #region COMNSE
                    case "COMNSE":
                        {
                            // COMNSE follows the MCX layout, but its "I" and "E" branches both use
                            // the exact value COM, and its futures and "S" branches use the exact
                            // value FUTCOM instead of a FUT prefix.
                            _scripMaster = "COMNSEScripMaster";
                            if (_vchInstrument.Equals("I"))
                            {
                                if (string.IsNullOrEmpty(UMC))
                                {
                                    sSql = "SELECT * from COMNSEScripMaster WHERE InstrumentName LIKE 'COM' AND ShortName = '" + EscapeSqlText(mapKey) + "'";
                                }
                                else
                                {
                                    sSql = "SELECT * from COMNSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                }
                            }
                            if (_vchInstrument.Equals("E"))
                            {
                                if (string.IsNullOrEmpty(UMC))
                                {
                                    sSql = "SELECT * from COMNSEScripMaster WHERE InstrumentName LIKE 'COM' AND ShortName = '" + EscapeSqlText(mapKey) + "'";
                                }
                                else
                                {
                                    sSql = "SELECT * from COMNSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                }

                            }
                            if (_vchInstrument.Equals("F"))
                            {
                                if (string.IsNullOrEmpty(UMC))
                                {
                                    String[] mappedKeyParent = mapKey.Split(separatorColon);
                                    if (mappedKeyParent.Length > 1)
                                    {
                                        string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                        // Same parsing as MCX futures: prefix before the dash, 3
                                        // characters after it, a numeric prefix rewritten without
                                        // leading zeros, e.g. "07-17W" becomes "7-17W".
                                        string strExpiryMonth = mappedKeyParent[1].Substring(0, (mappedKeyParent[1]).IndexOf("-"));//2009-12-3W
                                        string _monthValue = mappedKeyParent[1].Substring((mappedKeyParent[1]).IndexOf("-") + 1, 3);// IF the key for week 07-17W
                                        string _orgMonthValue = strExpiryMonth;

                                        if (ISNumeric(_orgMonthValue))
                                        {
                                            dateAdd = Convert.ToInt32(_orgMonthValue) + dateAdd;
                                            if (_monthValue.StartsWith("W"))
                                            {
                                                strExpiryMonth = dateAdd.ToString() + "-" + _monthValue;
                                            }
                                            else
                                            {
                                                strExpiryMonth = dateAdd.ToString() + "-" + _monthValue;
                                            }
                                        }
                                        // With no wildcard, LIKE 'FUTCOM' matches only rows whose
                                        // InstrumentName is exactly FUTCOM.
                                        sSql = "SELECT * from COMNSEScripMaster WHERE InstrumentName LIKE 'FUTCOM' " +
                                                                "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                              "AND ExpiryMonth ='" + EscapeSqlText(strExpiryMonth) + "'";
                                    }
                                }
                                else
                                {
                                    sSql = "SELECT * from COMNSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                }
                            }
                            if (_vchInstrument.Equals("O"))
                            {
                                if (string.IsNullOrEmpty(UMC))
                                {
                                    String[] mappedKeyParent = mapKey.Split(separatorColon);
                                    if (mappedKeyParent.Length > 1)
                                    {
                                        string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                        string strExpiryMonth = mappedKeyParent[1].Substring(0, (mappedKeyParent[1]).IndexOf("-"));//2009-12-3W
                                        string _monthValue = mappedKeyParent[1].Substring((mappedKeyParent[1]).IndexOf("-") + 1, 3);// IF the key for week 07-17W
                                        string _orgMonthValue = strExpiryMonth;
                                        if (ISNumeric(_orgMonthValue))
                                        {
                                            dateAdd = Convert.ToInt32(_orgMonthValue) + dateAdd;
                                            if (_monthValue.StartsWith("W"))
                                            {
                                                strExpiryMonth = dateAdd.ToString() + "-" + _monthValue;
                                            }
                                            else
                                            {
                                                strExpiryMonth = dateAdd.ToString() + "-" + _monthValue;
                                            }
                                        }
                                        // Options here use the OPT prefix, unlike the exact FUTCOM
                                        // match used for futures.
                                        sSql = "SELECT * from COMNSEScripMaster WHERE InstrumentName LIKE 'OPT%' " +
                                                                 "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                 "AND ExpiryMonth ='" + EscapeSqlText(strExpiryMonth) + "'";
                                    }
                                }
                                else
                                {
                                    sSql = "SELECT * from COMNSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                }
                            }
                            if (_vchInstrument.Equals("S"))
                            {
                                if (string.IsNullOrEmpty(UMC))
                                {
                                    String[] mappedKeyParent = mapKey.Split(separatorColon);
                                    if (mappedKeyParent.Length > 1)
                                    {
                                        string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                        string strExpiryMonth = mappedKeyParent[1].Substring(0, (mappedKeyParent[1]).IndexOf("-"));//2009-12-3W
                                        // As in MCX, the suffix is derived from the prefix by
                                        // GetMonthsFromDate, and the search targets the FUTCOM
                                        // rows.
                                        string _monthValue = GetMonthsFromDate(mappedKeyParent[1].Substring(0, (mappedKeyParent[1]).IndexOf("-")));
                                        string _orgMonthValue = strExpiryMonth;
                                        if (ISNumeric(_orgMonthValue))
                                        {
                                            dateAdd = Convert.ToInt32(_orgMonthValue) + dateAdd;
                                            if (_monthValue.StartsWith("W"))
                                            {
                                                strExpiryMonth = dateAdd.ToString() + "-" + _monthValue;
                                            }
                                            else
                                            {
                                                strExpiryMonth = dateAdd.ToString() + "-" + _monthValue;
                                            }
                                        }
                                        sSql = "SELECT * from COMNSEScripMaster WHERE InstrumentName LIKE 'FUTCOM' " +
                                                                "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                              "AND ExpiryMonth ='" + EscapeSqlText(strExpiryMonth) + "'";
                                    }
                                }
                                else
                                {
                                    sSql = "SELECT * from COMNSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                }
                            }
                        }
                        break;
                    #endregion

                    #region COMBSE
                    case "COMBSE":
                        {
                            // COMBSE has no "E" branch, so a key without markers and without a "-"
                            // UMC builds no query here and yields null.
                            _scripMaster = "COMBSEScripMaster";
                            if (_vchInstrument.Equals("I"))
                            {
                                if (string.IsNullOrEmpty(UMC))
                                {
                                    sSql = "SELECT * from COMBSEScripMaster WHERE InstrumentName LIKE 'COM' AND ShortName = '" + EscapeSqlText(mapKey) + "'";
                                }
                                else
                                {
                                    sSql = "SELECT * from COMBSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                }
                            }
                            if (_vchInstrument.Equals("F"))
                            {
                                if (string.IsNullOrEmpty(UMC))
                                {
                                    String[] mappedKeyParent = mapKey.Split(separatorColon);
                                    if (mappedKeyParent.Length > 1)
                                    {
                                        // The first segment must contain "~" and the second must
                                        // contain a dash, or Substring throws.
                                        string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                        string strExpiryMonth = mappedKeyParent[1].Substring(0, (mappedKeyParent[1]).IndexOf("-"));//2009-12-3W
                                        // Takes everything after the first "-". For "07-17W"
                                        // this gives "17W".
                                        string _monthValue = mappedKeyParent[1].Substring((mappedKeyParent[1]).IndexOf("-") + 1);// IF the key for week 07-17W
                                        // With the unbounded suffix, a longer tail is kept whole.
                                        // For example, "07-17W2" gives "7-17W2", whereas the MCX
                                        // and COMNSE branches would cut it to "17W".
                                        string _orgMonthValue = strExpiryMonth;
                                        if (ISNumeric(_orgMonthValue))
                                        {
                                            dateAdd = Convert.ToInt32(_orgMonthValue) + dateAdd;
                                            if (_monthValue.StartsWith("W"))
                                            {
                                                strExpiryMonth = dateAdd.ToString() + "-" + _monthValue;
                                            }
                                            else
                                            {
                                                strExpiryMonth = dateAdd.ToString() + "-" + _monthValue;
                                            }
                                        }
                                        sSql = "SELECT * from COMBSEScripMaster WHERE InstrumentName LIKE 'FUTCOM' " +
                                                                "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                              "AND ExpiryMonth ='" + EscapeSqlText(strExpiryMonth) + "'";
                                    }
                                }
                                else
                                {
                                    sSql = "SELECT * from COMBSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                }
                            }
                            if (_vchInstrument.Equals("O"))
                            {
                                if (string.IsNullOrEmpty(UMC))
                                {
                                    String[] mappedKeyParent = mapKey.Split(separatorColon);
                                    if (mappedKeyParent.Length > 1)
                                    {
                                        string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                        string strExpiryMonth = mappedKeyParent[1].Substring(0, (mappedKeyParent[1]).IndexOf("-"));//2009-12-3W
                                        // Same cut after the first "-" as the futures branch
                                        // above.
                                        string _monthValue = mappedKeyParent[1].Substring((mappedKeyParent[1]).IndexOf("-") + 1);// IF the key for week 07-17W
                                        string _orgMonthValue = strExpiryMonth;
                                        if (ISNumeric(_orgMonthValue))
                                        {
                                            dateAdd = Convert.ToInt32(_orgMonthValue) + dateAdd;
                                            if (_monthValue.StartsWith("W"))
                                            {
                                                strExpiryMonth = dateAdd.ToString() + "-" + _monthValue;
                                            }
                                            else
                                            {
                                                strExpiryMonth = dateAdd.ToString() + "-" + _monthValue;
                                            }
                                        }
                                        // As in the other commodity branches, options filter only
                                        // on short name and expiry.
                                        sSql = "SELECT * from COMBSEScripMaster WHERE InstrumentName LIKE 'OPT%' " +
                                                                 "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                 "AND ExpiryMonth ='" + EscapeSqlText(strExpiryMonth) + "'";
                                    }
                                }
                                else
                                {
                                    sSql = "SELECT * from COMBSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                }
                            }
                            if (_vchInstrument.Equals("S"))
                            {
                                if (string.IsNullOrEmpty(UMC))
                                {
                                    String[] mappedKeyParent = mapKey.Split(separatorColon);
                                    if (mappedKeyParent.Length > 1)
                                    {
                                        string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                        string strExpiryMonth = mappedKeyParent[1].Substring(0, (mappedKeyParent[1]).IndexOf("-"));//2009-12-3W
                                        // The suffix comes from GetMonthsFromDate rather than from
                                        // the key, and the query targets FUTCOM rows.
                                        string _monthValue = GetMonthsFromDate(mappedKeyParent[1].Substring(0, (mappedKeyParent[1]).IndexOf("-")));

                                        string _orgMonthValue = strExpiryMonth;
                                        if (ISNumeric(_orgMonthValue))
                                        {
                                            dateAdd = Convert.ToInt32(_orgMonthValue) + dateAdd;
                                            if (_monthValue.StartsWith("W"))
                                            {
                                                strExpiryMonth = dateAdd.ToString() + "-" + _monthValue;
                                            }
                                            else
                                            {
                                                strExpiryMonth = dateAdd.ToString() + "-" + _monthValue;
                                            }
                                        }
                                        sSql = "SELECT * from COMBSEScripMaster WHERE InstrumentName LIKE 'FUTCOM' " +
                                                                "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                              "AND ExpiryMonth ='" + EscapeSqlText(strExpiryMonth) + "'";
                                    }
                                }
                                else
                                {
                                    sSql = "SELECT * from COMBSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                }
                            }
                        }
                        break;
                    #endregion

                    #region MCXSX
                    case "MCXSX"://MCXSX
                        {
                            // Only "ST", "S", "F" and "O" exist here. "I" and "E" cannot arise for
                            // MCXSX, because it is given "ST" whenever no marker matched.
                            switch (_vchInstrument)
                            {

                                #region ST-Commodity
                                // "ST" and "S" build identical queries, comparing the whole key
                                // with ShortName.
                                case "ST"://ST
                                    {
                                        _scripMaster = "MCXSXScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            string strMapKey = mapKey;//MCXSX Mapkey combination with empty(SPACE) like ShortName+expire+Option type etc., so we ignore.
                                            sSql = "SELECT * FROM MCXSXScripMaster WHERE ShortName = '" + EscapeSqlText(strMapKey) + "'";
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from MCXSXScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion

                                #region S-Currency
                                case "S"://S
                                    {
                                        _scripMaster = "MCXSXScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            string strMapKey = mapKey;//MCXSX Mapkey combination with empty(SPACE) like ShortName+expire+Option type etc., so we ignore.
                                            sSql = "SELECT * FROM MCXSXScripMaster WHERE ShortName = '" + EscapeSqlText(strMapKey) + "'";
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from MCXSXScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion

                                #region F-Futures
                                case "F"://F
                                    {
                                        _scripMaster = "MCXSXScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            String[] mappedKeyParent = mapKey.Split(separatorColon);
                                            if (mappedKeyParent.Length > 1)
                                            {
                                                string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                                // Unlike the MCX branches, the expiry segment is
                                                // used verbatim, with no dash split or numeric
                                                // rewrite.
                                                string strExpiryMonth = mappedKeyParent[1];//2009-12-3W

                                                sSql = "SELECT * from MCXSXScripMaster WHERE InstrumentName LIKE 'FUT%' " +
                                                                        "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                        "AND ExpiryMonth = '" + EscapeSqlText(strExpiryMonth) + "'";
                                            }
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from MCXSXScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion

                                #region O-Options
                                case "O"://O
                                    {
                                        _scripMaster = "MCXSXScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            String[] mappedKeyParent = mapKey.Split(separatorColon);
                                            // Currency options need four segments, as on BSE and
                                            // NSE, and filter on strike and option type as well.
                                            if (mappedKeyParent.Length > 3)
                                            {
                                                string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                                string strOptionType = mappedKeyParent[2];
                                                string strExpiryMonth = mappedKeyParent[1];//2009-12-3W
                                                string strStrikePrice = mappedKeyParent[3];//1240

                                                sSql = "SELECT * from MCXSXScripMaster WHERE InstrumentName LIKE 'OPT%' " +
                                                                        "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                        "AND ExpiryMonth = '" + EscapeSqlText(strExpiryMonth) + "'" +
                                                                        " AND StrikePrice = " + EscapeSqlNumber(strStrikePrice) + " AND OptionType ='" + EscapeSqlText(strOptionType) + "'";
                                            }
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from MCXSXScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion

                            }
                        }
                        break;
                    #endregion

                    #region CDNSE
                    case "CDNSE"://NSECD
                        {
                            // CDNSE has the same four branches as MCXSX, reading from its own
                            // master table.
                            switch (_vchInstrument)
                            {

                                #region ST-Currency
                                // A key without markers lands here because the instrument
                                // selection gives this exchange "ST" ahead of the UMC sign test.
                                // As a result, even a "-" UMC is looked up by Token in this
                                // branch.
                                case "ST"://ST
                                    {
                                        _scripMaster = "CDNSEScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            string strMapKey = mapKey;
                                            sSql = "SELECT * FROM CDNSEScripMaster WHERE ShortName = '" + EscapeSqlText(strMapKey) + "'";
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from CDNSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion

                                #region S-Currency
                                case "S"://S
                                    {
                                        _scripMaster = "CDNSEScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            string strMapKey = mapKey;
                                            sSql = "SELECT * FROM CDNSEScripMaster WHERE ShortName = '" + EscapeSqlText(strMapKey) + "'";
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from CDNSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion

                                #region F-Futures
                                case "F"://F
                                    {
                                        _scripMaster = "CDNSEScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            // Two segments are required; the short name is cut at
                                            // the first "~" of the first segment.
                                            String[] mappedKeyParent = mapKey.Split(separatorColon);
                                            if (mappedKeyParent.Length > 1)
                                            {
                                                string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                                string strExpiryMonth = mappedKeyParent[1];//2009-12-3W

                                                sSql = "SELECT * from CDNSEScripMaster WHERE InstrumentName LIKE 'FUT%' " +
                                                                        "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                        "AND ExpiryMonth = '" + EscapeSqlText(strExpiryMonth) + "'";
                                            }
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from CDNSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion

                                #region O-Options
                                case "O"://O
                                    {
                                        _scripMaster = "CDNSEScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            String[] mappedKeyParent = mapKey.Split(separatorColon);
                                            // Four segments are required; a non-numeric strike is
                                            // spliced as NULL and finds no row.
                                            if (mappedKeyParent.Length > 3)
                                            {
                                                string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                                string strOptionType = mappedKeyParent[2];
                                                string strExpiryMonth = mappedKeyParent[1];//2009-12-3W
                                                string strStrikePrice = mappedKeyParent[3];//1240

                                                sSql = "SELECT * from CDNSEScripMaster WHERE InstrumentName LIKE 'OPT%' " +
                                                                        "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                        "AND ExpiryMonth ='" + EscapeSqlText(strExpiryMonth) + "'" +
                                                                        " AND StrikePrice = " + EscapeSqlNumber(strStrikePrice) + " AND OptionType ='" + EscapeSqlText(strOptionType) + "'";
                                            }
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from CDNSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion
                            }
                        }
                        break;
                    #endregion

                    #region CDBSE
                    case "CDBSE"://BSECD
                        {
                            // CDBSE repeats the CDNSE structure against its own table, with the
                            // same segment counts and the same Token fallback.
                            switch (_vchInstrument)
                            {

                                #region ST-Currency
                                // Reached for keys without markers; the whole key is compared with
                                // ShortName.
                                case "ST"://ST
                                    {
                                        _scripMaster = "CDBSEScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            string strMapKey = mapKey;
                                            sSql = "SELECT * FROM CDBSEScripMaster WHERE ShortName = '" + EscapeSqlText(strMapKey) + "'";
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from CDBSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion

                                #region S-Currency
                                case "S"://S
                                    {
                                        _scripMaster = "CDBSEScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            string strMapKey = mapKey;
                                            sSql = "SELECT * FROM CDBSEScripMaster WHERE ShortName = '" + EscapeSqlText(strMapKey) + "'";
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from CDBSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion

                                #region F-Futures
                                case "F"://F
                                    {
                                        _scripMaster = "CDBSEScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            String[] mappedKeyParent = mapKey.Split(separatorColon);
                                            // A futures key with a single segment builds no query,
                                            // so the call returns null at the end.
                                            if (mappedKeyParent.Length > 1)
                                            {
                                                string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                                string strExpiryMonth = mappedKeyParent[1];//2009-12-3W

                                                sSql = "SELECT * from CDBSEScripMaster WHERE InstrumentName LIKE 'FUT%' " +
                                                                        "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                        "AND ExpiryMonth = '" + EscapeSqlText(strExpiryMonth) + "'";
                                            }
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from CDBSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion

                                #region O-Options
                                case "O"://O
                                    {
                                        _scripMaster = "CDBSEScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            String[] mappedKeyParent = mapKey.Split(separatorColon);
                                            // Only keys with at least four segments produce an
                                            // options query here.
                                            if (mappedKeyParent.Length > 3)
                                            {
                                                string strShortName = mappedKeyParent[0].Substring(0, (mappedKeyParent[0]).IndexOf("~"));
                                                string strOptionType = mappedKeyParent[2];
                                                string strExpiryMonth = mappedKeyParent[1];//2009-12-3W
                                                string strStrikePrice = mappedKeyParent[3];//1240

                                                sSql = "SELECT * from CDBSEScripMaster WHERE InstrumentName LIKE 'OPT%' " +
                                                                        "AND ShortName = '" + EscapeSqlText(strShortName) + "' " +
                                                                        "AND ExpiryMonth ='" + EscapeSqlText(strExpiryMonth) + "'" +
                                                                        " AND StrikePrice = " + EscapeSqlNumber(strStrikePrice) + " AND OptionType ='" + EscapeSqlText(strOptionType) + "'";
                                            }
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from CDBSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion
                            }
                        }
                        break;
                    #endregion

                    #region OFSNSE(Option Future Squre)
                    case "OFSNSE"://OFSNSE
                        {
                            // OFSNSE handles only "E". A "-" UMC (code "I") or any marker ("F",
                            // "O", "S") builds no query here.
                            switch (_vchInstrument)
                            {

                                #region E-Equity
                                case "E"://E
                                    {
                                        _scripMaster = "OFSNSEScripMaster";
                                        if (string.IsNullOrEmpty(UMC))
                                        {
                                            string strMapKey = mapKey;
                                            // Splits off a two-character series exactly as the NSE
                                            // equity branch does. For example, "ABCDEQ" becomes
                                            // "ABCD" plus "EQ".
                                            strMapKey = mapKey.Substring(0, mapKey.Trim().Length - 2);
                                            string strSeries = mapKey.Substring(mapKey.Trim().Length - 2);
                                            sSql = "SELECT * FROM OFSNSEScripMaster WHERE ShortName = '" + EscapeSqlText(strMapKey) + "' AND Series = '" + EscapeSqlText(strSeries) + "'";
                                        }
                                        else
                                        {
                                            sSql = "SELECT * from OFSNSEScripMaster WHERE Token= " + EscapeSqlNumber(UMC) + "";
                                        }
                                    }
                                    break;
                                #endregion

                            }
                        }
                        break;
                    #endregion

                }
                // An empty sSql means no branch matched or the key had too few segments. Execution
                // then skips the database and reaches the final return null.
                if (sSql != null && sSql.Trim().Length > 0)
                {
                    // A new DAL is created on every database lookup and released in the finally
                    // block, whether the query returns, finds nothing or throws.
                    SecurityMasterDAL securityDAL = new SecurityMasterDAL();
                    try
                    {
                        DataTable dt = securityDAL.GetTableFromDB(sSql);
                        // DataTable.Select() with no filter returns every row of the table.
                        DataRow[] scripMasterdr = dt.Select();
                        // Every branch that builds sSql also sets _scripMaster, so once a query
                        // has run, this test hinges on whether any rows came back.
                        if (scripMasterdr != null && scripMasterdr.Length > 0 && _scripMaster.Trim().Length > 0)
                        {
                            // FillExternalObjects takes parallel arrays: row set i pairs with
                            // table name i. Here each holds exactly one entry, and the output
                            // array is sized to the row count.
                            DataRow[][] drInstSearch = { scripMasterdr };
                            string[] tableName = { _scripMaster };
                            ExternalFields[] ObjExternalFields = new ExternalFields[dt.Rows.Count];
                            FillExternalObjects(false, drInstSearch, ObjExternalFields, tableName);
                            // Only element 0 is returned. When several rows match, as can happen
                            // with options queries that filter on neither strike nor option type,
                            // the rest are dropped.
                            return ObjExternalFields[0];
                        }
                        else
                        {
                            // A query that ran but found no rows returns null directly; no other
                            // table or key form is tried.
                            return null;
                        }
                    }
                    finally
                    {
                        // Runs on every exit from the try, including exceptions thrown by
                        // GetTableFromDB or FillExternalObjects.
                        securityDAL.Dispose();
                    }
                }
            }
            else
                return null;
            // Reached when the exchange/instrument pair built no query, for example "~S" on BSE or
            // a key with too few ':' segments.
            return null;

        }

        /// <summary>
        /// Doubles each single quote so the value stays one literal inside the surrounding quotes,
        /// e.g. "A'B" becomes "A''B". A null is passed through, and string concatenation turns it
        /// into empty text, giving a comparison with ''.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Validates a value before it is spliced into a query. Text that parses as a decimal is
        /// returned trimmed but otherwise unchanged, so " 1240.50 " becomes "1240.50". Anything
        /// else becomes the literal NULL, and a "= NULL" comparison matches no row in SQL.
        /// </summary>
        private static string EscapeSqlNumber(string value)
        {
            decimal number;
            // Allows leading and trailing whitespace, one leading sign and a decimal point.
            // Thousands separators, exponents, currency symbols and trailing signs are rejected,
            // so "1,240" and "1e3" both yield NULL.
            NumberStyles styles = NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite;
            // InvariantCulture fixes "." as the decimal separator regardless of machine settings.
            // Null, empty text and values beyond the decimal range all fail TryParse and fall to
            // NULL.
            if (value != null && decimal.TryParse(value, styles, CultureInfo.InvariantCulture, out number))
                return value.Trim();
            return "NULL";
        }

        #endregion


    }
}
