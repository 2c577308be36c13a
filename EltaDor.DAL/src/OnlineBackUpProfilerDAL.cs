/*
 * Stores and reads per-exchange, per-report column profiles in the onlinebackupprofile table, with
 * one row for each output field keyed by Exchange, ReportType and RowNo. DeleteProfile removes
 * every row for a pair, and InsertProfile adds one row at a time. Together they let a profile be
 * rewritten row by row. GetProfile returns the raw rows in RowNo order, and GetProfileRecord
 * returns the same rows with flag and length columns converted to numbers. GetSeparator reads the
 * column separator stored with the profile.
 */
using System;
using System.Data;

namespace EltaDor.DAL
{
    public class OnlineBackUpProfilerDAL : IDisposable
    {

        private DatabaseHelper _dbHelper = null;
        private bool _disposed = false;

        public OnlineBackUpProfilerDAL()
        {
            _dbHelper = new DatabaseHelper();
        }

        public void DeleteProfile(string Exchange, string ReportType)
        {
            _dbHelper.AddParameter("@Exchange", Exchange);
            _dbHelper.AddParameter("@ReportType", ReportType);
            _dbHelper.ExecuteNonQuery("Delete From onlinebackupprofile Where Exchange=@Exchange And ReportType=@ReportType");
        }

        /// <summary>
        /// The Separator argument is stored in the ColSeparator column. MaxLength and the Yes/No
        /// flags are stored as strings and are only turned into numbers when GetProfileRecord reads
        /// them back.
        /// </summary>
        public void InsertProfile(string Exchange, string ReportType, int RowNo, string FieldName, string HeaderName, string DataType, string MaxLength, string TruncateExcess, string DateTimeFormat, string DefaultValue, string IsFixedLength, string Separator)
        {
            _dbHelper.AddParameter("@Exchange", Exchange);
            _dbHelper.AddParameter("@ReportType", ReportType);
            _dbHelper.AddParameter("@RowNo", RowNo);
            _dbHelper.AddParameter("@FieldName", FieldName);
            _dbHelper.AddParameter("@HeaderName", HeaderName);
            _dbHelper.AddParameter("@DataType", DataType);
            _dbHelper.AddParameter("@MaxLength", MaxLength);
            _dbHelper.AddParameter("@TruncateExcess", TruncateExcess);
            _dbHelper.AddParameter("@DateTimeFormat", DateTimeFormat);
            _dbHelper.AddParameter("@DefaultValue", DefaultValue);
            _dbHelper.AddParameter("@IsFixedLength", IsFixedLength);
            _dbHelper.AddParameter("@Separator", Separator);
            string _SqlQry = "Insert Into onlinebackupprofile (Exchange,ReportType,RowNo,FieldName,HeaderName,DataType,MaxLength,TruncateExcess,DateTimeFormat,DefaultValue,IsFixedLength,ColSeparator) values (@Exchange,@ReportType,@RowNo,@FieldName,@HeaderName,@DataType,@MaxLength,@TruncateExcess,@DateTimeFormat,@DefaultValue,@IsFixedLength,@Separator)";
            _dbHelper.ExecuteNonQuery(_SqlQry);
        }
        public DataTable GetProfile(string Exchange, string ReportType)
        {
            DataTable m = null;
            _dbHelper.AddParameter("@Exchange", Exchange);
            _dbHelper.AddParameter("@ReportType", ReportType);
            // Select * includes ColSeparator, which GetProfileRecord leaves out.
            m = _dbHelper.ExecuteDataTable("Select * From onlinebackupprofile Where Exchange=@Exchange And ReportType=@ReportType Order By RowNo");
            return m;
        }

        public DataTable GetProfileRecord(string Exchange, string ReportType)
        {
            DataTable m = null;
            _dbHelper.AddParameter("@Exchange", Exchange);
            _dbHelper.AddParameter("@ReportType", ReportType);
            // Converts text columns into numbers for consumers. A null or empty MaxLength becomes
            // 0, and TruncateExcess and IsFixedLength become 1 only for the exact text 'Yes',
            // otherwise 0. For example, 'yes' or null both give 0.
            m = _dbHelper.ExecuteDataTable("Select Exchange,ReportType,RowNo,FieldName,HeaderName,DataType,(Case When MaxLength Is Null Then 0 When MaxLength='' Then 0 Else MaxLength End) As `MaxLength`,(Case When TruncateExcess='Yes' Then 1 Else 0 End ) As `TruncateExcess`, DateTimeFormat, DefaultValue,(Case When IsFixedLength='Yes' Then 1 Else 0 End ) As `IsFixedLength` From onlinebackupprofile Where Exchange=@Exchange And ReportType=@ReportType Order By RowNo");
            return m;
        }

        public string GetSeparator(string Exchange, string ReportType)
        {
            // The separator defaults to a comma. It stays a comma when no profile row exists,
            // because ExecuteScalar returns null, and also when the query throws.
            string m = ",";
            try
            {
                object mSep = null;
                _dbHelper.AddParameter("@Exchange", Exchange);
                _dbHelper.AddParameter("@ReportType", ReportType);
                // Every row of a profile is inserted with the same Separator value when written
                // through InsertProfile, so reading the first row is enough.
                mSep = _dbHelper.ExecuteScalar("Select ColSeparator From onlinebackupprofile Where Exchange=@Exchange And ReportType=@ReportType  Limit 1");
                if (mSep != null)
                {
                    m = mSep.ToString();
                }
            }
            catch
            {
            }
            return m;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The helper is disposed and cleared at most once, and later calls find _disposed set and
        /// do nothing.
        /// </summary>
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
    }
}
