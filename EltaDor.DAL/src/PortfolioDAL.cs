/*
 * Reads and writes trading portfolios kept in two tables: PortfolioMaster holds the named
 * portfolios and PortfolioDetails holds their ordered scrip rows. It also reads the per-exchange
 * ScripMaster tables, the StrategyPortfolio and IndexMapping tables, and one preferences row.
 * Every method goes through the single DatabaseHelper owned by the instance, and parameterised
 * calls add their values with AddParameter just before the Execute call that uses them, so that
 * order must be kept. The detail readers build a DataTable and then may rewrite each row's Token
 * from the matching exchange scrip master, logging failures instead of throwing them. Several
 * methods keep their result in shared DataSet fields, so each call replaces what an earlier call
 * on the same instance left there, and after Dispose no method can run.
 */
using System;
using System.Data;
using System.Data.Common;
using EltaDor.Utility;
using System.Collections.Generic;
using EltaDor.Utility.Logging;

namespace EltaDor.DAL
{
   /// <summary>
   /// Owns one DatabaseHelper for its whole lifetime and implements IDisposable with no finalizer,
   /// so callers should dispose it, for example through a using block, to release the helper.
   /// </summary>
   public class PortfolioDAL : IDisposable
    {
       /// <summary>
       /// Created in the constructor and set to null by Dispose. Every query method dereferences
       /// it, so any call made after Dispose fails with a NullReferenceException instead of
       /// reaching the database.
       /// </summary>
       private DatabaseHelper _dbHelper;
        /// <summary>
        /// Scratch result shared by the master-table readers and the SavePortFolio lookups. Each
        /// call overwrites it, and the public getters hand back this same DataSet reference, so a
        /// caller holding an earlier result keeps it while the field moves on.
        /// </summary>
        private DataSet _dsPortFolio;
        /// <summary>
        /// Holds the detail table that GetExchangeName, GetPortfolioDetails,
        /// GetServerPortfolioDetails and GetStrategyPortfolio build and return. The Token refresh
        /// loops edit rows of this table in place before it is returned.
        /// </summary>
        private DataSet _dsPortFolioDetails;
        private string _IsGrid;
        /// <summary>
        /// Last DataSet built by GetOptionType; only its first table is handed to callers.
        /// </summary>
        private DataSet _dsOptionType;
        /// <summary>
        /// Last DataSet built by GetStrikePrice; like _dsOptionType, only Tables[0] leaves the
        /// class.
        /// </summary>
        private DataSet _dsStrikePrice; 
        /// <summary>
        /// Guard so Dispose(bool) releases the helper only once; repeated Dispose calls find it set
        /// and do nothing.
        /// </summary>
        private bool _disposed;

        public PortfolioDAL()
        {
            // The helper is created once here and reused by every method until Dispose.
            _dbHelper = new DatabaseHelper();
        }
        /// <summary>
        /// Appends one PortfolioDetails row. With mode "Added" it first creates or locates the
        /// master row; with mode "Modify" it only locates it. Any other mode writes nothing and
        /// returns 0. The return value is the row count of the detail insert alone. Unlike the
        /// eleven-argument overload, this one writes the IsGrid column, and outside the
        /// saveAsMarketWatch == 2 path it creates the master row when the name lookup returns 0.
        /// </summary>
        public int SavePortFolio(int token, string portfolioName, string exchangeCode, string instrumentType,
                                     string instrumentName, string symbol, string mode, bool isFirst, Int32 saveAsMarketWatch, string expiry, string isBlankRow, string IsGrid)
        {
            Int32 portfolioId;
            // Stays 0 when mode matches neither branch, and that 0 is what the caller receives.
            int rowAffected = 0;

            // Mode strings are compared exactly and case-sensitively, so "added" or "Add" falls
            // through both branches and nothing is written.
            if (mode == "Added")
            {
                // The flag is concatenated as an integer while the name is bound as
                // @portfolioName. Both the isFirst insert and the fallback insert below reuse this
                // same text, so they must each add the name parameter before executing.
                string INSERTQUERY = "INSERT INTO PortfolioMaster(portfolioName,IsMarketWatchPortfolio)" +
                                    " VALUES (@portfolioName," + saveAsMarketWatch + ")";
                try
                {
                    // With isFirst the master row is inserted without any lookup first. Calling
                    // again with isFirst true and the same name therefore inserts a second master
                    // row with that name.
                    if (isFirst == true)
                    {
                        _dbHelper.AddParameter("@portfolioName", portfolioName);
                        _dbHelper.ExecuteNonQuery(INSERTQUERY, ConnectionState.KeepOpen);
                    }

                    // For flag 2 the id is looked up by name and flag together. Rows[0] throws
                    // when no such master row exists, and the catch below passes that exception on
                    // to the caller.
                    if (saveAsMarketWatch == 2)
                    {
                        string Query = " Select PortfolioId from PortfolioMaster where PortfolioName=@portfolioName And IsMarketWatchPortfolio=2";
                        _dbHelper.AddParameter("@portfolioName", portfolioName);
                        _dsPortFolio = _dbHelper.ExecuteDataSet(Query);
                        // Convert.ToInt32 reads the first column of the first matching row. If
                        // several masters share the name and flag 2, whichever the database
                        // returns first supplies the id.
                        portfolioId = Convert.ToInt32(_dsPortFolio.Tables[0].Rows[0][0]);
                    }
                    else
                    {
                        // GetPortFoiloID matches by name only, ignores the flag and returns 0 when
                        // no row exists.
                        portfolioId = GetPortFoiloID(portfolioName);

                        // 0 means the master row is missing. The code inserts it with the same
                        // query text and re-reads the id, so the detail row written below refers
                        // to the newly inserted master.
                        if (portfolioId == 0)
                        {
                            _dbHelper.AddParameter("@portfolioName", portfolioName);
                            _dbHelper.ExecuteNonQuery(INSERTQUERY, ConnectionState.KeepOpen);
                            portfolioId = GetPortFoiloID(portfolioName);
                        }
                    }

                    // Starts empty; exactly one of the two inserts below replaces it.
                    String INSERTQUERY1 = "";

                    // A row is real when the exchange code or instrument type is non-empty or the
                    // token is non-zero. Only when all three are empty or 0 is a blank separator
                    // row written. Example: exchangeCode "", instrumentType "" and token 0 give
                    // the blank insert, while token 5 alone gives the full insert.
                    if (!exchangeCode.Equals(string.Empty) || !instrumentType.Equals(string.Empty) || !token.Equals(0))
                    {
                        // Values are concatenated into the SQL text inside single quotes. Status
                        // receives the mode string and isBlankRow is written as 'FALSE' on every
                        // full row, so readers can tell these rows from separators.
                        INSERTQUERY1 = @"INSERT INTO PortfolioDetails(Token,portfolioId,exchangeCode,InstrumentType,InstrumentName,Status,Symbol,ExpiryText,isBlankRow,IsGrid) 
                            VALUES (" + token + "," + portfolioId + ",'" + exchangeCode + "','" + instrumentType + "'" +
                                ",'" + instrumentName + "',"
                                + "'" + mode + "','" + symbol + "','" + expiry + "','FALSE','" + IsGrid + "')";
                    }
                    else
                    {
                        // A blank row stores only the portfolio id, the fixed InstrumentType
                        // 'EQUITIES', isBlankRow 'TRUE' and the IsGrid text. Readers such as
                        // GetServerPortfolioDetails mark their separators the same way, through
                        // isBlankRow.
                        INSERTQUERY1 = "INSERT INTO PortfolioDetails(portfolioId,InstrumentType,isBlankRow,IsGrid) VALUES (" + portfolioId + ",'EQUITIES','TRUE','" + IsGrid + "')";
                    }
                    rowAffected = _dbHelper.ExecuteNonQuery(INSERTQUERY1, ConnectionState.KeepOpen);
                }
                catch (Exception ex)
                {
                    // Any failure in the Added path reaches the caller unlogged, and earlier
                    // inserts in this call are not undone, so a failed detail insert can leave a
                    // new master row behind.
                    throw ex;
                }
            }

                // Modify never creates a master row. If the name is unknown, GetPortFoiloID
                // returns 0 and the detail row is inserted with portfolioId 0, where no portfolio
                // reader finds it.
                if (mode == "Modify")
                {
                    portfolioId = GetPortFoiloID(portfolioName);
                    String INSERTQUERY1 = "";

                    // Modify applies the same real-versus-blank test as Added, and the Status
                    // column of a full row records "Modify" instead of "Added".
                    if (!exchangeCode.Equals(string.Empty) || !instrumentType.Equals(string.Empty) || !token.Equals(0))
                    {
                        INSERTQUERY1 = @"INSERT INTO PortfolioDetails(Token,portfolioId,exchangeCode,InstrumentType,InstrumentName,Status,Symbol,ExpiryText,isBlankRow,IsGrid) 
                            VALUES (" + token + "," + portfolioId + ",'" + exchangeCode + "','" + instrumentType + "','" + instrumentName + "'" +
                                     ",'" + mode + "','" + symbol + "','" + expiry + "','FALSE','" + IsGrid + "')";
                    }
                    else
                    {
                        INSERTQUERY1 = "INSERT INTO PortfolioDetails(portfolioId,InstrumentType,isBlankRow,IsGrid) VALUES (" + portfolioId + ",'EQUITIES','TRUE','" + IsGrid + "')";
                    }
                    // Unlike the Added path, this insert is outside any try, so a database error
                    // propagates straight to the caller.
                    rowAffected = _dbHelper.ExecuteNonQuery(INSERTQUERY1, ConnectionState.KeepOpen);
                }
            
            return rowAffected;
        }
        
        /// <summary>
        /// Follows the same flow as the overload above but without the IsGrid column. When
        /// saveAsMarketWatch is not 2 it only looks the master up and never creates it, so an
        /// unknown name yields portfolioId 0 on the detail row.
        /// </summary>
        public int SavePortFolio(int token, string portfolioName, string exchangeCode, string instrumentType,
                                     string instrumentName, string symbol, string mode, bool isFirst, Int32 saveAsMarketWatch, string expiry, string isBlankRow)
        {
            Int32 portfolioId;
            int rowAffected = 0;

            if (mode == "Added")
            {
                string INSERTQUERY = "INSERT INTO PortfolioMaster(portfolioName,IsMarketWatchPortfolio)" +
                                    " VALUES (@portfolioName," + saveAsMarketWatch + ")";
                try
                {
                    // As above, isFirst inserts the master row unconditionally, with the flag
                    // value concatenated into the text.
                    if (isFirst == true)
                    {
                        _dbHelper.AddParameter("@portfolioName", portfolioName);
                        _dbHelper.ExecuteNonQuery(INSERTQUERY, ConnectionState.KeepOpen);
                    }

                    // Flag-2 masters are found by name and flag, and Rows[0] throws if none
                    // exists. Other flags go by name alone.
                    if (saveAsMarketWatch == 2)
                    {
                        string Query = " Select PortfolioId from PortfolioMaster where PortfolioName=@portfolioName And IsMarketWatchPortfolio=2";
                        _dbHelper.AddParameter("@portfolioName", portfolioName);
                        _dsPortFolio = _dbHelper.ExecuteDataSet(Query);
                        portfolioId = Convert.ToInt32(_dsPortFolio.Tables[0].Rows[0][0]);
                    }
                    else
                    {
                        // No fallback insert here: a 0 from the lookup is written as is into the
                        // detail row.
                        portfolioId = GetPortFoiloID(portfolioName);
                    }

                    String INSERTQUERY1 = "";

                    // The same real-versus-blank rule decides the insert: exchange code,
                    // instrument type or a non-zero token makes the row a full row.
                    if (!exchangeCode.Equals(string.Empty) || !instrumentType.Equals(string.Empty) || !token.Equals(0))
                    {
                        INSERTQUERY1 = @"INSERT INTO PortfolioDetails(Token,portfolioId,exchangeCode,InstrumentType,InstrumentName,Status,Symbol,ExpiryText,isBlankRow) 
                            VALUES (" + token + "," + portfolioId + ",'" + exchangeCode + "','" + instrumentType + "'" +
                                ",'" + instrumentName + "',"
                                + "'" + mode + "','" + symbol + "','" + expiry + "','FALSE')";
                    }
                    else
                    {
                        // The blank row omits the IsGrid column, so that column is left out of the
                        // insert entirely.
                        INSERTQUERY1 = "INSERT INTO PortfolioDetails(portfolioId,InstrumentType,isBlankRow) VALUES (" + portfolioId + ",'EQUITIES','TRUE')";
                    }
                    rowAffected = _dbHelper.ExecuteNonQuery(INSERTQUERY1, ConnectionState.KeepOpen);
                }
                catch (Exception ex)
                {
                    // Failures in the Added path are passed to the caller without logging.
                    throw ex;
                }
            }

                if (mode == "Modify")
                {
                    // Modify looks the id up by name only, whatever flag the master has.
                    portfolioId = GetPortFoiloID(portfolioName);
                    String INSERTQUERY1 = "";

                    if (!exchangeCode.Equals(string.Empty) || !instrumentType.Equals(string.Empty) || !token.Equals(0))
                    {
                        INSERTQUERY1 = @"INSERT INTO PortfolioDetails(Token,portfolioId,exchangeCode,InstrumentType,InstrumentName,Status,Symbol,ExpiryText,isBlankRow) 
                            VALUES (" + token + "," + portfolioId + ",'" + exchangeCode + "','" + instrumentType + "','" + instrumentName + "'" +
                                     ",'" + mode + "','" + symbol + "','" + expiry + "','FALSE')";
                    }
                    else
                    {
                        INSERTQUERY1 = "INSERT INTO PortfolioDetails(portfolioId,InstrumentType,isBlankRow) VALUES (" + portfolioId + ",'EQUITIES','TRUE')";
                    }
                    // Returns the single-row count of this insert; the Modify path is not inside
                    // the try, so errors surface directly.
                    rowAffected = _dbHelper.ExecuteNonQuery(INSERTQUERY1, ConnectionState.KeepOpen);
                }
            
            return rowAffected;
        }
        public DataSet GetPortFolio()
        {
            // Lists the id and name of every master whose IsMarketWatchPortfolio is exactly 1,
            // leaving out the master named 'Index' that SaveIndexPortFolio maintains.
            string Query = "select portfolioID,portfolioname from PortfolioMaster where portfolioname<>'Index' and IsMarketWatchPortfolio=1";
            // The result is also kept in _dsPortFolio, replacing whatever an earlier call stored
            // there.
            _dsPortFolio = _dbHelper.ExecuteDataSet(Query);
            return _dsPortFolio;
        }
        /// <summary>
        /// Getting Columnprofile for a portflio
        /// </summary>
        /// <param name="portfolioId"></param>
        /// <returns></returns>
        public string GetPortFolioColumnProfile(int portfolioId)
        {
            // The id is an int concatenated into the text, so no parameter is needed for this
            // lookup.
            string Query = "Select ColumnProfile from PortFolioMaster where PortFolioId= " + portfolioId;
            object objPortFolioColumnProfile = _dbHelper.ExecuteScalar(Query);
            // Returns null when no master row has this id. A row whose profile is NULL comes back
            // as DBNull, whose ToString is an empty string, so callers must treat null and "" as
            // different cases.
            return objPortFolioColumnProfile == null ? null : objPortFolioColumnProfile.ToString();
        }

        public DataSet GetArbitragePortFolio()
        {
            // Same as GetPortFolio but accepts flag 0 or 1, so flag-2 masters and the 'Index'
            // master are still excluded.
            string Query = "select portfolioID,portfolioname from PortfolioMaster where portfolioname<>'Index' and IsMarketWatchPortfolio in(0,1)";
            _dsPortFolio = _dbHelper.ExecuteDataSet(Query);
            return _dsPortFolio;
        }
        public System.Data.DataTable GetStrategyPortFolio()
        {
            // Returns every StrategyPortfolio pairing of portfolio name and strategy name without
            // filtering. Names were stored with a trailing space by SaveStrategyPortfolio, so they
            // carry that space here.
            string Query = "select portfolioname,strategyname from StrategyPortfolio";
            _dsPortFolio = _dbHelper.ExecuteDataSet(Query);
            // Only the table is returned; its DataSet remains in _dsPortFolio until the next call
            // replaces it.
            return _dsPortFolio.Tables[0];
        }
        public bool GetStrategyPortfolioName(string portfolioName)
        {
            bool _exist = false;
         // Existence is checked against PortFolioMaster, so any master with exactly this name
         // counts, whatever its IsMarketWatchPortfolio flag.
         string _Query = "select portfolioname from PortFolioMaster where portfolioname=@portfolioName";
            // The name is bound as a parameter immediately before the query that consumes it.
            _dbHelper.AddParameter("@portfolioName", portfolioName);
            _dsPortFolio = _dbHelper.ExecuteDataSet(_Query, CommandType.Text);
            // Tables[0] is read only after the null check; an unknown name gives an empty table
            // and false.
            if (_dsPortFolio!=null && _dsPortFolio.Tables[0].Rows.Count>0)
            {
                _exist=true;
            }
            return _exist;
        }
        /// <summary>
        /// Returns one of two table shapes. With _isSave true and a flag-2 master found, it returns
        /// every PortfolioDetails column for that master. Otherwise it returns the one-column
        /// PortfolioId lookup itself, which is empty when no such master exists, so callers must
        /// check which shape they received.
        /// </summary>
        public System.Data.DataTable GetStrategyPortFolioDetails(string portfolioName,bool _isSave)
        {
              string Query = " Select PortfolioId from PortfolioMaster where PortfolioName=@portfolioName And IsMarketWatchPortfolio=2";
                 _dbHelper.AddParameter("@portfolioName", portfolioName);
                 _dsPortFolio = _dbHelper.ExecuteDataSet(Query);
                 // Rows.Count is checked first, so no flag-2 master means no detail query and no
                 // exception.
                 if (_isSave && _dsPortFolio.Tables[0].Rows.Count>0)
                 {
                 // Only the first matching master is used when several share the name.
                 int portfolioId = Convert.ToInt32(_dsPortFolio.Tables[0].Rows[0][0]);
                 string Query1 = "Select * From  PortfolioDetails where PortfolioId="+ portfolioId;
                 _dsPortFolio = _dbHelper.ExecuteDataSet(Query1, CommandType.Text);
                 }

                // This is the detail table when it was replaced above, otherwise the id lookup
                // table.
                return _dsPortFolio.Tables[0];
        }
        /// <summary>
        ///  To get  segment wise portfoliodetails
        /// </summary>
        /// <param name="portfolioID"></param>
        /// <param name="Exchangelist"></param>
        /// <param name="MaintainExpiryScripPortfolio"></param>
        /// <returns></returns>
        public DataTable GetExchangeName(int portfolioID, string Exchangelist, bool MaintainExpiryScripPortfolio)
        {
            // Turns a comma list into a quoted SQL list, so "NSE,FONSE" becomes "'NSE','FONSE'".
            // Items are not trimmed, so "NSE, FONSE" yields "'NSE',' FONSE'", which then matches
            // no exchange code.
            Exchangelist = "'" + Exchangelist.Replace(",", "','") + "'";
            string query = string.Empty;
            // Removes the NSE entry because NSE rows are fetched by a separate half of the query
            // below. Traces: "'FONSE','NSE'" ends with it and becomes "'FONSE'"; "'NSE','FONSE'"
            // starts with it and becomes "'FONSE'"; "'BSE','NSE','FONSE'" matches neither test,
            // and the fallback removes the middle "'NSE'," to give "'BSE','FONSE'". A list holding
            // only NSE stays "'NSE'".
            if (Exchangelist.EndsWith(",'NSE'"))
            {
                Exchangelist = Exchangelist.Replace(",'NSE'","");
            }
            else if (Exchangelist.StartsWith("'NSE',"))
            {
                Exchangelist = Exchangelist.Replace("'NSE',", "");
            }
            else
            {
                Exchangelist = Exchangelist.Replace("'NSE',", "");
            }

            string portfolioQuery = string.Empty;
            // Only when NSE is the sole exchange is the single NSE query used. Every other list,
            // including one without NSE at all, gets the union, whose second half still adds the
            // NSE rows.
            if (Exchangelist.Equals("'NSE'"))
            {
                //No Null Check for symbol in Query as it may contain Value.
                portfolioQuery = "select * from (SELECT ExchangeCode,InstrumentType as InstrumentType,InstrumentName as InstrumentName,PortFolioDetails.Token,PortFolioDetails.symbol,ExpiryText,isBlankRow,SequenceId from PortFolioDetails left outer join NSEScripmaster N ON PortFolioDetails.token=N.Token where portfolioId = " + portfolioID + " and ifnull(ExchangeCode,'') in ('NSE','') and ifnull(N.MarketType,'') <> 'A') a Order by SequenceId";
            }
            else
            {
                // First half: rows whose ExchangeCode, with NULL read as '', is in the list or is
                // empty. Second half: NSE or empty-code rows left-joined to NSEScripmaster,
                // dropping rows whose MarketType is 'A' but keeping rows with no scrip match,
                // since their MarketType reads as ''. The outer select orders the combined rows by
                // SequenceId to keep the saved order.
                portfolioQuery = "select * from (SELECT ExchangeCode,InstrumentType as InstrumentType,InstrumentName as InstrumentName,Token,symbol,ExpiryText,isBlankRow,SequenceId from PortFolioDetails where portfolioId = " + portfolioID + " and ifnull(ExchangeCode,'') in (" + Exchangelist + ",'') union all SELECT ExchangeCode,InstrumentType as InstrumentType,InstrumentName as InstrumentName,PortFolioDetails.Token,PortFolioDetails.symbol,ExpiryText,isBlankRow,SequenceId from PortFolioDetails left outer join NSEScripmaster N ON PortFolioDetails.token=N.Token where portfolioId = " + portfolioID + " and ifnull(ExchangeCode,'') in ('NSE','') and ifnull(N.MarketType,'') <> 'A') a Order by SequenceId";
            }

            // The table is kept in _dsPortFolioDetails so the loops below can rewrite its Token
            // values before it is returned.
            _dsPortFolioDetails = _dbHelper.ExecuteDataSet(portfolioQuery, CommandType.Text);

            // With MaintainExpiryScripPortfolio, every eligible row has its Token resolved again.
            // Otherwise only rows whose InstrumentName is "SPREAD" are resolved, and every other
            // row keeps its stored token.
            if (MaintainExpiryScripPortfolio == true)
            {
                try
                {
                    // Column positions follow the select list: 0 is ExchangeCode, 3 is Token and 5
                    // is ExpiryText. Reordering the select lists above would break these index
                    // reads.
                    foreach (DataRow row in _dsPortFolioDetails.Tables[0].Rows)
                    {
                        if (row != null )
                        {
                            // Skips NSE, BSE and rows with an empty exchange code or ExpiryText,
                            // which includes blank rows. The remaining exchange code names the
                            // table, so "FONSE" reads FONSEScripMaster.
                            if (!row.ItemArray[0].ToString().Equals("NSE") && !row.ItemArray[0].ToString().Equals("BSE") && !string.IsNullOrEmpty(row.ItemArray[0].ToString()) && !string.IsNullOrEmpty(row.ItemArray[5].ToString()))
                            {
                                // The outer test already requires a non-empty ExpiryText, so this
                                // branch runs only when ExpiryText is all whitespace, and then the
                                // lookup goes by the stored token.
                                if (string.IsNullOrEmpty(row.ItemArray[5].ToString().Trim()))
                                {
                                    query = "Select token from " + row.ItemArray[0] + "ScripMaster" + "  where Token = '" + row.ItemArray[3] + "'";
                                }
                                else
                                {
                                    // Usual case: find the current token for the stored contract
                                    // name in that exchange's scrip master.
                                    query = "Select token from " + row.ItemArray[0] + "ScripMaster" + "  where ContractName = '" + row.ItemArray[5] + "'";
                                }

                                // ExecuteScalar yields null when the lookup matches no row, which
                                // sets the token to 0 below. An exception, such as converting a
                                // NULL token, leaves the loop and is logged, and rows not yet
                                // visited keep their stored tokens.
                                object ExResult = _dbHelper.ExecuteScalar(query, CommandType.Text);
                                if (ExResult != null)
                                {
                                    // Only a field value of the enumerated table changes here, not
                                    // its row collection, so the foreach keeps running.
                                    row["Token"] = Convert.ToInt32(ExResult);
                                }
                                else
                                {
                                    // A zero token marks a row whose contract had no scrip-master
                                    // match, so callers can spot unresolved rows.
                                    row["Token"] = 0;
                                }
                            }
                        }

                    }

                }
                catch (Exception ex)
                {
                    // Errors are logged, not thrown; the partly refreshed table is still returned
                    // below.
                    ErrorLogger.Errorlog("GetPortfolioDetails :" + ex.Message + ex.StackTrace);
                }
            }
            else
            {
                try
                {
                    foreach (DataRow row in _dsPortFolioDetails.Tables[0].Rows)
                    {
                        if (row != null)
                        {
                            // Exact, case-sensitive comparison on the InstrumentName column, so
                            // only rows stored with precisely "SPREAD" are resolved again in this
                            // mode.
                            if (row["InstrumentName"].ToString().Equals("SPREAD"))
                            {

                                // The same exchange and ExpiryText eligibility test as the full
                                // refresh above, applied only to these rows.
                                if (!row.ItemArray[0].ToString().Equals("NSE") && !row.ItemArray[0].ToString().Equals("BSE") && !string.IsNullOrEmpty(row.ItemArray[0].ToString()) && !string.IsNullOrEmpty(row.ItemArray[5].ToString()))
                                {
                                    if (string.IsNullOrEmpty(row.ItemArray[5].ToString().Trim()))
                                    {
                                        query = "Select token from " + row.ItemArray[0] + "ScripMaster" + "  where Token = '" + row.ItemArray[3] + "'";
                                    }
                                    else
                                    {
                                        query = "Select token from " + row.ItemArray[0] + "ScripMaster" + "  where ContractName = '" + row.ItemArray[5] + "'";
                                    }
                                    object ExResult = _dbHelper.ExecuteScalar(query, CommandType.Text);
                                    if (ExResult != null)
                                    {
                                        row["Token"] = Convert.ToInt32(ExResult);
                                    }
                                    else
                                    {
                                        row["Token"] = 0;
                                    }
                                }
                            }
                        }


                    }

                }
                catch (Exception ex)
                {
                    ErrorLogger.Errorlog("GetPortfolioDetails :" + ex.Message + ex.StackTrace);
                }
            }
            // Returns null only when the DataSet or its tables are missing. The loops above
            // already read Tables[0], so such a case would first have raised an exception there,
            // which was caught and logged.
            if (_dsPortFolioDetails != null && _dsPortFolioDetails.Tables != null && _dsPortFolioDetails.Tables.Count > 0)
                return _dsPortFolioDetails.Tables[0];
            else return null;    
        }
        /// <summary>
        /// To get  portfoliodetails depending on the various filters applied
        /// </summary>
        /// <param name="portfolioID"></param>
        /// <param name="Exchangelist"></param>
        /// <param name="MaintainExpiryScripPortfolio"></param>
        /// <param name="callingform"></param>
        /// <returns></returns>
        public DataTable GetPortfolioDetails(int portfolioID, string Exchangelist, bool MaintainExpiryScripPortfolio,string callingform)
        {
            // Quotes the list first, so "FONSE,BSE" becomes "'FONSE','BSE'". The Options Watch
            // path uses it as is, without removing NSE.
            Exchangelist = "'" + Exchangelist.Replace(",", "','") + "'";
            string query = string.Empty;
            // For the "Options Watch" caller, only rows whose InstrumentName begins with OP are
            // returned, and there is no scrip-master join, so MarketType is not checked on this
            // path.
            if (callingform.Equals("Options Watch"))
            {
                //No Null Check for symbol in Query as it may contain Value.
                query = "SELECT ExchangeCode,InstrumentType as InstrumentType,InstrumentName as InstrumentName,Token,symbol,ExpiryText,isBlankRow from PortFolioDetails where portfolioId = " + portfolioID + " and ifnull(ExchangeCode,'') in (" + Exchangelist + ",'') and InstrumentName like 'OP%' Order by SequenceId";
            }
            else
            {
                // From here the NSE handling matches GetExchangeName. The NSE-only query orders
                // directly without a SequenceId column, while the union wraps both halves and
                // orders the combined rows.
                if (Exchangelist.EndsWith(",'NSE'"))
                {
                    Exchangelist = Exchangelist.Replace(",'NSE'", "");
                }
                else if (Exchangelist.StartsWith("'NSE',"))
                {
                    Exchangelist = Exchangelist.Replace("'NSE',", "");
                }
                else
                {
                    Exchangelist = Exchangelist.Replace("'NSE',", "");
                }
                if (Exchangelist.Equals("'NSE'"))
                {
                    query = "SELECT ExchangeCode,InstrumentType as InstrumentType,InstrumentName as InstrumentName,PortFolioDetails.Token,PortFolioDetails.symbol,ExpiryText,isBlankRow from PortFolioDetails left outer join NSEScripmaster N ON PortFolioDetails.token=N.Token where portfolioId = " + portfolioID + " and ifnull(ExchangeCode,'') in ('NSE','') and ifnull(N.MarketType,'') <> 'A' Order By SequenceId";
                }
                else
                {
                    query = "select * from (SELECT ExchangeCode,InstrumentType as InstrumentType,InstrumentName as InstrumentName,Token,symbol,ExpiryText,isBlankRow,SequenceId from PortFolioDetails where portfolioId = " + portfolioID + " and ifnull(ExchangeCode,'') in (" + Exchangelist + ",'') union all SELECT ExchangeCode,InstrumentType as InstrumentType,InstrumentName as InstrumentName,PortFolioDetails.Token,PortFolioDetails.symbol,ExpiryText,isBlankRow,SequenceId from PortFolioDetails left outer join NSEScripmaster N ON PortFolioDetails.token=N.Token where portfolioId = " + portfolioID + " and ifnull(ExchangeCode,'') in ('NSE','') and ifnull(N.MarketType,'') <> 'A') a Order By SequenceId";
                }
            }
           
            string tokenQuery = string.Empty;

            // Every branch above selects ExchangeCode, Token and ExpiryText at positions 0, 3 and
            // 5, so the index reads in the loops below stay valid whichever query ran.
            _dsPortFolioDetails = _dbHelper.ExecuteDataSet(query, CommandType.Text);

            // As in GetExchangeName, the flag decides whether every eligible row or only SPREAD
            // rows get their Token resolved again.
            if (MaintainExpiryScripPortfolio == true)
            {
                try
                {
                    foreach (DataRow row in _dsPortFolioDetails.Tables[0].Rows)
                    {
                        if (row != null)
                        {
                            // Rows from NSE or BSE, and rows with no exchange or no ExpiryText,
                            // keep their stored token.
                            if (!row.ItemArray[0].ToString().Equals("NSE") && !row.ItemArray[0].ToString().Equals("BSE") && !string.IsNullOrEmpty(row.ItemArray[0].ToString()) && !string.IsNullOrEmpty(row.ItemArray[5].ToString()))
                            {
                                if (string.IsNullOrEmpty(row.ItemArray[5].ToString().Trim()))
                                {
                                    tokenQuery = "Select token from " + row.ItemArray[0] + "ScripMaster" + "  where Token = '" + row.ItemArray[3] + "'";
                                }
                                else
                                {
                                    tokenQuery = "Select token from " + row.ItemArray[0] + "ScripMaster" + "  where ContractName = '" + row.ItemArray[5] + "'";
                                }

                                // A missing scrip row gives null and a zero token; a conversion
                                // error stops the loop and is logged below.
                                object ExResult = _dbHelper.ExecuteScalar(tokenQuery, CommandType.Text);
                                if (ExResult != null)
                                {
                                    row["Token"] = Convert.ToInt32(ExResult);
                                }
                                else
                                {
                                    row["Token"] = 0;
                                }
                            }
                        }

                    }

                }
                catch (Exception ex)
                {
                    // Logging under the GetPortfolioDetails tag and continuing means the caller
                    // receives whatever tokens were refreshed before the error.
                    ErrorLogger.Errorlog("GetPortfolioDetails :" + ex.Message + ex.StackTrace);
                }
            }
            else
            {
                try
                {
                    foreach (DataRow row in _dsPortFolioDetails.Tables[0].Rows)
                    {
                        if (row != null)
                        {
                            // Only rows whose InstrumentName is exactly "SPREAD" are resolved
                            // again in this mode.
                            if (row["InstrumentName"].ToString().Equals("SPREAD"))
                            {

                                if (!row.ItemArray[0].ToString().Equals("NSE") && !row.ItemArray[0].ToString().Equals("BSE") && !string.IsNullOrEmpty(row.ItemArray[0].ToString()) && !string.IsNullOrEmpty(row.ItemArray[5].ToString()))
                                {
                                    if (string.IsNullOrEmpty(row.ItemArray[5].ToString().Trim()))
                                    {
                                        tokenQuery = "Select token from " + row.ItemArray[0] + "ScripMaster" + "  where Token = '" + row.ItemArray[3] + "'";
                                    }
                                    else
                                    {
                                        tokenQuery = "Select token from " + row.ItemArray[0] + "ScripMaster" + "  where ContractName = '" + row.ItemArray[5] + "'";
                                    }
                                    // Each eligible row costs one scalar query, so a long
                                    // portfolio means one round trip per row.
                                    object ExResult = _dbHelper.ExecuteScalar(tokenQuery, CommandType.Text);
                                    if (ExResult != null)
                                    {
                                        row["Token"] = Convert.ToInt32(ExResult);
                                    }
                                    else
                                    {
                                        row["Token"] = 0;
                                    }
                                }
                            }
                        }


                    }

                }
                catch (Exception ex)
                {
                    ErrorLogger.Errorlog("GetPortfolioDetails :" + ex.Message + ex.StackTrace);
                }
            }
            if (_dsPortFolioDetails != null && _dsPortFolioDetails.Tables != null && _dsPortFolioDetails.Tables.Count > 0)
                return _dsPortFolioDetails.Tables[0];
            else return null; 
        }
        /// <summary>
        /// To get ServerPortfolioDetails for a portfolio 
        /// </summary>
        /// <param name="data"></param>
        /// <param name="Exchangelist"></param>
        /// <param name="MaintainExpiryScripPortfolio"></param>
        /// <returns></returns>
        public DataTable GetServerPortfolioDetails(string[] data, string Exchangelist, bool MaintainExpiryScripPortfolio)
        {
            // An exception anywhere in the build stops processing of the remaining keys. It is
            // logged below, and whatever rows were added so far are returned.
            try
            {

                // The always-false filter 1 = 2 returns no rows but gives an empty table with the
                // PortfolioDetails column schema, to which the rows below are added.
                string strQuery = @"SELECT ExchangeCode,InstrumentType as InstrumentType,InstrumentName as InstrumentName,Token,symbol,ExpiryText,isBlankRow from PortFolioDetails where 1 = 2";
                _dsPortFolioDetails = _dbHelper.ExecuteDataSet(strQuery, CommandType.Text);

                // Each entry of data becomes zero or more rows in input order. An empty entry
                // gives one blank row, an entry with a dot is split into exchange prefix and scrip
                // key, and a non-empty entry without a dot adds nothing. A null array throws here
                // and the empty table is returned.
                foreach (string scripKey in data)
                {
                    DataRow blankRow;
                    // Blank rows set only isBlankRow to "TRUE", and every other column stays
                    // DBNull.
                    if (string.IsNullOrEmpty(scripKey))
                    {
                        //For PreOpen/Close Few Scrips are Blank
                        blankRow = _dsPortFolioDetails.Tables[0].NewRow();
                        blankRow["isBlankRow"] = "TRUE";
                        _dsPortFolioDetails.Tables[0].Rows.Add(blankRow);
                    }
                    else if (!string.IsNullOrEmpty(scripKey) && scripKey.Contains("."))
                    {
                        // Split('.')[1] is the text between the first and second dots, so "NSE."
                        // and "NSE. " both give a blank row.
                        if (string.IsNullOrEmpty(scripKey.Split('.')[1].Trim()))
                        {
                            blankRow = _dsPortFolioDetails.Tables[0].NewRow();
                            blankRow["isBlankRow"] = "TRUE";
                            _dsPortFolioDetails.Tables[0].Rows.Add(blankRow);
                        }
                        else if (scripKey.Contains("."))
                        {
                            string ScripQuery = string.Empty;
                            string tablename = string.Empty;
                            string exchagechk = string.Empty;


                            // The prefix before the first dot selects the table, and everything
                            // after it is the key. For example, "NSE.ABCEQ" gives tablename "NSE"
                            // and exchagechk "ABCEQ".
                            tablename = scripKey.Substring(0, scripKey.IndexOf('.'));
                            exchagechk = scripKey.Substring(tablename.Length + 1);
                            // For NSE and BSE, a ~F, ~O or ~S marker anywhere in the key sends the
                            // lookup to the derivatives master by ContractName. Otherwise BSE
                            // matches ShortName, and NSE matches the trimmed ShortName joined to
                            // the trimmed Series, so "ABCEQ" matches ShortName "ABC" with Series
                            // "EQ". Any other prefix matches ContractName in <prefix>ScripMaster.
                            if (tablename.Trim().ToUpper().Equals("NSE") || tablename.Trim().ToUpper().Equals("BSE"))
                            {
                                if (tablename.Trim().ToUpper().Equals("NSE") && (exchagechk.Trim().Contains("~F") || exchagechk.Trim().Contains("~O") || exchagechk.Trim().Contains("~S")))
                                    ScripQuery = "Select * from FONSEScripMaster  where ContractName = '" + exchagechk + "'";
                                else if (tablename.Trim().ToUpper().Equals("BSE") && (exchagechk.Trim().Contains("~F") || exchagechk.Trim().Contains("~O") || exchagechk.Trim().Contains("~S")))
                                    ScripQuery = "Select * from FOBSEScripMaster  where ContractName = '" + exchagechk + "'";
                                else if (tablename.Trim().ToUpper().Equals("BSE"))
                                    ScripQuery = "Select * from " + tablename.Trim() + "ScripMaster" + "  where ShortName = '" + exchagechk + "'";
                                else
                                    ScripQuery = "Select * from " + tablename.Trim() + "ScripMaster" + "  where concat(trim(ShortName),trim(Series)) = '" + exchagechk + "'";
                            }
                            else
                               ScripQuery = "Select * from " + tablename.Trim() + "ScripMaster" + "  where ContractName = '" + exchagechk + "'";
                            // The reader is read to the end and disposed by the using block. Each
                            // matching scrip row adds one output row, so a key that matches
                            // several rows produces several rows.
                            using (DbDataReader objDataReader = _dbHelper.ExecuteReader(ScripQuery, CommandType.Text))
                            {
                                while (objDataReader.Read())
                                {
                                    DataRow newRow = _dsPortFolioDetails.Tables[0].NewRow();
                                    // Cash-market rows for NSE and BSE keys are filled here, and
                                    // the loop moves to the next reader row. InstrumentName is
                                    // left unset on these rows.
                                    if (tablename.Trim().Equals("NSE") || tablename.Trim().Equals("BSE"))
                                    {
                                        if (!exchagechk.Trim().Contains("~F") && !exchagechk.Trim().Contains("~O") && !exchagechk.Trim().Contains("~S"))
                                        {
                                            newRow["ExchangeCode"] = tablename.Trim();
                                            newRow["InstrumentType"] = "EQUITIES";
                                            newRow["Token"] = objDataReader["Token"].ToString();
                                            newRow["Symbol"] = objDataReader["ShortName"].ToString();
                                            if (tablename.Trim().Equals("NSE"))
                                            {
                                                // For NSE, ExpiryText carries ShortName plus Series,
                                                // the same text the query matched on; BSE rows store
                                                // ShortName alone.
                                                newRow["ExpiryText"] = (objDataReader["ShortName"].ToString()) + (objDataReader["Series"].ToString());
                                            }
                                            else
                                                newRow["ExpiryText"] = objDataReader["ShortName"].ToString();
                                            newRow["isBlankRow"] = "FALSE";
                                            _dsPortFolioDetails.Tables[0].Rows.Add(newRow);
                                            continue;
                                        }
                                    }
                                    // Derivative rows under NSE or BSE are labelled FONSE or
                                    // FOBSE. This lets the Token refresh below build queries
                                    // against FONSEScripMaster or FOBSEScripMaster; other prefixes
                                    // keep their own code.
                                    if (tablename.Trim().ToUpper().Equals("NSE") && (exchagechk.Trim().Contains("~F") || exchagechk.Trim().Contains("~O") || exchagechk.Trim().Contains("~S")))
                                        newRow["ExchangeCode"] = "FONSE";
                                    else if (tablename.Trim().ToUpper().Equals("BSE") && (exchagechk.Trim().Contains("~F") || exchagechk.Trim().Contains("~O") || exchagechk.Trim().Contains("~S")))
                                        newRow["ExchangeCode"] = "FOBSE";
                                    else
                                        newRow["ExchangeCode"] = tablename.Trim().ToString();
                                    newRow["InstrumentName"] = objDataReader["InstrumentName"].ToString();
                                    // InstrumentType comes from the first letter of
                                    // InstrumentName: O gives OPTION, F gives FUTURE, and any
                                    // other letter leaves the column unset.
                                    if (objDataReader["InstrumentName"].ToString().StartsWith("O"))
                                        newRow["InstrumentType"] = "OPTION";
                                    else if (objDataReader["InstrumentName"].ToString().StartsWith("F"))
                                        newRow["InstrumentType"] = "FUTURE";
                                    else if (objDataReader["InstrumentName"].ToString().StartsWith("O"))
                                        newRow["InstrumentType"] = "OPTION";
                                    newRow["Token"] = objDataReader["Token"].ToString();
                                    newRow["Symbol"] = objDataReader["ShortName"].ToString();
                                    // ExpiryText holds the contract name, which the refresh loops
                                    // below use to look the token up again.
                                    newRow["ExpiryText"] = objDataReader["ContractName"].ToString();
                                    newRow["isBlankRow"] = "FALSE";
                                    _dsPortFolioDetails.Tables[0].Rows.Add(newRow);
                                }
                                // Closing here and disposing at the end of the using block both
                                // apply; a closed reader is simply disposed.
                                objDataReader.Close();
                            }
                        }
                    }
                }
                string query = string.Empty;
                // The same refresh pass as in GetExchangeName, run over the rows just built from
                // the keys.
                if (MaintainExpiryScripPortfolio == true)
                {
                    try
                    {
                        foreach (DataRow row in _dsPortFolioDetails.Tables[0].Rows)
                        {
                            if (row != null)
                            {
                                // Cash NSE and BSE rows are skipped by this test, so only
                                // derivative and other-exchange rows are looked up again.
                                if (!row.ItemArray[0].ToString().Equals("NSE") && !row.ItemArray[0].ToString().Equals("BSE") && !string.IsNullOrEmpty(row.ItemArray[0].ToString()) && !string.IsNullOrEmpty(row.ItemArray[5].ToString()))
                                {
                                    if (string.IsNullOrEmpty(row.ItemArray[5].ToString().Trim()))
                                    {
                                        query = "Select token from " + row.ItemArray[0] + "ScripMaster" + "  where Token = '" + row.ItemArray[3] + "'";
                                    }
                                    else
                                    {
                                        query = "Select token from " + row.ItemArray[0] + "ScripMaster" + "  where ContractName = '" + row.ItemArray[5] + "'";
                                    }

                                    // FONSE and FOBSE rows reach FONSEScripMaster and
                                    // FOBSEScripMaster here, because the exchange code is used as
                                    // the table prefix.
                                    object ExResult = _dbHelper.ExecuteScalar(query, CommandType.Text);
                                    if (ExResult != null)
                                    {
                                        row["Token"] = Convert.ToInt32(ExResult);
                                    }
                                    else
                                    {
                                        row["Token"] = 0;
                                    }
                                }
                            }

                        }

                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.Errorlog("GetPortfolioDetails :" + ex.Message + ex.StackTrace);
                    }
                }
                else
                {
                    try
                    {
                        foreach (DataRow row in _dsPortFolioDetails.Tables[0].Rows)
                        {
                            if (row != null)
                            {
                                // Without MaintainExpiryScripPortfolio, only SPREAD rows are
                                // looked up again.
                                if (row["InstrumentName"].ToString().Equals("SPREAD"))
                                {

                                    if (!row.ItemArray[0].ToString().Equals("NSE") && !row.ItemArray[0].ToString().Equals("BSE") && !string.IsNullOrEmpty(row.ItemArray[0].ToString()) && !string.IsNullOrEmpty(row.ItemArray[5].ToString()))
                                    {
                                        if (string.IsNullOrEmpty(row.ItemArray[5].ToString().Trim()))
                                        {
                                            query = "Select token from " + row.ItemArray[0] + "ScripMaster" + "  where Token = '" + row.ItemArray[3] + "'";
                                        }
                                        else
                                        {
                                            query = "Select token from " + row.ItemArray[0] + "ScripMaster" + "  where ContractName = '" + row.ItemArray[5] + "'";
                                        }
                                        object ExResult = _dbHelper.ExecuteScalar(query, CommandType.Text);
                                        if (ExResult != null)
                                        {
                                            row["Token"] = Convert.ToInt32(ExResult);
                                        }
                                        else
                                        {
                                            row["Token"] = 0;
                                        }
                                    }
                                }
                            }


                        }

                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.Errorlog("GetPortfolioDetails :" + ex.Message + ex.StackTrace);
                    }
                }
            }
            catch (Exception ex)
            {
                // Outer catch for the key loop. Inner refresh errors are logged by the inner
                // catches, so this one sees failures from building the rows.
                ErrorLogger.Errorlog("GetServerPortfolioDetails :" + ex.Message + ex.StackTrace);
            }
            if (_dsPortFolioDetails != null && _dsPortFolioDetails.Tables != null && _dsPortFolioDetails.Tables.Count > 0)
                return _dsPortFolioDetails.Tables[0];
            else return null;
        }
        /// <summary>
        ///  fetch Whether any scrip in the grid present.
        /// </summary>
        /// <param name="portfolioID"></param>
        /// <returns></returns>
        public string GetGridInfo(int portfolioID)
        {
            // ExecuteScalar takes IsGrid from whichever detail row of this portfolio the database
            // returns first, since the query has no ORDER BY.
            string query = "SELECT IsGrid from PortFolioDetails where portfolioId = " + portfolioID;
            object objGridInfo = _dbHelper.ExecuteScalar(query);
            // No detail rows give "FALSE", while a NULL IsGrid gives an empty string.
            return objGridInfo == null ? "FALSE" : objGridInfo.ToString();
        }
        public string GetContarctName(string sqlQuery)
        {
            // Runs the caller's complete SQL text and returns the first column of the first row as
            // text.
            Object name = _dbHelper.ExecuteScalar(sqlQuery);
            // "" stands for no row, so an empty name and a missing row look the same.
            return name == null ? "" : name.ToString();
        }
        //used to get the Strategy Portfolio from Portfolio which is created by selecting Strategy portfolio
        public DataTable GetStrategyPortfolio(int portfolioID)
        {
            // Rows with Status 'Deleted' are left out. Rows with a NULL status are dropped too,
            // because <> compared with NULL is not true.
            string query = "SELECT ExchangeCode,InstrumentType,Token,symbol from PortFolioDetails where status <> 'Deleted' and  portfolioId = " + portfolioID + " Order By SequenceId";
            _dsPortFolioDetails = _dbHelper.ExecuteDataSet(query, CommandType.Text);
            // The null result applies only when no table came back; an unknown id gives an empty
            // table.
            if (_dsPortFolioDetails != null && _dsPortFolioDetails.Tables != null && _dsPortFolioDetails.Tables.Count > 0)
                return _dsPortFolioDetails.Tables[0];
            else
                return null;
        }

        /// <summary>
        /// Builds a SELECT head chosen from the exchange code, instrument type, whether both
        /// instrument name and symbol were given, the expiry marker and the database provider. It
        /// then appends a WHERE clause from whichever filters are non-empty. Several result columns
        /// are the caller's own values repeated as literals, so every returned row carries them.
        /// </summary>
        public DataSet GetSecurities(string exchangeCode, string instrumentType, string instrumentName, string scripCode,
                                     string symbol, string series, string marketType, string expiryDate, double strikeprice,
                                     string optionType, string strexpdate)
        {
            DataSet _Securities = null;
            string _query = string.Empty;
            switch (exchangeCode)
            {
                case ("NSE"):
                    {
                        // EQUITIES reads NSEScripMaster and returns expiryDate, strikeprice and
                        // optionType as fixed text columns instead of table columns.
                        if (instrumentType.Equals("EQUITIES"))
                        {
                            _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,Series,'" +
                                expiryDate + "' as ExpiryDate, '" + strikeprice + "' as StrikePrice,'" + optionType + "' as OptionType, '" +
                                instrumentType + "' as InstrumentType,'" + instrumentName + "' as InstrumentName from NSEScripMaster ";
                        }
                        // OPTIONS and FUTURES both read FONSEScripMaster. An instrumentType
                        // matching none of these three leaves the head empty for NSE.
                        if (instrumentType.Equals("OPTIONS") || instrumentType.Equals("FUTURES"))
                        {
                            if (!instrumentName.Equals(string.Empty) && !symbol.Equals(string.Empty))
                            {
                                // With expiryDate "A", the Code, Symbol and ExpiryDate columns are
                                // the caller's scripCode, symbol and strexpdate repeated on every
                                // row, and the expiry filter below is skipped. StrikePrice still
                                // comes from the table.
                                if (expiryDate.Equals("A"))
                                {
                                    _query = "Select '" + exchangeCode + "' as Exchange, '" + scripCode + "' as Code,'" + symbol +
                                        "' as Symbol,'' as Series,'" + strexpdate + "' as ExpiryDate, StrikePrice as StrikePrice,'" + optionType +
                                        "' as OptionType, '" + instrumentType + "' as InstrumentType, '" + instrumentName +
                                        "' as InstrumentName from FONSEScripMaster ";
                                }
                                else
                                {
                                    // The provider flags choose how Expirydate is formatted as
                                    // day, abbreviated month and year run together in upper case.
                                    // SQL Server uses convert style 106 with its spaces removed,
                                    // and MySQL uses %d%b%Y. If neither flag is set, the head
                                    // stays empty.
                                    if (ConfigurationService.IsDataBaseProviderSqlExpress)
                                    {
                                        _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series, UPPER(replace(convert(varchar,Expirydate,106),' ','')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType,'" + instrumentType + "' as InstrumentType, '" +
                                            instrumentName + "' as InstrumentName from FONSEScripMaster ";
                                    }
                                    else if (ConfigurationService.IsDataBaseProviderMySql)
                                    {
                                        _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series,Upper(DATE_format(Expirydate,'%d%b%Y')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType, '" + instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from FONSEScripMaster ";
                                    }
                                }
                            }
                            else
                            {
                                {
                                    // Without both instrument name and symbol, the same
                                    // provider-formatted head is used, and the filters below alone
                                    // narrow the rows.
                                    if (ConfigurationService.IsDataBaseProviderSqlExpress)
                                    {
                                        _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series, UPPER(replace(convert(varchar,Expirydate,106),' ','')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType, '" + instrumentType + "' as InstrumentType, '" +
                                            instrumentName + "' as InstrumentName from FONSEScripMaster ";

                                    }
                                    else if (ConfigurationService.IsDataBaseProviderMySql)
                                    {
                                        _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series,Upper(DATE_format(Expirydate,'%d%b%Y')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType, '" + instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from FONSEScripMaster ";
                                    }
                                }
                            }

                        }
                        break;
                    }
                // The MCXSXEQ case mirrors NSE, reading MCXSXEQScripMaster for equities with an
                // empty Series column.
                case ("MCXSXEQ"):
                    {
                        if (instrumentType.Equals("EQUITIES"))
                        {
                            _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series,'" +
                                expiryDate + "' as ExpiryDate, '" + strikeprice + "' as StrikePrice,'" + optionType + "' as OptionType,'" +
                                instrumentType + "' as InstrumentType,'" + instrumentName + "' as InstrumentName from MCXSXEQScripMaster ";
                        }
                        if (instrumentType.Equals("OPTIONS") || instrumentType.Equals("FUTURES"))
                        {
                            // Derivatives requested under MCXSXEQ are read from MCXSXFOScripMaster
                            // and labelled MCXSXFO in the Exchange column.
                            exchangeCode = "MCXSXFO";
                            if (!instrumentName.Equals(string.Empty) && !symbol.Equals(string.Empty))
                            {
                                if (expiryDate.Equals("A"))
                                {
                                    _query = "Select '" + exchangeCode + "' as Exchange, '" + scripCode + "' as Code,'" + symbol +
                                        "' as Symbol,'' as Series,'" + strexpdate + "' as ExpiryDate, StrikePrice as StrikePrice,'" + optionType +
                                        "' as OptionType ,'" + instrumentType + "' as InstrumentType, '" + instrumentName +
                                        "' as InstrumentName from MCXSXFOScripMaster ";
                                }
                                else
                                {
                                    if (ConfigurationService.IsDataBaseProviderSqlExpress)
                                    {
                                        // This head lists InstrumentType before Symbol and takes
                                        // InstrumentName from the table, so its column order
                                        // differs from the NSE and BSE heads. Callers that read
                                        // columns by name are unaffected.
                                        _query = "Select '" + exchangeCode + "' as Exchange, Token as Code,'" + instrumentType + "' as InstrumentType, InstrumentName,ShortName as Symbol,'' as Series, UPPER(replace(convert(varchar,Expirydate,106),' ','')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType from MCXSXFOScripMaster ";
                                    }
                                    else if (ConfigurationService.IsDataBaseProviderMySql)
                                    {
                                        _query = "Select '" + exchangeCode + "' as Exchange, Token as Code,'" + instrumentType + "' as InstrumentType, InstrumentName,ShortName as Symbol,'' as Series,Upper(DATE_format(Expirydate,'%d%b%Y'))  as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType from MCXSXFOScripMaster ";
                                    }
                                }
                            }
                            else
                            {
                                {
                                    if (ConfigurationService.IsDataBaseProviderSqlExpress)
                                    {
                                        _query = "Select '" + exchangeCode + "' as Exchange, Token as Code,'" + instrumentType + "' as InstrumentType,instrumentName as InstrumentName,ShortName as Symbol,'' as Series, UPPER(replace(convert(varchar,Expirydate,106),' ','')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType from MCXSXFOScripMaster ";
                                    }
                                    else if (ConfigurationService.IsDataBaseProviderMySql)
                                    {
                                        _query = "Select '" + exchangeCode + "' as Exchange, Token as Code,'" + instrumentType + "' as InstrumentType,instrumentName as InstrumentName,ShortName as Symbol,'' as Series,Upper(DATE_format(Expirydate,'%d%b%Y')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType from MCXSXFOScripMaster ";
                                    }
                                }
                            }
                        }
                        break;
                    }
                case ("NSEL"):
                    {
                        // NSEL has one head for every instrument type, repeating expiry, strike
                        // and option type as literals.
                        _query = "Select '" + exchangeCode + "' as Exchange, Token as Code,'" + instrumentType + "' as InstrumentType,'" +
                            instrumentName + "' as InstrumentName, ShortName as Symbol,'" + expiryDate + "' as ExpiryDate, '" + strikeprice + "' as StrikePrice,'" + optionType + "' as OptionType from NSELScripMaster ";
                        break;
                    }
                case ("BSE"):
                    {
                        // The BSE case mirrors NSE, reading BSEScripMaster for equities and
                        // FOBSEScripMaster for options and futures.
                        if (instrumentType.Equals("EQUITIES"))
                        {
                            _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,Series,'" +
                                expiryDate + "' as ExpiryDate, '" + strikeprice + "' as StrikePrice,'" + optionType + "' as OptionType ,'" +
                                instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from BSEScripMaster ";
                        }
                        if (instrumentType.Equals("OPTIONS") || instrumentType.Equals("FUTURES"))
                        {
                            if (!instrumentName.Equals(string.Empty) && !symbol.Equals(string.Empty))
                            {
                                if (expiryDate.Equals("A"))
                                {
                                    _query = "Select '" + exchangeCode + "' as Exchange, '" + scripCode + "' as Code,'" + symbol +
                                        "' as Symbol,'' as Series,'" + strexpdate + "' as ExpiryDate, StrikePrice as StrikePrice,'" + optionType +
                                        "' as OptionType ,'" + instrumentType + "' as InstrumentType, '" + instrumentName +
                                        "' as InstrumentName  from FOBSEScripMaster ";
                                }
                                else
                                {
                                    if (ConfigurationService.IsDataBaseProviderSqlExpress)
                                    {
                                        _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series, UPPER(replace(convert(varchar,Expirydate,106),' ','')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType, '" + instrumentType + "' as InstrumentType, '" +
                                            instrumentName + "' as InstrumentName from FOBSEScripMaster ";
                                    }
                                    else if (ConfigurationService.IsDataBaseProviderMySql)
                                    {
                                        _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series,Upper(DATE_format(Expirydate,'%d%b%Y')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType, '" + instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from FOBSEScripMaster ";
                                    }
                                }
                            }
                            else
                            {
                                {
                                    if (ConfigurationService.IsDataBaseProviderSqlExpress)
                                    {
                                        _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series, UPPER(replace(convert(varchar,Expirydate,106),' ','')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType, '" + instrumentType + "' as InstrumentType, '" +
                                            instrumentName + "' as InstrumentName from FOBSEScripMaster ";
                                    }
                                    else if (ConfigurationService.IsDataBaseProviderMySql)
                                    {
                                        _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series,Upper(DATE_format(Expirydate,'%d%b%Y')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType, '" + instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from FOBSEScripMaster ";
                                    }
                                }
                            }
                        }
                        break;
                    }
                case ("NCDEX"):
                    {
                        if (instrumentType.Equals("EQUITIES"))
                        {
                            _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series,'" + expiryDate +
                                "' as ExpiryDate, '" + strikeprice + "' as StrikePrice,'" + optionType + "' as OptionType, '" + instrumentType + "' as InstrumentType, '" + instrumentName +
                                "' as InstrumentName from NCDEXScripMaster ";
                        }
                        else if (instrumentType.Equals("FUTURES"))
                        {
                            // NCDEX futures heads select no StrikePrice column, and the non-"A"
                            // heads select no OptionType either.
                            if (!instrumentName.Equals(string.Empty) && !symbol.Equals(string.Empty))
                            {
                                if (expiryDate.Equals("A"))
                                {
                                    _query = "Select '" + exchangeCode + "' as Exchange, '" + scripCode + "' as Code,'" + symbol +
                                        "' as Symbol,'' as Series,'" + strexpdate + "' as ExpiryDate,'" + optionType + "' as OptionType, '" + instrumentType + "' as InstrumentType, '" +
                                        instrumentName + "' as InstrumentName from NCDEXScripMaster ";
                                }
                                else
                                {
                                    if (ConfigurationService.IsDataBaseProviderSqlExpress)
                                    {
                                        _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series, UPPER(replace(convert(varchar,Expirydate,106),' ','')) as ExpiryDate,'" + instrumentType + "' as InstrumentType, '" +
                                            instrumentName + "' as InstrumentName from NCDEXScripMaster ";

                                    }
                                    else if (ConfigurationService.IsDataBaseProviderMySql)
                                    {
                                        _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series,Upper(DATE_format(Expirydate,'%d%b%Y')) as ExpiryDate,'" + instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from NCDEXScripMaster ";
                                    }
                                }
                            }
                            else
                            {
                                {
                                    if (ConfigurationService.IsDataBaseProviderSqlExpress)
                                    {
                                        _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series, UPPER(replace(convert(varchar,Expirydate,106),' ','')) as ExpiryDate,'" +
                                            instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from NCDEXScripMaster ";
                                    }
                                    else if (ConfigurationService.IsDataBaseProviderMySql)
                                    {
                                        _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series,Upper(DATE_format(Expirydate,'%d%b%Y')) as ExpiryDate,'" + instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from NCDEXScripMaster ";
                                    }
                                }
                            }
                        }
                        else if (instrumentType.Equals("OPTIONS"))
                        {
                            // NCDEX options return null at once, before any filter or parameter is
                            // added, so callers must handle a null DataSet.
                            return _Securities;
                        }
                        break;
                    }
                case ("MCX"):
                    {
                        // MCX and COMNSE ignore instrumentType and the name-and-symbol test; only
                        // the provider selects the head.
                        if (ConfigurationService.IsDataBaseProviderSqlExpress)
                        {
                            _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series,UPPER(replace(convert(varchar,Expirydate,106),' ','')) as ExpiryDate,'" +
                                instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from MCXScripMaster ";
                        }
                        else if (ConfigurationService.IsDataBaseProviderMySql)
                        {
                            _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series,Upper(DATE_format(Expirydate,'%d%b%Y')) as ExpiryDate,'" + instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from MCXScripMaster ";
                        }
                        break;
                    }
                case ("COMNSE"):
                    {
                        if (ConfigurationService.IsDataBaseProviderSqlExpress)
                        {
                            _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series,UPPER(replace(convert(varchar,Expirydate,106),' ','')) as ExpiryDate,'" +
                                instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from COMNSEScripMaster ";
                        }
                        else if (ConfigurationService.IsDataBaseProviderMySql)
                        {
                            _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series,Upper(DATE_format(Expirydate,'%d%b%Y')) as ExpiryDate,'" + instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from COMNSEScripMaster ";
                        }
                        break;
                    }
                case ("CDNSE"):
                    {
                        // Reads as "both instrumentName and symbol are non-empty", the same test
                        // the other exchanges write without the outer negation.
                        if (!(instrumentName.Equals(string.Empty) || symbol.Equals(string.Empty)))
                        {
                            if (expiryDate.Equals("A"))
                            {
                                // Only this head adds an Expiry column, which holds the literal
                                // "A" because that is the expiryDate value on this path.
                                _query = "Select '" + exchangeCode + "' as Exchange, '" + scripCode + "' as Code,'" + symbol +
                                    "' as Symbol,'' as Series,'" + strexpdate + "' as ExpiryDate, StrikePrice as StrikePrice,'" + optionType +
                                    "' as OptionType , '" + instrumentType + "' as InstrumentType, '" + instrumentName +
                                    "' as InstrumentName,'" + expiryDate + "' as Expiry from CDNSEScripMaster ";
                            }
                            else
                            {
                                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                                {
                                    _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series, UPPER(replace(convert(varchar,Expirydate,106),' ','')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType , '" +
                                        instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from CDNSEScripMaster ";
                                }
                                else if (ConfigurationService.IsDataBaseProviderMySql)
                                {
                                    _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series, Upper(DATE_format(Expirydate,'%d%b%Y')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType , '" + instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from CDNSEScripMaster ";
                                }
                            }
                        }
                        else
                        {
                            {
                                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                                {
                                    _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series, UPPER(replace(convert(varchar,Expirydate,106),' ','')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType , '" +
                                        instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from CDNSEScripMaster ";

                                }
                                else if (ConfigurationService.IsDataBaseProviderMySql)
                                {
                                    _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series, Upper(DATE_format(Expirydate,'%d%b%Y')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType , '" + instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from CDNSEScripMaster ";

                                }
                            }
                        }
                        break;
                    }
                case ("CDBSE"):
                    {
                        // CDBSE and MCXSX below repeat the CDNSE structure against their own scrip
                        // master tables.
                        if (!(instrumentName.Equals(string.Empty) || symbol.Equals(string.Empty)))
                        {
                            if (expiryDate.Equals("A"))
                            {
                                _query = "Select '" + exchangeCode + "' as Exchange, '" + scripCode + "' as Code,'" + symbol +
                                    "' as Symbol,'' as Series,'" + strexpdate + "' as ExpiryDate, StrikePrice as StrikePrice,'" + optionType +
                                    "' as OptionType , '" + instrumentType + "' as InstrumentType, '" + instrumentName +
                                    "' as InstrumentName from CDBSEScripMaster ";
                            }
                            else
                            {
                                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                                {
                                    _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series, UPPER(replace(convert(varchar,Expirydate,106),' ','')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType , '" +
                                        instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from CDBSEScripMaster ";
                                }
                                else if (ConfigurationService.IsDataBaseProviderMySql)
                                {
                                    _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series, Upper(DATE_format(Expirydate,'%d%b%Y')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType , '" + instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from CDBSEScripMaster ";

                                }
                            }
                        }
                        else
                        {
                            {
                                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                                {
                                    _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series, UPPER(replace(convert(varchar,Expirydate,106),' ','')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType , '" +
                                        instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from CDBSEScripMaster ";
                                }
                                else if (ConfigurationService.IsDataBaseProviderMySql)
                                {
                                    _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series, Upper(DATE_format(Expirydate,'%d%b%Y')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType , '" + instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from CDBSEScripMaster ";

                                }
                            }
                        }
                        break;
                    }
                case ("MCXSX"):
                    {
                        if (!(instrumentName.Equals(string.Empty) || symbol.Equals(string.Empty)))
                        {
                            if (expiryDate.Equals("A"))
                            {
                                _query = "Select '" + exchangeCode + "' as Exchange, '" + scripCode + "' as Code,'" + symbol +
                                    "' as Symbol,'' as Series,'" + strexpdate + "' as ExpiryDate, StrikePrice as StrikePrice,'" + optionType +
                                    "' as OptionType , '" + instrumentType + "' as InstrumentType, '" + instrumentName +
                                    "' as InstrumentName from MCXSXScripMaster ";
                            }
                            else
                            {
                                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                                {
                                    _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series, UPPER(replace(convert(varchar,Expirydate,106),' ','')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType , '" +
                                        instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from MCXSXScripMaster ";
                                }
                                else if (ConfigurationService.IsDataBaseProviderMySql)
                                {
                                    _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series, Upper(DATE_format(Expirydate,'%d%b%Y')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType , '" + instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from MCXSXScripMaster ";

                                }
                            }
                        }
                        else
                        {
                            {
                                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                                {
                                    _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series, UPPER(replace(convert(varchar,Expirydate,106),' ','')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType , '" +
                                        instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from MCXSXScripMaster ";
                                }
                                else if (ConfigurationService.IsDataBaseProviderMySql)
                                {
                                    _query = "Select '" + exchangeCode + "' as Exchange, Token as Code, ShortName as Symbol,'' as Series, Upper(DATE_format(Expirydate,'%d%b%Y')) as ExpiryDate, StrikePrice as StrikePrice, OptionType as OptionType , '" + instrumentType + "' as InstrumentType, '" + instrumentName + "' as InstrumentName from MCXSXScripMaster ";

                                }
                            }
                        }
                        break;
                    }
            }


            // Filters are joined with addAnd, so the first one gets no leading And. Example:
            // instrumentName "FUT" and symbol "AB" give "InstrumentName LIKE @instrumentName And
            // ShortName LIKE @symbol", bound to "FUT%" and "AB%".
            string whereClause = string.Empty;

            if (!instrumentName.Equals(String.Empty))
            {
                whereClause = addAnd(whereClause) + " InstrumentName LIKE @instrumentName";
                // The % is appended to the value rather than the SQL, so instrument name and
                // symbol match as prefixes.
                _dbHelper.AddParameter("@instrumentName", instrumentName + "%");
            }
            if (!scripCode.Equals(string.Empty))
            {
                whereClause = addAnd(whereClause) + " Token = @scripCode";
                // scripCode is compared with the Token column exactly.
                _dbHelper.AddParameter("@scripCode", scripCode);
            }
            if (!symbol.Equals(string.Empty))
            {
                whereClause = addAnd(whereClause) + " ShortName LIKE @symbol";
                _dbHelper.AddParameter("@symbol", symbol + "%");
            }
            // A series of "(ALL)" and an empty series both mean no series filter.
            if (!series.Equals(String.Empty) && series != "(ALL)")
            {
                whereClause = addAnd(whereClause) + " series = @series";
                _dbHelper.AddParameter("@series", series);
            }
            // Exactly 0.0 means no strike filter. Any other value is written into the SQL through
            // the double's default string form.
            if (!strikeprice.Equals(0.0))
            {
                whereClause = addAnd(whereClause) + " StrikePrice= " + strikeprice;
            }
            // As with series, "(ALL)" and an empty option type leave the option type unfiltered.
            if (!optionType.Equals(String.Empty) && !optionType.Equals("(ALL)"))
            {
                whereClause = addAnd(whereClause) + " OptionType = @optionType";
                _dbHelper.AddParameter("@optionType", optionType);
            }
            // Expiry filtering applies only to real dates, so empty and "A" skip it. SQL Server
            // compares the text directly, while MySQL parses it as month/day/year with
            // STR_TO_DATE, so callers must pass that form there.
            if (!expiryDate.Equals(string.Empty) && !expiryDate.Equals("A"))
            {
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    whereClause = addAnd(whereClause) + " ExpiryDate = '" + expiryDate + "'";
                }
                else if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    whereClause = addAnd(whereClause) + " ExpiryDate = STR_TO_DATE('" + expiryDate + "','%m/%d/%Y')";
                }
            }            
            // WHERE is appended only when at least one filter was added.
            if (!string.IsNullOrEmpty(whereClause))
            {
                _query = _query + " Where " + whereClause;
            }

            // The parameters were added above and this is the next call on the helper, so no other
            // helper call may be placed between building the clause and this execution.
            _Securities = _dbHelper.ExecuteDataSet(_query, CommandType.Text);
            return _Securities;
        }
        /// <summary>
        /// To get expiryDate in a Query .
        /// </summary>
        /// <returns></returns>
        private string setExpiryDateWhereCondition()
        {
            // Returns a condition keeping expiries later than one day before now, written in the
            // active provider's syntax. With neither provider flag set it returns an empty string.
            string Query = "";
            if (ConfigurationService.IsDataBaseProviderSqlExpress)
            {
                Query = " (ExpiryDate) > DateAdd(day,-1,getdate())";
            }
            else if (ConfigurationService.IsDataBaseProviderMySql)
            {
                Query = " (ExpiryDate) >  DATE_ADD(now(),INTERVAL -1 DAY)";
            }
            return Query;
        }
        // To get the Option type 
        public DataTable GetOptionType(string ScriptName, string symbol, string exchange)
        {
            // Builds a shortname query on the chosen exchange's scrip master; NSE means the
            // derivatives table FONSEScripMaster. For an exchange not listed, the text stays
            // empty.
            DataTable _OptionType = null;
            string _query = "";
            if (exchange.Equals("NSE"))
            {
                _query = "select shortname from FONSEScripMaster ";
            }
            else if (exchange.Equals("NSEL"))
            {
                _query = "select shortname from NSELScripMaster ";
            }
            else if (exchange.Equals("NCDEX"))
            {
                _query = "select shortname from NCDEXScripMaster ";
            }
            else if (exchange.Equals("MCX"))
            {
                _query = "select shortname from MCXScripMaster ";
            }
            else if (exchange.Equals("COMNSE"))
            {
                _query = "select shortname from COMNSEScripMaster ";
            }
            else if (exchange.Equals("CDNSE"))
            {
                _query = "select shortname from CDNSEScripMaster ";
            }
            else if (exchange.Equals("CDBSE"))
            {
                _query = "select shortname from CDBSEScripMaster ";
            }
            else if (exchange.Equals("MCXSX"))
            {
                _query = "select shortname from MCXSXScripMaster ";
            }
            string whereClause;
            // With a ScriptName, MCX treats it as a Token value written without quotes, so it must
            // be numeric text. Other exchanges match it against InstrumentName. Both also require
            // ShortName to equal symbol.
            if (!ScriptName.Equals(string.Empty))
            {
                if (exchange.Equals("MCX"))
                {
                    whereClause = " Token = " + ScriptName + " and ShortName = '" + symbol + "'";
                    _query = _query + " Where " + whereClause;
                }
                else
                {
                    whereClause = " InstrumentName = '" + ScriptName + "' and ShortName = '" + symbol + "'";
                    _query = _query + " Where " + whereClause;
                }
            }
            else if (exchange.Equals("MCX") || exchange.Equals("COMNSE"))
            {
                whereClause = "ShortName LIKE '" + symbol + "%'";
                _query = _query + " Where " + whereClause;
            }
            _dsOptionType = _dbHelper.ExecuteDataSet(_query, CommandType.Text);
            // Only Tables[0] is returned; the DataSet stays in _dsOptionType.
            _OptionType = _dsOptionType.Tables[0];
            return _OptionType;
        }
        // To get the Strike Price
        public DataTable GetStrikePrice(string symbol)
        {
            //No Null Check for symbol in Query as it may contain Value.
            symbol = symbol + '%';
            // The % appended above makes this a prefix match, so "AB" becomes "AB%". The single ?
            // placeholder takes the one parameter added next.
            string _query = "select Token,StrikePrice from FONSEScripMaster where ShortName like ? ";
            _dbHelper.AddParameter("ShortName", symbol);
            _dsStrikePrice = _dbHelper.ExecuteDataSet(_query, CommandType.Text);
            return _dsStrikePrice.Tables[0];
        }

        public DataSet GetInstrumentDetails()
        {
            // Returns the Instrument lookup table of ids and types, with no filter.
            string _Query = "select InstrumentId,InstrumentType from Instrument";
            return _dbHelper.ExecuteDataSet(_Query);
        }
        /// <summary>
        /// to save StrategyPortfolio in the db
        /// </summary>
        /// <param name="portfolioName"></param> name of the PortfolioMaster for which Strategy is to be saved
        /// <param name="strategyName"></param> name of the Strategy Portfolio saved
        /// <returns></returns>
        public int SaveStrategyPortfolio(string portfolioName,string strategyName,bool _isExist)
        {
            // The return value is the insert's count only; the delete count is overwritten.
            int rowsAffected = 0;
            // When _isExist is true, the old pairing is deleted before the new one is inserted, so
            // each name keeps one strategy.
            if (_isExist)
            {
                string Query1 = "Delete from StrategyPortfolio where PortfolioName = @PortfolioName";
                // A trailing space is appended to the name in both the delete and the insert so
                // the two match, for example "Alpha" is stored and deleted as "Alpha ". Any other
                // reader of StrategyPortfolio sees the padded name.
                _dbHelper.AddParameter("@PortfolioName", portfolioName + " ");
                rowsAffected = _dbHelper.ExecuteNonQuery(Query1, ConnectionState.KeepOpen);
            }
            string Query = "Insert into StrategyPortfolio(PortfolioName,StrategyName) Values (@PortfolioName,@StrategyName)";
            // The name parameter is added again because the insert is a separate execution from
            // the delete above.
            _dbHelper.AddParameter("@PortfolioName", portfolioName + " ");
            _dbHelper.AddParameter("@StrategyName", strategyName);
            rowsAffected = _dbHelper.ExecuteNonQuery(Query, ConnectionState.KeepOpen);
            return rowsAffected;
        }
   
        /// <summary>
        /// Gives the portfolio named oldName the name newName.
        /// </summary>
        public int RenamePortFolio(string oldName, string newName)
        {
            // Renames every master named oldName and returns how many rows changed, so 0 means no
            // master had that name. Detail rows link by id and follow the rename, while
            // StrategyPortfolio rows, which store names, are not updated.
            _dbHelper.AddParameter("@newName", newName);
            _dbHelper.AddParameter("@oldName", oldName);
            return _dbHelper.ExecuteNonQuery("UPDATE PortfolioMaster SET portfolioName = @newName WHERE portfolioName = @oldName", CommandType.Text);
        }

        public int RemovePortFolio(int portFolioId)
        {
            // Deletes the master row and then its detail rows, returning the sum: one master and
            // five details give 6. The two deletes are separate statements, so a failure in the
            // second leaves the details without their master.
            string query = "DELETE FROM PortfolioMaster" +
                            " WHERE portfolioId = " + portFolioId;
            int rowAffected = _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);
            query = "DELETE FROM PortFolioDetails" +
                           " WHERE portfolioId = " + portFolioId;
            rowAffected += _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);

            // Any non-positive total is reported as 0, so 0 means nothing was removed.
            if (rowAffected > 0)
            {
                return rowAffected;
            }
            return 0;
        }
        /// <summary>
        ///  To save IsServerSideportfolio
        /// </summary>
        /// <param name="IsSererSide"></param>
        public void SaveIsServerOrLocalPortfolio(bool IsSererSide)
        {
            // Any failure is swallowed, so callers get no sign that the preference was not saved.
            try
            {
                // Convert.ToInt32 writes true as 1 and false as 0 into the preference value.
                string query = "UPDATE PreferencesSetting set PreferenceValue = " + Convert.ToInt32(IsSererSide)
                    + " where PreferenceType='OtherPreferences' and preferenceKey='IsServerSideportfolio'";
                _dbHelper.ExecuteNonQuery(query, CommandType.Text);
            }
            catch { }
        }

        public int RemovePortFoliodetails(string portfolioName)
        {
            // When the name is unknown the id is 0, so the delete targets detail rows with
            // portfolioId 0.
            int portfolioId = GetPortFoiloID(portfolioName);
            string query = "DELETE FROM PortFolioDetails" +
                           " WHERE portfolioId = " + portfolioId;
            // Only detail rows are removed; the master row stays, so the portfolio remains listed
            // but empty.
            int rowAffected = _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);

            if (rowAffected > 0)
            {
                return rowAffected;
            }
            return 0;

        }

        /// <summary>
        /// To save Index PortFolio details
        /// </summary>
        /// <param name="tblIndexes"></param>
        public void SaveIndexPortFolio(DataTable tblIndexes)
        {
            string query = string.Empty;
            int portfolioId;
            // Uses the master named 'Index', creating it if missing.
            portfolioId = GetPortFoiloID("Index");
            if (portfolioId == 0)
            {
                //To save the PortFolioMaster
                query = "INSERT INTO PortfolioMaster(PortfolioName) VALUES (@PortfolioName)";
                // Only the name is set, so IsMarketWatchPortfolio is left out of the insert.
                // GetPortFolio and GetArbitragePortFolio exclude this master by name.
                _dbHelper.AddParameter("@PortfolioName", "Index");
                _dbHelper.ExecuteNonQuery(query, CommandType.Text);
                portfolioId = GetPortFoiloID("Index");
            }
            // Clears Index-type detail rows from every portfolio, not just the Index master,
            // before re-inserting. The table passed in therefore replaces the whole saved index
            // list.
            query = "delete from PortfolioDetails where  InstrumentType='Index'";
            _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);
            // tblIndexes must have Token and Exchange columns, the shape LoadDefaultIndices
            // returns. Each row becomes one detail row with Status 'Added', in table order, and an
            // empty table just clears the list.
            for (int i = 0; i < tblIndexes.Rows.Count; i++)
            {
                // If the master still cannot be found, the old rows are already deleted and
                // nothing is inserted.
                if (portfolioId != 0)
                {
                    DataRow dr = tblIndexes.Rows[i];
                    query = @"INSERT INTO PortfolioDetails(Token,portfolioId,
                                   exchangeCode,InstrumentType,Status) VALUES (@Token,@portfolioId,@exchangeCode,@InstrumentType,@Status)";
                    // Parameters are added per row immediately before that row's insert.
                    _dbHelper.AddParameter("@Token", dr["Token"]);
                    _dbHelper.AddParameter("@portfolioId", portfolioId);
                    _dbHelper.AddParameter("@exchangeCode", dr["Exchange"]);
                    _dbHelper.AddParameter("@InstrumentType", "Index");
                    _dbHelper.AddParameter("@Status", "Added");
                    _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);
                }
            }
        }

        public DataTable LoadDefaultIndices()
        {
            DataSet ds;
            DataTable tblIndices = new DataTable();
            // Reads the IndexMapping rows whose DisplayIndex is in a fixed list of two names.
            string _query = @"select Token,Exchange,TradingIndex,DisplayIndex from IndexMapping where
                          DisplayIndex in('SENSEX','S&P CNX NIFTY')";

            // The result table is named "IndexMaster" so it can be fetched by name below.
            ds = _dbHelper.ExecuteDataSet(_query, CommandType.Text, ConnectionState.KeepOpen, "IndexMaster");
            // With no DataSet or no tables, an empty DataTable without columns is returned instead
            // of null.
            if (ds != null && ds.Tables.Count > 0)
            {
                tblIndices = ds.Tables["IndexMaster"];
            }
            return tblIndices;
        }

        public DataTable LoadDefaultIndices(string ExchangeList)
        {
            DataSet ds;
            DataTable tblIndices = new DataTable();
            // ExchangeList is placed inside IN (...) as given, so it must already be a quoted list
            // such as "'NSE','BSE'"; an empty string gives invalid SQL.
            string _query =

                @"select Token,Exchange,TradingIndex,DisplayIndex from IndexMapping where
                          DisplayIndex in('SENSEX','NIFTY','NIFTY 50') and Exchange in (" + ExchangeList + ")";

            ds = _dbHelper.ExecuteDataSet(_query, CommandType.Text, ConnectionState.KeepOpen, "IndexMaster");
            if (ds != null && ds.Tables.Count > 0)
            {
                tblIndices = ds.Tables["IndexMaster"];
            }
            return tblIndices;
        }


        public DataTable LoadIndexPortFolio()
        {
            // Returned when the query yields no DataSet or no tables, so that case gives an empty
            // table instead of null.
            DataTable tblIndices = new DataTable();
            DataSet ds = new DataSet();
            string _query =
                @"SELECT p.Token, p.ExchangeCode AS Exchange,p.Status,  i.DisplayIndex,i.TradingIndex FROM   PortFolioDetails p INNER JOIN  IndexMapping i ON p.Token = i.Token and p.ExchangeCode = i.Exchange WHERE  p.InstrumentType = 'Index' and p.Status='Added' Order by SequenceId";
            ds = _dbHelper.ExecuteDataSet(_query, CommandType.Text, ConnectionState.KeepOpen, "IndexMaster");
            if (ds != null && ds.Tables.Count > 0)
            {
                tblIndices = ds.Tables["IndexMaster"];
            }
            return tblIndices;
        }

        public DataTable LoadIndexPortFolio(string ExchangeList)
        {
            DataTable tblIndices = new DataTable();
            DataSet ds = new DataSet();
            // A derivatives exchange also brings in the indices of its cash exchange.
            // Contains("'NSE'") includes the quotes, so "'FONSE'" alone does not count as NSE:
            // "'FONSE'" becomes "'FONSE','NSE'", while "'FONSE','NSE'" is left unchanged.
            if (ExchangeList.Contains("'FONSE'") && !ExchangeList.Contains("'NSE'"))
            {
                ExchangeList += ",'NSE'";
            }
            // The same rule for BSE: "'FOBSE'" alone gains ",'BSE'".
            if (ExchangeList.Contains("'FOBSE'") && !ExchangeList.Contains("'BSE'"))
            {
                ExchangeList += ",'BSE'";
            }

            // Because SequenceId is in the select list, DISTINCT removes only rows that are
            // identical in every selected column, SequenceId included.
            string _query =
                @"SELECT distinct p.Token,p.SequenceId, p.ExchangeCode AS Exchange,p.Status,  i.DisplayIndex,i.TradingIndex FROM   PortFolioDetails p INNER JOIN  IndexMapping i ON p.Token = i.Token and p.ExchangeCode = i.Exchange WHERE  p.InstrumentType = 'Index' and p.Status='Added' and i.Exchange in (" + ExchangeList + ") Order by SequenceId";
            ds = _dbHelper.ExecuteDataSet(_query, CommandType.Text, ConnectionState.KeepOpen, "IndexMaster");
            if (ds != null && ds.Tables.Count > 0)
            {
                tblIndices = ds.Tables["IndexMaster"];
            }
            return tblIndices;
        }

        public string GetPortFoiloName(int portfolioID)
        {
            string query = "select portfolioName from PortfolioMaster where portfolioID = " + portfolioID.ToString();
            // Convert.ToString turns both a missing row and a NULL name into an empty string, so
            // "" means not found.
            string result = Convert.ToString(_dbHelper.ExecuteScalar(query));
            return result;
        }

        public DataSet GetAllPortFolio()
        {
            // Returns every master row and column, including the Index master and every flag
            // value.
            string Query = "select * from PortfolioMaster";
            _dsPortFolio = _dbHelper.ExecuteDataSet(Query);
            return _dsPortFolio;
        }
        public DataSet GetAllPortFolioDetails()
        {
            // Returns all detail rows of all portfolios in SequenceId order, without grouping by
            // portfolio.
            string Query = "select* from PortFolioDetails Order By SequenceId ";
            _dsPortFolio = _dbHelper.ExecuteDataSet(Query);
            return _dsPortFolio;
        }

        public int SavePortFolioMaster(string portfolioName, string isMarketWatchPortFolio, string columnProfile)
        {
            int portfolioId = 0;
            string INSERTQUERY;
            // Which insert runs depends on the optional values given. No flag gives a name-only
            // insert, a flag without a profile adds IsMarketWatchPortfolio, and both add
            // ColumnProfile. A profile passed without a flag is not written.
            if (string.IsNullOrEmpty(isMarketWatchPortFolio))
            {
                INSERTQUERY = "INSERT INTO PortfolioMaster(portfolioName)" +
                              " VALUES (@portfolioName)";
                _dbHelper.AddParameter("@portfolioName", portfolioName);
            }
            else if (string.IsNullOrEmpty(columnProfile))
            {
                INSERTQUERY = "INSERT INTO PortfolioMaster(portfolioName,IsMarketWatchPortfolio)" +
                     " VALUES (@portfolioName,@isMarketWatchPortfolio)";
                _dbHelper.AddParameter("@portfolioName", portfolioName);
                _dbHelper.AddParameter("@isMarketWatchPortfolio", isMarketWatchPortFolio);
            }
            else
            {
                INSERTQUERY = "INSERT INTO PortfolioMaster(portfolioName,IsMarketWatchPortfolio,ColumnProfile)" +
                    " VALUES (@portfolioName,@isMarketWatchPortfolio,@columnProfile)";
                _dbHelper.AddParameter("@portfolioName", portfolioName);
                _dbHelper.AddParameter("@isMarketWatchPortfolio", isMarketWatchPortFolio);
                _dbHelper.AddParameter("@columnProfile", columnProfile);
            }
            try
            {
                _dbHelper.ExecuteNonQuery(INSERTQUERY, ConnectionState.KeepOpen);
                // The id is re-read by name after the insert. With several masters of the same
                // name it is whichever the database returns first, and 0 if none is found.
                portfolioId = GetPortFoiloID(portfolioName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return portfolioId;
        }

        /// <summary>
        /// Writes one detail row for an already known master id. It chooses among an Index row, a
        /// full scrip row bound by parameters and a blank row, returns the insert's row count and
        /// passes any failure to the caller.
        /// </summary>
        public int SavePortFolioDetails(int token, int portfolioID, string exchangeCode, string instrumentType,
                                    string instrumentName, string symbol, string mode, string expiry, string isBlankRow, string IsGrid,string SequenceId)
        {
            int rowAffected;
            try
            {
                String query = "";

                // Index rows keep only token, id, exchange, type and status, the columns
                // LoadIndexPortFolio joins and filters on.
                if (instrumentType.Equals("Index"))
                {
                    query = @"INSERT INTO PortfolioDetails(Token,portfolioId,
                                   exchangeCode,InstrumentType,Status) VALUES (@Token,@portfolioId,@exchangeCode,@InstrumentType,@Status)";
                    _dbHelper.AddParameter("@Token", token);
                    _dbHelper.AddParameter("@portfolioId", portfolioID);
                    _dbHelper.AddParameter("@exchangeCode", exchangeCode);
                    _dbHelper.AddParameter("@InstrumentType", "Index");
                    _dbHelper.AddParameter("@Status", mode);

                }
                else if (!exchangeCode.Equals(string.Empty) || !instrumentType.Equals(string.Empty) || !token.Equals(0))
                {
                    query = @"INSERT INTO PortfolioDetails(Token,portfolioId,exchangeCode,InstrumentType,InstrumentName,Status,Symbol,ExpiryText,isBlankRow,IsGrid) 
                            VALUES (@Token,@portfolioId,@exchangeCode,@InstrumentType,@InstrumentName,@Status,@Symbol,@ExpiryText,@isBlankRow,@IsGrid)";
                    _dbHelper.AddParameter("@Token", token);
                    _dbHelper.AddParameter("@portfolioId", portfolioID);
                    _dbHelper.AddParameter("@exchangeCode", exchangeCode);
                    _dbHelper.AddParameter("@InstrumentType", instrumentType);
                    _dbHelper.AddParameter("@InstrumentName", instrumentName);
                    _dbHelper.AddParameter("@Status", mode);
                    _dbHelper.AddParameter("@Symbol", symbol);
                    _dbHelper.AddParameter("@ExpiryText", expiry);
                    _dbHelper.AddParameter("@isBlankRow", isBlankRow);
                    _dbHelper.AddParameter("@IsGrid", IsGrid);
                }
                else
                {
                    // Blank rows put the caller's IsGrid text inside quotes next to the fixed
                    // 'EQUITIES' and 'TRUE' values.
                    query = "INSERT INTO PortfolioDetails(portfolioId,InstrumentType,isBlankRow,IsGrid) VALUES (" + portfolioID + ",'EQUITIES','TRUE','" + IsGrid + "')";
                }


                // Exactly one of the three branches has set the query, and any parameters it
                // added, before this call.
                rowAffected = _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return rowAffected;
        }

        /// <summary>
        /// Makes the same three-way choice as the overload above and writes IsGrid on full and
        /// blank rows.
        /// </summary>
        public int SavePortFolioDetails(int token, int portfolioID, string exchangeCode, string instrumentType,
                                   string instrumentName, string symbol, string mode, string expiry, string isBlankRow, string IsGrid)
        {
            int rowAffected;
            try
            {
                String query = "";

                // The Index row shape is the same in all three overloads, so LoadIndexPortFolio
                // reads them alike.
                if (instrumentType.Equals("Index"))
                {
                    query = @"INSERT INTO PortfolioDetails(Token,portfolioId,
                                   exchangeCode,InstrumentType,Status) VALUES (@Token,@portfolioId,@exchangeCode,@InstrumentType,@Status)";
                    _dbHelper.AddParameter("@Token", token);
                    _dbHelper.AddParameter("@portfolioId", portfolioID);
                    _dbHelper.AddParameter("@exchangeCode", exchangeCode);
                    _dbHelper.AddParameter("@InstrumentType", "Index");
                    _dbHelper.AddParameter("@Status", mode);

                }
                else if (!exchangeCode.Equals(string.Empty) || !instrumentType.Equals(string.Empty) || !token.Equals(0))
                {
                    query = @"INSERT INTO PortfolioDetails(Token,portfolioId,exchangeCode,InstrumentType,InstrumentName,Status,Symbol,ExpiryText,isBlankRow,IsGrid) 
                            VALUES (@Token,@portfolioId,@exchangeCode,@InstrumentType,@InstrumentName,@Status,@Symbol,@ExpiryText,@isBlankRow,@IsGrid)";
                    _dbHelper.AddParameter("@Token", token);
                    _dbHelper.AddParameter("@portfolioId", portfolioID);
                    _dbHelper.AddParameter("@exchangeCode", exchangeCode);
                    _dbHelper.AddParameter("@InstrumentType", instrumentType);
                    _dbHelper.AddParameter("@InstrumentName", instrumentName);
                    _dbHelper.AddParameter("@Status", mode);
                    _dbHelper.AddParameter("@Symbol", symbol);
                    _dbHelper.AddParameter("@ExpiryText", expiry);
                    _dbHelper.AddParameter("@isBlankRow", isBlankRow);
                    _dbHelper.AddParameter("@IsGrid", IsGrid);
                }
                else
                {
                    query = "INSERT INTO PortfolioDetails(portfolioId,InstrumentType,isBlankRow,IsGrid) VALUES (" + portfolioID + ",'EQUITIES','TRUE','" + IsGrid + "')";
                }


                rowAffected = _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return rowAffected;
        }

        /// <summary>
        /// Third overload: it has no IsGrid column, and its full-row insert writes the caller's
        /// isBlankRow text into the SQL inside quotes instead of binding parameters.
        /// </summary>
        public int SavePortFolioDetails(int token, int portfolioID, string exchangeCode, string instrumentType,
                                       string instrumentName, string symbol, string mode, string expiry, string isBlankRow)
        {
            int rowAffected;
            try
            {
                String query = "";

                if (instrumentType.Equals("Index"))
                {
                    query = @"INSERT INTO PortfolioDetails(Token,portfolioId,
                                   exchangeCode,InstrumentType,Status) VALUES (@Token,@portfolioId,@exchangeCode,@InstrumentType,@Status)";
                    _dbHelper.AddParameter("@Token", token);
                    _dbHelper.AddParameter("@portfolioId", portfolioID);
                    _dbHelper.AddParameter("@exchangeCode", exchangeCode);
                    _dbHelper.AddParameter("@InstrumentType", "Index");
                    _dbHelper.AddParameter("@Status", mode);

                }
                else if (!exchangeCode.Equals(string.Empty) || !instrumentType.Equals(string.Empty) || !token.Equals(0))
                {
                    query = @"INSERT INTO PortfolioDetails(Token,portfolioId,exchangeCode,InstrumentType,InstrumentName,Status,Symbol,ExpiryText,isBlankRow) 
                            VALUES (" + token + "," + portfolioID + ",'" + exchangeCode + "','" +
                            instrumentType +
                            "'" + ",'" + instrumentName + "'," + "'" + mode + "','" + symbol + "','" + expiry + "','" + isBlankRow + "')";
                }
                else
                {
                    // The blank row here omits IsGrid, like the blank row of the eleven-argument
                    // SavePortFolio.
                    query = "INSERT INTO PortfolioDetails(portfolioId,InstrumentType,isBlankRow) VALUES (" + portfolioID + ",'EQUITIES','TRUE')";
                }


                rowAffected = _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return rowAffected;
        }

        public int RemoveAllPortFoliodetails()
        {
            string query = "";
            // Empties PortFolioDetails for every portfolio, including the Index rows.
            query = "truncate table PortFolioDetails";
            int rowAffected = _dbHelper.ExecuteNonQuery(query, CommandType.Text, ConnectionState.KeepOpen);

            // The count the helper reports is returned, and any non-positive value is given as 0.
            if (rowAffected > 0)
            {
                return rowAffected;
            }
            return 0;
        }

        public int RemoveAllPortFolio()
        {
            string query = string.Empty;
            // Empties PortfolioMaster the same way. Detail rows stay unless
            // RemoveAllPortFoliodetails is also called.
            query = @"Truncate table PortfolioMaster";
            int rowAffected = _dbHelper.ExecuteNonQuery(query, CommandType.Text, ConnectionState.KeepOpen);
            if (rowAffected > 0)
            {
                return rowAffected;
            }
            return 0;
        }

        #region IDisposable Members

        /// <summary>
        /// To Dispose Database Instances
        /// </summary>
        public void Dispose()
        {
            // Releases the helper through Dispose(true); SuppressFinalize follows the standard
            // dispose pattern.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Private Methods


        /// <summary>
        /// To Dispose the Database Instances
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // Only the managed helper is released, and a call with disposing false does nothing.
            if (!_disposed && disposing)
            {
                if (_dbHelper != null)
                {
                    _dbHelper.Dispose();
                    // Clearing the reference lets the helper be collected and makes later method
                    // calls fail with a NullReferenceException.
                    _dbHelper = null;
                }
                _disposed = true;
            }
        }

        private Boolean BoolCheckTokenExists(int token, string instrumentType)
        {
            Int32 rowAffected;
            // True when any detail row in any portfolio has this token and instrument type; the
            // count is not limited to one portfolio.
            string query = "Select Count(*) from PortfolioDetails where Token= " + token + " and InstrumentType='" +
                           instrumentType + "'";

            // Convert.ToInt32 turns the scalar count into an int, and any count above 0 means the
            // token exists.
            rowAffected = Convert.ToInt32(_dbHelper.ExecuteScalar(query, ConnectionState.KeepOpen));
            if (rowAffected > 0)
            {
                return true;

            }
            return false;
        }

        public int GetPortFoiloID(string portfolioName)
        {
            // Central name-to-id lookup used by the save, remove and column-profile methods. They
            // all read 0 as "no such master", so a real master must not have id 0.
            string query = "select portfolioId from PortfolioMaster where portfolioName = @portfolioName";
            _dbHelper.AddParameter("@portfolioName", portfolioName);
            // ExecuteScalar returns the id of the first row the database yields, which matters
            // when several masters share a name.
            object result = _dbHelper.ExecuteScalar(query, ConnectionState.KeepOpen);
            if (result != null)
            {
                return Convert.ToInt32(result);
            }
            return 0;
        }
        private string addAnd(string strString)
        {
            // Adds a trailing And only after an existing condition, so the first condition gets
            // none.
            if (!strString.Equals(string.Empty))
            {
                return strString + " And ";
            }
            return strString;
        }

        #endregion

        public int SaveColumProfileInPortFolio(string portfolioname, string portFolioName, string _columnProfile, Int32 ismarketwatch)
        {
            try
            {
                // The id comes from portfolioname, but the update also requires the row's name to
                // equal portFolioName. Both names must refer to the same master, or nothing
                // changes.
                int id = GetPortFoiloID(portfolioname);
                string Query = "UPDATE PortfolioMaster SET  PortfolioMaster.ColumnProfile = @ColumnProfile" +
                              ", PortfolioMaster.IsMarketWatchPortfolio = @IsMarketWatchPortfolio  WHERE PortfolioMaster.portfolioId = " + id + " and " +
                              "PortfolioMaster.portFolioName = @PortFolioName";
                _dbHelper.AddParameter("@ColumnProfile", _columnProfile);
                _dbHelper.AddParameter("@IsMarketWatchPortfolio", ismarketwatch);
                _dbHelper.AddParameter("@PortFolioName", portFolioName);
                return _dbHelper.ExecuteNonQuery(Query, CommandType.Text);
            }
            catch
            {
                // Any failure, including one in the lookup, returns 0, the same as no matching
                // row.
                return 0;
            }
        }

        public List<string> GetDistinctExpiry(string table, string FieldName, string InstName)
        {
            string where = string.Empty;
            List<string> lstexpiry = new List<string>();
            // With an instrument name, the rows are filtered and ordered by FieldName. Without one
            // they are ordered by ExpiryDate, so the table must then have that column.
            if (!(string.IsNullOrEmpty(InstName)))
                where = " Where InstrumentName = '" + InstName + "' Order By " + FieldName;
            else
                where = " Order By ExpiryDate";

            // table and FieldName are placed into the SQL text as given, so they must be valid
            // table and column names.
            string Query = "SELECT Distinct " + FieldName + " FROM " + table + " " + where + " ";
            using (DbDataReader objDataReader = _dbHelper.ExecuteReader(Query, CommandType.Text))
            {
                while (objDataReader.Read())
                {
                    // Values are read back through the FieldName column, so FieldName must be a
                    // plain column name, not an expression.
                    lstexpiry.Add(objDataReader[FieldName ?? ""].ToString());
                }
                objDataReader.Close();
            }
            return lstexpiry;
        }

        public List<string> GetDistinctStrikePrice(string sqlQuery)
        {
            List<string> lststriekeprice = new List<string>();
            // The caller's query must return a column named StrikePrice. Each row adds its text
            // form in query order, and duplicates are kept unless the query removes them.
            using (DbDataReader objDataReader = _dbHelper.ExecuteReader(sqlQuery, CommandType.Text))
            {
                while (objDataReader.Read())
                {
                    lststriekeprice.Add(objDataReader["StrikePrice"].ToString());
                }
                objDataReader.Close();
            }
            return lststriekeprice;

        }

        public void UpdateQuery(string sqlUpdateQuery)
        {
            try
            {
                // Runs the caller's complete statement.
                _dbHelper.ExecuteNonQuery(sqlUpdateQuery, CommandType.Text);
            }
            catch (Exception ex)
            {
                // A failure is logged and then rethrown with throw;, which keeps the original
                // stack trace for the caller.
                ErrorLogger.Errorlog("UpdateQuery :" + ex.Message + ex.StackTrace);
                throw;
            }
        }
    }
}
