/*
 * Copies stored preference values from two static tables, _generalPreferencesTable and
 * _orderPreferencesTable, into the static fields of PreferencesController and into some
 * ConfigurationService settings. PopulateGeneralPreferences walks key/value rows and maps each
 * recognized PreferenceKey onto one field. Most keys become true when the stored integer is above
 * zero, and several are gated by the trading source, the dealer's client type or the Windows 10
 * flag. The two order methods split order preference rows by market segment and hand them to
 * per-segment handlers, either one row at a time or one filtered table at a time. With a null or
 * empty table each method returns without changing anything. Every exception is caught and shown
 * in a message box titled EltaDor, so none reaches the caller.
 */
namespace EltaDor.Framework.Controllers
{
    #region USING DIRECTIVES

    using System;
    using System.Data;
    using System.Windows.Forms;
    using EltaDor.DAL;
    using EltaDor.Utility;
    using static EltaDor.Utility.Enums;

    #endregion USING DIRECTIVES

    /// <summary>
    /// This class is used to perform operation for EltaDor Preferences
    /// </summary>
    public static partial class PreferencesController
    {
        #region PUBLIC METHODS

        /// <summary>
        /// PopulateGeneralPreferences
        /// </summary>
        public static void PopulateGeneralPreferences()
        {
            // Any exception thrown while reading a row is shown in a message box, and that row
            // is skipped. The loop goes on with the next row.
            try
            {
                // The null and count checks make a missing or empty table a no-op, so every field
                // keeps whatever value it held before the call.
                if (_generalPreferencesTable != null && _generalPreferencesTable.Rows != null &&
                    _generalPreferencesTable.Rows.Count > 0)
                {
                    // Rows are handled in table order, so if the same key appears twice the later
                    // row wins. Several fields are written by two keys: the theme, integrated net
                    // position, default security alert, margin requirement, margin analysis and
                    // day high-low scan. For each pair the gating conditions exclude each other,
                    // so at most one key of the pair takes effect in a session.
                    foreach (DataRow dataRow in _generalPreferencesTable.Rows)
                    {
                        // A null row is skipped silently, with no message.
                        if (dataRow != null)
                        {
                            try
                            {
                            // Keys are matched exactly and case-sensitively, and there is no
                            // default case. A key that is not listed, or that differs in spelling
                            // or case, is ignored. A DBNull key becomes an empty string and
                            // matches nothing. If the PreferenceKey column is missing, this line
                            // throws for every row, so the message box appears once per row.
                            switch (dataRow["PreferenceKey"].ToString())
                            {

                                case "IsShortCutKeysSchemesBSE":
                                    // Any value above zero selects the BSE shortcut scheme. Zero
                                    // or a negative value selects NSE. A value that is not an
                                    // integer throws and skips that row.
                                    _shortCutKeyScheme = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (ExchangeType.BSE) : (ExchangeType.NSE);
                                    break;

                                // The boolean cases share one rule: Convert.ToInt32 on the raw
                                // value, then greater than zero. A stored "1" gives true, and "0"
                                // or "-1" gives false. DBNull or text such as "yes" throws, so the
                                // row is skipped and the field keeps its earlier value.
                                case "IsShowDataWindow":
                                    _isShowDataWindow = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;

                                case "IsShowAllOptionInReports":
                                    _isShowAllOptionInReports = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;

                                case "DefaultMarketOrder":
                                    // When the trading source is "7" and the member id equals
                                    // Company_CALVITIX, market order is never the default,
                                    // whatever value is stored.
                                    if ((ConfigurationService.getTradingSource().Trim().Equals("7")) && ((ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))))
                                    {
                                        // PreferenceValue is not read in this branch, so a
                                        // malformed stored value cannot raise the per-row message
                                        // here.
                                        _defaultMarketOrder = false;

                                    }
                                    else
                                    {
                                        _defaultMarketOrder = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);

                                    }
                                    break;
                                case "IsShowSingleSecurityInfoOnly":
                                    _isShowSingleSecurityInfoOnly = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;

                                case "IsDifferentWindowsForGraphTypes":
                                    _isDifferentWindowsForGraphTypes = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;

                                case "IsTrendColorBasedOnPrice":
                                    _isDataWindowTrendColorBasedOnPrice = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;

                                case "TimeFormat":
                                    // The time format is copied as text with no check. A DBNull
                                    // value becomes an empty string, because ToString on DBNull
                                    // returns empty.
                                    _timeFormat = dataRow["PreferenceValue"].ToString();
                                    break;

                                case "OpenOrderBookWithID":
                                    // This lookup has its own try block, so a failed query or a
                                    // non-numeric id shows no message. In that case
                                    // _openOrderBookWithName keeps its previous value.
                                    try
                                    {
                                        using (PreferencesDAL objPreferencesDal1 = new PreferencesDAL())
                                        {
                                            // The DAL object is created and disposed for this
                                            // single lookup each time the key is met. The stored
                                            // value is converted to an integer before it is
                                            // appended to the WHERE clause. For a stored "3", the
                                            // query ends in OpenOrderBookWithId=3.
                                            _openOrderBookWithName =
                                                objPreferencesDal1.GetStringValue(
                                                    "select OpenOrderBookWithName from OpenOrderBookWith where OpenOrderBookWithId=" +
                                                    Convert.ToInt32(dataRow["PreferenceValue"]));
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    break;

                                case "IsBasketTradingOnlineCalculations":
                                    _isBasketTradingOnlineCalculations = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;

                                case "Exchange":
                                    // The preferred exchange is kept as raw text, and a DBNull
                                    // value becomes an empty string.
                                    _preferredExchange = dataRow["PreferenceValue"].ToString();
                                    break;
                                case "IsShowGrid":
                                    _showGrid = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    // The grid flag is also copied into
                                    // ConfigurationService.IsShowGridNetPosition, so that shared
                                    // setting changes whenever this key is read.
                                    ConfigurationService.IsShowGridNetPosition = _showGrid;

                                    break;
                                // Unlike IsShowGrid, this flag stays local and is not copied into
                                // ConfigurationService.
                                case "IsFTLiteShowGrid":
                                    _FTLiteshowGrid = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;
                                case "IsSortingByClientName":
                                    _isSortingByClientName = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;
                                case "IsCloseAllWindowsOnLogOff":
                                    _isCloseAllWindowsOnLogOff = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;
                                case "IsOnlyMyOrders":
                                    // The stored value is never read here. The only effect is to
                                    // clear _isMyNetPositionOpen when the dealer's client type is
                                    // "A" and RMSUserType is false. In every other case, including
                                    // missing dealer info, the field is left as it was, and this
                                    // key never sets it to true.
                                    if ((EltaDorApplication.DealerInfo != null && EltaDorApplication.DealerInfo.ClientType.Equals("A")) && !ConfigurationService.RMSUserType)
                                    {
                                        _isMyNetPositionOpen = false;
                                    }
                                    break;
                                case "FTLiteWindowsTheme":
                                   
                                        // Only a trading source whose trimmed value is "7" uses
                                        // this key. On Windows 10 the theme is forced on whatever
                                        // is stored; otherwise the stored integer decides.
                                        if ((ConfigurationService.getTradingSource().Trim().Equals("7")))
                                        {
                                            if (ConfigurationService.IsWindow10)
                                            {
                                                _isWindowsTheme = true;
                                            }
                                            else
                                            {
                                                _isWindowsTheme = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                            }
                                        }
                                    
                                    break;
                                case "IsWindowsTheme":
                                    // This mirrors FTLiteWindowsTheme with the same Windows 10
                                    // override, but it applies to every trading source other than
                                    // "7", so the two keys never both apply.
                                    if (!((ConfigurationService.getTradingSource().Trim().Equals("7"))))
                                    {
                                        if (ConfigurationService.IsWindow10)
                                        {
                                            _isWindowsTheme = true;
                                        }
                                        else
                                        {
                                            _isWindowsTheme = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                        }
                                    }
                                    break;
                                case "IsQuickChart":
                                    // This is the only case that tolerates an empty value, which
                                    // leaves quick chart off. An empty value reaching any other
                                    // integer case throws and skips that row.
                                    if (!string.IsNullOrEmpty(Convert.ToString(dataRow["PreferenceValue"])))
                                    {

                                        // Convert.ToString turns DBNull into an empty string, so
                                        // DBNull also takes the else branch here instead of
                                        // throwing.
                                        _IsQuickChart = Convert.ToInt32(dataRow["PreferenceValue"]) > 0;
                                    }
                                    else
                                    {
                                        _IsQuickChart = false;
                                    }
                                    break;
                                case "ExpiryorDaily":
                                    // Periodicity is kept as text, and Convert.ToString maps
                                    // DBNull to an empty string rather than throwing.
                                    _preferredPeriodicity = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "IsOrderPlaceBy":
                                    _preferredMyOrderTrade = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;

                                #region IVR PREFENCES

                                // The IVR flags, together with IsClientMargin and IsPartialTrade
                                // in this group, are plain integer-to-boolean copies with no
                                // gating.
                                case "IsIVRClientDashboard":
                                    _IsIVRClientDashboard = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;
                                case "IsIVROrderBook":
                                    _IVRPOrderBook = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;
                                case "IsIVRTradeBook":
                                    _IVRPTradeBook = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;
                                case "IsIVRNetPosition":
                                    _IVRPNetPosition = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;
                                case "IsClientMargin":
                                    _IVRPClientMargin = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;


                                case "IsPartialTrade":
                                    _IsPartialTrade = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;

                                #endregion
                                #region IsIntegratedNetPosition
                                case "IsIntegratedNetPosition":
                                    // For a dealer whose client type is not "A", trading source
                                    // "7" forces integrated net position on without reading the
                                    // value, and other sources use the stored integer. A type "A"
                                    // dealer is handled only by
                                    // IsIntegratedNetPositionDynamicDealer. With no dealer info,
                                    // neither key changes the field.
                                    if ((EltaDorApplication.DealerInfo != null &&
                                                   !EltaDorApplication.DealerInfo.ClientType.Equals("A")))
                                    {
                                        if ((ConfigurationService.getTradingSource().Trim().Equals("7")))
                                        {
                                            _IsIntegratedNetPosition = true;
                                        }
                                        else
                                        {
                                            _IsIntegratedNetPosition = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                        }
                                    }
                                    break;


                                // Only a type "A" dealer reads this key. It uses the stored
                                // integer, with no trading-source override.
                                case "IsIntegratedNetPositionDynamicDealer":
                                    if ((EltaDorApplication.DealerInfo != null && EltaDorApplication.DealerInfo.ClientType.Equals("A")))
                                    {
                                        _IsIntegratedNetPosition = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    }
                                    break;
                                #endregion
                                #region MTM

                                // The conversion runs before the trading-source override. So even
                                // under source "7", a non-integer value throws first and the row
                                // is skipped, leaving _isNetPositionwithdata unchanged instead of
                                // true. For example, a stored "x" with source "7" shows a message
                                // and does not turn the flag on. The source is compared here
                                // without Trim, so it must be exactly "7".
                                case "NetPositionwithData":
                                    _isNetPositionwithdata = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    if (ConfigurationService.getTradingSource().Equals("7"))
                                    {
                                        _isNetPositionwithdata = true;
                                    }
                                    break;

                                case "IsAssetReportwithdata":
                                    _isAssetReportwithdata = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;

                                case "MTMPopUp":
                                    _isMTMPopupMessage = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;

                                case "GetMarketPriceFromService":
                                    _IsGetMarketPriceFromService = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;

                                    #endregion
                                case "IsMessageBarOnlyMyOrder":
                                    // Under source "7" the message bar flag is forced off and the
                                    // stored value is ignored, so a bad value there cannot throw.
                                    if ((ConfigurationService.getTradingSource().Equals("7")))
                                    {
                                        _IsMessageBarOnlyMyOrder = false;
                                    }
                                    else
                                    {
                                        _IsMessageBarOnlyMyOrder = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0)
                                            ? (true)
                                            : (false);
                                    }
                                    break;
                                case "IsDynamicUpdateClientMargin":
                                    _IsDynamicUpdateClientMargin = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0)
                                        ? (true)
                                        : (false);
                                    break;
                                    
                                case "IsAutoOnlineBackUponlogout":
                                    _IsAutoOnlineBackUponlogout = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0)
                                        ? (true)
                                        : (false);
                                    break;
                                case "IsDefaultSecurityAlert":
                                    // This key and FTLiteDefaultSecurityAlert write the same
                                    // field, split by whether the untrimmed trading source equals
                                    // "7". The key that does not match the current source is read
                                    // but has no effect.
                                    if (!ConfigurationService.getTradingSource().Equals("7"))
                                    {
                                        _IsDefaultSecurityAlert = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    }
                                    break;
                                    case "FTLiteDefaultSecurityAlert":
                                    if (ConfigurationService.getTradingSource().Equals("7"))
                                    {
                                        _IsDefaultSecurityAlert = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    }
                                    break;
                                case "IsDefaultSecurityAlertPopUp":
                                    _marketwatchtooltiponsecurityalert = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0)
                                        ? (true)
                                        : (false);
                                    break;
                                
                                case "IsApplyColorOnSecurityAlert":
                                    _IsApplyColorandDisplayAlertOnDefaultSecurityAlert = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0)
                                        ? (true)
                                        : (false);
                                    break;
                                
                                case "IsCompleteRowColorOnSecurityAlert":
                                    _IsCompleteRowColorOnSecurityAlert = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0)
                                        ? (true)
                                        : (false);
                                    break;
                                case "IsDisplayTreeViewInNP":
                                    _IsdisplayTreeView = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;
                                case "IsChartSelection":
                                    _IsChartSelection = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;
                                case "FTIsChartSelection":
                                    _FTIsChartSelection = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;
                                case "IsBestPriceOrderFormDPH":
                                    _IsBestPriceOrderFormDPH = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0)
                                        ? (true)
                                        : (false);
                                    break;
                                // This uses the same split as the security alert keys:
                                // FTLiteMarginReq applies under source "7" and IsMarginReq under
                                // any other source, and both set _isMarginReq.
                                case "FTLiteMarginReq":
                                    if (ConfigurationService.getTradingSource().Equals("7"))
                                    {
                                       
                                        _isMarginReq =
                                           (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);

                                    }
                                    break;
                                case "IsMarginReq":
                                    if (!ConfigurationService.getTradingSource().Equals("7"))
                                    {
                                      
                                        _isMarginReq =
                                            (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    }
                                    break;
                                // These three flags are switched on by the mere presence of the
                                // key. PreferenceValue is not read, so a stored "0" still sets
                                // them true, and nothing in this method ever sets them false.
                                case "IsAsciiFeedStructure": 
                                    IsAsciiFeedStructure = true;
                                    break;
                                case "IsHistoryPacketFromService":
                                    IsHistoryPacketFromService = true;
                                    break;
                                case "IsDepthHistoryPacketFromService":
                                    IsDepthHistoryPacketFromService = true;
                                    break;
                                case "IsFTLiteMarginAnalysis":
                                    // Under source "7", margin analysis is turned on whenever this
                                    // key is present, whatever its value. IsMarginAnalysis below
                                    // reads the integer only for other sources.
                                    if (ConfigurationService.getTradingSource().Equals("7"))
                                    {


                                        _isMarginAnalysis =true;
                                    }
                                    break;
                                
                                    case "IsMarginAnalysis":
                                    if (!ConfigurationService.getTradingSource().Equals("7"))
                                    {

                                        _isMarginAnalysis = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    }
                                    break;
                                case "IsDisableResearchCall":
                                    _isDisableResearchCall = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? (true) : (false);
                                    break;
                                case "IsKeepOpenMySqlConnection":
                                    // This value goes straight to ConfigurationService, with no
                                    // field in this class holding a copy.
                                    ConfigurationService.KeepOpenMySQLConnection = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0)
                                           ? (true) : (false);
                                    break;
                                case "OpenOutSideMarketPicture":
                                    _openOutSideMarketPicture = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0)
                                        ? (true)
                                        : (false);
                                    break;
                                // The day high-low scan uses the same source split as the margin
                                // keys: this key under "7", and DayHighLowScan otherwise.
                                case "FTLiteDayHighLowScan":
                                    if (ConfigurationService.getTradingSource().Equals("7"))
                                    {
                                      

                                        _IsDayHighLowScan = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0)
                                       ? (true)
                                       : (false);
                                    }
                                    break;
                                case "DayHighLowScan":
                                    if (!ConfigurationService.getTradingSource().Equals("7"))
                                    {
                                        

                                        _IsDayHighLowScan = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0)
                                           ? (true)
                                           : (false);
                                    }
                                    break;
                                    
                                    case "CombinedNPM2MBestLTP":
                                    _combinedNPM2MBestLTP = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0)
                                       ? (true)
                                       : (false);
                                    break;
                                
                            }
                            }
                            catch (Exception ex)
                            {
                                // The message carries only the exception text, not the key, so it
                                // does not say which row failed. The loop continues with the next
                                // row once the box is dismissed.
                                MessageBox.Show(ex.Message, "EltaDor");
                            }
                            
                           
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // Reached only for errors outside the per-row try, such as while enumerating the
                // rows. In that case the remaining rows are not processed.
                MessageBox.Show(ex.Message, "EltaDor");
            }
        }

        /// <summary>
        /// PopulateOrderPreferences1
        /// </summary>
        public static void PopulateOrderPreferences1()
        {
            // Unlike the general method, a single try surrounds the whole loop. An exception in
            // any segment handler therefore ends the loop: rows after the failing one are not
            // processed, and one message is shown.
            try
            {
                if (_orderPreferencesTable != null && _orderPreferencesTable.Rows != null &&
                    _orderPreferencesTable.Rows.Count > 0)
                {
                    // Each row is passed to the handler for its MarketSegmentName, and the handler
                    // receives the row itself. Matching is exact, case-sensitive string equality,
                    // so "BSE FO" does not match the "BSE" branch and reaches its own branch
                    // later. The order of the branches does not change the result.
                    foreach (DataRow dataRow1 in _orderPreferencesTable.Rows)
                    {
                        // A null row, a DBNull segment name or a name outside the twelve listed is
                        // skipped without a message. A table without a MarketSegmentName column
                        // throws on the first row, and nothing is processed.
                        if (dataRow1 != null && dataRow1["MarketSegmentName"] != System.DBNull.Value && dataRow1["MarketSegmentName"].ToString().Equals("NSE EQ"))
                        {
                            PopulateOrderPreferences_ForNSEEQ1(dataRow1);
                        }
                        else if (dataRow1 != null && dataRow1["MarketSegmentName"] != System.DBNull.Value && dataRow1["MarketSegmentName"].ToString().Equals("NSE FO"))
                        {
                            PopulateOrderPreferences_ForNSEFO1(dataRow1);
                        }
                        else if (dataRow1 != null && dataRow1["MarketSegmentName"] != System.DBNull.Value && dataRow1["MarketSegmentName"].ToString().Equals("CDNSE"))
                        {
                            PopulateOrderPreferences_ForCDNSE1(dataRow1);
                        }
                        else if (dataRow1 != null && dataRow1["MarketSegmentName"] != System.DBNull.Value && dataRow1["MarketSegmentName"].ToString().Equals("CDBSE"))
                        {
                            PopulateOrderPreferences_ForCDBSE1(dataRow1);
                        }
                        else if (dataRow1 != null && dataRow1["MarketSegmentName"] != System.DBNull.Value && dataRow1["MarketSegmentName"].ToString().Equals("MCXSX"))
                        {
                            PopulateOrderPreferences_ForMCXSX1(dataRow1);
                        }
                        else if (dataRow1 != null && dataRow1["MarketSegmentName"] != System.DBNull.Value && dataRow1["MarketSegmentName"].ToString().Equals("BSE"))
                        {
                            PopulateOrderPreferences_ForBSEEQ1(dataRow1);
                        }
                        else if (dataRow1 != null && dataRow1["MarketSegmentName"] != System.DBNull.Value && dataRow1["MarketSegmentName"].ToString().Equals("NCDEX"))
                        {
                            PopulateOrderPreferences_NCDEX1(dataRow1);
                        }
                        else if (dataRow1 != null && dataRow1["MarketSegmentName"] != System.DBNull.Value && dataRow1["MarketSegmentName"].ToString().Equals("MCX"))
                        {
                            PopulateOrderPreferences_MCX1(dataRow1);
                        }
                        else if (dataRow1 != null && dataRow1["MarketSegmentName"] != System.DBNull.Value && dataRow1["MarketSegmentName"].ToString().Equals("BSE FO"))
                        {
                            PopulateOrderPreferences_ForBSEFO1(dataRow1);
                        }
                        else if (dataRow1 != null && dataRow1["MarketSegmentName"] != System.DBNull.Value && dataRow1["MarketSegmentName"].ToString().Equals("OFSNSE"))
                        {
                            PopulateOrderPreferences_ForOFSNSE1(dataRow1);
                        }
                        else if (dataRow1 != null && dataRow1["MarketSegmentName"] != System.DBNull.Value && dataRow1["MarketSegmentName"].ToString().Equals("COMNSE"))
                        {
                            PopulateOrderPreferences_COMNSE1(dataRow1);
                        }
                        else if (dataRow1 != null && dataRow1["MarketSegmentName"] != System.DBNull.Value && dataRow1["MarketSegmentName"].ToString().Equals("COMBSE"))
                        {
                            PopulateOrderPreferences_COMBSE1(dataRow1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "EltaDor");
            }
        }

        /// <summary>
        /// PopulateOrderPreferences
        /// </summary>
        public static void PopulateOrderPreferences()
        {
            // All twelve segment handlers are called in a fixed order. Each gets a table that
            // holds zero rows when no row matches its segment.
            try
            {
                if (_orderPreferencesTable != null && _orderPreferencesTable.Rows != null &&
                    _orderPreferencesTable.Rows.Count > 0)
                {
                    // One DataView is reused. Each new RowFilter replaces the previous one, and
                    // ToTable copies the currently visible rows into a new DataTable, so the
                    // handlers work on copies rather than on rows of _orderPreferencesTable.
                    DataView dataView = new DataView(_orderPreferencesTable);
                    // This filter reads a column named MarketSegment, while
                    // PopulateOrderPreferences1 reads MarketSegmentName. If the table has no
                    // MarketSegment column, setting the filter throws and no handler runs. String
                    // comparison in a RowFilter follows the table's CaseSensitive setting, which
                    // is false by default, so 'nse eq' would also match here.
                    dataView.RowFilter = "MarketSegment = 'NSE EQ'";

                    DataTable dataTable = dataView.ToTable();
                    PopulateOrderPreferences_ForNSEEQ(dataTable);


                    // If a handler throws, the catch below shows a message and the segments after
                    // it are not populated. For example, a failure in the NSE FO handler leaves
                    // CDNSE through COMBSE untouched.
                    dataView.RowFilter = "MarketSegment = 'NSE FO'";
                    dataTable = dataView.ToTable();

                    PopulateOrderPreferences_ForNSEFO(dataTable);
                    dataView.RowFilter = "MarketSegment = 'CDNSE'";
                    dataTable = dataView.ToTable();

                    PopulateOrderPreferences_ForCDNSE(dataTable);
                    dataView.RowFilter = "MarketSegment = 'CDBSE'";
                    dataTable = dataView.ToTable();

                    PopulateOrderPreferences_ForCDBSE(dataTable);
                    dataView.RowFilter = "MarketSegment = 'MCXSX'";
                    dataTable = dataView.ToTable();

                    PopulateOrderPreferences_ForMCXSX(dataTable);
                    dataView.RowFilter = "MarketSegment = 'BSE'";
                    dataTable = dataView.ToTable();

                    PopulateOrderPreferences_ForBSEEQ(dataTable);
                    dataView.RowFilter = "MarketSegment = 'NCDEX'";
                    dataTable = dataView.ToTable();

                    PopulateOrderPreferences_NCDEX(dataTable);
                    dataView.RowFilter = "MarketSegment = 'MCX'";
                    dataTable = dataView.ToTable();

                    PopulateOrderPreferences_MCX(dataTable);
                    dataView.RowFilter = "MarketSegment = 'BSE FO'";
                    dataTable = dataView.ToTable();

                    PopulateOrderPreferences_ForBSEFO(dataTable);
                    dataView.RowFilter = "MarketSegment = 'OFSNSE'";
                    dataTable = dataView.ToTable();

                    PopulateOrderPreferences_ForOFSNSE(dataTable);
                    dataView.RowFilter = "MarketSegment = 'COMNSE'";
                    dataTable = dataView.ToTable();

                    PopulateOrderPreferences_COMNSE(dataTable);
                    dataView.RowFilter = "MarketSegment = 'COMBSE'";
                    dataTable = dataView.ToTable();

                    PopulateOrderPreferences_COMBSE(dataTable);
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "EltaDor");
            }
        }

        #endregion PUBLIC METHODS
    }
}
