/*
 * Looks up rows in a caller-named table by a caller-named column and copies four of their fields
 * into a DataTable whose shape is always the same. GetSecurityDetails quotes both names with
 * QuoteIdentifier for the configured provider, counts the matches first, and opens a reader only
 * when that count is above zero. The reader is kept in a field and closed in a finally block, and
 * Dispose releases the DatabaseHelper.
 */
using System;
using System.Data;
using System.Data.Common;
using EltaDor.Utility;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;

namespace EltaDor.DAL
{
    /// <summary>
    /// SnapQuoteDAL - for getting snapquote form database
    /// </summary>
    public class SnapQuoteDAL : IDisposable
    {
        #region Variables
        private DatabaseHelper _dbHelper;
        /// <summary>
        /// Holds the reader only while GetSecurityDetails copies rows; it is closed before the
        /// method returns.
        /// </summary>
        DbDataReader _drSecurityDetails;
        #endregion
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public SnapQuoteDAL()
        {
            _dbHelper = new DatabaseHelper();
        }

        #endregion
        #region Public Method

        /// <summary>
        /// To Get Security Details Based on The Key and Value
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="searchText"></param>
        /// <param name="tabName"></param>
        /// <returns>Returns the Requested Security details based on the Key and Value Passed</returns>
        public DataTable GetSecurityDetails(string fieldName, string searchText, string tabName)
        {
            // The four columns are added up front so that an empty result still has the expected
            // shape.
            DataTable dt = new DataTable();
            dt.Columns.Add("ScripCode");
            dt.Columns.Add("Symbol");
            dt.Columns.Add("SecuritySeries");
            dt.Columns.Add("LongName");
            string field = QuoteIdentifier(fieldName);
            string table = QuoteIdentifier(tabName);
            // The search value travels as the @SearchText parameter, while the column and table
            // names enter the text as quoted identifiers.
            string sqlCommand = "select count(" + field + ") from " + table + " where " + field + "=@SearchText";

            _dbHelper.AddParameter("@SearchText", searchText);
            object paramValue = _dbHelper.ExecuteScalar(sqlCommand);
            // A count of 0, or a null scalar, which Convert.ToInt32 turns into 0, skips the select
            // and returns the empty table.
            if (Convert.ToInt32(paramValue) > 0)
            {
                string sqlCommand1 = "select * from " + table + " where " + field + "=@SearchText";
                // @SearchText is added again just before the second command runs.
                _dbHelper.AddParameter("@SearchText", searchText);
                _drSecurityDetails = _dbHelper.ExecuteReader(sqlCommand1);
                try
                {
                    if (_drSecurityDetails.HasRows)
                    {
                        while (_drSecurityDetails.Read())
                        {
                            DataRow dataRow = dt.NewRow();
                            // Source columns are renamed: Token to ScripCode, ShortName to Symbol,
                            // Series to SecuritySeries and CompanyName to LongName. The table must
                            // have all four, or the indexer throws.
                            dataRow["ScripCode"] = _drSecurityDetails["Token"].ToString();
                            dataRow["Symbol"] = _drSecurityDetails["ShortName"].ToString();
                            dataRow["SecuritySeries"] = _drSecurityDetails["Series"].ToString();
                            dataRow["LongName"] = _drSecurityDetails["CompanyName"].ToString();
                            dt.Rows.Add(dataRow);
                        }
                    }
                }
                finally
                {
                    _drSecurityDetails.Close();
                }
            }

            return dt;
        }

        /// <summary>
        /// Quotes a (possibly schema-qualified) identifier for the configured provider
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            // Each dot-separated part is trimmed, stripped of existing quotes and re-quoted, with
            // inner quote characters doubled. "dbo.Scrips" gives "[dbo].[Scrips]" on SQL Server
            // and "`dbo`.`Scrips`" on MySQL, "[Scrips]" is not double-bracketed, and "a]b" becomes
            // "[a]]b]". A null name gives "[]".
            string[] parts = (name ?? string.Empty).Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    part = part.Trim('`');
                    parts[i] = "`" + part.Replace("`", "``") + "`";
                }
                else
                {
                    part = part.TrimStart('[').TrimEnd(']');
                    parts[i] = "[" + part.Replace("]", "]]") + "]";
                }
            }
            return string.Join(".", parts);
        }
        #endregion
        #region IDisposable Members
        private bool _disposed = false;
        /// <summary>
        /// To Handle Miscellaneous Cleanup Activities
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// To Dispose the Object
        /// </summary>
        /// <param name="disposing"></param>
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
