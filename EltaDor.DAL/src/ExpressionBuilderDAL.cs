using System;
using System.Data;
using System.Collections;

namespace EltaDor.DAL
{


    /// <summary>
    /// Data access for the Formula table and for the formula columns of a strategy. It owns one
    /// DatabaseHelper for its whole life, so dispose it when done and do not use it afterwards.
    /// </summary>
    public class ExpressionBuilderDAL : IDisposable
    {
        
        /// <summary>
        /// Created in the constructor and set to null by Dispose. Every method goes through this
        /// instance.
        /// </summary>
        private DatabaseHelper _dbHelper;
        private bool _disposed;
        
        

        /// <summary>
        /// The helper is created here, so each new instance gets its own helper, separate from
        /// other DAL objects.
        /// </summary>
        public ExpressionBuilderDAL()
        {
            _dbHelper=new DatabaseHelper();
        }

        /// <summary>
        /// This method LoadFormula value from Database
        /// </summary>
        /// <returns>System.Collections.DataSet</returns>

        public DataSet LoadFormula()
        {

            // Returns every column of every formula row in a single DataSet. Callers read
            // Tables[0].
            string stSql;
            stSql = "SELECT * FROM Formula";
            return _dbHelper.ExecuteDataSet(stSql, CommandType.Text);

        }

        /// <summary>
        /// This method return FormulaName in Arraylist
        /// </summary>
        /// <returns>
        /// System.Collections.ArrayList
        /// </returns>

        public ArrayList LoadFormulaName()
        {

            // Only the first column, FormulaName, is read from each row.
            string sSql;
            DataSet dsResult;

            ArrayList arylstName = new ArrayList();
            sSql = "SELECT FormulaName FROM Formula";
            dsResult = _dbHelper.ExecuteDataSet(sSql, CommandType.Text);
            // An empty Formula table gives an empty list, not null.
            for (int iCount = 0; iCount < dsResult.Tables[0].Rows.Count; iCount++)
            {
                // ToString turns a DBNull name into an empty string, so a null name is still added
                // to the list.
                arylstName.Add(dsResult.Tables[0].Rows[iCount][0].ToString());
            }
            return arylstName;

        }

        /// <summary>
        /// This method used to get the formula name of the strategyname
        /// </summary>
        /// <param name="Name">strategyname</param>
        /// <returns>string</returns>
        public string GetFormulaName(string Name)
        {
            // Any failure in the lookup, including a failed cast, comes back as an empty string
            // instead of an exception.
            try
            {
                string sFormulaNm = string.Empty;
                // The IN subquery allows more than one matching strategy or column. ExecuteScalar
                // keeps only the first column of the first row, so the formula picked from several
                // rows depends on the order the server returns them.
                string sql = "SELECT formulaname FROM StrategyColumns " +
                        "WHERE StrategyID in(select strategyId from strategy where strategyname=@StrategyName)";
                _dbHelper.AddParameter("@StrategyName", Name);
                // With no matching row ExecuteScalar gives null, and the cast passes that null
                // through to the caller.
                sFormulaNm = (string)_dbHelper.ExecuteScalar(sql);
                return sFormulaNm;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// This method to get value and key expression in datatable based on formula name
        /// </summary>
        /// <param name="formulaName"></param>
        /// <returns>System.Data.DataTable</returns>
        public DataTable LoadExpression(string formulaName)
        {

            string stSql;
            // FormulaName is matched exactly, so the table has one row per formula with that name,
            // or none when the name is unknown.
            stSql = "SELECT ValueExpression,KeyExpression FROM Formula WHERE FormulaName=@FormulaName";
            _dbHelper.AddParameter("@FormulaName", formulaName);
            DataSet dsLoadExpr = _dbHelper.ExecuteDataSet(stSql, CommandType.Text); ;
            // Tables[0] always exists for a SELECT, even when it holds no rows.
            return dsLoadExpr.Tables[0];
        }

        /// <summary>
        /// This method used to Check duplication of Expressions
        /// </summary>
        /// <param name="formulaName"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        public int CheckForDuplication(string formulaName, string expression)
        {
            // Both arguments are trimmed here, so a null argument throws before any query runs.
            if (formulaName.Trim().Length != 0 || expression.Trim().Length != 0)
            {
                DataSet dsCheckDuplicate;

                // The untrimmed values are sent, so a name with spaces around it does not match a
                // stored name without them.
                string stSql = "SELECT * FROM Formula WHERE FormulaName =@FormulaName AND ValueExpression =@ValueExpression";
                _dbHelper.AddParameter("@FormulaName", formulaName);
                _dbHelper.AddParameter("@ValueExpression", expression);
                dsCheckDuplicate = _dbHelper.ExecuteDataSet(stSql, CommandType.Text);
                // This returns a row count, not a flag. For example, 0 means the pair is new and 2
                // means it is stored twice.
                return dsCheckDuplicate.Tables[0].Rows.Count;

            }
            return 0;
        }

        /// <summary>
        /// This method CheckForFormula 
        /// </summary>
        /// <param name="formulaName"></param>
        /// <returns></returns>
        public int CheckForFormula(string formulaName)
        {

            DataSet dsCheckFormula;
            // Returns how many rows carry this formula name. Zero means the name is free.
            string sql = "SELECT ValueExpression FROM Formula WHERE FormulaName=@FormulaName";
            _dbHelper.AddParameter("@FormulaName", formulaName);
            dsCheckFormula = _dbHelper.ExecuteDataSet(sql, CommandType.Text);
            return dsCheckFormula.Tables[0].Rows.Count;
        }
        /// <summary>
        /// This method InsertValues into Database
        /// </summary>
        /// <param name="formulaName"></param>
        /// <param name="valueExpression"></param>
        /// <param name="keyExpression"></param>
        /// <returns>true for Successful Execution and false for error while executution</returns>
        public bool InsertValues(string formulaName, string valueExpression, string keyExpression)
        {
            // The row count from the insert is stored but not used for the result.
            string stSql;
            int iExtVal;
            stSql = "INSERT INTO Formula (FormulaName, ValueExpression, KeyExpression) " +
                 "VALUES (@FormulaName,@ValueExpression,@KeyExpression)";

            // The parameters use the same names as the placeholders in the statement, so the order
            // they are added in does not matter.
            _dbHelper.AddParameter("@FormulaName", formulaName);
            _dbHelper.AddParameter("@ValueExpression", valueExpression);
            _dbHelper.AddParameter("@KeyExpression", keyExpression);
            iExtVal = _dbHelper.ExecuteNonQuery(stSql, CommandType.Text);
            return true;

        }

        /// <summary>
        /// This method update Expression Values
        /// </summary>
        /// <param name="formulaName"></param>
        /// <param name="valueExpression"></param>
        /// <param name="keyExpression"></param>
        /// <returns>true for successfull execution and false for error while executuion</returns>
        public bool UpdateValues(string formulaName, string valueExpression, string keyExpression)
        {

            string strSql;
            int iRowAffected;
            // FormulaName is the key for the update. The update changes every row with that name
            // and never renames a formula.
            strSql = "UPDATE Formula SET ValueExpression=@ValueExpression,KeyExpression=@KeyExpression " +
                    "WHERE FormulaName=@FormulaName";

            _dbHelper.AddParameter("@ValueExpression", valueExpression);
            _dbHelper.AddParameter("@KeyExpression", keyExpression);
            _dbHelper.AddParameter("@FormulaName", formulaName);
            iRowAffected = _dbHelper.ExecuteNonQuery(strSql, CommandType.Text);
            return true;

        }

        /// <summary>
        /// This method delete selected column Rows
        /// </summary>
        /// <param name="formulaName"></param>
        /// <returns>true for success and false if not</returns>
        public bool DeleteValues(string formulaName)
        {
            // Every row with this name is removed. The result is true when at least one row went.
            string stSql = "DELETE FROM Formula WHERE FormulaName=@FormulaName"; ;
            _dbHelper.AddParameter("@FormulaName", formulaName);
            int iRowAffected = _dbHelper.ExecuteNonQuery(stSql, CommandType.Text);

            // An unknown name affects 0 rows and returns false rather than throwing.
            if (iRowAffected > 0)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// This method used to get the strategy column values 
        /// </summary>
        /// <param name="StrategyName">StrategyName</param>
        /// <returns></returns>
        public DataTable GetStrategyColumnsValue(string StrategyName)
        {
            // A failed query returns null instead of an empty table, so callers must check for
            // null.
            try
            {
                // Each row is meant to pair a column name with its formula, joined by "::".
                string sSql = "SELECT CONCAT(StrategyColumns.ColumnName,'::',StrategyColumns.FormulaName) FROM StrategyColumns " +
                            "WHERE StrategyColumns.StrategyID = ( SELECT Strategy.StrategyID FROM Strategy " +
                            "WHERE StrategyName = @StrategyName )";
                _dbHelper.AddParameter("@StrategyName", StrategyName);
                DataSet ds = _dbHelper.ExecuteDataSet(sSql, CommandType.Text);
                return ds.Tables[0];
            }
            catch (Exception)
            {
            }
            return null;
        }

        #region IDisposable Members

        /// <summary>
        /// The standard dispose pattern. SuppressFinalize is called because the work is already
        /// done here.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The _disposed flag makes repeated Dispose calls harmless.
            if (!this._disposed)
            {
                if (disposing)
                {
                    if (_dbHelper != null)
                    {
                        _dbHelper.Dispose();
                        // The helper is set to null after disposal, so later calls on this object
                        // fail with a null reference.
                        _dbHelper = null;
                    }

                    _disposed = true;
                }
            }
        }

        #endregion
    }
}
