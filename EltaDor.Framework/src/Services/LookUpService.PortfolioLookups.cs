/*
 * Resolves comma-separated instrument keys into ExternalFields records for watch portfolio and
 * heat-map watch list views, and builds upper-cased scrip code strings from instrument attributes.
 * Both lookup methods walk a dictionary that maps a table name to a key list. They query each
 * table through one SecurityMasterDAL and collect each table's rows as one block of a jagged
 * DataRow array, alongside a list of table names. Both are handed to FillExternalObjects, which
 * fills an output array sized to the total row count. GetScripCode switches on exchange and
 * instrument type and resolves an expiry month from the caller, a distinct-value lookup or the
 * expiry date; along the way it writes and clears the shared _ExpDt field and reads
 * _indexMappings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using EltaDor.DAL;
using System.Linq;
using EltaDor.Collections;
using EltaDor.DataFeed;
using EltaDor.Framework.Trading;
using EltaDor.TradeAPI;
using EltaDor.Utility;
using System.Data.SqlTypes;

namespace EltaDor.Framework.Services
{
    public partial class LookUpService
    {
        public static ExternalFields[] PortfolioGetLookUpValueforWatchPortFolio(Dictionary<string, string> portfolioSearchStrings)
        {
                if (portfolioSearchStrings != null && portfolioSearchStrings.Count > 0)
                {
                    // One data-access object serves every table in the dictionary and is disposed
                    // by the using block whether the method returns or throws.
                    using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                    {
                        DataRow[][] dataRows = null;
                        // Within one loop pass, a table's rows go into arrayListDataRows and its
                        // name into filterExchangeList, so both follow the dictionary's
                        // enumeration order; totalDataRowCount sums the rows so the output array
                        // can be sized before it is filled.
                        ArrayList arrayListDataRows = new ArrayList();
                        List<string> filterExchangeList = new List<string>();
                        string[] exchanges = null;
                        int rowCounter = 0, totalDataRowCount = 0;
                        try
                        {
                            foreach (KeyValuePair<string, string> portfolioSearchString in portfolioSearchStrings)
                            {
                                // The key is the scrip master the query reads: only those FillExternalObjects maps.
                                if (ExternalFields.GetColumnMappingKeysCollection(portfolioSearchString.Key, true) == null)
                                    continue;
                                string[] strtoken;
                                int idataRowsCount,iTemp ,iCounter,iValue,i;
                                string strdataToken;
                                DataTable finaldataTable;
                                // A null or whitespace-only value skips the query, and the same
                                // test further down keeps the key out of filterExchangeList, so a
                                // blank entry contributes neither rows nor a table name.
                                if (portfolioSearchString.Value != null && portfolioSearchString.Value.Trim().Length > 0)
                                {
                                    // Tokens are split on commas only, with no trimming, so spaces
                                    // around a token stay part of the value handed to the data
                                    // layer; an input like "101,,102" yields three entries, the
                                    // middle one empty.
                                    strtoken = portfolioSearchString.Value.Split(',');
                                    idataRowsCount = strtoken.Length;
                                   
                                    // Lists longer than 10000 tokens are queried in batches of at
                                    // most 10000 placeholders each, and the results are merged
                                    // into one table; a list of exactly 10000 takes the
                                    // single-query path below.
                                    if (idataRowsCount > 10000)
                                    {
                                        finaldataTable = new DataTable();
                                        iTemp = idataRowsCount;
                                        iCounter = 10000;
                                        // iTemp counts the tokens still to query and drops by
                                        // 10000 each pass. For 25000 tokens the passes start at
                                        // offsets 0, 10000 and 20000 with 10000, 10000 and 5000
                                        // placeholders, and the loop stops once iTemp reaches
                                        // -5000.
                                        for (; iTemp > 0; iTemp = iTemp - 10000)  
                                        {
                                            // Only the final pass can fall below 10000; a
                                            // remainder of exactly 10000 keeps iCounter at 10000.
                                            if (iTemp < 10000)
                                                iCounter = iTemp;
                                            strdataToken = string.Empty;
                                            for (i = 0; i < iCounter; i++)
                                            {
                                                // idataRowsCount - iTemp is this batch's offset
                                                // within strtoken, so placeholders are numbered
                                                // across the whole list. For 25000 tokens the second
                                                // batch runs from @Value10000 to @Value19999 instead
                                                // of restarting at @Value0.
                                                iValue = i + (idataRowsCount - iTemp);
                                                strdataToken = strdataToken + "@Value" + iValue + ",";
                                            }
                                            // Drops the trailing comma the loop leaves, giving for
                                            // example "@Value0,@Value1"; every batch here has at
                                            // least one placeholder because iTemp is positive
                                            // inside the loop.
                                            if (strdataToken.Length > 0)
                                                if (strdataToken[strdataToken.Length - 1].ToString().Equals(","))
                                                    strdataToken = strdataToken.Substring(0, strdataToken.Length - 1);

                                            // On MySQL the placeholder list is repeated inside
                                            // ORDER BY FIELD, so rows come back in the order the
                                            // tokens were given. The other provider gets a plain
                                            // IN filter with no ordering clause, so row order is
                                            // whatever the database returns.
                                            if (ConfigurationService.IsDataBaseProviderMySql)
                                            {
                                                strdataToken = "Select * from " + portfolioSearchString.Key + " where Token in (" +
                                                            strdataToken + ")  ORDER BY FIELD(`Token`, " + strdataToken + ")";
                                            }
                                            else
                                            {
                                                strdataToken = "Select * from " + portfolioSearchString.Key + " where Token in (" +
                                                           strdataToken + ")";
                                            }
                                            // The full token array is passed with this batch's
                                            // start offset and size, which match the numbers
                                            // already written into the placeholders. Merge appends
                                            // each batch's rows into finaldataTable, which starts
                                            // without columns and takes its schema from what is
                                            // merged into it.
                                            finaldataTable.Merge(securityMasterDAL.GetTableFromViewforWatchportfolio(strdataToken, strtoken, idataRowsCount - iTemp, iCounter));

                                        }
                                        // finaldataTable was created before the loop and is never
                                        // reassigned, so the merged rows are added here even when
                                        // there are none.
                                        if (finaldataTable != null)
                                        {
                                            // Select() with no filter returns every row as a
                                            // DataRow array, which becomes this table's block in
                                            // the jagged array built later from arrayListDataRows.
                                            arrayListDataRows.Add(finaldataTable.Select());
                                            totalDataRowCount += finaldataTable.Rows.Count;
                                        }
                                    }
                                    else
                                    {
                                        string strWatchlistSearchString = string.Empty;
                                        // Builds one placeholder per token, numbered by position,
                                        // so three tokens give "@Value0,@Value1,@Value2".
                                        strdataToken = string.Join(",", strtoken.Select((token, index) => "@Value" + index));
                                        if (ConfigurationService.IsDataBaseProviderMySql)
                                        {
                                            strWatchlistSearchString = "select * from " + portfolioSearchString.Key +
                                                                       " where Token in (" + strdataToken +
                                                                       ") ORDER BY FIELD(`Token`, " +
                                                                       strdataToken + ")";
                                        }
                                        else
                                        {
                                            strWatchlistSearchString = "select * from " + portfolioSearchString.Key +
                                                                   " where Token in (" + strdataToken + ")";
                                        }
                                        // Passed with offset 0 and the full token count, matching
                                        // placeholders that run from @Value0 to the last token's
                                        // index.
                                        DataTable dataTable = securityMasterDAL.GetTableFromViewforWatchportfolio(strWatchlistSearchString, strtoken, 0, idataRowsCount);
                                        // A null result adds no row block and nothing to the
                                        // total, while the key is still recorded below because its
                                        // value was non-blank.
                                        if (dataTable != null)
                                        {
                                            arrayListDataRows.Add(dataTable.Select());
                                            totalDataRowCount += dataTable.Rows.Count;
                                        }
                                    }
                                }

                                // Uses the same blank test as above, so every key that reached a
                                // query is listed in exchanges in loop order; FillExternalObjects
                                // receives this list together with dataRows.
                                if (portfolioSearchString.Value != null && portfolioSearchString.Value.Trim().Length > 0)
                                {
                                    filterExchangeList.Add(portfolioSearchString.Key);
                                }

                                rowCounter++;
                            }
                        }
                        catch (Exception e)
                        {
                            // throw; rethrows the caught exception with its original stack trace,
                            // so a failing query ends the whole lookup with no partial result, and
                            // the using block still disposes the data-access object.
                            throw;
                        }

                        if (filterExchangeList.Count > 0)
                        {
                            exchanges = filterExchangeList.ToArray();
                        }

                        if (arrayListDataRows.Count > 0)
                        {
                            // Copies the collected row blocks into a jagged array in the order
                            // they were added; the foreach casts each ArrayList entry back to
                            // DataRow[].
                            dataRows = new DataRow[arrayListDataRows.Count][];
                            int count = 0;
                            foreach (DataRow[] drr in arrayListDataRows)
                            {
                                dataRows[count++] = drr;
                            }
                        }

                        // Rows are mapped only when at least one key was recorded and the queries
                        // produced at least one row in total; otherwise control falls through to
                        // return null.
                        if (exchanges != null && exchanges.Length > 0 && totalDataRowCount > 0)
                        {
                            // The output is sized to the combined row count, so 3 rows from one
                            // table and 2 from another give an array of 5, which
                            // FillExternalObjects fills in place; the false flag and the table
                            // names are passed straight through.
                            ExternalFields[] externalFields = new ExternalFields[totalDataRowCount];
                            FillExternalObjects(false, dataRows, externalFields, exchanges);
                            return externalFields;
                        }
                    }
                }
                // Reached for a null or empty dictionary and for any input that produced no
                // recorded key or no rows.
                return null;
        }

        /// <summary>
        /// Same flow as PortfolioGetLookUpValueforWatchPortFolio: skipping, batching above 10000,
        /// row collection, null return and the FillExternalObjects call. The comma-separated
        /// values, however, are matched against a name column instead of Token: Scrip for the
        /// NSEScripMaster table on MySQL, and ShortName in every other case.
        /// </summary>
        public static ExternalFields[] PortfolioGetLookUpValueforHeatMapWatchList(Dictionary<string, string> portfolioSearchStrings)
        {
                if (portfolioSearchStrings != null && portfolioSearchStrings.Count > 0)
                {
                    using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                    {
                        DataRow[][] dataRows = null;
                        ArrayList arrayListDataRows = new ArrayList();
                        List<string> filterExchangeList = new List<string>();
                        string[] exchanges = null;
                        int rowCounter = 0, totalDataRowCount = 0;
                        try
                        {
                            foreach (KeyValuePair<string, string> portfolioSearchString in portfolioSearchStrings)
                            {
                                // The key is the scrip master the query reads: only those FillExternalObjects maps.
                                if (ExternalFields.GetColumnMappingKeysCollection(portfolioSearchString.Key, true) == null)
                                    continue;
                                 string[] strtoken;
                                int iRowscount,iTemp ,iCounter,iValue,i;
                                string strdataToken;
                                DataTable finaldataTable;
                                if (portfolioSearchString.Value != null && portfolioSearchString.Value.Trim().Length > 0)
                                {
                                    strtoken = portfolioSearchString.Value.Split(',');
                                    iRowscount = strtoken.Length;
                                   
                                    // As in the watch-portfolio lookup, more than 10000 values are
                                    // split into batches of at most 10000, numbered by their
                                    // offset in strtoken; with 12000 values the second pass writes
                                    // @Value10000 to @Value11999.
                                    if (iRowscount > 10000)
                                    {
                                        finaldataTable = new DataTable();
                                        iTemp = iRowscount;
                                        iCounter = 10000;
                                        for (; iTemp > 0; iTemp = iTemp - 10000)  
                                        {
                                            if (iTemp < 10000)
                                                iCounter = iTemp;
                                            strdataToken = string.Empty;
                                            for (i = 0; i < iCounter; i++)
                                            {
                                                iValue = i + (iRowscount - iTemp);
                                                // Appending the char ',' produces the same text as
                                                // appending ","; the trailing separator is removed
                                                // just below.
                                                strdataToken = strdataToken + "@Value" + iValue + ',';
                                            }
                                            if (strdataToken.Length > 0)
                                                if (strdataToken[strdataToken.Length - 1].ToString().Equals(","))
                                                    strdataToken = strdataToken.Substring(0, strdataToken.Length - 1);

                                            if (ConfigurationService.IsDataBaseProviderMySql)
                                            {
                                                // The table-name test is an exact, case-sensitive
                                                // match, so only a key spelled NSEScripMaster
                                                // selects the Scrip column; every other MySQL table
                                                // is filtered and ordered by ShortName.
                                                if (portfolioSearchString.Key.Equals("NSEScripMaster"))
                                                {

                                                    strdataToken = "Select * from " + portfolioSearchString.Key + " where Scrip in (" +
                                                      strdataToken + ")  ORDER BY FIELD(`Scrip`, " 
                                                      + strdataToken + ")";
                                                }
                                                else
                                                {
                                                    strdataToken = "Select * from " + portfolioSearchString.Key + " where ShortName in (" +
                                                            strdataToken + ")  ORDER BY FIELD(`ShortName`, " 
                                                            + strdataToken + ")";
                                                }
                                            }
                                            else
                                            {
                                                // Without MySQL the filter is always on ShortName,
                                                // NSEScripMaster included, and no ORDER BY is added.
                                                strdataToken = "Select * from " + portfolioSearchString.Key + " where ShortName in (" +
                                                        strdataToken + ")";
                                            }
                                            // The data layer gets this batch's start offset
                                            // iRowscount - iTemp and size iCounter, and the result
                                            // is merged into finaldataTable like the earlier
                                            // batches.
                                            finaldataTable.Merge(securityMasterDAL.GetTableFromViewforWatchportfolio(strdataToken, strtoken, iRowscount - iTemp, iCounter));

                                        }
                                        if (finaldataTable != null)
                                        {
                                            arrayListDataRows.Add(finaldataTable.Select());
                                            totalDataRowCount += finaldataTable.Rows.Count;
                                        }
                                    }
                                    else
                                    {
                                        string strWatchlistSearchString = string.Empty;
                                        strdataToken = string.Join(",", strtoken.Select((token, index) => "@Value" + index));
                                        if (ConfigurationService.IsDataBaseProviderMySql)
                                        {
                                            // The single-query path makes the same column choice
                                            // as the batched path: Scrip for NSEScripMaster on
                                            // MySQL, shortname for everything else.
                                            if (portfolioSearchString.Key.Equals("NSEScripMaster"))
                                            {
                                                strWatchlistSearchString = "Select * from " + portfolioSearchString.Key +
                                                                  " where Scrip in (" + strdataToken +
                                                                    ")  ORDER BY FIELD(`Scrip`, "
                                                                  + strdataToken + ")";
                                            }
                                            else
                                            {
                                                strWatchlistSearchString = "select * from " + portfolioSearchString.Key +
                                                        " where shortname in (" + strdataToken +
                                                        ") ORDER BY FIELD(`shortname`, " + strdataToken +
                                                        ")";
                                            }
                                        }
                                        else
                                        {
                                            strWatchlistSearchString = "select * from " + portfolioSearchString.Key +
                                                                   " where shortname in (" + strdataToken +
                                                                   ")"; 
                                        }
                                        // Values are passed from offset 0 with their full count,
                                        // matching placeholders @Value0 through the last index.
                                        DataTable dataTable = securityMasterDAL.GetTableFromViewforWatchportfolio(strWatchlistSearchString, strtoken, 0, iRowscount);
                                        if (dataTable != null)
                                        {
                                            arrayListDataRows.Add(dataTable.Select());
                                            totalDataRowCount += dataTable.Rows.Count;
                                        }
                                    }
                                }

                                // A key is recorded only for a non-blank value, which limits the
                                // table names handed to FillExternalObjects to those that were
                                // queried.
                                if (portfolioSearchString.Value != null && portfolioSearchString.Value.Trim().Length > 0)
                                {
                                    filterExchangeList.Add(portfolioSearchString.Key);
                                }

                                rowCounter++;
                            }
                        }
                        catch (Exception e)
                        {
                            throw;
                        }

                        if (filterExchangeList.Count > 0)
                        {
                            exchanges = filterExchangeList.ToArray();
                        }

                        if (arrayListDataRows.Count > 0)
                        {
                            dataRows = new DataRow[arrayListDataRows.Count][];
                            int count = 0;
                            foreach (DataRow[] drr in arrayListDataRows)
                            {
                                dataRows[count++] = drr;
                            }
                        }

                        // An ExternalFields array is returned only when rows were found; its
                        // length equals the total rows across all queried tables.
                        if (exchanges != null && exchanges.Length > 0 && totalDataRowCount > 0)
                        {
                            ExternalFields[] externalFields = new ExternalFields[totalDataRowCount];

                            FillExternalObjects(false, dataRows, externalFields, exchanges);

                            return externalFields;
                        }
                    }
                }
                return null;
        }

        /// <summary>
        /// Builds an upper-cased scrip code from instrument attributes, or returns an empty string
        /// when a required attribute is blank or no branch matches the exchange and instrument
        /// type. Futures take the form SYMBOL~F:MONTH, options SYMBOL~O:MONTH:OPTIONTYPE:STRIKE,
        /// and equities, spreads and commodities a bare symbol or symbol plus series. For example,
        /// NSE futures with symbol xyz and expmon m1 give XYZ~F:M1. Month lookups write the shared
        /// _ExpDt field, and symbols are swapped through _indexMappings.
        /// </summary>
        private static string GetScripCode(string exchange, string instrumentType, string  instrumentName, string symbol, string series, string expiryDate, string strikePrice, string optionType, string expmon)
        {

            string returnValue = string.Empty;

            string dataExpMonth = string.Empty;

            // An empty or whitespace-only exchange ends the method before any lookup runs.
            if (string.IsNullOrEmpty(exchange) || exchange.Trim().Length == 0)
                return string.Empty;

            // Every exchange except NCDEX needs a non-blank instrument type and symbol. NCDEX
            // needs only the symbol, because its branch below chooses by instrumentName and uses
            // instrumentType only as an argument to the expiry lookup.
            if (!exchange.Equals("NCDEX"))
            {

                if (string.IsNullOrEmpty(instrumentType) || string.IsNullOrEmpty(symbol) || instrumentType.Trim().Length == 0 || symbol.Trim().Length == 0)
                    return string.Empty;
            }
            else
                if (string.IsNullOrEmpty(symbol) || symbol.Trim().Length == 0)
                    return string.Empty;

            // The switch is an exact, case-sensitive string match, so "nse" or any unlisted
            // exchange code leaves returnValue empty, and the method returns an empty string.
            switch (exchange)
            {
                case "BSE":
                case "BSEAU":
                    // BSE codes never carry a series; an instrument type other than E, F or O
                    // falls out of this switch with an empty result.
                    switch (instrumentType)
                    {
                        // BSE equities use the symbol as given, later upper-cased; the index
                        // mappings are not consulted here.
                        case "E":
                            returnValue = symbol;
                            break;

                        case "F":
                            // Futures

                            if (string.IsNullOrEmpty(expiryDate) || expiryDate.Trim().Length == 0 || string.IsNullOrEmpty(instrumentName) || instrumentName.Trim().Length == 0)
                                return string.Empty;

                            // A caller-supplied expmon takes priority. Otherwise the month is the
                            // first distinct EXPIRYMONTH value found for this symbol and expiry
                            // date, and failing that, the value GetMonthsFromDate derives from the
                            // expiry date.
                            if (string.IsNullOrEmpty(expmon))
                            {
                                _ExpDt = GetSecurityToolBarDistinctValues(exchange, instrumentType, "EXPIRYMONTH", symbol, expiryDate, -1);
                                // A null lookup result or an empty first value counts as not
                                // found, and _ExpDt is set back to null before falling back to the
                                // date-derived month.
                                if (_ExpDt == null || string.IsNullOrEmpty(_ExpDt[0].ToString()))
                                {
                                    _ExpDt = null;
                                    dataExpMonth = GetMonthsFromDate(expiryDate);                                 
                                }
                                else
                                {
                                   dataExpMonth = _ExpDt[0].ToString();                                    
                                }
                            }
                            else
                            {
                                dataExpMonth = expmon;                                
                            }

                            // If no source produced a month, the method returns an empty string
                            // instead of a partial code such as SYMBOL~F:.
                            if (dataExpMonth.Equals(string.Empty))
                                return string.Empty;

                            // Only index futures (FUTIDX) have their symbol replaced through
                            // _indexMappings, and only when a mapping exists; both arms build the
                            // same format, so an unmapped symbol gives the same code either way.
                            if (instrumentName.Equals("FUTIDX"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                    symbol = _indexMappings[symbol];

                                returnValue = symbol + "~F:" + dataExpMonth;
                            }
                            else
                            {
                                returnValue = symbol + "~F:" + dataExpMonth;
                            }


                            break;

                        case "O":
                            // Options
                            if (string.IsNullOrEmpty(expiryDate) || string.IsNullOrEmpty(optionType) || string.IsNullOrEmpty(strikePrice) || expiryDate.Trim().Length == 0 || optionType.Trim().Length == 0 || strikePrice.Trim().Length == 0)
                                return string.Empty;

                            // Options follow the same month precedence as futures and also require
                            // a non-blank option type and strike price, which are appended
                            // verbatim; symbol abc, expmon m1, option type ce and strike 100 give
                            // ABC~O:M1:CE:100.
                            if (string.IsNullOrEmpty(expmon))
                            {
                                _ExpDt = GetSecurityToolBarDistinctValues(exchange, instrumentType, "EXPIRYMONTH", symbol, expiryDate, -1);
                                if (_ExpDt == null || string.IsNullOrEmpty(_ExpDt[0].ToString()))
                                {
                                    _ExpDt = null;
                                    dataExpMonth = GetMonthsFromDate(expiryDate);
                                }
                                else
                                {
                                    dataExpMonth = _ExpDt[0].ToString();
                                }
                            }
                            else
                            {
                                dataExpMonth = expmon;
                            }

                            if (dataExpMonth.Equals(string.Empty))
                                return string.Empty;

                            // Index options (OPTIDX) receive the same symbol mapping as index
                            // futures; other option names keep the symbol as given.
                            if (instrumentName.Equals("OPTIDX"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                    symbol = _indexMappings[symbol];
                                
                                returnValue = symbol + "~O:" + dataExpMonth + ":" + optionType + ":" + strikePrice;
                            }
                            else
                            {
                                returnValue = symbol + "~O:" + dataExpMonth + ":" + optionType + ":" + strikePrice;
                            }
                            break;
                    }
                    break;

                // NSEL chooses by the prefix of instrumentName and needs no expiry. FUT-prefixed
                // names give the bare symbol; names starting with AUCBI, AUCTBI, AUCSO, AUCTSO,
                // SPTCOM or COM give symbol plus series; any other name leaves the result empty.
                case "NSEL":
                    if (instrumentName.StartsWith("FUT"))
                    {
                        returnValue = symbol;
                    }
                    else if (instrumentName.StartsWith("AUCBI") || instrumentName.StartsWith("AUCTBI") || instrumentName.StartsWith("AUCSO") || instrumentName.StartsWith("AUCTSO") || instrumentName.StartsWith("SPTCOM") || instrumentName.StartsWith("COM"))
                    {
                        // The series is appended without trimming, unlike in the NSE equity
                        // branch, so a trailing space in series stays in the code.
                        returnValue = symbol + series;
                    }
                    // No lookup runs on this path, yet the shared _ExpDt is still set to null
                    // here.
                    _ExpDt = null;
                    break;


                // MCXSXEQ and MCXSXFO share one set of rules, keyed by instrument type: E, then F
                // or S, then O.
                case "MCXSXEQ":
                case "MCXSXFO":
                    switch (instrumentType)
                    {

                        case "E":
                            // Equity
                            if (string.IsNullOrEmpty(series) || series.Trim().Length == 0)
                                return string.Empty;

                            // A symbol found in _indexMappings is replaced by its mapped value
                            // alone, with no series; any other symbol gets the series appended,
                            // which the check above requires to be non-blank.
                            if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                returnValue = _indexMappings[symbol];
                            else
                                returnValue = symbol + series;
                            break;

                        case "F":
                        case "S":
                          
                            // Futures                         

                            if (string.IsNullOrEmpty(expiryDate) || expiryDate.Trim().Length == 0 || string.IsNullOrEmpty(instrumentName) || instrumentName.Trim().Length == 0)
                                return string.Empty;

                            if (!ConfigurationService.IsDerivativeChainOpen)
                            {
                                _ExpDt = GetSecurityToolBarDistinctValues(exchange, instrumentType, "ExpiryMonth", symbol, expiryDate, -1);

                                if (_ExpDt == null || string.IsNullOrEmpty(_ExpDt[0].ToString()))
                                    _ExpDt = null;
                            }
                            // For this exchange's futures and options, the month always comes from
                            // GetMonthsFromDate on the expiry date; the expmon argument is never
                            // consulted.
                            dataExpMonth = GetMonthsFromDate(expiryDate);

                            if (dataExpMonth.Equals(string.Empty))
                                return string.Empty;

                            // FUTIDX, FUTSTK and SPREAD names have their symbol swapped through
                            // _indexMappings when a mapping exists. A spread returns just the
                            // symbol, while every other futures name gets ~F: and the month.
                            if (instrumentName.Equals("FUTIDX"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                    symbol = _indexMappings[symbol];

                                returnValue = symbol + "~F:" + dataExpMonth;
                            }
                            else if (instrumentName.Equals("FUTSTK"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                    symbol = _indexMappings[symbol];

                                returnValue = symbol + "~F:" + dataExpMonth;
                            }
                            else if (instrumentName.Equals("SPREAD"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                    symbol = _indexMappings[symbol];
                                returnValue = symbol;
                            }
                            else
                            {
                                returnValue = symbol + "~F:" + dataExpMonth;
                            }

                            _ExpDt = null;
                            break;

                        case "O":
                            // Options

                            if (string.IsNullOrEmpty(expiryDate) || string.IsNullOrEmpty(optionType) || string.IsNullOrEmpty(strikePrice) || expiryDate.Trim().Length == 0 || optionType.Trim().Length == 0 || strikePrice.Trim().Length == 0)
                                return string.Empty;

                            if (!ConfigurationService.IsDerivativeChainOpen)
                            {
                                if (instrumentName.ToUpper().Equals("OPTSTK") || instrumentName.ToUpper().Equals("OPTIDX"))
                                {
                                    _ExpDt = GetDistictValues(exchange, instrumentName, "ExpiryMonth", symbol, Convert.ToDateTime(expiryDate).ToString("MM/dd/yyyy"), -1);
                                }
                                else
                                    _ExpDt = GetSecurityToolBarDistinctValues(exchange, instrumentType, "ExpiryMonth", symbol, expiryDate, -1);

                                if (_ExpDt == null || string.IsNullOrEmpty(_ExpDt[0].ToString()))
                                    _ExpDt = null;
                            }
                            dataExpMonth = GetMonthsFromDate(expiryDate);

                            if (dataExpMonth.Equals(string.Empty))
                                return string.Empty;

                            // Both OPTIDX and OPTSTK remap the symbol here; any other option name
                            // keeps the symbol as given.
                            if (instrumentName.Equals("OPTIDX"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                    symbol = _indexMappings[symbol];
                                returnValue = symbol + "~O:" + dataExpMonth + ":" + optionType + ":" + strikePrice;
                            }
                            else if (instrumentName.Equals("OPTSTK"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                    symbol = _indexMappings[symbol];
                                returnValue = symbol + "~O:" + dataExpMonth + ":" + optionType + ":" + strikePrice;

                            }
                            else
                            {
                                returnValue = symbol + "~O:" + dataExpMonth + ":" + optionType + ":" + strikePrice;
                            }
                            _ExpDt = null;
                            break;


                    }

                    break;

                // NSE and NSEAU follow the BSE pattern for futures and options, but also accept S
                // as a futures type and recognise the FUTCOM and SPREAD names.
                case "NSE":
                case "NSEAU":

                    switch (instrumentType)
                    {
                        case "E":
                            // Equity
                            if (string.IsNullOrEmpty(series) || series.Trim().Length == 0)
                                return string.Empty;

                            // A mapped equity symbol is replaced by its mapped value alone.
                            // Otherwise the series is trimmed and appended, so symbol abc with
                            // series "EQ " becomes ABCEQ after the final upper-casing.
                            if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                returnValue = _indexMappings[symbol];
                            else
                                returnValue = symbol + series.Trim();
                            break;

                        case "F":
                        case "S":
                            // Futures/Commodity Futures

                            if (string.IsNullOrEmpty(expiryDate) || expiryDate.Trim().Length == 0 || string.IsNullOrEmpty(instrumentName) || instrumentName.Trim().Length == 0)
                                return string.Empty;

                            // Same month precedence as BSE: expmon first, then the first
                            // EXPIRYMONTH lookup value, then the date-derived month.
                            if (string.IsNullOrEmpty(expmon))
                            {
                                _ExpDt = GetSecurityToolBarDistinctValues(exchange, instrumentType, "EXPIRYMONTH", symbol, expiryDate, -1);
                                if (_ExpDt == null || string.IsNullOrEmpty(_ExpDt[0].ToString()))
                                {
                                    _ExpDt = null;
                                    dataExpMonth = GetMonthsFromDate(expiryDate);
                                }
                                else
                                {
                                    dataExpMonth = _ExpDt[0].ToString();
                                }
                            }
                            else
                            {
                                dataExpMonth = expmon;
                            }

                            if (dataExpMonth.Equals(string.Empty))
                                return string.Empty;

                            // FUTIDX and FUTCOM symbols are remapped when a mapping exists. SPREAD
                            // returns only the symbol, possibly remapped, and drops the month,
                            // even though a month had to be found to pass the earlier check.
                            if (instrumentName.Equals("FUTIDX"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                    symbol = _indexMappings[symbol];
                                returnValue = symbol + "~F:" + dataExpMonth;
                            }
                            else if (instrumentName.Equals("FUTCOM"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                    symbol = _indexMappings[symbol];
                                returnValue = symbol + "~F:" + dataExpMonth;
                            }
                            else if (instrumentName.Equals("SPREAD"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                    symbol = _indexMappings[symbol];
                                returnValue = symbol;
                            }
                            else
                            {
                                returnValue = symbol + "~F:" + dataExpMonth;
                            }

                            _ExpDt = null;
                            break;

                        case "O":
                            // Options
                            if (string.IsNullOrEmpty(expiryDate) || string.IsNullOrEmpty(optionType) || string.IsNullOrEmpty(strikePrice) || expiryDate.Trim().Length == 0 || optionType.Trim().Length == 0 || strikePrice.Trim().Length == 0)
                                return string.Empty;

                            if (string.IsNullOrEmpty(expmon))
                            {
                                // OPTSTK and OPTIDX, compared after ToUpper, query
                                // GetDistictValues by instrument name with the expiry date
                                // rewritten as MM/dd/yyyy. Convert.ToDateTime parses expiryDate
                                // under the current culture and throws a FormatException for text
                                // it cannot parse.
                                if (instrumentName.ToUpper().Equals("OPTSTK") || instrumentName.ToUpper().Equals("OPTIDX"))
                                {
                                    _ExpDt = GetDistictValues(exchange, instrumentName, "EXPIRYMONTH", symbol, Convert.ToDateTime(expiryDate).ToString("MM/dd/yyyy"),-1);
                                }
                                else
                                    _ExpDt = GetSecurityToolBarDistinctValues(exchange, instrumentType, "EXPIRYMONTH", symbol, expiryDate, -1);
                                // When the lookup yields nothing, the month falls back to the
                                // expiry date; _ExpDt is not cleared in this branch but is set to
                                // null once the case finishes.
                                if (_ExpDt == null || string.IsNullOrEmpty(_ExpDt[0].ToString()))
                                {
                                    dataExpMonth = GetMonthsFromDate(expiryDate);
                                }
                                else
                                {
                                    dataExpMonth = _ExpDt[0].ToString();
                                }
                            }
                            else
                            {
                                dataExpMonth = expmon;
                            }

                            if (dataExpMonth.Equals(string.Empty))
                                return string.Empty;

                            if (instrumentName.Equals("OPTIDX"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                    symbol = _indexMappings[symbol];
                                returnValue = symbol + "~O:" + dataExpMonth + ":" + optionType + ":" + strikePrice;
                            }
                            else
                            {
                                returnValue = symbol + "~O:" + dataExpMonth + ":" + optionType + ":" + strikePrice;
                            }
                            _ExpDt = null;
                            break;
                    }
                    break;

                // NCDEX requires an expiry date and an instrument name for every code, including
                // spreads and commodities whose codes use only the symbol. Only FUTCOM resolves a
                // month; SPREAD and COMDTY give the bare symbol, and any other name leaves the
                // result empty.
                case "NCDEX":
                    if (string.IsNullOrEmpty(expiryDate) || string.IsNullOrEmpty(instrumentName))
                    {
                        return string.Empty;
                    }
                    if (instrumentName.Equals("FUTCOM"))
                    {
                        if (string.IsNullOrEmpty(expmon))
                        {
                            _ExpDt = GetSecurityToolBarDistinctValues(exchange, instrumentType, "EXPIRYMONTH", symbol, expiryDate, -1);
                            if (_ExpDt == null || string.IsNullOrEmpty(_ExpDt[0].ToString()))
                            {
                                dataExpMonth = GetMonthsFromDate(expiryDate);
                            }
                            else
                            {
                                dataExpMonth = _ExpDt[0].ToString();
                            }
                        }
                        else
                        {
                            dataExpMonth = expmon;
                        }

                        if (dataExpMonth.Equals(string.Empty))
                            return string.Empty;

                        // With symbol abc and expmon m1 this yields ABC~F:M1 after upper-casing.
                        returnValue = symbol + "~F:" + dataExpMonth;
                        
                    }
                    else if (instrumentName.Equals("SPREAD"))
                    {
                        returnValue = symbol;
                    }
                    else if (instrumentName.Equals("COMDTY"))
                    {
                        returnValue = symbol;
                    }
                    break;

                // MCX matches instrumentName by prefix: FUT gives a month-bearing futures code,
                // SPR and COM give the bare symbol, and any other prefix gives an empty string.
                // The expiry date is required before any of these is chosen.
                case "MCX":
                  

                    if (string.IsNullOrEmpty(expiryDate))
                        return string.Empty;

                    if (instrumentName.StartsWith("FUT"))
                    {
                        if (string.IsNullOrEmpty(expmon))
                        {
                            _ExpDt = GetSecurityToolBarDistinctValues(exchange, instrumentType, "EXPIRYMONTH", symbol, expiryDate, -1);
                            if (_ExpDt == null || string.IsNullOrEmpty(_ExpDt[0].ToString()))
                            {
                                dataExpMonth = GetMonthsFromDate(expiryDate);
                            }
                            else
                            {
                                dataExpMonth = _ExpDt[0].ToString();
                            }
                        }
                        else
                        {
                            dataExpMonth = expmon;
                        }

                        if (dataExpMonth.Equals(string.Empty))
                            return string.Empty;

                        returnValue = symbol + "~F:" + dataExpMonth;


                    }
                    else if (instrumentName.StartsWith("SPR"))
                    {
                        returnValue = symbol;
                    }
                    else if (instrumentName.StartsWith("COM"))
                    {
                        returnValue = symbol;
                    }
                    // The shared _ExpDt is set to null on leaving the MCX case, whichever prefix
                    // matched.
                    _ExpDt = null;

                    break;

                // ACE follows the MCX rules without the spread case: FUT-prefixed names become
                // futures codes and COM-prefixed names the bare symbol, and the expiry date is
                // required for both.
                case "ACE":
                    if (string.IsNullOrEmpty(expiryDate))
                        return string.Empty;

                    if (instrumentName.StartsWith("FUT"))
                    {
                        if (string.IsNullOrEmpty(expmon))
                        {
                            _ExpDt = GetSecurityToolBarDistinctValues(exchange, instrumentType, "EXPIRYMONTH", symbol, expiryDate, -1);
                            if (_ExpDt == null || string.IsNullOrEmpty(_ExpDt[0].ToString()))
                            {
                                dataExpMonth = GetMonthsFromDate(expiryDate);
                            }
                            else
                            {
                                dataExpMonth = _ExpDt[0].ToString();
                            }
                        }
                        else
                        {
                            dataExpMonth = expmon;
                        }

                        if (dataExpMonth.Equals(string.Empty))
                            return string.Empty;

                        returnValue = symbol + "~F:" + dataExpMonth;
                    }
                    else if (instrumentName.StartsWith("COM"))
                    {
                        returnValue = symbol;
                    }
                    _ExpDt = null;
                    break;

                // MCXSX handles the F, O and S instrument types; its lookups ask for ExpiryMonth
                // in mixed case, where most other exchanges pass EXPIRYMONTH.
                case "MCXSX":

                    switch (instrumentType)
                    {

                        case "F":
                            // Futures                         

                            if (string.IsNullOrEmpty(expiryDate) || expiryDate.Trim().Length == 0 || string.IsNullOrEmpty(instrumentName) || instrumentName.Trim().Length == 0)
                                return string.Empty;

                            if (string.IsNullOrEmpty(expmon))
                            {
                                _ExpDt = GetSecurityToolBarDistinctValues(exchange, instrumentType, "ExpiryMonth", symbol, expiryDate, -1);
                                if (_ExpDt == null || string.IsNullOrEmpty(_ExpDt[0].ToString()))
                                {
                                    dataExpMonth = GetMonthsFromDate(expiryDate);
                                }
                                else
                                {
                                    dataExpMonth = _ExpDt[0].ToString();
                                }
                            }
                            else
                            {
                                dataExpMonth = expmon;
                            }

                            if (dataExpMonth.Equals(string.Empty))
                                return string.Empty;

                            // Among MCXSX futures, only FUTCUR remaps the symbol; all names
                            // produce the same SYMBOL~F:MONTH format.
                            if (instrumentName.Equals("FUTCUR"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                    symbol = _indexMappings[symbol];
                                returnValue = symbol + "~F:" + dataExpMonth;
                            }
                            else
                            {
                                returnValue = symbol + "~F:" + dataExpMonth;
                            }
                            _ExpDt = null;
                            break;

                        case "O":
                            // Options

                            if (string.IsNullOrEmpty(expiryDate) || string.IsNullOrEmpty(optionType) || string.IsNullOrEmpty(strikePrice) || expiryDate.Trim().Length == 0 || optionType.Trim().Length == 0 || strikePrice.Trim().Length == 0)
                                return string.Empty;

                            if (string.IsNullOrEmpty(expmon))
                            {
                                _ExpDt = GetSecurityToolBarDistinctValues(exchange, instrumentType, "ExpiryMonth", symbol, expiryDate, -1);
                                if (_ExpDt == null || string.IsNullOrEmpty(_ExpDt[0].ToString()))
                                {
                                    dataExpMonth = GetMonthsFromDate(expiryDate);
                                }
                                else
                                {
                                    dataExpMonth = _ExpDt[0].ToString();
                                }
                            }
                            else
                            {
                                dataExpMonth = expmon;
                            }

                            if (dataExpMonth.Equals(string.Empty))
                                return string.Empty;

                            if (instrumentName.Equals("OPTIDX"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                    symbol = _indexMappings[symbol];
                                returnValue = symbol + "~O:" + dataExpMonth + ":" + optionType + ":" + strikePrice;
                            }
                            else
                            {
                                returnValue = symbol + "~O:" + dataExpMonth + ":" + optionType + ":" + strikePrice;
                            }
                            _ExpDt = null;
                            break;

                        // Type S returns the symbol with no expiry checks at all, unlike the NSE
                        // and CDNSE branches, where S is handled as a future.
                        case "S":
                            returnValue = symbol;
                            break;
                    }

                    break;

                // CDNSE handles F and S as futures, ST as a bare symbol and O as options; for
                // OPTCUR and OPTIRC names the option month lookup goes through GetDistictValues.
                case "CDNSE":
                    switch (instrumentType)
                    {
                        case "F":
                        case "S":
                            // Futures                         

                            if (string.IsNullOrEmpty(expiryDate) || expiryDate.Trim().Length == 0 || string.IsNullOrEmpty(instrumentName) || instrumentName.Trim().Length == 0)
                                return string.Empty;

                            if (string.IsNullOrEmpty(expmon))
                            {
                                _ExpDt = GetSecurityToolBarDistinctValues(exchange, instrumentType, "EXPIRYMONTH", symbol, expiryDate, -1);
                                if (_ExpDt == null || string.IsNullOrEmpty(_ExpDt[0].ToString()))
                                {
                                    dataExpMonth = GetMonthsFromDate(expiryDate);
                                }
                                else
                                {
                                    dataExpMonth = _ExpDt[0].ToString();
                                }
                            }
                            else
                            {
                                dataExpMonth = expmon;
                            }

                            // A SPREAD may pass without a month because its code is just the
                            // symbol; every other futures name still needs one.
                            if (dataExpMonth.Equals(string.Empty) && !instrumentName.Equals("SPREAD"))
                                return string.Empty;

                            if (instrumentName.Equals("FUTIDX"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                    symbol = _indexMappings[symbol];
                                returnValue = symbol + "~F:" + dataExpMonth;
                            }
                            else if (instrumentName.Equals("SPREAD"))
                            {
                                returnValue = symbol;
                            }
                            else
                            {
                                returnValue = symbol + "~F:" + dataExpMonth;
                            }

                            _ExpDt = null;
                            break;

                        case "ST":
                            returnValue = symbol;
                            break;


                        case "O":
                            // Options

                            if (string.IsNullOrEmpty(expiryDate) || string.IsNullOrEmpty(optionType) || string.IsNullOrEmpty(strikePrice) || expiryDate.Trim().Length == 0 || optionType.Trim().Length == 0 || strikePrice.Trim().Length == 0)
                                return string.Empty;

                            if (string.IsNullOrEmpty(expmon))
                            {
                                // OPTCUR and OPTIRC go through GetDistictValues with the expiry
                                // date reformatted as MM/dd/yyyy, the same way NSE handles OPTSTK
                                // and OPTIDX.
                                if (instrumentName.ToUpper().Equals("OPTCUR") || instrumentName.ToUpper().Equals("OPTIRC"))
                                {
                                    _ExpDt = GetDistictValues(exchange, instrumentName, "EXPIRYMONTH", symbol, Convert.ToDateTime(expiryDate).ToString("MM/dd/yyyy"), -1);
                                }
                                else
                                    _ExpDt = GetSecurityToolBarDistinctValues(exchange, instrumentType, "EXPIRYMONTH", symbol, expiryDate, -1);
                                if (_ExpDt == null || string.IsNullOrEmpty(_ExpDt[0].ToString()))
                                {
                                    dataExpMonth = GetMonthsFromDate(expiryDate);
                                }
                                else
                                {
                                    dataExpMonth = _ExpDt[0].ToString();
                                }
                            }
                            else
                            {
                                dataExpMonth = expmon;
                            }

                            if (dataExpMonth.Equals(string.Empty))
                                return string.Empty;

                            // Only OPTIDX remaps the symbol; other option codes take the symbol as
                            // given.
                            if (instrumentName.Equals("OPTIDX"))
                            {
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(symbol))
                                    symbol = _indexMappings[symbol];
                                returnValue = symbol + "~O:" + dataExpMonth + ":" + optionType + ":" + strikePrice;
                            }
                            else
                            {
                                returnValue = symbol + "~O:" + dataExpMonth + ":" + optionType + ":" + strikePrice;
                            }
                            _ExpDt = null;
                            break;

                    }
                    break;
            }
            // Upper-casing happens once here for every branch, so mapped symbols, series, option
            // types and month text from any source all end up in capitals, and an empty result
            // stays empty.
            return returnValue.ToUpper();
        }
    }
}
