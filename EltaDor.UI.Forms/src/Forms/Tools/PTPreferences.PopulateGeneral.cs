/*
 * Copies stored general preferences into this form's controls. PopulateGeneralDetails reads each
 * row of the given table, matches its PreferenceKey column against a fixed set of keys, and sets
 * the matching check box, radio button, combo box or text box from the row's PreferenceValue. Most
 * keys are numeric flags where any value above zero means checked. Several keys apply only under
 * conditions read from ConfigurationService.getTradingSource(), EltaDorApplication.DealerInfo or
 * ConfigurationService.IsWindowXP, and some of those conditions also force a value or disable a
 * control. Rows are applied in table order, so when two rows reach the same control, the later row
 * decides its final state.
 */
using System; // Provides fundamental class libraries including support for data type conversion, string manipulation, managing application domains, console I/O, UUENCODE and UUDECODE conversions, arithmetic and error handling.
using System.Windows.Forms; // Provides classes for creating windows forms and controls that can displays alerts and accepts and coordinates inputs recived through various user interface devices.
using System.Drawing; // Provides access to basic drawing features
using System.IO; // Provides classes for reading and writing data streams
using System.Globalization; // Provides classes that allow the specification of culture information and ethnic calendars for a global market
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using EltaDor.Framework;
using EltaDor.Utility;
using System.Collections.Generic; // provides interfaces and classes that define enumerators and comparers for generic collections.
using EltaDor.UI.Forms.Base;
using System.Data;
using EltaDor.DAL;
using EltaDor.DataFeed;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// This Form is used to set preferences for Confirmation Alert,
    /// General settings,
    /// Order Settings and Market Watch Settings
    /// </summary>
    public partial class PTPreferences : ThemeBaseForm
    {
        #region Methods

        #region PopulateGeneralDetails
        /// <summary>
        /// Populate General Details
        /// </summary>
        /// <param name="generalDetailTable">Data table of General Details</param>
        private void PopulateGeneralDetails(DataTable generalDetailTable)
        {
            // The try wraps the whole loop, so a failure on one row stops every row after it. Rows
            // before the failing one have already changed their controls, which leaves the form
            // partly updated.
            try
            {
                // A null table changes nothing. No defaults are applied, so any key the table does
                // not supply keeps the control's current state.
                if (generalDetailTable != null)
                {
                    // A table with zero rows has the same effect as a null table: every control
                    // stays as it was.
                    if (generalDetailTable.Rows != null && generalDetailTable.Rows.Count > 0)
                    {
                        // Rows are applied first to last. If the same key appears twice, the
                        // second row overwrites what the first one set.
                        for (int index = 0; index < generalDetailTable.Rows.Count; index++)
                        {
                            if (generalDetailTable.Rows[index] != null)
                            {
                                // The key is matched exactly and case-sensitively. A key with no
                                // case here, or a DBNull key (whose ToString() is an empty
                                // string), is skipped without error. The table must have both a
                                // PreferenceKey and a PreferenceValue column, or the row indexer
                                // throws.
                                switch (generalDetailTable.Rows[index]["PreferenceKey"].ToString())
                                {
                                    // For flag keys, Convert.ToInt32 turns the stored value into
                                    // an integer, and anything above zero checks the control. For
                                    // example, "1" checks it, while "0" or "-1" unchecks it. A
                                    // value that cannot be converted, such as non-numeric text or
                                    // DBNull, throws and ends the loop through the catch below.
                                    case "IsSurveillanceComputationOnline":
                                        // rdbOnline and rdbFixedIntervals each take their state
                                        // from their own key below, not from one shared value.
                                        this.rdbOnline.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    case "IsSurveillanceComputationInFixedIntervals":
                                        this.rdbFixedIntervals.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    // The interval is written only when it converts to a number
                                    // above zero. For example, "15" sets the text to "15", while
                                    // "0" or a negative value leaves txtIntervalMinutes holding
                                    // whatever it already had.
                                    case "SurveillanceComputationFixedIntervalTime":
                                        if (Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0)
                                        {
                                            // The text comes from the stored value as it is, not
                                            // from the converted integer.
                                            this.txtIntervalMinutes.Text = Convert.ToString(generalDetailTable.Rows[index]["PreferenceValue"]);
                                        }
                                        break;

                                    // Same flag rule as above: a value above zero checks
                                    // chkShowDataWindow, and zero or below clears it.
                                    case "IsShowDataWindow":
                                        this.chkShowDataWindow.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    case "IsShowAllOptionInReports":
                                        this.chkShowAllOptionInReports.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;

                                        break;
                                    // rdbPrice and rdbVolume, like the surveillance pair, are read
                                    // from separate keys, so each radio button reflects only its
                                    // own row.
                                    case "IsTrendColorBasedOnPrice":
                                        this.rdbPrice.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    case "IsTrendColorBasedOnVolumn":
                                        this.rdbVolume.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    // Only the exact strings "12" and "24" pick an item, at index
                                    // 0 and index 1 of cboTimeFormat respectively. An empty value
                                    // stops here. Any other text leaves the current selection as
                                    // it was. This value is never converted to a number, so odd
                                    // text here cannot throw.
                                    case "TimeFormat":
                                        if (string.IsNullOrEmpty(generalDetailTable.Rows[index]["PreferenceValue"].ToString()))
                                        {
                                            break;
                                        }

                                        if (generalDetailTable.Rows[index]["PreferenceValue"].ToString().Equals("12"))
                                        {
                                            this.cboTimeFormat.SelectedIndex = 0;
                                        }
                                        else if (generalDetailTable.Rows[index]["PreferenceValue"].ToString().Equals("24"))
                                        {
                                            this.cboTimeFormat.SelectedIndex = 1;
                                        }
                                        break;

                                    // The stored number goes to SelectedValue, so the item is
                                    // matched by its value rather than by list position. Unlike
                                    // the flag keys, zero and negative numbers are passed on
                                    // unchanged as values.
                                    case "OpenOrderBookWithID":
                                        this.cboOrderBookOpen.SelectedValue = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]);
                                        break;

                                    // Same flag rule: a value above zero checks chkBasketTrading.
                                    case "IsBasketTradingOnlineCalculations":
                                        this.chkBasketTrading.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    case "IsCloseAllWindowsOnLogOff":
                                        this.chkCloseLogOff.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    // An empty exchange value leaves cboExchange alone. Otherwise
                                    // its Text is set to the stored string as it is.
                                    case "Exchange":
                                        if (string.IsNullOrEmpty(generalDetailTable.Rows[index]["PreferenceValue"].ToString()))
                                        {
                                            break;
                                        }
                                        this.cboExchange.Text = Convert.ToString(generalDetailTable.Rows[index]["PreferenceValue"]);
                                        break;

                                    // IsFTLiteShowGrid and IsShowGrid both drive chkShowGrid. When
                                    // getTradingSource() trimmed equals "7", only this key is used
                                    // and IsShowGrid is skipped; otherwise it is the reverse.
                                    // Because only one of the pair applies for a given source,
                                    // their row order does not matter. Trim means a source of " 7
                                    // " also counts as "7". The same split is used for the windows
                                    // theme, default security alert, chart selection, margin
                                    // requirement, margin analysis and day high-low scan pairs.
                                    case "IsFTLiteShowGrid":
                                        if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            this.chkShowGrid.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;

                                    case "IsShowGrid":
                                        // Mirror of the case above: on any source other than "7",
                                        // this key sets chkShowGrid. Its value is not converted at
                                        // all on "7", so a bad value there cannot throw.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            this.chkShowGrid.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;

                                    // rdbClientName and rdbClientCode are again set from two
                                    // separate keys.
                                    case "IsSortingByClientName":
                                        this.rdbClientName.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    case "IsSortingByClientCode":
                                        this.rdbClientCode.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    case "IsOnlyMYOrders":
                                        // The stored flag is applied first and may then be
                                        // overridden for ClientType "A".
                                        this.chkMyOrder.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        // For dealers whose ClientType is "A", chkMyOrder ends
                                        // unchecked and disabled whatever the row says. For other
                                        // client types the stored flag is shown, but Enabled is
                                        // not set here, so the box keeps its existing Enabled
                                        // state.
                                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                                        {
                                            this.chkMyOrder.Enabled = false;
                                            this.chkMyOrder.Checked = false;
                                        }
                                        break;

                                    case "ExpiryorDaily":
                                        // Items.IndexOf looks for an item equal to the stored
                                        // string and returns -1 when none matches. Setting
                                        // SelectedIndex to -1 clears the selection rather than
                                        // keeping the previous one.
                                        cboPeriodicity.SelectedIndex = cboPeriodicity.Items.IndexOf(Convert.ToString(generalDetailTable.Rows[index]["PreferenceValue"]));
                                        break;

                                    // Three steps run in order, and each later step can override
                                    // the earlier one. First, the stored flag picks rdbSelf for a
                                    // value above zero and rdbAll otherwise; this step is skipped
                                    // when the value is empty. Second, a "MYBOOK" entry in
                                    // AccRefCodeList forces rdbSelf and locks both buttons. Third,
                                    // a source of "7" forces rdbAll and locks both. For example, a
                                    // dealer with MYBOOK on source "7" ends with rdbAll checked,
                                    // both buttons disabled, and chkMarketDepth unchecked and
                                    // disabled.
                                    case "IsOrderPlaceBy":
                                        if (!string.IsNullOrEmpty(generalDetailTable.Rows[index]["PreferenceValue"].ToString()))
                                        {
                                            // Both radio buttons are set explicitly in each
                                            // branch, so the pair ends with exactly one checked
                                            // however they are grouped on the form.
                                            if (Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0)
                                            {
                                                this.rdbSelf.Checked = true;
                                                this.rdbAll.Checked = false;
                                            }
                                            else
                                            {
                                                this.rdbAll.Checked = true;
                                                this.rdbSelf.Checked = false;
                                            }
                                        }

                                        // This branch also unchecks and disables chkMarketDepth.
                                        // The two IsIntegratedNetPosition keys below skip dealers
                                        // with MYBOOK, so they cannot change that box afterwards,
                                        // whatever the row order.
                                        if (EltaDorApplication.DealerInfo.AccRefCodeList.Contains("MYBOOK"))
                                        {
                                            this.rdbSelf.Checked = true;
                                            this.rdbAll.Checked = false;
                                            this.rdbAll.Enabled = false;
                                            this.rdbSelf.Enabled = false;
                                            this.chkMarketDepth.Checked = false;
                                            this.chkMarketDepth.Enabled = false;
                                        }
                                        else
                                        {
                                            // Without MYBOOK both buttons are re-enabled here,
                                            // undoing any earlier lock. The source check below can
                                            // still lock them again.
                                            this.rdbAll.Enabled = true;
                                            this.rdbSelf.Enabled = true;
                                        }

                                        // This check runs last, so on source "7" its choice wins
                                        // even over the MYBOOK branch above.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            this.rdbAll.Checked = true;
                                            this.rdbSelf.Checked = false;
                                            this.rdbAll.Enabled = false;
                                            this.rdbSelf.Enabled = false;
                                        }

                                        break;

                                    case "FTLiteWindowsTheme":
                                        {
                                            // The theme key is read only on source "7". A value
                                            // above zero selects rbtBestApr, and zero or below
                                            // selects rbtBestPerf. On other sources this row
                                            // changes nothing.
                                            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                            {
                                                if (Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0)
                                                {
                                                    this.rbtBestPerf.Checked = false;
                                                    this.rbtBestApr.Checked = true;
                                                }
                                                else
                                                {
                                                    this.rbtBestPerf.Checked = true;
                                                    this.rbtBestApr.Checked = false;
                                                }
                                            }
                                        }
                                        break;

                                    case "IsWindowsTheme":
                                        // IsWindowsTheme is the counterpart for every source
                                        // except "7". It uses the same mapping and writes the same
                                        // radio button pair.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            if (Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0)
                                            {
                                                this.rbtBestPerf.Checked = false;
                                                this.rbtBestApr.Checked = true;
                                            }
                                            else
                                            {
                                                this.rbtBestPerf.Checked = true;
                                                this.rbtBestApr.Checked = false;
                                            }
                                        }
                                        break;

                                    case "IsQuickChart":
                                        {
                                            // A value above zero picks rbtChartQuick, and zero or
                                            // below picks rbtChartDetails. Both buttons are
                                            // written explicitly.
                                            if (Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0)
                                            {
                                                this.rbtChartQuick.Checked = true;
                                                this.rbtChartDetails.Checked = false;
                                            }
                                            else
                                            {
                                                this.rbtChartQuick.Checked = false;
                                                this.rbtChartDetails.Checked = true;
                                            }
                                        }
                                        break;

                                    case "IsIVRClientDashboard":
                                        // The IVR check boxes, from this key through
                                        // IsClientMargin, take their stored value only for
                                        // ClientType "A". For any other client type the row is
                                        // ignored, is not even converted, and the boxes keep their
                                        // current state.
                                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                                        {
                                            this.chkIVRClientDashboard.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;

                                    case "IsIVROrderBook":
                                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                                        {
                                            this.chkIVROrderBook.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;

                                    case "IsIVRTradeBook":
                                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                                        {
                                            this.chkIVRTradeBook.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;

                                    case "IsIVRNetPosition":
                                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                                        {
                                            this.chkIVRNetPosition.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;

                                    case "IsClientMargin":
                                        // This key writes chkIVRClientMargin under the same
                                        // ClientType "A" rule as the keys above.
                                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                                        {
                                            this.chkIVRClientMargin.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;

                                    case "IsPartialTrade":
                                        // Same flag rule: a value above zero checks
                                        // chkPartialTrade.
                                        this.chkPartialTrade.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    case "IsIntegratedNetPositionDynamicDealer":
                                        // chkMarketDepth is fed by two keys split by client type.
                                        // This key applies only to ClientType "A", while
                                        // IsIntegratedNetPosition below stores a value only for
                                        // other client types, so each dealer reads one key. Both
                                        // keys skip dealers with MYBOOK.
                                        if (!EltaDorApplication.DealerInfo.AccRefCodeList.Contains("MYBOOK")
                                          && EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                                        {
                                            // On source "7" the stored value is ignored and the
                                            // box is forced checked and disabled. The other key
                                            // below does the same, so the result does not depend
                                            // on which key a dealer has.
                                            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                            {
                                                this.chkMarketDepth.Checked = true;
                                                this.chkMarketDepth.Enabled = false;
                                            }
                                            else
                                            {
                                               this.chkMarketDepth.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                            }
                                        }
                                        break;


                                    // For ClientType "A" on a source other than "7", this case
                                    // changes nothing. That dealer's value comes from
                                    // IsIntegratedNetPositionDynamicDealer above instead.
                                    case "IsIntegratedNetPosition":
                                        if (!EltaDorApplication.DealerInfo.AccRefCodeList.Contains("MYBOOK"))
                                        {
                                            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                            {
                                                this.chkMarketDepth.Checked = true;
                                                this.chkMarketDepth.Enabled = false;
                                            }
                                            else if (!EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                                            {
                                                this.chkMarketDepth.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                            }
                                        }
                                        break;

                                    case "DefaultMarketOrder":
                                        // Same flag rule: a value above zero checks
                                        // chkOpenOrderFormWithMarketOrder.
                                        this.chkOpenOrderFormWithMarketOrder.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    case "NetPositionwithData":
                                        // On source "7", chkNetPositionWithData is forced checked
                                        // and disabled. On other sources the stored flag is shown,
                                        // but Enabled is not set here.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            this.chkNetPositionWithData.Checked = true;
                                            this.chkNetPositionWithData.Enabled = false;
                                        }
                                        else
                                        {
                                            this.chkNetPositionWithData.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;

                                    case "IsAssetReportwithdata":
                                        // On source "7" the assets-report box is forced checked,
                                        // but unlike the net-position box above, its Enabled state
                                        // is not changed.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            this.chkAssetsReportWithData.Checked = true;
                                        }
                                        else
                                        {
                                            this.chkAssetsReportWithData.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;

                                    case "MTMPopUp":
                                        this.chkMTMPopupMessage.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    case "GetMarketPriceFromService":
                                        this.chkMarketPriceFromService.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    case "IsMessageBarOnlyMyOrder":
                                        // As with the assets report, source "7" forces the box
                                        // checked without touching Enabled. Other sources use the
                                        // stored flag.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            this.chkMessageBarOnlyMyOrder.Checked = true;
                                        }
                                        else
                                        {
                                            this.chkMessageBarOnlyMyOrder.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;

                                    case "IsDynamicUpdateClientMargin":
                                        // The keys from here to IsAutoOnlineBackUponlogout follow
                                        // the plain flag rule with no extra conditions.
                                        this.chkDynamicUpdateClientMargin.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    case "IsAutoOnlineBackUponlogout":
                                        this.chkAutoOnlineBackup.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    case "FTLiteDefaultSecurityAlert":
                                        // This key supplies chkDefaultSecurityAlert only on source
                                        // "7". IsDefaultSecurityAlert below supplies it on every
                                        // other source.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            this.chkDefaultSecurityAlert.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;

                                    case "IsDefaultSecurityAlert":
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            this.chkDefaultSecurityAlert.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;

                                    case "IsDefaultSecurityAlertPopUp":
                                        // chkMarketWatchTooltipOnSecurityAlert uses the plain flag
                                        // rule, whatever the source.
                                        this.chkMarketWatchTooltipOnSecurityAlert.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    case "IsDisplayTreeViewInNP":
                                        this.chkDisplayTreeViewInNP.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                        
                                    case "IsChartSelection":
                                        // Here the naming is reversed. IsChartSelection is read on
                                        // source "7", and FTIsChartSelection is read on every
                                        // other source. Both write chkChartSelection.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            this.chkChartSelection.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;

                                    case "FTIsChartSelection":
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            this.chkChartSelection.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;

                                    case "IsBestPriceOrderFormDPH":
                                        // A value above zero checks rdbDPHBestPriceExch; the inner
                                        // comparison is then always true. Zero or below checks
                                        // rdbDPHNSEExch instead. Only the chosen button is
                                        // written, and the other is not cleared explicitly. The
                                        // value is converted twice on the first path.
                                        if (Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0)
                                            this.rdbDPHBestPriceExch.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        else
                                            this.rdbDPHNSEExch.Checked = true;
                                        break;

                                    case "IsSmartSearchOn":
                                        // When ConfigurationService.IsWindowXP is true, the
                                        // smart-search preference is not applied or converted, so
                                        // a bad value here raises nothing. IsSmartSearchOnSymbol
                                        // below follows the same rule.
                                        if (!ConfigurationService.IsWindowXP)
                                            this.chkSmartSearch.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    case "IsStopAutoSuggestionForClientSearch":
                                        // The keys from here to IsDepthHistoryPacketFromService
                                        // use the plain flag rule with no conditions.
                                        this.chkStopAutoSuggestionForClientSearch.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "IsHistoryPacketFromService":
                                        this.chkHistoryPacketFromService.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    case "IsDepthHistoryPacketFromService":
                                        this.chkHistoryDepthPacketFromService.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    case "FTLiteMarginReq":
                                        // chkMarginReq comes from this key on source "7" and from
                                        // IsMarginReq on every other source.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            this.chkMarginReq.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;

                                    case "IsMarginReq":
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            this.chkMarginReq.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;

                                    case "IsAsciiFeedStructure":
                                        this.chkAsciiFeedStructure.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    case "IsApplyColorOnSecurityAlert":
                                        // Passing the comparison straight to Checked gives the
                                        // same result as the "? true : false" form used in earlier
                                        // cases.
                                        this.chkDisplayColorOnSecurityAlert.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0;
                                        break;

                                    case "IsCompleteRowColorOnSecurityAlert":
                                        this.chkCompleteRowColorOnSecurityAlert.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0;
                                        break;

                                    case "IsLoadNetPosition":
                                        this.chkLoadNetPosition.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0;
                                        break;

                                    case "IsFTLiteMarginAnalysis":
                                        // chkMarginAnalysis comes from this key on source "7" and
                                        // from IsMarginAnalysis on every other source.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            this.chkMarginAnalysis.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0;
                                        }
                                        break;

                                    case "IsMarginAnalysis":
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            this.chkMarginAnalysis.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0;
                                        }
                                        break;

                                    case "IsDisableResearchCall":
                                        // The keys from here to OpenOutSideMarketPicture use the
                                        // plain flag rule with no conditions.
                                        this.chkDisableResearchCall.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0;
                                        break;

                                    case "IsKeepOpenMySqlConnection":
                                        this.chkKeepOpenMySqlConnection.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0;
                                        break;

                                    case "OpenOutSideMarketPicture":
                                        this.chkOutSideMarketPicture.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0;
                                        break;

                                    case "IsSmartSearchOnSymbol":
                                        if (!ConfigurationService.IsWindowXP)
                                            this.chkSmartSearchSymbol.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0;
                                        break;

                                    case "FTLiteDayHighLowScan":
                                        // chkDayHighLowScan comes from this key on source "7" and
                                        // from DayHighLowScan on every other source. Only one of
                                        // the pair is ever converted.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            this.chkDayHighLowScan.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0;
                                        }
                                        break;

                                    case "DayHighLowScan":
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7")) { break; }
                                        else
                                        {
                                            this.chkDayHighLowScan.Checked = Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0;
                                        }
                                        break;

                                    case "CombinedNPM2MBestLTP":
                                        // Both branches set the box explicitly, so a stored 0
                                        // clears a check left from earlier. The result is the same
                                        // as assigning the comparison directly.
                                        if (Convert.ToInt32(generalDetailTable.Rows[index]["PreferenceValue"]) > 0)
                                            chkCombinedNetpositionPreferredExch.Checked = true;
                                        else
                                            chkCombinedNetpositionPreferredExch.Checked = false;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The new Exception carries only the original message. The original exception is
                // not attached as an inner exception, so callers lose its type (for example a
                // FormatException or InvalidCastException from Convert) and its stack trace.
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #endregion
    }
}
