/*
 * Copies the first row of the cached general preferences table into the controller's static
 * preference fields, and pushes a few settings straight into ConfigurationService. The table must
 * already be loaded into _generalPreferencesTable before PopulateGeneralPreferences1 is called;
 * with no table or no rows, nothing changes. Each column is read only when it is not DBNull, so a
 * null column normally leaves its field at whatever value it held before. Several settings are
 * overridden by the trading source, the dealer's client type, the Windows 10 flag or the ASCII
 * feed flag. Some lite-edition settings come from separate FTLite columns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using EltaDor.DAL;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;


namespace EltaDor.Framework.Controllers
{
    public static partial class PreferencesController
    {
        #region publicMethods


        /// <summary>
        /// Reads columns by name through the DataRow indexer, so a column missing from the table
        /// throws ArgumentException. The catch then shows only the exception message in a message
        /// box and stops: fields assigned before the failing column keep their new values, and the
        /// rest keep their old ones. Calling it again re-reads the same row and reapplies every
        /// override.
        /// </summary>
        public static void PopulateGeneralPreferences1()
        {
            try
            {
                // Only row 0 is used; any further rows in the table are ignored. A null or empty
                // table returns silently, without a message box.
                if (_generalPreferencesTable != null && _generalPreferencesTable.Rows != null && _generalPreferencesTable.Rows.Count > 0)
                {
                    DataRow drGeneralTable = _generalPreferencesTable.Rows[0];
                    if (drGeneralTable != null)
                    {
                        #region short key scheme
                        // Unlike most settings here, the scheme is assigned on every run. A DBNull
                        // value and a false value both fall through to NSE, so only an explicit
                        // true selects BSE.
                        if (drGeneralTable["IsShortCutKeysSchemesBSE"] != DBNull.Value && Convert.ToBoolean(drGeneralTable["IsShortCutKeysSchemesBSE"]))
                        {
                            _shortCutKeyScheme = Utility.Enums.ExchangeType.BSE;
                        }
                        else
                        {
                            _shortCutKeyScheme = Utility.Enums.ExchangeType.NSE;
                        }
                        #endregion
                        // From here on, the usual pattern holds: a DBNull column skips the
                        // assignment, and the field keeps its earlier value, whether that is its
                        // initial value or the result of a previous call.
                        if (drGeneralTable["IsShowDataWindow"] != DBNull.Value)
                        {
                            _isShowDataWindow = Convert.ToBoolean(drGeneralTable["IsShowDataWindow"]);
                        }
                        if (drGeneralTable["IsShowAllOptionInReports"] != DBNull.Value)
                        {
                            _isShowAllOptionInReports = Convert.ToBoolean(drGeneralTable["IsShowAllOptionInReports"]);
                        }
                        if (drGeneralTable["DefaultMarketOrder"] != DBNull.Value)
                        {
                            
                            // Trading source "7" is the lite edition. For the CALVITIX member on
                            // it, the stored value is ignored and market order stays off. The
                            // override still only runs when the column is not DBNull.
                            if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                            {
                                _defaultMarketOrder = false;
                            }
                            else
                            {
                            // Convert.ToBoolean treats numeric values as true when non-zero and
                            // parses the strings "True" and "False". Any other string throws
                            // FormatException, which ends population through the catch.
                            _defaultMarketOrder = Convert.ToBoolean(drGeneralTable["DefaultMarketOrder"]);
                            }
                        }
                        if (drGeneralTable["IsShowSingleSecurityInfoOnly"] != DBNull.Value)
                        {
                            _isShowSingleSecurityInfoOnly = Convert.ToBoolean(drGeneralTable["IsShowSingleSecurityInfoOnly"]);
                        }
                        if (drGeneralTable["IsDifferentWindowsForGraphTypes"] != DBNull.Value)
                        {
                            _isDifferentWindowsForGraphTypes = Convert.ToBoolean(drGeneralTable["IsDifferentWindowsForGraphTypes"]);
                        }
                        if (drGeneralTable["IsTrendColorBasedOnPrice"] != DBNull.Value)
                        {

                            // This branch gives the same result as assigning the converted value
                            // directly. The same true/false shape repeats below for sorting, quick
                            // chart, the IVR flags and partial trade.
                            if (Convert.ToBoolean(drGeneralTable["IsTrendColorBasedOnPrice"]))
                            {
                                _isDataWindowTrendColorBasedOnPrice = true;
                            }
                            else
                            {
                                _isDataWindowTrendColorBasedOnPrice = false;
                            }

                        }

                        if (drGeneralTable["TimeFormat"] != DBNull.Value)
                        {
                            // Stored as raw text, with no check of its format.
                            _timeFormat = drGeneralTable["TimeFormat"].ToString();
                        }
                        if (drGeneralTable["OpenOrderBookWithName"] != DBNull.Value)
                        {
                            _openOrderBookWithName = drGeneralTable["OpenOrderBookWithName"].ToString();
                        }
                        if (drGeneralTable["IsBasketTradingOnlineCalculations"] != DBNull.Value)
                        {
                            _isBasketTradingOnlineCalculations = Convert.ToBoolean(drGeneralTable["IsBasketTradingOnlineCalculations"]);
                        }
                        if (drGeneralTable["Exchange"] != DBNull.Value)
                        {
                            // Kept as text rather than converted to ExchangeType, so it is
                            // independent of the shortcut key scheme chosen above.
                            _preferredExchange = drGeneralTable["Exchange"].ToString();
                        }

                        if (drGeneralTable["IsShowGrid"] != DBNull.Value)
                        {
                            _showGrid = Convert.ToBoolean(drGeneralTable["IsShowGrid"]);
                            // The grid flag is mirrored into ConfigurationService only when the
                            // column has a value. With DBNull, both the controller field and the
                            // ConfigurationService copy stay as they were.
                            ConfigurationService.IsShowGridNetPosition = _showGrid;
                        }

                        if (drGeneralTable["IsFTLiteShowGrid"] != DBNull.Value)
                        {
                            _FTLiteshowGrid = Convert.ToBoolean(drGeneralTable["IsFTLiteShowGrid"]);
                        }

                        if (drGeneralTable["IsSortingByClientName"] != DBNull.Value)
                        {
                            if (Convert.ToBoolean(drGeneralTable["IsSortingByClientName"]))
                            {
                                _isSortingByClientName = true;
                            }
                            else
                            {
                                _isSortingByClientName = false;
                            }
                        }

                        if (drGeneralTable["IsCloseAllWindowsOnLogOff"] != DBNull.Value)
                        {
                            _isCloseAllWindowsOnLogOff = Convert.ToBoolean(drGeneralTable["IsCloseAllWindowsOnLogOff"]);
                        }

                        // Only the presence of IsOnlyMyOrders is tested; its value is never
                        // converted. When the column is non-null, a dealer of client type "A" who
                        // is not an RMS user type gets _isMyNetPositionOpen set to false. In every
                        // other case, the field is left alone.
                        if (drGeneralTable["IsOnlyMyOrders"] != DBNull.Value && EltaDorApplication.DealerInfo != null
                            && EltaDorApplication.DealerInfo.ClientType.Equals("A") && !ConfigurationService.RMSUserType)
                        {
                            _isMyNetPositionOpen = false;
                        }
                        // Theme precedence works in three steps. The Windows 10 flag wins
                        // outright, and no column is read. Otherwise, trading source "7" reads
                        // FTLiteWindowsTheme, and only other sources read IsWindowsTheme. In the
                        // lite edition, a DBNull FTLiteWindowsTheme leaves the theme unchanged
                        // rather than falling back to IsWindowsTheme.
                        if (ConfigurationService.IsWindow10)
                        {
                            _isWindowsTheme = true;
                        }
                        else if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            if (drGeneralTable["FTLiteWindowsTheme"] != DBNull.Value)
                            {
                                if (Convert.ToBoolean(drGeneralTable["FTLiteWindowsTheme"]))
                                {
                                    _isWindowsTheme = true;
                                }
                                else
                                {
                                    _isWindowsTheme = false;
                                }
                            }
                        }
                        else if (drGeneralTable["IsWindowsTheme"] != DBNull.Value)
                        {
                            if (Convert.ToBoolean(drGeneralTable["IsWindowsTheme"]))
                            {
                                _isWindowsTheme = true;
                            }
                            else
                            {
                                _isWindowsTheme = false;
                            }
                        }


                        // This is the one column with an explicit default: DBNull turns quick
                        // chart on instead of keeping the previous value.
                        if (drGeneralTable["IsQuickChart"] != DBNull.Value)
                        {
                            if (Convert.ToBoolean(drGeneralTable["IsQuickChart"]))
                            {
                                _IsQuickChart = true;
                            }
                            else
                            {
                                _IsQuickChart = false;
                            }
                        }
                        else { _IsQuickChart = true; }


                        if (drGeneralTable["ExpiryorDaily"] != DBNull.Value)
                        {
                            // Convert.ToString keeps the stored periodicity text exactly as it is;
                            // nothing here checks it against expected values.
                            _preferredPeriodicity = Convert.ToString(drGeneralTable["ExpiryorDaily"]);
                        }

                        if (drGeneralTable["IsOrderPlaceBy"] != DBNull.Value)
                        {
                            _preferredMyOrderTrade = Convert.ToBoolean(drGeneralTable["IsOrderPlaceBy"]);
                        }

                        // IVR Client Process
                        if (drGeneralTable["IsIVRClientDashboard"] != DBNull.Value)
                        {
                            // Each IVR flag keeps its earlier value when its column is DBNull. The
                            // IsClientMargin column feeds _IVRPClientMargin, even though the
                            // column name has no IVR prefix.
                            if (Convert.ToBoolean(drGeneralTable["IsIVRClientDashboard"]))
                            {
                                _IsIVRClientDashboard = true;
                            }
                            else
                            {
                                _IsIVRClientDashboard = false;
                            }
                        }
                        if (drGeneralTable["IsIVROrderBook"] != DBNull.Value)
                        {
                            if (Convert.ToBoolean(drGeneralTable["IsIVROrderBook"]))
                            {
                                _IVRPOrderBook = true;
                            }
                            else
                            {
                                _IVRPOrderBook = false;
                            }
                        }

                        if (drGeneralTable["IsIVRTradeBook"] != DBNull.Value)
                        {
                            if (Convert.ToBoolean(drGeneralTable["IsIVRTradeBook"]))
                            {
                                _IVRPTradeBook = true;
                            }
                            else
                            {
                                _IVRPTradeBook = false;
                            }
                        }

                        if (drGeneralTable["IsIVRNetPosition"] != DBNull.Value)
                        {
                            if (Convert.ToBoolean(drGeneralTable["IsIVRNetPosition"]))
                            {
                                _IVRPNetPosition = true;
                            }
                            else
                            {
                                _IVRPNetPosition = false;
                            }
                        }

                        if (drGeneralTable["IsClientMargin"] != DBNull.Value)
                        {
                            if (Convert.ToBoolean(drGeneralTable["IsClientMargin"]))
                            {
                                _IVRPClientMargin = true;
                            }
                            else
                            {
                                _IVRPClientMargin = false;
                            }
                        }

                        if (drGeneralTable["IsPartialTrade"] != DBNull.Value)
                        {
                            if (Convert.ToBoolean(drGeneralTable["IsPartialTrade"]))
                            {
                                _IsPartialTrade = true;
                            }
                            else
                            {
                                _IsPartialTrade = false;
                            }
                        }

                        // The whole block runs only when IsIntegratedNetPosition itself is
                        // non-null, so the else-if on that same column further down is always true
                        // once reached. Dealers of client type "A" use
                        // IsIntegratedNetPositionDynamicDealer when it is present and fall back to
                        // IsIntegratedNetPosition. For other users, trading source "7" forces
                        // true, and everyone else uses the column value.
                        if (drGeneralTable["IsIntegratedNetPosition"] != DBNull.Value)
                        {
                            if (EltaDorApplication.DealerInfo != null
                            && EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                            {
                                //Assign dynamic dealer value from preferences
                                if (drGeneralTable["IsIntegratedNetPositionDynamicDealer"] != DBNull.Value)
                                {
                                    // Example: a client type "A" dealer whose dynamic dealer
                                    // column is false and whose integrated column is true ends
                                    // with _IsIntegratedNetPosition false, because the dynamic
                                    // dealer column is checked first.
                                    if (Convert.ToBoolean(drGeneralTable["IsIntegratedNetPositionDynamicDealer"]))
                                    {
                                        _IsIntegratedNetPosition = true;
                                    }
                                    else
                                    {
                                        _IsIntegratedNetPosition = false;
                                    }
                                }
                                else if (drGeneralTable["IsIntegratedNetPosition"] != DBNull.Value)
                                {
                                    if (Convert.ToBoolean(drGeneralTable["IsIntegratedNetPosition"]))
                                    {
                                        _IsIntegratedNetPosition = true;
                                    }
                                    else
                                    {
                                        _IsIntegratedNetPosition = false;
                                    }
                                }
                            }
                            else if (ConfigurationService.getTradingSource().Trim().Equals("7")) {
                                // Reached only when DealerInfo is null or the client type is not
                                // "A". A type "A" dealer in the lite edition therefore still takes
                                // the column values above instead of this forced true.
                                _IsIntegratedNetPosition = true;
                            }
                            else if (Convert.ToBoolean(drGeneralTable["IsIntegratedNetPosition"]))
                            {
                                _IsIntegratedNetPosition = true;
                            }
                            else
                            {
                                _IsIntegratedNetPosition = false;
                            }
                        }


                        if (drGeneralTable["NetPositionwithData"] != DBNull.Value)
                        {
                            _isNetPositionwithdata = Convert.ToBoolean(drGeneralTable["NetPositionwithData"]);
                        }
                        // Applied after the read and outside its null check, so for trading source
                        // "7" the flag ends true even when NetPositionwithData is DBNull. This
                        // test, like several below, compares the source without Trim. A source
                        // value padded with spaces matches the trimmed checks earlier but not this
                        // one.
                        if (ConfigurationService.getTradingSource().Equals("7")) { _isNetPositionwithdata = true; }
                        if (drGeneralTable["IsAssetReportwithdata"] != DBNull.Value)
                        {
                            _isAssetReportwithdata = Convert.ToBoolean(drGeneralTable["IsAssetReportwithdata"]);
                        }
                        if (drGeneralTable["MTMPopUp"] != DBNull.Value)
                        {
                            _isMTMPopupMessage = Convert.ToBoolean(drGeneralTable["MTMPopUp"]);
                        }
                        if (drGeneralTable["GetMarketPriceFromService"] != DBNull.Value)
                        {
                            _IsGetMarketPriceFromService = Convert.ToBoolean(drGeneralTable["GetMarketPriceFromService"]);
                        }

                        if (drGeneralTable["IsMessageBarOnlyMyOrder"] != DBNull.Value)
                        {
                            // The lite override sits inside the null check. When
                            // IsMessageBarOnlyMyOrder is DBNull, the previous value stays, even
                            // for trading source "7".
                            if (ConfigurationService.getTradingSource().Equals("7"))  // Default to false in the lite edition
                            {
                                _IsMessageBarOnlyMyOrder = false;
                            }
                            else
                            {
                            _IsMessageBarOnlyMyOrder = Convert.ToBoolean(drGeneralTable["IsMessageBarOnlyMyOrder"]);
                            }
                        }

                        if (drGeneralTable["IsDynamicUpdateClientMargin"] != DBNull.Value)
                        {
                            _IsDynamicUpdateClientMargin = Convert.ToBoolean(drGeneralTable["IsDynamicUpdateClientMargin"]);
                        }

                        if (drGeneralTable["IsAutoOnlineBackUponlogout"] != DBNull.Value)
                        {

                            _IsAutoOnlineBackUponlogout = Convert.ToBoolean(drGeneralTable["IsAutoOnlineBackUponlogout"]);
                        }
                        if (drGeneralTable["IsDefaultSecurityAlert"] != DBNull.Value)
                        {

                            // The outer null check tests IsDefaultSecurityAlert, but the lite
                            // edition reads FTLiteDefaultSecurityAlert. If that column is DBNull,
                            // the flag keeps its previous value.
                            if (ConfigurationService.getTradingSource().Equals("7"))
                            {
                                if (drGeneralTable["FTLiteDefaultSecurityAlert"] != DBNull.Value)
                                {
                                    _IsDefaultSecurityAlert = Convert.ToBoolean(drGeneralTable["FTLiteDefaultSecurityAlert"]);
                                }
                            }
                            else
                            {
                                _IsDefaultSecurityAlert = Convert.ToBoolean(drGeneralTable["IsDefaultSecurityAlert"]);
                            }
                        }

                        if (drGeneralTable["IsDefaultSecurityAlertPopUp"] != DBNull.Value)
                        {
                            _marketwatchtooltiponsecurityalert = Convert.ToBoolean(drGeneralTable["IsDefaultSecurityAlertPopUp"]);

                        }
                        if (drGeneralTable["IsApplyColorOnSecurityAlert"] != DBNull.Value)
                        {
                            _IsApplyColorandDisplayAlertOnDefaultSecurityAlert = Convert.ToBoolean(drGeneralTable["IsApplyColorOnSecurityAlert"]);

                        }

                        if (drGeneralTable["IsCompleteRowColorOnSecurityAlert"] != DBNull.Value)
                        {
                            _IsCompleteRowColorOnSecurityAlert = Convert.ToBoolean(drGeneralTable["IsCompleteRowColorOnSecurityAlert"]);
                        }

                        if (drGeneralTable["IsDisplayTreeViewInNP"] != DBNull.Value)
                        {
                            _IsdisplayTreeView = Convert.ToBoolean(drGeneralTable["IsDisplayTreeViewInNP"]);
                        }
                        if (drGeneralTable["IsChartSelection"] != DBNull.Value)
                        {
                            _IsChartSelection = Convert.ToBoolean(drGeneralTable["IsChartSelection"]);
                        }

                        // Both chart selection columns are read whatever the trading source;
                        // nothing here chooses between _IsChartSelection and _FTIsChartSelection.
                        if (drGeneralTable["FTIsChartSelection"] != DBNull.Value)
                        {
                            _FTIsChartSelection = Convert.ToBoolean(drGeneralTable["FTIsChartSelection"]);
                        }

                        if (drGeneralTable["IsBestPriceOrderFormDPH"] != DBNull.Value)
                        {
                            _IsBestPriceOrderFormDPH = Convert.ToBoolean(drGeneralTable["IsBestPriceOrderFormDPH"]);
                        }

                        // The lite edition reads only FTLiteMarginReq, and other sources read only
                        // IsMarginReq. There is no fallback between the two, so a DBNull in the
                        // chosen column keeps the earlier value.
                        if (ConfigurationService.getTradingSource().Equals("7")) {
                            if (drGeneralTable["FTLiteMarginReq"] != DBNull.Value)
                            {
                                _isMarginReq = Convert.ToBoolean(drGeneralTable["FTLiteMarginReq"]);
                            }
                        }
                        else if (drGeneralTable["IsMarginReq"] != DBNull.Value)
                        {
                            _isMarginReq = Convert.ToBoolean(drGeneralTable["IsMarginReq"]);
                        }

                        if (drGeneralTable["IsAsciiFeedStructure"] != DBNull.Value)
                        {
                            // Stored through IsAsciiFeedStructure, while the two packet checks
                            // below test ConfigurationService.IsAsciiFeedStructure instead.
                            IsAsciiFeedStructure = Convert.ToBoolean(drGeneralTable["IsAsciiFeedStructure"]);
                        }
                        if (drGeneralTable["IsHistoryPacketFromService"] != DBNull.Value)
                        {
                            // When ConfigurationService's ASCII feed flag is set, history packets
                            // come from the service whatever the stored value is. The column must
                            // still be non-null for this override to run. The depth history flag
                            // below follows the same rule.
                            if (ConfigurationService.IsAsciiFeedStructure)
                            {
                                IsHistoryPacketFromService = true;
                            }
                            else
                            {
                                IsHistoryPacketFromService = Convert.ToBoolean(drGeneralTable["IsHistoryPacketFromService"]);
                            }
                        }
                        if (drGeneralTable["IsDepthHistoryPacketFromService"] != DBNull.Value)
                        {
                            if (ConfigurationService.IsAsciiFeedStructure)
                            {
                                IsDepthHistoryPacketFromService = true;
                            }
                            else
                            {
                                IsDepthHistoryPacketFromService = Convert.ToBoolean(drGeneralTable["IsDepthHistoryPacketFromService"]);
                            }
                        }

                        if (ConfigurationService.getTradingSource().Equals("7")) {
                            // _isMarginAnalysis ends true on every path, whatever the trading
                            // source, and no column is read for it.
                            _isMarginAnalysis = true;
                        }
                        else { _isMarginAnalysis = true; }


                        if (drGeneralTable["IsDisableResearchCall"] != DBNull.Value)
                        {
                            _isDisableResearchCall = Convert.ToBoolean(drGeneralTable["IsDisableResearchCall"]);
                        }



                        if (drGeneralTable["IsKeepOpenMySqlConnection"] != DBNull.Value)
                        {
                            // Written straight into ConfigurationService rather than into a
                            // controller field. When the column is DBNull, ConfigurationService
                            // keeps its current setting.
                            ConfigurationService.KeepOpenMySQLConnection = Convert.ToBoolean(drGeneralTable["IsKeepOpenMySqlConnection"]);
                        }

                        if (drGeneralTable["OpenOutSideMarketPicture"] != DBNull.Value)
                        {
                            _openOutSideMarketPicture = Convert.ToBoolean(drGeneralTable["OpenOutSideMarketPicture"]);
                        }
                        // Day HiLo Scan on/off.
                        if (ConfigurationService.getTradingSource().Equals("7"))
                        {
                            // Same split as the margin requirement: the lite edition reads only
                            // FTLiteDayHighLowScan and never falls back to DayHighLowScan. Any
                            // other source reads only DayHighLowScan.
                            if (drGeneralTable["FTLiteDayHighLowScan"] != DBNull.Value)
                            {
                                _IsDayHighLowScan = Convert.ToBoolean(drGeneralTable["FTLiteDayHighLowScan"]);
                            }
                        }
                        else if (drGeneralTable["DayHighLowScan"] != DBNull.Value)
                        {
                            _IsDayHighLowScan = Convert.ToBoolean(drGeneralTable["DayHighLowScan"]);
                        }

                        //Enable/disable M2M value
                        if (drGeneralTable["CombinedNPM2MBestLTP"] != DBNull.Value)
                        {
                            // Read for every trading source, with no override. This is the last
                            // column, so reaching here means no exception stopped the run early.
                            _combinedNPM2MBestLTP = Convert.ToBoolean(drGeneralTable["CombinedNPM2MBestLTP"]);
                        }
                    }
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "EltaDor"); }
        }
        #endregion
    }
}
