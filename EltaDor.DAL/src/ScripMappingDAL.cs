/*
 * Keeps and checks name mappings between a scrip's exchange symbols and codes: it creates mappings
 * through a stored procedure, loads the ScripMapping table into a DataSet, checks a caller's
 * mapping table in memory for duplicate names and symbol-series pairs, and looks up the matching
 * code on the other exchange. It also returns the index name mapping, a fixed list of exchanges
 * and the results of caller-supplied SQL. Parameterised lookups add their parameters to the shared
 * _dbHelper just before the execute call. Most methods turn failures into null, empty strings or
 * false instead of throwing.
 */
using System;
using System.Data;
using System.Collections.Generic;
using EltaDor.Utility;

namespace EltaDor.DAL
{
    public class ScripMappingDAL : System.IDisposable
    {
        private DatabaseHelper _dbHelper;
        /// <summary>
        /// Filled by fillDataSet and returned by GetScripMapInfo; if a load fails, the earlier
        /// value stays, or null if none ever loaded.
        /// </summary>
        private DataSet _dsMappings;
        private bool _disposed = false;
       /// <summary>
       /// Rebuilt from nothing on each GetScripMasterConfig call, so the table returned is new each
       /// time.
       /// </summary>
       private System.Data.DataTable dtScripMasterConfig;

        string _connectionString = ConfigurationService.EltaDorConnectionString;

        public ScripMappingDAL()
        {
            _dbHelper = new DatabaseHelper();
        }

        public void UpdateSource(System.Data.DataSet dsMappings)
        {
        }

        /// <summary>
        /// Runs usp_CreateScripMapping with the mapping fields and Action, and returns the first
        /// cell of the first result table as text. Any failure, including an empty result, gives an
        /// empty string.
        /// </summary>
        public string InsertScripMapping(string MappedName, string NSESymbol, string BSESymbol, string NSESeries, string ScripDesc, int Action)
        {
            string returnString = string.Empty;
            System.Data.DataSet dsMappings = new System.Data.DataSet();

            try
            {
                _dbHelper.AddParameterFP("@MappedName", MappedName);
                _dbHelper.AddParameterFP("@NSESymbol",NSESymbol);
                _dbHelper.AddParameterFP("@BSESymbol", BSESymbol);
                _dbHelper.AddParameterFP("@NSESeries", NSESeries);
                _dbHelper.AddParameterFP("@ScripDesc", ScripDesc);
                _dbHelper.AddParameterFP("@Action", Action);
                dsMappings = _dbHelper.ExecuteDataSet("usp_CreateScripMapping", CommandType.StoredProcedure, ConnectionState.KeepOpen, "SQLOrder");
                returnString = dsMappings.Tables[0].Rows[0][0].ToString();
                return returnString;
            }
            catch
            {
                return returnString;
            }
        }


        /// <summary>
        /// Reloads the mapping table from the database on each call before returning it.
        /// </summary>
        public DataSet GetScripMapInfo()
        {
            fillDataSet();
            return _dsMappings;
        }

        /// <summary>
        /// In Add mode, true when any row already has mappedName. In any other mode, true only when
        /// the name was changed and the new name exists. With mode "Modify", oldName "ABC" and
        /// mappedName "ABC" it returns false, because the row found is the one being edited.
        /// </summary>
        public bool CheckForDuplicates(string oldName,string mappedName,string mode, System.Data.DataTable tblMappings)
        {
            // Single quotes are doubled so a name like O'Neil stays inside the filter's string
            // literal.
            DataRow[] FoundRows = tblMappings.Select("MappedName ='" + EscapeFilterValue(mappedName) + "'");
            if (FoundRows != null)
            {
                if (mode == "Add")
                    return FoundRows.Length > 0;
                if (oldName != mappedName)
                    return FoundRows.Length > 0;
            }
             return false;
        }

        /// <summary>
        /// True when a row already has the same NSE symbol and series. In Modify mode rows with the
        /// same MappedName are left out, so the row being edited does not count against itself.
        /// </summary>
        public bool IsCheckDuplicateSymbolWithSeries(string mappedName, System.Data.DataTable tblMappings, string symbol, string series, string mode)
        {

            string rowFind = "NSESymbol ='" + EscapeFilterValue(symbol) + "' AND NSESeries='" + EscapeFilterValue(series) + "'";

            if(mode == "Modify")
            {
                rowFind=rowFind +" AND MappedName<>'" + EscapeFilterValue(mappedName) + "'";
            }
            DataRow[] FoundRows = tblMappings.Select(rowFind);
            if (FoundRows != null)
            {
                if (FoundRows.Length > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Doubles single quotes for DataTable.Select literals: "A'B" becomes "A''B". Null gives an
        /// empty string.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the code on the other exchange for code umc: for "BSE" it looks up the NSE code,
        /// for "NSE" the BSE code. Blank input or any other exchange text, including a different
        /// case such as "bse", gives null.
        /// </summary>
        public string GetMappingDetails(string exchange, string umc)
        {

            if (exchange == null || exchange.Trim().Length == 0 || umc == null
                || umc.Trim().Length == 0)
            {
                return null;
            }
            string qrText = string.Empty;
            if (exchange.Equals("BSE"))
            {
                qrText = qrText + "Select NSEScripcode from ScripMapping WHERE BSEScripcode = @Umc";
            }
            else if (exchange.Equals("NSE"))
            {
                qrText = qrText + "Select BSEScripcode from ScripMapping WHERE NSEScripcode = @Umc";
            }
            else
            {
                return null;
            }

            _dbHelper.AddParameter("@Umc", umc);
            object updatedValue = _dbHelper.ExecuteScalar(qrText,ConnectionState.KeepOpen);
            // Null means no result; a DBNull result comes back as an empty string through
            // ToString.
            if (updatedValue != null)
            {
                return updatedValue.ToString();
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Same pattern over ExcelScripMapping: for "NSE" the equity token maps to the futures
        /// token, for "FONSE" the futures token maps to the equity token, and anything else gives
        /// null.
        /// </summary>
        public string GetExcelMappingDetails(string exchange, string umc)
        {

            if (exchange == null || exchange.Trim().Length == 0 || umc == null
                || umc.Trim().Length == 0)
            {
                return null;
            }

            string qrText = string.Empty;
            if (exchange.Equals("NSE"))
            {
                qrText = qrText + "Select FutToken from ExcelScripMapping WHERE EQTOKEN = @Umc";
            }
            else if (exchange.Equals("FONSE"))
            {
                qrText = qrText + "Select EQToken from ExcelScripMapping WHERE FUTTOKEN = @Umc";
            }
            else
            {
                return null;
            }

            _dbHelper.AddParameter("@Umc", umc);
            object updatedValue = _dbHelper.ExecuteScalar(qrText,ConnectionState.KeepOpen);
            if (updatedValue != null)
            {
                return updatedValue.ToString();
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Maps each TradingIndex to its DisplayIndex. When a TradingIndex repeats, the first row
        /// read wins. Returns null instead of an empty dictionary when nothing is read.
        /// </summary>
        public Dictionary<string,string> GetIndexeSecuritiesMappings()
        {
            System.Data.DataSet dsIndexMapping = new System.Data.DataSet();
            string sqlQuery = "Select TradingIndex,DisplayIndex from IndexMapping";

            dsIndexMapping = _dbHelper.ExecuteDataSet(sqlQuery, CommandType.Text, ConnectionState.KeepOpen, "MappingTable");
            if (dsIndexMapping != null && dsIndexMapping.Tables.Count > 0 && dsIndexMapping.Tables[0].Rows.Count > 0)
            {
                Dictionary<string, string> mappings = new Dictionary<string, string>();
                foreach (DataRow indices in dsIndexMapping.Tables[0].Rows)
                {
                    if (!mappings.ContainsKey(indices["TradingIndex"].ToString()))
                    {
                        mappings.Add(indices["TradingIndex"].ToString(), indices["DisplayIndex"].ToString());
                    }

                }
                return mappings;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Lists the exchanges as a one-column table: eight fixed names, with CDBSE added only when
        /// the configuration flag converts to true. A flag that cannot be converted to bool makes
        /// the method return null.
        /// </summary>
        public System.Data.DataTable GetScripMasterConfig()
        {
            try
            {
                dtScripMasterConfig = new System.Data.DataTable();
                DataColumn exchangeColumn = new DataColumn("Exchange", typeof(string));
                dtScripMasterConfig.Columns.Add(exchangeColumn);
                dtScripMasterConfig.Rows.Add("NSE");
                dtScripMasterConfig.Rows.Add("BSE");
                dtScripMasterConfig.Rows.Add("CDNSE");
                dtScripMasterConfig.Rows.Add("FONSE");
                dtScripMasterConfig.Rows.Add("MCX");
                dtScripMasterConfig.Rows.Add("NCDEX");
                dtScripMasterConfig.Rows.Add("MCXSX");
                dtScripMasterConfig.Rows.Add("FOBSE");
                if (Convert.ToBoolean(Utility.ConfigurationService.HasCDBSE()))
                {
                    dtScripMasterConfig.Rows.Add("CDBSE");
                }
                return dtScripMasterConfig;
            }
            catch (System.Exception)
            {

                return null;
            }
        }
 
        private DataSet GetSecurityMasterSchema(DataTable dtConfig)
        {
            try
            {
                DataSet dsMasterSchema = new DataSet();
                string SQLQuery = string.Empty;
                _dbHelper.AddParameter("@Schema", 1);
                DataSet dsNumberOfSchema = _dbHelper.ExecuteDataSet("usp_GetSecurityMasterSchema", CommandType.StoredProcedure);
                _dbHelper.AddParameter("@Schema", 0);
                dsMasterSchema = _dbHelper.ExecuteDataSet("usp_GetSecurityMasterSchema", CommandType.StoredProcedure, dsNumberOfSchema.Tables[1].Rows[0][0].ToString(), ConnectionState.KeepOpen);
                return dsMasterSchema;

            }
            catch (System.NullReferenceException )
            {

                return null;
            }
            catch (System.Data.DataException )
            {

                return null;
            }

        }       


        /// <summary>
        /// Runs the SQL text in the first column of each row, in row order. The first failure ends
        /// the loop silently, and statements that ran before it stay applied.
        /// </summary>
        public void UpdateTSRepots(System.Data.DataTable dt)
        {
            string query;
            try
            {
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    query = dr[0].ToString();
                    _dbHelper.ExecuteNonQuery(query,ConnectionState.KeepOpen);
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the caller's scalar result as text; a null result or any exception gives an
        /// empty string.
        /// </summary>
        public string GetUMCDetails(string Query)
        {
             string fixOrder =string.Empty;
            try
            {
                fixOrder = Convert.ToString(_dbHelper.ExecuteScalar(Query));
                return fixOrder;
            }
            catch
            {
                return fixOrder;
            }
           
        }

        #region IDisposable Members

       

        /// <summary>
        /// Releases all resources used by this object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes this object and all the database helper object it contains
        /// </summary>
        /// <param name="disposing">Whether the dispose is being called intentionaly by the programmer or by the framework</param>
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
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

        /// <summary>
        /// Loads all mappings into _dsMappings under the table name ScripMapping; errors are
        /// swallowed and leave the previous contents in place.
        /// </summary>
        private void fillDataSet()
        {
            try
            {
                string sqlQry = "select MappedName,BSESymbol,BSEScripCode,NSEScripCode,NSESymbol,NSESeries,ScripDesc,ISINCode from ScripMapping";

                _dsMappings = _dbHelper.ExecuteDataSet(sqlQry, CommandType.Text, ConnectionState.KeepOpen, "ScripMapping");
            }
            catch
            {

            }
        }
    }

}
