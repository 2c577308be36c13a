/*
 * Writes and reads trading and system messages in the MessageLog table, plus alert colours, alert
 * log rows, portfolio names and ad hoc query results, all through one DatabaseHelper created in
 * the constructor and released by Dispose. Each insert method first adds its named parameters to
 * that helper and then runs a stored procedure. Methods that return a DataRow take the first row
 * of the procedure's first result table. Many methods catch failures, write them to ErrorLogger
 * and return null, an empty table, zero or a partial list instead of throwing, so callers must
 * check what they get back.
 */
using System;
using System.Collections;
using System.Data;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using System.Data.Common;

namespace EltaDor.DAL
{
    /// <summary>
    ///  MessageLogDAL -This class contains method related to Message Log
    /// </summary>
    public class MesssageLogDAL : IDisposable
    {
        #region Private Variables

        /// <summary>
        /// Variable of DataBaseHelper class
        /// </summary>
        private DatabaseHelper _dbHelper;

        #endregion
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public MesssageLogDAL()
        {
            // Created once here and shared by every method of the instance; Dispose releases it
            // and sets the field to null, so any call after Dispose fails.
            _dbHelper = new DatabaseHelper();
        }

        #endregion
        #region Insert Message Log
        /// <summary>
        /// Selects admin message DataSet
        /// </summary>
        /// <returns>DataSet</returns>
        public DataTable SelectAdminMessage()
        {
            // Both provider branches build the same text; the blank Subject column gives the
            // result a Subject field next to the time and message.
            string sql = string.Empty;
            DataSet ds = new DataSet();
            try
            {
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    sql = "Select ETime,'' as Subject,Message from MessageLog where MessageType='AdminMessages'";
                }
                else if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    sql = "Select ETime,'' as Subject,Message from MessageLog where MessageType='AdminMessages'";
                }
                ds = _dbHelper.ExecuteDataSet(sql);
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("SelectAdminMessage :: " + ex.Message + " " + ex.StackTrace);
            }
            // When the query fails, ds is still the empty DataSet made above, so callers get an
            // empty DataTable rather than null.
            return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
        }
        /// <summary>
        /// Inserts the Log Message in Order and Trade
        /// </summary>
        /// <param name="tradesEntity"></param>
        /// <param name="messageType"></param>
        /// <param name="message"></param>
        /// <returns>Data Row for client side</returns>
        public DataRow InsertOrdersTrades(TradesEntity tradesEntity, string messageType, string message)
        {
            DataRow dataRow = null;
            DataSet dt = new DataSet();
            try
            {
                string msg = "";

                // A null trade records a system message: the trade fields are blank, the type is
                // forced to SystemMessages whatever messageType says, and the message text is kept
                // whole.
                if (tradesEntity == null)
                {
                    _dbHelper.AddParameterFP("@Exchange", "");
                    _dbHelper.AddParameterFP("@Scrip", "");
                    _dbHelper.AddParameterFP("@BS", "");
                    _dbHelper.AddParameterFP("@Client", "");
                    _dbHelper.AddParameterFP("@MessageType", "SystemMessages");
                    msg = message;
                }
                else
                {
                    _dbHelper.AddParameterFP("@Exchange", tradesEntity.Exchange);
                    _dbHelper.AddParameterFP("@Scrip", tradesEntity.Scrip);
                    _dbHelper.AddParameterFP("@BS", tradesEntity.BuySellIndicator);
                    _dbHelper.AddParameterFP("@Client", tradesEntity.ClientCode);
                    _dbHelper.AddParameterFP("@MessageType", messageType);
                    msg = message;
                    // Drops everything up to and including the first '|': "ORD1|Order placed"
                    // becomes "Order placed". With no '|', IndexOf gives -1, so Substring(0) keeps
                    // the whole text.
                    msg = msg.Substring(msg.IndexOf('|') + 1);
                }

                _dbHelper.AddParameterFP("@ETime", ConversionUtility.CurrentDateTime());
                // Trim removes surrounding spaces, including any left after the '|' cut.
                _dbHelper.AddParameterFP("@Message", msg.Trim());
                // Runs on a kept-open connection under the "SQLOrder" table name; the first row of
                // the first result table is handed back for the client side.
                dt = _dbHelper.ExecuteDataSet("Usp_InsertOrdersTradesInMessageLog", CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLOrder");
                // Tables[0] needs at least one result table; without one the exception is logged
                // below and null is returned.
                if (dt.Tables[0].Rows.Count > 0)
                {
                    dataRow = dt.Tables[0].Rows[0];
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a null message on the trade path, ends here and the
                // method returns null.
                ErrorLogger.Errorlog("InsertOrdersTrades :: " + ex.Message + " " + ex.StackTrace);
            }
            return dataRow;
        }

        /// <summary>
        /// Inserts order error message log
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="message"></param>
        /// <returns>DataRow</returns>
        public DataRow InsertOrderErrorMessageLog(string messageType, string message)
        {
            DataSet ds=new DataSet();
            DataRow dataRow = null;
            // There is no try block here, so unlike the neighbouring inserts, failures reach the
            // caller. @IsReturn 1 asks the procedure for the stored row so it can be read back.
            _dbHelper.AddParameterFP("@Exchange", string.Empty);
            _dbHelper.AddParameterFP("@Scrip", string.Empty);
            _dbHelper.AddParameterFP("@MessageType", messageType);
            _dbHelper.AddParameterFP("@ETime", ConversionUtility.CurrentDateTime());
            _dbHelper.AddParameterFP("@Message", message);
            _dbHelper.AddParameterFP("@IsReturn", 1);
            ds = _dbHelper.ExecuteDataSet("Usp_InsertMessageLog", CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLOrder");

            // An empty result gives null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                dataRow = ds.Tables[0].Rows[0];
            }

            return dataRow;
            
        }
        /// <summary>
        /// Inserts Log Message into Log Message Table
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="message"></param>
        /// <returns>Data Row of Client Side</returns>
        public DataRow InsertMessageLog(string messageType, string message)
        {
            DataSet ds=new DataSet();
            DataRow dataRow=null;
            // Market indicator messages are parsed for exchange and scrip and stored as
            // MarketIndicator whatever messageType says; all other messages go in with blank
            // exchange and scrip. A null message throws here, outside any try.
            if (message.Contains("Market Indicator$"))
            {
                try
                {
                    string exchange = "";
                    // The exchange is the text before the first space, cut at the first '-':
                    // "NSE-FO [Market Indicator$ 09:30] NIFTY up 2%" gives "NSE-FO", then "NSE".
                    exchange = message.Substring(0, message.IndexOf(' '));
                    if (exchange.Contains("-"))
                    {
                        exchange = exchange.Split('-')[0];
                    }
                    // Splitting on "] " puts the text after the first bracket close into data[1],
                    // here "NIFTY up 2%", whose first word "NIFTY" becomes the scrip.
                    string[] data = message.Split(new string[] { "] " }, StringSplitOptions.None);
                    string scrip = data[1].Substring(0, data[1].IndexOf(' '));
                    _dbHelper.AddParameterFP("@MessageType", "MarketIndicator");
                    // The marker and its trailing space are removed before storing, so the example
                    // is saved as "NSE-FO [09:30] NIFTY up 2%".
                    _dbHelper.AddParameterFP("@Message", message.Replace("Market Indicator$ ", ""));
                    _dbHelper.AddParameterFP("@Exchange", exchange);
                    _dbHelper.AddParameterFP("@Scrip", scrip);
                }
                catch (Exception ex)
                {
                    // A message with no space, no "] ", or no space after it fails to parse; the
                    // error is logged and null is returned before anything is inserted.
                    ErrorLogger.Errorlog("InsertMessageLog :: " + ex.Message + " " + ex.StackTrace);
                    return dataRow;
                }

            }
            else
            {
                _dbHelper.AddParameterFP("@Exchange", string.Empty);
                _dbHelper.AddParameterFP("@Scrip", string.Empty);
                _dbHelper.AddParameterFP("@MessageType", messageType);
                _dbHelper.AddParameterFP("@Message", message);
            }
           

            _dbHelper.AddParameterFP("@ETime", ConversionUtility.CurrentDateTime());
            // The branch follows the messageType argument, even for market indicator messages.
            // Only AdminMessages asks for the row back and reads it as a DataSet; every other type
            // is written with ExecuteNonQuery and ds stays empty. A null messageType throws here.
            if (messageType.Equals("AdminMessages"))
            {
                _dbHelper.AddParameterFP("@IsReturn", 1);
                ds = _dbHelper.ExecuteDataSet("Usp_InsertMessageLog", CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLOrder");
            }
            else
            {
                _dbHelper.AddParameterFP("@IsReturn", 0);
                _dbHelper.ExecuteNonQuery("Usp_InsertMessageLog", CommandType.StoredProcedure, ConnectionState.KeepOpen);
            }

            // The Tables.Count check covers the non-query branch, where ds has no tables, so those
            // calls return null.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                dataRow = ds.Tables[0].Rows[0];
            }
            return dataRow;
        }

        /// <summary>
        /// Inserts Log Message into Log Message Table
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="message"></param>
        /// <returns>Data Row of Client Side</returns>
        public DataRow InsertAdminMessageLog(string time, string messageType, string message, string exchange, string scrip, string Price, string Qty, string CoverTargetPrice, string CoverTriggerPrice, string TradingAccount, string BS, string BasketName)
        {
            DataRow dataRow = null;
            DataSet dt = new DataSet();
            try
            {
                // Blank optional text fields are sent as empty strings and blank numeric fields as
                // 0.
                _dbHelper.AddParameterFP("@Exchange", string.IsNullOrEmpty(exchange) ? string.Empty : exchange);
                _dbHelper.AddParameterFP("@MessageType", messageType);
                _dbHelper.AddParameterFP("@Message", message);
                // ETime is stamped with ConversionUtility.CurrentDateTime().
                _dbHelper.AddParameterFP("@ETime", ConversionUtility.CurrentDateTime());
                _dbHelper.AddParameterFP("@Scrip", string.IsNullOrEmpty(scrip) ? string.Empty : scrip);
                // Numeric text is parsed by Convert with the current culture: "125.50" gives 125.5
                // and "" gives 0. Text such as "abc" throws FormatException, which is logged
                // below, and null is returned before the procedure runs.
                _dbHelper.AddParameterFP("@Price", (string.IsNullOrEmpty(Price) ? 0 : Convert.ToDouble(Price)));
                _dbHelper.AddParameterFP("@Quantity", (string.IsNullOrEmpty(Qty) ? 0 : Convert.ToInt32(Qty)));
                _dbHelper.AddParameterFP("@CoverTargetPrice", (string.IsNullOrEmpty(CoverTargetPrice) ? 0 : Convert.ToDouble(CoverTargetPrice)));
                _dbHelper.AddParameterFP("@CoverTriggerPrice", (string.IsNullOrEmpty(CoverTriggerPrice) ? 0 : Convert.ToDouble(CoverTriggerPrice)));
                _dbHelper.AddParameterFP("@TradingAccount", string.IsNullOrEmpty(TradingAccount) ? string.Empty : TradingAccount);
                _dbHelper.AddParameterFP("@BS", string.IsNullOrEmpty(BS) ? string.Empty : BS);
                _dbHelper.AddParameterFP("@BasketName", string.IsNullOrEmpty(BasketName) ? string.Empty : BasketName);
                _dbHelper.AddParameterFP("@IsReturn", 1);
                // Runs Usp_InsertAdminMessageLog under the "SQLProc" table name and returns its
                // first row, or null when there is none.
                dt = _dbHelper.ExecuteDataSet("Usp_InsertAdminMessageLog", CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLProc");
                if (dt.Tables[0].Rows.Count > 0)
                {
                    dataRow = dt.Tables[0].Rows[0];
                }

            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("InsertAdminMessageLog :: " + ex.Message + " " + ex.StackTrace);
            }

            return dataRow;
        }
        /// <summary>
        /// Inserts Log Message into Log Message Table
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="message"></param>
        public void InsertMessageLogWithExch(string messageType, string message, string Exchange)
        {

         
            // Writes through the same procedure as the non-admin path of InsertMessageLog but with
            // the caller's exchange, returns no row, and lets exceptions reach the caller.
            _dbHelper.AddParameterFP("@Exchange",Exchange );
            _dbHelper.AddParameterFP("@Scrip", string.Empty);
            _dbHelper.AddParameterFP("@MessageType", messageType);
            _dbHelper.AddParameterFP("@Message", message);
            _dbHelper.AddParameterFP("@ETime", ConversionUtility.CurrentDateTime());
            _dbHelper.AddParameterFP("@IsReturn", 0);
            _dbHelper.ExecuteNonQuery("Usp_InsertMessageLog", CommandType.StoredProcedure, ConnectionState.KeepOpen);
        }

        /// <summary>
        /// Truncate Message Log Table
        /// </summary>
        public void TruncateMessageLog()
        {
            string strCommand = string.Empty;
            // Removes every row of MessageLog, of all message types; errors are not caught here.
            strCommand = "Truncate Table MessageLog ";
            _dbHelper.ExecuteNonQuery(strCommand, ConnectionState.KeepOpen); 
        }

        #endregion

        #region Insert Mkt Messages

        /// <summary>
        /// Inserts Messages into Log Message Table
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="message"></param>
        /// <returns>Data Row of Client Side</returns>
        public DataRow InsertMarketAdminMessages(string time, string messageType, string message, string exchange, string scrip, string Price, string Qty, string CoverTargetPrice, string CoverTriggerPrice, string TradingAccount, string BS, string BasketName)
        {

            DataRow dataRow = null;
            DataSet dt = new DataSet();
            try
            {
                // Messages longer than 950 characters are cut to their first 950, so a
                // 1200-character text is stored as 950; shorter ones pass unchanged. A null
                // message throws here and is logged below.
                if (message.Length > 950)
                {
                    message = message.Substring(0, 950);
                }

                _dbHelper.AddParameterFP("@Exchange", string.IsNullOrEmpty(exchange) ? string.Empty : exchange);
                _dbHelper.AddParameterFP("@MessageType", messageType);
                _dbHelper.AddParameterFP("@Message", message);
                // Unlike InsertAdminMessageLog, ETime takes the caller's time string as given.
                _dbHelper.AddParameterFP("@ETime", time);
                _dbHelper.AddParameterFP("@Scrip", string.IsNullOrEmpty(scrip) ? string.Empty : scrip);
                // Numeric fields follow the same rules as InsertAdminMessageLog: blank gives 0 and
                // unparsable text makes the method log and return null.
                _dbHelper.AddParameterFP("@Price", (string.IsNullOrEmpty(Price) ? 0 : Convert.ToDouble(Price)));
                _dbHelper.AddParameterFP("@Quantity", (string.IsNullOrEmpty(Qty) ? 0 : Convert.ToInt32(Qty)));
                _dbHelper.AddParameterFP("@CoverTargetPrice", (string.IsNullOrEmpty(CoverTargetPrice) ? 0 : Convert.ToDouble(CoverTargetPrice)));
                _dbHelper.AddParameterFP("@CoverTriggerPrice", (string.IsNullOrEmpty(CoverTriggerPrice) ? 0 : Convert.ToDouble(CoverTriggerPrice)));
                _dbHelper.AddParameterFP("@TradingAccount", string.IsNullOrEmpty(TradingAccount) ? string.Empty : TradingAccount);
                _dbHelper.AddParameterFP("@BS", string.IsNullOrEmpty(BS) ? string.Empty : BS);
                _dbHelper.AddParameterFP("@BasketName", string.IsNullOrEmpty(BasketName) ? string.Empty : BasketName);
                _dbHelper.AddParameterFP("@IsReturn", 1);
                // The first row of the procedure's result is returned when present, otherwise
                // null.
                dt = _dbHelper.ExecuteDataSet("Usp_InsertAdminMessageLog", CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLProc");
                if (dt.Tables[0].Rows.Count > 0)
                {
                    dataRow = dt.Tables[0].Rows[0];
                }              
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("InsertMarketAdminMessages :: " + ex.Message + " " + ex.StackTrace);
            }
            return dataRow;
        }
        #endregion

        #region Insert Portfolio Alert Value

        /// <summary>
        /// Inserts Alert Value
        /// </summary>
        /// <param name="key"></param>
        /// <param name="Vlaue"></param>
        /// <param name="Event"></param>
        public void InsertAlertVlaue(string key, string Vlaue, string Event)
        {
            string query;
           
            // Exact, case-sensitive match: only "Update" changes the value of an existing MapKey;
            // any other value, including null, inserts a new row.
            if (Event == "Update")
            {
                query = "Update AlertColor Set Value = @Value where MapKey = @MapKey";
            }
            else
            {
                query = "INSERT INTO AlertColor (MapKey,Value) VALUES (@MapKey,@Value)";
            }
            _dbHelper.AddParameter("@MapKey", key);
            _dbHelper.AddParameter("@Value", Vlaue);
            _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);

        }

        /// <summary>
        /// Deletes Alert Value
        /// </summary>
        /// <param name="key"></param>
        public void DeleteAlertVlaue(string key)
        {
            // IN with one parameter matches exactly one key; a comma-separated string is treated
            // as a single value, not as a list.
            string query = "DELETE FROM SecurityAlertColor WHERE MapKey IN (@MapKey)";
            _dbHelper.AddParameter("@MapKey", key);
            _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);
        }

        /// <summary>
        /// Select Alert Value
        /// </summary>
        /// <param name="mapkey"></param>
        /// <returns></returns>
        public DataSet SelectAlertVlaue(string mapkey)
        {
            DataSet dt;
            string filterQuery = string.Empty;
            try
            {
                filterQuery = "Select ConditionName,KeyCondition FROM SecurityAlertColor where MapKey = @MapKey";
                // A null key is sent as an empty string.
                _dbHelper.AddParameter("@MapKey", mapkey ?? string.Empty);
                dt = _dbHelper.ExecuteDataSet(filterQuery);

                return dt;
            }
            catch (Exception e)
            {
                // Callers receive a plain Exception carrying only the original message text.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Selects Alert Log
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public DataTable AlertLog(String filter)
        {
            DataSet data;
            string query = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(filter))
                {
                    // str_to_date and date_format are MySQL functions: AlertTime is stored as text
                    // in day-month-year order with fractional seconds and returned as time of day
                    // only, such as "14:22:10".
                    query = "select Exchange,Scrip,InstrumentType,InstrumentName,Code,Symbol,Series,ExpiryDate,StrikePrice,OptionType,date_format(str_to_date(AlertTime ,'%d-%m-%Y %T.%f'),_utf8'%T') AS AlertTime,AlertCondition,AlertName,Message,AlertLogId from AlertLog order by AlertTime desc";
                }
                else
                {
                    // The filter text goes after "where" exactly as given, so it must be a
                    // complete SQL condition; this branch adds no ordering.
                    query = "select Exchange,Scrip,InstrumentType,InstrumentName,Code,Symbol,Series,ExpiryDate,StrikePrice,OptionType,date_format(str_to_date(AlertTime ,'%d-%m-%Y %T.%f'),_utf8'%T') AS AlertTime,AlertCondition,AlertName,Message,AlertLogId from AlertLog where " + filter;
                }
                data = _dbHelper.ExecuteDataSet(query);
                return data.Tables[0];
            }
            catch
            {
                // Any failure returns null.
                return null;
            }
        }

        /// <summary>
        /// Selects Mapkey value 
        /// </summary>
        /// <returns>Returns MapKey values</returns>
        public DataSet SelectMapKeyVlaue()
        {
            DataSet dt;
            string filterQuery = string.Empty;
            try
            {
                // Leaves out the four default condition names, so only map keys carrying other
                // conditions are returned, each once.
                filterQuery = "select DISTINCT MapKey FROM SecurityAlertColor where ConditionName not in('Default Yearly High','Default LTP High-Change Percent','Default Yearly Low','Default LTP Low- Change Percent')";
                dt = _dbHelper.ExecuteDataSet(filterQuery);
                return dt;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        #endregion

        #region Get Data using Query

        /// <summary>
        /// Get SystemParameters 
        /// </summary>
        /// <param name="Query"></param>
        /// <returns></returns>
        public DataSet GetInfo(String Query)
        {
            try
            {
                // Runs the caller's query text as given and returns null on any failure.
                DataSet ds = _dbHelper.ExecuteDataSet(Query);
                return ds;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Return the System List Items for the Given Query
        /// </summary>
        /// <param name="sqlQuery">Passed the Query</param>
        /// <returns></returns>
        public ArrayList GetListdata(string sqlQuery)
        {
            ArrayList Items = new ArrayList();
            try
            {
                 // The using block disposes the reader even if reading fails.
                 using (DbDataReader dbDataReader = _dbHelper.ExecuteReader(sqlQuery, CommandType.Text))
                 {
                while (dbDataReader.Read())
                {

                    // Only the PortfolioName column is read; a query without that column throws on
                    // the first row.
                    Items.Add(dbDataReader["PortfolioName"].ToString());
                }
                dbDataReader.Close();
                 }
                return Items;
            }
            catch 
            {
                // Items is created before the try, so a failure returns the names read so far,
                // possibly none.
                return Items;
            }
        }

        /// <summary>
        /// Truncate Table
        /// </summary>
        /// <param name="sqlQuery"></param>
        public void TruncateTable(String sqlQuery)
        {
            try
            {
              _dbHelper.ExecuteNonQuery(sqlQuery, ConnectionState.KeepOpen);
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("TruncateTable :: " + ex.Message + " " + ex.StackTrace);
                // Logs, then rethrows with throw; so the original stack trace is kept.
                throw;
            }
        }

        /// <summary>
        /// Get Integer Value
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public int GetStringValue(string sqlQuery)
        {

            int Count = 0;
            try
            {
               // Convert.ToInt32 turns a null scalar into 0 and the text "42" into 42. Any
               // failure, DBNull included, is swallowed and leaves 0, so a result of 0 may also
               // mean the query failed.
               Count = Convert.ToInt32(_dbHelper.ExecuteScalar(sqlQuery, ConnectionState.KeepOpen));
            }
            catch 
            {
            }
            return Count;
        }

        #region Portfolio Scanner
        /// <summary>
        /// Insert PortfolioScanner
        /// </summary>
        /// <param name="conditionname"></param>
        /// <param name="portfolioname"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public DataTable InsertPortfolioScanner(string conditionname, string portfolioname, int status)
        {
          
            DataSet dt = new DataSet();
            DataTable dtable = new DataTable();
         
                // Only the condition and portfolio names are sent. There is no catch, so failures
                // reach the caller.
                _dbHelper.AddParameterFP("@ConditionName", conditionname);
                _dbHelper.AddParameterFP("@PortfolioName", portfolioname);
                dt = _dbHelper.ExecuteDataSet("Usp_InsertPortfolioScanner", CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLOrder");
                // The procedure's first table is returned only when it has rows; otherwise the
                // caller gets the empty DataTable made above.
                if (dt.Tables[0].Rows.Count > 0)
                {
                    dtable = dt.Tables[0];
                }
            
          
            return dtable;
        }
        
        #endregion

        #region Clear Mkt/Admin Messages

        public int ClearMarketAdminMessages(string messageType)
        {
            // Deletes the messages of exactly one type and returns the affected row count from
            // ExecuteNonQuery.
            String query = "DELETE FROM MessageLog WHERE MessageType IN (@MessageType)";
            _dbHelper.AddParameter( "@MessageType" , messageType );
            return _dbHelper.ExecuteNonQuery( query, ConnectionState.KeepOpen );
            
        }
        #endregion

        #region Get Product Type for Order Link

        /// <summary>
        /// Gets distinct product type
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public DataSet GetProductType(string tableName)
        {
            DataSet dt;
            string filterQuery = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(tableName))
                {
                    // The table name is put straight into the SQL text; string.Format has no
                    // placeholders here and returns the text unchanged.
                    filterQuery = string.Format("select distinct(ProductType) from " + tableName + "");
                }
                dt = _dbHelper.ExecuteDataSet(filterQuery);
                return dt;
            }
            catch (Exception e)
            {
                // Callers receive a plain Exception carrying only the original message text.
                throw new Exception(e.Message);
            }
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Set once the helper is released, so a second Dispose call does nothing.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// IDisposable class to handle garbage collection
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // No finalizer is declared here, so suppressing finalization only keeps the object off
            // the finalizer queue.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes DataBaseHelper
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // With no finalizer, the private overload is only ever called with true, so this
                // branch always runs on the first Dispose.
                if (disposing)
                {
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
