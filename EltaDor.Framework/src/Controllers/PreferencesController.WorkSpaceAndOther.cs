/*
 * Copies saved preference data from two DataTables into the static fields of the partial
 * PreferencesController class. The workspace table is read either as key and value rows or as one
 * row with a column per setting, and the other-preferences table is read as one row with a column
 * per setting. Each call reads whatever _workSpacePreferencesTable or _otherPreferencesDetailTable
 * holds at that moment, so those tables must be filled before calling, and a null or empty table
 * leaves every field as it was. The trading source and member id from ConfigurationService choose
 * which keys or columns count, force some flags to fixed values, and receive some results back.
 * Loading stops at the first failure: the workspace loaders show its message, and the other loader
 * shows nothing.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Utility;

namespace EltaDor.Framework.Controllers
{
    /// <summary>
    /// Preference controller to maintain all button state
    /// </summary>
    public static partial class PreferencesController
    {
        /// <summary>
        /// to populate the preferences setting for work space
        /// </summary>
        public static void PopulateWorkSpacePreferences()
        {
            // Each field is written as soon as its value is read, so when an exception reaches the
            // catch, settings applied before the failure stay applied and later ones keep their
            // previous values.
            try
            {

                // Nothing is loaded when the table is missing or empty, so every setting keeps
                // whatever value it already held.
                if ((null != _workSpacePreferencesTable) && (null != _workSpacePreferencesTable.Rows) && (_workSpacePreferencesTable.Rows.Count > 0))
                {
                    // The folder path is read once, before the loop, and only the DefaultWorkSpace
                    // case uses it, to check that the named file is still on disk.
                    string workspacePath = ConfigurationService.WorkSpacePath;
                    // Rows are handled in table order, so order decides the result. With rows
                    // IsEnableScroll=1, IsShowDateTime=abc and IsLastUsed=1, scrolling is turned
                    // on, the second row throws, and IsLastUsed is never read.
                    foreach (DataRow tableRow in _workSpacePreferencesTable.Rows)
                    {
                        // A DBNull PreferenceKey becomes an empty string through ToString and
                        // matches no case, so that row is skipped. A table with no PreferenceKey
                        // column throws ArgumentException on the first row instead.
                        if (null != tableRow)
                        {
                            // Each row is one key and value pair. Keys not listed below are
                            // ignored, and if a key appears twice, the later row overwrites the
                            // earlier one.
                            switch (tableRow["PreferenceKey"].ToString())
                            {
                                // Matching on a string switch is exact and case-sensitive, so a
                                // key stored as "isshowdatetime" or with a trailing space falls
                                // through every case and is ignored.
                                case "IsShowDateTime":
                                    // Flags are stored as integers, and any value above zero
                                    // counts as on, so "1" and "5" both give true. A non-numeric
                                    // value throws a FormatException, which stops the whole loop.
                                    _isShowDateTime = Convert.ToInt32(tableRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "IsEnableScroll":
                                    // Convert.ToInt32 throws InvalidCastException for a DBNull
                                    // PreferenceValue, so a flag key saved with no value stops the
                                    // loop just like text that is not a number. The text "1.0"
                                    // also throws, because only whole-number text parses.
                                    _isEnableScroll = Convert.ToInt32(tableRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                // The theme number is narrowed to a short. Text such as "4" gives
                                // 4, and anything above 32767 throws OverflowException and stops
                                // the loop.
                                case "ThemeColorValue":
                                    _ThemeColorValue = Convert.ToInt16(tableRow["PreferenceValue"]);
                                    // Only trading source "7" keeps the stored theme. Every other
                                    // source is forced to theme 3 in ConfigurationService, while
                                    // _ThemeColorValue still holds the stored number.
                                    if (ConfigurationService.getTradingSource().Equals("7"))
                                       ConfigurationService.ThemeColorValue = _ThemeColorValue;
                                    else
                                        ConfigurationService.ThemeColorValue = 3;
                                    break;

                                case "MPIsEnableIconAndText":
                                    // This is applied only for source "7" when the member is not
                                    // Company_CALVITIX. Otherwise the flag keeps its earlier
                                    // value.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && (!ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX)))
                                        _MPIsEnableIconAndText = Convert.ToInt32(tableRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "IsShowDateTimeWithSeconds":
                                    _isShowDateTimeWithSeconds = Convert.ToInt32(tableRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                // The FTLite keys and the plain lock keys feed the same two
                                // fields. Each source reads only one pair, so the other pair's
                                // rows have no effect.
                                case "FTLiteAutoLockWorkstation":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        _isAutoLockWorkstation = Convert.ToInt32(tableRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "FTLiteLockWorkStationTime":
                                    // The lock time is taken as whole minutes with no range check,
                                    // so "0" or "-5" is stored as it stands. Both this key and
                                    // LockWorkStationTime write the same field, as the comment
                                    // above notes.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        _lockWorkStationTimeInMinute = Convert.ToInt32(tableRow["PreferenceValue"]);
                                    break;

                                case "IsAutoLockWorkstation":
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        _isAutoLockWorkstation = Convert.ToInt32(tableRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "LockWorkStationTime":
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        _lockWorkStationTimeInMinute = Convert.ToInt32(tableRow["PreferenceValue"]);
                                    break;

                                case "IsAskToSavePrevBulkOrder":
                                    _isAskToSavePrevBulkOrder = Convert.ToInt32(tableRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                // DPRPriceFreeze is kept as a plain integer, not turned into a
                                // flag, so a stored "5" stays 5 instead of becoming true.
                                case "DPRPriceFreeze":
                                    _dPRPriceFreeze = Convert.ToInt32(tableRow["PreferenceValue"]);
                                    break;

                                case "IsAllColumns":
                                    _isAllColumns = Convert.ToInt32(tableRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                // IsDefaultProfile, IsLastUsed and LoadPreviousWorkSpace follow
                                // the same greater-than-zero rule as the other flags, so "0" and
                                // "-1" both give false.
                                case "IsDefaultProfile":
                                    _isDefaultProfile = Convert.ToInt32(tableRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "IsLastUsed":
                                    _isLastUsed = Convert.ToInt32(tableRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "LoadPreviousWorkSpace":
                                    _LoadPreviousWorkSpace = Convert.ToInt32(tableRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "DefaultWorkSpace":
                                    // Convert.ToString turns a DBNull value into an empty string
                                    // instead of throwing, so a null DefaultWorkSpace value is
                                    // cleared by the existence check below. A name "day.ws" under
                                    // folder WS is checked as WS plus the separator plus day.ws.
                                    _defaultWorkSpace = Convert.ToString(tableRow["PreferenceValue"]);

                                    // A missing file clears the name, so a deleted workspace is
                                    // never offered. An empty name points at the workspace folder
                                    // itself, which File.Exists reports as false, so it also ends
                                    // up empty.
                                    if (!File.Exists(workspacePath + Path.DirectorySeparatorChar + _defaultWorkSpace))
                                        _defaultWorkSpace = string.Empty;
                                    break;

                                case "SaveServerSideWorkSpace":
                                    _SaveServerSideWorkSpace = Convert.ToInt32(tableRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "SaveServerSideAllPortfolioOfWorkSpace":
                                    _SaveServerSideAllPortfolioOfWorkSpace = Convert.ToInt32(tableRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                // Only this key and value loader reads ShowAppRevisionNo. The
                                // column-per-setting loader below has no matching column check, so
                                // that flag keeps its earlier value there.
                                case "ShowAppRevisionNo":
                                    _showAppRevisionNo = Convert.ToInt32(tableRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any bad row ends the loop here, so rows after the failing one are not applied
                // and the user sees only the exception message.
                MessageBox.Show(ex.Message, "EltaDor");
            }
        }

        /// <summary>
        /// to populate the preferences setting for workspace
        /// </summary>
        public static void PopulateWorkSpacePreferences1()
        {
            // In this variant each setting is a column of the first row. Extra rows are ignored,
            // and a DBNull column leaves the field at its previous value.
            try
            {
                // This uses the same guard as the key and value loader, but the table here is
                // expected to hold settings as columns rather than as PreferenceKey rows.
                if ((null != _workSpacePreferencesTable) && (null != _workSpacePreferencesTable.Rows) && (_workSpacePreferencesTable.Rows.Count > 0))
                {
                    DataRow workSpacePreferenceRow = _workSpacePreferencesTable.Rows[0];
                    // As in the key and value loader, the path is used only to confirm the default
                    // workspace file. Here that happens only inside the LoadPreviousWorkSpace
                    // branch.
                    string workspacePath = ConfigurationService.WorkSpacePath;

                    if (null != workSpacePreferenceRow)
                    {
                        // Indexing a column the table does not have throws ArgumentException,
                        // which skips every setting after it.
                        if (workSpacePreferenceRow["IsShowDateTime"] != DBNull.Value)
                        {
                            // Convert.ToBoolean accepts bit and numeric columns (nonzero gives
                            // true) and the strings "True" and "False". Other strings throw.
                            _isShowDateTime = Convert.ToBoolean(workSpacePreferenceRow["IsShowDateTime"]);
                        }

                        // Each setting is guarded by its own DBNull test, so one empty column
                        // skips just that setting. A column holding text such as "yes" still
                        // throws and skips everything after it.
                        if (workSpacePreferenceRow["IsEnableScroll"] != DBNull.Value)
                        {
                            _isEnableScroll = Convert.ToBoolean(workSpacePreferenceRow["IsEnableScroll"]);
                        }

                        if (workSpacePreferenceRow["ThemeColorValue"] != DBNull.Value)
                        {
                            // A numeric column is converted directly, so a double value 12.7
                            // rounds to 13 and anything above 32767 throws OverflowException. This
                            // differs from the lock times below, which are parsed from text.
                            _ThemeColorValue = Convert.ToInt16(workSpacePreferenceRow["ThemeColorValue"]);
                            // The source "7" check has no Trim here, unlike the other checks, so a
                            // source padded with spaces falls through to theme 3.
                            if (ConfigurationService.getTradingSource().Equals("7"))
                                ConfigurationService.ThemeColorValue = _ThemeColorValue;
                            else
                                ConfigurationService.ThemeColorValue = 3;
                        }
                        
                        // The && operands run left to right, so the MPIsEnableIconAndText column
                        // is indexed only for source "7" and members other than Company_CALVITIX.
                        // For any other case, a table without that column does not throw here.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && (!ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX)) && (workSpacePreferenceRow["MPIsEnableIconAndText"] != DBNull.Value))
                            _MPIsEnableIconAndText = Convert.ToBoolean(workSpacePreferenceRow["MPIsEnableIconAndText"]);

                        // When this column is DBNull, the seconds display flag keeps whatever
                        // value it held before the call, as with every other guarded setting.
                        if (workSpacePreferenceRow["IsShowDateTimeWithSeconds"] != DBNull.Value)
                        {
                            _isShowDateTimeWithSeconds = Convert.ToBoolean(workSpacePreferenceRow["IsShowDateTimeWithSeconds"]);
                        }
                        // The source decides which pair of lock columns is read. The other pair is
                        // never consulted, even when the chosen pair is DBNull.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            // Inside this branch only the FTLite columns are indexed, so the table
                            // may lack the plain lock columns without throwing. The else branch
                            // has the same rule the other way round.
                            if (workSpacePreferenceRow["FTLiteAutoLockWorkstation"] != DBNull.Value)
                                _isAutoLockWorkstation = Convert.ToBoolean(workSpacePreferenceRow["FTLiteAutoLockWorkstation"]);

                            // The value passes through ToString before Convert.ToInt16, so it is
                            // parsed as text. A stored 15 gives 15, while 15.5 throws
                            // FormatException, and anything above 32767 throws OverflowException.
                            if (workSpacePreferenceRow["FTLiteLockWorkStationTime"] != DBNull.Value)
                                _lockWorkStationTimeInMinute = Convert.ToInt16(workSpacePreferenceRow["FTLiteLockWorkStationTime"].ToString());
                        }
                        else
                        {
                            if (workSpacePreferenceRow["IsAutoLockWorkstation"] != DBNull.Value)
                                _isAutoLockWorkstation = Convert.ToBoolean(workSpacePreferenceRow["IsAutoLockWorkstation"]);

                            // This has the same text parsing as the FTLite time, so the column may
                            // be numeric or a string of digits, but it must hold a whole number.
                            if (workSpacePreferenceRow["LockWorkStationTime"] != DBNull.Value)
                                _lockWorkStationTimeInMinute = Convert.ToInt16(workSpacePreferenceRow["LockWorkStationTime"].ToString());
                        }

                        if (workSpacePreferenceRow["IsAskToSavePrevBulkOrder"] != DBNull.Value)
                        {
                            _isAskToSavePrevBulkOrder = Convert.ToBoolean(workSpacePreferenceRow["IsAskToSavePrevBulkOrder"]);
                        }

                        // DPRPriceFreeze is read as an integer here too. A numeric column holding
                        // 2.6 rounds to 3 through Convert.ToInt32 rather than throwing.
                        if (workSpacePreferenceRow["DPRPriceFreeze"] != DBNull.Value)
                        {
                            _dPRPriceFreeze = Convert.ToInt32(workSpacePreferenceRow["DPRPriceFreeze"]);
                        }

                        if (workSpacePreferenceRow["IsAllColumns"] != DBNull.Value)
                        {
                            _isAllColumns = Convert.ToBoolean(workSpacePreferenceRow["IsAllColumns"]);
                        }

                        if (workSpacePreferenceRow["IsDefaultProfile"] != DBNull.Value)
                        {
                            _isDefaultProfile = Convert.ToBoolean(workSpacePreferenceRow["IsDefaultProfile"]);
                        }

                        if (workSpacePreferenceRow["IsLastUsed"] != DBNull.Value)
                        {
                            _isLastUsed = Convert.ToBoolean(workSpacePreferenceRow["IsLastUsed"]);
                        }

                        if (workSpacePreferenceRow["LoadPreviousWorkSpace"] != DBNull.Value)
                        {
                            // DefaultWorkSpace is read only when LoadPreviousWorkSpace has a
                            // value. If that column is DBNull, the stored default name is ignored.
                            _LoadPreviousWorkSpace = Convert.ToBoolean(workSpacePreferenceRow["LoadPreviousWorkSpace"]);
                            if (workSpacePreferenceRow["DefaultWorkSpace"] != DBNull.Value)
                            {
                                // ToString keeps the name exactly as stored, so surrounding spaces
                                // are part of the path that File.Exists checks, and a name with
                                // spaces will not match a file without them.
                                _defaultWorkSpace = workSpacePreferenceRow["DefaultWorkSpace"].ToString();

                                if (!File.Exists(workspacePath + Path.DirectorySeparatorChar + _defaultWorkSpace))
                                    _defaultWorkSpace = string.Empty;
                            }
                        }

                        // SaveServerSideWorkSpace and SaveServerSideAllPortfolioOfWorkSpace are
                        // independent columns, and either may be DBNull while the other is read.
                        if (workSpacePreferenceRow["SaveServerSideWorkSpace"] != DBNull.Value)
                        {
                            _SaveServerSideWorkSpace = Convert.ToBoolean(workSpacePreferenceRow["SaveServerSideWorkSpace"]);
                        }

                        if (workSpacePreferenceRow["SaveServerSideAllPortfolioOfWorkSpace"] != DBNull.Value)
                        {
                            _SaveServerSideAllPortfolioOfWorkSpace = Convert.ToBoolean(workSpacePreferenceRow["SaveServerSideAllPortfolioOfWorkSpace"]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the first failure is reported, because the exception leaves the whole
                // block. The message text is all the user sees, with no column name unless the
                // exception itself names it.
                MessageBox.Show(ex.Message, "EltaDor");
            }
        }

        /// <summary>
        /// to populate the preferences setting for other setting
        /// </summary>
        public static void PopulateOtherPreferences1()
        {
            // Unlike the two workspace loaders, this method reports nothing on failure, so an
            // exception here is seen only as settings that did not change.
            try
            {
                // This has the same empty-table rule as above. Only the first row is read.
                if ((null != _otherPreferencesDetailTable) && (null != _otherPreferencesDetailTable.Rows) && (_otherPreferencesDetailTable.Rows.Count > 0))
                {
                    // Only the first row is used. Its columns are read in the order written below,
                    // and that order matters because a failure stops everything that comes later.
                    DataRow otherPreferenceDetailRow = _otherPreferencesDetailTable.Rows[0];

                    if (null != otherPreferenceDetailRow)
                    {
                        // Derivative settings load first. An exception there skips every setting
                        // below, and the catch at the end hides it.
                        PopulateDerivativePreferences(otherPreferenceDetailRow);

                        // The MarketWatchID column fills _portfolioID. A numeric column holding
                        // 7.6 becomes 8 through Convert.ToInt32, and a string column must hold
                        // whole-number text.
                        if (otherPreferenceDetailRow["MarketWatchID"] != DBNull.Value)
                        {
                            _portfolioID = Convert.ToInt32(otherPreferenceDetailRow["MarketWatchID"]);
                        }

                        if (otherPreferenceDetailRow["IsIncludeUnderlying"] != DBNull.Value)
                        {
                            _isIncludeUnderlying = Convert.ToBoolean(otherPreferenceDetailRow["IsIncludeUnderlying"]);
                        }

                        if (otherPreferenceDetailRow["IsIncludeOther"] != DBNull.Value)
                        {
                            _isIncludeOther = Convert.ToBoolean(otherPreferenceDetailRow["IsIncludeOther"]);
                        }

                        // The three ticker speeds are copied as integers with no range check, so 0
                        // or a negative number is stored as it is.
                        if (otherPreferenceDetailRow["EquityTickerSpeed"] != DBNull.Value)
                        {
                            _equityTickerSpeed = Convert.ToInt32(otherPreferenceDetailRow["EquityTickerSpeed"]);
                        }

                        if (otherPreferenceDetailRow["DerivativesTickerSpeed"] != DBNull.Value)
                        {
                            _derivativesTickerSpeed = Convert.ToInt32(otherPreferenceDetailRow["DerivativesTickerSpeed"]);
                        }

                        if (otherPreferenceDetailRow["IntegratedTickerSpeed"] != DBNull.Value)
                        {
                            _integratedTickerSpeed = Convert.ToInt32(otherPreferenceDetailRow["IntegratedTickerSpeed"]);
                        }

                        // EquityTicker is converted straight from the column value, while the
                        // derivatives and integrated tickers below first go through ToString.
                        if (otherPreferenceDetailRow["EquityTicker"] != DBNull.Value)
                        {
                            _defaultEquityTickerPortfolio = Convert.ToInt32(otherPreferenceDetailRow["EquityTicker"]);
                        }

                        if (otherPreferenceDetailRow["DerivativesTicker"] != DBNull.Value)
                        {
                            // Converting through text changes what is accepted. A decimal 5.6
                            // would round to 6 if converted directly, but as the string "5.6" it
                            // throws FormatException and skips the remaining settings.
                            _defaultDerivativesTickerPortfolio = Convert.ToInt32(otherPreferenceDetailRow["DerivativesTicker"].ToString());
                        }

                        if (otherPreferenceDetailRow["IntegratedTicker"] != DBNull.Value)
                        {
                            _defaultIntegratedTickerPortfolio = Convert.ToInt32(otherPreferenceDetailRow["IntegratedTicker"].ToString());
                        }

                        if (otherPreferenceDetailRow["IsSymbolTrendColor"] != DBNull.Value)
                        {
                            _isSymbolTrendColor = Convert.ToBoolean(otherPreferenceDetailRow["IsSymbolTrendColor"]);
                        }

                        if (otherPreferenceDetailRow["IsMarketWatchTabWise"] != DBNull.Value)
                        {
                            _IsMarketWatchTabWise = Convert.ToBoolean(otherPreferenceDetailRow["IsMarketWatchTabWise"]);
                        }

                        if (otherPreferenceDetailRow["PortfolioSelectionOnMarketWatchOpen"] != DBNull.Value)
                        {
                            // For source "7" with member Company_CALVITIX, portfolio selection is
                            // always turned on, whatever is stored. This still happens only when
                            // the column is not DBNull.
                            if (ConfigurationService.getTradingSource().Trim().Equals("7") && (ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX)))
                                _PortfolioSelectionOnMarketWatchOpen = true;
                            else
                                _PortfolioSelectionOnMarketWatchOpen = Convert.ToBoolean(otherPreferenceDetailRow["PortfolioSelectionOnMarketWatchOpen"]);
                        }

                        // The remaining plain flags use Convert.ToBoolean. Bit and numeric columns
                        // map nonzero to true, and only the strings "True" and "False" are
                        // accepted as text.
                        if (otherPreferenceDetailRow["IsMarketWatchOutside"] != DBNull.Value)
                        {
                            _IsMarketWatchOutSide = Convert.ToBoolean(otherPreferenceDetailRow["IsMarketWatchOutside"]);
                        }

                        if (otherPreferenceDetailRow["IsExpiryScripMonthWiseInPortfolio"] != DBNull.Value)
                        {
                            _IsExpiryScripMonthWiseInPortfolio = Convert.ToBoolean(otherPreferenceDetailRow["IsExpiryScripMonthWiseInPortfolio"]);
                        }

                        if (otherPreferenceDetailRow["IsReportGalleryInsideOutside"] != DBNull.Value)
                        {
                            _IsReportGalleryInsideOutside = Convert.ToBoolean(otherPreferenceDetailRow["IsReportGalleryInsideOutside"]);
                        }

                        // Source "7" reads IsServerSideportfolio, and other sources read
                        // FTServerSideportfolio. Both write the same field.
                        if (ConfigurationService.getTradingSource().Equals("7"))
                        {
                            // This source test compares without Trim, so a source value with a
                            // trailing space reads FTServerSideportfolio instead, while the heat
                            // map test further down trims and reads the source "7" column.
                            if (otherPreferenceDetailRow["IsServerSideportfolio"] != DBNull.Value)
                            {
                                _serversideportfolio = Convert.ToBoolean(otherPreferenceDetailRow["IsServerSideportfolio"]);
                            }
                        }
                        else
                        {
                            if (otherPreferenceDetailRow["FTServerSideportfolio"] != DBNull.Value)
                            {
                                _serversideportfolio = Convert.ToBoolean(otherPreferenceDetailRow["FTServerSideportfolio"]);
                            }
                        }


                        if (otherPreferenceDetailRow["UnderlyingPriceFromEquitieLTP"] != DBNull.Value)
                        {
                            _isUnderlyingPriceFromEquityLTP = Convert.ToBoolean(otherPreferenceDetailRow["UnderlyingPriceFromEquitieLTP"]);
                        }

                        if (otherPreferenceDetailRow["DynamicUpdateInTheMoneyOnContractFeed"] != DBNull.Value)
                        {
                            // This setting is stored as an integer, not a flag, and the column
                            // name differs from the member name it fills.
                            DynamicUpdateInTheMoneyExpiryStrategyOnContractFeed = Convert.ToInt32(otherPreferenceDetailRow["DynamicUpdateInTheMoneyOnContractFeed"]);
                        }

                        if (otherPreferenceDetailRow["ExpiryStrategyStartTime"] != DBNull.Value)
                        {
                            // A DateTime column passes through unchanged. A string column is
                            // parsed with the current culture, so a stored "03/04" can mean March
                            // 4 or 3 April depending on the machine.
                            ExpiryStrategyStartTime = Convert.ToDateTime(otherPreferenceDetailRow["ExpiryStrategyStartTime"]);
                        }

                        // The search delay is copied as an integer with no range check.
                        if (otherPreferenceDetailRow["MarketWatchScripSearchDelayTime"] != DBNull.Value)
                        {
                            _marketWatchScripSearchDelayTime = Convert.ToInt32(otherPreferenceDetailRow["MarketWatchScripSearchDelayTime"]);
                        }

                        if (otherPreferenceDetailRow["IsLiveChatOn"] != DBNull.Value)
                        {
                            // The stored choice takes effect only when ConfigurationService allows
                            // live chat. Otherwise it is forced off.
                            if (ConfigurationService.AllowLiveChat == false)
                                _IsLiveChatOn = false;
                            else
                                _IsLiveChatOn = Convert.ToBoolean(otherPreferenceDetailRow["IsLiveChatOn"]);
                        }

                        if (otherPreferenceDetailRow["IsAutoReconnect"] != DBNull.Value)
                        {
                            _IsAutoReconnect = Convert.ToBoolean(otherPreferenceDetailRow["IsAutoReconnect"]);
                            // The value is copied into ConfigurationService as well, so both
                            // places hold the same reconnect setting after loading.
                            ConfigurationService._isAutoReconnect = _IsAutoReconnect;
                        }
                       
                        // The source chooses which heat map column is read, and both columns write
                        // _IsEnableHeatMapOnMW. Only the chosen column is indexed, so the table
                        // may lack the other.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            if (otherPreferenceDetailRow["IsMPEnableHeatMapOnMW"] != DBNull.Value)
                                _IsEnableHeatMapOnMW = Convert.ToBoolean(otherPreferenceDetailRow["IsMPEnableHeatMapOnMW"]);
                        }
                        else
                        {
                            if (otherPreferenceDetailRow["IsEnableHeatMapOnMW"] != DBNull.Value)
                                _IsEnableHeatMapOnMW = Convert.ToBoolean(otherPreferenceDetailRow["IsEnableHeatMapOnMW"]);
                        }

                        if (otherPreferenceDetailRow["IsDisplayOREMessage"] != DBNull.Value)
                        {
                            _IsDisplayOREMessage = Convert.ToBoolean(otherPreferenceDetailRow["IsDisplayOREMessage"]);
                        }

                        if (otherPreferenceDetailRow["IsMarketToLimitMsg"] != DBNull.Value)
                        {
                            _IsMarketToLimitMsg = Convert.ToBoolean(otherPreferenceDetailRow["IsMarketToLimitMsg"]);
                        }

                        if (otherPreferenceDetailRow["IsActiveWindowOnTopOfMWatch"] != DBNull.Value)
                        {
                            _IsActiveWindowOnMWtach = Convert.ToBoolean(otherPreferenceDetailRow["IsActiveWindowOnTopOfMWatch"]);
                        }

                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            // The member check sits inside the source "7" branch. Other sources
                            // read the FT column with no member check, so Company_CALVITIX under
                            // those sources gets the stored value.
                            if (otherPreferenceDetailRow["IsMPOpenNetPositionSelectedScrip"] != DBNull.Value)
                            { 
                                // Company_CALVITIX always gets false here, whatever is stored.
                                if (ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    _IsOpenNetPositionSelectedScrip = false;
                                else
                                    _IsOpenNetPositionSelectedScrip = Convert.ToBoolean(otherPreferenceDetailRow["IsMPOpenNetPositionSelectedScrip"]);
                            }
                        }
                        else
                        {
                            if (otherPreferenceDetailRow["IsFTOpenNetPositionSelectedScrip"] != DBNull.Value)
                                _IsOpenNetPositionSelectedScrip = Convert.ToBoolean(otherPreferenceDetailRow["IsFTOpenNetPositionSelectedScrip"]);
                        }

                        if (otherPreferenceDetailRow["IsWeblinkOpenClientWindow"] != DBNull.Value)
                        {
                            _IsWeblinkOpenClientWindow = Convert.ToBoolean(otherPreferenceDetailRow["IsWeblinkOpenClientWindow"]);
                        }

                        // As with the server-side portfolio choice, this test has no Trim, so only
                        // an exact "7" reads the FTLite column.
                        if (ConfigurationService.getTradingSource().Equals("7"))
                        {
                            if (otherPreferenceDetailRow["FTLiteDynamicUpdateMTMInDPHolding"] != DBNull.Value)
                                _IsDynamicUpdateMTMInDPHolding = Convert.ToBoolean(otherPreferenceDetailRow["FTLiteDynamicUpdateMTMInDPHolding"]);
                        }
                        else
                        {
                            if (otherPreferenceDetailRow["IsDynamicUpdateMTMInDPHolding"] != DBNull.Value)
                                _IsDynamicUpdateMTMInDPHolding = Convert.ToBoolean(otherPreferenceDetailRow["IsDynamicUpdateMTMInDPHolding"]);
                        }

                        if (otherPreferenceDetailRow["IsMaintainSelectectedRowInGrid"] != DBNull.Value)
                        {
                            _IsMaintainSelectectedRowInGrid = Convert.ToBoolean(otherPreferenceDetailRow["IsMaintainSelectectedRowInGrid"]);
                        }

                        if (otherPreferenceDetailRow["IsOpenTradeOrderselectedScrip"] != DBNull.Value)
                        {
                            // For source "7" with member Company_CALVITIX the flag is forced to
                            // false. Every other case uses the stored value.
                            if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                _IsOpenTradeOrderWithSelectedScrip = false;
                            else
                                _IsOpenTradeOrderWithSelectedScrip = Convert.ToBoolean(otherPreferenceDetailRow["IsOpenTradeOrderselectedScrip"]);
                        }

                        // DealerInfo is checked for null before ClientType is read, so a missing
                        // dealer record does not throw here. The column itself is read only when
                        // it is not DBNull.
                        if (otherPreferenceDetailRow["IsDisplayM2MBPL"] != DBNull.Value)
                        {
                            if (ConfigurationService.getTradingSource().Trim().Equals("7") || (EltaDorApplication.DealerInfo != null && EltaDorApplication.DealerInfo.ClientType.Equals("A")))
                                _IsDisplayM2MBPLInSecurityToolbar = Convert.ToBoolean(otherPreferenceDetailRow["IsDisplayM2MBPL"]);
                            else if (EltaDorApplication.DealerInfo == null || !EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                                _IsDisplayM2MBPLInSecurityToolbar = Convert.ToBoolean(otherPreferenceDetailRow["IsDisplayM2MBPL"]);
                            else
                                _IsDisplayM2MBPLInSecurityToolbar = false;
                        }

                        if (otherPreferenceDetailRow["IsOpenMDepth"] != DBNull.Value)
                        {
                            _IsQuickViewMarketDepth = Convert.ToBoolean(otherPreferenceDetailRow["IsOpenMDepth"]);
                        }

                        // An empty string is skipped as well as DBNull, so a blank product type
                        // keeps the previous default.
                        if ((otherPreferenceDetailRow["DefaultMultiLegProductType"] != DBNull.Value) && (!string.IsNullOrEmpty(otherPreferenceDetailRow["DefaultMultiLegProductType"].ToString())))
                        {
                            _defaultproducttype = Convert.ToString(otherPreferenceDetailRow["DefaultMultiLegProductType"]);
                        }

                        // Like DefaultMultiLegProductType above, a blank MultiLegNo is skipped, so
                        // the previous number is kept rather than failing to convert an empty
                        // string.
                        if (otherPreferenceDetailRow["MultiLegNo"] != DBNull.Value && (!string.IsNullOrEmpty(otherPreferenceDetailRow["MultiLegNo"].ToString())))
                        {
                            // ToInt16 throws for values outside -32768 to 32767 or for non-numeric
                            // text.
                            _multilegno = Convert.ToInt16(otherPreferenceDetailRow["MultiLegNo"]);
                        }

                        if (otherPreferenceDetailRow["IsCancelOrderOnKeyDown"] != DBNull.Value)
                        {
                            _IsCancelOrderOnKeyDown = Convert.ToBoolean(otherPreferenceDetailRow["IsCancelOrderOnKeyDown"]);
                        }

                        if (otherPreferenceDetailRow["EnableCombineMDepth"] != DBNull.Value)
                        {
                            _IsEnableCombineMarketDepth = Convert.ToBoolean(otherPreferenceDetailRow["EnableCombineMDepth"]);
                        }

                        if (otherPreferenceDetailRow["IsTrendIndicatorInAdvanceMP"] != DBNull.Value)
                        {
                            _displayTrendIndicatorInAdvanceMP = Convert.ToBoolean(otherPreferenceDetailRow["IsTrendIndicatorInAdvanceMP"]);
                        }
                        // The report download popup follows the same pattern of an exact source
                        // "7" test, which picks the MP column over the FT column, and both write
                        // one field.
                        if (ConfigurationService.getTradingSource().Equals("7"))
                        {
                            if (otherPreferenceDetailRow["MPPopupRequiredOnReconnectforDownload"] != DBNull.Value)
                                _PopupRequiredOnReconnectForReportDownload = Convert.ToBoolean(otherPreferenceDetailRow["MPPopupRequiredOnReconnectforDownload"]);
                        }
                        else
                        {
                            if (otherPreferenceDetailRow["FTPopupRequiredOnReconnectforDownload"] != DBNull.Value)
                                _PopupRequiredOnReconnectForReportDownload = Convert.ToBoolean(otherPreferenceDetailRow["FTPopupRequiredOnReconnectforDownload"]);
                        }

                        if (otherPreferenceDetailRow["IsIndexViewAboveAll"] != DBNull.Value)
                        {
                            _isIndexViewAboveAll = Convert.ToBoolean(otherPreferenceDetailRow["IsIndexViewAboveAll"]);
                        }

                        if (otherPreferenceDetailRow["ShowProfilePicture"] != DBNull.Value )
                        {
                            // This rule checks only the member, not the trading source.
                            // Company_CALVITIX never shows the profile picture.
                            if (ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                _isShowProfilePicture = false;
                            else
                                _isShowProfilePicture = Convert.ToBoolean(otherPreferenceDetailRow["ShowProfilePicture"]);
                        }

                        if (otherPreferenceDetailRow["OptionBuyM2MCalInNP"] != DBNull.Value)
                        {
                            _optionbuym2mcalinNP = Convert.ToBoolean(otherPreferenceDetailRow["OptionBuyM2MCalInNP"]);
                        }
                        if (otherPreferenceDetailRow["M2MBPLColorInNP"] != DBNull.Value)
                        {
                            _m2mbplcolorinNP = Convert.ToBoolean(otherPreferenceDetailRow["M2MBPLColorInNP"]);
                        }
                        if (otherPreferenceDetailRow["AssetReportM2MCalcIncludePendingQty"] != DBNull.Value)
                        {
                            _AssetReportM2MCalcIncludePendingQty = Convert.ToBoolean(otherPreferenceDetailRow["AssetReportM2MCalcIncludePendingQty"]);
                        }

                        // This result goes into ConfigurationService, not into a field of this
                        // class, so any code reading that ConfigurationService property sees the
                        // stored preference once loading reaches this point.
                        if (otherPreferenceDetailRow["ApiEncryptionApply"] != DBNull.Value)
                        {
                            ConfigurationService.StaticIPfromDNSName = Convert.ToBoolean(otherPreferenceDetailRow["ApiEncryptionApply"]);
                        }

                        // Examples: a stored 2 gives true for any member, a stored 3 gives true
                        // only for member DORDERIO, and a stored 3 for any other member gives
                        // false, as does 0 or 1.
                        if (otherPreferenceDetailRow["StatusWiseOrderBookSorting"] != DBNull.Value)
                        {
                            // Stored value 2 turns status-wise sorting on for everyone. Value 3
                            // turns it on only for member "DORDERIO". Any other value turns it off.
                            if (Convert.ToInt32(otherPreferenceDetailRow["StatusWiseOrderBookSorting"]).Equals(2))
                                _StatusWiseOrderBookSorting = true;
                            else if (ConfigurationService.GetMemberId().Equals("DORDERIO") && Convert.ToInt32(otherPreferenceDetailRow["StatusWiseOrderBookSorting"]).Equals(3))
                                _StatusWiseOrderBookSorting = true;
                            else
                                _StatusWiseOrderBookSorting = false;
                        }

                        if (otherPreferenceDetailRow["IsOpenMarketDepth"] != DBNull.Value)
                        {
                            _openMarketPicture = Convert.ToBoolean(otherPreferenceDetailRow["IsOpenMarketDepth"]);
                        }

                        if (otherPreferenceDetailRow["AllowSpecialPermission"] != DBNull.Value)
                        {
                            _isApplicationNotification = Convert.ToBoolean(otherPreferenceDetailRow["AllowSpecialPermission"]);
                        }

                        if (otherPreferenceDetailRow["ServersideSqrOffPositionwithBulkOrder"] != DBNull.Value)
                        {
                            _isSqrOffPositionWithoutBulkOrder = Convert.ToBoolean(otherPreferenceDetailRow["ServersideSqrOffPositionwithBulkOrder"]);
                        }

                        if (otherPreferenceDetailRow["OpenOrderFormAsPerActiveWindow"] != DBNull.Value)
                        {
                            _isopenorderformasperactivewindow = Convert.ToBoolean(otherPreferenceDetailRow["OpenOrderFormAsPerActiveWindow"]);
                        }

                        if (otherPreferenceDetailRow["SyncServerTime"] != DBNull.Value)
                        {
                            _syncservertime = Convert.ToBoolean(otherPreferenceDetailRow["SyncServerTime"]);
                        }

                        if (otherPreferenceDetailRow["ChartInMarketPicture"] != DBNull.Value)
                        {
                            __ViewChartinMarketPicture = Convert.ToBoolean(otherPreferenceDetailRow["ChartInMarketPicture"]);
                        }

                        if (otherPreferenceDetailRow["F6WithOutMarketAnalysisData"] != DBNull.Value)
                        {
                            _F6WithOutMarketAnalysisData = Convert.ToBoolean(otherPreferenceDetailRow["F6WithOutMarketAnalysisData"]);
                        }

                        if (otherPreferenceDetailRow["NSEBSELTPElseTouchline"] != DBNull.Value)
                        {
                            _NSEBSEltpElseTouchline = Convert.ToBoolean(otherPreferenceDetailRow["NSEBSELTPElseTouchline"]);
                        }

                        if (otherPreferenceDetailRow["IsVoiceControl"] != DBNull.Value)
                        {
                            _IsVoiceControl = Convert.ToBoolean(otherPreferenceDetailRow["IsVoiceControl"]);
                        }

                        // A DBNull column is skipped, but an empty string is not, and float.Parse
                        // of an empty string throws FormatException and ends loading here.
                        if (otherPreferenceDetailRow["confidenceLevel"] != DBNull.Value)
                        {
                            // float.Parse uses the current culture, so a value saved as "0.8"
                            // fails under a culture that uses a comma as the decimal separator.
                            // The exception is swallowed below.
                            _confidenceLevel = float.Parse(otherPreferenceDetailRow["confidenceLevel"].ToString());
                        }

                        if (otherPreferenceDetailRow["SavePortfolioAutomatic"] != DBNull.Value)
                        {
                            _SavePortfolioAutomatic = Convert.ToBoolean(otherPreferenceDetailRow["SavePortfolioAutomatic"]);
                        }
                        
                        // Convert.ToString keeps an empty string as it is, so unlike the multi-leg
                        // product type, a blank SelectedPROClient replaces the previous value.
                        if (otherPreferenceDetailRow["SelectedPROClient"] != DBNull.Value)
                        {
                            _SelectedProClient = Convert.ToString(otherPreferenceDetailRow["SelectedPROClient"]);
                        }

                        if (otherPreferenceDetailRow["IsASMGSMOrderAlert"] != DBNull.Value)
                        {
                            _asmgsmorderAlert = Convert.ToBoolean(otherPreferenceDetailRow["IsASMGSMOrderAlert"]);
                        }

                        if (otherPreferenceDetailRow["DefaultCPBrokerDisplay"] != DBNull.Value)
                        {
                            _defaultCPBrokerSelectionAsBlank = Convert.ToBoolean(otherPreferenceDetailRow["DefaultCPBrokerDisplay"]);
                        }

                        // The remaining flags up to the NCDEX block are plain Convert.ToBoolean
                        // copies with the usual DBNull skip.
                        if (otherPreferenceDetailRow["LoginwithLastLoginId"] != DBNull.Value)
                        {
                            _LoginwithlastloginId = Convert.ToBoolean(otherPreferenceDetailRow["LoginwithLastLoginId"]);
                        }

                        if (otherPreferenceDetailRow["MarketOrderfromAssetreport"] != DBNull.Value)
                        {
                            _defaultMarketOrderOnAssetreportF1F2 = Convert.ToBoolean(otherPreferenceDetailRow["MarketOrderfromAssetreport"]);
                        }

                        if (otherPreferenceDetailRow["RemoveBlankCPBroker"] != DBNull.Value)
                        {
                            _removeblankcobroker = Convert.ToBoolean(otherPreferenceDetailRow["RemoveBlankCPBroker"]);
                        }
                        if (otherPreferenceDetailRow["HideScripDescriptionToolTip"] != DBNull.Value)
                        {
                            _IsHideScripDescriptionToolTip = Convert.ToBoolean(otherPreferenceDetailRow["HideScripDescriptionToolTip"]);
                        }
                        // _isLot_ForNCDEX is always the inverse of
                        // ConfigurationService.IsQty_ForNCDEX. It is reset to false first, so it
                        // becomes true only when quantity mode is off.
                        if (ConfigurationService.getTradingSource().Equals("7"))
                        {
                            _isLot_ForNCDEX = false;
                            // Source "7" reads the MPU column, and others read the FT column. When
                            // that column is DBNull, the existing ConfigurationService value
                            // decides the lot flag.
                            if (otherPreferenceDetailRow["IsQtyNCDEXMPU"] != DBNull.Value)
                            {
                                // The stored choice is written into ConfigurationService, and the
                                // lot flag below is computed from ConfigurationService, not from
                                // the column.
                                ConfigurationService.IsQty_ForNCDEX = Convert.ToBoolean(otherPreferenceDetailRow["IsQtyNCDEXMPU"]);
                            }
                            // Examples: a stored true sets quantity mode, so _isLot_ForNCDEX stays
                            // false. A stored false turns it true. With DBNull and quantity mode
                            // already off, it also turns true.
                            if (!ConfigurationService.IsQty_ForNCDEX)
                                _isLot_ForNCDEX = true;
                        }
                        else
                        {
                            _isLot_ForNCDEX = false;
                            // Sources other than "7" read the FT column. The rule is the same:
                            // DBNull leaves ConfigurationService unchanged, and its current value
                            // then sets the lot flag.
                            if (otherPreferenceDetailRow["IsQtyNCDEXFT"] != DBNull.Value)
                            {
                                ConfigurationService.IsQty_ForNCDEX = Convert.ToBoolean(otherPreferenceDetailRow["IsQtyNCDEXFT"]);
                            }
                            // This is the last step, so the lot flag is set only when every
                            // earlier column in the row loaded without an exception.
                            if (!ConfigurationService.IsQty_ForNCDEX)
                                _isLot_ForNCDEX = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are discarded without any message. Settings after the failing column
                // stay at their earlier values.
                ex.ToString();
            }  
        }


    }
}
