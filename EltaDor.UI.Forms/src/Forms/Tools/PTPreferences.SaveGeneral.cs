/*
 * The partial form class copies the state of the general-preferences controls into the rows of the
 * table returned by PreferencesController.GeneralPreferencesTable, and can reload default values
 * through the preferences data-access object. SaveGeneralDetails walks each row and matches its
 * PreferenceKey column against a fixed chain of key names. For a matching key it writes a "1"/"0"
 * string from a checkbox or radio button, a constant, or a text or selected value from a combo box
 * or the interval box. Several settings come as key pairs, and the trading source or the dealer's
 * client type picks which key of the pair is written. GetDefaultGeneralDetails fetches a default
 * data set and passes its first table to PopulateGeneralDetails. In both methods an exception is
 * shown to the user as a message.
 */
#region Using

using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.UI.CustomControls;

#endregion

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Represents the class to Save and Load the PTPreferences details
    /// </summary>
    public partial class PTPreferences : ThemeBaseForm
    {
        /// <summary>
        /// Saves the general details.
        /// </summary>
        private DataTable SaveGeneralDetails()
        {
            DataTable dt;

            try
            {
                // Rows are edited in whatever table this property returns, and that same object is
                // returned at the end. No new table is built, so the caller gets the property's
                // table with the control values written into it.
                dt = PreferencesController.GeneralPreferencesTable;

                // A null table gives a null result without reading any control. That is the same
                // result the catch block gives, so a caller cannot tell a missing table from a
                // failed save by the return value alone.
                if (dt != null)
                {
                    // Every row is tested against the key chain from the top, and only the first
                    // branch whose key matches runs. A row whose key matches no branch is left
                    // exactly as it was. The key comparisons use string ==, which is ordinal and
                    // case-sensitive, so a key differing only in letter case falls through
                    // unchanged.
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Null rows are skipped rather than causing an exception that would abort
                        // the whole save.
                        if (dr != null)
                        {
                            // The online and fixed-interval radio buttons each write their own
                            // flag independently. If neither is checked, both rows become "0".
                            if (dr["PreferenceKey"].ToString() == "IsSurveillanceComputationOnline")
                            {
                                dr["PreferenceValue"] = (rdbOnline.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsSurveillanceComputationInFixedIntervals")
                            {
                                dr["PreferenceValue"] = (rdbFixedIntervals.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "SurveillanceComputationFixedIntervalTime")
                            {
                                // The interval text is stored only when fixed intervals are
                                // selected and the text is not blank after trimming. For example,
                                // a checked fixed-interval button with text " 15 " stores " 15 "
                                // untrimmed, because Text is written rather than the trimmed
                                // value. Text "   " stores "0", and an unchecked fixed-interval
                                // button stores "0" whatever the box holds. No numeric check is
                                // made here.
                                if (rdbFixedIntervals.Checked && !string.IsNullOrEmpty(txtIntervalMinutes.Text.Trim()))
                                {
                                    dr["PreferenceValue"] = txtIntervalMinutes.Text;
                                }
                                else
                                {
                                    dr["PreferenceValue"] = "0";
                                }
                            }

                            else if (dr["PreferenceKey"].ToString() == "IsShowDataWindow")
                            {
                                dr["PreferenceValue"] = (chkShowDataWindow.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsShowAllOptionInReports")
                            {
                                dr["PreferenceValue"] = (chkShowAllOptionInReports.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsTrendColorBasedOnPrice")
                            {
                                // The price and volume radio buttons feed two separate keys, so
                                // the pair of rows reflects whichever of the two is checked.
                                dr["PreferenceValue"] = (rdbPrice.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsTrendColorBasedOnVolumn")
                            {
                                dr["PreferenceValue"] = (rdbVolume.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "NetPositionwithData")
                            {
                                dr["PreferenceValue"] = (chkNetPositionWithData.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsAssetReportwithdata")
                            {
                                dr["PreferenceValue"] = (chkAssetsReportWithData.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "MTMPopUp")
                            {
                                dr["PreferenceValue"] = (chkMTMPopupMessage.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "DefaultMarketOrder")
                            {
                                dr["PreferenceValue"] = (chkOpenOrderFormWithMarketOrder.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "GetMarketPriceFromService")
                            {
                                dr["PreferenceValue"] = (chkMarketPriceFromService.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsMessageBarOnlyMyOrder")
                            {
                                dr["PreferenceValue"] = (chkMessageBarOnlyMyOrder.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsDynamicUpdateClientMargin")
                            {
                                dr["PreferenceValue"] = (chkDynamicUpdateClientMargin.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsAutoOnlineBackUponlogout")
                            {
                                dr["PreferenceValue"] = (chkAutoOnlineBackup.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsDefaultSecurityAlert")
                            {
                                // The same checkbox drives both IsDefaultSecurityAlert and
                                // FTLiteDefaultSecurityAlert. Unlike other paired keys, neither of
                                // these is gated on the trading source, so both rows are always
                                // written from it.
                                dr["PreferenceValue"] = (chkDefaultSecurityAlert.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "FTLiteDefaultSecurityAlert")
                            {
                                dr["PreferenceValue"] = (chkDefaultSecurityAlert.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsDefaultSecurityAlertPopUp")
                            {
                                dr["PreferenceValue"] = (chkMarketWatchTooltipOnSecurityAlert.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsDisplayTreeViewInNP")
                            {
                                dr["PreferenceValue"] = (chkDisplayTreeViewInNP.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsBestPriceOrderFormDPH")
                            {
                                // This if/else writes "1" when the DPH best-price exchange button
                                // is checked and "0" otherwise, the same result as the ternary
                                // form used elsewhere.
                                if (rdbDPHBestPriceExch.Checked)
                                    dr["PreferenceValue"] = "1";
                                else
                                    dr["PreferenceValue"] = "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsChartSelection")
                            {
                                // One chart-selection checkbox serves two keys. IsChartSelection
                                // is written only when the trimmed trading source equals "7", and
                                // FTIsChartSelection only when it does not. The continue statement
                                // moves straight to the next row, so the key that is skipped keeps
                                // whatever value it already had. The trading source is re-read for
                                // every gated row.
                                if (!EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7")) continue;
                                dr["PreferenceValue"] = (chkChartSelection.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "FTIsChartSelection")
                            {
                                if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7")) continue;
                                dr["PreferenceValue"] = (chkChartSelection.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "TimeFormat")
                            {
                                // Only the two exact combo texts are mapped, to "12" and "24"
                                // respectively. Any other text, including an empty one, leaves the
                                // stored TimeFormat value unchanged.
                                if (cboTimeFormat.Text == "Time in 12-Hour Format")
                                    dr["PreferenceValue"] = "12";
                                else
                                {
                                    if (cboTimeFormat.Text == "Time in 24-Hour Format")
                                        dr["PreferenceValue"] = "24";
                                }
                            }
                            else if (dr["PreferenceKey"].ToString() == "OpenOrderBookWithID")
                            {
                                // The ID is written only when an item is selected and its value
                                // converts to an integer above zero. A null SelectedValue converts
                                // to 0 and is skipped, as is a value of 0. A non-numeric value
                                // makes Convert.ToInt32 throw, which ends the whole save through
                                // the catch block. The SelectedValue object itself is assigned,
                                // not its string form.
                                if (cboOrderBookOpen.SelectedIndex >= 0 && Convert.ToInt32(cboOrderBookOpen.SelectedValue) > 0)
                                    dr["PreferenceValue"] = cboOrderBookOpen.SelectedValue;
                            }
                            else if (dr["PreferenceKey"].ToString() == "OpenOrderBookWithName")
                            {
                                // The same condition as the ID branch guards the name, so the ID
                                // and name rows are either both updated or both left alone. The
                                // name stores the displayed combo text.
                                if (cboOrderBookOpen.SelectedIndex >= 0 && Convert.ToInt32(cboOrderBookOpen.SelectedValue) > 0)
                                    dr["PreferenceValue"] = cboOrderBookOpen.Text;
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsBasketTradingOnlineCalculations")
                            {
                                dr["PreferenceValue"] = (chkBasketTrading.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsCloseAllWindowsOnLogOff")
                            {
                                dr["PreferenceValue"] = (chkCloseLogOff.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "Exchange")
                            {
                                // The exchange combo text is stored as it is, including an empty
                                // string when nothing is shown.
                                dr["PreferenceValue"] = cboExchange.Text;
                            }
                            else if (dr["PreferenceKey"].ToString() == "FTLiteWindowsTheme")
                            {
                                // FTLiteWindowsTheme is written only for trading source "7", and
                                // IsWindowsTheme further down only for other sources. Both are
                                // taken from the same best-appearance radio button.
                                if (!EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7")) continue;
                                dr["PreferenceValue"] = (rbtBestApr.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsFTLiteShowGrid")
                            {
                                // IsFTLiteShowGrid is written only for trading source "7", and
                                // IsShowGrid further down only for other sources, both from the
                                // same show-grid checkbox.
                                if (!EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7")) continue;
                                dr["PreferenceValue"] = (chkShowGrid.Checked) ? "1" : "0";

                                // When MPRibbonControlMenu is false and the icon-and-text checkbox
                                // is checked, the grid is forced on. The checkbox itself is set
                                // checked, so the form visibly changes during the save. The
                                // DockMiniDepth setting on ConfigurationService is also cleared at
                                // once, not just in the table.
                                if (!MPRibbonControlMenu && chkEnableIconAndText.Checked)
                                {
                                    chkShowGrid.Checked = true;
                                    // This overwrites the "1"/"0" written just above with the
                                    // forced checkbox state, as a "1"/"0" string.
                                    dr["PreferenceValue"] = (chkShowGrid.Checked) ? "1" : "0";
                                    EltaDor.Utility.ConfigurationService.DockMiniDepth = false;
                                }
                            }
                            else if (dr["PreferenceKey"].ToString() == "DockMiniDepth")
                            {
                                // This branch repeats the forcing condition from the
                                // IsFTLiteShowGrid branch, so the DockMiniDepth row becomes "0"
                                // whichever of the two rows comes first. It never writes "1".
                                // Without the condition, the row keeps its stored value.
                                if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7") && !MPRibbonControlMenu && chkEnableIconAndText.Checked)
                                {
                                    dr["PreferenceValue"] = "0";
                                }
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsShowGrid")
                            {
                                if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7")) continue;
                                dr["PreferenceValue"] = (chkShowGrid.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsWindowsTheme")
                            {
                                if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7")) continue;
                                dr["PreferenceValue"] = (rbtBestApr.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsPartialTrade")
                            {
                                dr["PreferenceValue"] = (chkPartialTrade.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsIntegratedNetPositionDynamicDealer")
                            {
                                // The integrated net-position checkbox feeds two keys. The
                                // DynamicDealer key is written only when DealerInfo.ClientType
                                // equals "A", and the plain key only when it does not. The key
                                // that is skipped keeps its old value.
                                if (!EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A")) continue;
                                dr["PreferenceValue"] = (chkMarketDepth.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsIntegratedNetPosition")
                            {
                                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A")) continue;
                                dr["PreferenceValue"] = (chkMarketDepth.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsSortingByClientName")
                            {
                                // Client name and client code sorting each write their own flag
                                // from separate radio buttons.
                                dr["PreferenceValue"] = (rdbClientName.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsSortingByClientCode")
                            {
                                dr["PreferenceValue"] = (rdbClientCode.Checked) ? "1" : "0";
                            }

                            else if (dr["PreferenceKey"].ToString() == "IsQuickChart")
                            {
                                dr["PreferenceValue"] = (rbtChartQuick.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsOnlyMyOrders")
                            {
                                // For client type "A", IsOnlyMyOrders is always reset to "0"
                                // regardless of any control. For other client types the row is
                                // left unchanged.
                                if (!EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A")) continue;
                                dr["PreferenceValue"] = "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "ExpiryorDaily")
                            {
                                // The row is skipped when no periodicity item is selected, because
                                // Convert.ToString of a null item gives an empty string. Otherwise
                                // the item's string form is stored.
                                if (String.IsNullOrEmpty(Convert.ToString(cboPeriodicity.SelectedItem))) continue;
                                dr["PreferenceValue"] = Convert.ToString(cboPeriodicity.SelectedItem);
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsOrderPlaceBy")
                            {
                                dr["PreferenceValue"] = (rdbSelf.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsIVROrderBook")
                            {
                                // The IVR order book, trade book, net position, client margin and
                                // client dashboard keys are written only for client type "A".
                                // Other client types keep their stored values for all five.
                                if (!EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A")) continue;
                                dr["PreferenceValue"] = (chkIVROrderBook.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsIVRTradeBook")
                            {
                                if (!EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A")) continue;
                                dr["PreferenceValue"] = (chkIVRTradeBook.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsIVRNetPosition")
                            {
                                if (!EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A")) continue;
                                dr["PreferenceValue"] = (chkIVRNetPosition.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsClientMargin")
                            {
                                if (!EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A")) continue;
                                dr["PreferenceValue"] = (chkIVRClientMargin.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsIVRClientDashboard")
                            {
                                if (!EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A")) continue;
                                dr["PreferenceValue"] = (chkIVRClientDashboard.Checked) ? "1" : "0";
                            }

                            else if (dr["PreferenceKey"].ToString() == "IsSmartSearchOn")
                            {
                                dr["PreferenceValue"] = (chkSmartSearch.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsStopAutoSuggestionForClientSearch")
                            {
                                dr["PreferenceValue"] = (chkStopAutoSuggestionForClientSearch.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsHistoryPacketFromService")
                            {
                                // The history-packet keys and IsAsciiFeedStructure are always set
                                // to "1", with no control involved, so any other stored value is
                                // replaced on every save.
                                dr["PreferenceValue"] = "1";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsDepthHistoryPacketFromService")
                            {
                                dr["PreferenceValue"] = "1";
                            }
                            else if (dr["PreferenceKey"].ToString() == "FTLiteMarginReq")
                            {
                                // FTLiteMarginReq is written only for trading source "7", and
                                // IsMarginReq only for other sources. Both come from the
                                // margin-requirement checkbox.
                                if (!EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7")) continue;
                                dr["PreferenceValue"] = (chkMarginReq.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsMarginReq")
                            {
                                if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7")) continue;
                                dr["PreferenceValue"] = (chkMarginReq.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsAsciiFeedStructure")
                            {
                                dr["PreferenceValue"] = "1";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsApplyColorOnSecurityAlert")
                            {
                                dr["PreferenceValue"] = (chkDisplayColorOnSecurityAlert.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsCompleteRowColorOnSecurityAlert")
                            {
                                dr["PreferenceValue"] = (chkCompleteRowColorOnSecurityAlert.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsLoadNetPosition")
                            {
                                dr["PreferenceValue"] = (chkLoadNetPosition.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsFTLiteMarginAnalysis")
                            {
                                // The margin-analysis and day-high-low-scan pairs follow the same
                                // split as the other trading-source pairs. The FTLite key is
                                // written for source "7", the plain key otherwise, and each pair
                                // is fed by one checkbox.
                                if (!EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7")) continue;
                                dr["PreferenceValue"] = (chkMarginAnalysis.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsMarginAnalysis")
                            {
                                if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7")) continue;
                                dr["PreferenceValue"] = (chkMarginAnalysis.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsDisableResearchCall")
                            {
                                dr["PreferenceValue"] = (chkDisableResearchCall.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsKeepOpenMySqlConnection")
                            {
                                dr["PreferenceValue"] = (chkKeepOpenMySqlConnection.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "OpenOutSideMarketPicture")
                            {
                                dr["PreferenceValue"] = (chkOutSideMarketPicture.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "IsSmartSearchOnSymbol")
                            {
                                dr["PreferenceValue"] = (chkSmartSearchSymbol.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "FTLiteDayHighLowScan")
                            {
                                if (!EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7")) continue;
                                dr["PreferenceValue"] = (chkDayHighLowScan.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "DayHighLowScan")
                            {
                                if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7")) continue;
                                dr["PreferenceValue"] = (chkDayHighLowScan.Checked) ? "1" : "0";
                            }
                            else if (dr["PreferenceKey"].ToString() == "CombinedNPM2MBestLTP")
                            {
                                // This key is fed by the combined net-position preferred-exchange
                                // checkbox.
                                dr["PreferenceValue"] = (chkCombinedNetpositionPreferredExch.Checked) ? "1" : "0";
                            }
                        }
                    }

                    // This method does not persist anything. The edited table is handed back to
                    // the caller.
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed order-book ID conversion, is shown as a message
                // and returns null. Rows that were already edited before the failure keep their
                // new values in the table.
                CommonUtility.ShowMessage(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Gets the default general details.
        /// </summary>
        private void GetDefaultGeneralDetails()
        {
            DataSet ds = null;

            try
            {
                // If the data-access object is null, the method returns without loading anything
                // and without a message.
                if (_preferencesDAL != null)
                {

                    ds = _preferencesDAL.GetDefaultGeneralDetails();

                    // Only the first table of the data set is used. A missing data set, no tables
                    // or an empty first table leave the controls as they were, with no message.
                    if (ds != null && ds.Tables != null && ds.Tables.Count > 0)
                    {
                        DataTable dt = ds.Tables[0];
                        if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
                        {
                            // The defaults are handed to PopulateGeneralDetails. This method does
                            // not write them into the preferences table itself.
                            PopulateGeneralDetails(dt);
                        }

                    }

                }
            }
            catch (Exception exception)
            {
                // A failure is reported only as a message. The method returns nothing, so the
                // caller cannot tell whether the defaults were loaded.
                CommonUtility.ShowMessage(exception.Message);
            }
        }
    }
}
