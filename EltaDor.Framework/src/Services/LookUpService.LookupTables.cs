/*
 * Looks up securities in the exchange scrip master tables by building SQL-like filter strings and
 * sending them to SecurityMasterDAL. CreateSearchString turns the caller's criteria into a filter
 * with numbered column placeholders and hands back the column names in queryParams. GetObjectArray
 * and GetSuspendedObjectArray pick which master tables to query from the exchange and instrument
 * type, sometimes add an instrument-name filter, and turn the rows into ExternalFields through
 * FillExternalObjects. LookupTable and NewLookupTable wrap the DAL calls and turn any exception
 * into a null result. GetMappedSecurities keeps a one-symbol cache of expiry-date lists in
 * expiryDateAndStrikePriceList and overwrites it whenever another symbol is asked for.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EltaDor.Framework.Trading;

using EltaDor.Utility;
using EltaDor.DAL;

using System.Globalization;

namespace EltaDor.Framework.Services
{
    public partial class LookUpService
    {
        #region - Public Methods -

        /// <summary>
        /// Resolves one security to a five-item string array: exchange, DFC scrip code, token,
        /// short name and company name, in that order. A BSE UMC takes priority over an NSE UMC,
        /// and either one takes priority over the NSE symbol path. The symbol path needs
        /// expiryDateIndex of zero or more. If nothing matches, or the arguments fit no branch, the
        /// method returns null.
        /// </summary>
        public static string[] GetMappedSecurities(string bseUmc, string nseUmc, string nseSymbol, int expiryDateIndex, string optionType, int strikePriceIndex)
        {
            ExternalFields fields = null;
            string[] securityDetails = null;
            if (!string.IsNullOrEmpty(bseUmc))
            {
                    fields = LookUpService.GetLookUpValue("BSE", bseUmc, null, null, false);
            }
            else if (!string.IsNullOrEmpty(nseUmc))
            {
                fields = LookUpService.GetLookUpValue("NSE", nseUmc, null, null, false);
            }
            else if (!string.IsNullOrEmpty(nseSymbol) && expiryDateIndex >= 0)
            {
                GetDistictValues("NSE", "O", "ExpiryDate", nseSymbol, null, 5);
                List<string> expiryDates, optionsExpiryDates;
                // The cache is a three-item array holding the symbol, the futures expiry dates and
                // the options expiry dates. It is reused only when its first item matches the
                // requested symbol; for any other symbol both lists are fetched again and replace
                // the cache.
                if (expiryDateAndStrikePriceList != null && expiryDateAndStrikePriceList.Length == 3 && expiryDateAndStrikePriceList[0].ToString() == nseSymbol)
                {
                    expiryDates = expiryDateAndStrikePriceList[1] as List<string>;
                    optionsExpiryDates = expiryDateAndStrikePriceList[2] as List<string>;
                }
                else
                {
                    expiryDates = GetDistictValues("NSE", "F", "ExpiryDate", nseSymbol, null, 5);
                    optionsExpiryDates = GetDistictValues("NSE", "O", "ExpiryDate", nseSymbol, null, 5);
                    expiryDateAndStrikePriceList = new object[] { nseSymbol, expiryDates, optionsExpiryDates };
                }
                // Futures are chosen by strikePriceIndex -1 together with a null optionType.
                // Options need strikePriceIndex of zero or more and a non-null optionType. Any
                // other mix, such as -1 with an option type, matches neither branch, so fields
                // stays null.
                if (strikePriceIndex == -1 && optionType == null)
                {
                    // expiryDateIndex selects a position in the list. For example, index 1 takes
                    // the second date; index 3 with only three dates fails the Count check, so no
                    // lookup happens.
                    if (expiryDates != null && expiryDates.Count > expiryDateIndex)
                    {
                        string expiryDate = expiryDates[expiryDateIndex];
                        fields = LookUpService.GetLookUpValue("NSE", "F", null, nseSymbol, null, null, "FUT", expiryDate, null, null, false);
                    }
                }
                else if (strikePriceIndex >= 0 && optionType != null)
                {
                    if (optionsExpiryDates != null && optionsExpiryDates.Count > expiryDateIndex)
                    {
                        string expiryDate = optionsExpiryDates[expiryDateIndex];
                        fields = LookUpService.GetLookUpValue("NSE", "O", null, nseSymbol, null, null, "OPT", expiryDate, null, optionType, false);
                    }
                }
            }

            if (fields != null)
            {
                // Each value is converted with ToString, so every one of these five fields must be
                // present on a match.
                securityDetails = new string[] { fields.GetFieldValue("EXCHANGE").ToString(), fields.GetFieldValue("DFCSCRIPCODE").ToString(),
                            fields.GetFieldValue("TOKEN").ToString(), fields.GetFieldValue("SHORTNAME").ToString(), fields.GetFieldValue("COMPANYNAME").ToString() };
            }
            return securityDetails;
        }

        /// <summary>
        /// Gets the exchange list.
        /// </summary>
        /// <returns></returns>
        public static List<string> GetExchangeList()
        {
            // The dealer's exchanges are copied into a new list, so adding the combined entry
            // leaves the dealer's own list unchanged.
            List<string> exchangeList = new List<string>();
            exchangeList.AddRange(EltaDorApplication.DealerInfo.ExchangeList);
            // The combined "NSE+BSE" choice is offered only when the dealer has both exchanges; it
            // is added after the dealer's own entries.
            if (exchangeList.Contains("NSE") && exchangeList.Contains("BSE"))
            {
                exchangeList.Add("NSE+BSE");
            }
            return exchangeList;
        }

        /// <summary>
        /// Resolves a mapping name. A name that is a key of _indexMappings is returned as it is.
        /// Otherwise the value stored for it in _indexValueMappings is returned. Null, empty or
        /// unknown names give an empty string.
        /// </summary>
        public static string GetMappingEntry(string mapName)
        {
            if (string.IsNullOrEmpty(mapName))
            {
                return string.Empty;
            }

            // _indexMappings is checked first, so a name that is a key in both dictionaries
            // returns itself rather than its mapped value.
            if (_indexMappings != null
                && _indexMappings.Count > 0
                && _indexMappings.ContainsKey(mapName))
            {
                return mapName;
            }

            if (_indexValueMappings != null
                && _indexValueMappings.Count > 0
                && _indexValueMappings.ContainsKey(mapName))
            {
                return _indexValueMappings[mapName];
            }

            return string.Empty;
        }

        #endregion - Public Methods -

        #region - Private Methods -

        /// <summary>
        /// Normalises numeric text for use in a filter clause. Surrounding spaces are trimmed, and
        /// thousands separators and a sign are allowed under the invariant culture. For example, "
        /// 1,000.50 " becomes "1000.50". Text that does not parse becomes the literal NULL, so the
        /// clause reads like "{0} = NULL". The value must not be null; every caller here checks it
        /// first.
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            decimal number;
            if (decimal.TryParse(value.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return "NULL";
        }

        /// <summary>
        /// Builds a filter string from every non-blank criterion, joined with AND. Column names are
        /// not written into the text; numbered placeholders are used instead, and each number is a
        /// zero-based position in queryParams. The inline markers in the array count from one, so
        /// {15} is StartDate (marked 16) and {18} is LotSize (marked 19). The returned text is
        /// empty when no criterion is given.
        /// </summary>
        private static string CreateSearchString(string exchange, string scripcode, string symbol, string series,
            string securityListInstrumentType, string startDate, string endDate, string expiryDate, string marketLot,
            string issuedCapital, string listingDate, string bookClosureStartDate, string bookClosureEndDate,
            string noDeliveryStartDate, string nodeliveryEndDate, string strikePrice, string instrumentName,
            string optionType, string indexParticipant, out string[] queryParams)
        {
            string masterSearchString = string.Empty;
            queryParams =  new string[]
                   {/*1*/"Token",/*2*/"ShortName",/*3*/"Series",/*4*/"InstrumentType",/*5*/"EndDate",   /*6*/"InstrumentName",
                    /*7*/"ExpiryDate",/*8*/"MarketLot",/*9*/"IssueCapital",/*10*/"ListingDate",/*11*/"BookClsStartDate",
                    /*12*/"BookClsEndDate",/*13*/"NoDeliveryStartDate",/*14*/"NoDeliveryEndDate",/*15*/"StrikePrice",
                    /*16*/"StartDate",/*17*/"OptionType", /*18*/"ParticipantInMarketIndex", /*19*/"LotSize", /*20*/"GSM"};
            // Numeric criteria go through ToSqlNumber and are not quoted. Text criteria are quoted
            // after EscapeSqlText. Symbol and instrument name match as a prefix with a trailing %.
            if (scripcode != null && scripcode.Trim().Length > 0)
            {
                masterSearchString = "{0} = " + ToSqlNumber(scripcode) + " AND ";
            }
            if (symbol != null && symbol.Trim().Length > 0)
            {
                masterSearchString = masterSearchString + "{1} Like '" + EscapeSqlText(symbol) + "%' AND ";
            }
            if (series != null && series.Trim().Length > 0)
            {
                masterSearchString = masterSearchString + "{2} = '" + EscapeSqlText(series) + "' AND ";
            }
            // An instrument type is used only if it appears in instrumentTypeList. The column is
            // then compared with the type's position in that list, not with its text; a type not
            // in the list adds no clause.
            if (securityListInstrumentType != null && securityListInstrumentType.Trim().Length > 0 && instrumentTypeList.Contains(securityListInstrumentType))
            {
                masterSearchString = masterSearchString + "{3} =" + instrumentTypeList.IndexOf(securityListInstrumentType) + " AND ";
                
            }
            if (endDate != null && endDate.Trim().Length > 0)
            {
                masterSearchString = masterSearchString + "{4} ='" + EscapeSqlText(endDate) + "' AND ";
            }
            //Start Date search
            if (startDate != null && startDate.Trim().Length > 0)
            {
                masterSearchString = masterSearchString + "{15} ='" + EscapeSqlText(startDate) + "' AND ";
            }
            if (expiryDate != null && expiryDate.Trim().Length > 0)
            {
                // The expiry date is passed through
                // ConversionUtility.SqlDateTypeConvertFromMMDDYYYY instead of EscapeSqlText before
                // it is quoted.
                masterSearchString = masterSearchString + "{6} ='" + ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(expiryDate) + "' AND ";
            }
            if (marketLot != null && marketLot.Trim().Length > 0)
            {
                // BSE filters the market lot on MarketLot ({7}). NSE and every other exchange,
                // including a null exchange, use LotSize ({18}).
                if (exchange != null && exchange.Equals("BSE"))
                {
                    masterSearchString = masterSearchString + "{7} =" + ToSqlNumber(marketLot) + " AND ";
                }
                else if (exchange != null && exchange.Equals("NSE"))
                {
                    masterSearchString = masterSearchString + "{18} =" + ToSqlNumber(marketLot) + " AND ";
                }
                else
                {
                    masterSearchString = masterSearchString + "{18} =" + ToSqlNumber(marketLot) + " AND ";
                }                    
            }           
            if (issuedCapital != null && issuedCapital.Trim().Length > 0)
            {
                masterSearchString = masterSearchString + "{8} = " + ToSqlNumber(issuedCapital) + " AND ";
            }
            if (listingDate != null && listingDate.Trim().Length >0)
            {
                // The listing date is read as day/month/year and reordered to month/day/year
                // before validation; "25/03/2010" becomes "03/25/2010". Fewer than three parts, or
                // a date that fails IsValidDate, adds no clause. A valid date is matched on day,
                // month and year separately, so the time of day in the column is ignored.
                char[] delimiters = {'/'};
                string[] dateparts = listingDate.Split(delimiters);
                if (dateparts != null && dateparts.Length > 2)
                {
                    string datestring = dateparts[1] + "/" + dateparts[0] + "/" + dateparts[2];
                    if (IsValidDate(datestring))
                    {
                        DateTime datetime = Convert.ToDateTime(datestring);
                        datestring = datetime.ToString();
                        masterSearchString = masterSearchString + "DAY({9}) = DAY('" + datestring + "') AND Month({9}) = Month('" + datestring + "') AND YEAR({9}) = YEAR('" + datestring + "') AND ";
                    }
                }
            }
            // Book-closure and no-delivery criteria form a range: start dates use >= and end dates
            // use <=, so giving both bounds a period.
            if (bookClosureStartDate != null && bookClosureStartDate.Trim().Length > 0)
            {
                masterSearchString = masterSearchString + "{10} >='" + EscapeSqlText(bookClosureStartDate) + "' AND ";
            }
            if (bookClosureEndDate != null && bookClosureEndDate.Trim().Length > 0)
            {
                masterSearchString = masterSearchString + "{11} <='" + EscapeSqlText(bookClosureEndDate) + "' AND ";
            }
            if (noDeliveryStartDate != null && noDeliveryStartDate.Trim().Length > 0)
            {
                masterSearchString = masterSearchString + "{12} >='" + EscapeSqlText(noDeliveryStartDate) + "' AND ";
            }
            if (nodeliveryEndDate != null && nodeliveryEndDate.Trim().Length > 0)
            {
                masterSearchString = masterSearchString + "{13} <='" + EscapeSqlText(nodeliveryEndDate) + "' AND ";
            }
            if (strikePrice != null && strikePrice.Trim().Length > 0)
            {
                masterSearchString = masterSearchString + "{14} =" + ToSqlNumber(strikePrice) + " AND ";
            }
            if (instrumentName != null && instrumentName.Trim().Length > 0)
            {
                masterSearchString = masterSearchString + "{5} LIKE '" + EscapeSqlText(instrumentName) + "%' AND ";
            }
            if (optionType != null && optionType.Trim().Length > 0)
            {
                masterSearchString = masterSearchString + "{16} ='" + EscapeSqlText(optionType) + "' AND ";
            }

            // Only this clause ends with " AND" and no trailing space. Every other clause ends
            // with " AND ".
            if (indexParticipant != null && indexParticipant.Trim().Length > 0)
            {
                masterSearchString = masterSearchString + "{17} = '" + EscapeSqlText(indexParticipant) + "' AND";
            }
            // Cutting the last four characters drops the final connector. For scripcode "500325"
            // and series "EQ", "{0} = 500325 AND {2} = 'EQ' AND " becomes "{0} = 500325 AND {2} =
            // 'EQ' ", with the trailing space kept. When the filter ends with the
            // index-participant clause, the whole " AND" is removed.
            if (masterSearchString != null && masterSearchString.Length > 4)
            {
                masterSearchString = masterSearchString.Substring(0, masterSearchString.Length - 4);
            }
            return masterSearchString;
        }

        /// <summary>
        /// Runs one query against a single table and returns all of its rows, or null. An empty or
        /// null table name gives null. Any exception also gives null, including one from a null
        /// searchString reaching StartsWith.
        /// </summary>
        private static DataRow[] LookupTable(string tableName, string fieldNames, string searchString, string orderByFieldName = "")
        {
            DataRow[] datarow = null;

            try
            {
                //Remove ANDs added from the GUI
                if (searchString.StartsWith(" AND"))
                {
                    searchString = searchString.Substring(4);
                }

                if (searchString.EndsWith(" AND "))
                {
                    searchString = searchString.Substring(0, searchString.LastIndexOf(" AND"));
                }

                DataTable localMasterTable;

                string appendString = searchString;

                if (tableName != null && tableName.Length > 0)
                {
                    // The DAL object is disposed as soon as the table comes back; rows are then
                    // taken from the in-memory DataTable with Select(), which has no filter.
                    using (SecurityMasterDAL securitymaster = new SecurityMasterDAL())
                    {
                        // " Where " is added only when the filter is non-empty and does not
                        // already contain that word, with its spaces and capital W. An empty
                        // filter is passed through with no WHERE clause.
                        if (!string.IsNullOrEmpty(appendString) && !appendString.Contains(" Where "))
                        {
                            appendString = " Where " + appendString;
                        }

                        localMasterTable = securitymaster.GetTableFromDB(fieldNames, tableName, appendString, orderByFieldName);
                    }
                }
                else
                {
                    return null;
                }

                if (localMasterTable != null)
                {
                    datarow = localMasterTable.Select();
                }

                return datarow;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same pattern as LookupTable, but it sends a main filter and a strike-price filter to
        /// GetNewTableFromDB and returns that call's object array as it is. Each non-blank filter
        /// gets the prefix "Where " with no leading space. No leading or trailing AND is stripped
        /// here, and no check is made for an existing Where. Blank filters are passed through
        /// unchanged.
        /// </summary>
        private static object[] NewLookupTable(string tableName, string fieldNames, string searchString, string strikepricesearchstr, string orderByFieldName = "")
        {
            object[] returnListObject = null;
            DataSet localMasterDataSet = new DataSet();
            
            using (SecurityMasterDAL securitymaster = new SecurityMasterDAL())
            {
                string appendString;
                string strikePricEAppendString = string.Empty;
                try
                {
                    if (searchString != null && searchString.Trim().Length > 0)
                    {
                        appendString = "Where " + searchString;
                    }
                    else
                    {
                        appendString = searchString;
                    }
                    if (strikepricesearchstr != null && strikepricesearchstr.Trim().Length > 0)
                    {
                        strikePricEAppendString = "Where " + strikepricesearchstr;
                    }
                    else
                    {
                        strikePricEAppendString = strikepricesearchstr;
                    }
                    if (tableName != null && tableName.Length > 0)
                    {
                        returnListObject = securitymaster.GetNewTableFromDB(fieldNames, tableName, appendString, strikePricEAppendString, orderByFieldName);
                    }
                    else
                    {
                        return null;
                    }

                    return returnListObject;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Chooses master tables from the exchange and instrument type, queries them, and flattens
        /// the rows into ExternalFields. Slot n of datarows holds the rows of masterNames[n], so
        /// each branch writes only the slots for the tables it queried; the other slots stay null.
        /// When onlyFirstRowRequired is set, each query asks for TOP 1. Fallback tables are queried
        /// only if the earlier table returned nothing; without that flag, every table in the branch
        /// is queried.
        /// </summary>
        private static ExternalFields[] GetObjectArray(string exchange, string instrumentType, string searchString,
            bool onlyFirstRowRequired, bool isSuspendedSecurity, bool isCalledFromSecurityToolBar, bool isFullMapRequired, string[] queryParams)
        {
            DataRow[][] datarows = new DataRow[17][];
            string[] masterNames = new string[] {"BSEScripMaster", "NSEScripMaster", "FONSEScripMaster", "NCDEXScripMaster",
                "MCXScripMaster", "FOBSEScripMaster", "CDNSEScripMaster", "ANYScripMaster", "ACEScripMaster", "MCXSXScripMaster",
				"NSELScripMaster","MCXSXEQScripMaster","MCXSXFOScripMaster","CDBSEScripMaster","OFSNSEScripMaster","COMNSEScripMaster","COMBSEScripMaster"};
            // strExchange is reset on every call and set again only for NSEAU and BSEAU, so after
            // any other exchange it is empty.
            strExchange = string.Empty;

            string queryFields;
            if (onlyFirstRowRequired)
            {
                queryFields = "TOP 1 *";
            }
            else
            {
                queryFields = "*";
            }
            switch (exchange)
            {
                case "BSE":
                case "FOBSE":
                    switch (instrumentType)
                    {
                        case "E":
                            datarows[0] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[0], null);
                            break;
                        case "F":
                        case "O":
                            datarows[5] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[5], "ExpiryDate");
                            break;
                        default:
                            datarows[0] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[0], null);

                            // For BSE with no E/F/O type, BSEScripMaster is read first and
                            // FOBSEScripMaster is read as a fallback. For example, with all rows
                            // wanted, 3 equity rows plus 2 derivative rows give a five-item
                            // result.
                            if ((onlyFirstRowRequired == true && (datarows[0] == null || datarows[0].Length == 0)) || onlyFirstRowRequired == false)
                            {
                                datarows[5] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[5], "ExpiryDate");
                            }
                            break;
                    }
                    break;
                case "NSEAU":
                    strExchange = exchange;
                    datarows[1] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[1], null);
                    break;
                case "BSEAU":
                    strExchange = exchange;
                    datarows[0] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[0], null);
                    break;
                case "NSE":
                case "FONSE":
                    switch (instrumentType)
                    {
                        case "E":
                            datarows[1] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[1], null);
                            break;
                        case "S":
                            // An NSE spread search gets a SPREAD% instrument-name filter unless it
                            // already filters names starting with F or has that spread filter.
                            // This stops the same condition being added twice.
                            if (searchString != null && searchString.Trim().Length > 0 && searchString.IndexOf("{5} LIKE 'F") == -1 && searchString.IndexOf("{5} LIKE 'SPREAD%'") == -1)
                            {
                                searchString += " AND {5} LIKE 'SPREAD%'";
                            }
                            datarows[2] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[2], "ExpiryDate");
                            break;
                        case "F":
                        case "O":
                            datarows[2] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[2], "ExpiryDate");
                            break;
                        default:
                            datarows[1] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[1], null);
                            if ((onlyFirstRowRequired == true && (datarows[1] == null || datarows[1].Length == 0)) || onlyFirstRowRequired == false)
                            {
                                datarows[2] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[2], "ExpiryDate");
                            }
                            break;
                    }
                    break;
                case "OFSNSE":
                    datarows[14] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[14], null);
                    break;
                case "NCDEX":
                    // For NCDEX with no instrument type, FUT% is added only when neither
                    // instrument name ({5}) nor series ({2}) is already filtered. searchString
                    // must not be null on this path.
                    if (string.IsNullOrEmpty(instrumentType))
                    {
                        if (!(searchString.Contains("{5}") || searchString.Contains("{2}")))
                        {
                            searchString += " AND {5} LIKE 'FUT%'";
                        }
                    }
                    else
                    {
                        switch (instrumentType)
                        {
                            case "E":
                                // Each NCDEX type adds its own instrument-name prefix only when no
                                // {5} condition is present yet. E and C both skip when a name
                                // filter starting with C exists, but they add different prefixes:
                                // COMDTY% and COM%.
                                if (!((searchString == null) || (searchString.Contains("{5}")) || (searchString.IndexOf("{5} LIKE 'C") != -1)))
                                {
                                    searchString += " AND {5} LIKE 'COMDTY%'";
                                }
                                break;
                            case "F":
                                if (!((searchString == null) || (searchString.Contains("{5}")) || (searchString.IndexOf("{5} LIKE 'F") != -1)))
                                {
                                    searchString += " AND {5} LIKE 'FUT%'";
                                }
                                break;
                            case "O":
                                if (!((searchString == null) || (searchString.Contains("{5}")) || (searchString.IndexOf("{5} LIKE 'O") != -1)))
                                {
                                    searchString += " AND {5} LIKE 'OPT%'";
                                }
                                break;
                            case "S":
                                if (!((searchString == null) || (searchString.Contains("{5}")) || (searchString.IndexOf("{5} LIKE 'S") != -1)))
                                {
                                    searchString += " AND {5} LIKE 'SPREAD%'";
                                }
                                break;
                            case "C":
                                if (!((searchString == null) || (searchString.Contains("{5}")) || (searchString.IndexOf("{5} LIKE 'C") != -1)))
                                {
                                    searchString += " AND {5} LIKE 'COM%'";
                                }
                                break;
                            case "I":
                                if (!((searchString == null) || (searchString.Contains("{5}")) || (searchString.IndexOf("{5} LIKE 'C") != -1)))
                                {
                                    searchString += " AND {5} LIKE 'INDEX%'";
                                }
                                break;
                            default:
                                // For an unknown NCDEX type, the text of the search decides the
                                // prefix. "~S:" or "SPR" anywhere in the filter selects SPREAD%;
                                // any other filter selects FUTCOM%.
                                if ((searchString != null) && (!searchString.Contains("{5}")))
                                {
                                    if (searchString.Contains("~S:") || searchString.Contains("SPR"))
                                    {
                                        searchString += " AND {5} LIKE 'SPREAD%'";
                                    }
                                    else
                                    {
                                        searchString += " AND {5} LIKE 'FUTCOM%'";
                                    }
                                }
                                break;
                        }
                    }
                    datarows[3] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[3], "ExpiryDate");
                    break;
                case "MCX":
                    // MCX adds a prefix only for a non-empty type other than I, and only when no
                    // {5} condition exists. O maps to OPT%, C to COM%, and every other type, such
                    // as F, to FUT%. The inner empty check cannot be true here, because the outer
                    // condition already excludes an empty type.
                    if (!(searchString.Contains("{5}")) && !string.IsNullOrEmpty(instrumentType) && !instrumentType.Equals("I"))
                    {
                        if (string.IsNullOrEmpty(instrumentType) || !(instrumentType.Equals("C") || instrumentType.Equals("O")))
                        {
                            searchString += " AND {5} LIKE 'FUT%'";
                        }
                        else if (instrumentType.Equals("O"))
                        {
                            searchString += " AND {5} LIKE 'OPT%'";
                        }
                        else
                        {
                            searchString += " AND {5} LIKE 'COM%'";
                        }
                    }
                    datarows[4] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[4], "ExpiryDate");
                    break;
                case "COMNSE":
                    // COMNSE applies the same prefix rules as MCX but reads COMNSEScripMaster
                    // (slot 15).
                    if (!(searchString.Contains("{5}")) && !string.IsNullOrEmpty(instrumentType) && !instrumentType.Equals("I"))
                    {
                        if (string.IsNullOrEmpty(instrumentType) || !(instrumentType.Equals("C") || instrumentType.Equals("O")))
                        {
                            searchString += " AND {5} LIKE 'FUT%'";
                        }
                        else if (instrumentType.Equals("O"))
                        {
                            searchString += " AND {5} LIKE 'OPT%'";
                        }
                        else
                        {
                            searchString += " AND {5} LIKE 'COM%'";
                        }
                    }
                    datarows[15] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[15], "ExpiryDate");
                    break;
                case "MCXSX":
                    // For MCXSX, only F adds a prefix, FUTCUR%, and only when no name filter
                    // starting with F exists. C, S and ST are read without expiry ordering. Any
                    // other non-null type queries nothing, so the result is null.
                    if (instrumentType != null)
                    {
                        switch (instrumentType)
                        {
                            case "F":
                                if (searchString != null && searchString.Trim().Length > 0 && searchString.IndexOf("{5} LIKE 'F") == -1)
                                {
                                    searchString += " AND {5} LIKE 'FUTCUR%'";
                                }
                                datarows[9] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[9], "ExpiryDate");
                                break;
                            case "O":
                                datarows[9] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[9], "ExpiryDate");
                                break;
                            case "C":
                            case "S":
                            case "ST":
                                datarows[9] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[9], null);
                                break;
                        }
                    }
                    else
                    {
                        datarows[9] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[9], "ExpiryDate");
                    }
                    break;
                case "CDNSE":
                    if (instrumentType != null)
                    {
                        switch (instrumentType)
                        {
                            case "F":
                                // For a CDNSE future, a search that contains "~S:" or "SPREAD"
                                // keeps its text. Only a plain future search gets the FUTCUR%
                                // prefix.
                                if (searchString != null && searchString.Trim().Length > 0 && searchString.IndexOf("{5} LIKE 'F") == -1)
                                {
                                    if (searchString.Contains("~S:") || searchString.Contains("SPREAD"))
                                    {
                                        searchString = searchString;
                                    }
                                    else
                                    {
                                        searchString += " AND {5} LIKE 'FUTCUR%'";
                                    }
                                }
                                datarows[6] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[6], "ExpiryDate");
                                break;
                            case "S":
                                // A CDNSE spread gets the SPREAD% prefix only when the search has
                                // the "~S:" marker and no name filter starting with F.
                                if (searchString != null && searchString.Trim().Length > 0 && searchString.IndexOf("{5} LIKE 'F") == -1 && searchString.Contains("~S:"))
                                {
                                    searchString += " AND {5} LIKE 'SPREAD%'";
                                }
                                datarows[6] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[6], "ExpiryDate");
                                break;
                            case "O":
                                datarows[6] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[6], "ExpiryDate");
                                break;
                            case "ST":
                            case "U":
                            case "I":
                                // For ST, U and I, a search that looks like a spread is ordered by
                                // ExpiryDate and may get SPREAD%; other searches are read
                                // unordered. searchString must not be null here, because it is
                                // used before its null check.
                                if (searchString.Contains("SPR") || searchString.Contains("~S:"))
                                {
                                    if (searchString != null && searchString.Trim().Length > 0 && searchString.IndexOf("{5} LIKE 'F") == -1 && searchString.Contains("~S:"))
                                    {
                                        searchString += " AND {5} LIKE 'SPREAD%'";
                                    }
                                    datarows[6] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[6], "ExpiryDate");
                                }
                                else
                                {
                                    datarows[6] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[6], null);
                                }
                                break;

                        }
                    }
                    else
                    {
                        datarows[6] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[6], "ExpiryDate");
                    }
                    break;
                case "ANY":
                    // The ANY master is ordered by CommonCode instead of ExpiryDate.
                    datarows[7] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[7], "CommonCode");
                    break;
                case "CDBSE":
                    // CDBSE follows the CDNSE rules exactly but reads CDBSEScripMaster (slot 13).
                    if (instrumentType != null)
                    {
                        switch (instrumentType)
                        {
                            case "F":
                                if (searchString != null && searchString.Trim().Length > 0 && searchString.IndexOf("{5} LIKE 'F") == -1)
                                {
                                    if (searchString.Contains("~S:") || searchString.Contains("SPREAD"))
                                    {
                                        searchString = searchString;
                                    }
                                    else
                                    {
                                        searchString += " AND {5} LIKE 'FUTCUR%'";
                                    }
                                }
                                datarows[13] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[13], "ExpiryDate");
                                break;
                            case "S":
                                if (searchString != null && searchString.Trim().Length > 0 && searchString.IndexOf("{5} LIKE 'F") == -1 && searchString.Contains("~S:"))
                                {
                                    searchString += " AND {5} LIKE 'SPREAD%'";
                                }
                                datarows[13] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[13], "ExpiryDate");
                                break;
                            case "O":
                                datarows[13] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[13], "ExpiryDate");
                                break;
                            case "ST":
                            case "U":
                            case "I":
                                if (searchString.Contains("SPR") || searchString.Contains("~S:"))
                                {
                                    if (searchString != null && searchString.Trim().Length > 0 && searchString.IndexOf("{5} LIKE 'F") == -1 && searchString.Contains("~S:"))
                                    {
                                        searchString += " AND {5} LIKE 'SPREAD%'";
                                    }
                                    datarows[13] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[13], "ExpiryDate");
                                }
                                else
                                {
                                    datarows[13] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[13], null);
                                }
                                break;

                        }
                    }
                    else
                    {
                        datarows[13] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[13], "ExpiryDate");
                    }
                    break;
                default:
                    // For Equity & all derivative scrip codes
                    if (isSuspendedSecurity)
                    {
                        // A suspended-security request drops the caller's filter entirely and uses
                        // only BanFlag = 1 on every table queried below.
                        searchString = "BanFlag =  1";
                    }
                    datarows[0] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[0], null);
                    if ((onlyFirstRowRequired == true && (datarows[0] == null || datarows[0].Length == 0)) || onlyFirstRowRequired == false)
                    {
                        datarows[1] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[1], null);
                    }
                    // The derivatives table is read only for a non-null type other than E. With
                    // onlyFirstRowRequired it is read only when both the BSE and NSE reads came
                    // back empty.
                    if (instrumentType != null && instrumentType != "E")
                    {
                        if ((onlyFirstRowRequired == true && (datarows[0] == null || datarows[0].Length == 0) && (datarows[1] == null || datarows[1].Length == 0)) || onlyFirstRowRequired == false)
                        {
                            datarows[2] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[2], "ExpiryDate");
                        }
                    }
                    break;
            }
            //count the records to send back
            int nNumberOfRecords = 0;
            // The total is summed across all slots. The result holds one item when
            // onlyFirstRowRequired is set; otherwise it holds one item per row, and
            // FillExternalObjects fills it from the slots and masterNames. Zero rows give null
            // rather than an empty array.
            foreach (DataRow[] datarow in datarows)
            {
                if (datarow != null)
                    nNumberOfRecords = nNumberOfRecords + datarow.Length;
            }
            ExternalFields[] criteriaResult = null;
            if (nNumberOfRecords > 0)
            {
                if (onlyFirstRowRequired)
                    criteriaResult = new ExternalFields[1];
                else
                    criteriaResult = new ExternalFields[nNumberOfRecords];
                FillExternalObjects(isFullMapRequired, datarows, criteriaResult, masterNames);
            }
            return criteriaResult;

        }

        /// <summary>
        /// Same flow as GetObjectArray, but for exchanges other than ANY it chooses between equity
        /// and derivative tables from ConfigurationService.IsEquityBanSecurity instead of from the
        /// exchange and instrument type.
        /// </summary>
        private static ExternalFields[] GetSuspendedObjectArray(string exchange, string instrumentType, string searchString,
            bool onlyFirstRowRequired, bool isSuspendedSecurity, bool isCalledFromSecurityToolBar, bool isFullMapRequired, string[] queryParams)
        {
            DataRow[][] datarows = new DataRow[17][];
            string[] masterNames = new string[] {"BSEScripMaster", "NSEScripMaster", "FONSEScripMaster", "NCDEXScripMaster",
                "MCXScripMaster", "FOBSEScripMaster", "CDNSEScripMaster", "ANYScripMaster", "ACEScripMaster", "MCXSXScripMaster",
				"NSELScripMaster","MCXSXEQScripMaster","MCXSXFOScripMaster","CDBSEScripMaster","OFSNSEScripMaster","COMNSEScripMaster","COMBSEScripMaster"};
            strExchange = string.Empty;

            string queryFields;
            if (onlyFirstRowRequired)
            {
                queryFields = "TOP 1 *";
            }
            else
            {
                queryFields = "*";
            }
            switch (exchange)
            {
                case "ANY":
                    datarows[7] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[7], "CommonCode");
                    break;
                default:
                    // For Equity & all derivative scrip codes
                    if (isSuspendedSecurity)
                    {
                        searchString = "BanFlag =  1";
                    }
                    // When the flag is set, BSE equity is read first and NSE equity is read as a
                    // fallback. Otherwise FONSE is read first, and if it is empty (or all rows are
                    // wanted) six further derivative masters are read together: NCDEX, MCX, FOBSE,
                    // CDNSE, MCXSX and CDBSE.
                    if (ConfigurationService.IsEquityBanSecurity)
                    {
                        datarows[0] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[0], null);
                        if ((onlyFirstRowRequired == true && (datarows[0] == null || datarows[0].Length == 0)) || onlyFirstRowRequired == false)
                        {
                            datarows[1] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[1], null);
                        }
                    }
                    else
                    {
                        datarows[2] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[2], "ExpiryDate");
                        if ((onlyFirstRowRequired == true && (datarows[2] == null || datarows[2].Length == 0)) || onlyFirstRowRequired == false)
                        {
                            datarows[3] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[3], "ExpiryDate");
                            datarows[4] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[4], "ExpiryDate");
                            datarows[5] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[5], "ExpiryDate");
                            datarows[6] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[6], "ExpiryDate");
                            datarows[9] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[9], "ExpiryDate");
                            datarows[13] = GetLookUpRows(queryFields, queryParams, searchString, masterNames[13], "ExpiryDate");
                        }
                    }
                    break;
            }
            //count the records to send back
            int nNumberOfRecords = 0;
            // Counting and filling follow the same rules as GetObjectArray: one item when
            // onlyFirstRowRequired is set, otherwise one per row, and null when nothing was found.
            foreach (DataRow[] datarow in datarows)
            {
                if (datarow != null)
                    nNumberOfRecords = nNumberOfRecords + datarow.Length;
            }
            ExternalFields[] criteriaResult = null;
            if (nNumberOfRecords > 0)
            {
                if (onlyFirstRowRequired)
                    criteriaResult = new ExternalFields[1];
                else
                    criteriaResult = new ExternalFields[nNumberOfRecords];
                FillExternalObjects(isFullMapRequired, datarows, criteriaResult, masterNames);
            }
            return criteriaResult;

        }

        #endregion - Private Methods -

    }
}
