/*
 * Stores and reads trading strategies across the Strategy, StrategyColumns, StrategySection,
 * StrategySectionColumns and Formula tables through one DatabaseHelper. A strategy is created with
 * InsertStrategy. Its id is then read back with GetStrategyId as the highest StrategyID and used
 * to link the columns and sections inserted afterwards, and the deletes and reads work by the same
 * id. Insert, delete and some lookup methods let errors reach the caller, while most read methods
 * return null on failure.
 */
using System;
using System.Data;
using System.Collections;
using System.Linq;
using EltaDor.Utility;

namespace EltaDor.DAL
{
    /// <summary>
    /// Class to hold database interaction methods for strategy making purpose only
    /// </summary>
    public class StrategyMakerDAL : IDisposable
    {

        #region Private Methods

        /// <summary>
        /// DataBaseHelper Object to handle Database methods
        /// </summary>
        private DatabaseHelper _dbHelper;

        #endregion

        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public StrategyMakerDAL()
        {
            // Shared by every method until Dispose sets it to null.
            _dbHelper = new DatabaseHelper();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Inserts strategy Name to Strategy table
        /// </summary>
        /// <param name="strategyName"></param>
        /// <returns></returns>
        public int InsertStrategy(string strategyName)
        {
            int ret;
            // Returns the affected row count from ExecuteNonQuery, 1 for this single-row insert,
            // not the new StrategyID.
            string query = "INSERT INTO Strategy (StrategyName) VALUES (@StrategyName)";
            _dbHelper.AddParameter("@StrategyName", strategyName);
            ret = _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);
            return ret;
        }

        /// <summary>
        /// Inserts Strategy Columns for Strategy
        /// </summary>
        /// <param name="strategyID"></param>
        /// <param name="columnName"></param>
        /// <param name="formulaName"></param>
        /// <returns></returns>
        public int InsertStrategyColumns(int strategyID,string columnName,string formulaName)
        {
            int ret;
            // formulaName is later joined to Formula.FormulaName by GetColumnsForStrategy and
            // GetStrategyColumns.
            string query = "INSERT INTO StrategyColumns (StrategyID,ColumnName,FormulaName) VALUES (@StrategyID,@ColumnName,@FormulaName)";
            _dbHelper.AddParameter("@StrategyID", strategyID);
            _dbHelper.AddParameter("@ColumnName",columnName);
            _dbHelper.AddParameter("@FormulaName",formulaName);
            ret = _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);
            return ret;
        }
        /// <summary>
        /// Get StategyID From Database
        /// </summary>
        /// <returns></returns>
        public int GetStrategyId()
        {
            int ret;
            // MAX spans every row, so the result equals the row just added by InsertStrategy only
            // while that row holds the highest id. On an empty table MAX yields DBNull and
            // Convert.ToInt32 throws InvalidCastException.
            string query = "Select MAX(StrategyID) from Strategy";
            ret = Convert.ToInt32(_dbHelper.ExecuteScalar(query, ConnectionState.KeepOpen));
            return ret;
        }

        /// <summary>
        /// Insert Stretegy Section
        /// </summary>
        /// <param name="strategyId"></param>
        /// <param name="sectionId"></param>
        /// <param name="buySell"></param>
        /// <param name="expiryTime"></param>
        /// <param name="strikePrice"></param>
        /// <param name="sectionName"></param>
        /// <returns></returns>
        public int InsertStrategySection(int strategyId, int sectionId, string buySell, string expiryTime,
            string strikePrice, string sectionName)
        {
            int ret = 0;
            try
            {
                // ExpiryTime and StrikePrice are passed as strings, as the caller supplies them.
                string query = "INSERT INTO StrategySection (StrategyID, SectionID, BuyOrSell, ExpiryTime, StrikePrice,SectionName) VALUES (@StrategyID, @SectionID, @BuyOrSell,@ExpiryTime,@StrikePrice,@SectionName)";
                _dbHelper.AddParameter("@StrategyID", strategyId);
                _dbHelper.AddParameter("@SectionID", sectionId);
                _dbHelper.AddParameter("@BuyOrSell", buySell);
                _dbHelper.AddParameter("@ExpiryTime", expiryTime);
                _dbHelper.AddParameter("@StrikePrice", strikePrice);
                _dbHelper.AddParameter("@SectionName", sectionName);

                ret = _dbHelper.ExecuteNonQuery(query, ConnectionState.KeepOpen);
            }
            catch
            {
                // throw; rethrows the original exception unchanged.
                throw;
            }
            return ret;
        }

        /// <summary>
        /// Get Strategies from Database
        /// </summary>
        /// <returns></returns>
        public DataTable GetStrategies()
        {
            try
            {
                DataTable dt = new DataTable("Strategy");
                string query = "select StrategyID,StrategyName from Strategy";
                DataSet ds = new DataSet();
                // The result table is picked by the name "Strategy". With no tables, the empty
                // table made above is returned; a name lookup that finds nothing gives null.
                ds = _dbHelper.ExecuteDataSet(query, CommandType.Text, ConnectionState.KeepOpen, "Strategy");
                if (ds != null && ds.Tables.Count > 0)
                {
                    dt = ds.Tables["Strategy"];
                }
                return dt;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Get Columns That beed added for perticular strategy
        /// </summary>
        /// <param name="strategyID"></param>
        /// <returns></returns>
        public DataTable GetColumnsForStrategy(int strategyID)
        {
            try
            {
                DataTable dt = new DataTable("columns");
                // The inner join drops any strategy column whose FormulaName has no matching
                // Formula row.
                string query = "SELECT  s.ColumnName, f.KeyExpression from (StrategyColumns s INNER JOIN Formula  f ON s.FormulaName = f.FormulaName) WHERE (s.StrategyID = @StrategyID)";
                _dbHelper.AddParameter("@StrategyID", strategyID);
                DataSet ds = new DataSet();
                ds = _dbHelper.ExecuteDataSet(query, CommandType.Text, ConnectionState.KeepOpen, "columns");
                if (ds != null && ds.Tables.Count > 0)
                {
                    dt = ds.Tables["columns"];
                }
                return dt;
                
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get Columns For Strategy Section
        /// </summary>
        /// <param name="_selectedSections"></param>
        /// <returns></returns>
        public DataTable GetColumnsForSections(string _selectedSections)
        {

            try
            {
                DataTable dataTable = new DataTable("ColumnIDs");


                // "3, 7,,12" splits into "3", " 7" and "12", with the empty entry removed. These
                // are trimmed, parsed and bound as @SectionID0 to @SectionID2. Text such as "x"
                // makes int.Parse throw FormatException, which is rethrown.
                string[] sectionIds = (_selectedSections ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                string[] paramNames = new string[sectionIds.Length];
                for (int i = 0; i < sectionIds.Length; i++)
                {
                    paramNames[i] = "@SectionID" + i;
                    _dbHelper.AddParameter(paramNames[i], int.Parse(sectionIds[i].Trim()));
                }
                // Builds "IN (@SectionID0,@SectionID1,@SectionID2)" for the example above. With
                // null input, or commas only, there are no ids and the list inside IN is empty.
                string sqlCommand = "SELECT ColumnID,SectionID FROM StrategySectionColumns WHERE (SectionID IN (" + string.Join(",", paramNames) + "))";
                DataSet dataSet = _dbHelper.ExecuteDataSet(sqlCommand, CommandType.Text, ConnectionState.KeepOpen, "ColumnIDs");
                if (dataSet != null && dataSet.Tables.Count > 0)
                {
                    dataTable = dataSet.Tables["ColumnIDs"];

                }
                return dataTable;
            }
            catch ( Exception ex )
            {
                // Rethrows unchanged, so callers see the original error.
                throw;
            }
            
               
            
        }

        /// <summary>
        /// Get Strategy Names from database
        /// </summary>
        /// <returns></returns>
        public ArrayList LoadStrategies()
        {
            try
            {
                ArrayList strategylist = new ArrayList();
                string sqlCommand = "SELECT StrategyName FROM Strategy";
                DataSet dataSet = _dbHelper.ExecuteDataSet(sqlCommand, CommandType.Text);
                

                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    // Takes the first column of each row, which is StrategyName.
                    strategylist.Add(dataSet.Tables[0].Rows[i][0].ToString());
                }
                return strategylist;
            }
            catch ( Exception ex )
            {
                throw;
            }
            

        }

        /// <summary>
        /// Get Strategy ID from name
        /// </summary>
        /// <param name="strategyName"></param>
        /// <returns></returns>
        public int GetStrategyIdFromName(string strategyName)
        {
            try
            {
                int strategyId;
                string sqlCommand = "SELECT StrategyID FROM Strategy WHERE StrategyName = @StrategyName";
                _dbHelper.AddParameter("@StrategyName", strategyName ?? string.Empty);
                object paramValue = _dbHelper.ExecuteScalar(sqlCommand, CommandType.Text);
                // A null scalar means no strategy has that name, so -1 is returned. When several
                // rows share the name, the first row's id is used.
                if (paramValue != null)
                {
                    strategyId = Convert.ToInt32(paramValue);
                    return strategyId;
                }
                else
                {
                    return -1;
                }
            }
            catch ( Exception ex )
            {
                throw;
            }
            
        }


        /// <summary>
        /// Deletes a Strategy Section
        /// </summary>
        /// <param name="strategyId"></param>
        /// <returns></returns>
        public int DeleteStrategySection(int strategyId)
        {
            try
            {
                // strategyId is an int, so only its digits enter the text. Returns the number of
                // deleted rows, 0 when none match.
                string query = "DELETE FROM StrategySection WHERE StrategyID = " + strategyId;
                int ret = _dbHelper.ExecuteNonQuery(query, CommandType.Text);
                return ret;
            }
            catch
            {
                throw;
            }
        }
        
        /// <summary>
        /// Delete Strategy columns
        /// </summary>
        /// <param name="strategyId"></param>
        /// <returns></returns>
        public int DeleteStrategyColumn(int strategyId)
        {
            try
            {
                // Same pattern as DeleteStrategySection, applied to StrategyColumns.
                string query = "DELETE FROM StrategyColumns WHERE StrategyID = "+strategyId;
                int ret = _dbHelper.ExecuteNonQuery(query,CommandType.Text);
                return ret;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Delete Strategy Name
        /// </summary>
        /// <param name="strategyId"></param>
        /// <returns></returns>
        public int DeleteStrategyName (int strategyId)
        {
            try
            {
                // Removes the Strategy row itself; its sections and columns are removed only by
                // the two methods above.
                string query = "DELETE FROM Strategy WHERE StrategyID = "+strategyId;
                int ret = _dbHelper.ExecuteNonQuery ( query , CommandType.Text );
                return ret;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Method To Get StrategySection Data
        /// </summary>
        /// <param name="strategyId"></param>
        /// <returns></returns>
        public DataSet GetStrategySectionsByStratagyID(int strategyId)
        {
            try
            {
                // SELECT * returns every StrategySection column for the id; any failure returns
                // null.
                string sqlCommand = "SELECT * FROM StrategySection WHERE StrategyID = " + strategyId;
                DataSet dataSet = _dbHelper.ExecuteDataSet(sqlCommand, CommandType.Text);
                return dataSet;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gets data for StrategyColumns
        /// </summary>
        /// <param name="strategyId"></param>
        /// <returns></returns>
        public DataSet GetStrategyColumnsByStratagyID(int strategyId)
        {
            try
            {
                // Returns every StrategyColumns field for the id, or null on failure.
                string sqlCommand = "SELECT * FROM StrategyColumns WHERE StrategyID = " + strategyId;
                DataSet dataSet = _dbHelper.ExecuteDataSet(sqlCommand, CommandType.Text);
                return dataSet;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get Columns From StrategyColumns Table
        /// </summary>
        /// <param name="strategyId"></param>
        /// <returns></returns>
        public DataSet GetColumnNamesByStrategyID(int strategyId)
        {
            try
            {
                string sqlCommand = "SELECT ColumnName FROM StrategyColumns WHERE StrategyID = " + strategyId;
                DataSet dataSet = _dbHelper.ExecuteDataSet(sqlCommand, CommandType.Text);
                return dataSet;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get Columns From Table
        /// </summary>
        /// <returns></returns>
        public DataSet GetColumnsFromTable ()
        {
            try
            {
                // Reads column names of all strategies together, so the same name can appear more
                // than once.
                string sqlCommand = "SELECT ColumnName FROM StrategyColumns";
                DataSet dataSet = _dbHelper.ExecuteDataSet ( sqlCommand , CommandType.Text );
                return dataSet;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Get Strategy Sections
        /// </summary>
        /// <param name="StrategyID"></param>
        /// <returns></returns>
        public DataSet GetStrategySecions(int StrategyID)
        {
            try
            {
                // Returns all sections for the id, or null on failure.
                string strCommand = "Select *   From StrategySection where  StrategyID = " + StrategyID.ToString();
                return _dbHelper.ExecuteDataSet(strCommand, System.Data.CommandType.Text);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get Stretegy Columns
        /// </summary>
        /// <param name="StrategyID"></param>
        /// <returns></returns>
        public DataSet GetStrategyColumns(int StrategyID)
        {
            try
            {
                string strCommand = string.Empty;
                // Only the quoting differs between providers: SQL Server brackets Formula, MySQL
                // leaves it plain. Both join StrategyColumns to Formula on FormulaName to add
                // KeyExpression.
                if (ConfigurationService.IsDataBaseProviderSqlExpress)
                {
                    strCommand = "Select StrategyColumns.*,  [Formula].KeyExpression  From StrategyColumns, [Formula] where StrategyColumns.FormulaName = [Formula].FormulaName and  StrategyColumns.StrategyID = " + StrategyID.ToString();
                }
                else if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    strCommand = "Select StrategyColumns.*,  Formula.KeyExpression  From StrategyColumns, Formula where StrategyColumns.FormulaName = Formula.FormulaName and  StrategyColumns.StrategyID = " + StrategyID.ToString();
                }
                return _dbHelper.ExecuteDataSet(strCommand, System.Data.CommandType.Text);
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Set once the helper is released, so repeated Dispose calls do nothing.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// To handle garbage collection
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose database helper
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // No finalizer is declared, so this branch runs on the first Dispose call.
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
