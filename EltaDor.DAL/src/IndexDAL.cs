/*
 * Reads the IndexMapping table to turn an index's display name or exchange into rows or a single
 * Token, and falls back to an exchange-specific scrip master table when no mapping matches. Each
 * query method adds its parameters to the shared DatabaseHelper right before running its SQL. That
 * helper is created by the constructor and released by Dispose, so an instance should not be used
 * after it is disposed.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
namespace EltaDor.DAL
{
    public class IndexDAL : IDisposable
    {

        private DatabaseHelper _dbHelper = null;
        private bool _disposed = false;

        public IndexDAL()
        {
            _dbHelper = new DatabaseHelper();
        }
        /// <summary>
        /// Gives back an empty table named "IndexMaster" rather than null when the helper returns
        /// no data set, so callers can check Rows.Count.
        /// </summary>
        public DataTable getIndexDetails(string indexName)
        {
            DataTable dtIndexInfo = new DataTable("IndexMaster");
            string sqlQry = "select Token,Exchange,DisplayIndex,TradingIndex from IndexMapping where DisplayIndex = @DisplayIndex";
            _dbHelper.AddParameter("@DisplayIndex", indexName);
            DataSet ds = new DataSet();
            ds = _dbHelper.ExecuteDataSet(sqlQry, CommandType.Text, ConnectionState.KeepOpen, "IndexMaster");
            if (ds != null && ds.Tables.Count > 0)
            {
                dtIndexInfo = ds.Tables["IndexMaster"];
            }
            return dtIndexInfo;
        }
        public DataTable GetIndexInformation(string exchangeName)
        {
            try
            {
                DataTable dtIndexInfo = new DataTable("IndexMaster");
                string sqlQry = "select Token,Exchange,DisplayIndex,TradingIndex from IndexMapping";
                // "All" and "NOT_NCDEX" are keywords, not exchange names. "All" limits the rows to
                // the five listed exchanges, "NOT_NCDEX" limits them to the three non-commodity
                // ones, and any other value is bound as a parameter for an exact match.
                if (exchangeName != "All" && exchangeName != "NOT_NCDEX")
                {
                    sqlQry += " where Exchange = @Exchange";
                    _dbHelper.AddParameter("@Exchange", exchangeName);
                }
                else if (exchangeName == "NOT_NCDEX")
                {
                    sqlQry += " WHERE (Exchange IN ('NSE', 'BSE', 'MCXSXEQ')) ";
                }
                else
                {
                    sqlQry += " WHERE (Exchange IN ('NSE', 'BSE', 'MCX', 'NCDEX', 'MCXSXEQ')) ";
                }
                // The sort is applied after any of the three filters, so every branch lists the
                // highest Token first.
                sqlQry += " order by token desc";
                DataSet ds = new DataSet();
                ds = _dbHelper.ExecuteDataSet(sqlQry, CommandType.Text, ConnectionState.KeepOpen, "IndexMaster");
                if (ds != null && ds.Tables.Count > 0)
                {
                    dtIndexInfo = ds.Tables["IndexMaster"];
                }
                return dtIndexInfo;
            }
            catch
            {
                // On any exception the caller gets null, not the empty table that the no-data path
                // returns.
                return null;
            }
        }
        public string GetTokenValue(string indexName, string Exchange)
        {
            try
            {
                string token = string.Empty;
                // The index is named by its display name or by its trading name (Set Index passes the latter).
                string strSqlQry = "select Token from IndexMapping where DisplayIndex = (@DisplayIndex) or TradingIndex = (@DisplayIndex)";
                _dbHelper.AddParameter("@DisplayIndex", indexName.Trim());
                token = Convert.ToString(_dbHelper.ExecuteScalar(strSqlQry, CommandType.Text));
                // No mapping row was found, so the token is looked up by ShortName in the
                // exchange's own scrip table.
                if (string.IsNullOrEmpty(token))
                {
                    // A table name cannot be bound as a parameter, so only letters, digits and
                    // underscores of Exchange are kept. For example, "NSE" gives NSEScripMaster
                    // and "N S-E" also gives NSEScripMaster. A null Exchange gives plain
                    // ScripMaster.
                    string safeExchange = string.Empty;
                    foreach (char c in (Exchange ?? string.Empty))
                    {
                        if (char.IsLetterOrDigit(c) || c == '_')
                        {
                            safeExchange += c;
                        }
                    }
                    _dbHelper.AddParameter("@ShortName", indexName);
                    token = Convert.ToString( _dbHelper.ExecuteScalar("select Token from " + safeExchange + "ScripMaster where ShortName = @ShortName", CommandType.Text));                
                }
                return token;
            }
            catch
            {
                // A failure returns "", the same value a caller sees when neither query finds a
                // token.
                return "";
            }
        }
        public void Dispose()
{
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The _disposed check makes repeated Dispose calls do nothing after the helper has been
        /// released once.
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
    }
}
