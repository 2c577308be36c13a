/*
 * Holds no database helper or other resource: the constructor is empty and Dispose only sets the
 * disposed flag, so disposing releases nothing.
 */
using System;
using System.Data.Common;
using EltaDor.Utility;
using EltaDor.Utility.Logging;


namespace EltaDor.DAL
{
    public class SpreadArbitrageDAL : IDisposable
    {
        private string _sqlQuery;
        private bool _disposed;

        public SpreadArbitrageDAL()
        {
        }

        #region Dispose()

        /// <summary>
        /// To Dispose the object of DatabaseHelper
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Repeated calls find _disposed already true and do nothing.
            if (!this._disposed)
                if (disposing)
                {
                    _disposed = true;
                }
        }

        #endregion
    }
}
