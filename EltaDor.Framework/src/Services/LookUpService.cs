/*
 * Turns scrip search arguments into a filter template for GetObjectArray and returns the first
 * matching ExternalFields, or the whole result set for the GetLookUpValues overloads. Each method
 * builds a string array of column names, and the template refers to those columns by {n}
 * placeholders, where n is the array index. Caller text goes into the template only through
 * EscapeLiteral or NumericLiteral, apart from fixed prefixes such as "OPT" or "F". Most methods
 * append clauses that each end in " AND " and then cut the last four characters, so clause order
 * only matters where a clause starts the string. The static lists, dictionaries and counters are
 * shared by every call in the process and are set up once by the static constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using EltaDor.Framework.Trading;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;

namespace EltaDor.Framework.Services
{
    public partial class LookUpService
    {

        #region Fields
        /// <summary>
        /// Filled with five fixed labels by the static constructor, which runs before any static
        /// member of the class is first used.
        /// </summary>
        private static List<string> instrumentTypeList = new List<string>();
        public static bool _isANYScripMaster = false;
        static Dictionary<string, string> _indexMappings = new Dictionary<string, string>();
        static Dictionary<string, string> _indexValueMappings = new Dictionary<string, string>();
        static List<DateTime> _expiryDates = new List<DateTime>();
        public static Dictionary<string, ExternalFields> _cacheData = new Dictionary<string, ExternalFields>();
        public static Dictionary<string, string> _dfcCacheMap = new Dictionary<string, string>();
        public static Dictionary<string, string> _tradingCacheMap = new Dictionary<string, string>();
        /// <summary>
        /// Of these counters, the short GetLookUpValue overload increments _cacheMethodCallCount on
        /// each call that gets past its code normalisation step.
        /// </summary>
        static int _cachecHits = 0;
        static int _cacheMissed = 0;
        static int _cacheRefreshed = 0;
        static int _cacheCount = 0;
        static int _cacheMethodCallCount = 0;
        private static IList _ExpDt = null;
        private static string strExchange = string.Empty;
        private static object[] expiryDateAndStrikePriceList = null;

        #endregion

        /// <summary>
        /// constructor of lookupservice class to load texts
        /// </summary>
        static LookUpService()
        {
            //load Instrument type
            instrumentTypeList.Add("Equities");
            // Order matters to anyone reading the list by index: "Equities" is entry 0 and
            // "Miscellaneous" ends up as entry 4.
            instrumentTypeList.Add("Preference Shares");
            instrumentTypeList.Add("Debentures");
            instrumentTypeList.Add("Warrants");
            instrumentTypeList.Add("Miscellaneous");
        }
        #region Public Methods

        /// <summary>
        /// to get ExternalFields 
        /// </summary>
        /// <param name="exchange"></param>
        /// <param name="umc"></param>
        /// <param name="symbol"></param>
        /// <param name="series"></param>
        /// <param name="isFull"></param>
        /// <returns></returns>
        public static ExternalFields GetLookUpValue(string exchange, string umc, string symbol, string series, bool isFull)
        {
            // Any exception in this overload, whether from the Substring below or from
            // GetObjectArray, is swallowed by the catch, so a null result means either no match or
            // a failure.
            try
            {
                // When ISNumeric rejects umc, the value is treated as a symbol rather than a code.
                // umc is then cleared so that it cannot also produce a Token clause below.
                if (!ISNumeric(umc))
                {
                    // For BSEAU the whole umc becomes the symbol. Elsewhere the last two
                    // characters are dropped, so "ABCEQ" becomes "ABC". A one-character umc makes
                    // Substring throw, and the catch returns null.
                    if (exchange == "BSEAU")
                    {
                        symbol = umc;
                    }
                    else if (!string.IsNullOrEmpty(umc))
                        symbol = umc.Substring(0, (umc.Length - 2));
                    umc = null;
                }
                // Counted before the cache check, so both cache hits and full searches add one.
                _cacheMethodCallCount++;
                // The cache is consulted only for a plain code lookup: symbol blank, umc non-blank
                // and isFull false. After the step above, umc is non-null here only if ISNumeric
                // accepted it.
                if ((symbol == null || symbol.Trim().Length == 0) && (umc != null && umc.Trim().Length > 0 && !isFull))
                {
                    // The cache key is exchange and code joined with no separator, for example
                    // "NSE" and "123" give "NSE123". A null from GetValueFromCache falls through
                    // to the full search below.
                    ExternalFields extLookUpValues = GetValueFromCache(exchange + umc);
                    if (extLookUpValues != null)
                    {
                        return extLookUpValues;
                    }
                }
                // If none of series, umc or symbol adds a clause, an empty filter reaches
                // GetObjectArray.
                string strSearchString = string.Empty;
                // Placeholder {n} in the filter refers to strColumns[n]. Here {1} is Series, {2} is
                // Token and {3} is ShortName, so indexes 1 to 3 must stay in step with the clauses
                // below.
                string[] strColumns = new string[] { "Token", "Series", "Token", "ShortName", "", "InstrumentName" };
                // Series filters only when it is not a derivative or commodity marker. "SPREAD",
                // "COM" and anything starting with "FUT" or "OPT" add no Series clause, while "EQ"
                // gives {1} = 'EQ'.
                if ((series != null) && (series.Trim().Length > 0 && !series.Equals("SPREAD") && !series.StartsWith("FUT") && !series.StartsWith("OPT") && !series.Equals("COM")))
                {
                    if (strSearchString.Trim().Length > 0)
                    {
                        strSearchString = strSearchString + " AND {1} ='" + EscapeLiteral(series) + "'";
                    }
                    else
                    {
                        strSearchString = "{1} = '" + EscapeLiteral(series) + "'";
                    }
                }
                // A code takes precedence over the symbol, so only one of the Token and ShortName
                // clauses is ever added.
                if ((umc != null) && (umc.Trim().Length > 0))
                {
                    if (strSearchString.Trim().Length > 0)
                    {
                        // NumericLiteral leaves a parseable number bare, so umc "123" yields "{2}
                        // = 123", while a non-numeric value would be quoted.
                        strSearchString = strSearchString + " AND {2} = " + NumericLiteral(umc);
                    }
                    else
                    {
                        strSearchString = "{2} = " + NumericLiteral(umc);
                    }
                }
                else if ((symbol != null) && (symbol.Trim().Length > 0))
                {
                    // Without a code the symbol names the scrip; with a code, callers pass the scrip
                    // code there.
                    if (strSearchString.Trim().Length > 0)
                    {
                        strSearchString = strSearchString + " AND {3} = '" + EscapeLiteral(symbol) + "'";
                    }
                    else
                    {
                        strSearchString = "{3} = '" + EscapeLiteral(symbol) + "'";
                    }
                }
                // The first search flag is true here and the instrument type is null. Only the
                // first element of the result is used, so row order from GetObjectArray decides
                // which match wins.
                ExternalFields[] returnObjects = GetObjectArray(exchange, null, strSearchString, true, false, false, isFull, strColumns);
                if (returnObjects != null && returnObjects.Length > 0)
                {
                    return returnObjects[0];
                }
                return null;
            }
            catch
            {
                // Returns null rather than rethrowing, so callers must handle null for both "not
                // found" and "error".
                return null;
            }
        }

        /// <summary>
        /// To get Lookup value in one search.
        /// </summary>
        /// <param name="exchange"></param>
        /// <param name="instrumentType"></param>
        /// <param name="scripCode"></param>
        /// <param name="symbol"></param>
        /// <param name="series"></param>
        /// <param name="companyName"></param>
        /// <param name="instrumentName"></param>
        /// <param name="expiryDate"></param>
        /// <param name="strikePrice"></param>
        /// <param name="optionType"></param>
        /// <param name="isFull"></param>
        /// <returns></returns>
        public static ExternalFields GetLookUpValue(string exchange, string instrumentType, string scripCode, string symbol, string series,
            string companyName, string instrumentName, string expiryDate, string strikePrice, string optionType, bool isFull)
        {
            // Clauses here end in " AND " and are trimmed at the end, unlike the short overload,
            // which joins them with a leading " AND ".
            string strSearchString = string.Empty;
            string[] strColumns = null;
            // Indexes 5 and 6 both name InstrumentName. Only {5} is used in this method, so {7}
            // and {8} must stay at OptionType and CompanyName.
            strColumns = new string[] { "Token", "ShortName", "Series", "ExpiryDate", "StrikePrice", "InstrumentName"
                                        ,"InstrumentName", "OptionType","CompanyName"};
            // ExchangeList.ToString gives the enum member name, so this compares against "BSE" and
            // "NSE".
            if (exchange == ExchangeList.BSE.ToString() || exchange == ExchangeList.NSE.ToString())
            {
                // The Contains check ensures the symbol has at least two characters before
                // Substring reads its last two. "INFYEQ" becomes "INFY", while "EQ" alone becomes
                // an empty string and then adds no symbol clause.
                if (!string.IsNullOrEmpty(symbol) && symbol.Contains("EQ") && (symbol.Substring(symbol.Length - 2, 2) == "EQ"))
                {
                    symbol = symbol.Substring(0, symbol.Length - 2);
                }
            }

            if ((scripCode != null) && (scripCode.Trim().Length > 0))
            {
                // The scrip code clause assigns rather than appends, which is valid only because
                // it is the first clause built. A code of "42" gives "{0} = 42 AND ".
                strSearchString = "{0} = " + NumericLiteral(scripCode) + " AND ";
            }

            if ((symbol != null) && (symbol.Trim().Length > 0))
            {
                // Symbol is a prefix match: "ABC" matches any ShortName starting with ABC.
                strSearchString = strSearchString + "{1} LIKE '" + EscapeLiteral(symbol) + "%' AND ";
            }
            // exchange is dereferenced here without a null check, so a null exchange throws from
            // this overload. Series is applied only for NSE, BSE and OFSNSE.
            if (exchange.Equals("NSE") || exchange.Equals("BSE") || exchange.Equals("OFSNSE"))
            {
                if ((series != null) && (series.Trim().Length > 0))
                {
                    strSearchString = strSearchString + "{2} ='" + EscapeLiteral(series) + "' AND ";
                }
            }

            if (expiryDate != null && expiryDate.Trim().Length > 0)
            {
                // The expiry text goes through ConversionUtility.SqlDateTypeConvertFromMMDDYYYY
                // and is then quoted, so it is compared as a string literal against ExpiryDate.
                strSearchString = strSearchString + "{3} ='" + EscapeLiteral(EltaDor.Utility.ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(expiryDate)) + "' AND ";
            }
            if (strikePrice != null && strikePrice.Trim().Length > 0)
            {
                // A strike such as "1500.50" stays unquoted. Text such as "1,500" fails the parse
                // in NumericLiteral and is quoted.
                strSearchString = strSearchString + "{4} =" + NumericLiteral(strikePrice) + " AND ";
            }
            if ((instrumentName != null && instrumentName.Trim().Length > 0))
            {
                // The three option kinds are cut to their first three letters, so "OPTIDX" becomes
                // "{5} LIKE 'OPT%'", which matches every instrument name starting with OPT. The
                // cut value is fixed text, so it needs no escaping.
                if (instrumentName.Equals("OPTCOM") || instrumentName.Equals("OPTFUT") || instrumentName.Equals("OPTIDX"))
                {
                    instrumentName = instrumentName.Substring(0, 3);
                    strSearchString = strSearchString + "{5} LIKE '" + instrumentName + "%' AND ";
                }
                else
                    strSearchString = strSearchString + "{5} LIKE '" + EscapeLiteral(instrumentName) + "%' AND ";

            }
            else if (instrumentType != null && instrumentType.Trim().Length > 0)
            {
                // An explicit instrumentName wins over instrumentType. Otherwise NCDEX maps E to
                // COMDTY%, F to FUT% and S to SPREAD%, and any other letter adds no instrument
                // clause.
                if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("NCDEX"))
                {
                    if (instrumentType.Equals("E"))
                        strSearchString += "{5} LIKE 'COMDTY%' AND ";
                    else if (instrumentType.Equals("F"))
                        strSearchString += "{5} LIKE 'FUT%' AND ";
                    else if (instrumentType.Equals("S"))
                        strSearchString += "{5} LIKE 'SPREAD%' AND ";
                }
                else if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("CDNSE"))
                {
                    // For CDNSE the instrument type letter itself becomes the prefix, for example
                    // "F" gives "{5} LIKE 'F%'". The letters are fixed values, so they are
                    // concatenated without escaping.
                    if (instrumentType.Equals("F"))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentName + "%' AND ";
                    }
                    else if (instrumentType.Equals("O"))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentName + "%' AND ";
                    }
                    else if (instrumentType.Equals("S"))
                    {
                        instrumentType = "S";
                        instrumentName = "S";
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentName + "%' AND ";
                    }
                }
                else if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("MCXSX"))
                {
                    // MCXSX uses the same letter-as-prefix mapping for F, O and S as CDNSE.
                    if (instrumentType.Equals("F"))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentName + "%' AND ";
                    }
                    else if (instrumentType.Equals("O"))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentName + "%' AND ";
                    }
                    else if (instrumentType.Equals("S"))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentType + "%' AND ";
                    }
                }
                else
                {
                    // Here scripCode must be exactly an empty string, not null. For example, type
                    // "X" with scripCode "" gives "{5} LIKE 'X%'". A null scripCode falls through
                    // to the F/O/S check below, and "E" never adds an instrument clause.
                    if (!(instrumentType.Equals("E")) && scripCode != null && scripCode.Equals(string.Empty))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + EscapeLiteral(instrumentName) + "%' AND ";
                    }
                    else if (instrumentType.Equals("F") || instrumentType.Equals("O") || instrumentType.Equals("S"))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentName + "%' AND ";
                    }
                }
            }
            else
            {
                // Reached only when both instrumentName and instrumentType are blank. For MCX, a
                // FUTCOM or FUTIDX series becomes the prefix; otherwise the clause is "{5} LIKE
                // 'COM%'".
                if (exchange != null && exchange.Equals("MCX"))
                {
                    if ("F".Equals(instrumentType))
                    {
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentType + "%' AND ";
                    }
                    else if (series != null && (series.Equals("FUTCOM") || series.Equals("FUTIDX")))
                    {
                        strSearchString = strSearchString + "{5} LIKE '" + series + "%' AND ";
                    }
                    else
                        strSearchString += "{5} LIKE 'COM%' AND ";
                }
            }

            // Option type is an exact match, for example "CE" gives "{7} ='CE' AND ".
            if ((optionType != null) && (optionType.Trim().Length > 0))
            {
                strSearchString = strSearchString + "{7} ='" + EscapeLiteral(optionType) + "' AND ";
            }
            if ((companyName != null) && (companyName.Trim().Length > 0))
            {
                strSearchString = strSearchString + "{8} LIKE '" + EscapeLiteral(companyName) + "%' AND ";
            }
            // Cuts the trailing "AND " of the last clause, leaving a space. For example, "{0} = 5
            // AND " becomes "{0} = 5 ". An empty filter has length 0 and stays empty.
            if (strSearchString != null && strSearchString.Length > 4)
            {
                strSearchString = strSearchString.Substring(0, (strSearchString.Length - 4));
            }
            if (strSearchString != null)
            {
                // The caller's instrumentType is passed along unchanged. Only the first match is
                // returned, and an empty or null result gives null.
                ExternalFields[] returnObjects = GetObjectArray(exchange, instrumentType, strSearchString, true, false, false, isFull, strColumns);
                if (returnObjects != null && returnObjects.Length > 0)
                {
                    return returnObjects[0];
                }
            }
            return null;
        }

        /// <summary>
        /// To get Lookup value in one search.
        /// </summary>
        /// <param name="exchange"></param>
        /// <param name="instrumentType"></param>
        /// <param name="scripCode"></param>
        /// <param name="ISINNo"></param>
        /// <param name="symbol"></param>
        /// <param name="series"></param>
        /// <param name="companyName"></param>
        /// <param name="instrumentName"></param>
        /// <param name="expiryDate"></param>
        /// <param name="strikePrice"></param>
        /// <param name="optionType"></param>
        /// <param name="isFull"></param>
        /// <returns></returns>
        public static ExternalFields GetLookUpValue(string exchange, string instrumentType, string scripCode, string ISINNo, string symbol, string series,
            string companyName, string instrumentName, string expiryDate, string strikePrice, string optionType, bool isFull)
        {
            // Same clause scheme as the overload above, plus ISINCode at index 9. instrumentType
            // is upper-cased without a null check below, so it must be non-null.
            string strSearchString = string.Empty;
            string[] strColumns = null;
            // An NSE or BSE equity whose symbol has no hyphen is matched on the Symbol column. Any
            // other case uses ShortName for {1}, so the same symbol text can match different
            // columns.
            if ((exchange.Equals("NSE") || exchange.Equals("BSE")) && (!string.IsNullOrEmpty(symbol) && !symbol.Contains("-") && instrumentType.ToUpper().Equals("E")))
            {
                strColumns = new string[] { "Token", "Symbol", "Series", "ExpiryDate", "StrikePrice", "InstrumentName"
                                        ,"InstrumentName", "OptionType","CompanyName","ISINCode"};
            }
            else
            {
                strColumns = new string[] { "Token", "ShortName", "Series", "ExpiryDate", "StrikePrice", "InstrumentName"
                                        ,"InstrumentName", "OptionType","CompanyName","ISINCode"};
            }

            if (exchange == ExchangeList.BSE.ToString() || exchange == ExchangeList.NSE.ToString())
            {
                // Strips a trailing "EQ" the same way as the overload above, before the column
                // choice at index 1 is used in any clause.
                if (!string.IsNullOrEmpty(symbol) && symbol.Contains("EQ") && (symbol.Substring(symbol.Length - 2, 2) == "EQ"))
                {
                    symbol = symbol.Substring(0, symbol.Length - 2);
                }
            }

            if ((scripCode != null) && (scripCode.Trim().Length > 0))
            {
                // First clause, so it assigns. Clauses from later steps are appended after it.
                strSearchString = "{0} = " + NumericLiteral(scripCode) + " AND ";
            }

            if ((symbol != null) && (symbol.Trim().Length > 0))
            {
                // Equity symbols get exchange-specific handling. Any other instrument type takes
                // the plain symbol-prefix branch further down.
                if (instrumentType.ToUpper().Equals("E"))
                {
                    // For the combined "NSE+BSE" exchange the symbol must match exactly (=), not
                    // as a prefix. With series "EQ", symbol "ABC" gives " ( {1} = 'ABC' And {2} =
                    // 'EQ' ) AND ".
                    if (exchange.Equals("NSE+BSE"))
                    {
                        if (!string.IsNullOrEmpty(symbol))
                        {
                            if (series != null && series.Trim().Length > 0)
                            {
                                strSearchString += " ( {1} = '" + EscapeLiteral(symbol) + "' And {2} = '" + EscapeLiteral(series) + "' ) AND ";
                            }
                            else
                            {
                                // Without a series, the symbol is tested against both {1} and
                                // CompanyName. The clauses are wrapped in the literal words Split
                                // and EndSplit, which this method passes to GetObjectArray without
                                // interpreting them.
                                strSearchString += " {1} = '" + EscapeLiteral(symbol) + "' Split {8} = '" + EscapeLiteral(symbol) + "' EndSplit AND ";
                            }
                        }
                        else
                        {
                            if (series != null && series.Trim().Length > 0)
                            {
                                strSearchString += " ( {8} LIKE '" + EscapeLiteral(companyName) + "%' And {2} = '" + EscapeLiteral(series) + "') AND ";
                            }
                            else
                            {
                                strSearchString += " {1} LIKE '" + EscapeLiteral(symbol) + "%' Split {8} LIKE '" + EscapeLiteral(symbol) + "%' EndSplit AND ";
                            }
                        }
                    }
                    else
                    {
                        // With no company name, only the symbol prefix is used, paired with series
                        // for NSE, BSE and OFSNSE when a series is given.
                        if (string.IsNullOrEmpty(companyName))
                        {
                            if (exchange.Equals("NSE") || exchange.Equals("BSE") || exchange.Equals("OFSNSE"))
                            {
                                if (series != null && series.Trim().Length > 0)
                                {
                                    //Split is added because of some scrip having ShortName as Empty String.
                                    //When ShortName is EmptyString We also need to search Symbol and Company Name.
                                    strSearchString += " ( {1} LIKE '" + EscapeLiteral(symbol) + "%' And {2} = '" + EscapeLiteral(series) + "') AND ";
                                }
                                else
                                {
                                    strSearchString += " {1} LIKE '" + EscapeLiteral(symbol) + "%' AND ";
                                }
                            }
                            else
                            {
                                strSearchString += " {1} LIKE '" + EscapeLiteral(symbol) + "%' AND ";
                            }
                        }
                        else
                        {
                            // When a company name is supplied, the series-less forms again test
                            // the symbol prefix against both {1} and CompanyName through the Split
                            // markers.
                            if (!string.IsNullOrEmpty(symbol))
                            {
                                if (exchange.Equals("NSE") || exchange.Equals("BSE") || exchange.Equals("OFSNSE"))
                                {
                                    if (series != null && series.Trim().Length > 0)
                                    {
                                        strSearchString += " ( {1} LIKE '" + EscapeLiteral(symbol) + "%' And {2} = '" + EscapeLiteral(series) + "' ) AND ";
                                    }
                                    else
                                    {
                                        strSearchString += " {1} LIKE '" + EscapeLiteral(symbol) + "%' Split {8} LIKE '" + EscapeLiteral(symbol) + "%' EndSplit AND ";
                                    }
                                }
                                else
                                {
                                    strSearchString += " {1} LIKE '" + EscapeLiteral(symbol) + "%' Split {8} LIKE '" + EscapeLiteral(symbol) + "%' EndSplit AND ";
                                }
                            }
                            else
                            {
                                if (exchange.Equals("NSE") || exchange.Equals("BSE") || exchange.Equals("OFSNSE"))
                                {
                                    if (series != null && series.Trim().Length > 0)
                                    {
                                        strSearchString += " ( {8} LIKE '" + EscapeLiteral(companyName) + "%' And {2} = '" + EscapeLiteral(series) + "') AND ";

                                    }
                                    else
                                    {
                                        strSearchString += " {1} LIKE '" + EscapeLiteral(symbol) + "%' Split {8} LIKE '" + EscapeLiteral(symbol) + "%' EndSplit AND ";
                                    }
                                }
                                else
                                {
                                    strSearchString += " {1} LIKE '" + EscapeLiteral(symbol) + "%' Split {8} LIKE '" + EscapeLiteral(symbol) + "%' EndSplit AND ";
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Non-equity symbols use a simple prefix. Series is added as a separate ANDed
                    // clause, and only for NSE, BSE and OFSNSE.
                    strSearchString += "{1} LIKE '" + EscapeLiteral(symbol) + "%' AND ";
                    if (exchange.Equals("NSE") || exchange.Equals("BSE") || exchange.Equals("OFSNSE"))
                    {
                        if ((series != null) && (series.Trim().Length > 0))
                        {
                            strSearchString += "{2} ='" + EscapeLiteral(series) + "' AND ";
                        }
                    }
                }
            }
            else
            {
                // Without a symbol, series can still narrow NSE, BSE and OFSNSE results.
                if (exchange.Equals("NSE") || exchange.Equals("BSE") || exchange.Equals("OFSNSE"))
                {
                    if ((series != null) && (series.Trim().Length > 0))
                    {
                        strSearchString = strSearchString + "{2} ='" + EscapeLiteral(series) + "' AND ";
                    }
                }
            }

            if (expiryDate != null && expiryDate.Trim().Length > 0)
            {
                // Same expiry conversion and quoting as the other overloads, so the date format
                // expected by SqlDateTypeConvertFromMMDDYYYY applies here too.
                strSearchString = strSearchString + "{3} ='" + EscapeLiteral(EltaDor.Utility.ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(expiryDate)) + "' AND ";
            }
            if (strikePrice != null && strikePrice.Trim().Length > 0)
            {
                strSearchString = strSearchString + "{4} =" + NumericLiteral(strikePrice) + " AND ";
            }
            if ((instrumentName != null && instrumentName.Trim().Length > 0))
            {
                // The OPT shortening applies only to MCX, and here the comparison ignores case.
                // "optidx" also becomes "OPT%", while on other exchanges the full name is used as
                // the prefix.
                if (exchange.Equals("MCX"))
                {
                    if (instrumentName.ToUpper().Equals("OPTCOM") || instrumentName.ToUpper().Equals("OPTFUT") || instrumentName.ToUpper().Equals("OPTIDX"))
                    {
                        instrumentName = instrumentName.Substring(0, 3);
                        strSearchString = strSearchString + "{5} LIKE '" + EscapeLiteral(instrumentName) + "%' AND ";
                    }
                    else
                        strSearchString = strSearchString + "{5} LIKE '" + EscapeLiteral(instrumentName) + "%' AND ";
                }
                else
                    strSearchString = strSearchString + "{5} LIKE '" + EscapeLiteral(instrumentName) + "%' AND ";

            }
            else if (instrumentType != null && instrumentType.Trim().Length > 0)
            {
                // Unlike the overload above, NCDEX here also maps O to OPT%. E, F and S behave the
                // same.
                if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("NCDEX"))
                {
                    if (instrumentType.Equals("E"))
                        strSearchString += "{5} LIKE 'COMDTY%' AND ";
                    else if (instrumentType.Equals("F"))
                        strSearchString += "{5} LIKE 'FUT%' AND ";
                    else if (instrumentType.Equals("S"))
                        strSearchString += "{5} LIKE 'SPREAD%' AND ";
                    if (instrumentType.Equals("O"))
                        strSearchString += "{5} LIKE 'OPT%' AND ";
                }
                else if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("CDNSE"))
                {
                    // For CDNSE the letter becomes the prefix. Other letters, including E, add no
                    // instrument clause.
                    if (instrumentType.Equals("F"))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentName + "%' AND ";
                    }
                    else if (instrumentType.Equals("O"))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentName + "%' AND ";
                    }
                    else if (instrumentType.Equals("S"))
                    {
                        instrumentType = "S";
                        instrumentName = "S";
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentName + "%' AND ";
                    }
                }
                else if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("MCXSX"))
                {
                    if (instrumentType.Equals("F"))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentName + "%' AND ";
                    }
                    else if (instrumentType.Equals("O"))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentType + "%' AND ";
                    }
                    else if (instrumentType.Equals("S"))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentType + "%' AND ";
                    }
                }
                else
                {
                    // In this overload the fallback maps only F and O. S adds nothing unless the
                    // empty-scripCode branch above catches it.
                    if (!(instrumentType.Equals("E")) && scripCode != null && scripCode.Equals(string.Empty))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + EscapeLiteral(instrumentName) + "%' AND ";
                    }
                    else if (instrumentType.Equals("F") || instrumentType.Equals("O"))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentName + "%' AND ";
                    }
                }
            }
            else
            {
                // For MCX with both instrument fields blank, an empty series becomes the prefix,
                // which gives "{5} LIKE '%'" with no restriction. FUTCOM or FUTIDX narrows the
                // match, and any other series falls to COM%.
                if (exchange != null && exchange.Equals("MCX"))
                {
                    if ("F".Equals(instrumentType))
                    {
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentType + "%' AND ";
                    }
                    else if (string.IsNullOrEmpty(series) || series.Equals("FUTCOM") || series.Equals("FUTIDX"))
                    {
                        if (string.IsNullOrEmpty(series))
                            series = string.Empty;
                        strSearchString = strSearchString + "{5} LIKE '" + series + "%' AND ";
                    }
                    else
                        strSearchString += "{5} LIKE 'COM%' AND ";
                }
            }
            // NSEAU gets its series clause here, after the instrument clauses, because the earlier
            // series handling covers only NSE, BSE, OFSNSE and NSE+BSE.
            if (exchange.Equals("NSEAU"))
            {
                if (!string.IsNullOrEmpty(series))
                {
                    strSearchString = strSearchString + "{2} ='" + EscapeLiteral(series) + "' AND ";
                }
            }
            if ((optionType != null) && (optionType.Trim().Length > 0))
            {
                strSearchString = strSearchString + "{7} ='" + EscapeLiteral(optionType) + "' AND ";
            }

            // The company-name prefix is added only for equities whose symbol is non-empty and
            // contains no inner space. For example, symbol "ABC" with company "Acme" adds "{8}
            // LIKE 'Acme%'", while symbol "A B" skips it.
            if (!string.IsNullOrEmpty(symbol) && !symbol.Trim().Contains(" ") && instrumentType.ToUpper().Equals("E") && (companyName != null && companyName.Trim().Length > 0))
            {
                strSearchString = strSearchString + "{8} LIKE '" + EscapeLiteral(companyName) + "%' AND ";
            }

            if (ISINNo != null && ISINNo.Trim().Length > 0)
            {
                // The ISIN is a prefix match on ISINCode, so a partial ISIN can return several
                // rows, of which only the first is kept.
                strSearchString = strSearchString + "{9} LIKE '" + EscapeLiteral(ISINNo) + "%' AND ";
            }

            // Removes the final "AND " exactly as in the other overloads, so every clause above
            // must end in " AND ".
            if (strSearchString != null && strSearchString.Length > 4)
            {
                strSearchString = strSearchString.Substring(0, (strSearchString.Length - 4));
            }
            if (strSearchString != null)
            {
                // Returns the first row only. With no clauses at all, the empty filter is still
                // passed to GetObjectArray.
                ExternalFields[] returnObjects = GetObjectArray(exchange, instrumentType, strSearchString, true, false, false, isFull, strColumns);
                if (returnObjects != null && returnObjects.Length > 0)
                {
                    return returnObjects[0];
                }
            }
            return null;
        }

        /// <summary>
        /// To Get Lookup Value For Derivative in one search.
        /// </summary>
        /// <param name="exchange"></param>
        /// <param name="instrumentType"></param>
        /// <param name="scripCode"></param>
        /// <param name="symbol"></param>
        /// <param name="series"></param>
        /// <param name="companyName"></param>
        /// <param name="instrumentName"></param>
        /// <param name="expiryDate"></param>
        /// <param name="strikePrice"></param>
        /// <param name="optionType"></param>
        /// <param name="isFull"></param>
        /// <returns></returns>
        public static ExternalFields GetLookUpValueForDerivative(string exchange, string instrumentType, string scripCode, string symbol, string series,
          string companyName, string instrumentName, string expiryDate, string strikePrice, string optionType, bool isFull)
        {
            // Follows the same clause scheme as the plain GetLookUpValue overload, with
            // derivative-specific instrument rules. It has no try/catch, so a null exchange or
            // instrumentType throws to the caller.
            string strSearchString = string.Empty;
            string[] strColumns = null;
            // Picks Symbol or ShortName for {1} using the same equity-without-hyphen test as the
            // ISIN overload.
            if (instrumentType.ToUpper().Equals("E") && (exchange.Equals("NSE") || exchange.Equals("BSE")) && !string.IsNullOrEmpty(symbol) && !symbol.Contains("-"))
            {
                strColumns = new string[] { "Token", "Symbol", "Series", "ExpiryDate", "StrikePrice", "InstrumentName"
                            ,"InstrumentName", "OptionType","CompanyName"};
            }
            else
            {
                strColumns = new string[] { "Token", "ShortName", "Series", "ExpiryDate", "StrikePrice", "InstrumentName"
                            ,"InstrumentName", "OptionType","CompanyName"};
            }

            if (exchange == ExchangeList.BSE.ToString() || exchange == ExchangeList.NSE.ToString())
            {
                // Strips a trailing "EQ" only for BSE and NSE symbols. The Contains check ensures
                // the symbol is at least two characters long.
                if (!string.IsNullOrEmpty(symbol) && symbol.Contains("EQ") && (symbol.Substring(symbol.Length - 2, 2) == "EQ"))
                {
                    symbol = symbol.Substring(0, symbol.Length - 2);
                }
            }

            if ((scripCode != null) && (scripCode.Trim().Length > 0))
            {
                strSearchString = "{0} = " + NumericLiteral(scripCode) + " AND ";
            }
            if ((symbol != null) && (symbol.Trim().Length > 0))
            {
                // Symbol is a prefix match on whichever column was chosen for index 1.
                strSearchString = strSearchString + "{1} LIKE '" + EscapeLiteral(symbol) + "%' AND ";
            }
            if (exchange.Equals("NSE") || exchange.Equals("BSE") || exchange.Equals("OFSNSE"))
            {
                if ((series != null) && (series.Trim().Length > 0))
                {
                    strSearchString = strSearchString + "{2} = '" + EscapeLiteral(series) + "' AND ";
                }
            }
            if (expiryDate != null && expiryDate.Trim().Length > 0)
            {
                // Expiry is converted and quoted in the same way as in the other lookups.
                strSearchString = strSearchString + "{3} ='" + EscapeLiteral(EltaDor.Utility.ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(expiryDate)) + "' AND ";
            }
            if (strikePrice != null && strikePrice.Trim().Length > 0)
            {
                strSearchString = strSearchString + "{4} =" + NumericLiteral(strikePrice) + " AND ";
            }
            if ((instrumentName != null && instrumentName.Trim().Length > 0))
            {
                // An explicit instrument name is used as given. This method does not cut it down
                // to "OPT".
                strSearchString = strSearchString + "{5} LIKE '" + EscapeLiteral(instrumentName) + "%' AND ";

            }
            else if (instrumentType != null && instrumentType.Trim().Length > 0)
            {
                if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("NCDEX"))
                {
                    // In this method the NCDEX patterns for E and S carry no wildcard, so LIKE
                    // 'COMDTY' and LIKE 'SPREAD' compare the whole value. F still uses the FUT%
                    // prefix.
                    if (instrumentType.Equals("E"))
                        strSearchString += "{5} LIKE 'COMDTY' AND ";
                    else if (instrumentType.Equals("F"))
                        strSearchString += "{5} LIKE 'FUT%' AND ";
                    else if (instrumentType.Equals("S"))
                        strSearchString += "{5} LIKE 'SPREAD' AND ";
                }
                else if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("MCX"))
                {
                    // MCX checks in this order: type F, then series FUTCOM or FUTIDX, then type S,
                    // then series SPREAD, with COM as the fallback. For example, type "O" with
                    // series "SPREAD" gives "{5} LIKE 'SPREAD%'".
                    if (instrumentType.Equals("F"))
                    {
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentType + "%' AND ";
                    }
                    else if (series != null && (series.Equals("FUTCOM") || series.Equals("FUTIDX")))
                    {
                        strSearchString = strSearchString + "{5} LIKE '" + series + "%' AND ";
                    }
                    else if (instrumentType.Equals("S"))
                    {
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentType + "%' AND ";
                    }
                    else if (series != null && series.Equals("SPREAD"))
                    {
                        strSearchString = strSearchString + "{5} LIKE '" + series + "%' AND ";
                    }

                    else
                        strSearchString += "{5} LIKE 'COM' AND ";
                }

                else if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("CDNSE"))
                {
                    // CDNSE here maps only F and S. Type O adds no instrument clause, unlike the
                    // non-derivative lookups.
                    if (instrumentType.Equals("F"))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentName + "%' AND ";
                    }
                    else if (instrumentType.Equals("S"))
                    {
                        instrumentType = "S";
                        instrumentName = "S";
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentName + "%' AND ";
                    }
                }
                else if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("MCXSX"))
                {
                    // MCXSX likewise maps only F and S in the derivative lookup.
                    if (instrumentType.Equals("F"))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentName + "%' AND ";
                    }
                    else if (instrumentType.Equals("S"))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentType + "%' AND ";
                    }
                }
                else
                {
                    // The fallback uses the type letter as the prefix when scripCode is exactly
                    // empty. Otherwise only F is mapped.
                    if (!(instrumentType.Equals("E")) && scripCode != null && scripCode.Equals(string.Empty))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + EscapeLiteral(instrumentName) + "%' AND ";
                    }
                    else if (instrumentType.Equals("F"))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentName + "%' AND ";
                    }
                }
            }
            else
            {
                // Reached when instrumentType is blank. For MCX the series decides between its own
                // prefix and the exact pattern 'COM'.
                if (exchange != null && exchange.Equals("MCX"))
                {
                    if (instrumentType.Equals("F"))
                    {
                        strSearchString = strSearchString + "{5} LIKE '" + instrumentType + "%' AND ";
                    }
                    else if (series != null && (series.Equals("FUTCOM") || series.Equals("FUTIDX")))
                    {
                        strSearchString = strSearchString + "{5} LIKE '" + series + "%' AND ";
                    }
                    else
                        strSearchString += "{5} LIKE 'COM' AND ";
                }
            }
            if ((optionType != null) && (optionType.Trim().Length > 0))
            {
                // Option type is an exact, quoted match.
                strSearchString = strSearchString + "{7} ='" + EscapeLiteral(optionType) + "' AND ";
            }
            if ((companyName != null) && (companyName.Trim().Length > 0))
            {
                // The company name is added as a prefix for every instrument type, unlike the ISIN
                // overload, which limits it to equities.
                strSearchString = strSearchString + "{8} LIKE '" + EscapeLiteral(companyName) + "%' AND ";
            }
            if (strSearchString != null && strSearchString.Length > 4)
            {
                // Cuts the trailing "AND " so the last clause ends cleanly.
                strSearchString = strSearchString.Substring(0, (strSearchString.Length - 4));
            }
            if (strSearchString != null)
            {
                // Passes the caller's instrumentType and column array, and keeps the first row.
                ExternalFields[] returnObjects = GetObjectArray(exchange, instrumentType, strSearchString, true, false, false, isFull, strColumns);
                if (returnObjects != null && returnObjects.Length > 0)
                {
                    return returnObjects[0];
                }
            }
            return null;
        }

        /// <summary>
        ///  To get ExternalFields Array on specified parameters.
        /// </summary>
        /// <param name="exchange"></param>
        /// <param name="scripCode"></param>
        /// <param name="symbol"></param>
        /// <param name="series"></param>
        /// <param name="marketLot"></param>
        /// <param name="issuedCapital"></param>
        /// <param name="securityListInstrumentType"></param>
        /// <param name="listingDate"></param>
        /// <param name="bookClosureStartDate"></param>
        /// <param name="bookClosureEndDate"></param>
        /// <param name="indexParticipant"></param>
        /// <param name="isFull"></param>
        /// <param name="IsGSM"></param>
        /// <returns></returns>

        public static ExternalFields[] GetLookUpValues(string exchange, string scripCode, string symbol, string series, string marketLot,
            string issuedCapital, string securityListInstrumentType, string listingDate, string bookClosureStartDate, string bookClosureEndDate, string indexParticipant, bool isFull, bool IsGSM)
        {
            // CreateSearchString builds the filter from the security-list fields and supplies the
            // column array through the out parameter. The null arguments leave those criteria out.
            string[] strColumns;
            string strSearchString = CreateSearchString(exchange, scripCode, symbol, series, securityListInstrumentType, null, null, null
                                      , marketLot, issuedCapital, listingDate, bookClosureStartDate, bookClosureEndDate, null, null, null, null, null, indexParticipant, out strColumns);

            // The GSM condition is written with a raw column name rather than a {n} placeholder.
            // IsGSM true keeps rows whose trimmed GSM is non-null, non-blank and not "0"; false
            // keeps exactly the remaining rows.
            if (IsGSM)
            {
                // IsNullOrEmpty also covers a null filter. Appending to null in C# yields just the
                // appended text, so either way the clause ends up first without a leading "and".
                if (string.IsNullOrEmpty(strSearchString))
                {
                    strSearchString += " trim(GSM) is not null and trim(GSM) != '' and trim(GSM) != '0'";
                }
                else
                {
                    strSearchString += " and trim(GSM) is not null and trim(GSM) != '' and trim(GSM) != '0'";
                }
            }
            else
            {
                if (string.IsNullOrEmpty(strSearchString))
                {
                    strSearchString += " (trim(GSM) is null or trim(GSM) = '' or trim(GSM) = '0')";
                }
                else
                {
                    strSearchString += " and (trim(GSM) is null or trim(GSM) = '' or trim(GSM) = '0')";
                }
            }
            // Passes the fixed instrument type "E" and the same flag values on every call. It
            // returns the whole array, or null when the search finds nothing.
            ExternalFields[] returnObjects = GetObjectArray(exchange, "E", strSearchString, false, false, false, true, strColumns);
            if (returnObjects != null && returnObjects.Length > 0)
            {
                return returnObjects;
            }
            return null;
        }

        /// <summary>
        /// To get Lookup values on specified parameters.
        /// </summary>
        /// <param name="exchange"></param>
        /// <param name="instrumentType"></param>
        /// <param name="scripCode"></param>
        /// <param name="symbol"></param>
        /// <param name="series"></param>
        /// <param name="companyName"></param>
        /// <param name="instrumentName"></param>
        /// <param name="expiryDate"></param>
        /// <param name="strikePrice"></param>
        /// <param name="optionType"></param>
        /// <param name="isFull"></param>
        /// <returns></returns>
        public static ExternalFields[] GetLookUpValues(string exchange, string instrumentType, string scripCode, string symbol, string series, string companyName, string instrumentName,
        string expiryDate, string strikePrice, string optionType, bool isFull)
        {
            // Any exception in this overload, for example from a null instrumentType at the
            // GetObjectArray call, is caught and turned into a null result.
            try
            {
                string strSearchString = string.Empty;
                // Always uses ShortName for {1}, and no "EQ" suffix stripping is done in this
                // overload.
                string[] strColumns = new string[] {"Token", "ShortName",  "Series", "ExpiryDate", "StrikePrice", "InstrumentName"
                                        ,"InstrumentName", "OptionType","CompanyName"};
                if ((scripCode != null) && (scripCode.Trim().Length > 0))
                {
                    // First clause, so it assigns the string rather than appending.
                    strSearchString = "{0} = " + NumericLiteral(scripCode) + " AND ";
                }
                if ((symbol != null) && (symbol.Trim().Length > 0))
                {
                    strSearchString = strSearchString + "{1} LIKE '" + EscapeLiteral(symbol) + "%' AND ";
                }
                // Series is applied for every exchange here, not only NSE, BSE and OFSNSE.
                if ((series != null) && (series.Trim().Length > 0))
                {
                    strSearchString = strSearchString + "{2} = '" + EscapeLiteral(series) + "' AND ";
                }
                if (expiryDate != null && expiryDate.Trim().Length > 0)
                {
                    strSearchString = strSearchString + "{3} ='" + EscapeLiteral(EltaDor.Utility.ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(expiryDate)) + "' AND ";
                }
                if (strikePrice != null && strikePrice.Trim().Length > 0)
                {
                    strSearchString = strSearchString + "{4} =" + NumericLiteral(strikePrice) + " AND ";
                }
                // An explicit instrument name takes precedence, and the instrument type mapping
                // below is skipped.
                if ((instrumentName != null && instrumentName.Trim().Length > 0))
                {
                    strSearchString = strSearchString + "{5} LIKE '" + EscapeLiteral(instrumentName) + "%' AND ";

                }
                else if (instrumentType != null && instrumentType.Trim().Length > 0)
                {
                    // The NCDEX block is followed by a separate if, not an else-if, so for NCDEX
                    // the chain below also runs. Type "F" then appends both "{5} LIKE 'FUT%'" and
                    // "{5} LIKE 'F%'".
                    if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("NCDEX"))
                    {
                        if (instrumentType.Equals("E"))
                            strSearchString += "{5} LIKE 'COMDTY' AND ";
                        else if (instrumentType.Equals("F"))
                            strSearchString += "{5} LIKE 'FUT%' AND ";
                    }
                    // MCX maps E to the exact pattern 'COM' and F to FUT%. For other exchanges,
                    // any type except E becomes a prefix of its own.
                    if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("MCX"))
                    {
                        if (instrumentType.Equals("E"))
                            strSearchString += "{5} LIKE 'COM' AND ";
                        else if (instrumentType.Equals("F"))
                            strSearchString += "{5} LIKE 'FUT%' AND ";
                    }
                    else if (!(instrumentType.Equals("E")))
                    {
                        instrumentName = instrumentType;
                        strSearchString = strSearchString + "{5} LIKE '" + EscapeLiteral(instrumentName) + "%' AND ";
                    }

                }
                if ((optionType != null) && (optionType.Trim().Length > 0))
                {
                    strSearchString = strSearchString + "{7} ='" + EscapeLiteral(optionType) + "' AND ";
                }
                if ((companyName != null) && (companyName.Trim().Length > 0))
                {
                    strSearchString = strSearchString + "{8} LIKE '" + EscapeLiteral(companyName) + "%' AND ";
                }

                // Same trailing "AND " trim as the single-result lookups.
                if (strSearchString != null && strSearchString.Length > 4)
                {
                    strSearchString = strSearchString.Substring(0, (strSearchString.Length - 4));
                }
                if (strSearchString != null)
                {
                    // The whole matching array is returned, not just the first row.
                    // instrumentType.ToString throws on null, which the catch turns into null.
                    ExternalFields[] returnObjects = GetObjectArray(exchange, instrumentType.ToString(), strSearchString, false, false, false, true, strColumns);
                    if (returnObjects != null && returnObjects.Length > 0)
                    {
                        return returnObjects;
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        ///  To get ExternalFields Array on specified parameters.
        /// </summary>
        /// <returns></returns>
        public static ExternalFields[] GetLookUpValuesSuspendedScripts()
        {

            // Passes no exchange, no instrument type and an empty filter, so the selection is left
            // to GetSuspendedObjectArray and its flags.
            ExternalFields[] returnObjects = GetSuspendedObjectArray(null, null, string.Empty, false, true, false, true, null);
            if (returnObjects != null && returnObjects.Length > 0)
            {
                return returnObjects;
            }

            // An empty result is reported as null rather than as an empty array.
            return null;
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so a value stays inside its quoted literal, for example
        /// "O'Neil" becomes "O''Neil". Null passes through as null, and string concatenation then
        /// inserts nothing.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Used for Token and StrikePrice values, which are compared without quotes when they are
        /// numbers.
        /// </summary>
        private static string NumericLiteral(string value)
        {
            decimal number;
            // Only a leading sign and a decimal point are accepted, read with the invariant
            // culture. " -12.5 " passes and is returned trimmed as "-12.5", while "1,000", "1e3"
            // and "12,5" fail.
            if (value != null && decimal.TryParse(value.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                return value.Trim();
            }
            // Anything that is not a plain number is quoted and escaped, so "12A" becomes "'12A'".
            // Null becomes "''" because the escaped null adds nothing between the quotes.
            return "'" + EscapeLiteral(value) + "'";
        }

    }
}
