/*
 * Copies the saved preference values from the first row of a table into the Preferences form's
 * controls. Each column is applied only when it is not DBNull, so a control whose column is null
 * keeps whatever state it already had. Several settings read a different column depending on
 * whether the trading source is "7". A few controls are forced to a value and disabled based on
 * the member id, the dealer's client type or the partner-level live chat flag. The method also
 * writes the _LivechatDBValue and IsTrendIndicatorInAdvanceMP fields and reads DefaultMWatch. Any
 * exception stops the remaining assignments and only its message is shown.
 */
using System;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using System.Data;
using EltaDor.UI.Utility;
using EltaDor.Framework;
using Syncfusion.Windows.Forms;
using EltaDor.Utility;
using EltaDor.UI.CustomControls;
using Newtonsoft.Json.Linq;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// This forms willl provide implementation for Preferences.
    /// </summary>
    public partial class PTPreferences : ThemeBaseForm
    {
        /// <summary>
        /// This function will populate Portfolio Details
        /// </summary>
        /// <param name="otherPreferencesDetailTable"></param>
        private void PopulatePortfolioDetails1(DataTable otherPreferencesDetailTable)
        {
          
            // Everything is inside one try, so a failure at any column ends population at that
            // point. Causes include a column missing from the row, which makes the DataRow indexer
            // throw, or a value that cannot be converted. Controls assigned before the failure
            // keep their new values and later ones keep their old values.
            try
            {
                // A null table or a table with no rows is skipped silently. No control is touched,
                // so the form keeps its designer or previously loaded state.
                if (otherPreferencesDetailTable != null && otherPreferencesDetailTable.Rows != null && otherPreferencesDetailTable.Rows.Count > 0)
                {
                    // Only the first row is read; any further rows are ignored.
                    DataRow drOtherPreferencesDetail = otherPreferencesDetailTable.Rows[0];
                    if (drOtherPreferencesDetail != null)
                    {
                        // The portfolio source radio reads IsServerSideportfolio when the trading
                        // source is "7" and FTServerSideportfolio otherwise. Any positive integer
                        // selects the server option, for example 2 gives rdbFromServer. DBNull, 0
                        // or a negative value gives rdbFromLocal. One of the two is therefore
                        // always checked.
                        if (ConfigurationService.getTradingSource().Equals("7"))
                        {
                            if (drOtherPreferencesDetail["IsServerSideportfolio"] != DBNull.Value && Convert.ToInt32(drOtherPreferencesDetail["IsServerSideportfolio"]) > 0)
                            {
                                rdbFromServer.Checked = true;
                            }
                            else
                            {
                                rdbFromLocal.Checked = true;
                            }
                        }
                        else
                        {
                            if (drOtherPreferencesDetail["FTServerSideportfolio"] != DBNull.Value && Convert.ToInt32(drOtherPreferencesDetail["FTServerSideportfolio"]) > 0)
                            {
                                rdbFromServer.Checked = true;
                            }
                            else
                            {
                                rdbFromLocal.Checked = true;
                            }
                        }
                        // The market watch selection depends on the radio chosen just above, so
                        // this block must run after it. The combo must already be filled, because
                        // selection here only picks among existing items.
                        if (rdbFromServer.Checked)
                        {
                            // With the server option, the form's DefaultMWatch value is used when
                            // it is positive, and the row's MarketWatchID column is not read at
                            // all. When DefaultMWatch is 0 or less, the first item is picked if
                            // the list has any.
                            if (DefaultMWatch > 0)
                            {
                                cboMarketWatch.SelectedValue = DefaultMWatch;
                            }
                            else if (cboMarketWatch.Items.Count > 0)
                            {
                                cboMarketWatch.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            // With the local option, MarketWatchID is applied only when it is
                            // positive. The value goes through ToString before Convert.ToInt32, so
                            // a numeric value stored as text is accepted as well as a number.
                            if (drOtherPreferencesDetail["MarketWatchID"] != DBNull.Value && Convert.ToInt32(drOtherPreferencesDetail["MarketWatchID"]) > 0)
                            {
                                cboMarketWatch.SelectedValue = Convert.ToInt32(drOtherPreferencesDetail["MarketWatchID"].ToString());
                            }

                            // This is the local-mode fallback. If nothing ended up selected, the
                            // first item is chosen. That happens when MarketWatchID is DBNull, is
                            // 0, or is a value that is not in the combo's list. With an empty list
                            // nothing is selected.
                            if (cboMarketWatch.SelectedIndex < 0 && cboMarketWatch.Items.Count > 0)
                            {
                                cboMarketWatch.SelectedIndex = 0;
                            }
                        }

                        // Boolean columns follow one pattern: skip on DBNull, otherwise use
                        // Convert.ToBoolean. A numeric 0 gives false and any other number gives
                        // true. The strings "True" and "False" are parsed. Any other string throws
                        // and ends population through the catch below.
                        if (drOtherPreferencesDetail["IsSymbolTrendColor"] != DBNull.Value)
                        {
                            chkSymbolTrendColor.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsSymbolTrendColor"]);
                        }
                        // The search delay text is replaced only by a positive value. A stored 0
                        // or negative value leaves the text box as it was.
                        if (drOtherPreferencesDetail["MarketWatchScripSearchDelayTime"] != DBNull.Value && Convert.ToInt32(drOtherPreferencesDetail["MarketWatchScripSearchDelayTime"]) > 0)
                        {
                            txtMarketWatchScripSearchDelayTime.Text = drOtherPreferencesDetail["MarketWatchScripSearchDelayTime"].ToString();
                        }
                        // The stored column must be non-null even for the forced branch below.
                        // With DBNull the checkbox is neither forced nor changed.
                        if (drOtherPreferencesDetail["PortfolioSelectionOnMarketWatchOpen"] != DBNull.Value)
                        {
                            // When the trimmed trading source is "7" and the member id equals
                            // Company_CBSL, the checkbox is forced on and locked, whatever value
                            // is stored. Every other combination shows the stored value and leaves
                            // the enabled state unchanged.
                            if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CBSL))
                            {
                                chkPortfolioSelectionOnMarketWatchOpen.Checked = true;
                                chkPortfolioSelectionOnMarketWatchOpen.Enabled = false;
                            }
                            else
                            {
                                chkPortfolioSelectionOnMarketWatchOpen.Checked = Convert.ToBoolean(drOtherPreferencesDetail["PortfolioSelectionOnMarketWatchOpen"]);
                            }
                        }
                        // The following checkboxes each mirror one boolean column directly, under
                        // the DBNull rule described above.
                        if (drOtherPreferencesDetail["IsMarketWatchTabWise"] != DBNull.Value)
                        {
                            chkMarketWatchTabWise.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsMarketWatchTabWise"]);
                        }
                        if (drOtherPreferencesDetail["IsMarketWatchOutside"] != DBNull.Value)
                        {
                            chkMarketWatchOutside.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsMarketWatchOutside"]);
                        }
                        if (drOtherPreferencesDetail["IsExpiryScripMonthWiseInPortfolio"] != DBNull.Value)
                        {
                            chkExpiryScripMonthWiseInPortfolio.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsExpiryScripMonthWiseInPortfolio"]);
                        }
                        if (drOtherPreferencesDetail["IsIncludeUnderlying"] != DBNull.Value)
                        {
                            chkIncludeUnderlying.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsIncludeUnderlying"]);
                        }
                        if (drOtherPreferencesDetail["IsIncludeOther"] != DBNull.Value)
                        {
                            chkIncludeOther.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsIncludeOther"]);
                        }

                        if (drOtherPreferencesDetail["IsReportGalleryInsideOutside"] != DBNull.Value)
                        {
                            chkReportGalleryInsideOutside.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsReportGalleryInsideOutside"]);
                        }
                        if (drOtherPreferencesDetail["IsExpiryStrategyEnable"] != DBNull.Value)
                        {
                            chkExpiryStrategyEnable.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsExpiryStrategyEnable"]);
                        }

                        // The stored start time is converted with Convert.ToDateTime and assigned
                        // to the picker. DBNull leaves the picker's current value in place.
                        if (drOtherPreferencesDetail["ExpiryStrategyStartTime"] != DBNull.Value)
                        {
                            ExpiryStrategyStartTimePicker.Value = Convert.ToDateTime(drOtherPreferencesDetail["ExpiryStrategyStartTime"]);
                        }

                        // These two radios are set as defaults before the stored value is read.
                        // rdbNoneOfTheFeed stays checked when the feed column is DBNull.
                        rdbEquityLTP.Checked = true;
                        rdbNoneOfTheFeed.Checked = true;
                        // The feed column is a code. 1 selects rdbSameContractFeed and 2 selects
                        // rdbBothContractFeed. Any other number, for example 0 or 5, selects
                        // rdbNoneOfTheFeed.
                        if (drOtherPreferencesDetail["DynamicUpdateInTheMoneyOnContractFeed"] != DBNull.Value)
                        {
                            if (Convert.ToInt32(drOtherPreferencesDetail["DynamicUpdateInTheMoneyOnContractFeed"]).Equals(1))
                            {
                                rdbSameContractFeed.Checked = true;
                            }
                            else if (Convert.ToInt32(drOtherPreferencesDetail["DynamicUpdateInTheMoneyOnContractFeed"]).Equals(2))
                            {
                                rdbBothContractFeed.Checked = true;
                            }
                            else
                            {
                                rdbNoneOfTheFeed.Checked = true;
                            }
                        }
                        // Ticker combos are matched by integer value. If the stored number is not
                        // among the items, SelectedValue reads back as null and the first item is
                        // chosen. A DBNull or empty string also falls back to the first item,
                        // which requires the combo to hold at least one item.
                        if (drOtherPreferencesDetail["EquityTicker"] != DBNull.Value && !string.IsNullOrEmpty(drOtherPreferencesDetail["EquityTicker"].ToString()))
                        {
                            cboEquityTicker.SelectedValue = Convert.ToInt32(drOtherPreferencesDetail["EquityTicker"].ToString());
                            if (cboEquityTicker.SelectedValue == null)
                            {
                                cboEquityTicker.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            cboEquityTicker.SelectedIndex = 0;
                        }

                        // The speed is applied only when positive. Unlike the other two ticker
                        // speeds, which use Convert.ToInt32, this one uses a direct (int) unboxing
                        // cast. That cast works only if the column holds an Int32; a long or
                        // decimal value throws InvalidCastException, which the catch below
                        // handles.
                        if (drOtherPreferencesDetail["EquityTickerSpeed"] != DBNull.Value && Convert.ToInt32(drOtherPreferencesDetail["EquityTickerSpeed"]) > 0)
                        {
                            trkEquityTicker.Value = (int)drOtherPreferencesDetail["EquityTickerSpeed"];
                        }
                        // Same value-match-then-first-item fallback as the equity ticker, applied
                        // to the derivatives ticker combo.
                        if (drOtherPreferencesDetail["DerivativesTicker"] != DBNull.Value && !string.IsNullOrEmpty(drOtherPreferencesDetail["DerivativesTicker"].ToString()))
                        {
                            cboDerivativesTicker.SelectedValue = Convert.ToInt32(drOtherPreferencesDetail["DerivativesTicker"].ToString());
                            if (cboDerivativesTicker.SelectedValue == null)
                            {
                                cboDerivativesTicker.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            cboDerivativesTicker.SelectedIndex = 0;
                        }
                        if (drOtherPreferencesDetail["DerivativesTickerSpeed"] != DBNull.Value && Convert.ToInt32(drOtherPreferencesDetail["DerivativesTickerSpeed"]) > 0)
                        {
                            trkDerivativesTicker.Value = Convert.ToInt32(drOtherPreferencesDetail["DerivativesTickerSpeed"]);
                        }
                        // Same fallback rules again for the integrated ticker combo and, below,
                        // its speed.
                        if (drOtherPreferencesDetail["IntegratedTicker"] != DBNull.Value && !string.IsNullOrEmpty(drOtherPreferencesDetail["IntegratedTicker"].ToString()))
                        {
                            cboIntegratedTicker.SelectedValue = Convert.ToInt32(drOtherPreferencesDetail["IntegratedTicker"].ToString());
                            if (cboIntegratedTicker.SelectedValue == null)
                            {
                                cboIntegratedTicker.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            cboIntegratedTicker.SelectedIndex = 0;
                        }
                        if (drOtherPreferencesDetail["IntegratedTickerSpeed"] != DBNull.Value && Convert.ToInt32(drOtherPreferencesDetail["IntegratedTickerSpeed"]) > 0)
                        {
                            trkIntegratedTicker.Value = Convert.ToInt32(drOtherPreferencesDetail["IntegratedTickerSpeed"]);
                        }
                        // The refresh flag and its interval are independent. The interval text is
                        // replaced only by a positive value, so 0 keeps the existing seconds text.
                        if (drOtherPreferencesDetail["IsRefreshAfterFixedInterval"] != DBNull.Value)
                        {
                            chkRefresh.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsRefreshAfterFixedInterval"]);
                        }
                        if (drOtherPreferencesDetail["RefreshInterval"] != DBNull.Value && Convert.ToInt32(drOtherPreferencesDetail["RefreshInterval"]) > 0)
                        {
                            txtSeconds.Text = drOtherPreferencesDetail["RefreshInterval"].ToString();
                        }
                        // When the column is DBNull, neither the checkbox nor _LivechatDBValue is
                        // touched.
                        if (drOtherPreferencesDetail["IsLiveChatOn"] != DBNull.Value)
                        {
                            //If LiveChat is false at partner level, do not allow user to turn checkbox on.
                            if (!ConfigurationService.AllowLiveChat)
                            {
                                // With live chat disallowed, the checkbox is shown off and locked
                                // while the real stored choice is kept in _LivechatDBValue. That
                                // field is written only in this branch. When chat is allowed it
                                // keeps whatever value it held before.
                                chkIsLiveChatOn.Checked = false;
                                chkIsLiveChatOn.Enabled = false;
                                _LivechatDBValue = Convert.ToBoolean(drOtherPreferencesDetail["IsLiveChatOn"]);
                            }
                            else
                            {
                                chkIsLiveChatOn.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsLiveChatOn"]);
                            }
                        }
                        if (drOtherPreferencesDetail["IsAutoReconnect"] != DBNull.Value)
                        {
                            chkAutoReconnect.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsAutoReconnect"]);
                        }
                        if (drOtherPreferencesDetail["IsOpenMDepth"] != DBNull.Value)
                        {
                            chkOpenMDepth.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsOpenMDepth"]);
                        }
                        // Heat map on market watch reads IsMPEnableHeatMapOnMW for trading source
                        // "7" and IsEnableHeatMapOnMW otherwise. A DBNull in the chosen column
                        // leaves the checkbox as is.
                        if (ConfigurationService.getTradingSource().Equals("7"))
                        {
                            if (drOtherPreferencesDetail["IsMPEnableHeatMapOnMW"] != DBNull.Value)
                            {
                                chkEnableHeatMapOnMW.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsMPEnableHeatMapOnMW"]);
                            }
                        }
                        else
                        {
                            if (drOtherPreferencesDetail["IsEnableHeatMapOnMW"] != DBNull.Value)
                            {
                                chkEnableHeatMapOnMW.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsEnableHeatMapOnMW"]);
                            }
                        }
                        if (drOtherPreferencesDetail["IsDisplayOREMessage"] != DBNull.Value)
                        {
                            chkDisplayOREMessage.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsDisplayOREMessage"]);
                        }
                        if (drOtherPreferencesDetail["IsMarketToLimitMsg"] != DBNull.Value)
                        {
                            chkMarketToLimitMsg.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsMarketToLimitMsg"]);
                        }
                        if (drOtherPreferencesDetail["IsActiveWindowOnTopOfMWatch"] != DBNull.Value)
                        {
                            chkActiveWindowOnMarketWatch.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsActiveWindowOnTopOfMWatch"]);
                        }
                        // Same source-dependent column choice for opening the net position with
                        // the selected scrip.
                        if (ConfigurationService.getTradingSource().Equals("7"))
                        {
                            if (drOtherPreferencesDetail["IsMPOpenNetPositionSelectedScrip"] != DBNull.Value)
                            {
                                chkOpenNetPositionselectedScrip.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsMPOpenNetPositionSelectedScrip"]);
                            }
                        }
                        else
                        {
                            if (drOtherPreferencesDetail["IsFTOpenNetPositionSelectedScrip"] != DBNull.Value)
                            {
                                chkOpenNetPositionselectedScrip.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsFTOpenNetPositionSelectedScrip"]);
                            }
                        }
                        if (drOtherPreferencesDetail["IsWeblinkOpenClientWindow"] != DBNull.Value)
                        {
                            chkIsOpenMapClientWindow.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsWeblinkOpenClientWindow"]);
                        }
                        if (drOtherPreferencesDetail["IsOpenTradeOrderselectedScrip"] != DBNull.Value)
                        {
                            chkOpenTrdOrdReportWithSelectedScrip.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsOpenTradeOrderselectedScrip"]);
                        }
                        // Same source-dependent column choice for dynamic MTM update in DP
                        // holding.
                        if (ConfigurationService.getTradingSource().Equals("7"))
                        {
                            if (drOtherPreferencesDetail["FTLiteDynamicUpdateMTMInDPHolding"] != DBNull.Value)
                            {
                                chkDynamicUpdateMTMInDPHolding.Checked = Convert.ToBoolean(drOtherPreferencesDetail["FTLiteDynamicUpdateMTMInDPHolding"]);
                            }
                        }
                        else
                        {
                            if (drOtherPreferencesDetail["IsDynamicUpdateMTMInDPHolding"] != DBNull.Value)
                            {
                                chkDynamicUpdateMTMInDPHolding.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsDynamicUpdateMTMInDPHolding"]);
                            }
                        }
                        if (drOtherPreferencesDetail["IsMaintainSelectectedRowInGrid"] != DBNull.Value)
                        {
                            chkMaintainSelectectedRowInGrid.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsMaintainSelectectedRowInGrid"]);
                        }
                        // The stored value is shown only when the trading source is "7" or the
                        // dealer's ClientType is "A". Otherwise the box is forced off and
                        // disabled. Because of short-circuit evaluation, DealerInfo is
                        // dereferenced only when the source is not "7". The whole block is skipped
                        // when the column is DBNull.
                        if (drOtherPreferencesDetail["IsDisplayM2MBPL"] != DBNull.Value)
                        {
                            if (ConfigurationService.getTradingSource().Trim().Equals("7") || EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                            {
                                chkDisplayM2MBPL.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsDisplayM2MBPL"]);
                            }
                            else
                            {
                                chkDisplayM2MBPL.Checked = false;
                                chkDisplayM2MBPL.Enabled = false;
                            }
                        }
                        //Multi-leg Changes
                        if (drOtherPreferencesDetail["DefaultMultiLegProductType"] != DBNull.Value)
                        {
                            // Both multi-leg combos are set through Text, matching on the
                            // displayed string rather than on a bound value.
                            cboProductType.Text = Convert.ToString(drOtherPreferencesDetail["DefaultMultiLegProductType"]);
                        }
                        if (drOtherPreferencesDetail["MultiLegNo"] != DBNull.Value)
                        {
                            cboMultiLeg.Text = Convert.ToString(drOtherPreferencesDetail["MultiLegNo"]);
                        }

                        if (drOtherPreferencesDetail["IsCancelOrderOnKeyDown"] != DBNull.Value)
                        {
                            chkCancelOrderOnKeyDown.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsCancelOrderOnKeyDown"]);
                        }
                        if (drOtherPreferencesDetail["EnableCombineMDepth"] != DBNull.Value)
                        {
                            chkEnableCombineMDepth.Checked = Convert.ToBoolean(drOtherPreferencesDetail["EnableCombineMDepth"]);
                        }
                        if (drOtherPreferencesDetail["IsTrendIndicatorInAdvanceMP"] != DBNull.Value)
                        {
                            // The stored flag is shown in the checkbox and also kept in the
                            // IsTrendIndicatorInAdvanceMP field, so both hold the same value after
                            // loading.
                            chkDisplayChartInAdvanceMP.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsTrendIndicatorInAdvanceMP"]);
                            IsTrendIndicatorInAdvanceMP = Convert.ToBoolean(drOtherPreferencesDetail["IsTrendIndicatorInAdvanceMP"]);
                        }
                        // In-memory order and trade flag, under the plain DBNull rule.
                        if (drOtherPreferencesDetail["InMemoryOrderAndTrade"] != DBNull.Value)
                        {
                            chkInMemoryOrderTrade.Checked = Convert.ToBoolean(drOtherPreferencesDetail["InMemoryOrderAndTrade"]);
                        }
                        // The popup-on-reconnect setting reads
                        // MPPopupRequiredOnReconnectforDownload for source "7" and
                        // FTPopupRequiredOnReconnectforDownload otherwise.
                        if (ConfigurationService.getTradingSource().Equals("7"))
                        {
                            if (drOtherPreferencesDetail["MPPopupRequiredOnReconnectforDownload"] != DBNull.Value)
                            {
                                chkPopupRequiredOnReconnectfordownload.Checked = Convert.ToBoolean(drOtherPreferencesDetail["MPPopupRequiredOnReconnectforDownload"]);
                            }
                        }
                        else
                        {
                            if (drOtherPreferencesDetail["FTPopupRequiredOnReconnectforDownload"] != DBNull.Value)
                            {
                                chkPopupRequiredOnReconnectfordownload.Checked = Convert.ToBoolean(drOtherPreferencesDetail["FTPopupRequiredOnReconnectforDownload"]);
                            }
                        }
                        if (drOtherPreferencesDetail["OptionBuyM2MCalInNP"] != DBNull.Value)
                        {
                            chkOptionBuyM2MCalInNP.Checked = Convert.ToBoolean(drOtherPreferencesDetail["OptionBuyM2MCalInNP"]);
                        }
                        if (drOtherPreferencesDetail["M2MBPLColorInNP"] != DBNull.Value)
                        {
                            chkM2MBPLColorInNP.Checked = Convert.ToBoolean(drOtherPreferencesDetail["M2MBPLColorInNP"]);
                        }

                        // The theme column is a code, not a boolean. 2 always checks the box. 3
                        // checks it only for the member id compared below combined with trading
                        // source "7". Every other value unchecks it. For example, 3 with a
                        // different member id gives unchecked.
                        if (drOtherPreferencesDetail["ApplyTheam"] != DBNull.Value)
                        {                           
                            if (Convert.ToInt32(drOtherPreferencesDetail["ApplyTheam"]).Equals(2))
                            {
                                chkApplyTheamFTMP.Checked = true;
                            }
                            else
                            {
                                if (ConfigurationService.GetMemberId().Equals("BGSE") && ConfigurationService.getTradingSource().Equals("7") && Convert.ToInt32(drOtherPreferencesDetail["ApplyTheam"]).Equals(3))
                                {
                                    chkApplyTheamFTMP.Checked = true;
                                }
                                else
                                {
                                    chkApplyTheamFTMP.Checked = false;
                                }
                            }
                        }

                        if (drOtherPreferencesDetail["AssetReportM2MCalcIncludePendingQty"] != DBNull.Value)
                        {
                            chkAssetReportM2MCalcWithPendingQty.Checked = Convert.ToBoolean(drOtherPreferencesDetail["AssetReportM2MCalcIncludePendingQty"]);
                        }
                        if (drOtherPreferencesDetail["ApiEncryptionApply"] != DBNull.Value)
                        {
                            chkAPIEncryption.Checked = Convert.ToBoolean(drOtherPreferencesDetail["ApiEncryptionApply"]);
                        }

                        // Same code scheme as the theme column: 2 checks the box and 3 checks it
                        // only for the same member id. Unlike the theme column, the trading source
                        // is not considered here.
                        if (drOtherPreferencesDetail["StatusWiseOrderBookSorting"] != DBNull.Value)
                        {
                            if (Convert.ToInt32(drOtherPreferencesDetail["StatusWiseOrderBookSorting"]).Equals(2))
                            {
                                chkStatusWiseOrderBookSorting.Checked = true;
                            }
                            else
                            {
                                if (ConfigurationService.GetMemberId().Equals("BGSE") && Convert.ToInt32(drOtherPreferencesDetail["StatusWiseOrderBookSorting"]).Equals(3))
                                {
                                    chkStatusWiseOrderBookSorting.Checked = true;
                                }
                                else
                                {
                                    chkStatusWiseOrderBookSorting.Checked = false;
                                }
                            }
                        }

                        // A positive value selects the market picture option. DBNull, 0 or a
                        // negative value selects the derivative chain option, so one of them is
                        // always checked.
                        if (drOtherPreferencesDetail["IsOpenMarketDepth"] != DBNull.Value && Convert.ToInt32(drOtherPreferencesDetail["IsOpenMarketDepth"]) > 0)
                        {
                            rdbOpenMarketPicture.Checked = true;
                        }
                        else {
                            rdbOpenDerivativeChain.Checked = true;
                        }
                        
                        if (drOtherPreferencesDetail["AllowSpecialPermission"] != DBNull.Value)
                        {
                            chkAllowSpecialPermission.Checked = Convert.ToBoolean(drOtherPreferencesDetail["AllowSpecialPermission"]);
                        }
                        if (drOtherPreferencesDetail["ServersideSqrOffPositionwithBulkOrder"] != DBNull.Value)
                        {
                            chkSqrOffPositionwithOutBulkOrder.Checked = Convert.ToBoolean(drOtherPreferencesDetail["ServersideSqrOffPositionwithBulkOrder"]);
                        }
                        if (drOtherPreferencesDetail["OpenOrderFormAsPerActiveWindow"] != DBNull.Value)
                        {
                            chkOpenOrderFormAsPerActiveWindow.Checked = Convert.ToBoolean(drOtherPreferencesDetail["OpenOrderFormAsPerActiveWindow"]);
                        }
                        if (drOtherPreferencesDetail["SyncServerTime"] != DBNull.Value)
                        {
                            chkSyncServerTime.Checked = Convert.ToBoolean(drOtherPreferencesDetail["SyncServerTime"]);
                        }
                        if (drOtherPreferencesDetail["ChartInMarketPicture"] != DBNull.Value)
                        {
                            chkOpenChartInMarketPicture.Checked = Convert.ToBoolean(drOtherPreferencesDetail["ChartInMarketPicture"]);
                        }

                        if (drOtherPreferencesDetail["F6WithOutMarketAnalysisData"] != DBNull.Value)
                        {
                            chkF6WithOutMarketAnalysisData.Checked = Convert.ToBoolean(drOtherPreferencesDetail["F6WithOutMarketAnalysisData"]);
                        }
                        if (drOtherPreferencesDetail["NSEBSELTPElseTouchline"] != DBNull.Value)
                        {
                            chkNSEBSELTPTouchLine.Checked = Convert.ToBoolean(drOtherPreferencesDetail["NSEBSELTPElseTouchline"]);
                        }
                        
                        if (drOtherPreferencesDetail["IsVoiceControl"] != DBNull.Value)
                        {
                            chkIsVoiceControl.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsVoiceControl"]);
                        }
                        // The confidence threshold combo gets the stored text only when it is
                        // non-null and non-empty; otherwise its current text stays.
                        if (drOtherPreferencesDetail["confidenceLevel"] != DBNull.Value && !string.IsNullOrEmpty(drOtherPreferencesDetail["confidenceLevel"].ToString()))
                        {
                            cboconfidencethreshold.Text =Convert.ToString( drOtherPreferencesDetail["confidenceLevel"].ToString());
                        }
                        if (drOtherPreferencesDetail["SavePortfolioAutomatic"] != DBNull.Value)
                        {
                            chkSavePortfolioAutomatic.Checked = Convert.ToBoolean(drOtherPreferencesDetail["SavePortfolioAutomatic"]);
                        }
                        // The PRO client settings are loaded only when the trimmed trading source
                        // is not "7". For "7", both controls keep their existing state.
                        if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            if (drOtherPreferencesDetail["IsPROClient"] != DBNull.Value)
                            {
                                chkProClient.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsPROClient"]);
                            }
                            // The selected PRO client is matched by combo text, independently of
                            // whether the PRO client box was checked.
                            if (drOtherPreferencesDetail["SelectedPROClient"] != DBNull.Value)
                            {
                                cboProClient.Text = Convert.ToString(drOtherPreferencesDetail["SelectedPROClient"]);
                            }
                        }
                        // The remaining checkboxes up to the quantity setting again mirror one
                        // boolean column each.
                        if (drOtherPreferencesDetail["IsASMGSMOrderAlert"] != DBNull.Value)
                        {
                            chkASMGSMOrderAlert.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsASMGSMOrderAlert"]);
                        }
                        if (drOtherPreferencesDetail["InMemoryAssetReport"] != DBNull.Value)
                        {
                            chkInMemoryAssetReport.Checked = Convert.ToBoolean(drOtherPreferencesDetail["InMemoryAssetReport"]);
                        }
                        if (drOtherPreferencesDetail["DefaultCPBrokerDisplay"] != DBNull.Value)
                        {
                            chkDefaultCPBrokerselectionAsblank.Checked = Convert.ToBoolean(drOtherPreferencesDetail["DefaultCPBrokerDisplay"]);
                        }
                        if (drOtherPreferencesDetail["LoginwithLastLoginId"] != DBNull.Value)
                        {
                            chkLoginwithlastloginid.Checked = Convert.ToBoolean(drOtherPreferencesDetail["LoginwithLastLoginId"]);
                        }
                        if (drOtherPreferencesDetail["MarketOrderfromAssetreport"] != DBNull.Value)
                        {
                            chkOpenOrderFormWithMarketOrderfromAsset.Checked = Convert.ToBoolean(drOtherPreferencesDetail["MarketOrderfromAssetreport"]);
                        }
                        
                        if (drOtherPreferencesDetail["RemoveBlankCPBroker"] != DBNull.Value)
                        {
                            chkRemoveBlankCPBroker.Checked = Convert.ToBoolean(drOtherPreferencesDetail["RemoveBlankCPBroker"]);
                        }
                        if (drOtherPreferencesDetail["HideScripDescriptionToolTip"] != DBNull.Value)
                        {
                            chkHideScripDescriptionToolTip.Checked = Convert.ToBoolean(drOtherPreferencesDetail["HideScripDescriptionToolTip"]);
                        }
                        // Quantity display reads IsQtyNCDEXMPU for source "7" and IsQtyNCDEXFT
                        // otherwise. If the result leaves rdbUnit unchecked, rdbLot is checked so
                        // one option is always set. A DBNull column skips the assignment, so a
                        // previously checked rdbUnit stays checked.
                        if (ConfigurationService.getTradingSource().Equals("7")) 
                        {
                            if (drOtherPreferencesDetail["IsQtyNCDEXMPU"] != DBNull.Value)
                            {
                                rdbUnit.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsQtyNCDEXMPU"]);
                            }
                            if(!rdbUnit.Checked)
                            {
                                rdbLot.Checked = true;
                            }
                        }
                        else
                        {
                            // Same unit-or-lot rule for the other trading sources: true selects
                            // unit, and false or an unset unit radio selects lot.
                            if (drOtherPreferencesDetail["IsQtyNCDEXFT"] != DBNull.Value)
                            {
                                rdbUnit.Checked = Convert.ToBoolean(drOtherPreferencesDetail["IsQtyNCDEXFT"]);
                            }
                            if(!rdbUnit.Checked)
                            {
                                rdbLot.Checked = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is displayed. Nothing is rolled back, and the method
                // returns normally.
                CommonUtility.ShowMessage(ex.Message);
            }
        }
    }
}
