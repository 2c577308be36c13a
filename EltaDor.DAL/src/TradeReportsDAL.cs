/*
 * Stores, reads and deletes rows of the report tables (orders, trades, positions, margins, message
 * log, dealer-client maps) through one DatabaseHelper, building SQL text by concatenation and
 * quoting text values through EscapeSqlText. Single rows come in as a schema table of (column
 * name, type name) rows paired by position with a string array of values; CreateReportData runs
 * the built INSERT and reads the row back through GetRow, and RemoveRecord reads a row the same
 * way before deleting it. Bulk loads take another path under the MySQL provider: InsertOrderEntry
 * pads the DataTable with missing columns, ChangeDateFormatDt turns dates into text, ExportToCSV
 * orders the columns as information_schema lists them and writes a "~~"-separated file, and
 * BulkInsert loads that file. Several statements branch on the SQL Express or MySQL provider flags
 * of ConfigurationService.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using System.IO;
using System.Linq;
using MySql.Data.MySqlClient;

namespace EltaDor.DAL
{
    #region " Trade Reports DAL: 13-Jun-05"

    /// <summary>
    /// Holds one DatabaseHelper for the life of the instance. The insert and delete methods both go
    /// back through the GetRow overloads on that same helper, so the row a caller gets back is read
    /// after its own statement has run. Dispose or CloseDBConnection release the helper.
    /// </summary>
    public class TradeReportsDAL : IDisposable
    {

        /// <summary>
        /// Created in the constructor and set to null by Dispose(true), so a query made on this
        /// instance after Dispose fails on the null reference instead of reopening a connection.
        /// </summary>
        private DatabaseHelper _dbHelper;
        /// <summary>
        /// Guards Dispose(bool), so calling Dispose a second time does not dispose the helper
        /// again.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Static and internal, so every instance of this class and other types of the assembly see
        /// the same object when they lock on it.
        /// </summary>
        internal static object _lock = new object();

        #region Constructor

        /// <summary>
        /// Each instance gets a new DatabaseHelper of its own, which lives until Dispose or
        /// CloseDBConnection.
        /// </summary>
        public TradeReportsDAL()
        {
            _dbHelper = new DatabaseHelper();
        }

        #endregion

        #region Trade Reports

        /// <summary>
        /// Empties a report table by name and returns true; any failure is rethrown instead of
        /// returning false, so the result is true whenever the method returns at all.
        /// </summary>
        public bool TruncateReport(string reportName)
        {
            bool success = true;
            try
            {
                string strQuery = null;

                // Names are compared in upper case, so any casing matches, but the name is put
                // into the statement as passed. For these log tables TRUNCATE empties the whole
                // table in one statement, e.g. "sliceOrder" gives "TRUNCATE Table sliceOrder".
                if (reportName.ToString().ToUpper().Equals("ORDERHISTORY") || reportName.ToString().ToUpper().Equals("AUTOTRADINGREQUESTLOG")
                    || reportName.ToString().ToUpper().Equals("TRAILINGSTOPLOSS") || reportName.ToString().ToUpper().Equals("SLICEORDER")
                    || reportName.ToString().ToUpper().Equals("TRAILINGSTOPLOSS"))
                {
                    strQuery = "TRUNCATE Table " + reportName;
                }
                else if (reportName.ToString().ToUpper().Equals("MESSAGELOG"))
                {
                    // The message log keeps today's rows only. The SQL Express branch deletes rows
                    // whose ETime differs from today's date in CONVERT style 106 (day, short
                    // month, year); the MySQL branch deletes rows whose ETime text sorts before
                    // today's date written as yyyy/mm/dd.
                    if (ConfigurationService.IsDataBaseProviderSqlExpress)
                    {
                        strQuery = "DELETE FROM " + reportName + " Where ETime <> convert(varchar(15), getdate(), 106)";
                    }
                    else if (ConfigurationService.IsDataBaseProviderMySql)
                    {
                        strQuery = "DELETE FROM " + reportName + " Where ETime < DATE_FORMAT(NOW(),'%Y/%m/%d')";
                    }
                }
                else
                {
                    // Every other table loses all of its rows through DELETE instead of TRUNCATE.
                    strQuery = "DELETE FROM " + reportName;
                }
                _dbHelper.ExecuteNonQuery(strQuery);
            }
            catch (Exception e)
            {
                throw e;
            }

            return success;
        }

        /// <summary>
        /// The filter is appended right after the table name, so it must bring its own leading
        /// space and where clause: " where Exchange = 'NSE'" gives "DELETE FROM Trade where
        /// Exchange = 'NSE'". A blank or all-space filter empties the table with TRUNCATE instead,
        /// and a null filter throws from Trim and is rethrown.
        /// </summary>
        public bool TruncateReport(string reportName, string filterExpr)
        {
            bool success = true;
            try
            {
                string strQuery = null;
                if (filterExpr.Trim().Equals(""))
                {
                    strQuery = "TRUNCATE Table " + reportName;
                }
                else
                {
                    strQuery = "DELETE FROM " + reportName + filterExpr;
                }
                _dbHelper.ExecuteNonQuery(strQuery);
            }
            catch (Exception e)
            {
                throw e;
            }

            return success;
        }

        /// <summary>
        /// Removes group memberships of clients that no longer appear in dealerclientmap, so groups
        /// only keep clients the dealer still maps; errors are rethrown.
        /// </summary>
        public void DeleteClientFromClientGroupNotInClientInfo()
        {
            try
            {
                string strQuery = string.Empty;
                strQuery = "DELETE FROM ClientGroupMap where clientcode not in(select clientid from dealerclientmap)";
                _dbHelper.ExecuteNonQuery(strQuery);
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// This routine fetches the requested Row.
        /// </summary>
        /// <param name="tableName">Name of table to be selected from.</param>
        /// <param name="keyValue">Order ID.</param>
        /// <returns>DataRow object </returns>
        public DataRow GetRow(string tableName, string keyValue)
        {
            DataRow dr = null;

            string field = null;
            // Maps a known report name, in any casing, to its key column and table name. Only
            // these six names give a key column; any other name leaves field null and the
            // statement has no column to compare.
            switch (tableName.ToUpper())
            {
                // This case keeps both the key column and the table name in upper case, unlike the
                // mixed-case names of the other cases.
                case "FATERMINALOIBOOK":
                    field = ("FAOrderID").ToUpper();
                    tableName = ("FATerminalOIBook").ToUpper();
                    break;

                case "FADEALEROIBOOK":
                    field = "FAOrderID";
                    tableName = "FADealerOIBook";
                    break;

                case "FADEALERPOOLAREA":
                    field = "FAOrderID";
                    tableName = "FADealerPoolArea";
                    break;

                case "ORDERSBOOK":
                    field = "OrderID";
                    tableName = "OrdersBook";
                    break;

                case "ORDERHISTORY":
                    field = "BrokerTranID";
                    tableName = "OrderHistory";
                    break;

                case "TRADE":
                    field = "ExchangeTradeID";
                    tableName = "Trade";
                    break;
            }

            DataSet ds = new DataSet();
            // The key is compared as quoted text whatever the column type, e.g. ("OrdersBook",
            // "1042") gives "Select * from OrdersBook where OrderID = '1042'".
            string strSQL = "Select * from " + tableName + " where " + field + " = '" + EscapeSqlText(keyValue) + "'";
            ds = _dbHelper.ExecuteDataSet(strSQL, CommandType.Text, ConnectionState.KeepOpen, tableName);

            // Only the first matching row is handed back; the result is null when the set is empty
            // or has no table.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                dr = ds.Tables[0].Rows[0];
            }

            return dr;
        }

        /// <summary>
        /// This routine fetches the requested Row.
        /// </summary>
        /// <param name="tableName">Name of table to be selected from.</param>
        /// <param name="keyField"></param>
        /// <param name="keyValue">Order ID.</param>
        /// <returns>DataRow object </returns>
        public DataRow GetRow(string tableName, string keyField, string keyValue)
        {
            DataRow dr = null;

            string strSQL = "Select * from " + tableName + " where " + keyField + " = '" + EscapeSqlText(keyValue) + "'";

            DataSet ds = new DataSet();
            ds = _dbHelper.ExecuteDataSet(strSQL, CommandType.Text, ConnectionState.KeepOpen, tableName);

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                dr = ds.Tables[0].Rows[0];
            }

            return dr;
        }

        /// <summary>
        /// This routine fetches the requested Row.
        /// </summary>
        /// <param name="tableName">Name of table to be selected from.</param>
        /// <param name="keyField"></param>
        /// <param name="keyValue">Order ID.</param>
        /// <returns>DataRow object </returns>
        public DataRow GetRow(string tableName, string[] keyField, string[] keyValue)
        {
            DataRow dr = null;


            try
            {
                // Builds one "column = 'value' and " term per key, pairing keyField[i] with
                // keyValue[i], so keyValue needs at least as many entries as keyField.
                string strSQL = "Select * from " + tableName + " where ";
                for (int i = 0; i < keyField.Length; i++)
                {
                    // Group is a reserved word in SQL, so only that column name is quoted: square
                    // brackets for SQL Express, backticks for MySQL, and no quoting for any other
                    // provider.
                    if (keyField[i] == "Group")
                    {
                        if (ConfigurationService.IsDataBaseProviderSqlExpress)
                        {
                            strSQL += "[" + keyField[i] + "] = '" + EscapeSqlText(keyValue[i]) + "' and ";
                        }
                        else if (ConfigurationService.IsDataBaseProviderMySql)
                        {
                            strSQL += ("`" + keyField[i] + "`" + " = '" + EscapeSqlText(keyValue[i]) + "' and ");
                        }
                        else
                        {
                            strSQL += keyField[i] + " = '" + EscapeSqlText(keyValue[i]) + "' and ";
                        }
                    }
                    else
                    {
                        strSQL += keyField[i] + " = '" + EscapeSqlText(keyValue[i]) + "' and ";
                    }
                }
                // Drops the trailing "and " of the last term, e.g. keys {Exchange, Group} with
                // values {NSE, A} on MySQL give "Select * from T where Exchange = 'NSE' and
                // `Group` = 'A'".
                if (strSQL.EndsWith("and "))
                {
                    strSQL = strSQL.Remove(strSQL.Length - 4);
                }
                DataSet ds = new DataSet();
                ds = _dbHelper.ExecuteDataSet(strSQL, CommandType.Text, ConnectionState.KeepOpen, tableName);

                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    dr = ds.Tables[0].Rows[0];
                }
            }
            catch
            {
                throw;
            }

            return dr;
        }
        /// <summary>
        /// This routine fetches the Result of the requested Query.
        /// </summary>
        /// <param name="strQuery">Table Query.</param>
        /// <returns>DataTable object </returns>
        public DataTable GetDataTable(string strQuery)
        {
            // Runs any query text the caller builds; any failure is swallowed and returns null, so
            // callers must check for null rather than for an empty table.
            DataTable dt = new DataTable();
            try
            {
                dt = _dbHelper.ExecuteDataTable(strQuery);

                return dt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Runs a stored procedure by name; a failure is written to the error log and not rethrown,
        /// so the caller cannot tell that it failed.
        /// </summary>
        public void ExecuteProcedure(string procedure)
        {
            try
            {
                _dbHelper.ExecuteNonQuery(procedure, CommandType.StoredProcedure);
            }
            catch (Exception e)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("(TradeReportDAL) ExecuteNonQuery - ExecuteProcedure : " + e.Message);
            }
        }
        /// <summary>
        /// This routine Insert Row to the specified table.
        /// </summary>
        /// <param name="report">DataTable structure of the table.</param>
        /// <param name="TableName">Name of the Table.</param>
        public bool InsertOrderEntry(DataTable report, string TableName)
        {
            // For SIPDetailMaster (exact case only) StartDate and EndDate of every row are
            // rewritten in place through ConversionUtility.SqlDateTypeConvertFromDDMMYYYY, so the
            // caller's table is changed as well.
            if (TableName.Equals("SIPDetailMaster"))
            {
                foreach (DataRow row in report.Rows)
                {
                    row["StartDate"] = ConversionUtility.SqlDateTypeConvertFromDDMMYYYY(row["StartDate"].ToString());
                    row["EndDate"] = ConversionUtility.SqlDateTypeConvertFromDDMMYYYY(row["EndDate"].ToString());
                }
            }

            // These scrip masters get MaxSingleTransactionQuantity with a default of 0 when it is
            // missing. Columns are added with defaults because the CSV load matches fields to
            // table columns by position, so each target column needs a value in the file.
            if ((TableName.ToUpper().Equals("FONSESCRIPMASTER")) || (TableName.ToUpper().Equals("CDNSESCRIPMASTER")) || (TableName.ToUpper().Equals("MCXSXSCRIPMASTER")) || (TableName.ToUpper().Equals("MCXSCRIPMASTER")) || (TableName.ToUpper().Equals("NCDEXSCRIPMASTER")))
            {
                if (!report.Columns.Contains("MaxSingleTransactionQuantity"))
                {
                    DataColumn dc = new DataColumn("MaxSingleTransactionQuantity", typeof(decimal));
                    dc.DefaultValue = 0;
                    report.Columns.Add(dc);
                }
            }

            // Any table whose name ends with SIPFrequencyMaster (case-sensitive) gets a NoOfDays
            // column of 0 when missing.
            if (TableName.EndsWith("SIPFrequencyMaster"))
            {
                if (!report.Columns.Contains("NoOfDays"))
                {
                    DataColumn dc = new DataColumn("NoOfDays", typeof(Int16));
                    dc.DefaultValue = 0;
                    report.Columns.Add(dc);
                }
            }

            // MySql DataBase
            if (ConfigurationService.IsDataBaseProviderMySql)
            {
                // CDBSESCRIPMASTER gets PQFactor with the default 1000 when the column is missing;
                // this and the padding below apply only under the MySQL provider.
                if ((TableName.ToUpper().Equals("CDBSESCRIPMASTER") && !report.Columns.Contains("PQFactor")))
                {
                    DataColumn dc = new DataColumn("PQFactor", typeof(decimal));
                    dc.DefaultValue = 1000;
                    report.Columns.Add(dc);
                }

                //Added if-exist condition for 'Remarks' column
                if (TableName.EndsWith("ScripMaster"))
                {
                    // Only NSESCRIPMASTER and MCXSCRIPMASTER among the scrip masters get an empty
                    // Remarks column when it is missing.
                    if ((TableName.ToUpper().Equals("NSESCRIPMASTER") || TableName.ToUpper().Equals("MCXSCRIPMASTER")))
                    {
                        if (!report.Columns.Contains("Remarks"))
                        {
                            DataColumn dc = new DataColumn("Remarks", typeof(string));
                            dc.DefaultValue = string.Empty;
                            report.Columns.Add(dc);
                        }
                    }

                    // Every table whose name ends with "ScripMaster" in that exact case gets
                    // BanFlag 0 when missing.
                    if (!report.Columns.Contains("BanFlag"))
                    {
                        DataColumn dc = new DataColumn("BanFlag", typeof(short));
                        dc.DefaultValue = 0;
                        report.Columns.Add(dc);
                    }
                }

                // Trade rows get CPBrokerId and OrderEntryTime when missing; OrderEntryTime stays
                // DBNull, which ChangeDateFormatDt later writes as 0001/01/01.
                if (TableName.ToUpper().Equals("TRADE"))
                {
                    if (!report.Columns.Contains("CPBrokerId"))
                    {
                        DataColumn dc = new DataColumn("CPBrokerId", typeof(string));
                        dc.DefaultValue = 0;
                        report.Columns.Add(dc);
                    }
                    if (!report.Columns.Contains("OrderEntryTime"))
                    {
                        DataColumn dc = new DataColumn("OrderEntryTime", typeof(DateTime));
                        dc.DefaultValue = DBNull.Value;
                        report.Columns.Add(dc);
                    }
                }

                if (TableName.ToUpper().Equals("CLIENTMARGIN"))
                {
                    // ClientName and EFFECTIVELEDGERBALANCE are added only when the table already
                    // has more than five columns; a table of five or fewer is left as it is here
                    // and is padded with long columns in ExportToCSV instead.
                    if (report.Columns.Count > 5)
                    {
                        if (!report.Columns.Contains("ClientName"))
                        {
                            DataColumn dc = new DataColumn("ClientName", typeof(string));
                            dc.DefaultValue = "";
                            report.Columns.Add(dc);
                        }
                        if (!report.Columns.Contains("EFFECTIVELEDGERBALANCE"))
                        {
                            DataColumn dc = new DataColumn("EFFECTIVELEDGERBALANCE", typeof(decimal));
                            dc.DefaultValue = 0.0;
                            report.Columns.Add(dc);
                        }
                    }

                }

                // DPHOLDINGREPORT gets ClientName as an empty string and AMSID as 0 when they are
                // missing.
                if (TableName.ToUpper().Equals("DPHOLDINGREPORT"))
                {
                    if (!report.Columns.Contains("ClientName"))
                    {
                        DataColumn dc = new DataColumn("ClientName", typeof(string));
                        dc.DefaultValue = "";
                        report.Columns.Add(dc);
                    }

                    if (!report.Columns.Contains("AMSID"))
                    {
                        DataColumn dc = new DataColumn("AMSID", typeof(Int64));
                        dc.DefaultValue = 0;
                        report.Columns.Add(dc);
                    }
                }

                // ASSETREPORT gets AMSID 0 when missing.
                if (TableName.ToUpper().Equals("ASSETREPORT"))
                {
                    if (!report.Columns.Contains("AMSID"))
                    {
                        DataColumn dc = new DataColumn("AMSID", typeof(Int64));
                        dc.DefaultValue = 0;
                        report.Columns.Add(dc);
                    }
                }

                // READJUSTMENTREPORT gets an empty ClientName when missing.
                if (TableName.ToUpper().Equals("READJUSTMENTREPORT"))
                {
                    if (!report.Columns.Contains("ClientName"))
                    {
                        DataColumn dc = new DataColumn("ClientName", typeof(string));
                        dc.DefaultValue = "";
                        report.Columns.Add(dc);
                    }
                }


                // Must run before the file is written, so every DateTime column reaches the CSV as
                // yyyy/MM/dd HH:mm:ss text rather than in the culture's date format.
                ChangeDateFormatDt(ref report);

                // The two-character field separator means no value may itself contain "~~" or a
                // line break, or the load would split it into extra fields or rows.
                string delimiter = "~~"; string CSVFilePath = GetMySqlCSVFilePath(TableName);

                // A separate MySQL connection, opened from
                // ConfigurationService.MySqlConnectionString rather than through _dbHelper, serves
                // both the schema read in ExportToCSV and the bulk load.
                var connection = new MySqlConnection(ConfigurationService.MySqlConnectionString);
                try
                {
                    connection.Open();
                    ExportToCSV(report, CSVFilePath, delimiter, TableName, connection);
                    BulkInsert(TableName, CSVFilePath, delimiter, connection);
                }
                finally
                {
                    // The connection is closed and the CSV deleted even when the export or the
                    // load throws, so no file is left behind; the exception still reaches the
                    // caller.
                    connection.Close();
                    connection.Dispose();

                    if (File.Exists(CSVFilePath))
                    {
                        File.Delete(CSVFilePath);
                    }
                }
            }
            // Returns true whenever no exception escapes, including under providers other than
            // MySQL, where only the in-memory changes above are made.
            return true;
        }

        /// <summary>
        /// Replaces each DateTime column with a string column of the same name. The new column is
        /// added at the end and the old one removed, so a date column moves to the end of the
        /// table; ExportToCSV puts it back in place through ReorderTable.
        /// </summary>
        private void ChangeDateFormatDt(ref DataTable report)
        {
            List<string> dateColumns = new List<string>();
            foreach (DataColumn dCol in report.Columns)
            {
                // Columns are picked by the short type name, so only System.DateTime columns
                // match.
                if (dCol.DataType.Name.ToString() == "DateTime")
                {
                    dateColumns.Add(dCol.ColumnName);
                }
            }
            if (dateColumns.Count != 0)
            {
                foreach (String columnName in dateColumns)
                {
                    // All text columns are added first, named "T_" plus the original name, so each
                    // row can fill them while the original values still exist.
                    report.Columns.Add("T_" + columnName, typeof(string));
                }
                foreach (DataRow row in report.Rows)
                {
                    foreach (String columnName in dateColumns)
                    {
                        // DBNull prints as an empty string, so a missing date lands here and is
                        // written as 0001/01/01 instead of being left empty.
                        if (row[columnName] == null || row[columnName].ToString() == "")
                        {
                            row["T_" + columnName] = "0001/01/01";
                        }
                        else
                        {
                            row["T_" + columnName] = string.Format("{0:yyyy/MM/dd HH:mm:ss}", row[columnName]);
                        }
                    }
                }
                // Removing the original column before renaming keeps the two names from clashing;
                // after the rename the text column has the original name.
                foreach (String columnName in dateColumns)
                {
                    report.Columns.Remove(columnName);
                    report.Columns["T_" + columnName].ColumnName = columnName;
                }
            }
        }

        /// <summary>
        /// Same conversion as ChangeDateFormatDt: each DateTime column becomes a yyyy/MM/dd
        /// HH:mm:ss text column of the same name, moved to the end, with empty values written as
        /// 0001/01/01.
        /// </summary>
        private void ChangeDateFormatDtPreference(ref DataTable report)
        {
            List<string> dateColumns = new List<string>();
            foreach (DataColumn dCol in report.Columns)
            {
                if (dCol.DataType.Name.ToString() == "DateTime")
                {
                    dateColumns.Add(dCol.ColumnName);
                }
            }
            if (dateColumns.Count != 0)
            {
                foreach (String columnName in dateColumns)
                {
                    report.Columns.Add("T_" + columnName, typeof(string));
                }
                foreach (DataRow row in report.Rows)
                {
                    foreach (String columnName in dateColumns)
                    {
                        if (row[columnName] == null || row[columnName].ToString() == "")
                        {
                            row["T_" + columnName] = "0001/01/01";
                        }
                        else
                        {
                            row["T_" + columnName] = string.Format("{0:yyyy/MM/dd HH:mm:ss}", row[columnName]);
                        }
                    }
                }
                foreach (String columnName in dateColumns)
                {
                    report.Columns.Remove(columnName);
                    report.Columns["T_" + columnName].ColumnName = columnName;
                }
            }
        }

        /// <summary>
        /// Returns the CSV path for a table: a folder named ExportedCSVForMySQLMasterData under the
        /// application data path, with the file named after the table plus ".csv".
        /// </summary>
        private string GetMySqlCSVFilePath(string TableName)
        {
            // MySQL
            string path = ConfigurationService.getApplicationDataPath() + "ExportedCSVForMySQLMasterData";
            // The folder is created on first use, so File.WriteAllLines in ExportToCSV has a
            // directory to write into.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // Each table always maps to the same file, which InsertOrderEntry deletes once the
            // load is done.
            string fullpath = Path.GetFullPath(Path.Combine(path, TableName + ".csv"));

            return fullpath;

        }

        /// <summary>
        /// Reads the target table's columns from information_schema, shapes the DataTable to match
        /// them and writes one separator-joined line per row, with no header line. Errors are
        /// logged with the table name and rethrown.
        /// </summary>
        private void ExportToCSV(DataTable table, string csvFilePath, string csvseperator, string tablename, MySqlConnection conn)
        {
            try
            {
                // The extra column of information_schema marks auto_increment columns; the table
                // name is passed as a parameter, not joined into the text.
                var cmd = new MySqlCommand("SELECT Distinct column_name,extra FROM information_schema.columns WHERE table_name = @tableName", conn);
                cmd.Parameters.AddWithValue("@tableName", tablename);
                var adapter = new MySqlDataAdapter(cmd);
                var _tmpColumns = new DataTable();
                adapter.Fill(_tmpColumns);
                cmd.Dispose();
                adapter.Dispose();

                // When the target has an auto-increment column, any column of that name is dropped
                // and re-added empty as long, so the file carries an empty field there instead of
                // the caller's values.
                var _incrementalColumn = _tmpColumns.AsEnumerable().Where(m => m.Field<string>("extra") == "auto_increment").FirstOrDefault();
                if (_incrementalColumn != null)
                {
                    if (table.Columns.Contains(_incrementalColumn["column_name"].ToString()))
                    {
                        table.Columns.Remove(_incrementalColumn["column_name"].ToString());
                        table.Columns.Add(_incrementalColumn["column_name"].ToString(), typeof(long));
                    }
                    else
                    {
                        table.Columns.Add(_incrementalColumn["column_name"].ToString(), typeof(long));
                    }
                }

                // Column names in the order the schema query returned them; ReorderTable uses this
                // order to line the CSV fields up with the table.
                var _columns = Array.ConvertAll(_tmpColumns.Select(), row => (string)row["column_name"]);

                // For these four tables every database column the DataTable lacks is added empty:
                // long for clientmargin, string for sipdetailmaster and MTFPOSITION, decimal for
                // DPHOLDINGREPORT and ASSETREPORT.
                if (tablename.ToLower() == "clientmargin")
                {

                    foreach (var s in _columns)
                    {
                        if (!table.Columns.Contains(s.ToString()))
                        {
                            table.Columns.Add(s.ToString(), typeof(long));
                        }
                    }

                }

                if (tablename.ToLower().Equals("sipdetailmaster"))
                {
                    foreach (var s in _columns)
                    {
                        if (!table.Columns.Contains(s.ToString()))
                        {
                            table.Columns.Add(s.ToString(), typeof(string));
                        }
                    }
                }

                if (tablename.ToUpper().Equals("DPHOLDINGREPORT"))
                {
                    foreach (var s in _columns)
                    {
                        if (!table.Columns.Contains(s.ToString()))
                        {
                            table.Columns.Add(s.ToString(), typeof(decimal));
                        }
                    }
                }

                if (tablename.ToUpper().Equals("ASSETREPORT"))
                {
                    foreach (var s in _columns)
                    {
                        if (!table.Columns.Contains(s.ToString()))
                        {
                            table.Columns.Add(s.ToString(), typeof(decimal));
                        }
                    }
                }

                if (tablename.ToUpper().Equals("MTFPOSITION"))
                {
                    foreach (var s in _columns)
                    {
                        if (!table.Columns.Contains(s.ToString()))
                        {
                            table.Columns.Add(s.ToString(), typeof(string));
                        }
                    }
                }

                // Puts the columns in database order, since the bulk load assigns fields by
                // position.
                ReorderTable(tablename, ref table, _columns);

                var lines = new List<string>();
                // Each row becomes its ItemArray joined by the separator; values print through
                // ToString, so DBNull gives an empty field and numbers use the current culture's
                // format.
                IEnumerable<string> vv = table.AsEnumerable().Select(row => String.Join(csvseperator, row.ItemArray));
                lines.AddRange(vv);
                // Overwrites any earlier file of the same table, and writes each line ending in
                // Environment.NewLine, the terminator BulkInsert expects.
                File.WriteAllLines(csvFilePath, lines);

            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("Report Download write to CSV " + tablename + " :" + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Moves each listed column to its index, adding it as a string column when absent.
        /// Example: table {C, A, B} with columns {A, B, C}: A goes to 0 giving {A, C, B}, then B to
        /// 1 giving {A, B, C}, and C already sits at 2. Columns not in the list end up after the
        /// listed ones.
        /// </summary>
        public static void ReorderTable(string tablename, ref DataTable table, params string[] columns)
        {
            try
            {
                for (int i = 0; i < columns.Length; i++)
                {
                    // Only indexes below the current column count are placed, so listed names
                    // beyond the table's width are neither added nor moved; the count grows as
                    // columns are added, so the check is made on each pass.
                    if (i < table.Columns.Count)
                    {
                        if (!table.Columns.Contains(columns[i]))
                        {
                            // Any error in adding or moving is swallowed, leaving the order
                            // reached so far.
                            table.Columns.Add(columns[i]);
                        }
                        table.Columns[columns[i]].SetOrdinal(i);
                    }
                }
            }
            catch
            {

            }
        }

        private void BulkInsert(string tablename, string csvFilePath, string csvseperator, MySqlConnection conn)
        {
            // The file has no header, so no lines are skipped; the field and line terminators must
            // match the "~~" separator and the Environment.NewLine endings written by ExportToCSV.
            var loader = new MySqlBulkLoader(conn)
            {
                TableName = tablename,
                FieldTerminator = csvseperator,
                LineTerminator = Environment.NewLine,
                FileName = csvFilePath,
                NumberOfLinesToSkip = 0
            };

            // MySqlBulkLoader issues a LOAD DATA INFILE statement over the open connection,
            // assigning fields to the table's columns by position.
            loader.Load();
        }

        /// <summary>
        /// This routine Insert Row to the specified table.
        /// </summary>
        /// <param name="reportName">Name of the table.</param>
        /// <param name="reportTable">DataTable structure of the table.</param>
        /// <param name="columnValues">Values Array.</param>
        public string CreateReportDataTS(string reportName, DataTable reportTable, string[] columnValues)
        {
            string strQuery = "";
            try
            {
                strQuery = strQuery + "INSERT INTO " + reportName + "(";
                // i counts every schema row, skipped ones included, so it stays the index into
                // columnValues.
                int i = 0;
                string _values = "";
                string _clientname = string.Empty;
                string _scripname = string.Empty;
                string _expirydate = string.Empty;
                string _goodtilldayserdate = string.Empty;

                foreach (DataRow row in reportTable.Rows)
                {
                    // These report names are matched in exact case; the listed columns are left
                    // out of both the column list and the values.
                    if (reportName.Equals("Trade"))
                    {
                        if (("BrokerTranID,AccRefCode,M2MBuyQty,M2MSellQty,M2MBuyPrice,M2MSellPrice,M2MBuySellInd,M2MOpenQty,M2MOpenPrice,BPL,SqauredOffQty").Split(',').Contains(row[0].ToString().Trim()))
                        {
                            i++;
                            continue;
                        }
                    }
                    else if (reportName.Equals("OrdersBook") || reportName.Equals("OrderHistory"))
                    {
                        if (("MinQuantity,MatchedInd").Split(',').Contains(row[0].ToString().Trim()))
                        {
                            i++;
                            continue;
                        }
                    }
                    else if (reportName.Equals("ClientMargin"))
                    {
                        if (("TradingAccount,Exchange,Group,Scrip,UPDATEDON").Contains(row[0].ToString().Trim()))
                        {
                            i++;
                            continue;
                        }

                    }

                    // Group is always written with backticks here, whatever the provider.
                    if (row[0].ToString().Trim() == "Group")
                    {
                        if (i == reportTable.Rows.Count - 1)
                        {
                            strQuery += "`Group`";
                        }
                        else
                        {
                            strQuery += "`Group` ,";
                        }
                    }
                    else
                    {
                        // Only the last schema row gets no trailing comma; when that row is
                        // skipped, the TrimEnd(',') calls at the end remove the comma left by the
                        // row before it.
                        if (i == reportTable.Rows.Count - 1)
                        {
                            strQuery += row[0].ToString();
                        }
                        else
                        {
                            strQuery += row[0].ToString() + " ,";
                        }
                    }

                    if (reportName.ToUpper().Equals("NETPOSITION"))
                    {
                        if (row[0].ToString().ToUpper().Equals("UMC"))
                        {
                            string umcValue = columnValues[i];
                        }

                        if (row[0].ToString().ToUpper().Equals("LASTTRADEDPRICE"))
                        {
                            if (!string.IsNullOrEmpty(columnValues[i]))
                            {
                                double lastTradedPrice;
                                lastTradedPrice = Convert.ToDouble(columnValues[i]);
                            }

                        }
                    }

                    // For the order history, the expiry date and validity are collected here and
                    // appended as the ExpiryDate and GoodTillDaysOrDates columns after the loop.
                    if (reportName.ToUpper().Equals("ORDERHISTORY"))
                    {
                        if (row[0].ToString().ToUpper().Equals("SCRIP"))
                        {
                            // The Scrip value is split on ':'; the expiry is only worked out when
                            // a second part exists and is not blank.
                            string[] _scriparray = columnValues[i].ToString().Split(':');
                            if (_scriparray.Length >= 2)
                            {
                                if (_scriparray[1].Trim().Length > 0)
                                {
                                    // When the Scrip holds "~S:", the expiry comes from the value
                                    // at index 31 with any "F:", "O:" and "S:" removed, parsed by
                                    // Convert.ToDateTime and passed on as dd/MM/yyyy; an empty
                                    // remainder gives an empty expiry.
                                    if (columnValues[i].Contains("~S:"))
                                    {
                                        string expiryText = columnValues[31];
                                        expiryText = expiryText.Replace("F:", "");
                                        expiryText = expiryText.Replace("O:", "");
                                        expiryText = expiryText.Replace("S:", "");
                                        if (expiryText != "")
                                        {
                                            DateTime parsedExpiry = Convert.ToDateTime(expiryText);
                                            _expirydate = ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(parsedExpiry.ToString("dd/MM/yyyy"));
                                        }
                                        else
                                        {
                                            _expirydate = "";
                                        }
                                    }
                                    else
                                    {
                                        // Otherwise the text after the first ':' is passed to
                                        // ConversionUtility as the expiry, e.g. "X:dd/MM/yyyy"
                                        // passes the dd/MM/yyyy part.
                                        _expirydate = ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(_scriparray[1]);
                                    }

                                }
                            }
                        }

                        //For validity field, MCX Datetime issue found.
                        if (columnValues[1].ToUpper().Equals("MCX") || columnValues[1].ToUpper().Equals("NCDEX"))
                        {
                            // When the value at index 1 is MCX or NCDEX, Validity sets the
                            // appended GoodTillDaysOrDates: "null" gives empty, empty or ending in
                            // "0" is kept, anything else goes through ConversionUtility.
                            if (row[0].ToString().ToUpper().Equals("VALIDITY"))
                            {
                                if (columnValues[i].ToString().Equals("null"))
                                {
                                    _goodtilldayserdate = "";
                                }
                                else if (string.IsNullOrEmpty(columnValues[i].ToString()) || (columnValues[i].EndsWith("0")))
                                {
                                    _goodtilldayserdate = columnValues[i];
                                }
                                else
                                {
                                    _goodtilldayserdate = ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(columnValues[i]);
                                }
                            }
                        }
                    }

                    // check whether it is option or Future. Code done for excludeing Exo and currency derivatives.
                    if (reportName.ToUpper().Equals("ORDERSBOOK") || reportName.ToUpper().Equals("NETPOSITION"))
                    {

                        // The instrument name is remembered for the OptionType test below, so
                        // InstrumentName must come before OptionType in the schema rows or the
                        // test sees an empty name.
                        if (row[0].ToString().ToUpper().Equals("INSTRUMENTNAME"))
                        {
                            _scripname = columnValues[i];

                            if (_scripname == null)
                            {
                                _scripname = "";
                            }
                        }

                        // For instruments starting with "F" the option type is blanked in the
                        // caller's own array before its value is written below.
                        if (row[0].ToString().ToUpper().Equals("OPTIONTYPE"))
                        {
                            if (_scripname.StartsWith("F"))
                            {
                                columnValues[i] = "";
                            }
                        }

                        // Here the exchange test reads index 5, and index 14 chooses the format:
                        // GTD is parsed and written as dd-MMM-yy, GTT is kept as given, empty or
                        // ending in "0" is kept, anything else goes through ConversionUtility.
                        if (columnValues[5].ToUpper().Equals("MCX") || columnValues[5].ToUpper().Equals("NCDEX") || columnValues[5].ToUpper().Equals("ACE"))
                        {
                            if (row[0].ToString().ToUpper().Equals("VALIDITY"))
                            {
                                if (columnValues[i].ToString().Equals("null"))
                                {
                                    _goodtilldayserdate = "";
                                }
                                else
                                {
                                    if (columnValues[14].ToUpper().Equals("GTD"))
                                    {
                                        DateTime dtDateTime = Convert.ToDateTime(columnValues[i]);
                                        _goodtilldayserdate = dtDateTime.ToString("dd-MMM-yy");
                                    }
                                    else if (columnValues[14].ToUpper().Equals("GTT"))
                                    {
                                        _goodtilldayserdate = columnValues[i];
                                    }
                                    else if (string.IsNullOrEmpty(columnValues[i].ToString()) || (columnValues[i].EndsWith("0")))
                                    {
                                        _goodtilldayserdate = columnValues[i];
                                    }
                                    else
                                    {
                                        _goodtilldayserdate = ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(columnValues[i]);
                                    }
                                }

                            }
                        }
                    }

                    if (reportName.ToUpper().Equals("OBLIGATION"))
                    {
                        // The obligation's client code is kept so the client name can be looked up
                        // and appended after the loop.
                        if (row[0].ToString().ToUpper().Equals("CLIENTCODE"))
                        {
                            _clientname = columnValues[i];
                        }
                    }


                    // The type name picks the SQL literal; a type outside these five adds the
                    // column name but no value.
                    switch (row[1].ToString().ToLower())
                    {
                        case "string":

                            if (i == reportTable.Rows.Count - 1)
                            {
                                _values = _values + "'" + EscapeSqlText(columnValues[i]) + "'";
                            }
                            else
                            {
                                _values = _values + "'" + EscapeSqlText(columnValues[i]) + "',";
                            }
                            break;

                        // Numeric values are written unquoted: empty gives 0, "null" gives 0,
                        // otherwise the text is parsed as double, so "12.50" gives 12.5.
                        case "numeric":
                            if (string.IsNullOrEmpty(columnValues[i]))
                            {
                                if (i == reportTable.Rows.Count - 1)
                                {
                                    _values = _values + 0;
                                }
                                else
                                {
                                    _values = _values + 0 + ",";
                                }
                            }
                            else
                            {
                                if (columnValues[i] == null || columnValues[i].ToLower().Equals("null") || columnValues[i].ToLower().Equals(""))
                                {
                                    _values = _values + "0" + ",";
                                }
                                else
                                {
                                    if (i == reportTable.Rows.Count - 1)
                                    {
                                        _values = _values + (Convert.ToDouble(columnValues[i]));
                                    }
                                    else
                                    {
                                        _values = _values + (Convert.ToDouble(columnValues[i])) + ",";
                                    }
                                }
                            }
                            break;

                        // Currency differs from numeric in writing SQL null, not 0, for empty or
                        // "null".
                        case "currency":
                            if (columnValues[i] == null || columnValues[i].ToLower().Equals("null") || columnValues[i].ToLower().Equals(""))
                            {
                                if (i == reportTable.Rows.Count - 1)
                                {
                                    _values = _values + "null";
                                }
                                else
                                {
                                    _values = _values + "null,";
                                }
                            }
                            else
                            {
                                if (i == reportTable.Rows.Count - 1)
                                {
                                    _values = _values + (Convert.ToDouble(columnValues[i]));
                                }
                                else
                                {
                                    _values = _values + (Convert.ToDouble(columnValues[i])) + ",";
                                }
                            }
                            break;

                        // Dates other than ExpiryDate are trimmed and passed through
                        // ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY before quoting;
                        // empty or "null" gives SQL null.
                        case "datetime":
                            if (string.IsNullOrEmpty(columnValues[i]) || columnValues[i].ToLower().Equals("null") || columnValues[i].ToLower().Equals(""))
                            {
                                if (i == reportTable.Rows.Count - 1)
                                {
                                    _values = _values + "null";
                                }
                                else
                                {
                                    _values = _values + "null" + ",";
                                }
                            }
                            else
                            {
                                // ExpiryDate is quoted exactly as given, with no conversion.
                                if (row[0].ToString().ToUpper().Equals("EXPIRYDATE"))
                                {
                                    if (i == reportTable.Rows.Count - 1)
                                    {
                                        _values = _values + "'" + EscapeSqlText(columnValues[i]) + "'";
                                    }
                                    else
                                    {
                                        _values = _values + "'" + EscapeSqlText(columnValues[i]) + "',";
                                    }
                                }
                                else
                                {
                                    if (i == reportTable.Rows.Count - 1)
                                    {
                                        _values = _values + "'" + EscapeSqlText(ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(columnValues[i].ToString().Trim())) + "'";
                                    }
                                    else
                                    {
                                        _values = _values + "'" + EscapeSqlText(ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(columnValues[i].ToString().Trim())) + "',";
                                    }
                                }
                            }
                            break;

                        // YES and NO in any case give 1 and 0, empty or "null" gives SQL null, and
                        // any other text must parse as an integer.
                        case "bool":
                            if (string.IsNullOrEmpty(columnValues[i]) || columnValues[i].ToLower().Equals("null") || columnValues[i].ToLower().Equals(""))
                            {
                                if (i == reportTable.Rows.Count - 1)
                                {
                                    _values = _values + "null";
                                }
                                else
                                {
                                    _values = _values + "null" + ",";
                                }
                            }
                            else
                            {
                                if (columnValues[i].ToUpper().Equals("NO"))
                                {
                                    if (i == reportTable.Rows.Count - 1)
                                    {
                                        _values = _values + 0;
                                    }
                                    else
                                    {
                                        _values = _values + 0 + ",";
                                    }
                                }
                                else if (columnValues[i].ToUpper().Equals("YES"))
                                {
                                    if (i == reportTable.Rows.Count - 1)
                                    {
                                        _values = _values + 1;
                                    }
                                    else
                                    {
                                        _values = _values + 1 + ",";
                                    }
                                }
                                else
                                {
                                    if (i == reportTable.Rows.Count - 1)
                                    {
                                        _values = _values + (Convert.ToInt32(columnValues[i]));
                                    }
                                    else
                                    {
                                        _values = _values + (Convert.ToInt32(columnValues[i])) + ",";
                                    }
                                }
                            }
                            break;
                    }

                    // Counted after the value is written, so the next schema row reads the next
                    // entry of columnValues.
                    i++;
                }

                // OrdersBook gets GoodTillDaysOrDates, taken from the Validity handling above, as
                // an extra column and quoted value.
                if (reportName.ToUpper().Equals("ORDERSBOOK"))
                {
                    strQuery = strQuery.TrimEnd(',') + " ,GoodTillDaysOrDates) VALUES(" + _values.TrimEnd(',') + ",'" + EscapeSqlText(_goodtilldayserdate) + "')";

                }
                else if (reportName.ToUpper().Equals("OBLIGATION"))
                {
                    // The obligation's client code is turned into a name through TradesDAL, whose
                    // own instance is disposed at once, and inserted as ClientName.
                    using (TradesDAL tradedal = new TradesDAL())
                    {
                        _clientname = tradedal.GetClientName(_clientname);
                    }
                    strQuery = strQuery.TrimEnd(',') + " , ClientName ) VALUES(" + _values.TrimEnd(',') + ",'" + EscapeSqlText(_clientname) + "')";
                }
                else if (reportName.ToUpper().Equals("ORDERHISTORY"))
                {
                    // OrderHistory gets both the worked-out ExpiryDate and GoodTillDaysOrDates as
                    // extra columns.
                    strQuery = strQuery.TrimEnd(',') + " ,ExpiryDate,GoodTillDaysOrDates) VALUES(" + _values.TrimEnd(',') + ",'" + EscapeSqlText(_expirydate) + "','" + EscapeSqlText(_goodtilldayserdate) + "')";
                }
                else
                {
                    // TrimEnd(',') removes the comma a skipped last row leaves on both lists.
                    strQuery = strQuery.TrimEnd(',') + ") VALUES(" + _values.TrimEnd(',') + ")";
                }

            }
            catch (Exception)
            {
                return strQuery;
            }
            return strQuery;
        }

        /// <summary>
        /// This routine Insert Row to the specified table.
        /// </summary>
        /// <param name="reportName">Name of the table.</param>
        /// <param name="reportTable">DataTable structure of the table.</param>
        /// <param name="columnValues">Values Array.</param>
        /// <param name="FAOrderID">UniqueOrderID for MTO.</param>
        public DataRow CreateReportData(string reportName, DataTable reportTable, string[] columnValues, string FAOrderID)
        {
            try
            {
                string strQuery = "";
                strQuery = strQuery + "INSERT INTO " + reportName + "(";
                int i = 0;
                string _values = "";
                foreach (DataRow row in reportTable.Rows)
                {
                    if (reportName.Equals("Trade"))
                    {
                        if (("BrokerTranID,AccRefCode,M2MBuyQty,M2MSellQty,M2MBuyPrice,M2MSellPrice,M2MBuySellInd,M2MOpenQty,M2MOpenPrice,BPL,SqauredOffQty").Split(',').Contains(row[0].ToString().Trim()))
                        {
                            i++;
                            continue;
                        }
                    }
                    else if (reportName.Equals("OrdersBook") || reportName.Equals("OrderHistory"))
                    {
                        if (("MinQuantity,MatchedInd").Split(',').Contains(row[0].ToString().Trim()))
                        {
                            i++;
                            continue;
                        }
                    }
                    else if (reportName.Equals("ClientMargin"))
                    {
                        if (("TradingAccount,Exchange,Group,Scrip,UPDATEDON").Contains(row[0].ToString().Trim()))
                        {
                            i++;
                            continue;
                        }
                    }

                    if (row[0].ToString().Trim() == "Group")
                    {
                        if (i == reportTable.Rows.Count - 1)
                        {
                            strQuery += "`Group`";
                        }
                        else
                        {
                            strQuery += "`Group` ,";
                        }
                    }
                    else
                    {
                        if (i == reportTable.Rows.Count - 1)
                        {
                            strQuery += row[0].ToString();
                        }
                        else
                        {
                            strQuery += row[0].ToString() + " ,";
                        }
                    }
                    switch (row[1].ToString().ToLower())
                    {
                        case "string":
                            if (i == reportTable.Rows.Count - 1)
                            {
                                _values = _values + "'" + EscapeSqlText(columnValues[i]) + "'";
                            }
                            else
                            {
                                _values = _values + "'" + EscapeSqlText(columnValues[i]) + "',";
                            }
                            break;

                        // Unlike CreateReportDataTS, numeric values are parsed as Int32, so a
                        // value such as "12.5" throws a FormatException and the insert does not
                        // run.
                        case "numeric":
                            if (string.IsNullOrEmpty(columnValues[i]))
                            {
                                if (i == reportTable.Rows.Count - 1)
                                {
                                    _values = _values + 0;
                                }
                                else
                                {
                                    _values = _values + 0 + ",";
                                }
                            }
                            else
                            {
                                if (columnValues[i] == null || columnValues[i].ToLower().Equals("null") || columnValues[i].ToLower().Equals(""))
                                {
                                    _values = _values + "0" + ",";
                                }
                                else
                                {
                                    if (i == reportTable.Rows.Count - 1)
                                    {
                                        _values = _values + (Convert.ToInt32(columnValues[i]));
                                    }
                                    else
                                    {
                                        _values = _values + (Convert.ToInt32(columnValues[i])) + ",";
                                    }
                                }
                            }
                            break;

                        case "currency":
                            if (columnValues[i] == null || columnValues[i].ToLower().Equals("null") || columnValues[i].ToLower().Equals(""))
                            {
                                if (i == reportTable.Rows.Count - 1)
                                {
                                    _values = _values + "null";
                                }
                                else
                                {
                                    _values = _values + "null,";
                                }
                            }
                            else
                            {
                                if (i == reportTable.Rows.Count - 1)
                                {
                                    _values = _values + (Convert.ToDouble(columnValues[i]));
                                }
                                else
                                {
                                    _values = _values + (Convert.ToDouble(columnValues[i])) + ",";
                                }
                            }
                            break;

                        case "datetime":
                            if (columnValues[i].ToLower().Equals("null") || columnValues[i].ToLower().Equals(""))
                            {
                                if (i == reportTable.Rows.Count - 1)
                                {
                                    _values = _values + "null";
                                }
                                else
                                {
                                    _values = _values + "null" + ",";
                                }
                            }
                            else
                            {
                                if (row[0].ToString().ToUpper().Equals("EXPIRYDATE"))
                                {
                                    if (i == reportTable.Rows.Count - 1)
                                    {
                                        _values = _values + "'" + EscapeSqlText(columnValues[i]) + "'";
                                    }
                                    else
                                    {
                                        _values = _values + "'" + EscapeSqlText(columnValues[i]) + "',";
                                    }
                                }
                                else
                                {
                                    if (i == reportTable.Rows.Count - 1)
                                    {
                                        _values = _values + "'" + EscapeSqlText(ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(columnValues[i].ToString().ToString().Trim())) + "'";
                                    }
                                    else
                                    {
                                        _values = _values + "'" + EscapeSqlText(ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(columnValues[i].ToString().ToString().Trim())) + "'" + ",";
                                    }
                                }
                            }
                            break;

                        case "bool":
                            if (columnValues[i].ToLower().Equals("null") || columnValues[i].ToLower().Equals(""))
                            {
                                if (i == reportTable.Rows.Count - 1)
                                {
                                    _values = _values + "null";
                                }
                                else
                                {
                                    _values = _values + "null" + ",";
                                }
                            }
                            else
                            {
                                if (columnValues[i].ToUpper().Equals("NO"))
                                {
                                    if (i == reportTable.Rows.Count - 1)
                                    {
                                        _values = _values + 0;
                                    }
                                    else
                                    {
                                        _values = _values + 0 + ",";
                                    }
                                }
                                else if (columnValues[i].ToUpper().Equals("YES"))
                                {
                                    if (i == reportTable.Rows.Count - 1)
                                    {
                                        _values = _values + 1;
                                    }
                                    else
                                    {
                                        _values = _values + 1 + ",";
                                    }
                                }
                                else
                                {
                                    if (i == reportTable.Rows.Count - 1)
                                    {
                                        _values = _values + (Convert.ToInt32(columnValues[i]));
                                    }
                                    else
                                    {
                                        _values = _values + (Convert.ToInt32(columnValues[i])) + ",";
                                    }
                                }
                            }
                            break;
                    }

                    i++;
                }

                // Trailing commas are trimmed from both lists before they are joined into one
                // statement.
                strQuery = strQuery.TrimEnd(',') + ") VALUES(" + _values.TrimEnd(',') + ")";

                // The insert runs with the KeepOpen state so that the GetRow read-back which
                // follows can use the same open connection.
                _dbHelper.ExecuteNonQuery(strQuery, (ConnectionState.KeepOpen));

                // The read-back goes through GetRow(tableName, keyValue), so only its six known
                // report names find the new row; for the rest null comes back.
                DataRow dr = GetRow(reportName, FAOrderID);

                return dr;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// This routine Insert Row to the specified table.
        /// </summary>
        /// <param name="reportName">Name of the table.</param>
        /// <param name="reportTable">DataTable structure of the table.</param>
        /// <param name="columnValues">Values Array.</param>
        public DataRow CreateReportData(string reportName, DataTable reportTable, string[] columnValues, string[] columnNames, string[] values)
        {
            try
            {
                string strQuery = "";
                strQuery = strQuery + "INSERT INTO " + reportName + "(";
                int i = 0;
                string _values = "";

                foreach (DataRow row in reportTable.Rows)
                {
                    if (row[0].ToString().Trim() == "Group")
                    {
                        if (i == reportTable.Rows.Count - 1)
                        {
                            strQuery += "`Group`";
                        }
                        else
                        {
                            strQuery += "`Group` ,";
                        }
                    }
                    else
                    {
                        if (i == reportTable.Rows.Count - 1)
                        {
                            strQuery += row[0].ToString();
                        }
                        else
                        {
                            strQuery += row[0].ToString() + " ,";
                        }
                    }

                    switch (row[1].ToString().ToLower())
                    {
                        case "string":

                            if (i == reportTable.Rows.Count - 1)
                            {
                                _values = _values + "'" + EscapeSqlText(columnValues[i]) + "'";
                            }
                            else
                            {
                                _values = _values + "'" + EscapeSqlText(columnValues[i]) + "',";
                            }
                            break;

                        case "numeric":
                            if (string.IsNullOrEmpty(columnValues[i]))
                            {
                                if (i == reportTable.Rows.Count - 1)
                                {
                                    _values = _values + 0;
                                }
                                else
                                {
                                    _values = _values + 0 + ",";
                                }
                            }
                            else
                            {
                                if (columnValues[i] == null || columnValues[i].ToLower().Equals("null") || columnValues[i].ToLower().Equals(""))
                                {
                                    _values = _values + "0" + ",";
                                }
                                else
                                {
                                    if (i == reportTable.Rows.Count - 1)
                                    {
                                        _values = _values + (Convert.ToInt32(columnValues[i]));
                                    }
                                    else
                                    {
                                        _values = _values + (Convert.ToInt32(columnValues[i])) + ",";
                                    }
                                }
                            }
                            break;

                        case "currency":
                            if (columnValues[i] == null || columnValues[i].ToLower().Equals("null") || columnValues[i].ToLower().Equals(""))
                            {
                                if (i == reportTable.Rows.Count - 1)
                                {
                                    _values = _values + "null";
                                }
                                else
                                {
                                    _values = _values + "null,";
                                }
                            }
                            else
                            {
                                if (i == reportTable.Rows.Count - 1)
                                {
                                    _values = _values + (Convert.ToDouble(columnValues[i]));
                                }
                                else
                                {
                                    _values = _values + (Convert.ToDouble(columnValues[i])) + ",";
                                }
                            }
                            break;
                        // Dates are quoted as given under either provider, with no
                        // ConversionUtility call; "null" or empty gives SQL null.
                        case "datetime":
                            if (columnValues[i].ToLower().Equals("null") || columnValues[i].ToLower().Equals(""))
                            {
                                if (i == reportTable.Rows.Count - 1)
                                {
                                    _values = _values + "null";
                                }
                                else
                                {
                                    _values = _values + "null" + ",";
                                }
                            }
                            else
                            {
                                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                                {
                                    if (i == reportTable.Rows.Count - 1)
                                    {
                                        _values = _values + "'" + EscapeSqlText(columnValues[i]) + "'";
                                    }
                                    else
                                    {
                                        _values = _values + "'" + EscapeSqlText(columnValues[i]) + "'" + ",";
                                    }
                                }
                                else if (ConfigurationService.IsDataBaseProviderMySql)
                                {
                                    if (i == reportTable.Rows.Count - 1)
                                    {
                                        _values = _values + "'" + EscapeSqlText(columnValues[i]) + "'";
                                    }
                                    else
                                    {
                                        _values = _values + "'" + EscapeSqlText(columnValues[i]) + "'" + ",";
                                    }
                                }
                            }
                            break;
                        case "bool":
                            if (columnValues[i].ToLower().Equals("null") || columnValues[i].ToLower().Equals(""))
                            {
                                if (i == reportTable.Rows.Count - 1)
                                {
                                    _values = _values + "null";
                                }
                                else
                                {
                                    _values = _values + "null" + ",";
                                }
                            }
                            else
                            {
                                if (columnValues[i].ToUpper().Equals("NO"))
                                {
                                    if (i == reportTable.Rows.Count - 1)
                                    {
                                        _values = _values + 0;
                                    }
                                    else
                                    {
                                        _values = _values + 0 + ",";
                                    }
                                }
                                else if (columnValues[i].ToUpper().Equals("YES"))
                                {
                                    if (i == reportTable.Rows.Count - 1)
                                    {
                                        _values = _values + 1;
                                    }
                                    else
                                    {
                                        _values = _values + 1 + ",";
                                    }
                                }
                                else
                                {
                                    if (i == reportTable.Rows.Count - 1)
                                    {
                                        _values = _values + (Convert.ToInt32(columnValues[i]));
                                    }
                                    else
                                    {
                                        _values = _values + (Convert.ToInt32(columnValues[i])) + ",";
                                    }
                                }
                            }
                            break;
                    }

                    i++;
                }

                strQuery = strQuery.TrimEnd(',') + ") VALUES(" + _values.TrimEnd(',') + ")";

                _dbHelper.ExecuteNonQuery(strQuery, (ConnectionState.KeepOpen));

                DataRow dr = GetRow(reportName, columnNames, values);

                return dr;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Replaces each client's DEALERCLIENTMAP row: the old row is always deleted, and a new one
        /// is inserted only when ClientName is not empty. Returns false at the first failure, and
        /// the rows after it are not processed.
        /// </summary>
        public bool UpdateDealerClientMap(DataTable dt)
        {
            try
            {
                string strQuery = string.Empty;
                foreach (DataRow dr in dt.Rows)
                {
                    // Deleting first makes a repeated ClientID replace its row instead of adding a
                    // second one.
                    strQuery = "DELETE FROM DEALERCLIENTMAP WHERE ClientID='" + EscapeSqlText(dr["ClientID"].ToString()) + "'";
                    _dbHelper.ExecuteNonQuery(strQuery, (ConnectionState.KeepOpen), false);

                    // A row with an empty ClientName only removes the client from the map.
                    if (!string.IsNullOrEmpty(dr["ClientName"].ToString()))
                    {
                        // The insert names no columns, so the eight values must follow the column
                        // order of DEALERCLIENTMAP; apostrophes are stripped from the client name
                        // before escaping.
                        strQuery = "INSERT INTO DEALERCLIENTMAP VALUES('" + EscapeSqlText(dr["ClientID"].ToString()) + "','" + EscapeSqlText(dr["ClientName"].ToString().Replace("'", "")) + "','" +
                            EscapeSqlText(dr["ClientCategory"].ToString()) + "','" + EscapeSqlText(dr["TAList"].ToString()) + "','" + EscapeSqlText(dr["DPIDList"].ToString()) + "','" + EscapeSqlText(dr["Custodianname"].ToString()) + "','" + EscapeSqlText(dr["ClientType"].ToString()) + "','" + EscapeSqlText(dr["TimeStamp"].ToString()) + "')";
                        _dbHelper.ExecuteNonQuery(strQuery, (ConnectionState.KeepOpen), false);
                    }
                }

            }
            catch
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// This routine deletes the row.
        /// </summary>
        /// <param name="reportName">Table Name to delete the row from.</param>
        /// <param name="faOrderID">FAOrderID to be deleted.</param>
        public DataRow RemoveRecord(string reportName, string faOrderID)
        {
            DataRow dr = null;
            try
            {
                // The row is read through GetRow(tableName, keyValue), so only its six known
                // report names can find a row to delete.
                dr = GetRow(reportName, faOrderID);

                if (dr != null)
                {
                    // The delete matches on FAOrderID, whatever key column the lookup used.
                    _dbHelper.ExecuteNonQuery("Delete from " + reportName + " where FAOrderID = '" + EscapeSqlText(faOrderID) + "'");
                }

                return dr;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// This routine deletes the row.
        /// </summary>
        /// <param name="reportName">Table Name to delete the row from.</param>
        /// <param name="columnName"></param>
        /// <param name="faOrderID">FAOrderID to be deleted.</param>
        public DataRow RemoveRecord(string reportName, string columnName, string faOrderID)
        {
            DataRow dr = null;
            try
            {
                dr = GetRow(reportName, columnName, faOrderID);

                if (dr != null)
                {
                    _dbHelper.ExecuteNonQuery("Delete from " + reportName + " where " + columnName + " = '" + EscapeSqlText(faOrderID) + "'");
                }

                return dr;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// This routine deletes the row.
        /// </summary>
        /// <param name="reportName">Table Name to delete the row from.</param>
        /// <param name="keyField"></param>
        /// <param name="keyValues"></param>
        public DataRow RemoveRecord(string reportName, string[] keyField, string[] keyValues)
        {
            DataRow dr = null;
            try
            {
                dr = GetRow(reportName, keyField, keyValues);

                if (dr != null)
                {
                    // Rebuilt term by term like GetRow, so keyValues needs at least as many
                    // entries as keyField.
                    string strQuery = "Delete from " + reportName + " where ";
                    for (int i = 0; i < keyField.Length; i++)
                    {
                        if (keyField[i] == "Group")
                        {
                            if (ConfigurationService.IsDataBaseProviderSqlExpress)
                            {
                                strQuery += "[" + keyField[i] + "] = '" + EscapeSqlText(keyValues[i]) + "' and ";
                            }
                            else if (ConfigurationService.IsDataBaseProviderMySql)
                            {
                                strQuery += ("`" + keyField[i] + "`" + " = '" + EscapeSqlText(keyValues[i]) + "' and ");
                            }
                            else
                            {
                                strQuery += keyField[i] + " = '" + EscapeSqlText(keyValues[i]) + "' and ";
                            }
                        }
                        else
                        {
                            strQuery += keyField[i] + " = '" + EscapeSqlText(keyValues[i]) + "' and ";
                        }
                    }
                    if (strQuery.EndsWith("and "))
                    {
                        strQuery = strQuery.Remove(strQuery.Length - 4);
                    }
                    _dbHelper.ExecuteNonQuery(strQuery);
                }

                return dr;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Disposes the helper but leaves the field set and _disposed false; errors are rethrown.
        /// </summary>
        public void CloseDBConnection()
        {
            try
            {
                _dbHelper.Dispose();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the newest timestamp of a report, read from the column that report uses. Unknown
        /// names, empty results and any error give DateTime.MinValue.
        /// </summary>
        public DateTime GetMaxTimeStampSQL(string reportName, string filterExpr)
        {

            DateTime dtmax = DateTime.MinValue;

            object oRetVal = null;

            string strQuery = string.Empty;

            // Upper-cased so the switch matches any casing, and this upper-case name is also the
            // table name put into the query.
            reportName = reportName.ToUpper();

            try
            {
                switch (reportName)
                {
                    case "FADEALEROIBOOK":
                    case "FADEALERPOOLAREA":
                    case "FATERMINALOIBOOK":
                        // Only the FA books and DPHOLDINGREPORT append the caller's filter, which
                        // must bring its own leading space and where clause.
                        strQuery = "SELECT MAX(LastModifiedDate) as MaxTimeStamp FROM " + reportName + filterExpr; break;
                    case "ORDERSBOOK":
                    case "PENDINGORDER":
                    case "ORDERHISTORY":
                    case "CLIENTACTIVITY":
                        // All four order-related reports read the newest OrderDateTime of
                        // ORDERHISTORY, whatever name was passed.
                        strQuery = " SELECT Max(OrderDateTime) as MaxTimeStamp FROM ORDERHISTORY "; break;
                    case "CLIENTMARGIN":
                        strQuery = "SELECT MAX(TimeStamp) as MaxTimeStamp FROM " + reportName + " "; break;
                    case "TRADELOG":
                        strQuery = "SELECT Max(ExchangeTradeDate) as MaxTimeStamp FROM Trade"; break;
                    case "NETPOSITION":
                        strQuery = "SELECT Max(LastUpdatedDate) as MaxTimeStamp FROM " + reportName + " "; break;
                    case "NETPOSITIONTODAY":
                        strQuery = "SELECT Max(LastUpdatedDate) as MaxTimeStamp FROM NETPOSITION "; break;
                    case "EXERCISEREPORT":
                        strQuery = "SELECT Max(BrokerOrderDate) as MaxTimeStamp FROM EXERCISEREPORT  "; break;
                    case "DPHOLDINGREPORT":
                        strQuery = "SELECT MAX(UpdatedDateTime) as MaxTimeStamp FROM " + reportName + filterExpr; break;
                    case "CLIENTINFORMATION":
                        strQuery = "SELECT MAX(TimeStamp) as MaxTimeStamp FROM  DealerClientMap"; break;
                    case "DEALERCLIENTMAP":
                        strQuery = "SELECT MAX(TimeStamp) as MaxTimeStamp FROM  DealerClientMap"; break;

                }

                // An unmatched name leaves the query empty, so no statement runs and MinValue
                // comes back.
                if (!string.IsNullOrEmpty(strQuery))
                {
                    oRetVal = _dbHelper.ExecuteScalar(strQuery);
                }

                if (!(oRetVal == null || string.IsNullOrEmpty(oRetVal.ToString())))
                {
                    // The scalar is parsed from its string form by DateTime.Parse under the
                    // current culture; a parse error is swallowed and MinValue is returned.
                    dtmax = DateTime.Parse(oRetVal.ToString());
                }
            }
            catch
            {

            }
            return dtmax;
        }

        /// <summary>
        /// Writes MESSAGELOG rows for one order or trade: one OrderConfirmations row when the
        /// status is "accepted", otherwise a TradeConfirmations row and an OrderConfirmations row.
        /// Nothing is written unless the date at index 16 equals today's date as dd/MM/yyyy.
        /// </summary>
        public void insertMsgLogRecords(string reportName, DataTable reportTable, string[] columnValues, string strOrderStatus)
        {

            int i = 0;
            // Names are wrapped in commas so the Contains test below matches whole names only:
            // ",Exchange," matches Exchange but not ExchangeOrderNumber.
            string insertColumns = ",Exchange,InstrumentType,MarketSegment,TradingAccount,InstrumentName,ScripCode,SymbolScripID,Series,ExpiryDate,StrikePrice,OptionType,BuySellIndicator,AccRefCode,SubBroker,BrokerOrderTime,ClientCode,MessageType,";

            // Holds the fields the message text needs; any field the schema lacks stays empty in
            // the message.
            var _columnsToBeEvaluated = new Dictionary<string, string>();
            _columnsToBeEvaluated.Add("BrokerOrderTime", "");
            _columnsToBeEvaluated.Add("Message", "");
            _columnsToBeEvaluated.Add("Exchange", "");
            _columnsToBeEvaluated.Add("Scrip", "");
            _columnsToBeEvaluated.Add("ScripCode", "");
            _columnsToBeEvaluated.Add("Quantity", "");
            _columnsToBeEvaluated.Add("Price", "");
            _columnsToBeEvaluated.Add("ExchangeOrderNumber", "");
            _columnsToBeEvaluated.Add("OrderID", "");
            _columnsToBeEvaluated.Add("OrderStatus", "");
            _columnsToBeEvaluated.Add("ClientCode", "");
            _columnsToBeEvaluated.Add("OrderCategory", "");
            _columnsToBeEvaluated.Add("BuySellType", "");
            _columnsToBeEvaluated.Add("TotalQuantity", "");
            _columnsToBeEvaluated.Add("TotalExecutedQuantity", "");
            _columnsToBeEvaluated.Add("BrokerOrderDate", "");
            _columnsToBeEvaluated.Add("ExchangeTradeID", "");
            _columnsToBeEvaluated.Add("BuySellIndicator", "");

            string _firstQueryFields = "";
            string _firstQueryValues = "";
            string _secondQueryFields = "";
            string _secondQueryValues = "";
            string _msg = "";
            foreach (DataRow row in reportTable.Rows)
            {
                // Captures a value by exact column name, whether or not the column itself is
                // inserted.
                if (_columnsToBeEvaluated.ContainsKey(row[0].ToString()))
                {
                    _columnsToBeEvaluated[row[0].ToString()] = columnValues[i];
                }

                // Only columns named in insertColumns go into the insert, each followed by " ,".
                if (insertColumns.Contains("," + row[0].ToString() + ","))
                {
                    _firstQueryFields = _firstQueryFields + row[0].ToString() + " ,";

                    switch (row[1].ToString().ToLower())
                    {
                        case "string":
                            // The time is rebuilt as the date at index 16, a space, and the time
                            // of day parsed from this column, then passed through
                            // ConversionUtility.
                            if (row[0].ToString().Equals("BrokerOrderTime"))
                            {
                                _firstQueryValues = _firstQueryValues + " '" + EscapeSqlText(ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(columnValues[16].ToString().Trim()
                                    + " " + (Convert.ToDateTime(columnValues[i])).ToLongTimeString())) + "',";
                            }
                            else
                            {
                                _firstQueryValues = _firstQueryValues + "'" + EscapeSqlText(columnValues[i]) + "',";
                            }
                            break;
                        case "numeric":
                            // In this method numeric "null" writes SQL null and empty writes 0,
                            // the reverse of the checks in CreateReportData.
                            if (columnValues[i].ToLower().Equals("null"))
                            {
                                _firstQueryValues = _firstQueryValues + "null,";
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(columnValues[i]))
                                {
                                    _firstQueryValues = _firstQueryValues + 0 + ",";
                                }
                                else
                                {
                                    _firstQueryValues = _firstQueryValues + (Convert.ToInt32(columnValues[i])) + ",";
                                }
                            }
                            break;
                        case "currency":
                            if (columnValues[i] == null || columnValues[i].ToLower().Equals("null") || columnValues[i].ToLower().Equals(""))
                            {
                                _firstQueryValues = _firstQueryValues + "null" + ",";
                            }
                            else
                            {
                                _firstQueryValues = _firstQueryValues + (Convert.ToDouble(columnValues[i])) + ",";
                            }
                            break;
                        case "datetime":
                            if (columnValues[i].ToLower().Equals("null") || columnValues[i].ToLower().Equals(""))
                            {
                                _firstQueryValues = _firstQueryValues + "null" + ",";
                            }
                            else
                            {
                                _firstQueryValues = _firstQueryValues + "'" + EscapeSqlText(ConversionUtility.SqlDateTimeTypeConvertFromDDMMYYYY(columnValues[i].ToString().Trim())) + "',";
                            }
                            break;
                        case "bool":
                            if (columnValues[i].ToLower().Equals("null"))
                            {
                                _firstQueryValues = _firstQueryValues + "null,";
                            }
                            else
                            {
                                if (columnValues[i].ToUpper().Equals("NO"))
                                {
                                    _firstQueryValues = _firstQueryValues + 0 + ",";
                                }
                                else if (columnValues[i].ToUpper().Equals("YES"))
                                {
                                    _firstQueryValues = _firstQueryValues + 1 + ",";
                                }
                                else
                                {
                                    _firstQueryValues = _firstQueryValues + (Convert.ToInt32(columnValues[i])) + ",";
                                }
                            }
                            break;
                    }
                }
                i++;
            }


            // Only "b" in either case gives BUY; any other value, empty included, gives SELL in
            // the message text.
            if (_columnsToBeEvaluated["BuySellIndicator"].ToLower().Equals("b"))
            {
                _columnsToBeEvaluated["BuySellIndicator"] = "BUY";
            }
            else
            {
                _columnsToBeEvaluated["BuySellIndicator"] = "SELL";
            }

            if (_firstQueryFields != null && !string.IsNullOrEmpty(_firstQueryFields))
            {
                // The status is compared without regard to case; the field list already ends in "
                // ,", so MessageType and Message follow it directly.
                if (strOrderStatus.ToLower().Equals("accepted"))
                {
                    _firstQueryFields = _firstQueryFields + " MessageType ";
                    _firstQueryValues = _firstQueryValues + "'OrderConfirmations'";
                    _firstQueryFields = _firstQueryFields + ", Message ";
                    _msg = "Time:" + _columnsToBeEvaluated["BrokerOrderTime"] + " " + _columnsToBeEvaluated["BuySellIndicator"] + " " + _columnsToBeEvaluated["OrderCategory"] + " " + _columnsToBeEvaluated["Message"] +
                        " by " + _columnsToBeEvaluated["Exchange"] + " for " + _columnsToBeEvaluated["Scrip"] + "(" + _columnsToBeEvaluated["ScripCode"] + ")" +
                        " Qty " + _columnsToBeEvaluated["Quantity"] + "@" + _columnsToBeEvaluated["Price"] + "(EXORD#" + _columnsToBeEvaluated["ExchangeOrderNumber"] + "; ORE#" + _columnsToBeEvaluated["OrderID"] + ") for " +
                        _columnsToBeEvaluated["ClientCode"];
                    _firstQueryValues = _firstQueryValues + ", '" + EscapeSqlText(_msg) + "'";
                }
                else
                {
                    // The columns and values are copied before MessageType is added so both rows
                    // share them and differ only in type and message.
                    _secondQueryFields = _firstQueryFields;
                    _secondQueryValues = _firstQueryValues;

                    _firstQueryFields = _firstQueryFields + " MessageType ";
                    _firstQueryValues = _firstQueryValues + "'TradeConfirmations'";
                    _secondQueryFields = _secondQueryFields + " MessageType ";
                    _secondQueryValues = _secondQueryValues + "'OrderConfirmations'";
                    _firstQueryFields = _firstQueryFields + ", Message ";
                    _secondQueryFields = _secondQueryFields + ", Message";

                    _msg = "Time:" + _columnsToBeEvaluated["BrokerOrderTime"] + " " + _columnsToBeEvaluated["Exchange"] + " " + _columnsToBeEvaluated["BuySellIndicator"] + " " + "TRADE " +
                        _columnsToBeEvaluated["Scrip"] + "(" + _columnsToBeEvaluated["ScripCode"] + ")" + " " + _columnsToBeEvaluated["TotalQuantity"] + " " + "@" + " " + _columnsToBeEvaluated["Price"] + " " +
                        "(" + _columnsToBeEvaluated["TotalExecutedQuantity"] + "/" + _columnsToBeEvaluated["Quantity"] + ") " + _columnsToBeEvaluated["BrokerOrderDate"] + " " + _columnsToBeEvaluated["BrokerOrderTime"] +
                        " TRD#" + _columnsToBeEvaluated["ExchangeTradeID"] + ";EXORD#" + _columnsToBeEvaluated["ExchangeOrderNumber"] + ";ORE#" + _columnsToBeEvaluated["OrderID"] + " for " + _columnsToBeEvaluated["ClientCode"];
                    _firstQueryValues = _firstQueryValues + ", '" + EscapeSqlText(_msg) + "'";

                    _msg = "Time:" + _columnsToBeEvaluated["BrokerOrderTime"] + " " + _columnsToBeEvaluated["BuySellIndicator"] + " " + _columnsToBeEvaluated["OrderCategory"] + " " + _columnsToBeEvaluated["Message"] + " by " +
                        _columnsToBeEvaluated["Exchange"] + " for " + _columnsToBeEvaluated["Scrip"] + "(" + _columnsToBeEvaluated["ScripCode"] + ")" + " Qty " + _columnsToBeEvaluated["Quantity"] + "@" +
                        _columnsToBeEvaluated["Price"] + "(EXORD#" + _columnsToBeEvaluated["ExchangeOrderNumber"] + "; ORE#" + _columnsToBeEvaluated["OrderID"] + ") for " + _columnsToBeEvaluated["ClientCode"];
                    _secondQueryValues = _secondQueryValues + ", '" + EscapeSqlText(_msg) + "'";

                    _secondQueryFields = _secondQueryFields.Replace("ClientCode", "Client");
                    _secondQueryFields = _secondQueryFields.Replace("BuySellIndicator", "BS");
                    _secondQueryFields = _secondQueryFields.Replace("BrokerOrderTime", "ETime");
                    _secondQueryFields = _secondQueryFields.Replace("SubBroker", "SBID");
                }

                // Source names are renamed to MESSAGELOG columns: ClientCode to Client,
                // BuySellIndicator to BS, BrokerOrderTime to ETime, SubBroker to SBID, AccRefCode
                // to ProOrCli, TradingAccount to ProductType, MarketSegment to OrderType.
                _firstQueryFields = _firstQueryFields.Replace("ClientCode", "Client");
                _firstQueryFields = _firstQueryFields.Replace("BuySellIndicator", "BS");
                _firstQueryFields = _firstQueryFields.Replace("BrokerOrderTime", "ETime");
                _firstQueryFields = _firstQueryFields.Replace("SubBroker", "SBID");
                if (_secondQueryFields.Contains("AccRefCode"))
                {
                    _secondQueryFields = _secondQueryFields.Replace("AccRefCode", "ProOrCli");
                }
                if (_firstQueryFields.Contains("AccRefCode"))
                {
                    _firstQueryFields = _firstQueryFields.Replace("AccRefCode", "ProOrCli");
                }

                if (_secondQueryFields.Contains("TradingAccount"))
                {
                    _secondQueryFields = _secondQueryFields.Replace("TradingAccount", "ProductType");
                }
                if (_firstQueryFields.Contains("TradingAccount"))
                {
                    _firstQueryFields = _firstQueryFields.Replace("TradingAccount", "ProductType");
                }

                if (_secondQueryFields.Contains("MarketSegment"))
                {
                    _secondQueryFields = _secondQueryFields.Replace("MarketSegment", "OrderType");
                }
                if (_firstQueryFields.Contains("MarketSegment"))
                {
                    _firstQueryFields = _firstQueryFields.Replace("MarketSegment", "OrderType");
                }


                // Records dated on another day are not logged at all.
                if (columnValues[16].ToString().Equals(DateTime.Now.ToString("dd/MM/yyyy")))
                {
                    if (!string.IsNullOrEmpty(_secondQueryFields))
                    {
                        _secondQueryFields = "INSERT INTO MESSAGELOG (" + _secondQueryFields + ") VALUES(" + _secondQueryValues + ")";
                        // The OrderConfirmations row is written before the TradeConfirmations row.
                        _dbHelper.ExecuteNonQuery(_secondQueryFields, (ConnectionState.KeepOpen));
                    }
                    _firstQueryFields = "INSERT INTO MESSAGELOG (" + _firstQueryFields + ") VALUES(" + _firstQueryValues + ")";
                    _dbHelper.ExecuteNonQuery(_firstQueryFields, (ConnectionState.KeepOpen));
                }
            }
        }
        /// <summary>
        /// Truncating first means the table holds only the dealer code last logged; errors are
        /// logged, not thrown.
        /// </summary>
        public void LogUser(string DealerCode)
        {
            try
            {
                _dbHelper.ExecuteNonQuery("Truncate Table LoggedInDealerCode", (ConnectionState.KeepOpen));
                string _strQuery = "Insert Into LoggedInDealerCode Values ('" + EscapeSqlText(DealerCode) + "')";
                _dbHelper.ExecuteNonQuery(_strQuery, (ConnectionState.KeepOpen));
            }
            catch (Exception e)
            {
                ErrorLogger.Errorlog("LogUser :" + e.Message);
            }
        }

        /// <summary>
        /// Empties clientgroupmap when the given dealer code is not the one stored by LogUser. It
        /// must run before LogUser records the new code, or the count finds that code and nothing
        /// is cleared.
        /// </summary>
        public void DeleteClientGroup(string DealerCode)
        {
            try
            {
                int _rtrnVal = 0;
                _rtrnVal = Convert.ToInt32(_dbHelper.ExecuteScalar("select count(*) from LoggedInDealerCode where dealercode='" + EscapeSqlText(DealerCode) + "'", (ConnectionState.KeepOpen)));

                if (_rtrnVal <= 0)
                {
                    _dbHelper.ExecuteNonQuery("Truncate Table clientgroupmap", (ConnectionState.KeepOpen));
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("DeleteClientGroup :" + ex.Message);
            }
        }

        /// <summary>
        /// Returns the stored dealer code, or an empty string when none is stored or the query
        /// fails; with several rows ExecuteScalar gives the first.
        /// </summary>
        public string IsUserLoogedIn()
        {
            try
            {
                string _rtrnVal = string.Empty;
                _rtrnVal = Convert.ToString(_dbHelper.ExecuteScalar("select DealerCode from LoggedInDealerCode ", (ConnectionState.KeepOpen)));

                if (!string.IsNullOrEmpty(_rtrnVal))
                {
                    return _rtrnVal;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }        

        /// <summary>
        /// A null value becomes an empty string. Under MySQL, MySqlHelper.EscapeString escapes the
        /// value with backslashes; otherwise each single quote is doubled, e.g. it's becomes it''s.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            if (ConfigurationService.IsDataBaseProviderMySql)
            {
                return MySqlHelper.EscapeString(value);
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Runs any statement text; a failure is only logged, so the caller cannot tell it
        /// happened.
        /// </summary>
        public void ExecuteUpdateQuery(string Query)
        {
            try
            {
                _dbHelper.ExecuteNonQuery(Query);
            }
            catch (Exception e)
            {
                ErrorLogger.Errorlog("ExecuteUpdateQuery :" + e.Message);
            }
        }

        #region IDisposable Members
        /// <summary>
        /// Releases the helper through Dispose(true), and suppresses finalization of this instance.
        /// </summary>
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is always true here, since Dispose() is the only caller and no
        /// finalizer is shown.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    // Setting the field to null after disposing makes Dispose safe to repeat and
                    // makes later queries fail at once.
                    if (_dbHelper != null)
                    {
                        _dbHelper.Dispose();
                        _dbHelper = null;
                    }

                    // Note that this is not thread safe.
                    _disposed = true;
                }
            }
        }
        #endregion
        #endregion
    }

    #endregion
}
