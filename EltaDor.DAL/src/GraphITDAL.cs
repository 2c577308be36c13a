/*
 * Writes one live price tick per call into the IntradayChart table through a DatabaseHelper that
 * each instance creates and owns. InsertLiveData adds its three named parameters to that helper
 * and then runs the insert, so the parameters are in place before execution. Dispose releases the
 * helper once.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using EltaDor.Utility;

namespace EltaDor.DAL
{
    public class GraphITDAL : IDisposable
    {
        private DatabaseHelper _dbHelper;
        private bool _disposed;



        public GraphITDAL()
        {
            _dbHelper = new DatabaseHelper();
        }
        /// <summary>
        /// This method inserts a live tick into the intraday chart table.
        /// </summary>
        /// <param name="TimeVal"></param>
        /// <param name="LTP"></param>
        /// <param name="LTQ"></param>

        public int InsertLiveData(string TimeVal, double LTP,int LTQ)
        {
            int iAffectedRows;
            string sql;
            

            sql= "INSERT INTO IntradayChart(TimeValue,LTP,LTQ)VALUES (@TimeValue,@LTP,@LTQ)";
            _dbHelper.AddParameter("@TimeValue", TimeVal);
            _dbHelper.AddParameter("@LTP", LTP);
            _dbHelper.AddParameter("@LTQ", LTQ);
         
            // The result is the count from ExecuteNonQuery, for example 1 for one inserted row.
            // Nothing here catches exceptions, so database errors reach the caller.
            iAffectedRows = _dbHelper.ExecuteNonQuery(sql, ConnectionState.KeepOpen);
            return iAffectedRows;
        }


        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path frees the helper and sets _disposed, and a repeat call does
        /// nothing because the flag is checked first.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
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
