/*
 * Builds SQL text against per-exchange scrip master tables and returns the first result table, a
 * single row, a scalar, a list of strings or a DataSet. Several methods assemble the query from
 * caller-supplied pieces (field list, table name, condition text, extra sort column) and add
 * table-specific ORDER BY clauses or an EQ series filter before running it through one
 * DatabaseHelper owned by the instance. Queries using ? or @Value markers get their parameters
 * added to the helper just before the call that runs them. Some readers catch failures and return
 * null or an empty value, while others, and the quantity and existence checks, let exceptions
 * reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;


namespace EltaDor.DAL
{
    public class SecurityMasterDAL : IDisposable
    {
        #region Variables
        /// <summary>
        /// One helper per instance, shared by every query method and released by Dispose.
        /// </summary>
        private DatabaseHelper _dbHelper;

        /// <summary>
        /// Indicates whether object is disposed or not
        /// </summary>
        private bool _disposed = false;
        #endregion

        #region Constructor
        public SecurityMasterDAL()
        {
            _dbHelper = new DatabaseHelper();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Builds a SELECT from a field list, table name, condition text and optional extra sort
        /// column, runs it and returns the first result table, or null on any failure. A condition
        /// containing " Split " is read as two WHERE alternatives joined by UNION ALL; otherwise
        /// the condition is appended as is and, only for a TOP 1 * field list, a table-specific
        /// ORDER BY is added.
        /// </summary>
        public DataTable GetTableFromDB(string fields, string tableName, string conditionString, string orderByFieldName)
        {
            string queryString = string.Empty;
            string orderByString = string.Empty;

            try
            {
                // Split format is A Split C EndSplit D, with spaces around the markers. The query
                // becomes SELECT f FROM T, then A, a space and D, then Union all SELECT f FROM T
                // Where C, a space and D, so A must carry its own leading WHERE text and D is
                // shared by both halves.
                if (conditionString != null && conditionString.Trim().Length > 0 && conditionString.Contains(" Split "))
                {
                    string[] splitParts = conditionString.Split(new string[] { " Split " }, StringSplitOptions.None);
                    // If the second part lacks " EndSplit ", reading its second element throws and
                    // the method returns null.
                    string[] endSplitParts = splitParts[1].Split(new string[] { " EndSplit " }, StringSplitOptions.None);
                    if (tableName != null && tableName.Trim().Length > 0)
                    {
                        // For NSEScripMaster, when the first part names neither Token nor Series,
                        // both halves are narrowed with and Series = 'EQ'.
                        if (tableName.Equals("NSEScripMaster") && !splitParts[0].ToString().Contains("Token"))
                        {
                            if (!splitParts[0].ToString().Contains("Series"))
                            {
                                // With an empty first part no query text is built on this path.
                                if (!string.IsNullOrEmpty(splitParts[0].ToString()))
                                    queryString = "SELECT " + fields + " FROM " + tableName +
                                                  splitParts[0].ToString() + " " + endSplitParts[1].ToString() + " and Series = 'EQ' " +
                                                  "Union all SELECT " + fields + " FROM " + tableName +
                                                  " Where " + endSplitParts[0].ToString() + " " +
                                                  endSplitParts[1].ToString() + " and Series = 'EQ'";
                            }
                            else
                            {
                                // A first part that already names Series keeps its own series
                                // filter, so no EQ condition is added.
                                queryString = "SELECT " + fields + " FROM " + tableName +
                                             splitParts[0].ToString() + " " + endSplitParts[1].ToString() + " " +
                                             "Union all SELECT " + fields + " FROM " + tableName +
                                             " Where " + endSplitParts[0].ToString() + " " +
                                             endSplitParts[1].ToString();
                            }
                        }
                        else
                        {
                            queryString = "SELECT " + fields + " FROM " + tableName +
                                            splitParts[0].ToString() + " " + endSplitParts[1].ToString() + " " +
                                             "Union all SELECT " + fields + " FROM " + tableName +
                                            " Where " + endSplitParts[0].ToString() + " " +
                                            endSplitParts[1].ToString();
                        }
                    }
                    // The split path sorts NSE by name then series and BSE by name; other tables
                    // get no ORDER BY here.
                    if (tableName.Equals("NSEScripMaster"))
                    {
                        queryString = queryString + " ORDER BY ShortName ASC, Series ASC";
                    }
                    if (tableName.Equals("BSEScripMaster"))
                    {
                        queryString = queryString + " ORDER BY ShortName ASC";
                    }
                }
                else
                {
                    if (tableName != null && tableName.Trim().Length > 0)
                    {
                        // The trailing space separates the table name from the condition, which is
                        // expected to begin with its own WHERE text.
                        queryString = "SELECT " + fields + " FROM " + tableName + " ";
                    }

                    if (conditionString != null && conditionString.Trim().Length > 0)
                    {
                        queryString = queryString + conditionString;
                    }

                    if (orderByFieldName != null && orderByFieldName.Trim().Length > 0)
                    {
                        // The leading comma lets the extra column follow the fixed sort columns:
                        // ExpiryDate gives ",ExpiryDate ASC ", so the options case yields ORDER BY
                        // ShortName ASC ,ExpiryDate ASC ,StrikePrice ASC.
                        orderByString = "," + orderByFieldName + " ASC ";
                    }

                    // Sorting is added only for the exact field list TOP 1 *, where the order
                    // decides which single row is returned.
                    if (fields != null && fields.Trim().Length > 0 && fields.Equals("TOP 1 *"))
                    {
                        // This text test is case-sensitive, while the option type tests below
                        // upper-case the query, so those match any casing but need exactly one
                        // space before the equals sign.
                        if (queryString.Contains("InstrumentName LIKE 'O"))
                        {
                            if (queryString.ToUpper().Contains("AND OPTIONTYPE ='CE'"))
                            {
                                queryString = queryString + " ORDER BY ShortName ASC " + orderByString + ",StrikePrice ASC";
                            }
                            else if (queryString.ToUpper().Contains("AND OPTIONTYPE ='PE'"))
                            {
                                queryString = queryString + " ORDER BY ShortName ASC " + orderByString + ",StrikePrice ASC";
                            }
                            else
                            {
                                // With no CE or PE filter in the query, OptionType is added as a
                                // last tie-breaker after strike price.
                                queryString = queryString + " ORDER BY ShortName ASC " + orderByString + ",StrikePrice ASC, OptionType ASC";
                            }
                        }
                        else if (tableName.Equals("MCXScripMaster") || tableName.Equals("COMNSEScripMaster"))
                        {
                            queryString = queryString + " ORDER BY ShortName ASC " + orderByString;
                        }
                        else if (tableName.Equals("NCDEXScripMaster"))
                        {
                            queryString = queryString + " ORDER BY ShortName ASC, InstrumentName DESC " + orderByString;
                        }
                        else if (tableName.Equals("NSEScripMaster") && !conditionString.Contains("Token"))
                        {
                            if (!conditionString.Contains("Series") && !string.IsNullOrEmpty(conditionString))
                            {
                                queryString = queryString + " and Series = 'EQ'";
                            }
                            queryString = queryString + " ORDER BY ShortName ASC, Series ASC " + orderByString;
                        }
                        else if (tableName.Equals("OFSNSEScripMaster") && !conditionString.Contains("Token"))
                        {
                            queryString = queryString + " ORDER BY ShortName ASC, Series ASC " + orderByString;
                        }
                        else if (!(tableName.Equals("ANYScripMaster")) && !conditionString.Contains("Token"))
                        {
                            queryString = queryString + " ORDER BY ShortName ASC" + orderByString;
                        }
                    }
                }
                // For the MySQL provider TOP 1 is removed and LIMIT 1 appended at the very end,
                // after any ORDER BY: SELECT TOP 1 * FROM BSEScripMaster Where ... ORDER BY
                // ShortName ASC becomes SELECT  * FROM BSEScripMaster Where ... ORDER BY ShortName
                // ASC LIMIT 1.
                if(Utility.ConfigurationService.IsDataBaseProviderMySql && queryString.ToUpper().Contains("TOP 1"))
                {
                    queryString = queryString.Replace("TOP 1","");
                    queryString= queryString+ " LIMIT 1";
                }

                DataSet tablecredentials = new DataSet();
                tablecredentials = _dbHelper.ExecuteDataSet(queryString, CommandType.Text,ConnectionState.KeepOpen,"SourceTable");
                // A null result or one without tables yields null.
                if (tablecredentials != null && tablecredentials.Tables.Count > 0)
                {
                    // An empty NSE result with the EQ filter present is run again with that filter
                    // replaced by a space, so symbols that exist only in other series are still
                    // found.
                    if (tableName.Equals("NSEScripMaster") && tablecredentials.Tables[0].Rows.Count == 0)
                    {
                        if (queryString.Contains(" and Series = 'EQ'"))
                        {
                            queryString = queryString.Replace(" and Series = 'EQ'", " ");
                            tablecredentials = _dbHelper.ExecuteDataSet(queryString, CommandType.Text, ConnectionState.KeepOpen, "SourceTable");
                        }
                        return tablecredentials.Tables[0];
                    }
                    return tablecredentials.Tables[0];
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                // Every failure, including a null table name or malformed split text, is reported
                // as null.
                return null;
            }
        }
         
        /// <summary>
        /// For each listed exchange, matched in any case, selects the Token of rows whose BanFlag
        /// is 1, with a null flag read as 0; some tables also require a positive Token. Unknown
        /// names are skipped and each result is copied into one returned DataSet; exceptions are
        /// not caught.
        /// </summary>
        public DataSet GetSecurityMaster(List<string> ExchangeList)
        {
            DataSet returnData = new DataSet();
            string queryString ="";
            foreach (string exchange in ExchangeList)
            {
                DataSet result;
                if (exchange.ToUpper().Equals("NSE"))
                    queryString = "Select Token From NSEScripMaster where Token > 0 and ifnull(BanFlag,0)=1 ";
                else if (exchange.ToUpper().Equals("BSE"))
                    queryString = "Select Token From BSEScripMaster where Token > 0 and ifnull(BanFlag,0)=1";
                else if(exchange.ToUpper().Equals("MCX"))
                    queryString = "Select Token From MCXScripMaster where Token > 0 and ifnull(BanFlag,0)=1";
                else if (exchange.ToUpper().Equals("FONSE"))
                    queryString = "Select Token  From FONSEScripMaster where ifnull(BanFlag,0)=1";
                else if (exchange.ToUpper().Equals("FOBSE"))
                    queryString = "Select Token From FOBSEScripMaster where ifnull(BanFlag,0)=1";
                else if (exchange.ToUpper().Equals("CDNSE"))
                    queryString = "Select Token From CDNSEScripMaster where ifnull(BanFlag,0)=1";
                else if (exchange.ToUpper().Equals("CDBSE"))
                    queryString = "Select Token From CDBSEScripMaster where ifnull(BanFlag,0)=1 ";
                else if (exchange.ToUpper().Equals("NCDEX"))
                    queryString = "Select Token From NCDEXScripMaster where Token > 0 and ifnull(BanFlag,0)=1";
                else if (exchange.ToUpper().Equals("MCXSX"))
                    queryString = "Select Token From MCXSXScripMaster where ifnull(BanFlag,0)=1 ";
                else if (exchange.ToUpper().Equals("COMNSE"))
                    queryString = "Select Token From COMNSEScripMaster where Token > 0 and ifnull(BanFlag,0)=1";
                else if (exchange.ToUpper().Equals("COMBSE"))
                    queryString = "Select Token From COMBSEScripMaster where Token > 0 and ifnull(BanFlag,0)=1";
                else
                    continue;
                // The exchange name as given, not upper-cased, forms the name passed for the
                // result table.
                result = _dbHelper.ExecuteDataSet(queryString, CommandType.Text, ConnectionState.KeepOpen, exchange+"ScripMaster");
                if (result != null)
                {
                    // Copy is needed because a DataTable can belong to only one DataSet at a time;
                    // a null result adds nothing.
                    returnData.Tables.Add(result.Tables[0].Copy());
                }
            }            
            return returnData;
        }

        /// <summary>
        /// Runs sp_GetTokenForScrip with the exchange and the scrip list as named parameters and
        /// returns its whole DataSet; failures are not caught.
        /// </summary>
        public DataSet GetTokenString(string exchange,string dfcCode)
        {
            _dbHelper.AddParameterFP("@Exchange", exchange);
            _dbHelper.AddParameterFP("@ScripList", dfcCode);
            DataSet ds = new DataSet();
            ds = _dbHelper.ExecuteDataSet("sp_GetTokenForScrip", CommandType.StoredProcedure,ConnectionState.KeepOpen, "SourceTable");
            return ds;
        }
        

        /// <summary>
        /// Follows the non-split path of GetTableFromDB with a different sort order, but has no
        /// MySQL rewriting and no exception handling, so failures reach the caller.
        /// </summary>
        public DataTable GetScripTableFromDB(string fields, string tableName,string conditionString, string orderByFieldName)
        {
            string queryString = string.Empty;
            string orderByString = string.Empty;

            if (tableName != null && tableName.Trim().Length > 0)
            {
                queryString = "SELECT " + fields + " FROM " + tableName + " ";
            }

            if (conditionString != null && conditionString.Trim().Length > 0)
            {
                queryString = queryString + conditionString;
            }

            if (orderByFieldName != null && orderByFieldName.Trim().Length > 0)
            {
                // The trailing comma and space let the extra column sit between the fixed columns:
                // ExpiryDate gives ORDER BY ShortName ASC, ExpiryDate ASC, StrikePrice ASC, Series
                // DESC, Token ASC for options.
                orderByString = orderByFieldName + " ASC, ";
            }

            // Sorting is added only for the TOP 1 * field list, and Token ASC ends each order so
            // ties always resolve to the same row.
            if (fields != null && fields.Trim().Length > 0 && fields.Equals("TOP 1 *"))
            {
                if (queryString.Contains("InstrumentName LIKE 'O"))
                {
                    queryString = queryString + " ORDER BY ShortName ASC, " + orderByString + "StrikePrice ASC, Series DESC, Token ASC";
                }
                else if (tableName.Equals("MCXScripMaster"))
                {
                    queryString = queryString + " ORDER BY ShortName ASC, " + orderByString + "Token ASC";
                }
                else if (!(tableName.Equals("ANYScripMaster")) && !conditionString.Contains("Token"))
                {
                    queryString = queryString + " ORDER BY ShortName ASC, Series DESC, " + orderByString + "Token ASC";
                }
            }

            DataSet tablecredentials = new DataSet();
            tablecredentials = _dbHelper.ExecuteDataSet(queryString, CommandType.Text, ConnectionState.KeepOpen, "SourceTable");
            if (tablecredentials != null && tablecredentials.Tables.Count > 0)
            {
                return tablecredentials.Tables[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Runs two DISTINCT queries over one table, option types filtered by conditionString and
        /// strike prices filtered by strikepriceQryString. Element 0 holds the option type DataSet,
        /// element 1 the strike price DataSet and element 2 stays null; any failure returns null
        /// instead of the array.
        /// </summary>
        public Object[] GetNewTableFromDB(string fields, string tableName, string conditionString,string strikepriceQryString, string orderByFieldName)
        {
            Object[] values = new Object[3];
            string queryString = string.Empty;
            string optionstringqry = string.Empty;
            string orderByString = string.Empty;
            string strkeprice = string.Empty;
            try
            {
                if (tableName != null && tableName.Trim().Length > 0)
                {
                    queryString = "SELECT DISTINCT OPTIONTYPE  FROM " + tableName + " ";
                    strkeprice= "SELECT DISTINCT STRIKEPRICE FROM " + tableName + " ";
                }

                if (conditionString != null && conditionString.Trim().Length > 0)
                {
                    // ORDER BY is appended right after the condition with no space, so the
                    // condition must end in whitespace; an empty condition leaves the query
                    // unfiltered and unsorted.
                    queryString = queryString + conditionString + "ORDER BY OPTIONTYPE";
                }

                if (strikepriceQryString != null && strikepriceQryString.Trim().Length > 0)
                {
                    // The same rule holds here: the strike price condition must end in whitespace
                    // to be followed by ORDER BY.
                    strkeprice = strkeprice + strikepriceQryString + "ORDER BY STRIKEPRICE";
                }

               
                // Both queries run even when a condition was empty; a blank table name leaves both
                // texts empty and the failure returns null.
                values[0] = _dbHelper.ExecuteDataSet(queryString, CommandType.Text, ConnectionState.KeepOpen, "SourceTable");
                values[1] = _dbHelper.ExecuteDataSet(strkeprice, CommandType.Text, ConnectionState.KeepOpen, "SourceTable");
                return values;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Blank text returns null without touching the database; otherwise the first table is
        /// returned, or null on failure.
        /// </summary>
        public DataTable GetTableFromDB(string queryString)
        {
            try
            {
                if (queryString == null || queryString.Trim().Length == 0)
                {
                    return null;
                }
                else
                {
                    DataSet tablecredentials = new DataSet();
                    tablecredentials = _dbHelper.ExecuteDataSet(queryString, CommandType.Text, ConnectionState.KeepOpen, "SourceTable");
                    if (tablecredentials != null && tablecredentials.Tables.Count > 0)
                    {
                        return tablecredentials.Tables[0];
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Runs a complete query; text naming the FONSE, CDNSE or CDBSE masters (case-sensitive)
        /// gets a sort by instrument, expiry, strike and option type appended, so such queries must
        /// not already end with ORDER BY.
        /// </summary>
        public DataTable GetTableFromView(string queryString)
        {
            try
            {

                if (queryString.Contains("FONSEScripMaster") || queryString.Contains("CDNSEScripMaster") || queryString.Contains("CDBSEScripMaster"))
                {
                    queryString = queryString + " order by InstrumentName,ExpiryDate,Strikeprice,OptionType";
                }

                DataSet tablecredentials = _dbHelper.ExecuteDataSet(queryString, CommandType.Text, ConnectionState.KeepOpen, "SourceTable");
                if (tablecredentials != null && tablecredentials.Tables.Count > 0)
                {
                    return tablecredentials.Tables[0];
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Runs a scrip master query whose list is written as @Value0, @Value1, ... by the list's
        /// positions; the values from first on, count of them, go as parameters, trimmed of blanks
        /// and of the quotes a list of names carries.
        /// </summary>
        public DataTable GetTableFromViewforWatchportfolio(string queryString, string[] values, int first, int count)
        {
            // Parameter names use the array position, not a count from zero: first 2 and count 2
            // add @Value2 and @Value3, and a value written as  'ABC'  is sent as ABC. A range past
            // the array end throws before any query runs.
            for (int i = first; i < first + count; i++)
                _dbHelper.AddParameter("@Value" + i, values[i].Trim().Trim('\''));
            return GetTableFromViewforWatchportfolio(queryString);
        }

        public DataTable GetTableFromViewforWatchportfolio(string queryString)
        {
            try
            {
                // Returns the first table, or null when no tables come back or the query fails.
                DataSet tablecredentials = _dbHelper.ExecuteDataSet(queryString, CommandType.Text, ConnectionState.KeepOpen, "SourceTable");
                if (tablecredentials != null && tablecredentials.Tables.Count > 0)
                {
                    return tablecredentials.Tables[0];
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        public string GetProfileData(string queryString)
        {
            try
            {
                // The scalar result is returned as text, an empty string when it is null, and an
                // empty string on any failure.
                return (_dbHelper.ExecuteScalar(queryString) != null) ? 
                    _dbHelper.ExecuteScalar(queryString).ToString() : string.Empty;
            }
            catch
            {
                return "";
            }
        }

        public DataRow GetScripDetail(string queryString)
        {
            DataRow dRow = null;
            // Returns the first row of the first table, or null when no row comes back; exceptions
            // are not caught.
            var tablecredentials = _dbHelper.ExecuteDataSet(queryString, CommandType.Text,
                ConnectionState.KeepOpen, "AnyScripMaster");
            if (tablecredentials != null && tablecredentials.Tables.Count > 0 && tablecredentials.Tables[0].Rows.Count > 0)
            {
                dRow = tablecredentials.Tables[0].Rows[0];
            }
            return dRow;
        }

        /// <summary>
        /// GetDataSource method is used to get the datasource for specific field
        /// </summary>
        /// <param name="fieldName">field name</param>
        /// <param name="tableName">Table Name</param>
        /// <param name="conditionString">Condition string</param>
        /// <returns>List of Strings</returns>
        public List<string> GetDataSource(string fieldName, string tableName, string conditionString)
        {
            List<string> result = null;
            try
            {
                result = new List<string>();
                // A blank field or table name returns an empty list without touching the database.
                if (fieldName != null && fieldName.Trim().Length > 0 &&
                    tableName != null && tableName.Trim().Length > 0)
                {
                    string queryString = "SELECT " + fieldName + " FROM " + tableName;
                    if (conditionString != null && conditionString.Trim().Length > 0)
                    {
                        // The condition is joined after a space, so it must start with its own
                        // clause such as WHERE.
                        queryString = queryString + " " + conditionString;
                    }

                    DataSet tablecredentials = _dbHelper.ExecuteDataSet(queryString, CommandType.Text,
                        ConnectionState.KeepOpen, "tbl");
                    if (tablecredentials.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in tablecredentials.Tables[0].Rows)
                        {
                            // Only the first column of each row is read, as text.
                            result.Add(dr[0].ToString());
                        }
                        tablecredentials.Dispose();
                    }
                    result.TrimExcess();
                }
                return result;
            }
            catch
            {
                // On failure the items read so far are returned, so a partial or empty list does
                // not show that an error occurred.
                return result;
            }
        }

       
        /// <summary>
        /// To get the List of values for the query
        /// </summary>
        /// <param name="Query">Users input Query</param>
        /// <returns></returns>
        public List<string> GetListData(string Query)
        {
            List<string> result = null;
            try
            {
                result = new List<string>();
                // A null or empty query returns an empty list without touching the database.
                if (!string.IsNullOrEmpty(Query))
                {
                    DataSet tablecredentials = _dbHelper.ExecuteDataSet(Query, CommandType.Text,
                        ConnectionState.KeepOpen, "tbl");
                    if (tablecredentials.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in tablecredentials.Tables[0].Rows)
                        {
                            // As in GetDataSource, only the first column of each row is kept, as
                            // text.
                            result.Add(dr[0].ToString());
                        }
                        tablecredentials.Dispose();
                    }
                    result.TrimExcess();
                }
                return result;
            }
            catch
            {
                return result;
            }
        }

       
        /// <summary>
        /// Get Max SingleTransactionQuantity for the passed Exchange
        /// </summary>
        /// <param name="exchange">String</param>
        /// <returns>int</returns>
        public int GetMaxSingleTransactionQuantity(string exchange, string scrip)
        {
            int MaxSingleTransactionQuantity = 0;
            try
            {
                // Exchange names are matched exactly, case included; any other exchange, or a
                // scrip with no row, returns 0.
                if (exchange.Equals("FONSE"))
                {
                    _dbHelper.AddParameter("Scrip", scrip);
                    // Rounds the limit down to a whole number of lots: a limit of 1000 with lot
                    // size 75 gives 1000 - 25 = 975. A zero or null limit is returned as 0, and a
                    // null lot size counts as 1.
                    object result = _dbHelper.ExecuteScalar("Select Case When IfNull(MaxSingleTransactionQuantity,0) > 0 Then IfNull(MaxSingleTransactionQuantity,0) - ( IfNull(MaxSingleTransactionQuantity,0)%IfNull(LotSize,1)) Else IfNull(MaxSingleTransactionQuantity,0) End as MaxSingleTransactionQuantity " +
                        "From " + exchange + "ScripMaster Where Scrip = ?");
                    if (result != null)
                    {
                        MaxSingleTransactionQuantity = Convert.ToInt32(result);
                    }
                }
                else if (exchange.Equals("CDNSE"))
                {
                    _dbHelper.AddParameter("Scrip", scrip);
                    // A positive limit is reduced by one, so 500 becomes 499; zero or null stays
                    // 0.
                    object result = _dbHelper.ExecuteScalar("Select Case When IfNull(MaxSingleTransactionQuantity,0) > 0 Then IfNull(MaxSingleTransactionQuantity,0) - 1 Else IfNull(MaxSingleTransactionQuantity,0) End as MaxSingleTransactionQuantity " +
                        "From " + exchange + "ScripMaster Where Scrip = ?");
                    if (result != null)
                    {
                        MaxSingleTransactionQuantity = Convert.ToInt32(result);
                    }
                }
                else if (exchange.Equals("MCXSX"))
                {
                    _dbHelper.AddParameter("Scrip", scrip);
                    // The raw limit is returned, with null read as 0.
                    object result = _dbHelper.ExecuteScalar("Select IfNull(MaxSingleTransactionQuantity,0) " +
                        "From " + exchange + "ScripMaster Where Scrip = ?");
                    if (result != null)
                    {
                        MaxSingleTransactionQuantity = Convert.ToInt32(result);
                    }
                }
                else if (exchange.Equals("MCX"))
                {
                    _dbHelper.AddParameter("Scrip", scrip);
                    object result = _dbHelper.ExecuteScalar("Select IfNull(MaxSingleTransactionQuantity,0) " +
                        "From " + exchange + "ScripMaster Where Scrip = ?");
                    if (result != null)
                    {
                        MaxSingleTransactionQuantity = Convert.ToInt32(result);

                    }
                }
                else if (exchange.Equals("NCDEX"))
                {
                    _dbHelper.AddParameter("Scrip", scrip);
                    // The limit is expressed in lots: 1000 with lot size 10 gives 100, and a null
                    // lot size counts as 1.
                    object result = _dbHelper.ExecuteScalar("Select IfNull(MaxSingleTransactionQuantity,0)/IfNull(LotSize,1) " +
                       "From " + exchange + "ScripMaster Where Scrip = ?");
                    if (result != null)
                    {
                        MaxSingleTransactionQuantity = Convert.ToInt32(result);
                    }
                }

            }
            catch { throw; }
            return MaxSingleTransactionQuantity;
        }

        /// <summary>
        /// IsScripCodeExists method is used to check whether the scrip code exists or not
        /// </summary>
        /// <param name="scripCode">Scrip Code string</param>
        /// <returns>bool type</returns>
        public bool IsScripCodeExists(string scripCode)
        {
            // Counts BSE rows with this scrip code whose series is not Ind; any count above zero
            // means it exists.
            string queryString = "SELECT COUNT(*) FROM BSEScripMaster WHERE (ScripCode = ?) AND (Series <> 'Ind')";
            // The code is converted to a 64-bit integer before binding, so non-numeric text throws
            // a FormatException to the caller.
            _dbHelper.AddParameter("ScripCode", Convert.ToInt64(scripCode));
            
            int Result = Convert.ToInt16(_dbHelper.ExecuteScalar(queryString, ConnectionState.KeepOpen));
            if (Result > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// checks whether the combination of series and symbol exists
        /// </summary>
        /// <param name="series"></param>
        /// <param name="symbol"></param>
        /// <returns>true for success, false for failure</returns>
        public bool IsCheckSymbolWithSeries(string series, string symbol)
        {
            // The two parameters are added in the same order as the ? markers: symbol first, then
            // series.
            string queryString = "SELECT  COUNT(*) FROM NSEScripMaster WHERE(ShortName = ?) AND (Series = ?)";
            _dbHelper.AddParameter("ShortName", symbol);
            _dbHelper.AddParameter("Series", series);            
            int Result = Convert.ToInt32(_dbHelper.ExecuteScalar(queryString));
            if (Result > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Creates lookup indexes on the NSE, FO NSE, NCDEX, BSE and CD NSE scrip masters. Each
        /// statement has its own empty catch, so one failure, such as an existing index, does not
        /// stop the rest and the method can be run again; nothing reports which indexes were
        /// created.
        /// </summary>
        public void SetIndexesOnFields()
        {
            //---- NSE SCRIP MASTER-------
            try
            {
                // Token indexes are unique, so this creation fails silently if the table holds
                // duplicate tokens.
                _dbHelper.ExecuteScalar("CREATE UNIQUE INDEX TokenIndex ON NSEScripMaster (Token)");
            }
            catch { }
            try
            {
                _dbHelper.ExecuteScalar("CREATE INDEX CompanyNameIndex ON NSEScripMaster (CompanyName)");
            }
            catch { }
            try
            {
                _dbHelper.ExecuteScalar("CREATE INDEX ShortNameIndex ON NSEScripMaster (ShortName)");
            }
            catch { }
            try
            {
                _dbHelper.ExecuteScalar("CREATE INDEX SeriesIndex ON NSEScripMaster (Series)");
            }
            catch { }

            //-------FO NSE SCRIP MASTER-------
            try
            {
                _dbHelper.ExecuteScalar("CREATE UNIQUE INDEX TokenIndex ON FONSEScripMaster (Token)");
            }
            catch { }
            try
            {
                _dbHelper.ExecuteScalar("CREATE INDEX InstrumentNameIndex ON FONSEScripMaster (InstrumentName)");
            }
            catch { }
            try
            {
                _dbHelper.ExecuteScalar("CREATE INDEX ShortNameIndex ON FONSEScripMaster (ShortName)");
            }
            catch { }
            try
            {
                _dbHelper.ExecuteScalar("CREATE INDEX ExpiryDateIndex ON FONSEScripMaster (ExpiryDate)");
            }
            catch { }
            try
            {
                _dbHelper.ExecuteScalar("CREATE INDEX StrikePriceIndex ON FONSEScripMaster (StrikePrice)");
            }
            catch { }
            try
            {
                _dbHelper.ExecuteScalar("CREATE INDEX OptionTypeIndex ON FONSEScripMaster (OptionType)");
            }
            catch { }

            //------ NCDEX SCRIP MASTER-------
            try
            {
                _dbHelper.ExecuteScalar("CREATE UNIQUE INDEX TokenIndex ON NCDEXScripMaster (Token)");
            }
            catch { }
            try
            {
                _dbHelper.ExecuteScalar("CREATE INDEX InstrumentNameIndex ON NCDEXScripMaster (InstrumentName)");
            }
            catch { }
            try
            {
                _dbHelper.ExecuteScalar("CREATE INDEX ShortNameIndex ON NCDEXScripMaster (ShortName)");
            }
            catch { }
            try
            {
                _dbHelper.ExecuteScalar("CREATE INDEX ExpiryDateIndex ON NCDEXScripMaster (ExpiryDate)");
            }
            catch { }

            //-------BSE SCRIP MASTER-------
            try
            {
                _dbHelper.ExecuteScalar("CREATE UNIQUE INDEX TokenIndex ON BSEScripMaster (Token)");
            }
            catch { }
            try
            {
                _dbHelper.ExecuteScalar("CREATE INDEX CompanyNameIndex ON BSEScripMaster (CompanyName)");
            }
            catch { }
            try
            {
                _dbHelper.ExecuteScalar("CREATE INDEX ShortNameIndex ON BSEScripMaster (ShortName)");
            }
            catch { }
            try
            {
                _dbHelper.ExecuteScalar("CREATE INDEX SeriesIndex ON BSEScripMaster (Series)");
            }
            catch { }

            //-------CDS SCRIP MASTER-------
            try
            {
                _dbHelper.ExecuteScalar("CREATE UNIQUE INDEX TokenIndex ON CDNSEScripMaster (Token)");
            }
            catch { }
            try
            {
                _dbHelper.ExecuteScalar("CREATE INDEX InstrumentNameIndex ON CDNSEScripMaster (InstrumentName)");
            }
            catch { }
            try
            {
                _dbHelper.ExecuteScalar("CREATE INDEX ShortNameIndex ON CDNSEScripMaster (ShortName)");
            }
            catch { }
            try
            {
                _dbHelper.ExecuteScalar("CREATE INDEX ExpiryDateIndex ON CDNSEScripMaster (ExpiryDate)");
            }
            catch { }
            try
            {
                _dbHelper.ExecuteScalar("CREATE INDEX StrikePriceIndex ON CDNSEScripMaster (StrikePrice)");
            }
            catch { }
            try
            {
                _dbHelper.ExecuteScalar("CREATE INDEX OptionTypeIndex ON CDNSEScripMaster (OptionType)");
            }
            catch { }
        }
        #endregion


        #region IDisposable Members

        /// <summary>
        /// Dispose method
        /// </summary>
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Is used to dispose the data objects in SecurityMasterDAL class
        /// </summary>
        /// <param name="disposing">Boolean value for disposing</param>
        private void Dispose(bool disposing)
        {
            // Only a call with disposing true releases the helper and sets the flag, so every
            // later call does nothing.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Dispose managed resources.
                    if (_dbHelper != null)
                    {
                        _dbHelper.Dispose();
                        _dbHelper = null;
                    }

                    _disposed = true;
                }
            }

        }
        #endregion
    }
}
