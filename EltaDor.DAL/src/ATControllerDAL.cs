/*
 * Logs external order requests through a stored procedure, lists the whole request log oldest
 * first, and records an Action value against one logged row. All three calls share one
 * DatabaseHelper created in the constructor and released by Dispose, so an instance cannot be used
 * once disposed. The insert and the status update add their parameters to the helper before the
 * execute call that consumes them.
 */
using System;
using System.Data;
using EltaDor.Utility.Logging;

namespace EltaDor.DAL
{
    public class ATControllerDAL : IDisposable
    {
        #region Variables
        /// <summary>
        /// Created once per instance and shared by every method; Dispose sets it to null.
        /// </summary>
        private DatabaseHelper _dbHelper;

        /// <summary>
        /// Indicates whether object is disposed or not
        /// </summary>
        private bool _disposed = false;
        #endregion

        #region Constructor
        public ATControllerDAL()
        {
            _dbHelper = new DatabaseHelper();
        }
        #endregion

        #region Public Methods

        public DataTable InsertExternalOrderRequestLog(string Exchange,string ScripCode,string BuySell,string OrderCategory,double Price,
            double TriggerPrice,int Quantity,string ClientCode,string TradingAccount,string Validity,string Remarks)
        { 
            // Single quotes are stripped from the remarks first; this runs outside the try, so a
            // null Remarks raises to the caller instead of being logged.
            Remarks=Remarks.Replace("'","");
            try
            {
                DataTable dtData = new DataTable();

                // All eleven named parameters must be on the helper before the procedure is
                // executed below.
                _dbHelper.AddParameterFP("@Exchange", Exchange);
                _dbHelper.AddParameterFP("@ScripCode", ScripCode);
                _dbHelper.AddParameterFP("@BuySell", BuySell);
                _dbHelper.AddParameterFP("@OrderCategory", OrderCategory);
                _dbHelper.AddParameterFP("@Price", Price);
                _dbHelper.AddParameterFP("@TriggerPrice", TriggerPrice);
                _dbHelper.AddParameterFP("@Quantity", Quantity);
                _dbHelper.AddParameterFP("@ClientCode", ClientCode);
                _dbHelper.AddParameterFP("@TradingAccount", TradingAccount);
                _dbHelper.AddParameterFP("@Validity", Validity);
                _dbHelper.AddParameterFP("@Remarks", Remarks);

                dtData = _dbHelper.ExecuteDataTable("usp_InsertExternalOrderRequestLog", CommandType.StoredProcedure, ConnectionState.KeepOpen,"FT");
                return dtData;
            }
            catch (Exception ex)
            {
                // Any failure is logged with its message and turned into a null result, so callers
                // must test for null rather than expect an exception.
                ErrorLogger.Errorlog("(ATControllerDAL)InsertAutoTradingRequestLog :" + ex.Message);
                return null;
            }
        }

        public DataTable GetAllExternalOrderRequest()
        {
            try
            {
                // Id is exposed as OrderSerialNo and a null Action comes back as an empty string;
                // rows are in ascending Id order, and any failure yields null after logging.
                return _dbHelper.ExecuteDataTable("Select Id As `OrderSerialNo`,Exchange,ScripCode,BuySell,OrderCategory,Price,TriggerPrice,Quantity,ClientCode,TradingAccount,Validity, ifnull(Action,'')As `Action`,LogTime,Remarks From ExternalOrderRequestLog Order By Id Asc");
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("(ATControllerDAL)GetAllExternalOrderRequest :" + ex.Message);
            }            
            return null;
        }

        public void UpdateStatus(int id,string status)
        {
            try
            {
                // The Action parameter fills the single ? marker, while the id is written into the
                // statement text.
                _dbHelper.AddParameter("Action", status);
                _dbHelper.ExecuteDataTable("Update ExternalOrderRequestLog Set Action=? Where Id=" + id + "");
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("(ATControllerDAL)UpdateStatus :" + ex.Message);
                // Unlike the two readers, a failed update is logged and then rethrown to the
                // caller.
                throw;
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose method
        /// </summary>
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Is used to dispose the data objects in ATControllerDAL class
        /// </summary>
        /// <param name="disposing">Boolean value for disposing</param>
        private void Dispose(bool disposing)
        {
            // The flag is set only on a call with disposing true, which makes every later Dispose
            // call do nothing.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Dispose managed resources.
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
