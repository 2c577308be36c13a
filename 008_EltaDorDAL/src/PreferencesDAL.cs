using System;
using System.Data;

namespace EltaDor.DAL
{
    /// <summary>
    /// Reads and writes the preference tables: PreferencesSetting (one row per key, by
    /// PreferenceType, Exchange and MarketSegment) and the older one-row-per-exchange tables
    /// GeneralPreferences, OtherPreferences, OrderPreferences, EventPreferences and
    /// WorkSpacePreferences it was ported from.
    /// </summary>
    public class PreferencesDAL : IDisposable
    {
        #region Local Field

        private static readonly string[] PreferenceTypes = { "GeneralPreferences", "OrderPreferences", "WorkSpacePreferences", "OtherPreferences", "EventPreferences" };

        private DatabaseHelper _dbHelper;
        private bool _disposed;

        #endregion

        public PreferencesDAL()
        {
            _dbHelper = new DatabaseHelper();
        }

        #region Public

        /// <summary>
        /// All PreferencesSetting rows as the first table, then one table per preference type
        /// (GeneralPreferences, OrderPreferences, WorkSpacePreferences, OtherPreferences,
        /// EventPreferences) holding that type's rows, the type compared without regard to case.
        /// </summary>
        public DataSet GetPreferenceDetails()
        {
            DataSet result = new DataSet();
            DataTable settings = _dbHelper.ExecuteDataSet("select * from PreferencesSetting", CommandType.Text).Tables[0].Copy();
            settings.TableName = "PreferencesSetting";
            result.Tables.Add(settings);
            foreach (string preferenceType in PreferenceTypes)
            {
                DataTable table = settings.Clone();
                table.TableName = preferenceType;
                foreach (DataRow row in settings.Rows)
                {
                    if (string.Equals(Convert.ToString(row["PreferenceType"]), preferenceType, StringComparison.OrdinalIgnoreCase))
                        table.ImportRow(row);
                }
                result.Tables.Add(table);
            }
            return result;
        }

        /// <summary>
        /// The older preference tables in the order general, other, order, event, workspace.
        /// </summary>
        public DataSet GetPreferencesData()
        {
            return _dbHelper.ExecuteDataSet("select * from GeneralPreferences; select * from OtherPreferences; select * from OrderPreferences; " +
                "select * from EventPreferences; select * from WorkSpacePreferences;", CommandType.Text);
        }

        /// <summary>
        /// The delivery types in the dealer's chosen order (DeliveryText); types saved with
        /// sequence 0 are left out.
        /// </summary>
        public DataSet FetchTradingSequence()
        {
            return _dbHelper.ExecuteDataSet("select DeliveryText from TradingSequence where Sequence > 0 order by Sequence", CommandType.Text);
        }

        /// <summary>
        /// Keeps the client code and the user remarks last entered on an order form of an
        /// exchange, for the retain-last-client preference. An empty value is not saved.
        /// </summary>
        public void SaveOrderEntryPrferences(string exchange, string clientCode, string userRemarks)
        {
            if (!string.IsNullOrEmpty(clientCode))
                SaveOrderPreference(exchange, "RetainLastclientID", clientCode);
            if (!string.IsNullOrEmpty(userRemarks))
                SaveOrderPreference(exchange, "RetainUserRemarks", userRemarks);
        }

        public int ExecuteNonQuery(string query)
        {
            return _dbHelper.ExecuteNonQuery(query, CommandType.Text);
        }

        public void UpdateMktOpenWithTab(string query)
        {
            _dbHelper.ExecuteNonQuery(query, CommandType.Text);
        }

        /// <summary>
        /// The first value the query returns read as a flag: true for "1" or "true".
        /// </summary>
        public bool GetValue(string query)
        {
            string value = Convert.ToString(_dbHelper.ExecuteScalar(query, CommandType.Text)).Trim();
            return value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        public string GetStringValue(string query)
        {
            return Convert.ToString(_dbHelper.ExecuteScalar(query, CommandType.Text));
        }

        /// <summary>
        /// The first value the query returns as a number; no value reads as 0.
        /// </summary>
        public int FetchValue(string query)
        {
            object value = _dbHelper.ExecuteScalar(query, CommandType.Text);
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        public DataTable GetSmartSearch(string query)
        {
            return _dbHelper.ExecuteDataSet(query, CommandType.Text).Tables[0];
        }

        public void Dispose()
        {
            if (!_disposed)
            {
                _dbHelper.Dispose();
                _disposed = true;
            }
            GC.SuppressFinalize(this);
        }

        #endregion

        private void SaveOrderPreference(string exchange, string key, string value)
        {
            _dbHelper.AddParameter("@Value", value);
            _dbHelper.AddParameter("@Key", key);
            _dbHelper.AddParameter("@Exchange", exchange);
            _dbHelper.ExecuteNonQuery("update PreferencesSetting set PreferenceValue = @Value where PreferenceType = 'OrderPreferences' " +
                "and PreferenceKey = @Key and (Exchange = @Exchange or MarketSegment = @Exchange)", CommandType.Text);
        }
    }
}
