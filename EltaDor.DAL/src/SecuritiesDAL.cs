/*
 * Reads scrip master tables for several exchange segments through one DatabaseHelper and returns
 * DataSets, DataTables or single values. GetScripMasters gathers thirteen queries into one DataSet
 * of named tables, and GetCombinedDepthScrip lists the names found in both tables of a chosen
 * pair. GetExpiryDate looks up a contract's expiry, falling back to a prefix match. The other
 * methods run query text or a stored procedure name given by the caller. Most methods turn a
 * NullReferenceException or DataException into null or 0 rather than throwing, and Dispose
 * releases the helper.
 */
using System;
using System.Data;
using EltaDor.Utility.Logging;

namespace EltaDor.DAL
{
    public class SecuritiesDAL : IDisposable
    {
        #region Member declarations

        /// <summary>
        /// Used by every method. After Dispose it is null, so calls then hit a
        /// NullReferenceException, which most methods here turn into null or 0.
        /// </summary>
        private DatabaseHelper _dbHelper;

        /// <summary>
        /// Replaced by a new DataSet on each GetScripMasters call and returned from it. No other
        /// method reads it.
        /// </summary>
        private DataSet _dsScripMasters;

        // To detect redundant calls
        private bool _disposed;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor Initialize the pointer variable.
        /// </summary>
        public SecuritiesDAL()
        {
            _dbHelper = new DatabaseHelper();
        }

        #endregion

        #region Public
        /// <summary>
        /// Loads the scrip masters of all segments into a single DataSet.
        /// </summary>
        public DataSet GetScripMasters()
        {
            try
            {
                // Starting from a new DataSet means that a second call does not merge rows into
                // the tables from the first call.
                _dsScripMasters = new DataSet();
                // For BSE CM
                string strQuery = "select Token,ShortName,Series,CompanyName,MarketType from BSEScripMaster";

                // Each result is passed its own table name, so callers find tables by these names.
                // DataSet.Merge joins tables that share a name, so reusing a name would mix rows
                // from two queries.
                _dsScripMasters.Merge(_dbHelper.ExecuteDataSet(strQuery, CommandType.Text,
                                                              ConnectionState.KeepOpen, "BSEScripMaster"));

                // For NSE CM
                strQuery = "select Token,ShortName,CompanyName,Series,MarketType from NSEScripMaster ORDER BY Series DESC";

                _dsScripMasters.Merge(_dbHelper.ExecuteDataSet(strQuery, CommandType.Text,
                                                              ConnectionState.KeepOpen, "NSEScripMaster"));

                strQuery = "select Token,ShortName,CompanyName,Series,MarketType from NSELScripMaster ORDER BY Series DESC";

                _dsScripMasters.Merge(_dbHelper.ExecuteDataSet(strQuery, CommandType.Text,
                                                              ConnectionState.KeepOpen, "NSELScripMaster"));

                // For NSE FO Option
                strQuery =
                    "select Token,ShortName,ExpiryDate,StrikePrice,Series,CompanyName,OptionType,MarketType from FONSEScripMaster where series='OPTION'";

                // The names ending in O hold the OPTION rows and those ending in F hold the FUTURE
                // rows, as set by each query's series filter.
                _dsScripMasters.Merge(_dbHelper.ExecuteDataSet(strQuery, CommandType.Text,
                                                              ConnectionState.KeepOpen, "FONSEScripMasterO"));

                // For BSE FO Option
                strQuery =
                    "select Token,ShortName,ExpiryDate,StrikePrice,Series,CompanyName,OptionType,MarketType from FOBSEScripMaster where series='OPTION'";

                _dsScripMasters.Merge(_dbHelper.ExecuteDataSet(strQuery, CommandType.Text,
                                                              ConnectionState.KeepOpen, "FOBSEScripMasterO"));

                // For NSE FO Future
                strQuery =
                    "select Token, ShortName, ExpiryDate,Series,CompanyName,OptionType,MarketType from FONSEScripMaster where series='FUTURE'";

                _dsScripMasters.Merge(_dbHelper.ExecuteDataSet(strQuery, CommandType.Text,
                                                              ConnectionState.KeepOpen, "FONSEScripMasterF"));

                // For BSE FO Future
                strQuery =
                    "select Token, ShortName, ExpiryDate,Series,CompanyName,OptionType,MarketType from FOBSEScripMaster where series='FUTURE'";

                _dsScripMasters.Merge(_dbHelper.ExecuteDataSet(strQuery, CommandType.Text,
                                                              ConnectionState.KeepOpen, "FOBSEScripMasterF"));

                // For NSE CM
                strQuery = "select distinct ShortName from NSEScripMaster";

                // The DisSNm tables hold only distinct ShortName values for the same segments and
                // series as the full tables above.
                _dsScripMasters.Merge(_dbHelper.ExecuteDataSet(strQuery, CommandType.Text,
                                                              ConnectionState.KeepOpen, "NSEScripMasterDisSNm"));

                strQuery = "select distinct ShortName from NSELScripMaster";

                _dsScripMasters.Merge(_dbHelper.ExecuteDataSet(strQuery, CommandType.Text,
                                                              ConnectionState.KeepOpen, "NSELScripMasterDisSNm"));

                // For NSE FO Option
                strQuery =
                    "select distinct ShortName from FONSEScripMaster where series='OPTION'";

                _dsScripMasters.Merge(_dbHelper.ExecuteDataSet(strQuery, CommandType.Text,
                                                              ConnectionState.KeepOpen, "FONSEScripMasterODisSNm"));

                // For NSE FO Future
                strQuery =
                    "select distinct ShortName from FONSEScripMaster where series='FUTURE'";

                _dsScripMasters.Merge(_dbHelper.ExecuteDataSet(strQuery, CommandType.Text,
                                                              ConnectionState.KeepOpen, "FONSEScripMasterFDisSNm"));

                // For BSE FO Option
                strQuery =
                    "select distinct ShortName from FOBSEScripMaster where series='OPTION'";

                _dsScripMasters.Merge(_dbHelper.ExecuteDataSet(strQuery, CommandType.Text,
                                                              ConnectionState.KeepOpen, "FOBSEScripMasterODisSNm"));

                // For BSE FO Future
                strQuery =
                    "select distinct ShortName from FOBSEScripMaster where series='FUTURE'";

                _dsScripMasters.Merge(_dbHelper.ExecuteDataSet(strQuery, CommandType.Text,
                                                              ConnectionState.KeepOpen, "FOBSEScripMasterFDisSNm"));
                // Thirteen tables are merged in all. If any query throws a NullReferenceException
                // or DataException, the whole call returns null instead of a partial set.
                return _dsScripMasters;
            }
            catch (NullReferenceException)
            {
                return null;
            }
            catch (DataException)
            {
                return null;
            }
        }

        /// <summary>
        /// Lists the names found in both tables of the chosen pair. "NSE + BSE" matches ShortName
        /// and also returns CompanyName as Name. The other three pairs match ContractName, keeping
        /// only contracts whose ExpiryDate is after Now() in both tables. A null combine throws a
        /// NullReferenceException, which is caught as null.
        /// </summary>
        public DataTable GetCombinedDepthScrip(string combine, bool isSelectedScripInMW)
        {
            try
            {
                string strQuery = string.Empty;
                DataSet dsScrip = new DataSet();
                if (isSelectedScripInMW)
                {
                    if (combine.Equals("NSE + BSE"))
                    {
                        // The UNION adds one blank row. UNION also removes duplicate rows from the
                        // combined result.
                        strQuery = "Select '' as Scrip, '' as Name Union Select Distinct NSE.ShortName as Scrip, NSE.CompanyName as Name from NSEScripMaster NSE, BSEScripMaster BSE where NSE.ShortName = BSE.ShortName";
                    }
                    else if (combine.Equals("CDNSE + MCXSX"))
                    {
                        strQuery = "Select '' as Scrip Union Select Distinct CDNSE.ContractName as Scrip from CDNSEScripMaster CDNSE, MCXSXScripMaster MCXSX where CDNSE.ContractName = MCXSX.ContractName And CDNSE.ExpiryDate > Now() And MCXSX.ExpiryDate > Now()";
                    }
                    else if (combine.Equals("MCX + NCDEX"))
                    {
                        strQuery = "Select '' as Scrip Union Select Distinct MCX.ContractName  as Scrip from MCXScripMaster MCX, NCDEXScripMaster NCDEX where MCX.ContractName = NCDEX.ContractName And MCX.ExpiryDate > Now() And NCDEX.ExpiryDate > Now()";
                    }
                    else if (combine.Equals("MCX + COMNSE"))
                    {
                        strQuery = "Select '' as Scrip Union Select Distinct MCX.ContractName  as Scrip from MCXScripMaster MCX, COMNSEScripMaster COMNSE where MCX.ContractName = COMNSE.ContractName And MCX.ExpiryDate > Now() And COMNSE.ExpiryDate > Now()";
                    }
                }
                else
                {
                    // Any combine value other than the four listed leaves strQuery empty.
                    if (combine.Equals("NSE + BSE"))
                    {
                        strQuery = "Select Distinct NSE.ShortName as Scrip, NSE.CompanyName as Name from NSEScripMaster NSE, BSEScripMaster BSE where NSE.ShortName = BSE.ShortName";
                    }
                    else if (combine.Equals("CDNSE + MCXSX"))
                    {
                        strQuery = "Select Distinct CDNSE.ContractName as Scrip from CDNSEScripMaster CDNSE, MCXSXScripMaster MCXSX where CDNSE.ContractName = MCXSX.ContractName And CDNSE.ExpiryDate > Now() And MCXSX.ExpiryDate > Now()";
                    }
                    else if (combine.Equals("MCX + NCDEX"))
                    {
                        strQuery = "Select Distinct MCX.ContractName  as Scrip from MCXScripMaster MCX, NCDEXScripMaster NCDEX where MCX.ContractName = NCDEX.ContractName And MCX.ExpiryDate > Now() And NCDEX.ExpiryDate > Now()";
                    }
                    else if (combine.Equals("MCX + COMNSE"))
                    {
                        strQuery = "Select Distinct MCX.ContractName  as Scrip from MCXScripMaster MCX, COMNSEScripMaster COMNSE where MCX.ContractName = COMNSE.ContractName And MCX.ExpiryDate > Now() And COMNSE.ExpiryDate > Now()";
                    }
                }
                dsScrip = _dbHelper.ExecuteDataSet(strQuery, CommandType.Text,
                                                              ConnectionState.KeepOpen, null);
                return dsScrip.Tables[0];
            }
            catch (NullReferenceException)
            {
                return null;
            }
            catch (DataException)
            {
                return null;
            }
        }

        /// <summary>
        /// Exch is put in front of "ScripMaster" to form the table name, so it must match a table
        /// prefix. The method first tries an exact ContractName match, and any error in that first
        /// attempt is ignored. A date found is returned in ddMMMyyyy form: two-digit day, month
        /// abbreviation, four-digit year.
        /// </summary>
        public string GetExpiryDate(string Exch, string Contract)
        {
            string strExpiry = string.Empty;
            string strQuery = string.Empty;
            try
            {
                strQuery = "Select ExpiryDate from " + Exch + "ScripMaster where ContractName = @Contract";
                _dbHelper.AddParameter("@Contract", Contract);
                strExpiry = Convert.ToString(_dbHelper.ExecuteScalar(strQuery));
            }
            catch
            {
            }
            // An empty string means there was no exact match, no value, or an error.
            // Convert.ToString turns both null and DBNull into "".
            if (!string.IsNullOrEmpty(strExpiry))
            {
                DateTime Expdate = Convert.ToDateTime(strExpiry);
                return Expdate.ToString("ddMMMyyyy");
            }
            // The fallback matches contracts that start with Contract and whose instrument name
            // starts with F or O. Rows are ordered by ExpiryDate, so the scalar takes the earliest
            // one. For example, "ABC" is bound as "ABC%". Errors here are not caught.
            strQuery = "Select ExpiryDate from " + Exch + "ScripMaster where ContractName like @ContractLike and (Instrumentname like 'F%' or Instrumentname like 'O%') order by ExpiryDate";
            _dbHelper.AddParameter("@ContractLike", Contract + "%");
            strExpiry = Convert.ToString(_dbHelper.ExecuteScalar(strQuery));
            if (!string.IsNullOrEmpty(strExpiry))
            {
                return Convert.ToDateTime(strExpiry).ToString("ddMMMyyyy");
            }
            else
            {
                // Null means neither the exact query nor the prefix query found an expiry.
                return null;
            }
        }

        /// <summary>
        /// Runs the caller's query and returns the first table. It gives null on
        /// NullReferenceException or DataException, including when the helper returns a null
        /// DataSet.
        /// </summary>
        public DataTable GetIndexDetail(string Query)
        {
            try
            {
                DataSet dsIndex = new DataSet();
                dsIndex = _dbHelper.ExecuteDataSet(Query, CommandType.Text,
                                                              ConnectionState.KeepOpen, null);
                return dsIndex.Tables[0];
            }
            catch (NullReferenceException)
            {
                return null;
            }
            catch (DataException)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the scalar as text. A null or DBNull scalar gives "", and null is returned only
        /// for the two caught exception types.
        /// </summary>
        public string GetIndexToken(string Query)
        {
            try
            {
                string strToken = string.Empty;
                strToken = Convert.ToString(_dbHelper.ExecuteScalar(Query));
                return strToken;
            }
            catch (NullReferenceException)
            {
                return null;
            }
            catch (DataException)
            {
                return null;
            }
        }
        /// <summary>
        /// Convert.ToInt64 turns a null scalar into 0. A DBNull scalar raises InvalidCastException,
        /// which is not among the caught types, so it reaches the caller.
        /// </summary>
        public long GetCount(string Query)
        {
            try
            {
                long lngValue = 0;
                lngValue = Convert.ToInt64(_dbHelper.ExecuteScalar(Query));
                return lngValue;
            }
            catch (NullReferenceException)
            {
                return 0;
            }
            catch (DataException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Runs the stored procedure whose name is passed in. Any exception is written to the error
        /// log and not rethrown.
        /// </summary>
        public void UpdateLotSizeOrderHistoryAfterDownload(string Sp_Name)
        {
            try
            {
                _dbHelper.ExecuteNonQuery(Sp_Name, CommandType.StoredProcedure);
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.Errorlog("(TradesDAL)Usp_UpdateDBAfterTradeDownload :" + ex.Message);
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Implement IDisposable.
        /// Do not make this method virtual.
        /// A derived class should not be able to override this method.
        ///  </summary>
        public void Dispose()
        {
            Dispose(true);
            // Take yourself off the Finalization queue
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// If disposing equals false, the method has been called by the 
        /// runtime from inside the finalizer and you should not reference  
        /// other objects. Only unmanaged resources can be disposed.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!_disposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    if (_dbHelper != null)
                    {
                        _dbHelper.Dispose();
                        // Nulling the field together with _disposed makes a repeated Dispose do
                        // nothing.
                        _dbHelper = null;
                    }

                    // Note disposing has been done.
                    _disposed = true;
                }
            }
        }

        #endregion
    }
}
