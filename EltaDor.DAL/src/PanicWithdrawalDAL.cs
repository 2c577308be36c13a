using System;
using EltaDor.Utility;
using System.Data.Common;

namespace EltaDor.DAL
{
    /// <summary>
    /// PanicWithdrawal - Handle Database Connectivity Class
    /// </summary>
    public class PanicWithdrawalDAL : IDisposable
    {
        #region Variables
       
        /// <summary>
        /// Accessing DatabaseHelper.cs Class
        /// </summary>
        private DatabaseHelper _dbHelper;
       
        #endregion

        #region Constructor
       
        /// <summary>
        /// Constructor
        /// </summary>
        public PanicWithdrawalDAL()
        {
            _dbHelper = new DatabaseHelper();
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
