/*
 * Holds no data or connections; disposing only sets a flag, so calls after the first do nothing
 * further.
 */
using System;
using System.Data.SqlClient;
using EltaDor.DAL;

namespace EltaDor.DAL
{
    public class MapParticipantDAL : IDisposable
    {
        #region FIELD
        private bool _disposed;
        #endregion

        #region INIT
        public MapParticipantDAL()
        {
        }
        #endregion
        #region destructor
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only Dispose() passes true; a false argument leaves the flag unset.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    _disposed = true;
                }
            }
        }
        #endregion
    }
}
