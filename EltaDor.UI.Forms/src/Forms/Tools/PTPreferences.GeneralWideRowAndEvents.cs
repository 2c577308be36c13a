/*
 * Loads the stored general and event preferences into the controls of the preferences form.
 * PopulateGeneralDetails1 reads one wide row with one column per setting, and each setting is
 * applied only when its column is not DBNull. Several later blocks override earlier ones,
 * depending on the trading source, the client type and the account reference codes, so the order
 * of the steps decides the final state of a control. The event methods share the _eventDetailTable
 * field in two layouts. The methods ending in "1" read or write a wide row keyed by PTEventName,
 * one column per flag. The others read or write key/value rows with EventName, PreferenceKey and
 * PreferenceValue columns.
 */
#region USING DIRECTIVES
using System;
using System.Data;
using System.Windows;
using System.Windows.Forms;

using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using System.Linq;
#endregion
namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Purpose:                For preference Functions and UI.
    /// </summary>
    public partial class PTPreferences : ThemeBaseForm
    {       
        /// <summary>
        /// Setting values on UI from dataset
        /// </summary>
        /// <param name="generalDetailTable">DataTable</param>
        private void PopulateGeneralDetails1(DataTable generalDetailTable)
        {

            // Reading a column that the table lacks throws ArgumentException, and a value that
            // cannot be converted makes Convert throw. Every exception is caught below and
            // rethrown as a plain Exception that keeps only the message. A throw partway through
            // leaves the controls already set in place and skips every later setting.
            try
            {
                // Only the first row is read; any further rows are ignored. A null or empty table
                // leaves every control exactly as it was.
                if (generalDetailTable != null && generalDetailTable.Rows != null && generalDetailTable.Rows.Count > 0)
                {
                    DataRow currentDataRow = generalDetailTable.Rows[0];
                    if (currentDataRow != null)
                    {
                        // Every setting follows the same pattern: a DBNull column is skipped, so
                        // the control keeps its current value (the designer default on a fresh
                        // form) instead of being cleared.
                        if (currentDataRow["IsSurveillanceComputationOnline"] != DBNull.Value)
                        {
                            rdbOnline.Checked = Convert.ToBoolean(currentDataRow["IsSurveillanceComputationOnline"]);
                        }

                        // Online and fixed-interval computation are each set from their own
                        // column. A row with both flags true or both false is applied as stored,
                        // with no reconciliation here.
                        if (currentDataRow["IsSurveillanceComputationInFixedIntervals"] != DBNull.Value)
                        {
                            rdbFixedIntervals.Checked = Convert.ToBoolean(currentDataRow["IsSurveillanceComputationInFixedIntervals"]);
                        }

                        // The && makes Convert.ToInt32 run only on a non-null value. For example,
                        // 15 puts "15" in the textbox, while -5 is skipped and the old text stays.
                        // Text that is not numeric throws and reaches the catch below.
                        if (currentDataRow["SurveillanceComputationFixedIntervalTime"] != DBNull.Value && Convert.ToInt32(currentDataRow["SurveillanceComputationFixedIntervalTime"]) >= 0)
                        {
                            txtIntervalMinutes.Text = currentDataRow["SurveillanceComputationFixedIntervalTime"].ToString();
                        }

                        if (currentDataRow["IsShowDataWindow"] != DBNull.Value)
                        {
                            chkShowDataWindow.Checked = Convert.ToBoolean(currentDataRow["IsShowDataWindow"]);
                        }

                        if (currentDataRow["IsShowAllOptionInReports"] != DBNull.Value)
                        {
                            chkShowAllOptionInReports.Checked = Convert.ToBoolean(currentDataRow["IsShowAllOptionInReports"]);
                        }

                        if (currentDataRow["IsTrendColorBasedOnPrice"] != DBNull.Value)
                        {
                            rdbPrice.Checked = Convert.ToBoolean(currentDataRow["IsTrendColorBasedOnPrice"]);
                        }

                        if (currentDataRow["IsTrendColorBasedOnVolumn"] != DBNull.Value)
                        {
                            rdbVolume.Checked = Convert.ToBoolean(currentDataRow["IsTrendColorBasedOnVolumn"]);
                        }

                        if (currentDataRow["TimeFormat"] != DBNull.Value && !string.IsNullOrEmpty(currentDataRow["TimeFormat"].ToString()))
                        {
                            // The stored text is matched literally. "12" selects index 0 and "24"
                            // selects index 1. Any other non-empty value, such as "09", leaves the
                            // current selection unchanged.
                            if (currentDataRow["TimeFormat"].ToString() == "12")
                            {
                                cboTimeFormat.SelectedIndex = 0;
                            }
                            else if (currentDataRow["TimeFormat"].ToString() == "24")
                            {
                                cboTimeFormat.SelectedIndex = 1;
                            }
                        }

                        // Zero and negative IDs are skipped. A positive ID is assigned as
                        // SelectedValue, so it selects an item only if it matches a value in the
                        // combo's bound data.
                        if (currentDataRow["OpenOrderBookWithID"] != DBNull.Value && Convert.ToInt32(currentDataRow["OpenOrderBookWithID"]) > 0)
                        {
                            cboOrderBookOpen.SelectedValue = Convert.ToInt32(currentDataRow["OpenOrderBookWithID"]);
                        }

                        if (currentDataRow["IsBasketTradingOnlineCalculations"] != DBNull.Value)
                        {
                            chkBasketTrading.Checked = Convert.ToBoolean(currentDataRow["IsBasketTradingOnlineCalculations"]);
                        }

                        if (currentDataRow["IsCloseAllWindowsOnLogOff"] != DBNull.Value)
                        {
                            chkCloseLogOff.Checked = Convert.ToBoolean(currentDataRow["IsCloseAllWindowsOnLogOff"]);
                        }

                        // An empty or DBNull exchange leaves the combo text as it was; otherwise
                        // the stored text is shown as is.
                        if (currentDataRow["Exchange"] != DBNull.Value && !string.IsNullOrEmpty(currentDataRow["Exchange"].ToString()))
                        {
                            cboExchange.Text = currentDataRow["Exchange"].ToString();
                        }

                        //will show in  ftlitegeneral section
                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            // When the trading source is "7", the grid flag comes from
                            // IsFTLiteShowGrid and IsShowGrid is not read. For any other source,
                            // only IsShowGrid is read.
                            if (currentDataRow["IsFTLiteShowGrid"] != DBNull.Value)
                            {
                                chkShowGrid.Checked = Convert.ToBoolean(currentDataRow["IsFTLiteShowGrid"]);
                            }
                        }
                        else if (currentDataRow["IsShowGrid"] != DBNull.Value)//#789
                        {
                            chkShowGrid.Checked = Convert.ToBoolean(currentDataRow["IsShowGrid"]);//#789
                        }//#789
                        // The client name and client code sort options are each set from their own
                        // column, in this order. Whatever the second assignment leaves checked is
                        // the final state.
                        if (currentDataRow["IsSortingByClientName"] != DBNull.Value)
                        {
                            rdbClientName.Checked = Convert.ToBoolean(currentDataRow["IsSortingByClientName"]);
                        }


                        if (currentDataRow["IsSortingByClientCode"] != DBNull.Value)
                        {
                            rdbClientCode.Checked = Convert.ToBoolean(currentDataRow["IsSortingByClientCode"]); ;
                        }

                        if (currentDataRow["IsOnlyMYOrders"] != DBNull.Value)
                        {
                            chkMyOrder.Checked = Convert.ToBoolean(currentDataRow["IsOnlyMYOrders"]);
                            // For client type "A", My Orders is forced off and disabled. This
                            // override sits inside the null check, so when IsOnlyMYOrders is
                            // DBNull the checkbox keeps its state and stays enabled.
                            if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                            {
                                chkMyOrder.Enabled = false;
                                chkMyOrder.Checked = false;
                            }
                        }
                        //will show in  ftlitegeneral section
                        if (currentDataRow["ExpiryorDaily"] != DBNull.Value)
                        {
                            // IndexOf returns -1 when the stored text is not one of the combo
                            // items. Assigning -1 clears the selection instead of keeping the
                            // previous one.
                            cboPeriodicity.SelectedIndex = cboPeriodicity.Items.IndexOf(Convert.ToString(currentDataRow["ExpiryorDaily"]));

                        }
                        // This is the first time IsOrderPlaceBy is applied: true checks Self and
                        // false checks All. The MYBOOK block and the trading source "7" block
                        // below can still override it.
                        if (currentDataRow["IsOrderPlaceBy"] != DBNull.Value)
                        {
                            if (Convert.ToBoolean(currentDataRow["IsOrderPlaceBy"]))
                            {
                                rdbSelf.Checked = true;
                                rdbAll.Checked = false;
                            }
                            else
                            {
                                rdbAll.Checked = true;
                                rdbSelf.Checked = false;
                            }
                        }

                        //when this key is found set IsOrderPlaceBy checked and disable Radio button "AB/Exchange/Client/FTI" and "Self/SelfAll-C-F/Selef/CommonBroker"
                        if (EltaDorApplication.DealerInfo.AccRefCodeList.Contains("MYBOOK"))
                        {
                            // When the account reference codes contain "MYBOOK", Self is forced on
                            // and both radios are locked. Market depth is also forced off and
                            // disabled. The market depth block further down is skipped under
                            // MYBOOK, so this state is not undone there.
                            rdbSelf.Checked = true;
                            rdbAll.Checked = false;
                            rdbAll.Enabled = false;
                            rdbSelf.Enabled = false;

                            //holding calculation is toggled - Market_Depth
                            //On /Off - Off holding calculation
                            //On  - toggled Off-Market_Depth
                            //Off - toggled On-Market_Depth
                            chkMarketDepth.Checked = false;
                            chkMarketDepth.Enabled = false;
                        }
                        else
                        {
                            // Without MYBOOK, the same IsOrderPlaceBy mapping is applied again.
                            // Both radios are then re-enabled, which undoes a lock left by an
                            // earlier load on the same form.
                            if (currentDataRow["IsOrderPlaceBy"] != DBNull.Value)
                            {
                                if (Convert.ToBoolean(currentDataRow["IsOrderPlaceBy"]))
                                {
                                    rdbSelf.Checked = true;
                                    rdbAll.Checked = false;
                                }
                                else
                                {
                                    rdbAll.Checked = true;
                                    rdbSelf.Checked = false;
                                }
                            }

                            rdbAll.Enabled = true;
                            rdbSelf.Enabled = true;

                        }

                        // This runs after the MYBOOK block and wins over it. With trading source
                        // "7", All is always checked and both radios are disabled, whatever the
                        // row or the reference codes say. For example, MYBOOK present plus source
                        // "7" ends with All checked, not Self.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            rdbAll.Checked = true;
                            rdbSelf.Checked = false;
                            rdbAll.Enabled = false;
                            rdbSelf.Enabled = false;
                        }

                        //will show in  ftlitegeneral section
                        //this check is for displaying bestValue on window (for rublax Arctica theme for FTLite)
                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            // With trading source "7" the theme comes from FTLiteWindowsTheme,
                            // otherwise from IsWindowsTheme. True checks rbtBestApr and false
                            // checks rbtBestPerf; both radios are written so exactly one is
                            // checked.
                            if (currentDataRow["FTLiteWindowsTheme"] != DBNull.Value)
                            {
                                if (Convert.ToBoolean(currentDataRow["FTLiteWindowsTheme"]))
                                {
                                    rbtBestPerf.Checked = false;
                                    rbtBestApr.Checked = true;
                                }
                                else
                                {
                                    rbtBestPerf.Checked = true;
                                    rbtBestApr.Checked = false;
                                }
                            }
                        }
                        else if (currentDataRow["IsWindowsTheme"] != DBNull.Value)
                        {
                            if (Convert.ToBoolean(currentDataRow["IsWindowsTheme"]))
                            {
                                rbtBestPerf.Checked = false;
                                rbtBestApr.Checked = true;
                            }
                            else
                            {
                                rbtBestPerf.Checked = true;
                                rbtBestApr.Checked = false;
                            }
                        }

                        if (currentDataRow["IsQuickChart"] != DBNull.Value)
                        {
                            // True selects quick chart and false selects detailed chart; both
                            // radios are written explicitly.
                            if (Convert.ToBoolean(currentDataRow["IsQuickChart"]))
                            {
                                rbtChartQuick.Checked = true;
                                rbtChartDetails.Checked = false;
                            }
                            else
                            {
                                rbtChartQuick.Checked = false;
                                rbtChartDetails.Checked = true;
                            }
                        }

                        //New IVR UI is added.If any modification will need to be made , 
                        //please ensure all parameters are checked for ISIVR{Specific One} && FOR ALL
                        //Flags IsIVRClientDashboard,IsIVROrderBook, IsIVRTradeBook, IsIVRNetPosition, IsClientMargin
                        //Since the Preference settings are added in 2 seperate modules 

                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                        {
                            // The IVR flags are read only for client type "A", and they can only
                            // turn a checkbox on. A false or DBNull value leaves a box already
                            // checked as it was, so these boxes are never cleared here.
                            if (currentDataRow["IsIVRClientDashboard"] != DBNull.Value && Convert.ToBoolean(currentDataRow["IsIVRClientDashboard"]))
                            {
                                chkIVRClientDashboard.Checked  = true;
                            }

                            if (currentDataRow["IsIVROrderBook"] != DBNull.Value && Convert.ToBoolean(currentDataRow["IsIVROrderBook"]))
                            {
                                chkIVROrderBook.Checked = true;
                            }

                            if (currentDataRow["IsIVRTradeBook"] != DBNull.Value && Convert.ToBoolean(currentDataRow["IsIVRTradeBook"]))
                            {
                                chkIVRTradeBook.Checked = true;
                            }

                            if (currentDataRow["IsIVRNetPosition"] != DBNull.Value && Convert.ToBoolean(currentDataRow["IsIVRNetPosition"]))
                            {
                                chkIVRNetPosition.Checked = true;
                            }

                            if (currentDataRow["IsClientMargin"] != DBNull.Value && Convert.ToBoolean(currentDataRow["IsClientMargin"]))
                            {
                                chkIVRClientMargin.Checked = true;
                            }

                        }

                        // Partial trade is also only ever switched on here. A stored false does
                        // not uncheck it.
                        if (currentDataRow["IsPartialTrade"] != DBNull.Value && Convert.ToBoolean(currentDataRow["IsPartialTrade"]))
                        {
                            chkPartialTrade.Checked = true;
                        }

                        // Market depth is handled only without MYBOOK, because the MYBOOK block
                        // already locked it off. Client type "A" reads
                        // IsIntegratedNetPositionDynamicDealer; every other client type reads
                        // IsIntegratedNetPosition.
                        if (!EltaDorApplication.DealerInfo.AccRefCodeList.Contains("MYBOOK"))
                        {
                            if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                            {
                                if (currentDataRow["IsIntegratedNetPositionDynamicDealer"] != DBNull.Value)
                                {
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        // With trading source "7", market depth is forced on and
                                        // disabled whatever the stored flag holds. This happens
                                        // only when the column is not DBNull; otherwise the
                                        // checkbox is untouched.
                                        chkMarketDepth.Checked = true;
                                        chkMarketDepth.Enabled = false;
                                    }
                                    else
                                    {
                                        chkMarketDepth.Checked = Convert.ToBoolean(currentDataRow["IsIntegratedNetPositionDynamicDealer"]);
                                    }
                                }
                            }
                            else if (currentDataRow["IsIntegratedNetPosition"] != DBNull.Value)
                            {
                                // This mirrors the client type "A" branch for other client types,
                                // with the same trading source "7" override.
                                if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                {
                                    chkMarketDepth.Checked = true;
                                    chkMarketDepth.Enabled = false;
                                }
                                else
                                {
                                    chkMarketDepth.Checked = Convert.ToBoolean(currentDataRow["IsIntegratedNetPosition"]);
                                }
                            }
                        }


                        // Open order form with market order is set directly from
                        // DefaultMarketOrder, with no source or client-type override.
                        if (currentDataRow["DefaultMarketOrder"] != DBNull.Value)
                        {
                            chkOpenOrderFormWithMarketOrder.Checked = Convert.ToBoolean(currentDataRow["DefaultMarketOrder"]);
                        }

                        if (currentDataRow["NetPositionwithData"] != DBNull.Value)
                        {
                            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                            {
                                // With trading source "7", net position with data is forced on and
                                // locked, ignoring the stored value. The override still needs the
                                // column to be non-null.
                                chkNetPositionWithData.Checked = true;
                                chkNetPositionWithData.Enabled = false;
                            }
                            else
                            {
                                chkNetPositionWithData.Checked = Convert.ToBoolean(currentDataRow["NetPositionwithData"]);
                            }
                        }

                        if (currentDataRow["IsAssetReportwithdata"] != DBNull.Value)
                        {
                            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                            {
                                // Unlike net position, the asset report is forced on for trading
                                // source "7" but stays enabled, so the user can still change it.
                                chkAssetsReportWithData.Checked = true;
                            }
                            else
                            {
                                chkAssetsReportWithData.Checked = Convert.ToBoolean(currentDataRow["IsAssetReportwithdata"]);
                            }
                        }


                        if (currentDataRow["MTMPopUp"] != DBNull.Value)
                        {
                            // The MTM popup and market price from service flags below are copied
                            // straight from their columns, with no override.
                            chkMTMPopupMessage.Checked = Convert.ToBoolean(currentDataRow["MTMPopUp"]);
                        }

                        if (currentDataRow["GetMarketPriceFromService"] != DBNull.Value)
                        {
                            chkMarketPriceFromService.Checked = Convert.ToBoolean(currentDataRow["GetMarketPriceFromService"]);
                        }

                        if (currentDataRow["IsMessageBarOnlyMyOrder"] != DBNull.Value)
                        {
                            //message bar related stuffs should be skipped for FTlite
                            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                            {
                                // Convert.ToBoolean(0) is false, so with trading source "7" this
                                // checkbox is always unchecked when the column is non-null. It is
                                // not disabled.
                                chkMessageBarOnlyMyOrder.Checked = Convert.ToBoolean(0);// should be 'FALSE'
                            }
                            else
                            {
                                chkMessageBarOnlyMyOrder.Checked = Convert.ToBoolean(currentDataRow["IsMessageBarOnlyMyOrder"]);
                            }
                        }
                        // Dynamic client margin update and auto online backup on logout are copied
                        // straight from their columns.
                        if (currentDataRow["IsDynamicUpdateClientMargin"] != DBNull.Value)
                        {
                            chkDynamicUpdateClientMargin.Checked = Convert.ToBoolean(currentDataRow["IsDynamicUpdateClientMargin"]);
                        }

                        if (currentDataRow["IsAutoOnlineBackUponlogout"] != DBNull.Value)
                        {
                            chkAutoOnlineBackup.Checked = Convert.ToBoolean(currentDataRow["IsAutoOnlineBackUponlogout"]);
                        }

                        // As with the other checks in this method, the trading source is trimmed
                        // before it is compared.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            // With trading source "7" the default security alert comes from
                            // FTLiteDefaultSecurityAlert; otherwise IsDefaultSecurityAlert is
                            // read.
                            if (currentDataRow["FTLiteDefaultSecurityAlert"] != DBNull.Value)
                            {
                                chkDefaultSecurityAlert.Checked = Convert.ToBoolean(currentDataRow["FTLiteDefaultSecurityAlert"]);
                            }
                        }
                        else if (currentDataRow["IsDefaultSecurityAlert"] != DBNull.Value)
                        {
                            chkDefaultSecurityAlert.Checked = Convert.ToBoolean(currentDataRow["IsDefaultSecurityAlert"]);
                        }


                        if (currentDataRow["IsDefaultSecurityAlertPopUp"] != DBNull.Value)
                        {
                            // The security alert tooltip and the tree view in net position are
                            // copied directly, for every trading source.
                            chkMarketWatchTooltipOnSecurityAlert.Checked = Convert.ToBoolean(currentDataRow["IsDefaultSecurityAlertPopUp"]);
                        }

                        if (currentDataRow["IsDisplayTreeViewInNP"] != DBNull.Value)
                        {
                            chkDisplayTreeViewInNP.Checked = Convert.ToBoolean(currentDataRow["IsDisplayTreeViewInNP"]);

                        }

                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            // With trading source "7" this reads IsChartSelection; every other
                            // source reads FTIsChartSelection. Keep this mapping in mind when
                            // adding a column.
                            if (currentDataRow["IsChartSelection"] != DBNull.Value)
                            {
                                chkChartSelection.Checked = Convert.ToBoolean(currentDataRow["IsChartSelection"]);

                            }
                        }
                        else if (currentDataRow["FTIsChartSelection"] != DBNull.Value)
                        {
                            chkChartSelection.Checked = Convert.ToBoolean(currentDataRow["FTIsChartSelection"]);

                        }

                        //added to read entries from dynamic or dealer branch order from table for stand alone and enterprise 
                        if (currentDataRow["IsBestPriceOrderFormDPH"] != DBNull.Value)
                        {
                            // Only the radio that matches the value is set to true; the other one
                            // is not cleared here. The two columns are therefore expected to share
                            // a container that unchecks its siblings.
                            if (Convert.ToBoolean(currentDataRow["IsBestPriceOrderFormDPH"]))
                            {
                                rdbDPHBestPriceExch.Checked = true;
                            }
                            else
                            {
                                rdbDPHNSEExch.Checked = true;
                            }

                        }

                        if (currentDataRow["IsSmartSearchOn"] != DBNull.Value)
                        {
                            // When ConfigurationService.IsWindowXP is true, the smart search value
                            // is not applied and the checkbox keeps its current state.
                            if (ConfigurationService.IsWindowXP == false)   //#545
                            {
                                chkSmartSearch.Checked = Convert.ToBoolean(currentDataRow["IsSmartSearchOn"]);
                            }
                        }


                        // The client search auto-suggestion and the two history packet flags are
                        // copied directly from their columns.
                        if (currentDataRow["IsStopAutoSuggestionForClientSearch"] != DBNull.Value)
                        {
                            chkStopAutoSuggestionForClientSearch.Checked = Convert.ToBoolean(currentDataRow["IsStopAutoSuggestionForClientSearch"]);

                        }
                        if (currentDataRow["IsHistoryPacketFromService"] != DBNull.Value)
                        {
                            chkHistoryPacketFromService.Checked = Convert.ToBoolean(currentDataRow["IsHistoryPacketFromService"]);

                        }
                        if (currentDataRow["IsDepthHistoryPacketFromService"] != DBNull.Value)
                        {
                            chkHistoryDepthPacketFromService.Checked = Convert.ToBoolean(currentDataRow["IsDepthHistoryPacketFromService"]);
                        }

                        //the margin req in ft lite should be dependent on a database field since it will not be confirmed until it goes for live testing
                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            // With trading source "7" margin requirement comes from
                            // FTLiteMarginReq; for any other source it comes from IsMarginReq.
                            if (currentDataRow["FTLiteMarginReq"] != DBNull.Value)
                            {
                                chkMarginReq.Checked = Convert.ToBoolean(currentDataRow["FTLiteMarginReq"]);
                            }
                        }
                        else if (currentDataRow["IsMarginReq"] != DBNull.Value)
                        {
                            chkMarginReq.Checked = Convert.ToBoolean(currentDataRow["IsMarginReq"]);
                        }

                        // The ASCII feed structure and both security alert colour flags are copied
                        // directly.
                        if (currentDataRow["IsAsciiFeedStructure"] != DBNull.Value)
                        {
                            chkAsciiFeedStructure.Checked = Convert.ToBoolean(currentDataRow["IsAsciiFeedStructure"]);
                        }

                        if (currentDataRow["IsApplyColorOnSecurityAlert"] != DBNull.Value)//#837
                        {
                            chkDisplayColorOnSecurityAlert.Checked = Convert.ToBoolean(currentDataRow["IsApplyColorOnSecurityAlert"]);
                        }

                        if (currentDataRow["IsCompleteRowColorOnSecurityAlert"] != DBNull.Value)//#837
                        {
                            chkCompleteRowColorOnSecurityAlert.Checked = Convert.ToBoolean(currentDataRow["IsCompleteRowColorOnSecurityAlert"]);
                        }

                        // Load net position is copied directly from its column.
                        if (currentDataRow["IsLoadNetPosition"] != DBNull.Value)
                        {
                            chkLoadNetPosition.Checked = Convert.ToBoolean(currentDataRow["IsLoadNetPosition"]);

                        }

                        //the margin analysis in ft lite should be dependent on a database field since it will not be confirmed until it goes for live testing
                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            // Margin analysis follows the same split: FTLite column for trading
                            // source "7", IsMarginAnalysis otherwise.
                            if (currentDataRow["IsFTLiteMarginAnalysis"] != DBNull.Value)
                            {
                                chkMarginAnalysis.Checked = Convert.ToBoolean(currentDataRow["IsFTLiteMarginAnalysis"]);
                            }
                        }
                        else if (currentDataRow["IsMarginAnalysis"] != DBNull.Value)
                        {
                            chkMarginAnalysis.Checked = Convert.ToBoolean(currentDataRow["IsMarginAnalysis"]);
                        }

                        // The research call, connection and outside market picture flags below are
                        // copied directly from their columns.
                        if (currentDataRow["IsDisableResearchCall"] != DBNull.Value)
                        {
                            chkDisableResearchCall.Checked = Convert.ToBoolean(currentDataRow["IsDisableResearchCall"]);
                        }

                        //IRMA-31053
                        if (currentDataRow["IsKeepOpenMySqlConnection"] != DBNull.Value)
                        {
                            chkKeepOpenMySqlConnection.Checked = Convert.ToBoolean(currentDataRow["IsKeepOpenMySqlConnection"]);
                        }

                        //IRMA-31160
                        if (currentDataRow["OpenOutSideMarketPicture"] != DBNull.Value)
                        {
                            chkOutSideMarketPicture.Checked = Convert.ToBoolean(currentDataRow["OpenOutSideMarketPicture"]);
                        }

                        if (currentDataRow["IsSmartSearchOnSymbol"] != DBNull.Value)
                        {
                            // Symbol smart search uses the same IsWindowXP guard as client smart
                            // search; on that path the checkbox is left alone.
                            if (ConfigurationService.IsWindowXP == false)   //#545
                            {
                                chkSmartSearchSymbol.Checked = Convert.ToBoolean(currentDataRow["IsSmartSearchOnSymbol"]);
                            }
                        }

                        //the DayHighLow in ft lite should be dependent on a database field
                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            // Day high/low scan follows the same per-source split, with the FTLite
                            // column for trading source "7".
                            if (currentDataRow["FTLiteDayHighLowScan"] != DBNull.Value)
                            {
                                chkDayHighLowScan.Checked = Convert.ToBoolean(currentDataRow["FTLiteDayHighLowScan"]);
                            }
                        }
                        //for advance trader        
                        else if (currentDataRow["DayHighLowScan"] != DBNull.Value)
                        {
                            chkDayHighLowScan.Checked = Convert.ToBoolean(currentDataRow["DayHighLowScan"]);
                        }

                        //CR_38506
                        if (currentDataRow["CombinedNPM2MBestLTP"] != DBNull.Value)
                        {
                            // The combined net position preferred exchange flag is copied
                            // directly, for every trading source.
                            chkCombinedNetpositionPreferredExch.Checked = Convert.ToBoolean(currentDataRow["CombinedNPM2MBestLTP"]);
                        }


                    }
                }
            }
            catch (ArgumentException argEx)
            {
                // An ArgumentException, such as a column missing from the row, is rethrown as a
                // plain Exception. Callers therefore cannot catch it as ArgumentException.
                throw new Exception(argEx.Message);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Works on the wide event layout: it finds the row for the event shown in cboEvent and
        /// loads its flags into the event checkboxes.
        /// </summary>
        private void UpdateAndPopulateEventPreferences1()
        {

            if (_eventDetailTable != null && _eventDetailTable.Rows != null && _eventDetailTable.Rows.Count > 0)
            {
                // The comparison is ordinal and case-sensitive, so "Order" does not match "order".
                // A DBNull event name is skipped before ToString is called.
                for (int count = 0; count < _eventDetailTable.Rows.Count; count++)
                {
                    DataRow currentDataRow = _eventDetailTable.Rows[count];
                    if (currentDataRow != null && currentDataRow["PTEventName"] != DBNull.Value
                        && currentDataRow["PTEventName"].ToString().Equals(cboEvent.Text))
                    {
                        PopulateEventDetailsForSelectedEvent1(currentDataRow);
                        // Stops at the first match. If event names repeat, only the first row
                        // counts.
                        break;
                    }
                }
                // This runs whenever the table has rows, even when no row matched. In that case
                // the checkboxes still show the previous event's values.
                UpdateEventCheckedState();
            }
        }

        /// <summary>
        /// Works on the key/value event layout, where one event spans several rows with one
        /// PreferenceKey each.
        /// </summary>
        private void UpdateAndPopulateEventPreferences()
        {
            if (_eventDetailTable != null && _eventDetailTable.Rows != null && _eventDetailTable.Rows.Count > 0)
            {
                DataView dv = new DataView(_eventDetailTable);
                // Single quotes in the event name are doubled so the name stays one string literal
                // in the filter expression. For example, O'Brien becomes 'O''Brien'.
                dv.RowFilter = "EventName='" + cboEvent.Text.Replace("'", "''") + "'";
                // ToTable builds a separate DataTable that holds only the matching rows. Both
                // calls below work on that table, not on _eventDetailTable.
                DataTable eventDetailTable = dv.ToTable();
                PopulateEventDetailsForSelectedEvent(eventDetailTable);
                // This runs right after loading. Each key found is written back as "1" or "0" from
                // the checkbox just set, which turns a stored value such as "5" into "1".
                UpdateEventTableCurrentRow(eventDetailTable);
            }
        }

        /// <summary>
        /// This is the wide-layout order event lookup, which must match both the event in
        /// cboOrderEvent and the segment in cboMarketSegment.
        /// </summary>
        private void UpdateAndPopulateOrderEventPreferences1()
        {

            if (_eventDetailTable != null && _eventDetailTable.Rows != null && _eventDetailTable.Rows.Count > 0)
            {
                for (int count = 0; count < _eventDetailTable.Rows.Count; count++)
                {
                    DataRow currentDataRow = _eventDetailTable.Rows[count];
                    // MarketSegment is not null-checked. DBNull.ToString() returns an empty
                    // string, so such a row matches only an empty segment text.
                    if (currentDataRow != null && currentDataRow["PTEventName"] != DBNull.Value
                        && currentDataRow["PTEventName"].ToString().Equals(cboOrderEvent.Text) && currentDataRow["MarketSegment"].ToString().Equals(cboMarketSegment.Text))
                    {
                        PopulateEventDetailsForSelectedOrderEvent1(currentDataRow);
                        break;
                    }
                }
                // Like UpdateEventCheckedState above, this runs even when no row matched the event
                // and segment.
                UpdateOrderEventCheckedState();
            }
        }
        /// <summary>
        /// This has no null check of its own, so _eventDetailTable must be non-null here. Filtering
        /// by event and segment happens inside PopulateEventDetailsForSelectedOrderEvent, while the
        /// update call receives the whole table.
        /// </summary>
        private void UpdateAndPopulateOrderEventPreferences()
        {
            PopulateEventDetailsForSelectedOrderEvent(_eventDetailTable);
            UpdateOrderEventTableCurrentRow(_eventDetailTable);
        }
        /// <summary>
        /// To show event preferences
        /// </summary>
        /// <param name="currentDataRow"></param>

        private void PopulateEventDetailsForSelectedEvent1(DataRow currentDataRow)
        {
            // Copies the four event flags from a wide row into the event checkboxes. A DBNull flag
            // leaves its checkbox unchanged, and a null row changes nothing.
            if (currentDataRow != null)
            {
                if (currentDataRow["OnEvent_Beep"] != DBNull.Value)
                {
                    chkBeep.Checked = Convert.ToBoolean(currentDataRow["OnEvent_Beep"]);
                }
                if (currentDataRow["OnEvent_FlaseMessageBar"] != DBNull.Value)
                {
                    chkFlashMsgBar.Checked = Convert.ToBoolean(currentDataRow["OnEvent_FlaseMessageBar"]);
                }
                if (currentDataRow["OnEvent_MessageBox"] != DBNull.Value)
                {
                    chkMessageBox.Checked = Convert.ToBoolean(currentDataRow["OnEvent_MessageBox"]);
                }
                if (currentDataRow["IsNotificationMessage"] != DBNull.Value)
                {
                    chkNotificationBox.Checked = Convert.ToBoolean(currentDataRow["IsNotificationMessage"]);
                }
            }
        }

        private void PopulateEventDetailsForSelectedEvent(DataTable eventTable)
        {
            // Every row passed in is applied, so the caller must have filtered the table to one
            // event. If a key repeats, the last row wins.
            foreach (DataRow currentDataRow in eventTable.Rows)
            {
                if (currentDataRow != null)
                {
                    // Convert.ToString turns a DBNull key into an empty string, which matches no
                    // case. Unknown keys are ignored.
                    switch (Convert.ToString(currentDataRow["PreferenceKey"]))
                    {
                        case "OnEvent_Beep":
                            // Any value above zero checks the box. For example, "1" or "2" is
                            // true, while "0" or "-1" is false. A DBNull PreferenceValue makes
                            // Convert.ToInt32 throw.
                            chkBeep.Checked = (Convert.ToInt32(currentDataRow["PreferenceValue"]) > 0);
                            break;
                        case "OnEvent_FlaseMessageBar":
                            chkFlashMsgBar.Checked = (Convert.ToInt32(currentDataRow["PreferenceValue"]) > 0);
                            break;
                        case "OnEvent_MessageBox":
                            chkMessageBox.Checked = (Convert.ToInt32(currentDataRow["PreferenceValue"]) > 0);
                            break;
                        case "IsNotificationMessage":
                            chkNotificationBox.Checked = (Convert.ToInt32(currentDataRow["PreferenceValue"]) > 0);
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// This is the order event counterpart of PopulateEventDetailsForSelectedEvent1, with its
        /// own checkboxes and an extra OnEvent_MessageBoxShow flag.
        /// </summary>
        private void PopulateEventDetailsForSelectedOrderEvent1(DataRow currentDataRow)
        {
            if (currentDataRow != null)
            {
                if (currentDataRow["OnEvent_Beep"] != DBNull.Value)
                {
                    chkMsgBeep.Checked = Convert.ToBoolean(currentDataRow["OnEvent_Beep"]);
                }
                if (currentDataRow["OnEvent_FlaseMessageBar"] != DBNull.Value)
                {
                    // OnEvent_FlaseMessageBar maps to chkFlashMsgExch and OnEvent_MessageBox maps
                    // to chkFlashMessage. These differ from the checkbox names used for the plain
                    // event panel.
                    chkFlashMsgExch.Checked = Convert.ToBoolean(currentDataRow["OnEvent_FlaseMessageBar"]);
                }
                if (currentDataRow["OnEvent_MessageBox"] != DBNull.Value)
                {
                    chkFlashMessage.Checked = Convert.ToBoolean(currentDataRow["OnEvent_MessageBox"]);
                }
                if (currentDataRow["OnEvent_MessageBoxShow"] != DBNull.Value)
                {
                    chkMessageBoxShow.Checked = Convert.ToBoolean(currentDataRow["OnEvent_MessageBoxShow"]);
                }
                if (currentDataRow["IsNotificationMessage"] != DBNull.Value)
                {
                    chkNotificationMessage.Checked = Convert.ToBoolean(currentDataRow["IsNotificationMessage"]);
                }
            }
        }
        /// <summary>
        /// This takes the whole key/value table and picks rows itself. A row counts only when its
        /// EventName and MarketSegment equal the texts in cboOrderEvent and cboMarketSegment,
        /// compared ordinally.
        /// </summary>
        private void PopulateEventDetailsForSelectedOrderEvent(DataTable eventTable)
        {
            foreach (DataRow currentDataRow in eventTable.Rows)
            {
                if (currentDataRow != null && currentDataRow != null && currentDataRow["EventName"] != DBNull.Value
                        && currentDataRow["EventName"].ToString().Equals(cboOrderEvent.Text)
                        && currentDataRow["MarketSegment"].ToString().Equals(cboMarketSegment.Text))
                {
                    // The key mapping matches PopulateEventDetailsForSelectedOrderEvent1. A value
                    // above zero checks a box, and a later duplicate key overrides an earlier one.
                    switch (Convert.ToString(currentDataRow["PreferenceKey"]))
                    {
                        case "OnEvent_Beep":
                            chkMsgBeep.Checked = (Convert.ToInt32(currentDataRow["PreferenceValue"]) > 0);
                            break;
                        case "OnEvent_FlaseMessageBar":
                            chkFlashMsgExch.Checked = (Convert.ToInt32(currentDataRow["PreferenceValue"]) > 0);
                            break;
                        case "OnEvent_MessageBox":
                            chkFlashMessage.Checked = (Convert.ToInt32(currentDataRow["PreferenceValue"]) > 0);
                            break;
                        case "OnEvent_MessageBoxShow":
                            chkMessageBoxShow.Checked = (Convert.ToInt32(currentDataRow["PreferenceValue"]) > 0);
                            break;
                        case "IsNotificationMessage":
                            chkNotificationMessage.Checked = (Convert.ToInt32(currentDataRow["PreferenceValue"]) > 0);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// To update event preferences dataTable
        /// </summary>
        /// <param name="dataRow"></param>
        private void UpdateEventTableCurrentRow1(DataRow dataRow)
        {
            // This is the write-back counterpart of PopulateEventDetailsForSelectedEvent1. It
            // stores the current checkbox states as booleans into the same four wide-row columns,
            // and a missing column throws ArgumentException.
            dataRow["OnEvent_Beep"] = chkBeep.Checked;
            dataRow["OnEvent_FlaseMessageBar"] = chkFlashMsgBar.Checked;
            dataRow["OnEvent_MessageBox"] = chkMessageBox.Checked;
            dataRow["IsNotificationMessage"] = chkNotificationBox.Checked;
        }
        private void UpdateEventTableCurrentRow(DataTable eventTable)
        {
            // Every row in the table passed in is overwritten, so it must hold only the current
            // event's rows. That is why the caller passes the filtered copy.
            foreach (DataRow currentDataRow in eventTable.Rows)
            {
                // Unlike the populate method, this calls ToString directly on PreferenceKey. A
                // DBNull key gives an empty string, so that row is left untouched, as are unknown
                // keys.
                switch (currentDataRow["PreferenceKey"].ToString())
                {
                    case "OnEvent_Beep":
                        // Values are written as the strings "1" and "0". The populate method reads
                        // them back with Convert.ToInt32 and a greater-than-zero test, so the
                        // round trip keeps each state.
                        currentDataRow["PreferenceValue"] = chkBeep.Checked ? "1" : "0";
                        break;
                    case "OnEvent_FlaseMessageBar":
                        currentDataRow["PreferenceValue"] = chkFlashMsgBar.Checked ? "1" : "0";
                        break;
                    case "OnEvent_MessageBox":
                        currentDataRow["PreferenceValue"] = chkMessageBox.Checked ? "1" : "0";
                        break;
                    case "IsNotificationMessage":
                        currentDataRow["PreferenceValue"] = chkNotificationBox.Checked ? "1" : "0";
                        break;
                }
            }

        }

        private void UpdateOrderEventTableCurrentRow1(DataRow dataRow)
        {
            // This is the order event counterpart of UpdateEventTableCurrentRow1. It writes the
            // five order event checkbox states as booleans into the matching wide-row columns,
            // using the same column-to-checkbox mapping as
            // PopulateEventDetailsForSelectedOrderEvent1.
            dataRow["OnEvent_Beep"] = chkMsgBeep.Checked;
            dataRow["OnEvent_FlaseMessageBar"] = chkFlashMsgExch.Checked;
            dataRow["OnEvent_MessageBox"] = chkFlashMessage.Checked;
            dataRow["OnEvent_MessageBoxShow"] = chkMessageBoxShow.Checked;
            dataRow["IsNotificationMessage"] = chkNotificationMessage.Checked;
        }
    }
}
