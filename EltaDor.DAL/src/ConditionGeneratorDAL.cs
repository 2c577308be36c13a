/*
 * Reads and writes condition definitions, per-instrument security alerts and the alert log through
 * a single DatabaseHelper created in the constructor and shared by every method. Each method adds
 * its named parameters to that helper and then runs one statement, so a parameter set and the call
 * that executes it must stay together. Alert rows are inserted or updated depending on whether a
 * map key already exists, and are purged by date with provider-specific SQL chosen from
 * ConfigurationService. After Dispose the helper field is null, so the instance must not be used
 * again.
 */
using System;
using System.Data;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
 namespace EltaDor.DAL
{
	public class ConditionGeneratorDAL : IDisposable
	{
        /// <summary>
        /// The one helper every query goes through. It is created with the object and released in
        /// Dispose, which also sets this field to null.
        /// </summary>
        private DatabaseHelper _dbHelper;
        /// <summary>
        /// Set only on the disposing path, so repeated Dispose calls are ignored.
        /// </summary>
        private bool _disposed;
		public ConditionGeneratorDAL()
		{
            _dbHelper = new DatabaseHelper();
		}

        /// <summary>
        /// Method to insert condition in Database
        /// </summary>
        /// <param name="conditionName">Condition Name</param>
        /// <param name="valueCondition">Condition string to evaluate</param>
        /// <param name="keyCondition">Keys in Condition</param>
        /// <param name="conditionKeyForEvaluate">Keys Configured for evaluation</param>
        /// <returns></returns>
        public bool SaveCondition(string conditionName, string valueCondition, string keyCondition, string conditionKeyForEvaluate)
        {

            // Any exception, including a duplicate or a database failure, becomes a false return
            // instead of propagating.
            try
            {
                string sqlQry = "INSERT INTO ConditionGenerator (ConditionName,ValueCondition,KeyCondition,ConditionKeyForEvaluate)" + "VALUES (@ConditionName,@ValueCondition,@KeyCondition,@ConditionKeyForEvaluate)";
                _dbHelper.AddParameter("@ConditionName", conditionName);
                _dbHelper.AddParameter("ValueCondition", valueCondition);
                _dbHelper.AddParameter("@KeyCondition", keyCondition);
                _dbHelper.AddParameter("@ConditionKeyForEvaluate", conditionKeyForEvaluate);
                _dbHelper.ExecuteNonQuery(sqlQry, CommandType.Text);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Method to insert securityAlert 
        /// </summary>
        /// <param name="conditionName"></param>
        /// <param name="keyCondition"></param>
        /// <param name="MapKey"></param>
        /// <param name="GetMapKey"></param>
        /// <param name="ValidityDate"></param>
        public bool SaveSecurityAlert(string conditionName, string keyCondition, string MapKey, string GetMapKey, DateTime ValidityDate)
        {
            string sqlQry;
            // GetMapKey acts as an existence flag. An empty value, which is what GetAlertMapKey
            // returns when no row has the key, inserts a new row stamped with the current
            // AlertTime. Otherwise the rows with that MapKey are updated and their AlertTime is
            // left as it was. There is no try block, so failures reach the caller and true is
            // returned only after the statement runs.
            if (string.IsNullOrEmpty(GetMapKey))
            {
                sqlQry = "INSERT INTO SecurityAlertColor (ConditionName,KeyCondition,MapKey,AlertTime,ValidityDate)" + "VALUES (@ConditionName,@KeyCondition,@MapKey,@AlertTime,@ValidityDate)";
                _dbHelper.AddParameter("@ConditionName", conditionName);
                _dbHelper.AddParameter("@KeyCondition", keyCondition);
                _dbHelper.AddParameter("@MapKey", MapKey);
                _dbHelper.AddParameter("@AlertTime", ConversionUtility.CurrentDateTime());
                _dbHelper.AddParameter("@ValidityDate", ValidityDate);
            }
            else {
                sqlQry = "UPDATE SecurityAlertColor SET ConditionName=@ConditionName,KeyCondition=@KeyCondition ,ValidityDate=@ValidityDate WHERE MapKey=@MapKey";
                _dbHelper.AddParameter("@ConditionName", conditionName);
                _dbHelper.AddParameter("@KeyCondition", keyCondition);
                _dbHelper.AddParameter("@MapKey", MapKey);
                _dbHelper.AddParameter("@ValidityDate", ValidityDate);
            }
            _dbHelper.ExecuteNonQuery(sqlQry, CommandType.Text);
            return true;
        }

        /// <summary>
        /// Method to update Condition in Database
        /// </summary>
        /// <param name="conditionName">Condition Name</param>
        /// <param name="valueCondition">Condition string to evaluate</param>
        /// <param name="keyCondition">Keys in Condition</param>
        /// <param name="conditionKeyForEvaluate">Keys Configured for evaluation</param>
        public bool UpdateCondition(string conditionName, string valueCondition, string keyCondition, string conditionKeyForEvaluate)
        {
            string sqlQry;

            // Matches rows by ConditionName alone and rewrites the other three columns. It returns
            // true once the statement runs, even if no row matched, and exceptions propagate.
            sqlQry = "UPDATE ConditionGenerator SET ValueCondition=@ValueCondition,KeyCondition=@KeyCondition,ConditionKeyForEvaluate=@ConditionKeyForEvaluate WHERE ConditionName=@ConditionName";
            _dbHelper.AddParameter("@ValueCondition", valueCondition);
            _dbHelper.AddParameter("@KeyCondition", keyCondition);
            _dbHelper.AddParameter("@ConditionKeyForEvaluate", conditionKeyForEvaluate);
            _dbHelper.AddParameter("@ConditionName", conditionName);
            _dbHelper.ExecuteNonQuery(sqlQry, CommandType.Text);
            return true;
        }

        /// <summary>
        /// Method to update Security Alert in Database
        /// </summary>
        /// <param name="ConditionName">Condition Name</param>
        /// <param name="keyCondition">Keys in Condition</param>
        /// <param name="MapKey">instrument key</param>
        /// <param name="ValidityDate">Validity date</param>
        public bool UpdateSecurityAlert(string ConditionName, string keyCondition, string MapKey, DateTime ValidityDate)
        {
            string sqlQry;
            // Unlike the update branch of SaveSecurityAlert, this matches on both ConditionName
            // and MapKey. Only that instrument's alert under that condition changes, and AlertTime
            // is left untouched.
            sqlQry = "UPDATE SecurityAlertColor SET KeyCondition=@KeyCondition, ValidityDate = @ValidityDate WHERE ConditionName=@ConditionName AND MapKey=@MapKey";
            _dbHelper.AddParameter("@KeyCondition", keyCondition);
            _dbHelper.AddParameter("@ValidityDate", ValidityDate);
            _dbHelper.AddParameter("@ConditionName", ConditionName);
            _dbHelper.AddParameter("@MapKey", MapKey);
            _dbHelper.ExecuteNonQuery(sqlQry, CommandType.Text);
            return true;
        }

        /// <summary>
        /// Method to delete alert
        /// </summary>
        /// <param name="key"></param>
        /// <param name="alertname"></param>
        public void DeleteAlertVlaue(string key,string alertname)
        {
           
          string  sqlQry;
          // An empty or null key removes every SecurityAlertColor row for the condition. A
          // non-empty key removes only that instrument's row for it.
          if (string.IsNullOrEmpty(key))
          {
              sqlQry = "DELETE FROM SecurityAlertColor WHERE ConditionName = @ConditionName";
              _dbHelper.AddParameter("@ConditionName", alertname);
              _dbHelper.ExecuteNonQuery(sqlQry, CommandType.Text, ConnectionState.KeepOpen);
          }
          else
          {
              sqlQry = "DELETE FROM SecurityAlertColor WHERE MapKey = @MapKey AND ConditionName = @ConditionName";
              _dbHelper.AddParameter("@MapKey", key);
              _dbHelper.AddParameter("@ConditionName", alertname);
              _dbHelper.ExecuteNonQuery(sqlQry, CommandType.Text, ConnectionState.KeepOpen);
          }
        }

        /// <summary>
        /// Method to Delete  condition in Database
        /// </summary>
        /// <param name="conditionName">Condition Name</param>
        public void DeleteCondition(string conditionName)
        {
            string sqlQry = "DELETE FROM ConditionGenerator WHERE ConditionName=@ConditionName";
            _dbHelper.AddParameter("@ConditionName", conditionName);
            _dbHelper.ExecuteNonQuery(sqlQry, CommandType.Text);
        }

        /// <summary>
        /// Method to load Condition Generator table
        /// </summary>
        public DataTable LoadConditionGeneratorValues()
        {
            var sqlQry = "SELECT * FROM ConditionGenerator";
            // The helper is given the table name "ConditionGeneratorDS", and that same name is
            // used to pick the table out of the returned DataSet, so the two strings must stay
            // equal.
            DataSet dsData = _dbHelper.ExecuteDataSet(sqlQry, CommandType.Text, ConnectionState.KeepOpen, "ConditionGeneratorDS");
            DataTable dt = dsData.Tables["ConditionGeneratorDS"];
            return dt;
        }

        /// <summary>
        /// Method to verify if condition is present
        /// </summary>
        /// <param name="conditionName">condition Name</param>
        /// <returns>DataSet containing data</returns>
        public DataSet GetCondition(string conditionName)
        {
            // Returns the whole DataSet with the three stored columns for the name. On any
            // exception it returns null, so callers must check for null before reading Tables.
            try
            {
                string sqlQry = "SELECT KeyCondition,ValueCondition,ConditionKeyForEvaluate FROM ConditionGenerator WHERE ConditionName=@ConditionName";
                _dbHelper.AddParameter("@ConditionName", conditionName);
                return _dbHelper.ExecuteDataSet(sqlQry, CommandType.Text, ConnectionState.KeepOpen, "ConditionGenerator");
            }
            catch 
            {
                return null;
            }
        }

        /// <summary>
        /// Method to verify if condition is present
        /// </summary>
        /// <param name="conditionName">condition Name</param>
        /// <returns>Code if record exists else empty string</returns>
        public string GetConditionName(string conditionName)
        {

            try
            {
                var result = "";
                var sqlQry = string.Empty;
                sqlQry = "SELECT ConditionName FROM ConditionGenerator WHERE ConditionName=@ConditionName";
                _dbHelper.AddParameter("@ConditionName", conditionName);
                // The scalar is cast straight to string. A missing row gives a null or empty
                // result and returns "", and an exception also returns "", so callers cannot tell
                // "not found" from a failed query.
                result = (string)_dbHelper.ExecuteScalar(sqlQry, CommandType.Text);
                if (string.IsNullOrEmpty(result))
                {
                    return "";
                }
                return result;
            }
            catch 
            {
                return "";
            }
        }

        /// <summary>
        /// get alert condition name
        /// </summary>
        /// <param name="conditionName"></param>
        /// <returns></returns>
        public string GetAlertConditionName(string conditionName)
        {

            try
            {
                var result = "";
                var sqlQry = string.Empty;
                // Checks the SecurityAlertColor table, not ConditionGenerator, so it reports
                // whether any alert uses the name.
                sqlQry = "SELECT ConditionName FROM SecurityAlertColor WHERE ConditionName=@ConditionName";
                _dbHelper.AddParameter("@ConditionName", conditionName);
                result = (string)_dbHelper.ExecuteScalar(sqlQry, CommandType.Text);
                if (string.IsNullOrEmpty(result))
                {
                    return "";
                }
                return result;
            }
            catch 
            {
                return "";
            }
        }

        /// <summary>
        /// get Alert Condition
        /// </summary>
        /// <param name="Exchange"></param>
        /// <param name="Code"></param>
        /// <returns></returns>
        public DataTable GetAlertCondition(string Exchange, string Code)
        {
            DataSet dschangeemail = null;
            try
            {

                var sqlQry = string.Empty;
                // Returns the distinct alert names logged for this exchange and code that begin
                // with "Default", because LIKE 'Default%' matches that prefix. The first table is
                // returned, or null if there is none or an exception occurs.
                sqlQry = "SELECT Distinct AlertName FROM AlertLog where Exchange =@Exchange and Code =@Code and AlertName like 'Default%' ";
                _dbHelper.AddParameter("@Exchange", Exchange);
                _dbHelper.AddParameter("@Code", Code);

                dschangeemail = _dbHelper.ExecuteDataSet(sqlQry, CommandType.Text);
                if (dschangeemail.Tables.Count > 0 && dschangeemail.Tables[0] != null)
                {
                    return dschangeemail.Tables[0];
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
        /// InsertIntoAlertLog
        /// </summary>
        /// <param name="exchange"></param>
        /// <param name="dfccode"></param>
        /// <param name="AlertType"></param>
        /// <param name="AlertSubType"></param>
        /// <param name="scripcode"></param>
        /// <param name="symbolscripid"></param>
        /// <param name="series"></param>
        /// <param name="exp"></param>
        /// <param name="strkprice"></param>
        /// <param name="optntype"></param>
        /// <param name="alrtcondtn"></param>
        /// <param name="alrtname"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public DataSet InsertIntoAlertLog(string exchange,string dfccode,string AlertType,string AlertSubType,string  scripcode, string symbolscripid, string series, string exp, string strkprice, string optntype, string alrtcondtn, string alrtname, string message)
        {
            // Runs the USP_InsertAlertLog stored procedure and returns whatever DataSet it
            // produces. A failure is logged with its message and returns null.
            try
            {
                DataSet ds = new DataSet();
                string sqlQry = "USP_InsertAlertLog";
                _dbHelper.AddParameterFP("@Exchange", exchange);
                _dbHelper.AddParameterFP("@Scrip", dfccode);
                _dbHelper.AddParameterFP("@InstrumentType", AlertType);
                _dbHelper.AddParameterFP("@InstrumentName", AlertSubType);
                _dbHelper.AddParameterFP("@Code", scripcode);
                _dbHelper.AddParameterFP("@Symbol", symbolscripid);
                _dbHelper.AddParameterFP("@Series", series);
                _dbHelper.AddParameterFP("@ExpiryDate", exp);
                // A null or empty strike price is sent as "0", so a row for a non-option
                // instrument still gets a numeric-looking value.
                _dbHelper.AddParameterFP("@StrikePrice", string.IsNullOrEmpty(strkprice) ? "0" : strkprice);
                _dbHelper.AddParameterFP("@OptionType", optntype);
                // AlertTime is sent as day-month-year text with milliseconds. This is the layout
                // that DeleteAlertLog's MySQL branch parses with '%d-%m-%Y' when purging old rows.
                _dbHelper.AddParameterFP("@AlertTime", System.DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss.fff"));
                _dbHelper.AddParameterFP("@AlertCondition", alrtcondtn);
                _dbHelper.AddParameterFP("@AlertName", alrtname);
                _dbHelper.AddParameterFP("@Message", message);
                ds = _dbHelper.ExecuteDataSet(sqlQry, CommandType.StoredProcedure, ConnectionState.KeepOpen, string.Empty);
                return ds;
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("InsertIntoAlertLog :" + ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Method to verify if key is present
        /// </summary>
        /// <param name="MapKey">get Alert Map Key</param>
        /// <returns>Code if record exists else empty string</returns>
        public string GetAlertMapKey(string MapKey)
        {
            try
            {
                var result = "";
                var sqlQry = string.Empty;
                // Used as an existence check: it returns the key if any row has it, and ""
                // otherwise or on error. Its result can be passed to SaveSecurityAlert to choose
                // between insert and update.
                sqlQry = "SELECT MapKey FROM SecurityAlertColor WHERE MapKey=@MapKey";
                _dbHelper.AddParameter("@MapKey", MapKey);
                result = (string)_dbHelper.ExecuteScalar(sqlQry, CommandType.Text);
                if (string.IsNullOrEmpty(result))
                {
                    return "";
                }
                return result;
            }
            catch 
            {
                return "";//this method is used for checking key existence,
            }

        }


        /// <summary>
        /// Method to verify if key is present
        /// </summary>
        /// <param name="AlertName">get Alert Name</param>
        /// <returns>Code if record exists else empty string</returns>
        public string GetAlertName(string AlertName)
        {
            try
            {
                var result = "";
                var sqlQry = string.Empty;
                // Same lookup as GetAlertConditionName, but an exception returns a non-empty
                // string instead of "".
                sqlQry = "SELECT ConditionName FROM SecurityAlertColor WHERE ConditionName=@ConditionName";
                _dbHelper.AddParameter("@ConditionName", AlertName);
                result = (string)_dbHelper.ExecuteScalar(sqlQry, CommandType.Text);
                if (string.IsNullOrEmpty(result))
                {
                    return "";
                }
                return result;
            }
            catch 
            {
                return "Hi";//this method is used for checking key existence,
            }
            
        }


        public void DeleteAlertLog()
        {
            string sqlQry = string.Empty;

            // Today's date as day-month-year text, built in .NET from the local clock. Only the
            // SQL Express branch below uses it.
            var currentDate = DateTime.Now.ToString("dd-MM-yyyy");


            // The provider flags choose the SQL dialect. SQL Express compares style-101 date text
            // for inequality with today, so rows from any other day go, including future ones.
            // MySQL parses the stored day-month-year text and deletes rows dated before today.
            if (ConfigurationService.IsDataBaseProviderSqlExpress)
            {
                sqlQry = "Delete from AlertLog where  convert(varchar(10), AlertTime, 101) <> convert(varchar(10),'" + currentDate + "', 101)";
            }
            else if (ConfigurationService.IsDataBaseProviderMySql)
            {
                sqlQry = "Delete from AlertLog where   STR_TO_DATE(AlertTime, '%d-%m-%Y') < DATE_FORMAT(NOW(),'%Y-%m-%d') ";
            }


            _dbHelper.ExecuteNonQuery(sqlQry, CommandType.Text, ConnectionState.KeepOpen);
        }

        /// <summary>
        /// DeleteAlert
        /// </summary>
        public void DeleteAlert()
        {
            string sqlQry = string.Empty;
            // The slashes are quoted so they stay literal whatever the culture's date separator
            // is. This yields month/day/year text that matches SQL Server's style 101, which is
            // used in the comparison below.
            var currentDate = DateTime.Now.ToString("MM'/'dd'/'yyyy");
            if (ConfigurationService.IsDataBaseProviderSqlExpress)
            {
                // Removes every alert row whose AlertTime does not fall on today's date, leaving
                // only today's alerts.
                sqlQry = "Delete from SecurityAlertColor where  convert(varchar(10), AlertTime, 101) <> '" + currentDate + "' ";
            }
            else if (ConfigurationService.IsDataBaseProviderMySql)
            {
                sqlQry = "Delete from SecurityAlertColor where  AlertTime < DATE_FORMAT(NOW(),'%Y/%m/%d') ";
            }

            _dbHelper.ExecuteNonQuery(sqlQry, CommandType.Text, ConnectionState.KeepOpen);
        }

        /// <summary>
        /// get the alert string
        /// </summary>
        /// <param name="sqlQuery"></param>
        public string GetAlertString(string sqlQuery)
        {
            try
            {
                var result = "";
                // Runs the caller's SQL text exactly as given, with no parameters added. A null or
                // empty scalar, or any exception, yields "".
                result = (string)_dbHelper.ExecuteScalar(sqlQuery, CommandType.Text);
                if (string.IsNullOrEmpty(result))
                {
                    return "";
                }
                return result;
            }
            catch 
            {
                return "";//this method is used for checking key existence,
            }
        }




        /// <summary>
        /// create logic for global query execution
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public DataTable ExecuteSelectQuery(string sqlQuery)
        {
            DataSet dataSet = new DataSet();
            // Runs the caller's SQL text as given, with no try block, so errors propagate. It
            // returns the first result table, or null when the query produced no tables.
            dataSet = _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text);
            if (dataSet.Tables.Count > 0 && dataSet.Tables[0] != null)
            {
                return dataSet.Tables[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Update data
        /// </summary>
        /// <param name="sqlQuery"></param>
        /// <returns></returns>
        public void UpdateData(string sqlQuery)
        {
            // Any exception from the statement is logged and passed on to the caller.
            try
            {
                _dbHelper.ExecuteNonQuery(sqlQuery, CommandType.Text, ConnectionState.KeepOpen);
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("UpdateData :" + ex.Message);
                // A bare throw rethrows the original exception with its stack trace intact after
                // the message has been logged.
                throw;
            }
        }

        #region  Dispose
        /// <summary>
        /// Releases the shared helper. GC.SuppressFinalize is called because nothing remains for a
        /// finalizer to do.
        /// </summary>
        public void Dispose()// Implement IDisposable
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only called with true here. The helper is disposed and nulled once, and the flag makes
        /// any later call do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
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
