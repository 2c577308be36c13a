/*
 * Builds SQL filter text for the per-exchange scrip master tables and turns the results into
 * contract lists, code translations, tick sizes, instrument types and distinct column values. Each
 * lookup appends conditions that end in " AND " and trims that tail once before use. The text then
 * goes to LookupTable, NewLookupTable, GetObjectArray or SecurityMasterDAL.GetProfileData. Table
 * names are either spelled out per exchange or formed as exchange plus "ScripMaster". Most quoted
 * string values pass through EscapeSqlLiteral first. An empty result comes back as null, an empty
 * string or "0", depending on the method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EltaDor.Utility;
using EltaDor.DAL;
using EltaDor.Framework.Trading;
using InstrumentType = EltaDor.Utility.Enums.InstrumentType;

namespace EltaDor.Framework.Services
{
    /// <summary> 
    /// class containing lookup service methods 
    /// </summary>
    public partial class LookUpService
    {
        /// <summary>
        /// Builds a filter from whichever arguments are non-blank and passes it with sortFields to
        /// GetObjectArray. It returns null rather than an empty array when nothing matches.
        /// </summary>
        public static ExternalFields[] GetContractList(string exchange, string instrumentType,
            string instrumentName, string symbol, string startExpiryDate, string endExpiryDate,
            string contractStartDate, string contractEndDate)
        {
            string  whereClause = string.Empty;
            // The {n} placeholders below line up with positions in this array: {0} ListingDate,
            // {2} ShortName, {3}, {4} and {6} ExpiryDate, {5} InstrumentName. Keep the two in step
            // if either changes.
            string[] sortFields = { "ListingDate", "InstrumentName", "ShortName", "ExpiryDate", "ExpiryDate", "InstrumentName", "ExpiryDate", "Series" };

            // A non-blank instrumentName wins. The instrumentType mapping below is then skipped
            // entirely, and instrumentType reaches GetObjectArray unchanged.
            if (instrumentName != null && instrumentName.Trim().Length > 0)
            {
                whereClause = "{5} LIKE '" + EscapeSqlLiteral(instrumentName) + "%' AND ";
            }
            else if (instrumentType != null && instrumentType.Trim().Length > 0)
            {
                // NCDEX and MCX map the short codes E, F and EF to their own InstrumentName
                // patterns. Any other code on these two exchanges adds no instrument condition.
                if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("NCDEX"))
                {
                    if (instrumentType.Equals("E"))
                    {
                        // There is no wildcard here, so LIKE 'COMDTY' acts as an exact match,
                        // unlike the prefix patterns around it.
                        whereClause = whereClause + "{5} LIKE 'COMDTY' AND ";
                    }
                    else if (instrumentType.Equals("F"))
                    {
                        whereClause = whereClause + "{5} LIKE 'FUT%' AND ";
                    }
                    else if (instrumentType.Equals("EF"))
                    {
                        whereClause = whereClause + "({5} LIKE 'FUTCOM%' OR {5} LIKE 'COMDTY%') AND ";
                        // EF filters both futures and commodity rows but is passed on as E. For
                        // example, NCDEX with EF gives ({5} LIKE 'FUTCOM%' OR {5} LIKE 'COMDTY%')
                        // and type E.
                        instrumentType = "E";
                    }
                }
                else if (exchange != null && exchange.Trim().Length > 0 && exchange.Equals("MCX"))
                {
                    if (instrumentType.Equals("E"))
                    {
                        whereClause = whereClause + "{5} LIKE 'COM' AND ";
                    }
                    else if (instrumentType.Equals("F"))
                    {
                        whereClause = whereClause + "{5} LIKE 'FUT%' AND ";
                    }
                    else if (instrumentType.Equals("EF"))
                    {
                        whereClause = whereClause + "({5} LIKE 'FUTCOM%' OR {5} LIKE 'COM%') AND ";
                        // This is the same rewrite as NCDEX, with COM in place of COMDTY.
                        instrumentType = "E";
                    }
                }
                else if (!instrumentType.Equals("E") && !instrumentType.Equals("FO"))
                {
                    whereClause = whereClause + "{5} LIKE '" + EscapeSqlLiteral(instrumentType) + "%' AND ";
                }
                else if (instrumentType.Equals("FO"))
                {
                    whereClause = whereClause + "({5} LIKE 'FUT%' OR {5} LIKE 'OPT%') AND ";
                    // FO is passed on as F once the filter covers both FUT and OPT rows.
                    instrumentType = "F";
                }
            }
            // The symbol is matched as a prefix on {2}, so ABC also matches ABCD.
            if (symbol != null && symbol.Trim().Length > 0)
            {
                whereClause = whereClause + "{2} LIKE '" + EscapeSqlLiteral(symbol) + "%' AND ";
            }
            if (startExpiryDate != null && startExpiryDate.Trim().Length > 0)
            {
                // Date arguments are converted by ConversionUtility.SqlDateTypeConvertFromMMDDYYYY
                // and compared as quoted literals. Start bounds use >= and end bounds use <=, so
                // both ends are inclusive.
                whereClause = whereClause + "{3} >='" + ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(startExpiryDate) + "' AND ";
            }
            if (endExpiryDate != null && endExpiryDate.Trim().Length > 0)
            {
                whereClause = whereClause + "{4} <='" + ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(endExpiryDate) + "' AND ";
            }
            if (contractStartDate != null && contractStartDate.Trim().Length > 0)
            {
                whereClause = whereClause + "{0} >='" + ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(contractStartDate) + "' AND ";
            }
            if (contractEndDate != null && contractEndDate.Trim().Length > 0)
            {
                whereClause = whereClause + "{6} <='" + ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(contractEndDate) + "' AND ";
            }
            // Every appended condition ends in " AND ", so cutting four characters leaves a
            // trailing space: "{2} LIKE 'AB%' AND " becomes "{2} LIKE 'AB%' ". An empty filter
            // stays empty.
            if (whereClause != null && whereClause.Length > 4)
            {
                whereClause = whereClause.Substring(0, whereClause.Length - 4);
            }

            // instrumentType may have been rewritten above, EF to E or FO to F, before it reaches
            // GetObjectArray.
            ExternalFields[] externalFieldArray = GetObjectArray(exchange, instrumentType,
                whereClause, false, false, false, true, sortFields);

            // Null and empty results both come back as null, so callers only need to check for
            // null.
            if (externalFieldArray != null && externalFieldArray.Length > 0)
            {
                return externalFieldArray;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Follows the same pattern as GetContractList for the no-delivery window, with {0} and {1}
        /// matching the two sortFields entries. No exchange or instrument type is given.
        /// </summary>
        public static ExternalFields[] GetNoDeliverySecurityList(DateTime noDeliveryStartDate, DateTime nodeliveryEndDate)
        {
            string whereClause = string.Empty;
            string[] sortFields = { "NoDeliveryStartDate", "NoDeliveryEndDate" };

            // A DateTime always formats to a non-empty string, so this test always passes and both
            // bounds are always applied.
            if (noDeliveryStartDate.ToString().Trim().Length > 0 && nodeliveryEndDate.ToString().Trim().Length > 0)
            {               
                // ToShortDateString follows the current culture's short date pattern, so the
                // literal's layout depends on the thread culture rather than on ConversionUtility.
                // This filter has no trailing AND and needs no trim.
                whereClause = whereClause + "{0} >= '" + noDeliveryStartDate.ToShortDateString() + "' AND {1} <= '" + nodeliveryEndDate.ToShortDateString() + "'";
            }

            ExternalFields[] externalFieldArray = GetObjectArray(null, null,
                whereClause, false, false, false, true, sortFields);

            if (externalFieldArray != null && externalFieldArray.Length > 0)
            {
                return externalFieldArray;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// This method will fetch the CommonCode from AnyScripMaster.
        /// </summary>
        public static string GetFromAnyScripMaster(String exchange, String symbol)
        {

            // The column name comes from the exchange. For example, exchange NSE and symbol ABC
            // give select NSECode from AnyScripMaster where commoncode like 'ABC%'. The symbol is
            // matched as a prefix.
            string sqlCmd = "select " + exchange + "Code from AnyScripMaster where commoncode like '" + EscapeSqlLiteral(symbol) + "%'";

            // A new SecurityMasterDAL is created and disposed for each lookup, and its result
            // replaces symbol.
            using (SecurityMasterDAL objSecurityMasterDAL = new SecurityMasterDAL())
            {
                symbol = objSecurityMasterDAL.GetProfileData(sqlCmd);
            }

            // A null or empty result is returned as string.Empty.
            if (!(String.IsNullOrEmpty(symbol)))
            {
                return symbol;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// This method returns Common code. 
        /// </summary>
        public static string GetCommonCode(string exchange, string symbol)
        {
            string sqlCmd = null;
            // Only NSE and BSE, in any case, are translated; every other exchange returns symbol
            // unchanged without a query. This is the exact-match reverse of GetFromAnyScripMaster.
            // For example, NSE with ABC gives select CommonCode from AnyScripMaster where
            // NSEcode='ABC'.
            if (exchange.ToUpper().Equals("NSE") || exchange.ToUpper().Equals("BSE"))
            {
                sqlCmd = "select CommonCode from AnyScripMaster where " + exchange + "code='" + EscapeSqlLiteral(symbol) + "'";
            }
            else
            {
                return symbol;
            }

            using (SecurityMasterDAL objSecurityMasterDAL = new SecurityMasterDAL())
            {
                symbol = objSecurityMasterDAL.GetProfileData(sqlCmd);
            }

            // Unlike the early return above, a failed NSE or BSE lookup yields an empty string,
            // not the input symbol.
            if (!(String.IsNullOrEmpty(symbol)))
            {
                return symbol;
            }
            else
            {
                return string.Empty;
            }
        }

        //searches for exchange along with symbol
        public static string GetExchangeCode(string exchange, string symbol)
        {
            string sqlCmd = null;
                // Looks up the token by exact ShortName in the exchange's own scrip master. For
                // example, BSE with ABC gives select Token from BSEScripMaster where
                // ShortName='ABC'.
                sqlCmd = "select Token from " + exchange + "ScripMaster where ShortName='" + EscapeSqlLiteral(symbol) + "'";

            using (SecurityMasterDAL objSecurityMasterDAL = new SecurityMasterDAL())
            {
                symbol = objSecurityMasterDAL.GetProfileData(sqlCmd);
            }

            // When nothing matches, an empty string is returned.
            if (!(String.IsNullOrEmpty(symbol)))
            {
                return symbol;
            }
            else
            {
                return string.Empty;
            }
        }

        public static string DprRange(string exchange, string symbol)
        {
            return null;
        }



        /// <summary>
        /// Reads the tick size for a token. The single-row limit is written per provider: TOP 1 for
        /// SQL Server Express and LIMIT 1 for MySQL, because the two dialects differ.
        /// </summary>
        public static string TickSize(string exchange, string symbol)
        {
            string sqlCmd = null;
            if (ConfigurationService.IsDataBaseProviderSqlExpress)
            {

                sqlCmd = "select  top 1 TickSize from " + exchange + "ScripMaster where Token='" + EscapeSqlLiteral(symbol) + "'";
            }
            else if(ConfigurationService.IsDataBaseProviderMySql)
            {

                sqlCmd = "select  TickSize from " + exchange + "ScripMaster where Token='" + EscapeSqlLiteral(symbol) + "' Limit 1";

            }

            using (SecurityMasterDAL objSecurityMasterDAL = new SecurityMasterDAL())
            {
                symbol = objSecurityMasterDAL.GetProfileData(sqlCmd);
            }

            // A missing value returns "0" here, not the empty string used by the code lookups
            // above.
            if (!(String.IsNullOrEmpty(symbol)))
            {
                return symbol;
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// Works like the token overload but is keyed on ShortName and Series, and also returns "0"
        /// when nothing is found.
        /// </summary>
        public static string TickSize(string exchange, string symbol, string series)
        {
            string sqlCmd = null;
            if (ConfigurationService.IsDataBaseProviderSqlExpress)
            {
                sqlCmd = "select  top 1 TickSize from " + exchange + "ScripMaster where ShortName='" + EscapeSqlLiteral(symbol) + "' AND Series='" + EscapeSqlLiteral(series) + "'";
            }
            else if (ConfigurationService.IsDataBaseProviderMySql)
            {
                sqlCmd = "select  TickSize from " + exchange + "ScripMaster where ShortName='" + EscapeSqlLiteral(symbol) + "' AND Series='" + EscapeSqlLiteral(series) + "' Limit 1";

            }

            using (SecurityMasterDAL objSecurityMasterDAL = new SecurityMasterDAL())
            {
                symbol = objSecurityMasterDAL.GetProfileData(sqlCmd);
            }

            if (!(String.IsNullOrEmpty(symbol)))
            {
                return symbol;
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// Performs the same tick-size lookup keyed on ShortName and InstrumentName, again
        /// returning "0" when empty.
        /// </summary>
        public static string InstrumentNameTickSize(string exchange, string symbol, string instrumentName)
        {
            string sqlCmd = null;
            if (ConfigurationService.IsDataBaseProviderSqlExpress)
            {

                sqlCmd = "select  top 1 TickSize from " + exchange + "ScripMaster where ShortName='" + EscapeSqlLiteral(symbol) + "' AND InstrumentName='" + EscapeSqlLiteral(instrumentName) + "'";
            }
            else if (ConfigurationService.IsDataBaseProviderMySql)
            {
                sqlCmd = "select  TickSize from " + exchange + "ScripMaster where ShortName='" + EscapeSqlLiteral(symbol) + "' AND InstrumentName='" + EscapeSqlLiteral(instrumentName) + "' Limit 1";

            }

            using (SecurityMasterDAL objSecurityMasterDAL = new SecurityMasterDAL())
            {
                symbol = objSecurityMasterDAL.GetProfileData(sqlCmd);
            }

            if (!(String.IsNullOrEmpty(symbol)))
            {
                return symbol;
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// Gets the distinct values of the specified field.
        /// </summary>
        /// <param name="exchange">exchange code</param>
        /// <param name="fieldName">Name of the distinct field</param>
        public static List<string> GetDistictValues(string exchange, string instrumentType, string fieldName,
            string symbol, string expiryDate)
        {
            // Passing -1 disables the row limit in the overload below, since that limit applies
            // only when noOfValues >= 0.
            return GetDistictValues(exchange, instrumentType, fieldName, symbol,
                expiryDate, -1);
        }

        /// <summary>
        /// Gets the distinct values of the specified field.
        /// </summary>
        /// <param name="exchange">exchange code</param>
        /// <param name="fieldName">Name of the distinct field</param>
        /// <param name="noOfValues">Number of top values to return. -1 for all.</param>
        public static List<string> GetDistictValues(string exchange, string instrumentType,
            string fieldName, string symbol, string expiryDate, int noOfValues)
        {
            List<string> values;
            string whereClause = string.Empty;
            string tableName = string.Empty;
            try
            {
                // A blank exchange or fieldName returns null at once. NSE, MCX and ACE also need
                // an instrumentType, while other exchanges may continue without one.
                if (exchange == null || exchange.Trim().Length == 0 ||
                    fieldName == null || fieldName.Trim().Length == 0)
                {
                    return null;
                }
                // These checks upper-case exchange but the switch below does not, so nse passes
                // here and then matches no case.
                if (exchange.ToUpper().Equals("NSE") || exchange.ToUpper().Equals("MCX") || exchange.ToUpper().Equals("ACE"))
                {
                    if (instrumentType == null || instrumentType.Trim().Length == 0)
                    {
                        return null;
                    }
                }

                // Every condition carries a trailing " AND " so the tail can be cut in one place
                // after the switch.
                if (symbol != null && symbol.Trim().Length > 0)
                {
                    whereClause = "ShortName = '" + EscapeSqlLiteral(symbol) + "' AND ";
                }

                // The switch picks the table and adds an instrument condition per exchange,
                // comparing exchange exactly. An unmatched exchange leaves tableName empty. Cases
                // that call instrumentType methods throw on a null type, and the catch turns that
                // into null.
                switch (exchange)
                {
                    #region BSE Segment
                    case "BSE":
                        // InstrumentType.EQ + "" yields the enum member name EQ. EQ reads
                        // BSEScripMaster with no instrument condition; any other type reads
                        // FOBSEScripMaster with an upper-cased name prefix.
                        if (instrumentType.Equals(InstrumentType.EQ + ""))
                        {
                            tableName = "BSEScripMaster";
                        }
                        else
                        {
                            tableName = "FOBSEScripMaster";
                            whereClause = whereClause + "InstrumentName LIKE '" + EscapeSqlLiteral(instrumentType.ToUpper()) + "%' AND ";
                        }
                        break;
                    #endregion BSE Segment

                    #region NSEL Segment
                    case "NSEL":
                        tableName = "NSELScripMaster";
                        break;
                    #endregion NSEL Segment
                    #region MCXSXEQ Segment
                    case "MCXSXEQ":
                        // Any type starting with E reads MCXSXEQScripMaster unfiltered; others
                        // read MCXSXFOScripMaster with a prefix match.
                        if (instrumentType.StartsWith("E"))
                            tableName = "MCXSXEQScripMaster";
                        else
                        {
                            tableName = "MCXSXFOScripMaster";
                            whereClause = whereClause + "InstrumentName LIKE '" + EscapeSqlLiteral(instrumentType.ToUpper()) + "%' AND ";
                        }
                        break;
                    #endregion MCXSXEQ Segment

                    #region NSE Segment
                    case "NSE":
                    case "NSEAU":
                        // OPTSTK and OPTIDX use an exact InstrumentName match. Every other non-EQ
                        // type, F included, becomes a prefix; for example, F gives InstrumentName
                        // LIKE 'F%'.
                        if (instrumentType.Equals(InstrumentType.EQ + ""))
                        {
                            tableName = "NSEScripMaster";
                        }
                        else if (instrumentType.Equals("OPTSTK") || instrumentType.Equals("OPTIDX"))
                        {
                            tableName = "FONSEScripMaster";
                            whereClause = whereClause + "InstrumentName = '" + EscapeSqlLiteral(instrumentType.ToUpper()) + "' AND ";
                        }
                        else if (instrumentType.Equals("F"))
                        {
                            tableName = "FONSEScripMaster";
                            whereClause = whereClause + "InstrumentName LIKE '" + EscapeSqlLiteral(instrumentType.ToUpper()) + "%' AND ";
                        }
                        else
                        {
                            tableName = "FONSEScripMaster";
                            whereClause = whereClause + "InstrumentName LIKE '" + EscapeSqlLiteral(instrumentType.ToUpper()) + "%' AND ";
                        }
                        break;
                    #endregion NSE Segment

                    #region NCDEX Segment
                    case "NCDEX":
                        // A copy of the type is edited so that OPTFUT and OPTCOM collapse to the
                        // prefix OPT. A null or empty type adds no instrument condition, so all
                        // NCDEX rows are read.
                        String strinstype = instrumentType;
                        tableName = "NCDEXScripMaster";
                        if (!string.IsNullOrEmpty(strinstype))
                        {
                            if (strinstype.Equals("OPTFUT") || strinstype.Equals("OPTCOM"))
                            {
                                strinstype = "OPT";
                            }
                        }
                        if (!string.IsNullOrEmpty(strinstype))
                            whereClause = whereClause + "InstrumentName LIKE '" + EscapeSqlLiteral(strinstype) + "%' AND ";
                        break;
                    #endregion

                    #region MCX Segment
                    case "MCX":
                        tableName = "MCXScripMaster";
                        // Order matters here. EQ first becomes COM, then a symbol containing "~S:"
                        // overrides that with SPREAD. Otherwise FUTIDX becomes FUT, and OPTIDX,
                        // OPTFUT or OPTCOM become OPT. Any other type is used as the prefix as
                        // given.
                        String strin = instrumentType;
                        if (instrumentType.Equals(InstrumentType.EQ + ""))
                        {
                            strin = "COM";
                        }
                        if (symbol != null && symbol.Contains("~S:"))
                        {
                            strin = "SPREAD";
                        }
                        else if (instrumentType.Equals(InstrumentType.FUTIDX + ""))
                        {
                            strin = "FUT";
                        }
                        else if (instrumentType.Equals(InstrumentType.OPTIDX + ""))
                        {
                            strin = "OPT";
                        }
                        else if (strin.Equals("OPTFUT") || strin.Equals("OPTCOM")
                            || strin.Equals("OPTIDX"))
                        {
                            strin = "OPT";
                        }
                        whereClause = whereClause + "InstrumentName LIKE '" + EscapeSqlLiteral(strin) + "%' AND ";
                        break;
                    #endregion MCX Segment

                    #region ACE Segment
                    case "ACE":
                        tableName = "ACEScripMaster";
                        // ACE knows only EQ, an exact COM match, and FUTIDX, an exact FUTCOM
                        // match. Any other type clears the condition, so the whole ACEScripMaster
                        // table is read.
                        string inst = instrumentType;
                        if (instrumentType.Equals(InstrumentType.EQ + ""))
                        {
                            inst = "COM";
                        }
                        else if (instrumentType.Equals(InstrumentType.FUTIDX + ""))
                        {
                            inst = "FUTCOM";
                        }
                        else
                        {
                            inst = string.Empty;
                        }

                        if (!string.IsNullOrEmpty(inst))
                            whereClause = whereClause + "InstrumentName = '" + EscapeSqlLiteral(inst) + "' AND ";
                        break;
                    #endregion ACE Segment

                    #region CDNSE Segment
                    case "CDNSE":

                        // EQ leaves tableName empty and adds nothing. Otherwise a symbol
                        // containing "~S:" forces the prefix S, and any other type is its own
                        // upper-cased prefix.
                        if (!instrumentType.Equals(InstrumentType.EQ + ""))
                        {
                            tableName = "CDNSEScripMaster";
                            if (symbol != null && symbol.Contains("~S:"))
                            {
                                instrumentType = "S";
                                whereClause = whereClause + "InstrumentName LIKE '" + EscapeSqlLiteral(instrumentType.ToUpper()) + "%' AND ";
                            }
                            else
                            {
                                whereClause = whereClause + "InstrumentName LIKE '" + EscapeSqlLiteral(instrumentType.ToUpper()) + "%' AND ";
                            }
                        }
                        break;
                    #endregion CDNSE Segment

                    #region CDBSE Segment
                    case "CDBSE":
                        // Follows the same rules as CDNSE, on CDBSEScripMaster.
                        if (!instrumentType.Equals(InstrumentType.EQ + ""))
                        {
                            tableName = "CDBSEScripMaster";
                            if (symbol != null && symbol.Contains("~S:"))
                            {
                                instrumentType = "S";
                                whereClause = whereClause + "InstrumentName LIKE '" + EscapeSqlLiteral(instrumentType.ToUpper()) + "%' AND ";
                            }
                            else
                            {
                                whereClause = whereClause + "InstrumentName LIKE '" + EscapeSqlLiteral(instrumentType.ToUpper()) + "%' AND ";
                            }
                        }
                        break;
                    #endregion CDBSE Segment

                    #region MCXSX Segment
                    case "MCXSX":
                        tableName = "MCXSXScripMaster";
                        // MCXSX and MCXSXFO apply the upper-cased type as a prefix with no
                        // mapping.
                        whereClause = whereClause + "InstrumentName LIKE '" + EscapeSqlLiteral(instrumentType.ToUpper()) + "%' AND ";
                        break;
                    #endregion MCXSX Segment

                    #region MCXSXFO Segment
                    case "MCXSXFO":
                        tableName = "MCXSXFOScripMaster";
                        whereClause = whereClause + "InstrumentName LIKE '" + EscapeSqlLiteral(instrumentType.ToUpper()) + "%' AND ";
                        break;
                    #endregion MCXSXFO Segment
                    #region COMNSE Segment
                    case "COMNSE":
                        tableName = "COMNSEScripMaster";
                        String str = instrumentType;
                        // COMNSE filters the InstrumentType column, not InstrumentName, using
                        // prefix tests. Types starting with FUTIDX give FUT, EQ gives COM and
                        // OPTIDX gives OPT; others are used as given.
                        if (instrumentType.StartsWith(InstrumentType.FUTIDX + ""))
                        {
                            str = "FUT";
                        }
                        else if (instrumentType.StartsWith(InstrumentType.EQ + ""))
                        {
                            str = "COM";
                        }
                        else if (instrumentType.StartsWith(InstrumentType.OPTIDX + ""))
                        {
                            str = "OPT";
                        }
                        whereClause = whereClause + "InstrumentType LIKE '" + EscapeSqlLiteral(str) + "%' AND ";
                        break;
                    #endregion COMNSE Segment

                    #region COMBSE Segment
                    case "COMBSE":
                        tableName = "COMBSEScripMaster";
                        // COMBSE uses the type as a prefix without upper-casing it.
                        whereClause = whereClause + "InstrumentName LIKE '" + EscapeSqlLiteral(instrumentType) + "%' AND ";
                        break;
                    #endregion COMBSE Segment

                    default:
                        break;
                }


                // The expiry must match exactly after conversion by
                // ConversionUtility.SqlDateTypeConvertFromMMDDYYYY.
                if (expiryDate != null && expiryDate.Trim().Length > 0)
                {
                    whereClause = whereClause + "ExpiryDate = '" + ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(expiryDate) + "' AND ";
                }

                // Cutting four characters drops the final "AND ", and ORDER BY fieldName is
                // appended to the filter text. With no conditions at all, no ORDER BY is added and
                // the filter stays empty.
                if (whereClause != null && whereClause.Trim().Length > 0)
                {
                    whereClause = whereClause.Substring(0, whereClause.Length - 4);
                    whereClause = whereClause + " ORDER BY " + fieldName;
                }


                // fieldName goes straight into the column list and is later used to index each
                // row, so it must be a plain column name that comes back under the same name.
                DataRow[] dataRowArray = LookupTable(tableName, "DISTINCT " + fieldName, whereClause);

                if (dataRowArray != null && dataRowArray.Length > 0)
                {
                    values = new List<string>();
                    // i is one more than the rows already taken. With noOfValues 3, rows 1 to 3
                    // are added and the loop stops when i reaches 4. With noOfValues 0 an empty
                    // list is returned, and NCDEX ignores the limit.
                    int i = 1;
                    foreach (DataRow dataRow in dataRowArray)
                    {
                        if (i > noOfValues && noOfValues >= 0 && (!exchange.ToUpper().Equals("NCDEX")))
                        {
                            break;
                        }
                        values.Add(dataRow[fieldName].ToString());
                        i = i + 1;
                    }

                    // Found rows give a list, which may be empty because of the limit; no rows
                    // give null.
                    return values;
                }
            }
            catch
            {
                // Any exception while building or running the query is swallowed and reported as
                // null, the same as no rows.
                return null;
            }

            return null;
        }

        /// <summary>
        /// Gets the distinct option values of the specified field.
        /// </summary>
        /// <param name="exchange">exchange code</param>
        /// <param name="fieldName">Name of the distinct field</param>
        public static List<string> GetDistictOptionType(string exchange, string instrumentType, string fieldName,
            string symbol, string expiryDate, string StrikePrice)
        {
            // Works like GetDistictValues but restricts each exchange to option rows. It adds an
            // optional StrikePrice condition and applies no row limit.
            List<string> values;
            string whereClause = string.Empty;
            string tableName = string.Empty;
            try
            {
                if (exchange == null || exchange.Trim().Length == 0 ||
                    fieldName == null || fieldName.Trim().Length == 0)
                {
                    return null;
                }
                if (exchange.ToUpper().Equals("NSE") || exchange.ToUpper().Equals("MCX") || exchange.ToUpper().Equals("ACE"))
                {
                    if (instrumentType == null || instrumentType.Trim().Length == 0)
                    {
                        return null;
                    }
                }

                if (symbol != null && symbol.Trim().Length > 0)
                {
                    whereClause = "ShortName = '" + EscapeSqlLiteral(symbol) + "' AND ";
                }

                // Most cases use a fixed prefix, O% or OPT%, regardless of instrumentType. NSEAU
                // and other codes fall to default, leaving no table.
                switch (exchange)
                {
                    #region BSE Segment
                    case "BSE":
                        tableName = "FOBSEScripMaster";
                        whereClause += "InstrumentName LIKE 'O%' AND ";
                        break;
                    #endregion BSE Segment

                    #region NSE Segment
                    case "NSE":
                        tableName = "FONSEScripMaster";
                        whereClause += "InstrumentName LIKE 'O%' AND ";
                        break;
                    #endregion NSE Segment

                    #region NCDEX Segment
                    case "NCDEX":
                        tableName = "NCDEXScripMaster";
                        whereClause += "InstrumentName LIKE 'OPT%' AND ";
                        break;
                    #endregion NCDEX Segment

                    #region MCX Segment
                    case "MCX":
                        tableName = "MCXScripMaster";
                        whereClause += "InstrumentName LIKE 'OPT%' AND ";
                        break;
                    #endregion MCX Segment

                    #region CDNSE Segment
                    case "CDNSE":
                        tableName = "CDNSEScripMaster";
                        whereClause += "InstrumentName LIKE 'O%' AND ";
                        break;
                    #endregion CDNSE Segment

                    #region CDBSE Segment
                    case "CDBSE":
                        tableName = "CDBSEScripMaster";
                        whereClause += "InstrumentName LIKE 'O%' AND ";
                        break;
                    #endregion CDBSE Segment

                    #region MCXSX Segment
                    case "MCXSX":
                        tableName = "MCXSXScripMaster";
                        // This is the only case that reads instrumentType, and MCXSX is not in the
                        // check above, so a null type throws and the catch returns null.
                        whereClause = whereClause + "InstrumentName LIKE '" + EscapeSqlLiteral(instrumentType.ToUpper()) + "%' AND ";
                        break;
                    #endregion MCXSX Segment

                    #region COMNSE Segment
                    case "COMNSE":
                        tableName = "COMNSEScripMaster";
                        // COMNSE again filters InstrumentType rather than InstrumentName.
                        whereClause += "InstrumentType LIKE 'O%' AND ";
                        break;
                    #endregion COMNSE Segment

                    #region COMBSE Segment
                    case "COMBSE":
                        tableName = "COMBSEScripMaster";
                        whereClause += "InstrumentName LIKE 'O%' AND ";
                        break;
                    #endregion COMBSE Segment

                    default:
                        break;
                }

                if (expiryDate != null && expiryDate.Trim().Length > 0)
                {
                    whereClause = whereClause + "ExpiryDate = '" + ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(expiryDate) + "' AND ";
                }

                if (!string.IsNullOrEmpty(StrikePrice))
                {
                    // The strike goes in as a quoted string literal exactly as given, with no
                    // numeric check.
                    whereClause = whereClause + "StrikePrice = '" + EscapeSqlLiteral(StrikePrice) + "' AND ";
                }

                // As above, the final "AND " is cut and the rows are ordered by fieldName.
                if (whereClause != null && whereClause.Trim().Length > 0)
                {
                    whereClause = whereClause.Substring(0, whereClause.Length - 4);
                    whereClause = whereClause + " ORDER BY " + fieldName;
                }

                DataRow[] dataRowArray = LookupTable(tableName, "DISTINCT " + fieldName, whereClause);

                if (dataRowArray != null && dataRowArray.Length > 0)
                {
                    values = new List<string>();
                    foreach (DataRow dataRow in dataRowArray)
                    {
                        values.Add(dataRow[fieldName].ToString());
                    }

                    return values;
                }
            }
            catch
            {
                return null;
            }

            return null;
        }
        /// <summary>
        /// Gets the distinct values of the specified field.
        /// </summary>
        /// <param name="exchange">exchange code</param>
        /// <param name="fieldName">Name of the distinct field</param>
        /// <param name="noOfValues">Number of top values to return. -1 for 
        /// all.</param>
        public static object[] GetNewDistictValues(string exchange, string instrumentType, string fieldName,
            string symbol, string expiryDate, string StrikePrice, int noOfValues)
        {
            // Unlike the two methods above, only the expiry parse is guarded here; other
            // exceptions reach the caller.
            object[] objval = null;
            string whereClause = string.Empty;
            string whereClauseSent = string.Empty;
            string TableName = string.Empty;
            try
            {
                // The expiry is normalized to MM/dd/yyyy by parsing it with Convert.ToDateTime
                // under the current culture. Text that fails to parse is kept unchanged.
                if (expiryDate != null)
                    expiryDate = Convert.ToDateTime(expiryDate).ToString("MM/dd/yyyy");
            }
            catch
            {
            }
            if (exchange == null || exchange.Trim().Length == 0 ||
                   fieldName == null || fieldName.Trim().Length == 0)
            {
                return null;
            }
            // The same preconditions as GetDistictValues apply: blank exchange or fieldName, or a
            // missing type on NSE, MCX or ACE, return null.
            if (exchange.ToUpper().Equals("NSE") || exchange.ToUpper().Equals("MCX") || exchange.ToUpper().Equals("ACE"))
            {
                if (instrumentType == null || instrumentType.Trim().Length == 0)
                {
                    return null;
                }
            }

            if (symbol != null && symbol.Trim().Length > 0)
            {
                whereClause = "ShortName = '" + EscapeSqlLiteral(symbol) + "' AND ";
            }

            // NSE and BSE always use their F&O tables. MCXSXFO, or MCXSXEQ with a type starting F
            // or O, uses MCXSXFOScripMaster. MCX and NCDEX are used only for types starting with
            // O. Any other combination leaves TableName empty.
            if (exchange.Equals("NSE"))
            {
                TableName = "FONSEScripMaster";
            }
            else if (exchange.Equals("BSE"))
            {
                TableName = "FOBSEScripMaster";
            }
            else if (exchange.Equals("MCXSXFO") || (exchange.Equals("MCXSXEQ") && (instrumentType.StartsWith("F") || instrumentType.StartsWith("O"))))
            {
                TableName = "MCXSXFOScripMaster";
            }
            else if (exchange.Equals("MCX") && instrumentType.StartsWith("O"))
            {
                TableName = "MCXScripMaster";
            }
            else if (exchange.Equals("NCDEX") && instrumentType.StartsWith("O"))
            {
                TableName = "NCDEXScripMaster";
            }


            // This is always appended, so whereClause is never empty afterwards and the trim below
            // always runs. The type is matched exactly after upper-casing; for example, optidx
            // gives InstrumentName = 'OPTIDX'.
            whereClause = whereClause + "InstrumentName = '" + EscapeSqlLiteral(instrumentType.ToUpper()) + "' AND ";

            if (expiryDate != null && expiryDate.Trim().Length > 0)
            {
                whereClause = whereClause + "ExpiryDate = '" + ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(expiryDate) + "' AND ";
            }
            // whereClauseSent keeps the filter without the strike condition. NewLookupTable
            // therefore gets both a strike-specific filter and a wider one for the same symbol,
            // type and expiry.
            whereClauseSent = whereClause;
            if (StrikePrice != null && StrikePrice.Trim().Length > 0 && Convert.ToDouble(StrikePrice) > 0)
            {
                whereClause = whereClause + "StrikePrice = '" + EscapeSqlLiteral(StrikePrice) + "' AND ";
            }

            if (whereClause != null && whereClause.Trim().Length > 0)
            {
                // Both filters end in " AND ", so each loses its last four characters. No ORDER BY
                // is added in this method.
                whereClause = whereClause.Substring(0, whereClause.Length - 4);
                whereClauseSent = whereClauseSent.Substring(0, whereClauseSent.Length - 4);
            }
            // Whatever NewLookupTable returns, including null, is passed back unchanged.
            objval = NewLookupTable(TableName, "DISTINCT " + fieldName, whereClause, whereClauseSent);

            return objval;
        }
    
        
        /// <summary>
        /// Gets the instrument type of the given token on the exchange.
        /// </summary>
        public static string GetInstrumentType(string exchange, string Code)
        {            
            // _cacheMethodCallCount is increased on every call, before any early return.
            _cacheMethodCallCount++;

            // The cache key is exchange and Code joined; for example, NSE and 1234 give NSE1234. A
            // hit returns the INSTRUMENTGROUP field without a query. A blank Code skips the cache.
            if (Code != null && Code.Trim().Length > 0)
            {
                ExternalFields objExternalFields = GetValueFromCache(exchange + Code);
                if (objExternalFields != null)
                {
                    return objExternalFields.GetFieldValue("INSTRUMENTGROUP").ToString();
                }
            }


            // A cache miss with a blank exchange returns an empty string.
            if (exchange == null || exchange.Trim().Length == 0)
            {
                return "";
            }

            // A null Code escapes to null and concatenates as empty, giving Token =''.
            string whereClause = "Token ='" + EscapeSqlLiteral(Code) + "'";
            DataRow[] DataRowArray;
            // Each exchange probes its tables in turn, and the first hit decides. A row in
            // BSEScripMaster or NSEScripMaster gives E. Otherwise an InstrumentName starting with
            // F gives F and one starting with O gives O. An unknown exchange or no row gives an
            // empty string.
            switch (exchange)
            {
                case "BSE":
                    DataRowArray = LookupTable("BSEScripMaster", "Token", whereClause);
                    if (DataRowArray != null && DataRowArray.Length > 0)
                    {
                        return "E";
                    }
                    // Only the first returned row is examined. On BSE and NSE, any name that does
                    // not start with F counts as O.
                    DataRowArray = LookupTable("FOBSEScripMaster", "InstrumentName", whereClause, "ExpiryDate");
                    if (DataRowArray != null && DataRowArray.Length > 0)
                    {
                        if (DataRowArray[0]["InstrumentName"].ToString().StartsWith("F"))
                        {
                            return "F";
                        }
                        else
                        {
                            return "O";
                        }
                    }
                    break;
                case "NSE":
                case "NSEAU":
                    DataRowArray = LookupTable("NSEScripMaster", "Token", whereClause);
                    if (DataRowArray != null && DataRowArray.Length > 0)
                    {
                        return "E";
                    }
                    DataRowArray = LookupTable("FONSEScripMaster", "InstrumentName", whereClause, "ExpiryDate");
                    if (DataRowArray != null && DataRowArray.Length > 0)
                    {
                        if (DataRowArray[0]["InstrumentName"].ToString().StartsWith("F"))
                        {
                            return "F";
                        }
                        else
                        {
                            return "O";
                        }
                    }
                    break;
                case "NCDEX":
                    // NCDEX and MCX query a single table. A name starting with neither F nor O
                    // falls through to break and the empty string.
                    DataRowArray = LookupTable("NCDEXScripMaster", "InstrumentName", whereClause, "ExpiryDate");
                    if (DataRowArray != null && DataRowArray.Length > 0)
                    {
                        if (DataRowArray[0]["InstrumentName"].ToString().StartsWith("F"))
                        {
                            return "F";
                        }
                        else if (DataRowArray[0]["InstrumentName"].ToString().StartsWith("O"))
                        {
                            return "O";
                        }
                    }
                    break;
                case "MCX":
                    DataRowArray = LookupTable("MCXScripMaster", "InstrumentName", whereClause, "ExpiryDate");
                    if (DataRowArray != null && DataRowArray.Length > 0)
                    {
                        if (DataRowArray[0]["InstrumentName"].ToString().StartsWith("F"))
                        {
                            return "F";
                        }
                        else if (DataRowArray[0]["InstrumentName"].ToString().StartsWith("O"))
                        {
                            return "O";
                        }
                    }
                    break;
                case "MCXSX":
                    // MCXSX, CDNSE and CDBSE hold every type in one table, so they need a second
                    // probe after the F/O test.
                    DataRowArray = LookupTable("MCXSXScripMaster", "InstrumentName", whereClause, "ExpiryDate");
                    if (DataRowArray != null && DataRowArray.Length > 0)
                    {
                        if (DataRowArray[0]["InstrumentName"].ToString().StartsWith("F"))
                        {
                            return "F";
                        }
                        else if (DataRowArray[0]["InstrumentName"].ToString().StartsWith("O"))
                        {
                            return "O";
                        }
                    }
                    // If the F/O test did not decide, a second lookup by the same token returns S
                    // when it finds rows.
                    DataRowArray = LookupTable("MCXSXScripMaster", "Token", whereClause);
                    if (DataRowArray != null && DataRowArray.Length > 0)
                        return "S";
                    break;
                case "CDNSE":
                    DataRowArray = LookupTable("CDNSEScripMaster", "InstrumentName", whereClause, "ExpiryDate");
                    if (DataRowArray != null && DataRowArray.Length > 0)
                    {
                        if (DataRowArray[0]["InstrumentName"].ToString().StartsWith("F"))
                        {
                            return "F";
                        }
                        else if (DataRowArray[0]["InstrumentName"].ToString().StartsWith("O"))
                        {
                            return "O";
                        }
                    }
                    // Works the same as MCXSX: a token whose name is neither F nor O prefixed
                    // gives S.
                    DataRowArray = LookupTable("CDNSEScripMaster", "Token", whereClause);
                    if (DataRowArray != null && DataRowArray.Length > 0)
                        return "S";
                    break;
                case "CDBSE":
                    DataRowArray = LookupTable("CDBSEScripMaster", "InstrumentName", whereClause, "ExpiryDate");
                    if (DataRowArray != null && DataRowArray.Length > 0)
                    {
                        if (DataRowArray[0]["InstrumentName"].ToString().StartsWith("F"))
                        {
                            return "F";
                        }
                        else if (DataRowArray[0]["InstrumentName"].ToString().StartsWith("O"))
                        {
                            return "O";
                        }
                    }
                    DataRowArray = LookupTable("CDBSEScripMaster", "Token", whereClause);
                    if (DataRowArray != null && DataRowArray.Length > 0)
                        return "S";
                    break;
                default:
                    break;
            }

            

            return "";
        }

        /// <summary>
        /// Doubles single quotes so that a value can be placed inside a quoted SQL literal.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // For example, O'NEIL becomes O''NEIL. A null stays null, which string concatenation
            // turns into an empty literal.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
