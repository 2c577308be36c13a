/*
 * Handles the OK and Cancel buttons of the preferences form and builds the one-row DataTable of
 * general settings. OK checks the input and persists settings in a fixed order: the MTM flag, then
 * HandleSave, then the trading-account sequence, then the expiry-strategy thread state. After that
 * it updates auto-lock timing, closes the form and refreshes main-window parts that depend on the
 * new values. Cancel calls PreferencesController.GetPreferencesDetail and closes without saving.
 * CreateGeneralDetailTable defines the column schema, and SaveGeneralDetails1 fills one row of
 * that schema from the form's controls, choosing some target columns by trading source and client
 * type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using System.Linq;
using EltaDor.DAL;
using Syncfusion.Windows.Forms;
using EltaDor.UI.CustomControls;


namespace EltaDor.UI.Forms.Tools
{
    public partial class PTPreferences : ThemeBaseForm
    {
        /// <summary>
        /// Each early return leaves the form open, so the user can correct the input. Steps that
        /// have already run are not undone: the MTM flag is written through _preferencesDAL before
        /// HandleSave is called. Any exception, including one from SaveTradingSequence, goes to the
        /// outer catch and is logged. Close has then not been reached.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Captured before any save step so it can be compared with the value after saving
                // at the end. The mini market-depth display is toggled only when this setting
                // actually changed.
                bool oldIsQuickViewMarketDepth = PreferencesController.IsQuickViewMarketDepth;
                // Disclosed quantity is checked only when its checkbox is ticked. A true result
                // from DisclosedQtyCheck stops the whole OK action.
                if (chkDisCloseQtyPer.Checked && DisclosedQtyCheck())
                    return;
                if (chkAutoLockWorkstation.Checked)
                {
                    // Rejects "0", empty text, and anything IsValidNumber does not accept. All of
                    // these get the same "cannot be zero" warning, even when the text is not a
                    // number at all.
                    if (txtMinutes.Text.Equals("0") || txtMinutes.Text.Equals(string.Empty) || string.IsNullOrEmpty(txtMinutes.Text) || !IsValidNumber(txtMinutes.Text))
                    {
                        CommonUtility.ShowMessage("Locking Time cannot be zero.", "PowerTrade", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }
                }
                // The checkbox is stored as an integer flag, 1 when ticked and 0 when not, while
                // the controller gets the plain boolean on the following lines.
                int flagMTMCal = 0;
                if (chkMTMOnlineCalculation.Checked)
                {
                    flagMTMCal = 1;
                }
                else
                {
                    flagMTMCal = 0;
                }
               
                // Persisted before HandleSave. If HandleSave then returns false, this value and
                // IsMTMCalculationUsingTouchLine stay changed even though the form remains open.
                _preferencesDAL.SaveMTMCalculation(flagMTMCal);
                PreferencesController.IsMTMCalculationUsingTouchLine = chkMTMOnlineCalculation.Checked;
                // A false result from HandleSave stops here. The trading sequence, expiry
                // strategy, locking and toolbar steps below are then skipped.
                if (!HandleSave())
                    return;
                // Writes the order of the delivery-type list. Any exception it throws ends the OK
                // action in the outer catch.
                SaveTradingSequence();
                // Must be set before ControlExpiryStrategyTentativePriceCalculation runs. That
                // method compares this controller value with
                // ConfigurationService.isExpiryStrategyEnable to decide whether the thread must
                // restart.
                PreferencesController.IsExpiryStrategyEnable = chkExpiryStrategyEnable.Checked;
                ControlExpiryStrategyTentativePriceCalculation();
                // IsLockingActivityChanged marks that the locking options changed during this
                // session of the form. It is reset to false below, so the dynamic-locking flags
                // are adjusted only once per change.
                if (PreferencesController.IsLockingActivityChanged)
                {   
                    // With auto-lock on, both dynamic locking and the auto-lock start flag are
                    // switched on. With auto-lock off, IsDynamicLocking is cleared only if the
                    // auto-lock checkbox is still ticked; otherwise the flags are left as they
                    // were.
                    if (PreferencesController.IsAutoLockWorkstation.Equals(true))
                    {
                        PreferencesController.IsDynamicLocking = true;
                        PreferencesController.IsAutoLockStart = true;
                    }
                    else if (PreferencesController.IsAutoLockWorkstation.Equals(false))
                    {
                        if (chkAutoLockWorkstation.Checked.Equals(true))
                            PreferencesController.IsDynamicLocking = false;
                    }
                    PreferencesController.IsLockingActivityChanged = false;
                    // The lock deadline is restarted on every successful OK, whether or not the
                    // locking options changed. For example, with LockWorkStationTimeInMinute = 5,
                    // EndTimeAutoLock becomes five minutes after the click.
                    PreferencesController.EndTimeAutoLock = DateTime.Now.AddMinutes(PreferencesController.LockWorkStationTimeInMinute);
                }
                else
                    PreferencesController.EndTimeAutoLock = DateTime.Now.AddMinutes(PreferencesController.LockWorkStationTimeInMinute);

                // When live chat is off in the controller, the main window is told to close it.
                // When it is on, nothing is done here.
                if (!PreferencesController.IsLiveChatOn)
                    EltaDorApplication.MainFormController.CloseLiveChatOff();

                // The form closes before the toolbar and market-depth refresh below. Those steps
                // still run afterwards, reading the form's checkbox values.
                Close();
                // Any exception from detaching these two CheckedChanged handlers is swallowed, so
                // it is never logged as a failure of OK. The same block appears in
                // btnCancel_Click.
                try
                {
                    chkPrefixSubBroker.CheckedChanged -= chkPrefixSubBroker_CheckedChanged;
                    chkLastClient.CheckedChanged -= chkLastClient_CheckedChanged;
                }
                catch
                {

                }
                // The toolbar rule depends on the trading source. For "7", the chkDisplayM2MBPL
                // checkbox decides, but only when inMemoryReportsDataNetposition is true; when
                // that flag is false, neither branch runs and the toolbar is untouched.
                if (ConfigurationService.getTradingSource().Equals("7"))
                {
                    if (!chkDisplayM2MBPL.Checked && ConfigurationService.inMemoryReportsDataNetposition)
                    {
                        EltaDorApplication.MainFormController.HideM2MBPLInSecuritytoolBar();
                    }
                    else if (chkDisplayM2MBPL.Checked && ConfigurationService.inMemoryReportsDataNetposition)
                    {
                        EltaDorApplication.MainFormController.DisplayM2MBPLInSecuritytoolBar();
                        EltaDorApplication.MainFormController.LoadMarginTicker("");
                    }
                }
                else
                {
                    // For other trading sources, a ticked pro-client box with a non-empty combo
                    // text sets the dealer's active client first. The M2M/BPL display below then
                    // depends on that active client.
                    if (chkProClient.Checked && !string.IsNullOrEmpty(cboProClient.Text))
                        EltaDorApplication.DealerInfo.ActiveClient = cboProClient.Text;

                    // With in-memory net-position data off, the M2M/BPL item is hidden. With it
                    // on, the item is shown and the margin ticker loaded only if an active client
                    // exists; with no active client, nothing changes.
                    if (!ConfigurationService.inMemoryReportsDataNetposition)
                    {
                        EltaDorApplication.MainFormController.HideM2MBPLInSecuritytoolBar();
                    }
                    else if (ConfigurationService.inMemoryReportsDataNetposition && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                    {
                        EltaDorApplication.MainFormController.DisplayM2MBPLInSecuritytoolBar();
                        EltaDorApplication.MainFormController.LoadMarginTicker("");
                    }

                }

                // Compares the value captured at the start with the value after HandleSave. For
                // example, false before and true after toggles the mini depth once; an unchanged
                // value leaves it alone.
                if (!oldIsQuickViewMarketDepth.Equals(PreferencesController.IsQuickViewMarketDepth))
                {
                    EltaDorApplication.MainFormController.DisplayHideMiniMDepth();
                }
            }
            catch (Exception Ex)
            {
                // The suffix appended to strMessageString identifies this handler in the log;
                // btnCancel_Click uses a different suffix.
                ErrorLogger.HandleError("btnOK_Click", Ex, strMessageString + "42");
            }
        }

        /// <summary>
        /// Restarts or stops the underlying-scrip thread when the expiry-strategy switch or its
        /// start time differs between ConfigurationService (old values) and PreferencesController
        /// (new values). It writes only expiryStrategyStartTime back to ConfigurationService;
        /// isExpiryStrategyEnable is read here, not written.
        /// </summary>
        private void ControlExpiryStrategyTentativePriceCalculation()
        {
            var isOldOption = ConfigurationService.isExpiryStrategyEnable;
            var isNewOption = PreferencesController.IsExpiryStrategyEnable;
            var OldShowCalenderTime = ConfigurationService.expiryStrategyStartTime;
            var newShowCalenderTIme = PreferencesController.ExpiryStrategyStartTime;
            // Two triggers lead to the same action: a changed enable switch, or an unchanged
            // switch with a changed start time. If neither differs, the thread is not touched.
            if (isNewOption != isOldOption)
            {
                ConfigurationService.expiryStrategyStartTime = PreferencesController.ExpiryStrategyStartTime;
                // When enabled, the thread is always stopped before being started again, so a new
                // start time takes effect. When disabled, it is only stopped.
                if (isNewOption)
                {
                    EltaDorApplication.WatchController.StoptUnderlyingScripThread();
                    EltaDorApplication.WatchController.StartUnderlyingScripForTPThread();
                }
                else
                {
                    EltaDorApplication.WatchController.StoptUnderlyingScripThread();
                }
            }
            else
            {
                // Example: with the option still enabled but the start time changed, the new time
                // is copied into ConfigurationService and the thread is stopped and restarted.
                if (newShowCalenderTIme != OldShowCalenderTime)
                {
                    ConfigurationService.expiryStrategyStartTime = PreferencesController.ExpiryStrategyStartTime;
                    if (isNewOption)
                    {
                        EltaDorApplication.WatchController.StoptUnderlyingScripThread();
                        EltaDorApplication.WatchController.StartUnderlyingScripForTPThread();
                    }
                    else
                    {
                        EltaDorApplication.WatchController.StoptUnderlyingScripThread();
                    }
                }
            }
        }

        /// <summary>
        /// Trading account type sequence saving
        /// </summary>
        private void SaveTradingSequence()
        {
            // Any failure partway through is passed on to the caller. Rows saved before the
            // failure stay saved.
            ArrayList remainingDeliveryTypes = null;
            // This is a reference assignment, not a copy. The Remove calls below therefore shrink
            // _availableDelList itself.
            remainingDeliveryTypes = _availableDelList;
            // Items are saved by their position in the list box, starting at 1. Each saved item is
            // then removed from the remaining list.
            for (int i = 0; i < lstDeliveryType.Items.Count; i++)
            {
                // Example: list box [X, Y] with available types [X, Y, Z] saves X as 1 and Y as 2,
                // and then Z as 0 in the loop below.
                _preferencesDAL.SaveTradingACPreferences(i + 1, Convert.ToString(lstDeliveryType.Items[i]));
                // ArrayList.Remove drops only the first match and does nothing when the text is
                // absent. A list-box item that is not in the available list is still saved with
                // its position.
                remainingDeliveryTypes.Remove(Convert.ToString(lstDeliveryType.Items[i]));
            }
            // Every type left over, meaning one not shown in the list box, is saved with sequence
            // 0.
            for (int i = 0; i < remainingDeliveryTypes.Count; i++)
            {
                _preferencesDAL.SaveTradingACPreferences(0, Convert.ToString(remainingDeliveryTypes[i]));
            }
        }

        /// <summary>
        /// Saves nothing. It calls PreferencesController.GetPreferencesDetail, closes the form, and
        /// then detaches the same two CheckedChanged handlers as the OK path. Exceptions are logged
        /// with this handler's own suffix.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs before Close, so the controller's preference details are fetched again
                // before the form goes away.
                PreferencesController.GetPreferencesDetail();
                Close();
                // Exceptions from detaching the handlers are ignored, as in btnOK_Click.
                try
                {
                    chkPrefixSubBroker.CheckedChanged -= chkPrefixSubBroker_CheckedChanged;
                    chkLastClient.CheckedChanged -= chkLastClient_CheckedChanged;
                }
                catch
                {

                }
            }
            catch (Exception Ex)
            {
                ErrorLogger.HandleError("btnCancel_Click", Ex, strMessageString + "43");
            }
        }

        /// <summary>
        /// Creates the general setting detail DataTable.
        /// </summary>
        /// <returns>DataTable</returns>
        private DataTable CreateGeneralDetailTable()
        {
            try
            {
                // The table name and column names are the keys used when filling the row.
                // SaveGeneralDetails1 writes to columns by name, so renaming one here requires the
                // same change there.
                DataTable oGeneralSettingTable = new DataTable();
                oGeneralSettingTable.TableName = "GeneralPreferences";
                // Column types are resolved with Type.GetType from type names. Values written
                // later are converted to these types by the DataRow; for example, a string
                // interval goes into the Int32 column and 1 or 0 goes into a Boolean column.
                oGeneralSettingTable.Columns.Add("GeneralPreferenceID", Type.GetType("System.Int32"));
                oGeneralSettingTable.Columns.Add("IsDefault", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("EventID", Type.GetType("System.Int32"));
                oGeneralSettingTable.Columns.Add("IsSurveillanceComputationOnline", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsSurveillanceComputationInFixedIntervals", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("SurveillanceComputationFixedIntervalTime", Type.GetType("System.Int32"));
                oGeneralSettingTable.Columns.Add("IsShortCutKeysSchemesBSE", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsShowDataWindow", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsShowAllOptionInReports", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsShowSingleSecurityInfoOnly", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsDifferentWindowsForGraphTypes", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsTrendColorBasedOnPrice", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsTrendColorBasedOnVolumn", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("TimeFormat", Type.GetType("System.String"));
                oGeneralSettingTable.Columns.Add("OpenOrderBookWithID", Type.GetType("System.Int32"));
                oGeneralSettingTable.Columns.Add("OpenOrderBookWithName", Type.GetType("System.String"));
                oGeneralSettingTable.Columns.Add("IsBasketTradingOnlineCalculations", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsCloseAllWindowsOnLogOff", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("Exchange", Type.GetType("System.String"));
                oGeneralSettingTable.Columns.Add("IsFTLiteShowGrid", Type.GetType("System.Boolean"));

                oGeneralSettingTable.Columns.Add("IsShowGrid", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsSortingByClientName", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsSortingByClientCode", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsOnlyMyOrders", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("ExpiryorDaily", Type.GetType("System.String"));
                oGeneralSettingTable.Columns.Add("IsOrderPlaceBy", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsWindowsTheme", Type.GetType("System.Boolean"));

                oGeneralSettingTable.Columns.Add("FTLiteWindowsTheme", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsIVRClientDashboard", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsIVROrderBook", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsIVRTradeBook", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsIVRNetPosition", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsClientMargin", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsPartialTrade", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsQuickChart", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsIntegratedNetPosition", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsIntegratedNetPositionDynamicDealer", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("NetPositionwithData", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsAssetReportwithdata", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("OnlyIVR", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("MTMPopUp", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("DefaultMarketOrder", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("GetMarketPriceFromService", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsMessageBarOnlyMyOrder", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsDynamicUpdateClientMargin", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsAutoOnLineBackUponlogout", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsDefaultSecurityAlert", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsDefaultSecurityAlertPopUp", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsDisplayTreeViewInNP", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsChartSelection", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("FTIsChartSelection", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsBestPriceOrderFormDPH", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsSmartSearchOn", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsHistoryPacketFromService", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsMarginReq", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsAsciiFeedStructure", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsDepthHistoryPacketFromService", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsApplyColorOnSecurityAlert", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsCompleteRowColorOnSecurityAlert", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("FTLiteDefaultSecurityAlert", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsLoadNetPosition", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsStopAutoSuggestionForClientSearch", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsMarginAnalysis", Type.GetType("System.Boolean"));

                oGeneralSettingTable.Columns.Add("IsDisableResearchCall", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsKeepOpenMySqlConnection", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("OpenOutSideMarketPicture", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("DockMiniDepth", Type.GetType("System.Boolean"));

                oGeneralSettingTable.Columns.Add("IsSmartSearchOnSymbol", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("FTLiteMarginReq", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("DayHighLowScan", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("FTLiteDayHighLowScan", Type.GetType("System.Boolean"));

                oGeneralSettingTable.Columns.Add("CombinedNPM2MBestLTP", Type.GetType("System.Boolean"));
                oGeneralSettingTable.Columns.Add("IsFTLiteMarginAnalysis", Type.GetType("System.Boolean"));
                return oGeneralSettingTable;

            }
            catch (System.NullReferenceException ex)
            {
                // Only NullReferenceException is caught. The message is shown to the user and null
                // is returned, and SaveGeneralDetails1 checks for that null.
                CommonUtility.ShowMessage(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Fills the general setting detail DataTable from the form values.
        /// </summary>
        /// <returns>DataTable</returns>
        private DataTable SaveGeneralDetails1()
        {
            try
            {
                // The table is built again on each call, so every call returns a new table with
                // exactly one row, or null.
                DataTable oGeneralDetail = CreateGeneralDetailTable();
                if (oGeneralDetail != null)
                {
                    // Columns that are never assigned below stay DBNull, for example
                    // GeneralPreferenceID, IsDefault, EventID, IsShortCutKeysSchemesBSE,
                    // IsShowSingleSecurityInfoOnly, IsDifferentWindowsForGraphTypes and OnlyIVR.
                    // The same holds for whichever column of each source-dependent or client-type
                    // pair is not chosen.
                    DataRow oGeneralDetailRow = oGeneralDetail.NewRow();
                    oGeneralDetailRow["IsSurveillanceComputationOnline"] = rdbOnline.Checked;
                    oGeneralDetailRow["IsSurveillanceComputationInFixedIntervals"] = rdbFixedIntervals.Checked;
                    // The typed interval is used only with fixed intervals selected and non-empty
                    // trimmed text; otherwise "0" is stored. For example, online mode stores 0
                    // whatever the text box holds.
                    if (rdbFixedIntervals.Checked && !string.IsNullOrEmpty(txtIntervalMinutes.Text.Trim()))
                    {
                        // This string is converted into the Int32 column. Text that cannot be
                        // converted throws, and the catch below shows the message and returns
                        // null.
                        oGeneralDetailRow["SurveillanceComputationFixedIntervalTime"] = txtIntervalMinutes.Text.Trim();
                    }
                    else
                    {
                        oGeneralDetailRow["SurveillanceComputationFixedIntervalTime"] = "0";
                    }
                    oGeneralDetailRow["IsShowDataWindow"] = chkShowDataWindow.Checked;
                    oGeneralDetailRow["IsShowAllOptionInReports"] = chkShowAllOptionInReports.Checked;
                    oGeneralDetailRow["IsTrendColorBasedOnPrice"] = rdbPrice.Checked;
                    oGeneralDetailRow["IsTrendColorBasedOnVolumn"] = rdbVolume.Checked;

                    oGeneralDetailRow["NetPositionwithData"] = chkNetPositionWithData.Checked;
                    oGeneralDetailRow["IsAssetReportwithdata"] = chkAssetsReportWithData.Checked;
                    oGeneralDetailRow["MTMPopUp"] = chkMTMPopupMessage.Checked;
                    oGeneralDetailRow["DefaultMarketOrder"] = chkOpenOrderFormWithMarketOrder.Checked;
                    oGeneralDetailRow["GetMarketPriceFromService"] = chkMarketPriceFromService.Checked;
                    oGeneralDetailRow["IsMessageBarOnlyMyOrder"] = chkMessageBarOnlyMyOrder.Checked;
                    oGeneralDetailRow["IsDynamicUpdateClientMargin"] = chkDynamicUpdateClientMargin.Checked;
                    oGeneralDetailRow["IsAutoOnlineBackUponlogout"] = chkAutoOnlineBackup.Checked;
                    oGeneralDetailRow["IsDefaultSecurityAlert"] = chkDefaultSecurityAlert.Checked;
                    // The same checkbox fills both IsDefaultSecurityAlert and
                    // FTLiteDefaultSecurityAlert, so both columns always get the same value.
                    oGeneralDetailRow["FTLiteDefaultSecurityAlert"] = chkDefaultSecurityAlert.Checked;
                    oGeneralDetailRow["IsDefaultSecurityAlertPopUp"] = chkMarketWatchTooltipOnSecurityAlert.Checked;

                    oGeneralDetailRow["IsDisplayTreeViewInNP"] = chkDisplayTreeViewInNP.Checked;

                    // The radio choice becomes 1 or 0, which the Boolean column converts to true
                    // or false.
                    if (rdbDPHBestPriceExch.Checked)
                    {
                        oGeneralDetailRow["IsBestPriceOrderFormDPH"] = 1;
                    }
                    else
                    {
                        oGeneralDetailRow["IsBestPriceOrderFormDPH"] = 0;
                    }
                    // With trading source "7", chart selection goes to IsChartSelection and
                    // FTIsChartSelection stays DBNull; for any other source, the reverse. The
                    // margin requirement, margin analysis and day high/low scan columns below
                    // follow this same two-way split.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        oGeneralDetailRow["IsChartSelection"] =chkChartSelection.Checked;
                    }
                    else
                    {
                        oGeneralDetailRow["FTIsChartSelection"] = chkChartSelection.Checked;
                    }
                    //Setting Time Format
                    if (cboTimeFormat.Text == "Time in 12-Hour Format")
                        oGeneralDetailRow["TimeFormat"] = "12";
                    else if (cboTimeFormat.Text == "Time in 24-Hour Format")
                        oGeneralDetailRow["TimeFormat"] = "24";

                    //Open Order book with setting
                    if (cboOrderBookOpen.SelectedIndex >= 0 &&
                        Convert.ToInt32(cboOrderBookOpen.SelectedValue) > 0)
                    {
                        // The order-book choice is stored only when an item is selected and its
                        // value converts to a positive integer. Otherwise both OpenOrderBook
                        // columns stay DBNull.
                        oGeneralDetailRow["OpenOrderBookWithID"] = cboOrderBookOpen.SelectedValue;
                        oGeneralDetailRow["OpenOrderBookWithName"] = cboOrderBookOpen.Text;
                    }

                    oGeneralDetailRow["IsBasketTradingOnlineCalculations"] = chkBasketTrading.Checked;

                    oGeneralDetailRow["IsCloseAllWindowsOnLogOff"] = chkCloseLogOff.Checked;

                    // The exchange is stored as the combo's display text, not a selected value.
                    oGeneralDetailRow["Exchange"] = cboExchange.Text;

                    // Trading source "7" writes the FTLite theme and grid columns. Other sources
                    // write IsShowGrid and IsWindowsTheme instead.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        oGeneralDetailRow["FTLiteWindowsTheme"] = rbtBestApr.Checked;
                        oGeneralDetailRow["IsFTLiteShowGrid"] = chkShowGrid.Checked;
                        // When MPRibbonControlMenu is false and chkEnableIconAndText is ticked,
                        // the grid checkbox on the form is forced on. DockMiniDepth is also set to
                        // false, both in ConfigurationService straight away and in the row, so the
                        // configuration changes even before the table is saved.
                        if (!MPRibbonControlMenu && chkEnableIconAndText.Checked)
                        {
                            chkShowGrid.Checked = true;
                            oGeneralDetailRow["IsFTLiteShowGrid"] = chkShowGrid.Checked;
                            ConfigurationService.DockMiniDepth = false;
                            oGeneralDetailRow["DockMiniDepth"] = false;
                        }
                    }
                    else
                    {
                        oGeneralDetailRow["IsShowGrid"] = chkShowGrid.Checked;
                        oGeneralDetailRow["IsWindowsTheme"] = rbtBestApr.Checked;
                    }

                    oGeneralDetailRow["IsPartialTrade"] = chkPartialTrade.Checked;
                    // Client type "A" routes chkMarketDepth to
                    // IsIntegratedNetPositionDynamicDealer; any other type routes it to
                    // IsIntegratedNetPosition. The other column stays DBNull.
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                    {
                        oGeneralDetailRow["IsIntegratedNetPositionDynamicDealer"] = chkMarketDepth.Checked;
                    }
                    else
                    {
                        oGeneralDetailRow["IsIntegratedNetPosition"] = chkMarketDepth.Checked;
                    }
                    oGeneralDetailRow["IsSortingByClientName"] = rdbClientName.Checked;
                    oGeneralDetailRow["IsSortingByClientCode"] = rdbClientCode.Checked;

                    oGeneralDetailRow["IsQuickChart"] = rbtChartQuick.Checked;

                    // IsOnlyMyOrders is written only for client type "A", and then always as
                    // false. For other client types it stays DBNull.
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                    {
                        oGeneralDetailRow["IsOnlyMyOrders"] = false;
                    }


                    // Convert.ToString turns a null selection into an empty string, so with no
                    // periodicity selected ExpiryorDaily stays DBNull.
                    if (!String.IsNullOrEmpty(Convert.ToString(cboPeriodicity.SelectedItem)))
                    {
                        oGeneralDetailRow["ExpiryorDaily"] = Convert.ToString(cboPeriodicity.SelectedItem);
                    }

                    // Both branches reduce to rdbSelf.Checked: true when Self is chosen, false
                    // otherwise.
                    if (rdbSelf.Checked)
                    {
                        oGeneralDetailRow["IsOrderPlaceBy"] = rdbSelf.Checked;
                    }
                    else
                    {
                        oGeneralDetailRow["IsOrderPlaceBy"] = false;
                    }

                    // The IVR and client-margin columns are filled only for client type "A". For
                    // other types they stay DBNull.
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                    {
                        oGeneralDetailRow["IsIVROrderBook"] = chkIVROrderBook.Checked;
                        oGeneralDetailRow["IsIVRTradeBook"] = chkIVRTradeBook.Checked;
                        oGeneralDetailRow["IsIVRNetPosition"] = chkIVRNetPosition.Checked;
                        oGeneralDetailRow["IsClientMargin"] = chkIVRClientMargin.Checked;
                        oGeneralDetailRow["IsIVRClientDashboard"] = chkIVRClientDashboard.Checked;
                    }

                    oGeneralDetailRow["IsSmartSearchOn"] = chkSmartSearch.Checked;
                    oGeneralDetailRow["IsStopAutoSuggestionForClientSearch"] = chkStopAutoSuggestionForClientSearch.Checked;

                    // Both history-packet flags are always stored as true, whatever the form
                    // shows.
                    oGeneralDetailRow["IsHistoryPacketFromService"] = true;
                    oGeneralDetailRow["IsDepthHistoryPacketFromService"] = true;
                    // Trading source "7" stores the margin-requirement box in FTLiteMarginReq;
                    // otherwise it goes in IsMarginReq.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                        oGeneralDetailRow["FTLiteMarginReq"] = chkMarginReq.Checked;
                    else
                        oGeneralDetailRow["IsMarginReq"] = chkMarginReq.Checked;

                    oGeneralDetailRow["IsAsciiFeedStructure"] = chkAsciiFeedStructure.Checked;

                    oGeneralDetailRow["IsApplyColorOnSecurityAlert"] = chkDisplayColorOnSecurityAlert.Checked;
                    oGeneralDetailRow["IsCompleteRowColorOnSecurityAlert"] = chkCompleteRowColorOnSecurityAlert.Checked;
                    oGeneralDetailRow["IsLoadNetPosition"] = chkLoadNetPosition.Checked;

                    if (ConfigurationService.getTradingSource().Equals("7"))
                        oGeneralDetailRow["IsFTLiteMarginAnalysis"] = chkMarginAnalysis.Checked;
                    else
                        oGeneralDetailRow["IsMarginAnalysis"] = chkMarginAnalysis.Checked;

                    oGeneralDetailRow["IsDisableResearchCall"] = chkDisableResearchCall.Checked;
                    oGeneralDetailRow["IsKeepOpenMySqlConnection"] = chkKeepOpenMySqlConnection.Checked;
                    oGeneralDetailRow["OpenOutSideMarketPicture"] = chkOutSideMarketPicture.Checked;

                    oGeneralDetailRow["IsSmartSearchOnSymbol"] = chkSmartSearchSymbol.Checked;
                    if (ConfigurationService.getTradingSource().Equals("7"))
                        oGeneralDetailRow["FTLiteDayHighLowScan"] = chkDayHighLowScan.Checked;
                    else
                        oGeneralDetailRow["DayHighLowScan"] = chkDayHighLowScan.Checked;


                    oGeneralDetailRow["CombinedNPM2MBestLTP"] = chkCombinedNetpositionPreferredExch.Checked;

                    // The row is added only after every assignment has succeeded. Any conversion
                    // failure above skips this line and returns null instead.
                    oGeneralDetail.Rows.Add(oGeneralDetailRow);
                    return oGeneralDetail;
                }
                else
                {
                    // Reached only when CreateGeneralDetailTable returned null, after it has
                    // already shown its own message.
                    return null;
                }
            }
            catch (System.Exception Ex)
            {
                // Any exception, such as a failed column conversion, is shown to the user and
                // reported to the caller as null rather than as a partly filled table.
                CommonUtility.ShowMessage(Ex.Message);
                return null;
            }
        }


    }
}
