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

        /// <summary>
        /// Keeps the ribbon colour picked from the theme menu as the ThemeColorValue workspace
        /// preference, adding the row the first time.
        /// </summary>
        public void UpdateThemeColorValue(int themeColorValue)
        {
            _dbHelper.AddParameter("@Value", themeColorValue);
            if (_dbHelper.ExecuteNonQuery("update PreferencesSetting set PreferenceValue = @Value where PreferenceType = 'WorkSpacePreferences' " +
                "and PreferenceKey = 'ThemeColorValue'", CommandType.Text) == 0)
            {
                _dbHelper.AddParameter("@Value", themeColorValue);
                _dbHelper.ExecuteNonQuery("insert into PreferencesSetting (PreferenceKey, PreferenceValue, PreferenceType) " +
                    "values ('ThemeColorValue', @Value, 'WorkSpacePreferences')", CommandType.Text);
            }
        }

        /// <summary>
        /// Keeps the portfolio opened as the default market watch as the MarketWatchID other
        /// preference, adding the row the first time.
        /// </summary>
        public void UpdateMarketWatchId(int marketWatchId)
        {
            _dbHelper.AddParameter("@Value", marketWatchId);
            if (_dbHelper.ExecuteNonQuery("update PreferencesSetting set PreferenceValue = @Value where PreferenceType = 'OtherPreferences' " +
                "and PreferenceKey = 'MarketWatchID'", CommandType.Text) == 0)
            {
                _dbHelper.AddParameter("@Value", marketWatchId);
                _dbHelper.ExecuteNonQuery("insert into PreferencesSetting (PreferenceKey, PreferenceValue, PreferenceType) " +
                    "values ('MarketWatchID', @Value, 'OtherPreferences')", CommandType.Text);
            }
        }

        /// <summary>
        /// The shipped defaults (table DefaultPreferencesSetting, laid out like PreferencesSetting)
        /// of the general preferences, as the first table.
        /// </summary>
        public DataSet GetDefaultGeneralDetails()
        {
            return GetDefaults("GeneralPreferences", null);
        }

        public DataSet GetDefaultWorkSpaceDetails()
        {
            return GetDefaults("WorkSpacePreferences", null);
        }

        /// <summary>
        /// The default order preferences of one market segment.
        /// </summary>
        public DataTable GetDefaultOrderDetails(string marketSegment)
        {
            return GetDefaults("OrderPreferences", marketSegment).Tables[0];
        }

        public DataTable GetDefaultEventDetails()
        {
            return GetDefaults("EventPreferences", null).Tables[0];
        }

        /// <summary>
        /// The event preference rows (EventName, PTEventName, MarketSegment, key and value).
        /// </summary>
        public DataTable GetEventList()
        {
            return _dbHelper.ExecuteDataSet("select * from PreferencesSetting where PreferenceType = 'EventPreferences'", CommandType.Text).Tables[0];
        }

        /// <summary>
        /// Each event name of the event preferences once.
        /// </summary>
        public DataTable GetOrderEventList()
        {
            return _dbHelper.ExecuteDataSet("select distinct EventName from PreferencesSetting where PreferenceType = 'EventPreferences' " +
                "and EventName is not null and EventName <> '' order by EventName", CommandType.Text).Tables[0];
        }

        public DataSet GetOpenOrderBookWithList()
        {
            return _dbHelper.ExecuteDataSet("select OpenOrderBookWithId as OpenOrderBookWithID, OpenOrderBookWithName from OpenOrderBookWith order by OpenOrderBookWithId", CommandType.Text);
        }

        public DataSet GetMarketSegmentList()
        {
            return _dbHelper.ExecuteDataSet("select MarketSegmentID, MarketSegmentName, MarketSegment from MarketSegment order by MarketSegmentName", CommandType.Text);
        }

        /// <summary>
        /// The market segments the caller's query selects.
        /// </summary>
        public DataSet GetMarketSegmentList(string query)
        {
            return _dbHelper.ExecuteDataSet(query, CommandType.Text);
        }

        /// <summary>
        /// The market segments without the "ANY" entry.
        /// </summary>
        public DataSet GetMarketSegmentListNotANY()
        {
            return _dbHelper.ExecuteDataSet("select MarketSegmentID, MarketSegmentName, MarketSegment from MarketSegment where MarketSegmentName <> 'ANY' order by MarketSegmentName", CommandType.Text);
        }

        /// <summary>
        /// Every delivery type the dealer can order (DeliveryText), whatever its sequence.
        /// </summary>
        public DataSet FetchDeliveryType()
        {
            return _dbHelper.ExecuteDataSet("select DeliveryText from TradingSequence order by DeliveryText", CommandType.Text);
        }

        /// <summary>
        /// Keeps the place of a delivery type in the dealer's order; 0 leaves it out.
        /// </summary>
        public void SaveTradingACPreferences(int sequence, string deliveryText)
        {
            _dbHelper.AddParameter("@Sequence", sequence);
            _dbHelper.AddParameter("@DeliveryText", deliveryText);
            _dbHelper.ExecuteNonQuery("update TradingSequence set Sequence = @Sequence where DeliveryText = @DeliveryText", CommandType.Text);
        }

        /// <summary>
        /// Writes back the PreferenceValue of every row of every table (rows as read by
        /// GetPreferenceDetails), matched by type, key, exchange, market segment and event.
        /// </summary>
        public void SavePreferences(DataSet preferences)
        {
            foreach (DataTable table in preferences.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    _dbHelper.AddParameter("@Value", row["PreferenceValue"]);
                    _dbHelper.AddParameter("@Type", row["PreferenceType"]);
                    _dbHelper.AddParameter("@Key", row["PreferenceKey"]);
                    _dbHelper.AddParameter("@Exchange", table.Columns.Contains("Exchange") ? row["Exchange"] : DBNull.Value);
                    _dbHelper.AddParameter("@MarketSegment", table.Columns.Contains("MarketSegment") ? row["MarketSegment"] : DBNull.Value);
                    _dbHelper.AddParameter("@EventName", table.Columns.Contains("EventName") ? row["EventName"] : DBNull.Value);
                    _dbHelper.ExecuteNonQuery("update PreferencesSetting set PreferenceValue = @Value where PreferenceType = @Type and PreferenceKey = @Key " +
                        "and coalesce(Exchange, '') = coalesce(@Exchange, '') and coalesce(MarketSegment, '') = coalesce(@MarketSegment, '') " +
                        "and coalesce(EventName, '') = coalesce(@EventName, '')", CommandType.Text);
                }
            }
        }

        /// <summary>
        /// Saves the order and event preference tables the same way as SavePreferences.
        /// </summary>
        public void SaveOrderDetails1(DataSet orderDetails)
        {
            SavePreferences(orderDetails);
        }

        /// <summary>
        /// Writes back the PreferenceValue of each row's key among the rows the where clause
        /// (starting with "where") selects.
        /// </summary>
        public void SaveOrderDetails(DataTable orderDetails, string whereCondition)
        {
            foreach (DataRow row in orderDetails.Rows)
            {
                _dbHelper.AddParameter("@Value", row["PreferenceValue"]);
                _dbHelper.AddParameter("@Key", row["PreferenceKey"]);
                _dbHelper.ExecuteNonQuery("update PreferencesSetting set PreferenceValue = @Value " + whereCondition + " and PreferenceKey = @Key", CommandType.Text);
            }
        }

        /// <summary>
        /// The MTM online calculation flag (1 or 0) of every exchange.
        /// </summary>
        public void SaveMTMCalculation(int flag)
        {
            _dbHelper.AddParameter("@Value", flag);
            _dbHelper.ExecuteNonQuery("update PreferencesSetting set PreferenceValue = @Value where PreferenceKey = 'IsMTMOnlineCalculation'", CommandType.Text);
        }

        /// <summary>
        /// The auto-fill login id for PRO orders flag (1 or 0) of every exchange.
        /// </summary>
        public void SaveAutoFillLoginId(int flag)
        {
            _dbHelper.AddParameter("@Value", flag);
            _dbHelper.ExecuteNonQuery("update PreferencesSetting set PreferenceValue = @Value where PreferenceKey = 'IsAutoLoginIdForPro'", CommandType.Text);
        }

        /// <summary>
        /// The portfolio opened as the default market watch (MarketWatchID other preference), 0
        /// when none is kept.
        /// </summary>
        public int GetMarketWatchId()
        {
            return FetchValue("select PreferenceValue from PreferencesSetting where PreferenceType = 'OtherPreferences' and PreferenceKey = 'MarketWatchID'");
        }

        /// <summary>
        /// Keeps whether the index view stays above all windows (IsIndexViewAboveAll other
        /// preference), adding the row the first time.
        /// </summary>
        public void UpdateIndexViewAboveAll(bool aboveAll)
        {
            _dbHelper.AddParameter("@Value", aboveAll ? 1 : 0);
            if (_dbHelper.ExecuteNonQuery("update PreferencesSetting set PreferenceValue = @Value where PreferenceType = 'OtherPreferences' " +
                "and PreferenceKey = 'IsIndexViewAboveAll'", CommandType.Text) == 0)
            {
                _dbHelper.AddParameter("@Value", aboveAll ? 1 : 0);
                _dbHelper.ExecuteNonQuery("insert into PreferencesSetting (PreferenceKey, PreferenceValue, PreferenceType) " +
                    "values ('IsIndexViewAboveAll', @Value, 'OtherPreferences')", CommandType.Text);
            }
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

        private DataSet GetDefaults(string preferenceType, string marketSegment)
        {
            _dbHelper.AddParameter("@Type", preferenceType);
            if (marketSegment == null)
                return _dbHelper.ExecuteDataSet("select * from DefaultPreferencesSetting where PreferenceType = @Type", CommandType.Text);
            _dbHelper.AddParameter("@MarketSegment", marketSegment);
            return _dbHelper.ExecuteDataSet("select * from DefaultPreferencesSetting where PreferenceType = @Type and MarketSegment = @MarketSegment", CommandType.Text);
        }
    }
}
