/*
 * Looks up securities in per-exchange scrip master tables by building SQL filter text from
 * user-supplied names, codes and types. GetProfileValue splits a composite security name on '~'
 * and ':' and returns the token that SecurityMasterDAL.GetProfileData finds. The two toolbar
 * lookups build a filter with numbered placeholders and pass it to GetObjectArray with a
 * column-name array chosen per exchange. GetSecurityToolBarDistinctValues reads the distinct
 * values of one column through LookupTable. PortfolioGetLookUpValue loads whole master rows for
 * comma-separated token lists and turns them into ExternalFields through FillExternalObjects. All
 * methods are static, share no state and rely on three private helpers that escape text, normalise
 * numbers and check column names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using EltaDor.DAL;
using EltaDor.Framework.Trading;
using EltaDor.Utility;
using System.Windows.Forms;

namespace EltaDor.Framework.Services
{
    public partial class LookUpService
    {


        /// <summary>
        /// Resolves a token for a security name on one exchange; returns an empty string when no
        /// query applies or any step throws.
        /// </summary>
        public static string GetProfileValue(string exchange, string instrumentType, string securityName)
        {
            // Query stays empty unless a branch below builds one, and that emptiness later decides
            // whether the database is called at all.
            string Query = string.Empty;
            string tableName = string.Empty;
            string symbol = string.Empty;
            string expiryMonth = string.Empty;
            string strikePrice = string.Empty;
            string OptionType = string.Empty;
            string Series = string.Empty;
            // values stays null for BSE, because only the other exchanges split the name.
            string[] values = null;
            try
            {
                // Escaped before splitting, so the parts taken from values already have quotes
                // doubled.
                securityName = EscapeSqlValue(securityName);

                // The exchange is matched without regard to case, but a null exchange throws here
                // and the catch turns that into an empty string.
                switch (exchange.ToUpper())
                {
                    #region BSE
                    case "BSE":
                        // BSE always uses the equity master here, whatever instrumentType was
                        // passed; the else branch cannot run.
                        instrumentType = "E";
                        if (instrumentType.ToUpper().Equals("E"))
                        {
                            tableName = "BSEScripMaster";
                            // For example, a name O'NEIL reaches this filter as ShortName =
                            // 'O''NEIL', because the name was escaped before the switch.
                            Query = "SELECT Token FROM " + tableName + " WHERE ShortName = '" + securityName + "'";

                        }
                        else
                        {
                            tableName = "FOBSEScripMaster";
                        }
                        break;
                    #endregion
                    #region NSE
                    // NSEAU shares every NSE rule and table.
                    case "NSE":
                    case "NSEAU":
                        // Names are split on both '~' and ':', for example "NIFTY~F:JAN" gives
                        // NIFTY, F, JAN, so index 2 is the expiry month.
                        values = securityName.Split('~', ':');
                        // instrumentType is compared case-sensitively, so "e" or a null type
                        // matches no case, Query stays empty and the result is an empty string.
                        switch (instrumentType)
                        {
                            case "E":
                                Series = "EQ";
                                // The whole escaped name is used rather than values[0], so any
                                // separators in an equity name stay in the symbol.
                                symbol = securityName;
                                // An equity name ending in EQ has those two characters removed,
                                // and the series is fixed to EQ instead.
                                if (symbol.EndsWith("EQ"))
                                {
                                    // For example, "ABCEQ" becomes "ABC", and the query looks for
                                    // ShortName 'ABC' with series EQ.
                                    symbol = symbol.Substring(0, symbol.Length - (2));
                                }
                                tableName = "NSEScripMaster";
                                Query = "SELECT Token FROM NSEScripMaster WHERE ShortName = '" + symbol + "' AND Series = '" + Series + "'";
                                break;
                            case "F":
                                // With two or fewer parts symbol and expiryMonth stay empty; a
                                // query is still built when there are exactly two parts, matching
                                // any ShortName with an empty expiry.
                                if (securityName != "" && values.Length > 2)
                                {
                                    // values[1], the type part of the name, is read only by
                                    // position and not checked against instrumentType.
                                    symbol = values[0];
                                    expiryMonth = values[2];
                                }
                                tableName = "FONSEScripMaster";
                                if (values.Length > 1)
                                {
                                    // ShortName is matched by prefix, so "NIFTY" also matches any
                                    // longer ShortName that begins with NIFTY, limited by the FUT
                                    // and expiry conditions.
                                    Query = "SELECT Token from FONSEScripMaster WHERE InstrumentName LIKE 'FUT%' AND ShortName LIKE '" + symbol + "%' AND ExpiryMonth ='" + expiryMonth + "'";
                                }
                                break;
                            case "O":
                                // Options need at least five parts: symbol, type, expiry month,
                                // option type and strike; with exactly four a query is built with
                                // empty values.
                                if (securityName != "" && values.Length > 4)
                                {
                                    // Example: "NIFTY~O:JAN:CE:18000" splits into NIFTY, O, JAN,
                                    // CE and 18000, giving symbol NIFTY, expiry JAN, option type
                                    // CE and strike 18000.
                                    symbol = values[0];
                                    expiryMonth = values[2];
                                    OptionType = values[3];
                                    strikePrice = values[4];
                                }
                                tableName = "FONSEScripMaster";
                                if (values.Length > 3)
                                {
                                    // The strike goes in unquoted after FormatSqlNumber, so
                                    // "18000" stays 18000 and a non-numeric strike becomes NULL,
                                    // which matches no row.
                                    Query = "SELECT Token from FONSEScripMaster WHERE InstrumentName LIKE 'OPT%' AND ShortName LIKE '" + symbol + "%' AND ExpiryMonth ='" + expiryMonth + "' AND StrikePrice = " + FormatSqlNumber(strikePrice) + " AND OptionType ='" + OptionType + "'";

                                }
                                break;
                        }
                        break;
                    #endregion
                    #region NCDEX
                    // NCDEX takes the instrument type from the second part of the name and ignores
                    // the instrumentType argument.
                    case "NCDEX":
                        values = securityName.Split('~', ':');
                        // NCDEX, MCX, ACE and CDNSE index values[2] directly, so a name with fewer
                        // than three parts throws and the catch returns an empty string.
                        instrumentType = values[1];
                        symbol = values[0];
                        expiryMonth = values[2];
                        // Only E and F build a query here, so any other type leaves Query empty
                        // and returns an empty string.
                        if (instrumentType.Equals("E"))
                        {
                            tableName = "NCDEXScripMaster";
                            // LIKE without a wildcard behaves as an exact match, apart from any %
                            // or _ that the symbol itself contains.
                            Query = "SELECT Token from NCDEXScripMaster WHERE InstrumentName LIKE 'COMDTY%' AND ShortName LIKE '" + symbol + "'";
                        }
                        if (instrumentType.Equals("F"))
                        {
                            tableName = "NCDEXScripMaster";
                            // An empty first part, as in "~F:JAN", builds no query.
                            if (symbol != "")
                            {
                                Query = "SELECT Token from NCDEXScripMaster WHERE InstrumentName LIKE 'FUT%' AND ShortName LIKE '" + symbol + "%' AND ExpiryMonth ='" + expiryMonth + "'";
                            }
                        }
                        break;

                    #endregion
                    #region MCX
                    // MCX also reads the type from the name, so "GOLD~F:FEB" gives type F, symbol
                    // GOLD and expiry FEB.
                    case "MCX":
                        values = securityName.Split('~', ':');
                        instrumentType = values[1];
                        tableName = "MCXScripMaster";
                        symbol = values[0];
                        expiryMonth = values[2];

                        if (instrumentType.Equals("E"))
                        {
                            // 'COM' has no wildcard, so only instruments named exactly COM match.
                            Query = "SELECT Token from MCXScripMaster WHERE InstrumentName LIKE 'COM' AND ShortName LIKE '" + symbol + "'";
                        }
                        else if (instrumentType.Equals("F"))
                        {
                            if (values.Length > 2)
                            {
                                // Unlike NCDEX, MCX futures match the ShortName exactly rather
                                // than by prefix.
                                Query = "SELECT Token from MCXScripMaster WHERE InstrumentName LIKE 'FUT%' AND ShortName LIKE '" + symbol + "' AND ExpiryMonth ='" + expiryMonth + "'";
                            }
                        }

                        break;
                    #endregion
                    #region ACE
                    // ACE uses the instrumentType argument rather than the name, so a null type
                    // throws at Equals and ends in the catch.
                    case "ACE":
                        values = securityName.Split('~', ':');
                        symbol = values[0];
                        expiryMonth = values[2];
                        tableName = "ACEScripMaster";

                        if (instrumentType.Equals("E"))
                        {
                            Query = "SELECT Token from ACEScripMaster WHERE InstrumentName LIKE 'COM' AND ShortName LIKE '" + symbol + "'";
                        }
                        else if (instrumentType.Equals("F"))
                        {
                            if (values.Length > 2)
                            {
                                // Only the exact instrument name FUTCOM is accepted for ACE
                                // futures.
                                Query = "SELECT Token from ACEScripMaster WHERE InstrumentName LIKE 'FUTCOM' AND ShortName LIKE '" + symbol + "' AND ExpiryMonth ='" + expiryMonth + "'";
                            }
                        }

                        break;
                    #endregion
                    #region CDNSE
                    // CDNSE reads symbol and expiry from the name but takes the type from the
                    // argument; types other than F and O build no query.
                    case "CDNSE":
                        values = securityName.Split('~', ':');
                        symbol = values[0];
                        expiryMonth = values[2];
                        switch (instrumentType)
                        {
                            case "F":
                                tableName = "CDNSEScripMaster";
                                if (values.Length > 2)
                                {
                                    // Futures match the ShortName by prefix.
                                    Query = "SELECT Token from CDNSEScripMaster WHERE InstrumentName LIKE 'FUT%' AND ShortName LIKE '" + symbol + "%' AND ExpiryMonth ='" + expiryMonth + "'";
                                }
                                break;
                            case "O":
                                tableName = "CDNSEScripMaster";
                                // The length check allows three parts, but values[3] and values[4]
                                // need five; shorter input throws into the catch.
                                if (values.Length > 2)
                                {
                                    OptionType = values[3];
                                    strikePrice = values[4];
                                    // Options match the ShortName exactly, while CDNSE futures
                                    // above use a prefix match.
                                    Query = "SELECT Token from CDNSEScripMaster WHERE InstrumentName LIKE 'OPT%' AND ShortName = '" + symbol + "' AND ExpiryMonth ='" + expiryMonth + "' AND StrikePrice = " + FormatSqlNumber(strikePrice) + " AND OptionType ='" + OptionType + "'";

                                }
                                break;

                        }
                        break;
                        #endregion
                }

                // Only a built query reaches the database; unsupported exchanges or types fall
                // through to an empty string.
                if (!string.IsNullOrEmpty(Query) && Query.Trim().Length > 0)
                {
                    // The data access object is disposed when the using block ends, after
                    // GetProfileData has returned its value.
                    using (SecurityMasterDAL securityMaster = new SecurityMasterDAL())
                    {
                        // Whatever GetProfileData returns is passed straight back to the caller.
                        return securityMaster.GetProfileData(Query);
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
                // Every exception, whether from parsing the name or from the database, is hidden
                // behind the same empty result as a name that matched nothing.
                return "";
            }
        }

        /// <summary>
        /// Builds a filter from the toolbar fields and returns the first matching record, or null.
        /// Placeholders {0}..{8} index into the fields array chosen below, so every entry order
        /// must match those indexes.
        /// </summary>
        public static ExternalFields GetLookUpValueSecurityToolBar(string exchange, string instrumentType, string scripCode, string symbol, string series, string companyName, string instrumentName, string expiryDate, string strikePrice, string optionType, string anyCommonCode, string anyNSECode, string anyBSECode)
        {
            // Conditions are appended with a trailing "AND " and written with placeholders such as
            // {1}, not column names, so one filter can serve any of the column arrays chosen
            // below.
            string sSearchQry = string.Empty;
            string[] fields;
            // Text values are escaped up front; scripCode and strikePrice go through
            // FormatSqlNumber instead, and expiryDate through ConversionUtility.
            anyCommonCode = EscapeSqlValue(anyCommonCode);
            anyNSECode = EscapeSqlValue(anyNSECode);
            anyBSECode = EscapeSqlValue(anyBSECode);
            symbol = EscapeSqlValue(symbol);
            series = EscapeSqlValue(series);
            companyName = EscapeSqlValue(companyName);
            instrumentName = EscapeSqlValue(instrumentName);
            optionType = EscapeSqlValue(optionType);
            // The ANY test is null-safe and ignores case, but every other branch calls
            // exchange.Equals, so callers must pass a non-null exchange.
            if (!string.IsNullOrEmpty(exchange) && exchange.ToUpper().Equals("ANY"))
            {
                // Only placeholders {0} to {2} are written in this branch, and the three codes map
                // to those indexes.
                fields = new string[] 
                    { 
                        "CommonCode","NSECode","BSECode"
                    };
                // For ANY each later non-empty code replaces the earlier filter instead of adding
                // to it, so BSE code wins over NSE code, which wins over common code.
                if (!string.IsNullOrEmpty(anyCommonCode))
                {
                    // These filters end in "AND" without a trailing space, yet the tail trim below
                    // still drops four characters, taking the last character of the quoted value
                    // with it.
                    sSearchQry = "{0} LIKE '" + anyCommonCode + "%' AND";
                }
                if (!string.IsNullOrEmpty(anyNSECode))
                {
                    // Example: common code "ABC" and NSE code "XYZ" leave only "{1} LIKE 'XYZ%'
                    // AND", so the common code is ignored.
                    sSearchQry = "{1} LIKE '" + anyNSECode + "%' AND";
                }
                if (!string.IsNullOrEmpty(anyBSECode))
                {
                    sSearchQry = "{2} LIKE '" + anyBSECode + "%' AND";
                }
            }
            else
            {
                // These comparisons are case-sensitive, so "nse" falls through to the default
                // column array and skips the series filter below.
                if (exchange.Equals("NSE") || exchange.Equals("BSE"))
                {
                    // An NSE or BSE equity symbol without a hyphen searches the Symbol column;
                    // otherwise ShortName is used for {1}.
                    if (!string.IsNullOrEmpty(symbol) && !symbol.Contains("-") && instrumentType.ToUpper().Equals("E"))
                    {
                        // Index 5 and 6 both map to InstrumentName except for COMNSE, where {5}
                        // reads InstrumentType.
                        fields = new string[]  
                        { 
                            "Token","Symbol","Series","ExpiryDate","StrikePrice",
                            "InstrumentName","InstrumentName","OptionType","CompanyName"
                        };
                    }
                    else
                    {
                        fields = new string[] 
                        { 
                            "Token","ShortName","Series","ExpiryDate","StrikePrice",
                            "InstrumentName","InstrumentName","OptionType","CompanyName"
                        };
                    }
                }
                else if (exchange.Equals("COMNSE"))
                {
                    // COMNSE is the only exchange that maps {5} to InstrumentType, which matches
                    // the COMNSE queries in GetSecurityToolBarDistinctValues.
                    fields = new string[]
                        { 
                            "Token","ShortName","Series","ExpiryDate","StrikePrice",
                            "InstrumentType","InstrumentName","OptionType","CompanyName"
                        };
                }
                else
                {
                    // All other exchanges, including MCX, NCDEX and the currency segments, use the
                    // ShortName layout.
                    fields = new string[] 
                        { 
                            "Token","ShortName","Series","ExpiryDate","StrikePrice",
                            "InstrumentName","InstrumentName","OptionType","CompanyName"
                        };
                }

                // The strike is normalised once, so "18000.00" stays 18000.00 and text such as
                // "abc" becomes NULL before it is spliced in unquoted.
                strikePrice = FormatSqlNumber(strikePrice);
                if (scripCode != null && scripCode.Trim().Length > 0)
                {
                    // Assigns rather than appends, so the scrip code always starts the filter.
                    sSearchQry = "{0} = " + FormatSqlNumber(scripCode) + " AND ";
                }
                if (symbol != null && symbol.Trim().Length > 0)
                {
                    // SILVERM options on MCX need an exact match, since a prefix match would also
                    // pick up other symbols starting with those letters.
                    if (exchange.Equals("MCX") && instrumentName.ToUpper().Equals("OPTCOM") && symbol.ToUpper().Equals("SILVERM"))
                    {
                        sSearchQry += "{1} = '" + symbol + "' AND ";
                    }
                    else
                    {
                        // Example: symbol "SBIN" gives "{1} LIKE 'SBIN%' AND ", which also matches
                        // longer names that start with SBIN.
                        sSearchQry += "{1} LIKE '" + symbol + "%' AND ";
                    }
                }

                // Series is part of exchange type NSE, OFSNSE and MCXSXEq 
                if (exchange.Equals("NSE") || exchange.Equals("OFSNSE") || exchange.Equals("MCXSXEQ"))
                {
                    // A series passed for BSE or any other exchange is ignored.
                    if (series != null && series.Trim().Length > 0)
                    {
                        sSearchQry += "{2} = '" + series + "' AND ";
                    }
                }

                if (expiryDate != null && expiryDate.Trim().Length > 0)
                {
                    // The converted date is placed inside quotes without further escaping.
                    sSearchQry += "{3} ='" + ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(expiryDate) + "' AND ";
                }
                if (strikePrice != null && strikePrice.Trim().Length > 0)
                {
                    // No space follows the equals sign, so a strike of 100 gives "{4} =100 AND ".
                    sSearchQry += "{4} =" + strikePrice + " AND ";
                }
                // instrumentName takes priority, and instrumentType is consulted only when no
                // instrument name is given.
                if (instrumentName != null && instrumentName.Trim().Length > 0)
                {
                    // A symbol carrying "~S:" marks a spread, so instrument names starting with S
                    // are matched instead of the given name.
                    if ((symbol != null) && symbol.Contains("~S:"))
                    {
                        sSearchQry += "{5} LIKE 'S%' AND ";
                    }
                    else
                    {
                        // Example: "FUTSTK" gives "{5} LIKE 'FUTSTK%' AND ".
                        sSearchQry += "{5} LIKE '" + instrumentName + "%' AND ";
                    }
                }
                else if (instrumentType != null && instrumentType.Trim().Length > 0)
                {
                    #region NCDEX
                    if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("NCDEX"))
                    {
                        if (instrumentType.Equals("E"))
                        {
                            // NCDEX equities must have the exact instrument name COMDTY.
                            sSearchQry += "{5} LIKE 'COMDTY' AND ";
                        }
                        else if (instrumentType.Equals("F"))
                        {
                            // The NCDEX and MCX branches are separate ifs, so each exchange adds
                            // its own condition and then also reaches the generic branch described
                            // below.
                            sSearchQry += "{5} LIKE 'FUT%' AND ";
                        }
                        else if (instrumentType.Equals("S"))
                        {
                            sSearchQry += "{5} LIKE 'SPREAD' AND ";
                        }
                    }
                    #endregion

                    #region MCX
                    if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("MCX"))
                    {
                        // For MCX the instrument filter is skipped once a series filter was added.
                        if (instrumentType.Equals("E") && !sSearchQry.Contains("{2} = '"))
                        {
                            sSearchQry += "{5} LIKE 'COM' AND ";
                        }
                        else if (instrumentType.Equals("F") && !sSearchQry.Contains("{2} = '"))
                        {
                            sSearchQry += "{5} LIKE 'FUT%' AND ";
                        }
                        else if (instrumentType.Equals("S") && !sSearchQry.Contains("{2} = '"))
                        {
                            sSearchQry += "{5} LIKE 'SPREAD' AND ";
                        }
                    }
                    #endregion
                    #region MCXSX
                    // This if pairs with the else below, so for any exchange other than MCXSX
                    // spreads, including NCDEX and MCX, the generic instrument-type prefix is
                    // appended as well.
                    if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("MCXSX") && instrumentType.Equals("S"))
                    {
                        sSearchQry += "{5} LIKE 'C%' AND";
                    }
                    #endregion
                    else
                    {
                        // Equity types add no instrument condition in this generic path, so NCDEX
                        // and MCX equities keep only their exchange-specific condition.
                        if (!instrumentType.Equals("E"))
                        {
                            // A null symbol is treated as not marking a spread.
                            if (symbol != null && symbol.Contains("~S:"))
                            {
                                sSearchQry += "{5} LIKE 'S%' AND ";
                            }
                            else
                            {
                                // Example: type "F" on NCDEX adds "{5} LIKE 'F%' AND " after "{5}
                                // LIKE 'FUT%' AND ", and FUT names satisfy both.
                                instrumentName = instrumentType;
                                sSearchQry += "{5} LIKE '" + instrumentName + "%' AND ";
                            }
                        }
                    }
                }

                if (optionType != null && optionType.Trim().Length > 0)
                {
                    // Option type is compared exactly, for example "{7} ='CE' AND ".
                    sSearchQry += "{7} ='" + optionType + "' AND ";
                }
                // A company name that already holds % is compared with = rather than LIKE.
                if (companyName != null && companyName.Contains("%") && companyName.Trim().Length > 0)
                {
                    // Example: "TATA%" is compared exactly as TATA%, while "TATA" gives "{8} LIKE
                    // 'TATA%' AND ".
                    sSearchQry += "{8} = '" + companyName + "' AND ";
                }
                else if (companyName != null && companyName.Trim().Length > 0)
                {
                    sSearchQry += "{8} LIKE '" + companyName + "%' AND ";
                }
            }

            // Removes the trailing "AND " (four characters) from the last condition.
            if (sSearchQry != null && sSearchQry.Length > 4)
            {
                // Example: "{0} = 1 AND " becomes "{0} = 1 ", so one trailing space remains.
                sSearchQry = sSearchQry.Substring(0, sSearchQry.Length - 4);
            }
            // Never null at this point, so a lookup runs even with an empty filter.
            if (sSearchQry != null)
            {
                // fields is assigned on every branch above, and its entries give the meaning of
                // each numbered placeholder in sSearchQry.
                ExternalFields[] fieldArray = LookUpService.GetObjectArray(exchange, instrumentType, sSearchQry, true, false, true, true, fields);
                if (fieldArray != null && fieldArray.Length > 0)
                {
                    // Only the first record is returned; which one comes first depends on the
                    // order that GetObjectArray returns.
                    return fieldArray[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Same as GetLookUpValueSecurityToolBar except the symbol is matched exactly rather than
        /// by prefix; keep both in step when changing either.
        /// </summary>
        public static ExternalFields GetLookUpValueforSmartSearchSecurityToolBar(string exchange, string instrumentType, string scripCode, string symbol, string series, string companyName, string instrumentName, string expiryDate, string strikePrice, string optionType, string anyCommonCode, string anyNSECode, string anyBSECode)
        {
            // Uses the same placeholder scheme and column arrays as GetLookUpValueSecurityToolBar,
            // so any change to one index order must be made in both methods.
            string sSearchQry = string.Empty;
            string[] fields;
            anyCommonCode = EscapeSqlValue(anyCommonCode);
            anyNSECode = EscapeSqlValue(anyNSECode);
            anyBSECode = EscapeSqlValue(anyBSECode);
            symbol = EscapeSqlValue(symbol);
            series = EscapeSqlValue(series);
            companyName = EscapeSqlValue(companyName);
            instrumentName = EscapeSqlValue(instrumentName);
            optionType = EscapeSqlValue(optionType);
            if (!string.IsNullOrEmpty(exchange) && exchange.ToUpper().Equals("ANY"))
            {
                fields = new string[] 
                    { 
                        "CommonCode","NSECode","BSECode"
                    };
                if (!string.IsNullOrEmpty(anyCommonCode))
                {
                    sSearchQry = "{0} LIKE '" + anyCommonCode + "%' AND";
                }
                if (!string.IsNullOrEmpty(anyNSECode))
                {
                    sSearchQry = "{1} LIKE '" + anyNSECode + "%' AND";
                }
                if (!string.IsNullOrEmpty(anyBSECode))
                {
                    sSearchQry = "{2} LIKE '" + anyBSECode + "%' AND";
                }
            }
            else
            {
                // The column layout again depends on the symbol: no hyphen with an equity type
                // selects Symbol for {1}.
                if (exchange.Equals("NSE") || exchange.Equals("BSE"))
                {
                    if (!string.IsNullOrEmpty(symbol) && !symbol.Contains("-") && instrumentType.ToUpper().Equals("E"))
                    {
                        fields = new string[]  
                        { 
                            "Token","Symbol","Series","ExpiryDate","StrikePrice",
                            "InstrumentName","InstrumentName","OptionType","CompanyName"
                        };
                    }
                    else
                    {
                        fields = new string[] 
                        { 
                            "Token","ShortName","Series","ExpiryDate","StrikePrice",
                            "InstrumentName","InstrumentName","OptionType","CompanyName"
                        };
                    }
                }
                else if (exchange.Equals("COMNSE"))
                {
                    fields = new string[]
                        { 
                            "Token","ShortName","Series","ExpiryDate","StrikePrice",
                            "InstrumentType","InstrumentName","OptionType","CompanyName"
                        };
                }
                else
                {
                    fields = new string[] 
                        { 
                            "Token","ShortName","Series","ExpiryDate","StrikePrice",
                            "InstrumentName","InstrumentName","OptionType","CompanyName"
                        };
                }

                strikePrice = FormatSqlNumber(strikePrice);
                if (scripCode != null && scripCode.Trim().Length > 0)
                {
                    // A scrip code is normalised as a number, so "00123" becomes 123 in the
                    // filter.
                    sSearchQry = "{0} = " + FormatSqlNumber(scripCode) + " AND ";
                }
                if (symbol != null && symbol.Trim().Length > 0)
                {
                    // Example: symbol "SBIN" gives "{1} = 'SBIN' AND ", so SBINPP or other longer
                    // names are not matched, and no SILVERM rule is needed.
                    sSearchQry += "{1} = '" + symbol + "' AND ";
                }

                // Series is part of exchange type NSE, OFSNSE and MCXSXEq 
                if (exchange.Equals("NSE") || exchange.Equals("OFSNSE") || exchange.Equals("MCXSXEQ"))
                {
                    if (series != null && series.Trim().Length > 0)
                    {
                        sSearchQry += "{2} = '" + series + "' AND ";
                    }
                }

                if (expiryDate != null && expiryDate.Trim().Length > 0)
                {
                    sSearchQry += "{3} ='" + ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(expiryDate) + "' AND ";
                }
                if (strikePrice != null && strikePrice.Trim().Length > 0)
                {
                    sSearchQry += "{4} =" + strikePrice + " AND ";
                }
                // A given instrument name again takes priority over instrumentType.
                if (instrumentName != null && instrumentName.Trim().Length > 0)
                {
                    if ((symbol != null) && symbol.Contains("~S:"))
                    {
                        sSearchQry += "{5} LIKE 'S%' AND ";
                    }
                    else
                    {
                        sSearchQry += "{5} LIKE '" + instrumentName + "%' AND ";
                    }
                }
                else if (instrumentType != null && instrumentType.Trim().Length > 0)
                {
                    #region NCDEX
                    if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("NCDEX"))
                    {
                        if (instrumentType.Equals("E"))
                        {
                            sSearchQry += "{5} LIKE 'COMDTY' AND ";
                        }
                        else if (instrumentType.Equals("F"))
                        {
                            sSearchQry += "{5} LIKE 'FUT%' AND ";
                        }
                        else if (instrumentType.Equals("S"))
                        {
                            sSearchQry += "{5} LIKE 'SPREAD' AND ";
                        }
                    }
                    #endregion

                    #region MCX
                    if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("MCX"))
                    {
                        if (instrumentType.Equals("E") && !sSearchQry.Contains("{2} = '"))
                        {
                            sSearchQry += "{5} LIKE 'COM' AND ";
                        }
                        else if (instrumentType.Equals("F") && !sSearchQry.Contains("{2} = '"))
                        {
                            sSearchQry += "{5} LIKE 'FUT%' AND ";
                        }
                        else if (instrumentType.Equals("S") && !sSearchQry.Contains("{2} = '"))
                        {
                            sSearchQry += "{5} LIKE 'SPREAD' AND ";
                        }
                    }
                    #endregion
                    #region MCXSX
                    // As in the toolbar lookup, this if pairs with the else below, so NCDEX and
                    // MCX types also receive the generic condition.
                    if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("MCXSX") && instrumentType.Equals("S"))
                    {
                        sSearchQry += "{5} LIKE 'C%' AND";
                    }
                    #endregion
                    else
                    {
                        if (!instrumentType.Equals("E"))
                        {
                            if (symbol != null && symbol.Contains("~S:"))
                            {
                                sSearchQry += "{5} LIKE 'S%' AND ";
                            }
                            else
                            {
                                // Example: type "O" gives "{5} LIKE 'O%' AND ".
                                instrumentName = instrumentType;
                                sSearchQry += "{5} LIKE '" + instrumentName + "%' AND ";
                            }
                        }
                    }
                }

                if (optionType != null && optionType.Trim().Length > 0)
                {
                    sSearchQry += "{7} ='" + optionType + "' AND ";
                }
                if (companyName != null && companyName.Contains("%") && companyName.Trim().Length > 0)
                {
                    sSearchQry += "{8} = '" + companyName + "' AND ";
                }
                else if (companyName != null && companyName.Trim().Length > 0)
                {
                    sSearchQry += "{8} LIKE '" + companyName + "%' AND ";
                }
            }

            // The same four-character trim as the toolbar lookup removes the final "AND ".
            if (sSearchQry != null && sSearchQry.Length > 4)
            {
                sSearchQry = sSearchQry.Substring(0, sSearchQry.Length - 4);
            }
            if (sSearchQry != null)
            {
                // The filter, column array and flags passed here are the same as in the toolbar
                // lookup; only the symbol condition differs.
                ExternalFields[] fieldArray = LookUpService.GetObjectArray(exchange, instrumentType, sSearchQry, true, false, true, true, fields);
                if (fieldArray != null && fieldArray.Length > 0)
                {
                    return fieldArray[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Gets distinct display values for fieldName with out duplicates
        /// </summary>
        public static List<string> GetSecurityToolBarDistinctValues(string exchange, string instrumentType, string fieldName, string symbol, string expiryDate, int noOfValues)
        {
            // distinctValues stays null unless rows are found or commodity rows were flagged, so
            // callers receive null when nothing matched.
            List<string> distinctValues = null;
            string sSearchQry = string.Empty;
            string tableName = string.Empty;
            bool isCommdityPresent = false;
            System.Data.DataRow[] rows = null;
            #region If input is WrongData
            // A null or blank exchange or field name ends the lookup before any query is built.
            if (exchange == null || exchange.Trim().Length == 0 || fieldName == null || fieldName.Trim().Length == 0)
            {
                return null;
            }
            if (!IsSqlIdentifier(fieldName))
            {
                return null;
            }
            // This guard ignores case, but the switch below does not, so "nse" passes here and
            // then matches no case, leaving tableName empty.
            if (exchange.ToUpper().Equals("NSE"))
            {
                // NSE needs an instrument type; other exchanges call instrumentType methods below
                // and throw when it is null.
                if (instrumentType == null || instrumentType.Trim().Length == 0)
                {
                    return null;
                }
            }

            #endregion
            // Escaping keeps null as null, so the blank-symbol checks below still work.
            symbol = EscapeSqlValue(symbol);
            if (symbol != null && symbol.Trim().Length > 0)
            {
                // The search symbol is escaped once here, so later concatenations reuse the
                // escaped value.
                sSearchQry = "ShortName ='" + symbol + "' AND ";
            }
            // Exchange names are matched case-sensitively, and unknown ones add no table and no
            // condition.
            switch (exchange)
            {
                #region BSE
                case "BSE":
                    if (instrumentType.Equals(EltaDor.Utility.Enums.InstrumentType.E.ToString()))
                    {
                        tableName = "BSEScripMaster";
                    }
                    else
                    {
                        tableName = "FOBSEScripMaster";
                        // The type is upper-cased before the prefix match, so "f" filters on
                        // InstrumentName LIKE 'F%'.
                        sSearchQry += "InstrumentName LIKE '" + instrumentType.ToUpper() + "%' AND ";
                    }
                    break;
                #endregion
                #region NSE
                case "NSE":
                case "NSEAU":
                    if (instrumentType.Equals(Enums.InstrumentType.E.ToString()))
                    {
                        tableName = "NSEScripMaster";
                    }
                    else
                    {
                        tableName = "FONSEScripMaster";
                        // symbol may be null here if none was passed.
                        if (symbol != null && symbol.Contains("~S:"))
                        {
                            sSearchQry += "InstrumentName LIKE 'S%' AND ";
                        }
                        else
                        {
                            // Example: type "OPTIDX" gives "InstrumentName LIKE 'OPTIDX%' AND ".
                            sSearchQry += "InstrumentName LIKE '" + instrumentType.ToUpper() + "%' AND ";
                        }
                    }
                    break;
                #endregion
                #region OFSNSE
                case "OFSNSE":
                    // Non-equity types on OFSNSE leave tableName empty.
                    if (instrumentType.Equals(Enums.InstrumentType.E.ToString()))
                    {
                        tableName = "OFSNSEScripMaster";
                    }
                    break;
                #endregion
                #region NCDEX
                case "NCDEX":
                    tableName = "NCDEXScripMaster";
                    // Commodity exchanges run their own query inside the case; when only
                    // InstrumentName is wanted or no symbol is given, rows stays null and the
                    // result is null.
                    if (fieldName.Equals("InstrumentName") || string.IsNullOrEmpty(symbol))
                    {
                        break;
                    }
                    string strDistinctNCDEXSrcQry = "";
                    if (instrumentType.StartsWith("F"))
                    {
                        // Example: symbol "GUAR" with type "FUT" gives "ShortName = 'GUAR' AND
                        // InstrumentName  LIKE 'FUT%'". StartsWith is case-sensitive, so "fut"
                        // falls to the COM% branch instead.
                        strDistinctNCDEXSrcQry = "ShortName = '" + symbol + "' AND InstrumentName  LIKE '" + instrumentType.ToUpper() + "%'";
                        if (expiryDate != null && expiryDate.Trim().Length > 0)
                        {
                            strDistinctNCDEXSrcQry = strDistinctNCDEXSrcQry + " AND ExpiryDate = '" + ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(expiryDate) + "' ";
                        }
                    }
                    else if (instrumentType.StartsWith("O"))
                    {
                        strDistinctNCDEXSrcQry = "ShortName = '" + symbol + "' AND InstrumentName LIKE 'OPT%'";
                        if (expiryDate != null && expiryDate.Trim().Length > 0)
                        {
                            strDistinctNCDEXSrcQry = strDistinctNCDEXSrcQry + " AND ExpiryDate = '" + ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(expiryDate) + "' ";

                        }
                        if (strDistinctNCDEXSrcQry != null && strDistinctNCDEXSrcQry.Trim().Length > 0)
                        {
                            // An ORDER BY is appended to the option filter only; the distinct
                            // values of other types come back in database order.
                            strDistinctNCDEXSrcQry = strDistinctNCDEXSrcQry + " ORDER BY " + fieldName;
                        }
                    }
                    else if (instrumentType.StartsWith("S"))
                    {
                        strDistinctNCDEXSrcQry = "ShortName = '" + symbol + "' AND InstrumentName = 'SPREAD'";
                        if (expiryDate != null && expiryDate.Trim().Length > 0)
                        {
                            strDistinctNCDEXSrcQry = strDistinctNCDEXSrcQry + " AND ExpiryDate = '" + ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(expiryDate) + "' ";

                        }
                    }
                    else
                    {
                        // Any type not starting with F, O or S is treated as a commodity,
                        // including E.
                        strDistinctNCDEXSrcQry = "ShortName = '" + symbol + "' AND InstrumentName LIKE 'COM%'";
                    }
                    // The selected column is placed as "DISTINCT " plus fieldName, which
                    // IsSqlIdentifier has already limited to letters, digits and underscores.
                    rows = LookupTable(tableName, "DISTINCT " + fieldName, strDistinctNCDEXSrcQry, null);
                    break;
                #endregion
                #region NSEL
                case "NSEL":
                    // NSEL adds no instrument condition, so only the symbol and expiry filter its
                    // rows.
                    tableName = "NSELScripMaster";
                    break;
                #endregion
                #region MCXSXEQ
                case "MCXSXEQ":
                case "MCXSXFO":
                    if (!instrumentType.Equals(Enums.InstrumentType.E.ToString()))
                    {
                        tableName = "MCXSXFOScripMaster";
                        if (symbol != null && symbol.Contains("~S:"))
                        {
                            sSearchQry += "InstrumentName LIKE 'S%' AND ";
                        }
                        else
                        {
                            sSearchQry += "InstrumentName LIKE '" + instrumentType.ToUpper() + "%' AND ";
                        }
                        // Breaking inside the if has the same effect as reaching the outer break,
                        // because the else only sets the table.
                        break;
                    }
                    else
                    {
                        tableName = "MCXSXEQScripMaster";
                    }
                    break;
                #endregion
                #region MCX
                case "MCX":
                    tableName = "MCXScripMaster";
                    if (fieldName.Equals("InstrumentName") || string.IsNullOrEmpty(symbol))
                    {
                        break;
                    }
                    string strMCXSSrcQry = "";

                    if (instrumentType.StartsWith("F"))
                    {
                        // MCX futures use the given type as a prefix, so type "FUTCOM" matches
                        // FUTCOM names only.
                        strMCXSSrcQry = "ShortName = '" + symbol + "' AND InstrumentName  LIKE '" + instrumentType.ToUpper() + "%' ";
                        if (expiryDate != null && expiryDate.Trim().Length > 0)
                        {
                            strMCXSSrcQry = strMCXSSrcQry + " AND ExpiryDate = '" + ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(expiryDate) + "' ";
                        }

                    }
                    else if (instrumentType.StartsWith("S"))
                    {
                        strMCXSSrcQry = "ShortName = '" + symbol + "' AND InstrumentName = 'SPREAD' ";
                        if (expiryDate != null && expiryDate.Trim().Length > 0)
                        {
                            strMCXSSrcQry = strMCXSSrcQry + " AND ExpiryDate = '" + ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(expiryDate) + "' ";
                        }
                    }
                    else if (instrumentType.StartsWith("O"))
                    {
                        strMCXSSrcQry = "ShortName = '" + symbol + "' AND InstrumentName LIKE 'OPT%' ";
                        if (expiryDate != null && expiryDate.Trim().Length > 0)
                        {
                            strMCXSSrcQry = strMCXSSrcQry + " AND ExpiryDate = '" + ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(expiryDate) + "' ";

                        }
                        if (strMCXSSrcQry != null && strMCXSSrcQry.Trim().Length > 0)
                        {
                            // Options are ordered by the requested column, while futures and
                            // spreads keep whatever order LookupTable returns.
                            strMCXSSrcQry = strMCXSSrcQry + " ORDER BY " + fieldName;
                        }
                    }
                    else
                    {
                        strMCXSSrcQry = "ShortName = '" + symbol + "' AND InstrumentName LIKE 'COM%'";
                    }


                    // This query runs inside the case, so the general query after the switch is
                    // skipped for MCX.
                    rows = LookupTable(tableName, "DISTINCT " + fieldName, strMCXSSrcQry, null);

                    if (rows != null && rows.Length > 0)
                    {
                        // Marks that commodity rows were found so an empty list is returned rather
                        // than null.
                        isCommdityPresent = true;
                    }
                    break;
                #endregion
                #region COMNSE
                case "COMNSE":
                    tableName = "COMNSEScripMaster";
                    if (fieldName.Equals("InstrumentName") || string.IsNullOrEmpty(symbol))
                    {
                        break;
                    }
                    string strCOMNSESrcQry = "";

                    if (instrumentType.StartsWith("F"))
                    {
                        // COMNSE filters the InstrumentType column, and futures need the exact
                        // value FUTURE.
                        strCOMNSESrcQry = "ShortName = '" + symbol + "' AND InstrumentType = 'FUTURE' ";


                        if (expiryDate != null && expiryDate.Trim().Length > 0)
                        {
                            strCOMNSESrcQry = strCOMNSESrcQry + " AND ExpiryDate = '" + ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(expiryDate) + "' ";
                        }
                    }
                    else if (instrumentType.StartsWith("O"))
                    {
                        strCOMNSESrcQry = "ShortName = '" + symbol + "' AND InstrumentType LIKE 'OPT%' ";
                        if (expiryDate != null && expiryDate.Trim().Length > 0)
                        {
                            strCOMNSESrcQry = strCOMNSESrcQry + " AND ExpiryDate = '" + ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(expiryDate) + "' ";

                        }
                        if (strCOMNSESrcQry != null && strCOMNSESrcQry.Trim().Length > 0)
                        {
                            strCOMNSESrcQry = strCOMNSESrcQry + " ORDER BY " + fieldName;
                        }
                    }
                    else
                    {
                        strCOMNSESrcQry = "ShortName = '" + symbol + "' AND InstrumentType LIKE 'COM%'";
                    }
                    // As for MCX, a non-empty result sets the commodity flag.
                    rows = LookupTable(tableName, "DISTINCT " + fieldName, strCOMNSESrcQry, null);


                    if (rows != null && rows.Length > 0)
                    {
                        isCommdityPresent = true;
                    }

                    break;
                #endregion
                #region CDNSE
                case "CDNSE":
                    if (!instrumentType.Equals(Enums.InstrumentType.E.ToString()))
                    {
                        tableName = "CDNSEScripMaster";
                        // The escaped ShortName filter is tested for the spread marker, since
                        // symbol was written into sSearchQry above.
                        if (sSearchQry.Contains("~S:"))
                        {

                            instrumentType = "F";
                            // Spread rows are matched by the SP prefix rather than by the
                            // requested type.
                            sSearchQry += "InstrumentName LIKE 'SP%' AND ";
                        }
                        else
                        {
                            sSearchQry += "InstrumentName LIKE '" + instrumentType.ToUpper() + "%' AND ";
                        }

                    }
                    break;
                #endregion
                #region CDBSE
                case "CDBSE":
                    if (!instrumentType.Equals(Enums.InstrumentType.E.ToString()))
                    {
                        tableName = "CDBSEScripMaster";
                        if (sSearchQry.Contains("~S:"))
                        {

                            instrumentType = "F";
                            sSearchQry += "InstrumentName LIKE 'SP%' AND ";
                        }
                        else
                        {
                            // Example: type "o" on CDBSE gives "InstrumentName LIKE 'O%' AND ".
                            sSearchQry += "InstrumentName LIKE '" + instrumentType.ToUpper() + "%' AND ";
                        }

                    }
                    break;
                #endregion
                #region MCXSX
                case "MCXSX":
                    if (!instrumentType.Equals(Enums.InstrumentType.E.ToString()))
                    {
                        tableName = "MCXSXScripMaster";
                        // MCXSX has no spread rule, so every non-equity type is used directly as a
                        // prefix.
                        sSearchQry += "InstrumentName LIKE '" + instrumentType.ToUpper() + "%' AND ";
                    }
                    break;
                #endregion
            }

            // Added again after the case filters; the commodity exchanges already applied the
            // expiry in their own queries.
            if (expiryDate != null && expiryDate.Trim().Length > 0)
            {
                // Example: an expiry date gives "ExpiryDate = '<converted date>' AND ", with the
                // value converted by ConversionUtility.SqlDateTypeConvertFromMMDDYYYY.
                sSearchQry = sSearchQry + ("ExpiryDate = '" + ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(expiryDate) + "' AND ");
            }

            if (sSearchQry != null && sSearchQry.Trim().Length > 0)
            {
                // Strips the trailing "AND " before ordering; a filter built only from this method
                // always ends in that suffix.
                sSearchQry = sSearchQry.Substring(0, sSearchQry.Length - 4);
                // Example: "ShortName ='NIFTY' AND InstrumentName LIKE 'F%' AND " becomes
                // "ShortName ='NIFTY' AND InstrumentName LIKE 'F%'  ORDER BY ExpiryDate". With no
                // symbol, conditions or expiry, the filter stays empty and gets no ORDER BY.
                sSearchQry = sSearchQry + " ORDER BY " + fieldName;
            }

            // The commodity exchanges queried already, so only the others query here; an empty
            // tableName for unhandled cases still reaches LookupTable.
            if (!exchange.Equals("MCX") && !exchange.Equals("NCDEX") && !exchange.Equals("COMNSE"))
            {
                // For the other exchanges, rows comes only from this call.
                rows = LookupTable(tableName, "DISTINCT " + fieldName, sSearchQry, null);
            }

            if (distinctValues == null || distinctValues.Count == 0)
            {
                // The commodity flag is set only when rows were returned, so the list created here
                // is filled by the loop below.
                if (isCommdityPresent)
                {
                    distinctValues = new List<string>();
                }
            }

            if (rows != null && rows.Length > 0)
            {
                if (distinctValues == null)
                {
                    distinctValues = new List<string>();
                }
                // i counts values already added, starting at 1, so it can be compared directly
                // with the limit.
                int i = 1;

                foreach (DataRow dRow in rows)
                {
                    // Example: a noOfValues of 3 adds three values and stops when i reaches 4. A
                    // negative limit adds every row, zero adds none, and NCDEX always adds every
                    // row.
                    if (i > noOfValues && noOfValues >= 0 && !exchange.ToUpper().Equals("NCDEX"))
                    {
                        break;
                    }

                    // Values are read by column name and converted to text, so a database null
                    // becomes an empty string.
                    distinctValues.Add(dRow[fieldName].ToString());
                    i++;
                }
            }

            // The result is null when nothing was found, or a list in the order the rows were
            // returned.
            return distinctValues;
        }

        /// <summary>
        /// Keys are master table names and values are comma-separated token lists; returns the
        /// matching master records for all tables, or null when none load.
        /// </summary>
        public static ExternalFields[] PortfolioGetLookUpValue(Dictionary<string, string> portfolioSearchStrings)
        {
            // A null or empty dictionary returns null without opening a data access object.
            if (portfolioSearchStrings != null && portfolioSearchStrings.Count > 0)
            {
                using (SecurityMasterDAL securityMaster = new SecurityMasterDAL())
                {
                    // One row array is stored per table queried, in the same order that the table
                    // names are added to exchangeList.
                    DataRow[][] rows = null;
                    ArrayList tableArrayList = new ArrayList();
                    List<string> exchangeList = new List<string>();
                    string[] exchanges = null;
                    int iCounter = 0;
                    // i totals the rows over every table and later sizes the result array.
                    int i = 0;
                    // An exception stops the loop without reporting it; tables and names collected
                    // before it are still used below.
                    try
                    {
                        foreach (KeyValuePair<string, string> keyVal in portfolioSearchStrings)
                        {
                            //Condition to fire query only when key values has tokens    
                            if (keyVal.Value != null && keyVal.Value.Trim().Length > 0)
                            {

                                // Tokens are split on commas only, so surrounding spaces reach
                                // FormatSqlNumber, which trims them while parsing.
                                string[] tokensArray = keyVal.Value.Split(new char[] { ',' });

                                int length = tokensArray.Length;

                                // More than 10000 tokens are queried in chunks of 10000 so the IN
                                // list stays bounded, merging each chunk into one table.
                                if (length > 10000)
                                {


                                    // Chunk results are merged into this one table, so a large
                                    // token list still yields a single row group.
                                    DataTable dtFivehundredDepth = new DataTable();

                                    int len1 = length;



                                    // Chunks hold 10000 tokens until fewer are left, and then the
                                    // remainder becomes the chunk size.
                                    int iCounter1 = 10000;

                                    // The loop stops once no tokens are left; for 25000 tokens
                                    // chunks are 10000, 10000, 5000.
                                    for (; len1 > 0; len1 -= 10000)
                                    {

                                        if (len1 < 10000)
                                        {
                                            iCounter1 = len1;
                                        }

                                        string ListOfToken = string.Empty;

                                        for (int iLoop = 0; iLoop < iCounter1; iLoop++)
                                        {

                                            // Offset into the token array: length minus the tokens
                                            // still left gives how many were already taken.
                                            int iTokenCounter = iLoop + (length - len1);


                                            // Each token is normalised as a number, so a
                                            // non-numeric token becomes NULL inside the IN list.
                                            ListOfToken = ListOfToken + FormatSqlNumber(tokensArray[iTokenCounter]) + ",";



                                        }
                                        // Every token is followed by a comma, so the last
                                        // character is always a comma and is removed here.
                                        if (ListOfToken.Length > 0)
                                        {
                                            char lastCharecter = ListOfToken[ListOfToken.Length - 1];
                                            if (lastCharecter.ToString().Equals(","))
                                            {
                                                ListOfToken = ListOfToken.Substring(0, ListOfToken.Length - 1);
                                            }
                                        }
                                        // The dictionary key is placed directly as the table name.
                                        ListOfToken = "Select * from " + keyVal.Key + " where Token in (" + ListOfToken + ")";






                                        // Merge adds each chunk's rows to the rows already loaded.
                                        dtFivehundredDepth.Merge(securityMaster.GetTableFromView(ListOfToken));

                                    }

                                    // The table was created above, so this check always passes and
                                    // an empty table adds an empty row array.
                                    if (dtFivehundredDepth != null)
                                    {
                                        // Select with no filter returns every row of the merged
                                        // table as an array.
                                        tableArrayList.Add(dtFivehundredDepth.Select());
                                        i = i + dtFivehundredDepth.Rows.Count;
                                    }
                                }
                                else
                                {
                                    //Query String to fire to get the entire master data
                                    string Query = string.Empty;
                                    // Example: key NSEScripMaster with value "101, 202" gives
                                    // "select * from NSEScripMaster where Token in (101,202)".
                                    Query = "select * from " + keyVal.Key + " where Token in (" + string.Join(",", Array.ConvertAll<string, string>(tokensArray, FormatSqlNumber)) + ")";


                                    //Executing the Query and get the result data into DataTable
                                    DataTable dt = securityMaster.GetTableFromView(Query);
                                    if (dt != null)
                                    {
                                        tableArrayList.Add(dt.Select());
                                        i = i + dt.Rows.Count;
                                    }
                                }

                            }


                            // Keys are added only for non-empty token lists, so exchanges stays
                            // aligned with the tables added above.
                            if (keyVal.Value != null && keyVal.Value.Trim().Length > 0)
                            {
                                // A key with a blank or null value adds neither rows nor a name,
                                // so it drops out of the result.
                                exchangeList.Add(keyVal.Key);
                            }
                            iCounter++;
                        }



                    }
                    catch (Exception)
                    { }

                    if (exchangeList.Count > 0)
                    {
                        exchanges = exchangeList.ToArray();
                    }

                    if (tableArrayList.Count > 0)
                    {
                        // The row arrays are copied into a jagged array in the order they were
                        // added.
                        rows = new DataRow[tableArrayList.Count][];
                        int count = 0;
                        foreach (DataRow[] row in tableArrayList)
                        {
                            rows[count++] = row;
                        }
                    }
                    // Objects are built only when at least one table name was recorded and at
                    // least one row was loaded in total.
                    if (exchanges != null && exchanges.Length > 0 && i > 0)
                    {
                        // i is the total row count over all tables, so the array holds one entry
                        // per row.
                        ExternalFields[] fields = new ExternalFields[i];

                        // The same array passed to FillExternalObjects is returned, along with the
                        // row groups and the table names at matching positions.
                        LookUpService.FillExternalObjects(false, rows, fields, exchanges);

                        return fields;
                    }

                }
                // Reached when no rows were loaded, including after an exception before any table
                // was added.
                return null;
            }
            return null;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, for example O'NEIL
        /// becomes O''NEIL; null passes through unchanged so callers' null checks still work.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Only single quotes are changed, so % and _ keep their wildcard meaning inside LIKE
            // patterns.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a numeric string into invariant-culture text for splicing into SQL unquoted, for
        /// example "1,250.50" fails to parse under Float styles and becomes NULL, while "1250.50"
        /// stays "1250.50"; null or blank input is returned as is.
        /// </summary>
        private static string FormatSqlNumber(string value)
        {
            if (value == null || value.Trim().Length == 0)
            {
                return value;
            }
            decimal number;
            // Float styles allow surrounding spaces, a sign, a decimal point and an exponent, so "
            // 1e3 " parses as 1000.
            if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                // Invariant formatting always writes '.' as the decimal separator whatever the
                // thread culture, and decimal keeps its scale, so "18000.00" stays 18000.00.
                return number.ToString(CultureInfo.InvariantCulture);
            }
            // Anything that is not a number becomes the literal NULL, so a comparison like
            // StrikePrice = NULL matches no rows instead of injecting text.
            return "NULL";
        }

        /// <summary>
        /// Only letters, digits and underscores pass, because fieldName is placed unquoted into
        /// SELECT DISTINCT and ORDER BY; an empty name passes, so callers check blank separately.
        /// </summary>
        private static bool IsSqlIdentifier(string name)
        {
            // char.IsLetterOrDigit also accepts non-ASCII letters and digits; a null name would
            // throw here, but the caller rejects null first.
            foreach (char c in name)
            {
                if (!char.IsLetterOrDigit(c) && c != '_')
                {
                    return false;
                }
            }
            return true;
        }

    }
}
