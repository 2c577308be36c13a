/*
 * Builds SQL text for net-position lookups against the NetPositionQuery and SelfNetPositionQuery
 * views and runs it through one DatabaseHelper owned by each instance. The results are DataSets or
 * DataTables of clients, scrips, users, expiry series, trading accounts or full position rows.
 * Several lists use a fixed set of exchange codes for "(ALL)" and a single escaped exchange value
 * otherwise, and several methods pick SQL Server Express or MySQL syntax from
 * ConfigurationService. A second group splits positions into order-sized rows:
 * GetFilteredPositionsWithSplittingByMRV loads positions and hands them to SplittingByQty, while
 * SplittingByMRV combines per-exchange limits from GetExchangeWiseRiskValidationDictionary with
 * per-scrip limits from GetMaxSingleTransactionQuantity. Dispose releases the helper and sets it
 * to null, so query methods must not be called afterwards.
 */
using System.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
namespace EltaDor.DAL
{
    /// <summary>
    /// Implements IDisposable because it owns the DatabaseHelper created in its constructor; wrap
    /// instances in using or call Dispose so the helper is released.
    /// </summary>
    public class NetPositionDAL:IDisposable
    {
        /// <summary>
        /// Created once per instance and shared by every query method; set to null by Dispose.
        /// </summary>
        DatabaseHelper _dbHelper;
        /// <summary>
        /// Guards Dispose so the helper is disposed at most once.
        /// </summary>
        bool _disposed;

        public NetPositionDAL()
        {
            _dbHelper = new DatabaseHelper();
        }

        /// <summary>
        /// Escapes a value for use inside a quoted SQL string literal
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Null and empty input comes back unchanged, and concatenating a null into the SQL
            // text produces an empty string.
            if (string.IsNullOrEmpty(value))
                return value;
            // SQL Server style literals only need each single quote doubled, e.g. a'b becomes
            // a''b.
            if (ConfigurationService.IsDataBaseProviderSqlExpress)
                return value.Replace("'", "''");
            // Any other provider is escaped with MySqlHelper.EscapeString, which applies MySQL
            // escaping rules to quotes and other special characters.
            return MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Get the netposition client 
        /// </summary>
        public DataSet GetClientAndSecurityDerivateNetPosition(string Exchange)
        {
            string selectCommand;
            // Exchange must not be null because Equals is called on it; "(ALL)" expands to the
            // seven derivative and commodity codes in the IN list.
            if (Exchange.Equals("(ALL)"))
            {
                selectCommand = "SELECT DISTINCT ClientCode FROM NetPositionQuery WHERE Exchange IN('FONSE', 'FOBSE','CDNSE','MCXSX','MCX','NCDEX','NSEL') order by ClientCode";
            }
            else if (Exchange.Equals("MCX+NCDEX"))
            {
                // "MCX+NCDEX" is a combined selector that matches both exchanges, not a literal
                // exchange value.
                selectCommand = "SELECT DISTINCT ClientCode FROM NetPositionQuery WHERE Exchange IN('MCX','NCDEX') order by ClientCode";
            }
            else
            {
                // Any other value is compared literally after escaping, so an unknown code matches
                // no rows.
                selectCommand = "SELECT DISTINCT ClientCode FROM NetPositionQuery WHERE Exchange='" + EscapeSqlValue(Exchange) + "' order by ClientCode";
            }
            return _dbHelper.ExecuteDataSet(selectCommand, CommandType.Text);
        }

        /// <summary>
        /// Get the NetPositionSelf CPList
        /// </summary>
        /// <param name="Exchange"></param>
        public DataSet GetClientAndSecuritySelfDerivateNetPosition(string Exchange)
        {
            string selectCommand;
            // Same selection rules as GetClientAndSecurityDerivateNetPosition, but read from
            // SelfNetPositionQuery.
            if (Exchange.Equals("(ALL)"))
            {
                selectCommand = "SELECT DISTINCT ClientCode FROM SelfNetPositionQuery WHERE Exchange IN('FONSE', 'FOBSE','CDNSE','MCXSX','MCX','NCDEX','NSEL') order by ClientCode";
            }
            else if (Exchange.Equals("MCX+NCDEX"))
            {
                selectCommand = "SELECT DISTINCT ClientCode FROM SelfNetPositionQuery WHERE Exchange IN('MCX','NCDEX') order by ClientCode";
            }
            else
            {
                selectCommand = "SELECT DISTINCT ClientCode FROM SelfNetPositionQuery WHERE Exchange='" + EscapeSqlValue(Exchange) + "' order by ClientCode";
            }
            return _dbHelper.ExecuteDataSet(selectCommand, CommandType.Text);
        }

        /// <summary>
        /// Get the netposition client
        /// </summary>
        public DataSet GetClientAndSecurityEquityNetPosition(string Exchange)
        {
            string selectCommand;
            if (Exchange.Equals("(ALL)"))
            {
                // "(ALL)" here means only NSE and BSE; there is no combined selector, so
                // "MCX+NCDEX" would be compared as a literal exchange.
                selectCommand = "SELECT DISTINCT ClientCode FROM NetPositionQuery WHERE Exchange IN('NSE', 'BSE') order by ClientCode";
            }

            else
            {
                selectCommand = "SELECT DISTINCT ClientCode FROM NetPositionQuery WHERE Exchange='" + EscapeSqlValue(Exchange) + "' order by ClientCode";

            }
            return _dbHelper.ExecuteDataSet(selectCommand, CommandType.Text);
        }

        /// <summary>
        /// Get the netposition client 
        /// </summary>
        public DataSet GetClientAndSecuritySelfNetPosition(string Exchange)
        {
            string selectCommand;
            // Mirrors the equity client list against SelfNetPositionQuery, with "(ALL)" limited to
            // NSE and BSE.
            if (Exchange.Equals("(ALL)"))
            {
                selectCommand = "SELECT DISTINCT ClientCode FROM SelfNetPositionQuery WHERE Exchange IN('NSE', 'BSE') order by ClientCode";
            }
            else
            {
                selectCommand = "SELECT DISTINCT ClientCode FROM SelfNetPositionQuery WHERE Exchange='" + EscapeSqlValue(Exchange) + "' order by ClientCode";
            }
            return _dbHelper.ExecuteDataSet(selectCommand, CommandType.Text);
        }

        /// <summary>
        /// Get the netposition client and security list
        /// </summary>
        public DataSet GetSecurityDerivateNetPosition(string Exchange, string ClientCode)
        {
            string selectCommand;
            // Branch order matters: ClientCode may be null or empty only when Exchange is "(ALL)",
            // because every later test calls ClientCode.Equals. Example: Exchange "(ALL)" with
            // ClientCode "" takes this branch and returns all derivative scrips.
            if (Exchange.Equals("(ALL)") && string.IsNullOrEmpty(ClientCode))
            {

                selectCommand = "SELECT DISTINCT Scrip FROM NetPositionQuery WHERE Exchange IN('FONSE', 'FOBSE','CDNSE','MCXSX','MCX','NCDEX','NSEL')";
            }
            else if (Exchange.Equals("(ALL)") && ClientCode.Equals("(ALL)"))
            {

                selectCommand = "SELECT DISTINCT Scrip FROM NetPositionQuery WHERE Exchange IN('FONSE', 'FOBSE','CDNSE','MCXSX','MCX','NCDEX','NSEL')";
            }
            else if (Exchange.Equals("(ALL)") && !ClientCode.Equals("(ALL)"))
            {

                // A specific client under "(ALL)" keeps the seven-exchange list and adds an
                // escaped ClientCode filter.
                selectCommand = "SELECT DISTINCT Scrip FROM NetPositionQuery WHERE Exchange IN('FONSE', 'FOBSE','CDNSE','MCXSX','MCX','NCDEX','NSEL') AND ClientCode='" + EscapeSqlValue(ClientCode) + "'";
            }
            else if (Exchange.Equals("MCX+NCDEX") && ClientCode.Equals("(ALL)"))
            {
                // The combined selector with "(ALL)" clients must be tested before the generic
                // single-exchange branch below, or "MCX+NCDEX" would be compared as a literal
                // Exchange value.
                selectCommand = "SELECT DISTINCT Scrip FROM NetPositionQuery WHERE Exchange IN('MCX','NCDEX')";
            }
            else if (!Exchange.Equals("(ALL)") && ClientCode.Equals("(ALL)"))
            {
                // Example: Exchange "NSE" with ClientCode "(ALL)" lands here and filters on
                // Exchange alone.
                selectCommand = "SELECT DISTINCT Scrip FROM NetPositionQuery WHERE Exchange='" + EscapeSqlValue(Exchange) + "'";
            }
            else if (Exchange.Equals("MCX+NCDEX") && !ClientCode.Equals("(ALL)"))
            {
                // Combined selector with one client; the final else covers a single exchange with
                // a single client.
                selectCommand = "SELECT DISTINCT Scrip FROM NetPositionQuery WHERE Exchange IN('MCX','NCDEX')AND ClientCode='" + EscapeSqlValue(ClientCode) + "'";
            }
            else
            {
                selectCommand = "SELECT DISTINCT Scrip FROM NetPositionQuery WHERE Exchange='" + EscapeSqlValue(Exchange) + "' AND ClientCode='" + EscapeSqlValue(ClientCode) + "'";
            }
            return _dbHelper.ExecuteDataSet(selectCommand, CommandType.Text);
        }

        /// <summary>
        /// Get the netposition client and security list
        /// </summary>
        public DataSet GetSecurityEquityNetPosition(string Exchange, string ClientCode)
        {
            string selectCommand;
            // Same branch order as the derivative scrip list, but "(ALL)" means NSE and BSE; a
            // null or empty ClientCode is allowed only together with "(ALL)".
            if (Exchange.Equals("(ALL)") && string.IsNullOrEmpty(ClientCode))
            {

                selectCommand = "SELECT DISTINCT Scrip FROM NetPositionQuery WHERE Exchange IN('NSE', 'BSE')";
            }
            else if (Exchange.Equals("(ALL)") && ClientCode.Equals("(ALL)"))
            {

                selectCommand = "SELECT DISTINCT Scrip FROM NetPositionQuery WHERE Exchange IN('NSE', 'BSE')";
            }
            else if (Exchange.Equals("(ALL)") && !ClientCode.Equals("(ALL)"))
            {

                selectCommand = "SELECT DISTINCT Scrip FROM NetPositionQuery WHERE Exchange IN('NSE', 'BSE') AND ClientCode='" + EscapeSqlValue(ClientCode) + "'";
            }
            else if (!Exchange.Equals("(ALL)") && ClientCode.Equals("(ALL)"))
            {
                // There is no combined selector here, so "MCX+NCDEX" reaches this branch and is
                // compared literally.
                selectCommand = "SELECT DISTINCT Scrip FROM NetPositionQuery WHERE Exchange='" + EscapeSqlValue(Exchange) + "'";
            }
            else
            {
                selectCommand = "SELECT DISTINCT Scrip FROM NetPositionQuery WHERE Exchange='" + EscapeSqlValue(Exchange) + "' AND ClientCode='" + EscapeSqlValue(ClientCode) + "'";
            }
            return _dbHelper.ExecuteDataSet(selectCommand, CommandType.Text);
        }

        /// <summary>
        /// Get the netposition client and security list
        /// </summary>
        public DataSet GetSecuritySelfNetPosition(string Exchange, string ClientCode)
        {
            string selectCommand;
            // Equity scrip lookup against SelfNetPositionQuery with the same branch order and null
            // rules as GetSecurityEquityNetPosition.
            if (Exchange.Equals("(ALL)") && string.IsNullOrEmpty(ClientCode))
            {

                selectCommand = "SELECT DISTINCT Scrip FROM SelfNetPositionQuery WHERE Exchange IN('NSE', 'BSE')";
            }
            else if (Exchange.Equals("(ALL)") && ClientCode.Equals("(ALL)"))
            {

                selectCommand = "SELECT DISTINCT Scrip FROM SelfNetPositionQuery WHERE Exchange IN('NSE', 'BSE')";
            }
            else if (Exchange.Equals("(ALL)") && !ClientCode.Equals("(ALL)"))
            {

                selectCommand = "SELECT DISTINCT Scrip FROM SelfNetPositionQuery WHERE Exchange IN('NSE', 'BSE') AND ClientCode='" + EscapeSqlValue(ClientCode) + "'";
            }
            else if (!Exchange.Equals("(ALL)") && ClientCode.Equals("(ALL)"))
            {
                selectCommand = "SELECT DISTINCT Scrip FROM SelfNetPositionQuery WHERE Exchange='" + EscapeSqlValue(Exchange) + "'";
            }
            else
            {
                selectCommand = "SELECT DISTINCT Scrip FROM SelfNetPositionQuery WHERE Exchange='" + EscapeSqlValue(Exchange) + "' AND ClientCode='" + EscapeSqlValue(ClientCode) + "'";
            }
            return _dbHelper.ExecuteDataSet(selectCommand, CommandType.Text);
        }
        /// <summary>
        /// Get the netposition Users list
        /// </summary>
        public DataSet GetUserDerivateNetPosition(string Exchange)
        {
            // Starts empty; if neither provider flag is set, the empty string is passed to
            // ExecuteDataSet unchanged.
            string selectCommand = string.Empty;
                       
            // The User column is delimited in each provider's quoting style, brackets for SQL
            // Server Express and backticks for MySQL.
            if (ConfigurationService.IsDataBaseProviderSqlExpress)
            {
                if (Exchange.Equals("(ALL)"))
                {
                    // This "(ALL)" list has five codes and leaves out MCX and NCDEX, which the
                    // derivative client lists include.
                    selectCommand = "SELECT DISTINCT [User] FROM NetPositionQuery WHERE Exchange IN('FONSE', 'FOBSE','CDNSE','MCXSX','NSEL')";
                }
                else
                {
                    selectCommand = "SELECT DISTINCT [User] FROM NetPositionQuery WHERE Exchange='" + EscapeSqlValue(Exchange) + "'";
                }
            }
            else if (ConfigurationService.IsDataBaseProviderMySql)
            {
                if (Exchange.Equals("(ALL)"))
                {
                    selectCommand = "SELECT DISTINCT `User` FROM NetPositionQuery WHERE Exchange IN('FONSE', 'FOBSE','CDNSE','MCXSX','NSEL')";
                }
                else
                {
                    selectCommand = "SELECT DISTINCT `User` FROM NetPositionQuery WHERE Exchange='" + EscapeSqlValue(Exchange) + "'";
                }
            }

            return _dbHelper.ExecuteDataSet(selectCommand, CommandType.Text);
        }

         /// <summary>
        /// Get the netposition Users list
        /// </summary>
        public DataSet GetUserEquityNetPosition(string Exchange)
        {
            // Returns distinct ClientCode values for the equity exchanges, quoting the column per
            // provider as GetUserDerivateNetPosition does.
            string selectCommand = string.Empty;

            if (ConfigurationService.IsDataBaseProviderSqlExpress)
            {
                if (Exchange.Equals("(ALL)"))
                {
                    selectCommand = "SELECT DISTINCT [ClientCode] FROM NetPositionQuery WHERE Exchange IN('NSE', 'BSE')";
                }
                else
                {
                    selectCommand = "SELECT DISTINCT [ClientCode] FROM NetPositionQuery WHERE Exchange='" + EscapeSqlValue(Exchange) + "'";
                }
            }
            else if (ConfigurationService.IsDataBaseProviderMySql)
            {
                if (Exchange.Equals("(ALL)"))
                {
                    selectCommand = "SELECT DISTINCT `ClientCode` FROM NetPositionQuery WHERE Exchange IN('NSE', 'BSE')";
                }
                else
                {
                    selectCommand = "SELECT DISTINCT `ClientCode` FROM NetPositionQuery WHERE Exchange='" + EscapeSqlValue(Exchange) + "'";
                }
            }

            return _dbHelper.ExecuteDataSet(selectCommand, CommandType.Text);
        }


        public DataTable GetPortfolioScripCode()
        {
            // Columns are aliased to Token, ExchangeCode and InstrumentType, and only the first
            // table of the result is returned.
            string sqlStatement = "SELECT DISTINCT UMC as Token, Exchange as ExchangeCode, InstrumentType FROM PortfolioNetWorth";
            return _dbHelper.ExecuteDataSet(sqlStatement, CommandType.Text).Tables[0];
        }

        public DataSet GetClientNSE(string strNetPositionType)
        {
            // The IN list also admits rows whose NETPOSITIONTYPE is empty, so passing "Settlement"
            // returns clients with that type and clients with no type set.
            string _sqlStatement = "SELECT DISTINCT ClientCode FROM NetPositionQuery WHERE NETPOSITIONTYPE in('" + EscapeSqlValue(strNetPositionType) + "', '')";
            return _dbHelper.ExecuteDataSet(_sqlStatement, CommandType.Text);
        }

        public DataSet GetSelfClient(string strNetPositionType)
        {
            // Same filtering as GetClientNSE, read from SelfNetPositionQuery.
            string _sqlStatement = "SELECT DISTINCT ClientCode FROM SelfNetPositionQuery WHERE NETPOSITIONTYPE in('" + EscapeSqlValue(strNetPositionType) + "', '')";
            return _dbHelper.ExecuteDataSet(_sqlStatement, CommandType.Text);
        }

        public DataSet GetSecurityNSE(string strNetPositionType)
        {
            // Distinct scrips for the given position type plus rows whose type is empty.
            string _sqlStatement = "SELECT DISTINCT Scrip FROM NetPositionQuery WHERE NETPOSITIONTYPE in ('" + EscapeSqlValue(strNetPositionType) + "', '')";
            return _dbHelper.ExecuteDataSet(_sqlStatement, CommandType.Text);
        }

        public DataSet GetSelfSecurityNSE(string strNetPositionType)
        {
            // Self-position counterpart of GetSecurityNSE, with the same empty-type rule.
            string _sqlStatement = "SELECT DISTINCT Scrip FROM SelfNetPositionQuery WHERE NETPOSITIONTYPE in('" + EscapeSqlValue(strNetPositionType) + "', '')";
            return _dbHelper.ExecuteDataSet(_sqlStatement, CommandType.Text);
        }

        public DataSet GetClientsList(string _TreeViewQuery)
        {
            // _TreeViewQuery is inserted verbatim as the whole WHERE condition, so it must be a
            // complete, non-empty predicate in the active provider's syntax.
            string _sqlStatement = "SELECT DISTINCT ClientCode FROM NetPositionQuery WHERE " + _TreeViewQuery + " order by ClientCode";
            return _dbHelper.ExecuteDataSet(_sqlStatement, CommandType.Text);
        }

        public DataSet GetClientsListSelf(string _TreeViewQuery)
        {
            // Self-position client list built the same way from a caller-supplied predicate.
            string _sqlStatement = "SELECT DISTINCT ClientCode FROM SelfNetPositionQuery WHERE " + _TreeViewQuery + " order by ClientCode";
            return _dbHelper.ExecuteDataSet(_sqlStatement, CommandType.Text);
        }

        public DataSet GetExpiryDate(string _TreeViewQuery)
        {
            string _sqlStatement = string.Empty;
            if (ConfigurationService.IsDataBaseProviderSqlExpress)
            {
                // SQL Server does not allow a DISTINCT query to be ordered by an expression
                // missing from its select list, so the DISTINCT runs in a derived table and the
                // outer query orders by Series cast to datetime; series of three characters or
                // fewer are excluded first.
                _sqlStatement = "select  Series from (SELECT DISTINCT Series FROM NetPositionQuery WHERE " + _TreeViewQuery + " and LEN(Series) > 3) a order by cast(Series as datetime)";

            }
            else
            {
                // MySQL orders the DISTINCT rows directly by parsing Series with the format
                // %d%b%Y: two-digit day, abbreviated month name, four-digit year.
                _sqlStatement = "SELECT DISTINCT Series FROM NetPositionQuery WHERE " + _TreeViewQuery + " and LENGTH(Series) > 3 order by STR_TO_DATE(Series,'%d%b%Y')";

            }
            return _dbHelper.ExecuteDataSet(_sqlStatement, CommandType.Text);
        }

        public DataSet GetExpiryDateSelf(string _TreeViewQuery)
        {
            string _sqlStatement = string.Empty;
            if (ConfigurationService.IsDataBaseProviderSqlExpress)
            {
                // Self-position expiry list with the same provider split and length filter as
                // GetExpiryDate.
                _sqlStatement = "select  Series from (SELECT DISTINCT Series FROM SelfNetPositionQuery WHERE " + _TreeViewQuery + " and LEN(Series) > 3) a order by cast(Series as datetime)";

            }
            else
            {
                _sqlStatement = "SELECT DISTINCT Series FROM SelfNetPositionQuery WHERE " + _TreeViewQuery + " and LENGTH(Series) > 3 order by STR_TO_DATE(Series,'%d%b%Y')";

            }
            return _dbHelper.ExecuteDataSet(_sqlStatement, CommandType.Text);
        }

        public DataSet GetSecuritiesList(string _TreeViewQuery)
        {
            // Distinct scrip names matching the caller's predicate, sorted by Scrip.
            string _sqlStatement = "SELECT DISTINCT Scrip FROM NetPositionQuery WHERE " + _TreeViewQuery + " order by Scrip";
            return _dbHelper.ExecuteDataSet(_sqlStatement, CommandType.Text);
        }

        public DataSet GetSecuritiesIdList(string _TreeViewQuery)
        {
            // Backtick quoting makes this MySQL syntax whatever provider is configured; equities
            // are identified by Symbol and every other instrument type by DFCScripCode, and both
            // share the ScripId alias used for ordering.
            string _sqlStatement = "SELECT DISTINCT case when `InstrumentType` ='EQUITIES' then `Symbol` else `DFCScripCode` end  AS `ScripId` FROM NetPositionQuery WHERE " + _TreeViewQuery + " order by ScripId";
            return _dbHelper.ExecuteDataSet(_sqlStatement, CommandType.Text);
        }

        public DataSet GetSecuritiesListSelf(string _TreeViewQuery)
        {
            string _sqlStatement = "SELECT DISTINCT Scrip FROM SelfNetPositionQuery WHERE " + _TreeViewQuery + " order by Scrip";
            return _dbHelper.ExecuteDataSet(_sqlStatement, CommandType.Text);
        }

        public void UpdateDisplayTreeViewInNP(string Query)
        {
            // Runs the caller's complete SQL statement as a non-query; nothing is returned, so the
            // affected-row count is not visible here.
            _dbHelper.ExecuteNonQuery(Query, CommandType.Text);
        }

        public DataSet GetProductList(string _TreeViewQuery)
        {
            // Distinct TradingAccount values, which this method returns as the product list.
            string _sqlStatement = "SELECT DISTINCT TradingAccount FROM NetPositionQuery WHERE " + _TreeViewQuery + " order by TradingAccount";
            return _dbHelper.ExecuteDataSet(_sqlStatement, CommandType.Text);
        }

        public DataSet GetProductListSelf(string _TreeViewQuery)
        {
            // Self-position counterpart of GetProductList, built from the same kind of caller
            // predicate.
            string _sqlStatement = "SELECT DISTINCT TradingAccount FROM SelfNetPositionQuery WHERE " + _TreeViewQuery + " order by TradingAccount";
            return _dbHelper.ExecuteDataSet(_sqlStatement, CommandType.Text);
        }

        public void Dispose()
        {
            // Releases the managed helper, then tells the garbage collector that no finalizer run
            // is needed for this instance.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Repeated calls fall through here; _disposed is set only on the managed path, which
            // is the only path Dispose() takes.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_dbHelper != null)
                    {
                        // The reference is cleared after disposal, so the instance no longer holds
                        // the helper.
                        _dbHelper.Dispose();
                        _dbHelper = null;
                    }
                    _disposed = true;
                }
            }
        }

        public DataSet GetNetPositionDetails(string exchange, string scrip, string clientCode)
        {
            
            // Stays null unless all three arguments are non-empty; otherwise the method returns
            // null without touching the database.
            DataSet netPosition = null;
            string _sqlStatement_GetNetPosition = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(exchange) && !string.IsNullOrEmpty(scrip) && !string.IsNullOrEmpty(clientCode))
                {
                    // Only clientCode is trimmed, so exchange and scrip must already match the
                    // stored values exactly, apart from escaping.
                    _sqlStatement_GetNetPosition = string.Format("SELECT * FROM NetPositionQuery WHERE Exchange = '{0}'  AND Scrip = '{1}' AND ClientCode = '{2}'", EscapeSqlValue(exchange), EscapeSqlValue(scrip), EscapeSqlValue(clientCode.Trim()));
                    netPosition = _dbHelper.ExecuteDataSet(_sqlStatement_GetNetPosition);
                }

                // A DataSet with no tables is reported as null, so callers only need a null check.
                if (netPosition != null && netPosition.Tables.Count > 0)
                    return netPosition;
                else
                    return null;
            }
            catch (Exception ex)
            {
                // Errors are rethrown as a plain Exception that carries just the message, so
                // callers do not get the original type or stack trace.
                throw new Exception(ex.Message);
            }
        }

        public DataSet GetFilteredPositions(string queryString)
        {
            try
            {
                DataSet netPosition;
                string _sqlStatement;
                // Compares the provider string directly; any value other than "SQLExpress" gets
                // MySQL backtick quoting.
                if (ConfigurationService.DataBaseProvider == "SQLExpress")
                {
                    // A null, empty or whitespace-only queryString means no extra filter;
                    // otherwise it is appended after AND and must be a valid predicate in the
                    // provider's dialect.
                    if ((queryString != null) && ((queryString.Trim().Length) > 0))
                        _sqlStatement = "SELECT * FROM NetPositionQuery Where [Net Qty] <> 0 AND " + queryString;
                    else
                        _sqlStatement = "SELECT * FROM NetPositionQuery Where [Net Qty] <> 0 ";
                }
                else // MySQL
                {
                    if ((queryString != null) && ((queryString.Trim().Length) > 0))
                        _sqlStatement = "SELECT * FROM NetPositionQuery Where `Net Qty` <> 0 AND " + queryString;
                    else
                        _sqlStatement = "SELECT * FROM NetPositionQuery Where `Net Qty` <> 0 ";
                }
                netPosition = _dbHelper.ExecuteDataSet(_sqlStatement);
                return netPosition;
            }
            catch (Exception ex)
            {
                // Same message-only rethrow as GetNetPositionDetails.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Below method returns the Exchange wise RiskValidation data SingleOrderQty and SingleOrderValue 
        /// </summary>
        private Dictionary<string, double[]> GetExchangeWiseRiskValidationDictionary()
        {
            // Maps upper-cased exchange codes to two values: index 0 holds SingleOrderQty and
            // index 1 holds SingleOrderValue, each 0 when the column is null.
            Dictionary<string, double[]> dicRiskValidation = new Dictionary<string, double[]>();
            try
            {
                // ifnull is MySQL syntax, and the columns are read by position below, so the
                // SELECT order must stay exchange, quantity, value.
                string sqlExchangeWiseRiskValidation = @"SELECT Exchange, ifnull(SingleOrderQty,0)As `SingleOrderQty`,ifnull(SingleOrderValue,0)As `SingleOrderValue` FROM ExchangeWiseRiskValidation";
                DataTable dtExchangeWiseRisk = _dbHelper.ExecuteDataTable(sqlExchangeWiseRiskValidation);

                if (dtExchangeWiseRisk != null && dtExchangeWiseRisk.Rows.Count > 0)
                {
                    foreach (DataRow drExchangeWiseRiskValidation in dtExchangeWiseRisk.Rows)
                    {
                        double[] dblSingleOrder = new double[2];
                        dblSingleOrder[0] = Convert.ToDouble(drExchangeWiseRiskValidation[1]);
                        dblSingleOrder[1] = Convert.ToDouble(drExchangeWiseRiskValidation[2]);
                        // Two rows whose exchange differs only in case produce the same key, and
                        // Add then throws; the catch logs the error and rethrows it.
                        dicRiskValidation.Add(drExchangeWiseRiskValidation[0].ToString().ToUpper(), dblSingleOrder);
                    }
                }
            }

            catch (Exception ex)
            {
                ErrorLogger.Errorlog("(NetPositionDAL)GetExchangeWiseRiskValidationDictionary :" + ex.Message);
                // A bare throw keeps the original exception and stack trace after logging.
                throw;
            }
            return dicRiskValidation;
        }

        /// <summary>
        /// Below method is used for CombinedNetpositionSplittingByQty based for MRV symbol that were defined in ScripUploadUI.  
        /// </summary>
        /// <param name="dt"></param>
        public DataTable CombinedNetpositionSplittingByQty(DataTable dt, bool isM2MSquareOff)
        {
            // A null or empty table skips all work and is returned unchanged.
            if (dt != null && dt.Rows.Count > 0)
            {
                decimal Qty = 0;              
                decimal TotalQty = 0;
                double MktPrice = 0.0;
                string fieldNameLot = "Net Qty";
                string _exch = "";
                string _scrip = "";               
                string _MRVReason = "";
                string _accountCode = "";
                DataTable _clonedtbl = new DataTable();

                // A row is split when MaxSingleOrderQty is positive and Net Qty is larger; both
                // columns must be non-null decimals, because Field<decimal> throws otherwise.
                // Example: Net Qty 250 with MaxSingleOrderQty 100 is split, 80 with 100 is not.
                EnumerableRowCollection<DataRow> query = dt.AsEnumerable().Where(r => r.Field<decimal>("MaxSingleOrderQty") > 0 && r.Field<decimal>("Net Qty") > r.Field<decimal>("MaxSingleOrderQty"));

                if (query.Any())
                {
                    // The matching rows are copied first so their values survive when the
                    // originals are deleted from dt.
                    _clonedtbl = query.CopyToDataTable();
                    // The same filter is collected with ToList so rows can be deleted without
                    // disturbing the enumeration; AcceptChanges then removes them from dt.
                    var rows = dt.AsEnumerable().Where(r => r.Field<decimal>("MaxSingleOrderQty") > 0 && r.Field<decimal>("Net Qty") > r.Field<decimal>("MaxSingleOrderQty")).ToList();
                    rows.ForEach(row => row.Delete());
                    dt.AcceptChanges();
                }

                // Rows that did not match stay in dt untouched and the split pieces are appended
                // after them, so row order changes.
                if (_clonedtbl != null && _clonedtbl.Rows.Count > 0)
                {
                    foreach (DataRow ipRow in _clonedtbl.Rows)
                    {
                        // Rows whose NetpositionId reads "999999999" were already removed from dt
                        // and are not re-added, so they are missing from the result.
                        if (!Convert.ToString(ipRow["NetpositionId"]).Equals("999999999"))
                        {
                            // This method takes the exchange from MarketPriceOf, not Exchange, and
                            // that value also decides between NetLot and Net Qty below.
                            _exch = ipRow["MarketPriceOf"].ToString();
                            if (_exch.Equals("NSE"))
                            {
                                // DFCScripCode holds one or more comma-separated entries of the
                                // form exchange!code, and each entry must contain '!'. With
                                // several entries, the code of the first one starting with NSE is
                                // kept, e.g. "BSE!123,NSE!ABC" gives "ABC".
                                if (ipRow["DFCScripCode"].ToString().Contains(","))
                                {
                                    string[] parts = ipRow["DFCScripCode"].ToString().Split(',');
                                    foreach (string part in parts)
                                    {
                                        if (part.StartsWith(_exch))
                                        {
                                            _scrip = part.Split('!')[1].ToString();
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // A single BSE entry gets "EQ" appended, so "BSE!123" gives
                                    // "123EQ"; any other single entry keeps its code. _scrip is
                                    // used only in the log message.
                                    if (ipRow["DFCScripCode"].ToString().Split('!')[0].ToString().Equals("BSE"))
                                        _scrip = ipRow["DFCScripCode"].ToString().Split('!')[1].ToString() + "EQ";
                                    else
                                        _scrip = ipRow["DFCScripCode"].ToString().Split('!')[1].ToString();
                                }
                            }
                            else
                            {
                                // Other MarketPriceOf values use ScripId directly as the logged
                                // scrip.
                                _scrip = ipRow["ScripId"].ToString();
                            }

                            _accountCode = ipRow["ClientCode"].ToString();                           
                            if (_exch == "FONSE" || _exch == "FOBSE")
                            {
                                decimal _lotSize = Convert.ToDecimal(ipRow["LotSize"]);
                            }
                            double _contractSize = Convert.ToDouble(ipRow["ContractSize"]);
                            // MCX, NCDEX and MCXSX positions are split on NetLot; every other
                            // exchange is split on Net Qty.
                            if (_exch == "MCX" || _exch == "NCDEX" || _exch.Equals("MCXSX"))
                            {
                                fieldNameLot = "NetLot";
                            }
                            else
                            {
                                fieldNameLot = "Net Qty";
                            }                           
                            // Qty is the size of each piece, and the filter above guarantees it is
                            // positive, which keeps the split loop finite.
                            Qty = string.IsNullOrEmpty(Convert.ToString(ipRow["MaxSingleOrderQty"])) ? new decimal(0.0) : Convert.ToDecimal(ipRow["MaxSingleOrderQty"]);
                            // The split column is made non-negative first; Convert.ToInt32 rounds
                            // fractional values and throws if the value is outside the int range.
                            ipRow[fieldNameLot] = Math.Abs(Convert.ToInt32(ipRow[fieldNameLot]));
                            TotalQty = Convert.ToDecimal(ipRow[fieldNameLot]);
                            MktPrice = Convert.ToDouble(ipRow["MarketPrice"]);
                           
                            _MRVReason = "SingleOrderQty [" + Qty.ToString() + "] defined";
                            // A split is logged only when the total really exceeds the limit.
                            if (TotalQty > Qty)
                                FileLogger.logMessage("MRV split order initiated on " + _MRVReason + " for Client :" + _accountCode + ", Exchange:" + _exch + ", Scrip :" + _scrip + ", Total Quantity :" + TotalQty + ", MarketPrice :" + MktPrice);

                            // Each pass writes one piece into ipRow and imports a copy into dt.
                            // Example: total 250 with Qty 100 appends rows of 100, 100 and 50.
                            while (TotalQty > 0)
                            {
                                if (TotalQty >= Qty)
                                {
                                    ipRow[fieldNameLot] = Qty;
                                    TotalQty -= Qty;
                                }
                                else
                                {
                                    ipRow[fieldNameLot] = TotalQty;
                                    TotalQty = 0;
                                }

                                dt.ImportRow(ipRow);
                            }
                        }
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Below method is used for splitting by Qty, based for MRV symbol that were defined in ScripUploadUI.
        /// </summary>
        /// <param name="dt"></param>
        public DataTable SplittingByQty(DataTable dt, bool isM2MSquareOff)
        {
            // Same extract, delete and re-import flow as CombinedNetpositionSplittingByQty, but
            // the exchange comes from Exchange and DFCScripCode is logged as the scrip.
            if (dt != null && dt.Rows.Count > 0)
            {
                decimal Qty = 0;
                decimal TotalQty = 0;
                double MktPrice = 0.0;
                string fieldNameLot = "Net Qty";
                string _exch = "";
                string _scrip = "";
                string _MRVReason = "";
                string _accountCode = "";
                DataTable _clonedtbl = new DataTable();

                // Here Net Qty must be a non-null long column and MaxSingleOrderQty a non-null
                // decimal, or Field<T> throws.
                EnumerableRowCollection<DataRow> query = dt.AsEnumerable().Where(r => r.Field<decimal>("MaxSingleOrderQty") > 0 && r.Field<long>("Net Qty") > r.Field<decimal>("MaxSingleOrderQty"));

                if (query.Any())
                {
                    _clonedtbl = query.CopyToDataTable();
                    // Collected with ToList before deleting, then AcceptChanges removes the
                    // deleted rows from dt.
                    var rows = dt.AsEnumerable().Where(r => r.Field<decimal>("MaxSingleOrderQty") > 0 && r.Field<long>("Net Qty") > r.Field<decimal>("MaxSingleOrderQty")).ToList();
                    rows.ForEach(row => row.Delete());
                    dt.AcceptChanges();
                }

                if (_clonedtbl != null && _clonedtbl.Rows.Count > 0)
                {
                    foreach (DataRow ipRow in _clonedtbl.Rows)
                    {
                        // Rows with NetpositionId "999999999" are dropped, since they were deleted
                        // above and are not imported again.
                        if (!Convert.ToString(ipRow["NetpositionId"]).Equals("999999999"))
                        {
                            _exch = Convert.ToString(ipRow["Exchange"]);
                            _scrip = Convert.ToString(ipRow["DFCScripCode"]);
                            _accountCode = ipRow["ClientCode"].ToString();

                            if (_exch == "FONSE" || _exch == "FOBSE")
                            {
                                decimal _lotSize = Convert.ToDecimal(ipRow["LotSize"]);
                            }
                            double _contractSize = Convert.ToDouble(ipRow["ContractSize"]);
                            // The split column is NetLot for MCX, NCDEX and MCXSX and Net Qty
                            // otherwise, even though the filter compared Net Qty.
                            if (_exch == "MCX" || _exch == "NCDEX" || _exch.Equals("MCXSX"))
                            {
                                fieldNameLot = "NetLot";
                            }
                            else
                            {
                                fieldNameLot = "Net Qty";
                            }
                                // Positive by the filter above, so the loop below always ends.
                                Qty = string.IsNullOrEmpty(Convert.ToString(ipRow["MaxSingleOrderQty"])) ? new decimal(0.0) : Convert.ToDecimal(ipRow["MaxSingleOrderQty"]);
                                ipRow[fieldNameLot] = Math.Abs(Convert.ToInt32(ipRow[fieldNameLot]));
                                TotalQty = Convert.ToDecimal(ipRow[fieldNameLot]);
                                MktPrice = Convert.ToDouble(ipRow["MarketPrice"]);
                            _MRVReason = "SingleOrderQty [" + Qty.ToString() + "] defined";
                            if (TotalQty > Qty)
                                FileLogger.logMessage("MRV split order initiated on " + _MRVReason + " for Client :" + _accountCode + ", Exchange:" + _exch + ", Scrip :" + _scrip + ", Total Quantity :" + TotalQty + ", MarketPrice :" + MktPrice);

                            // Example: NetLot 7 with MaxSingleOrderQty 3 appends rows of 3, 3 and
                            // 1.
                            while (TotalQty > 0)
                            {
                                if (TotalQty >= Qty)
                                {
                                    ipRow[fieldNameLot] = Qty;
                                    TotalQty -= Qty;
                                }
                                else
                                {
                                    ipRow[fieldNameLot] = TotalQty;
                                    TotalQty = 0;
                                }
                                dt.ImportRow(ipRow);
                                } //while loop
                        }
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// GetFilteredPositionsWithSplittingByQty based for MRV symbol that were defined in ScripUploadUI.  
        /// </summary>
        /// <param name="queryString"></param>
        public DataTable GetFilteredPositionsWithSplittingByMRV(string queryString, bool isM2MSquareOff)
        {
            DataTable netPosition = null;
            try
            {
                // Net Qty, Net Val and NetLot come back as absolute values so splitting works on
                // magnitudes; only Settlement or untyped positions with non-zero Net Qty are
                // loaded, and backtick quoting ties the query to MySQL.
                string _sqlStatement = @"SELECT ExchangeId,Scrip,NetPositionId,IsUpdate,ClientCode,TradingAccount,`Exchange`,`Group`,`Name`,Series,ScripName,UMC,InstrumentType,StrikePrice,InstrumentName,OptionType,DFCScripcode,ClientType,Symbol,`Buy Qty`,`Buy Val`,`Buy Avg`,`Sell Qty`,`Sell Val`,`Sell Avg`,Abs(`Net Qty`) as `Net Qty`,Abs(`Net Val`) as `Net Val`,`Net Price`,`Break Even Price`,MarketPrice,MTMVPos,`MTMG/L`,BPL,LastUpdatedDate,BuyLot,SellLot,Abs(NetLot) as NetLot,BuyWeight,SellWeight,NetWeight,LotSize,NetPositionType,ContractSize,TradeType,M2M,OpenPosition,MaxSingleOrderQty FROM NETPOSITIONQUERY Where NetPositionType in('Settlement','') And `Net Qty` <> 0 ";
                // For square-off, rows with TradeType DEL and OPTIONS rows whose OpenPosition is B
                // are excluded.
                if (isM2MSquareOff)
                    _sqlStatement += @" AND TradeType<>'DEL' And Not(OpenPosition='B' And InstrumentType='OPTIONS') ";
                // An optional caller predicate is appended after AND in MySQL syntax.
                if ((queryString != null) && ((queryString.Trim().Length) > 0))
                    _sqlStatement += " AND " + queryString;

                DataTable netPosition_QueryString = _dbHelper.ExecuteDataTable(_sqlStatement);//Filter as per query string
                // The filtered table is split row by row against MaxSingleOrderQty.
                netPosition = SplittingByQty(netPosition_QueryString, isM2MSquareOff); //split as per volume MRV setting     
                return netPosition;
            }
            catch (Exception ex)
            {
                // Message-only rethrow, as in the other query methods.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Based on Exchange and Scrip MRV will calculated 
        /// </summary>
        /// <param name="dt"></param>
        public DataTable SplittingByMRV(DataTable dt, bool isM2MSquareOff)
        {
            DataTable splitRows = null;
            // Clone copies only the schema, so splitRows starts empty; it runs before the null
            // check, so dt must not be null.
            splitRows = dt.Clone();
            if (dt != null && dt.Rows.Count > 0)
            {
                //Get ExchangeWiseRisk validation  
                var dicRiskValidation = GetExchangeWiseRiskValidationDictionary();
                //SingleOrderQty
                decimal dicSingleOrderQty;
                //SingleOrderValue
                double dicSingleOrderValue;

                decimal SingleTransactionQty;
                decimal Qty = 0;
                decimal TotalQty = 0;
                double MktPrice = 0.0;
                double MktValue = 0.0;
                string fieldNameLot = "Net Qty";
                string _exch = "";
                string _scrip = "";
                string _MRVReason = "";
                string _accountCode = "";
                //Exchange: [FONSE] & FOBSE
                decimal _lotSize = 0;

                // Each row is processed on its own: the lot size, exchange limits, scrip limit and
                // value cap are worked out again for every row.
                foreach (DataRow ipRow in dt.Rows)
                {

                    _exch = Convert.ToString(ipRow["Exchange"]);
                    _scrip = Convert.ToString(ipRow["DFCScripCode"]);
                    _accountCode = ipRow["ClientCode"].ToString();
                    // Per-row defaults: lot size 1, which FONSE and FOBSE override with LotSize;
                    // MktValue is replaced by ContractSize right after.
                    _lotSize = 1;
                    MktValue = 1.0;
                    double[] drSingleOrder;

                    //Exchange: [FONSE] & FOBSE
                    if (_exch == "FONSE" || _exch == "FOBSE")
                    {
                        _lotSize = Convert.ToDecimal(ipRow["LotSize"]);
                    }
                    // Exchange: [CUD][CD]
                    MktValue = Convert.ToDouble(ipRow["ContractSize"]);
                    
                    //Get MaxSingleTransactionQuantity
                    SingleTransactionQty = Convert.ToDecimal(GetMaxSingleTransactionQuantity(_exch, _scrip));
                    //Exchange: [CMD][CM] and [MCXSX]
                    if (_exch == "MCX" || _exch == "NCDEX" || _exch.Equals("MCXSX"))
                    {
                        // MCX, NCDEX and MCXSX are sliced on NetLot; all other exchanges on Net
                        // Qty.
                        fieldNameLot = "NetLot";
                    }
                    else
                    {
                        fieldNameLot = "Net Qty";
                    }
                    //Get Net Qty
                    ipRow[fieldNameLot] = Math.Abs(Convert.ToInt32(ipRow[fieldNameLot]));
                    //Get Cal values

                    dicSingleOrderQty = new decimal(0.0);
                    dicSingleOrderValue = 0.0;
                    // Exchange limits apply only when the upper-cased code has an entry; otherwise
                    // both stay 0.
                    if (dicRiskValidation != null && dicRiskValidation.ContainsKey(_exch.ToUpper()))
                    {
                        drSingleOrder = dicRiskValidation[_exch.ToUpper()];
                        dicSingleOrderQty = Convert.ToDecimal(drSingleOrder[0]);
                        dicSingleOrderValue = drSingleOrder[1];

                    }
                    // Qty keeps the unadjusted exchange SingleOrderQty and is used only in the log
                    // message.
                    Qty = dicSingleOrderQty;
                    TotalQty = Convert.ToDecimal(ipRow[fieldNameLot]);
                    MktPrice = Convert.ToDouble(ipRow["MarketPrice"]);

                    // An exchange limit above the lot size is rounded down to whole lots, e.g.
                    // 1030 with lot 50 becomes 1000; a limit at or below the lot size is kept.
                    if (dicSingleOrderQty > _lotSize)
                        dicSingleOrderQty = dicSingleOrderQty - (dicSingleOrderQty % _lotSize);


                    // With no exchange quantity and no scrip limit, the row is copied once with
                    // only its quantity made absolute, even when a SingleOrderValue is set.
                    if (dicSingleOrderQty.Equals(decimal.Zero) && SingleTransactionQty.Equals(decimal.Zero))
                    {
                        //Is should not be impact
                        splitRows.ImportRow(ipRow);
                        continue;
                    }

                    //Bypass validation
                    _MRVReason = "SingleOrderQty [" + dicSingleOrderQty.ToString() + "] defined in ExchangeWiseRiskValidation table";
                    // A positive scrip limit wins when it is smaller or when no exchange quantity
                    // exists. Example: exchange 1000 and scrip 600 give 600.
                    if (SingleTransactionQty > 0)
                    {
                        if ((SingleTransactionQty < dicSingleOrderQty) || dicSingleOrderQty.Equals(decimal.Zero))
                        {
                            dicSingleOrderQty = SingleTransactionQty;
                            _MRVReason = "MaxSingleTransactionQuantity [" + SingleTransactionQty.ToString() + "] defined in " + _exch + "ScripMaster table";
                        }
                    }
                    // The value cap applies when one piece at the current limit, worth limit ×
                    // ContractSize × MarketPrice, exceeds SingleOrderValue. Example: 600 × 1 ×
                    // 1000 = 600000 exceeds a cap of 500000.
                    if (dicSingleOrderValue > 0)
                    {
                        if (Convert.ToDouble(dicSingleOrderQty) * MktValue * MktPrice > dicSingleOrderValue)
                        {
                            // Continuing the example, floor(500000 / 1000) = 500, and with lot 75
                            // this rounds down to 450. A zero MarketPrice never gets here, because
                            // the product above is then 0.
                            dicSingleOrderQty = Convert.ToDecimal(Math.Floor((Convert.ToDouble(dicSingleOrderValue) / (MktPrice * MktValue))));
                            if (dicSingleOrderQty > _lotSize)
                                dicSingleOrderQty = dicSingleOrderQty - (dicSingleOrderQty % _lotSize);
                            _MRVReason = "SingleOrderValue [" + dicSingleOrderValue.ToString() + "] defined in ExchangeWiseRiskValidation table";
                        }
                    }
                    // A limit that ends at zero or below falls back to the whole quantity, so the
                    // row becomes one piece.
                    if (dicSingleOrderQty.Equals(decimal.Zero) || dicSingleOrderQty < 0)
                    {
                        dicSingleOrderQty = TotalQty;
                    }
                    else if (TotalQty > dicSingleOrderQty)
                    {
                        // Slicing is logged only when the quantity exceeds the limit; the message
                        // wording depends on isM2MSquareOff.
                        if (isM2MSquareOff)
                            FileLogger.logMessage("M2M SquareOff Order Slicing process initiated on behalf of " + _MRVReason + " for Client :" + _accountCode + ", Exchange:" + _exch + ", Scrip :" + _scrip + ", Total Quantity :" + TotalQty + ", MarketPrice :" + MktPrice + " || ExchangeWiseRiskValidation-SingleOrderQty is :" + Qty.ToString() + " ExchangeWiseRiskValidation-SingleOrderValue is :" + dicSingleOrderValue.ToString()+ " ScripMaster-MaxSingleTransactionQuantity is :"+SingleTransactionQty);
                        else
                            FileLogger.logMessage("Order Slicing process initiated on behalf of " + _MRVReason + " for Client :" + _accountCode + ", Exchange:" + _exch + ", Scrip :" + _scrip + ", Total Quantity :" + TotalQty + ", MarketPrice :" + MktPrice + " || ExchangeWiseRiskValidation-SingleOrderQty is :" + Qty.ToString() + " ExchangeWiseRiskValidation-SingleOrderValue is :" + dicSingleOrderValue.ToString() + " ScripMaster-MaxSingleTransactionQuantity is :" + SingleTransactionQty);
                    }


                    //Split order by MRV
                    while (TotalQty > 0)
                    {
                        // Pieces of the limit size are written into ipRow and copied into
                        // splitRows, with the remainder last; a quantity of zero here adds no row.
                        // Example: 1100 with limit 450 gives 450, 450 and 200.
                        if (TotalQty >= dicSingleOrderQty)
                        {
                            ipRow[fieldNameLot] = dicSingleOrderQty;
                            TotalQty -= dicSingleOrderQty;
                        }
                        else
                        {
                            ipRow[fieldNameLot] = TotalQty;
                            TotalQty = 0;
                        }

                        splitRows.ImportRow(ipRow);
                    }
                }
            }

            return splitRows;
        }
        



        /// <summary>
        /// Get Scrip [MaxSingleTransactionQuantity]
        /// </summary>
        /// <param name="exchange"></param>
        /// <param name="scrip"></param>
        private int GetMaxSingleTransactionQuantity(string exchange, string scrip)
        {
            // Stays 0 for any exchange not listed below, such as FOBSE, and when the query returns
            // null.
            int MaxSingleTransactionQuantity = 0;

            // The table name is the exchange code followed by ScripMaster, e.g. FONSEScripMaster,
            // and the row is matched on ContractName.
            switch (exchange)
            {
                case "FONSE":
                    {
                        // FONSE rounds a positive limit down to a multiple of LotSize, with a null
                        // LotSize treated as 1, e.g. 1030 with lot 50 gives 1000; a zero limit
                        // stays 0.
                        object objMaxSingleTransactionQuantity = _dbHelper.ExecuteScalar(@"Select Case When ifnull(MaxSingleTransactionQuantity,0) > 0 Then ifnull(MaxSingleTransactionQuantity,0) - ( ifnull(MaxSingleTransactionQuantity,0)%ifnull(LotSize,1)) Else ifnull(MaxSingleTransactionQuantity,0) End as MaxSingleTransactionQuantity " + "From " + exchange + "ScripMaster Where ContractName = '" + EscapeSqlValue(scrip) + "'");
                                                
                        if (objMaxSingleTransactionQuantity != null)
                            MaxSingleTransactionQuantity = Convert.ToInt32(objMaxSingleTransactionQuantity);
                        break;
                    }
                case "CDNSE":
                    {
                        // CDNSE subtracts one from a positive limit, so 1000 becomes 999.
                        object objMaxSingleTransactionQuantity = _dbHelper.ExecuteScalar(@"Select Case When ifnull(MaxSingleTransactionQuantity,0) > 0 Then ifnull(MaxSingleTransactionQuantity,0) - 1 Else ifnull(MaxSingleTransactionQuantity,0) End as MaxSingleTransactionQuantity " + "From " + exchange + "ScripMaster Where ContractName = '" + EscapeSqlValue(scrip) + "'");
                        if (objMaxSingleTransactionQuantity != null)
                            MaxSingleTransactionQuantity = Convert.ToInt32(objMaxSingleTransactionQuantity);
                        break;
                    }
                case "MCXSX":
                    {
                        // MCXSX uses the stored limit unchanged, with null read as 0.
                        object objMaxSingleTransactionQuantity = _dbHelper.ExecuteScalar(@"Select ifnull(MaxSingleTransactionQuantity,0) " + "From " + exchange + "ScripMaster Where ContractName = '" + EscapeSqlValue(scrip) + "'");
                        if (objMaxSingleTransactionQuantity != null)
                            MaxSingleTransactionQuantity = Convert.ToInt32(objMaxSingleTransactionQuantity);
                        break;
                    }
                case "MCX":
                    {
                        // MCX, like MCXSX, uses the stored limit as is.
                        object objMaxSingleTransactionQuantity = _dbHelper.ExecuteScalar(@"Select ifnull(MaxSingleTransactionQuantity,0) " + "From " + exchange + "ScripMaster Where ContractName = '" + EscapeSqlValue(scrip) + "'");
                        if (objMaxSingleTransactionQuantity != null)
                            MaxSingleTransactionQuantity = Convert.ToInt32(objMaxSingleTransactionQuantity);
                        break;
                    }
                case "NCDEX":
                    {
                        // NCDEX divides the limit by LotSize to express it in lots, and
                        // Convert.ToInt32 rounds any fraction, e.g. 1000 / 30 gives 33.
                        object objMaxSingleTransactionQuantity = _dbHelper.ExecuteScalar(@"Select ifnull(MaxSingleTransactionQuantity,0)/ifnull(LotSize,1) " + "From " + exchange + "ScripMaster Where ContractName = '" + EscapeSqlValue(scrip) + "'");
                        if (objMaxSingleTransactionQuantity != null)
                            MaxSingleTransactionQuantity = Convert.ToInt32(objMaxSingleTransactionQuantity);
                        break;
                    }
            }

            
            return MaxSingleTransactionQuantity;
        }
     

        public DataSet GeMarginValueClientDetails(string clientCode)
        {
            string sqlGeMarginValueClientDetails = string.Empty;
            // Returns at most three ClientMargin rows for the client, lowest
            // GrossAllocatedExposure first; TOP is used for SQL Server Express and LIMIT for any
            // other provider.
            if (ConfigurationService.DataBaseProvider == "SQLExpress")
                sqlGeMarginValueClientDetails = "select Top 3 CashDeposited,CashUsed,GrossAllocatedExposure,GrossUsedExposure,NetAllocatedExposure,NetUsedExposure,M2M,BPL,SegmentAccount from ClientMargin where ClientCode='" + EscapeSqlValue(clientCode) + "' order by GrossAllocatedExposure";
            else
                sqlGeMarginValueClientDetails = "select CashDeposited,CashUsed,GrossAllocatedExposure,GrossUsedExposure,NetAllocatedExposure,NetUsedExposure,M2M,BPL,SegmentAccount from ClientMargin where ClientCode='" + EscapeSqlValue(clientCode) + "' order by GrossAllocatedExposure limit 3";

            return _dbHelper.ExecuteDataSet(sqlGeMarginValueClientDetails);
        }
        
        public DataSet GetStoreProcedureTable(string sp_Name, string PrefereedExchange)
        {
            try
            {
                DataSet dsNetPosition = new DataSet();
                // The parameter is added to the helper before the call, so it is attached to the
                // stored procedure command; sp_Name is used as the procedure name as given.
                _dbHelper.AddParameterFP("@PreferredExchange", PrefereedExchange);
                dsNetPosition = _dbHelper.ExecuteDataSet(sp_Name, CommandType.StoredProcedure, ConnectionState.KeepOpen, string.Empty);
                return dsNetPosition;
            }
            catch (Exception ex)
            {
                // Failures are logged and reported as null, so callers must check the result
                // before using it.
                ErrorLogger.Errorlog("(NetPositionDAL)GetStoreProcedureTable :" + ex.Message);
                return null;
            }
        }
    }
}
