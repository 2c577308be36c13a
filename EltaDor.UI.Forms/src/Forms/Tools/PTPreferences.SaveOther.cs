/*
 * Copies the state of this preferences form's controls into the shared other-preferences table,
 * matching each row by its key, and returns that same table for the caller to persist. Beyond
 * filling rows, it also acts on the running application. It rewrites the scrip dashboard layout
 * when the chart option changes, and writes the NCDEX quantity-unit key straight to the database.
 * When that unit changes, it also closes order and trade windows and reloads cached order and
 * trade data. It pushes the selected PRO client to the main form and shows or hides the
 * market-watch description label. Many keys come in pairs, and whether the trading source is "7"
 * decides which one of the pair is written. An exception that reaches the outer handler shows its
 * message and yields null.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Utility;
using EltaDor.Utility;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Form For PreferencesOther Tab
    /// </summary>
    public partial class PTPreferences : ThemeBaseForm
    {
        #region Save
        /// <summary>
        /// Save Other Preferences Details
        /// </summary>
        /// <returns>Returns DataTable</returns>
        private DataTable SaveOtherPreferenceDetails()
        {
            // Any exception while filling the table, such as a non-numeric text box, shows its
            // message and returns null. Rows already assigned before the failure keep their new
            // values in the shared table.
            try
            {
                // The table is written in place, so the caller gets back the same shared instance
                // the controller holds, not a copy.
                DataTable dataTablePreferenceNew = PreferencesController.OtherPreferencesDetailTable;

                // With no preference table there is nothing to save, and none of the layout,
                // window, quantity-unit or cache steps below run.
                if (dataTablePreferenceNew == null)
                {
                    // Returning null here gives the same result as the failure path at the end. A
                    // null return therefore does not by itself say whether the table was missing
                    // or an error occurred.
                    return null;
                }

                #region PreferenceNew Table

                if (dataTablePreferenceNew != null)
                {
                    // Every row is matched by its PreferenceKey. A key that no case handles keeps
                    // its stored value unchanged.
                    foreach (DataRow drPreferenceData in dataTablePreferenceNew.Rows)
                    {
                        if (drPreferenceData != null)
                        {
                            // Keys are compared as exact, case-sensitive strings through ToString.
                            // A key that differs only in letter case, or a DBNull key that becomes
                            // an empty string, matches no case and is left as loaded.
                            switch (drPreferenceData["PreferenceKey"].ToString())
                            {
                                // Local mode saves the chosen watch id, or 0 when nothing valid is
                                // picked. Otherwise the id comes from the data layer instead of
                                // the combo.
                                case "MarketWatchID":
                                    {
                                        #region Market Watch
                                        // Only the local option reads the combo. With it
                                        // unchecked, any selection made in cboMarketWatch is
                                        // ignored and the id is looked up instead.
                                        if (rdbFromLocal.Checked)
                                        {
                                            // SelectedValue is checked for null before it is
                                            // converted. A value of 0 or less counts as no
                                            // selection.
                                            if (cboMarketWatch.SelectedValue != null && Convert.ToInt32(cboMarketWatch.SelectedValue) > 0)
                                            {
                                                // The SelectedValue object itself is stored, not the
                                                // integer produced by the check above. The cell
                                                // therefore receives whatever type the combo's value
                                                // member holds.
                                                drPreferenceData["PreferenceValue"] = cboMarketWatch.SelectedValue;
                                            }
                                            else
                                            {
                                                // This stores the integer 0, for example when
                                                // nothing is selected or when the selected value is
                                                // 0 or negative.
                                                drPreferenceData["PreferenceValue"] = 0;
                                            }
                                        }
                                        else
                                        {
                                            // A new PreferencesDAL is created just for this lookup
                                            // and disposed by the using block. The returned id is
                                            // stored without the greater-than-zero check that the
                                            // local branch applies.
                                            using (PreferencesDAL preferencesDAL = new PreferencesDAL())
                                            {
                                                drPreferenceData["PreferenceValue"] = preferencesDAL.GetMarketWatchId();
                                            }
                                        }
                                        break;
                                        #endregion
                                    }
                                // Besides this row, chkSymbolTrendColor is read again by the two
                                // heat-map cases further down. Those cases force their keys to "0"
                                // while it is checked, so both rows follow one checkbox state in a
                                // single pass.
                                case "IsSymbolTrendColor":
                                    {
                                        #region Symbol Trend

                                        // Flags are stored as the strings "1" and "0", not as
                                        // booleans, except where a case states otherwise.
                                        drPreferenceData["PreferenceValue"] = chkSymbolTrendColor.Checked ? "1" : "0";

                                        break;
                                        #endregion
                                    }
                                // The underlying and other inclusion flags come from separate
                                // checkboxes. Nothing here stops both from being saved as "1"
                                // together.
                                case "IsIncludeUnderlying":
                                    {
                                        #region Include Underlying

                                        drPreferenceData["PreferenceValue"] = chkIncludeUnderlying.Checked ? "1" : "0";

                                        break;
                                        #endregion
                                    }
                                case "IsIncludeOther":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkIncludeOther.Checked ? "1" : "0";
                                        break;
                                    }
                                case "MarketWatchScripSearchDelayTime":
                                    {
                                        #region Search Settings

                                        // The search delay has a floor of 100. Blank or smaller
                                        // entries store 100; for example, 40 is saved as 100 and
                                        // 250 stays 250. Text that is not a number throws into the
                                        // outer catch.
                                        if (!string.IsNullOrEmpty(txtMarketWatchScripSearchDelayTime.Text.Trim()) && Convert.ToInt32(txtMarketWatchScripSearchDelayTime.Text.Trim()) >= 100)
                                        {
                                            // The trimmed text is converted a second time here.
                                            // The condition has already proved that it parses, so
                                            // for example " 250 " is stored as the integer 250.
                                            drPreferenceData["PreferenceValue"] = Convert.ToInt32(txtMarketWatchScripSearchDelayTime.Text.Trim());
                                        }
                                        else {
                                            // Both the blank case and any value under 100 land
                                            // here, including 0 and negatives such as -5, and
                                            // store the integer 100.
                                            drPreferenceData["PreferenceValue"] = 100;
                                        }
                                    }
                                    break;
                                #endregion
                                #region Ticker Setting
                                case "EquityTicker":
                                    {
                                        #region TickerSetting

                                        // A ticker combo with one item or none stores 0 instead of
                                        // its SelectedValue, so a list holding only a placeholder
                                        // entry is never saved as a choice.
                                        if (cboEquityTicker.Items.Count > 1)
                                        {
                                            // The combo's SelectedValue object is stored as it is,
                                            // so its type follows the combo's value member rather
                                            // than being converted to a number.
                                            drPreferenceData["PreferenceValue"] = cboEquityTicker.SelectedValue;
                                        }
                                        else
                                        {
                                            // This stores the integer 0. For example, a combo with
                                            // exactly one item saves 0 even when that item is
                                            // selected.
                                            drPreferenceData["PreferenceValue"] = 0;
                                        }
                                        break;
                                        #endregion
                                    }
                                case "EquityTickerSpeed":
                                    {
                                        // Ticker speeds are saved as the raw trackbar value, so
                                        // the range is whatever the trackbar allows.
                                        drPreferenceData["PreferenceValue"] = trkEquityTicker.Value;
                                        break;
                                    }
                                case "DerivativesTicker":
                                    {
                                        // Same rule as the equity ticker: the selection is saved
                                        // only when the list holds more than one item.
                                        if (cboDerivativesTicker.Items.Count > 1)
                                        {
                                            drPreferenceData["PreferenceValue"] = cboDerivativesTicker.SelectedValue;
                                        }
                                        else
                                        {
                                            drPreferenceData["PreferenceValue"] = 0;
                                        }
                                        break;
                                    }
                                case "DerivativesTickerSpeed":
                                    {
                                        // The raw trackbar value is stored, as for the equity
                                        // ticker speed.
                                        drPreferenceData["PreferenceValue"] = trkDerivativesTicker.Value;
                                        break;
                                    }
                                case "IntegratedTicker":
                                    {
                                        // Same more-than-one-item rule as the other two ticker
                                        // combos, with 0 stored otherwise.
                                        if (cboIntegratedTicker.Items.Count > 1)
                                        {
                                            drPreferenceData["PreferenceValue"] = cboIntegratedTicker.SelectedValue;
                                        }
                                        else
                                        {
                                            drPreferenceData["PreferenceValue"] = 0;
                                        }
                                        break;
                                    }
                                case "IntegratedTickerSpeed":
                                    {
                                        // The raw trackbar value is stored, with no scaling
                                        // applied.
                                        drPreferenceData["PreferenceValue"] = trkIntegratedTicker.Value;
                                        break;
                                    }
                                #endregion
                                #region Refresh Setting
                                case "IsRefreshAfterFixedInterval":
                                    {
                                        // chkRefresh is read here and again by the RefreshInterval
                                        // case, so the flag and the interval always come from the
                                        // same checkbox state.
                                        drPreferenceData["PreferenceValue"] = chkRefresh.Checked ? "1" : "0";

                                        break;
                                    }
                                case "RefreshInterval":
                                    {
                                        // The interval is kept only while fixed-interval refresh
                                        // is on. Unchecking refresh resets it to 0 even if the
                                        // text box still holds a number.
                                        if (chkRefresh.Checked && !string.IsNullOrEmpty(txtSeconds.Text.Trim()))
                                        {
                                            // A number such as 30 is stored as the integer 30,
                                            // with no minimum or maximum applied. Text such as
                                            // "5s" throws from Convert.ToInt32 into the outer
                                            // catch.
                                            drPreferenceData["PreferenceValue"] = Convert.ToInt32(txtSeconds.Text.Trim());
                                        }
                                        else
                                        {
                                            // This stores 0. For example, refresh may be on but
                                            // the box is blank or holds only spaces.
                                            drPreferenceData["PreferenceValue"] = 0;
                                        }
                                        break;
                                    }
                                #endregion
                                #region Calculation Settings
                                case "InterestRate":
                                    {
                                        // Only a positive rate is kept. Blank, zero or negative
                                        // entries store 0.00, and text that cannot be parsed
                                        // throws into the outer catch.
                                        if (!string.IsNullOrEmpty(txtInterestRate.Text.Trim()) && Convert.ToDecimal(txtInterestRate.Text.Trim().ToString()) > 0)
                                        {
                                            // Convert.ToDecimal parses with the current culture,
                                            // so the decimal separator it accepts depends on the
                                            // machine's culture settings. For example, "2.5" under
                                            // a culture that uses a point is stored as decimal
                                            // 2.5.
                                            drPreferenceData["PreferenceValue"] = Convert.ToDecimal(txtInterestRate.Text.Trim().ToString());
                                        }
                                        else
                                        {
                                            // This stores decimal zero, for example when the box
                                            // holds "0" or "-1.5".
                                            drPreferenceData["PreferenceValue"] = Convert.ToDecimal("0.00");
                                        }
                                        break;
                                    }
                                case "Dividend":
                                    {
                                        // Dividend and volatility are not range-checked, so any
                                        // parseable value, including a negative one, is stored.
                                        if (!string.IsNullOrEmpty(txtDividend.Text.Trim()))
                                        {
                                            // A value such as "-3" is stored as decimal -3. Text
                                            // that cannot be parsed throws into the outer catch.
                                            drPreferenceData["PreferenceValue"] = Convert.ToDecimal(txtDividend.Text.Trim());
                                        }
                                        else
                                        {
                                            // Blank or whitespace-only input stores decimal zero.
                                            drPreferenceData["PreferenceValue"] = Convert.ToDecimal("0.00");
                                        }
                                        break;
                                    }
                                case "Volatility":
                                    {
                                        if (!string.IsNullOrEmpty(txtVolatility.Text.Trim()))
                                        {
                                            // Volatility is handled the same way as the dividend:
                                            // it is parsed with the current culture and stored
                                            // without a range check.
                                            drPreferenceData["PreferenceValue"] = Convert.ToDecimal(txtVolatility.Text.Trim());
                                        }
                                        else
                                        {
                                            drPreferenceData["PreferenceValue"] = Convert.ToDecimal("0.00");
                                        }
                                        break;
                                    }
                                case "IsUnderlyingPriceEquities":
                                    {
                                        // This is a three-way code: 1 for equities, 2 for the
                                        // first-month futures option, and 3 when neither of those
                                        // two is checked.
                                        if (rdbUnderlyingPriceEquities.Checked)
                                        {
                                            // The radio buttons are tested in order, so the
                                            // equities button decides the code first, then the
                                            // first-month futures button.
                                            drPreferenceData["PreferenceValue"] = 1;
                                        }
                                        else if (rdbUnderlyingPriceFuturesIstMonth.Checked)
                                        {
                                            drPreferenceData["PreferenceValue"] = 2;
                                        }
                                        else
                                        {
                                            // Code 3 also covers a state where no radio button in
                                            // the group is checked at all, not only a third option
                                            // being chosen.
                                            drPreferenceData["PreferenceValue"] = 3;
                                        }

                                        break;
                                    }
                                case "IsUnderlyingPriceFutures":
                                    {
                                        // This stores the futures radio on its own, as well as the
                                        // three-way code above, so the two keys stay consistent
                                        // only while the radio group does.
                                        drPreferenceData["PreferenceValue"] = rdbUnderlyingPriceFuturesIstMonth.Checked ? "1" : "0";
                                        break;
                                    }
                                case "UnderlyingPriceFromEquitieLTP":
                                    {
                                        // This key stores a boolean object rather than a "1"/"0"
                                        // string, so readers must accept either form.
                                        drPreferenceData["PreferenceValue"] = rdbEquityLTP.Checked ? true : false;
                                        break;
                                    }
                                case "DynamicUpdateInTheMoneyOnContractFeed":
                                    {
                                        // 1 means the same contract feed, 2 means both feeds, and
                                        // 0 means neither radio button is checked.
                                        if (rdbSameContractFeed.Checked)
                                        {
                                            // The same-contract-feed radio button is tested before
                                            // the both-feeds one, and the first checked button
                                            // sets the code.
                                            drPreferenceData["PreferenceValue"] = 1;
                                        }
                                        else if (rdbBothContractFeed.Checked)
                                        {
                                            drPreferenceData["PreferenceValue"] = 2;
                                        }
                                        else
                                        {
                                            drPreferenceData["PreferenceValue"] = 0;
                                        }

                                        break;
                                    }
                                #endregion
                                #region Report Gallery Settings
                                case "IsReportGalleryInsideOutside":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkReportGalleryInsideOutside.Checked ? "1" : "0";

                                        break;
                                    }
                                #endregion
                                #region Expiry Strategy Settings
                                // The enable flag and the start time are saved in separate rows.
                                // The start time row is written even while the expiry strategy is
                                // disabled.
                                case "IsExpiryStrategyEnable":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkExpiryStrategyEnable.Checked ? "1" : "0";

                                        break;
                                    }
                                case "ExpiryStrategyStartTime":
                                    {
                                        // The picker value is stored as a full DateTime. Only its
                                        // time part is the start time, but the date part is saved
                                        // with it.
                                        drPreferenceData["PreferenceValue"] = Convert.ToDateTime(ExpiryStrategyStartTimePicker.Value);

                                        break;
                                    }
                                #endregion
                                #region Portfolio Settings
                                case "PortfolioSelectionOnMarketWatchOpen":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkPortfolioSelectionOnMarketWatchOpen.Checked ? "1" : "0";
                                        break;
                                    }
                                case "IsMarketWatchTabWise":
                                    {
                                        // The tab-wise and outside market-watch flags are saved
                                        // independently. No check here prevents both from being
                                        // "1".
                                        drPreferenceData["PreferenceValue"] = chkMarketWatchTabWise.Checked ? "1" : "0";
                                        break;
                                    }
                                case "IsMarketWatchOutside":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkMarketWatchOutside.Checked ? "1" : "0";
                                        break;
                                    }
                                case "IsExpiryScripMonthWiseInPortfolio":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkExpiryScripMonthWiseInPortfolio.Checked ? "1" : "0";
                                        break;
                                    }
                                case "IsServerSideportfolio":
                                    {
                                        // Trading source "7" takes the server/local radio button
                                        // for this key and forces the FT key below to "0". Other
                                        // sources force this key to "1" and use the radio button
                                        // for the FT key. Only one key ever mirrors the radio
                                        // button.
                                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            // For example, under source "7" choosing the server
                                            // option saves "1" here, while the FT key below is
                                            // forced to "0".
                                            drPreferenceData["PreferenceValue"] = rdbFromServer.Checked ? "1" : "0";
                                        }
                                        else
                                        {
                                            // Outside source "7" this row always stores "1",
                                            // whatever the radio button shows.
                                            drPreferenceData["PreferenceValue"] = "1";
                                        }
                                        break;
                                    }
                                case "FTServerSideportfolio":
                                    {
                                        // This test is the negation of the one in
                                        // IsServerSideportfolio. For a given trading source,
                                        // exactly one of the two keys takes the radio button.
                                        if (!EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            drPreferenceData["PreferenceValue"] = rdbFromServer.Checked ? "1" : "0";
                                        }
                                        else
                                        {
                                            // Under source "7" the FT row is always "0".
                                            drPreferenceData["PreferenceValue"] = "0";
                                        }
                                        break;
                                    }
                                #endregion
                                #region Live Market Depth Settings
                                case "IsAutoReconnect":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkAutoReconnect.Checked ? "1" : "0";

                                        break;
                                    }
                                case "IsOpenMDepth":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkOpenMDepth.Checked ? "1" : "0";

                                        break;
                                    }
                                #endregion
                                #region Live Chat Settings
                                case "IsLiveChatOn":
                                    {
                                        // When live chat is disabled in configuration, the value
                                        // loaded from the database is written back, so a hidden
                                        // checkbox cannot clear it.
                                        if (EltaDor.Utility.ConfigurationService.AllowLiveChat)
                                        {
                                            // With live chat allowed, the visible checkbox alone
                                            // decides the stored flag.
                                            drPreferenceData["PreferenceValue"] = chkIsLiveChatOn.Checked ? "1" : "0";
                                        }
                                        else
                                        {
                                            // For example, a stored "1" is written back as "1"
                                            // even though chkIsLiveChatOn may be unchecked.
                                            drPreferenceData["PreferenceValue"] = _LivechatDBValue ? "1" : "0";
                                        }

                                        break;
                                    }
                                #endregion
                                #region HeatMapSettings
                                case "IsEnableHeatMapOnMW":
                                    {
                                        // Trend colouring and the heat map exclude each other.
                                        // With trend colour on, the FT heat-map key is forced to
                                        // "0". Under source "7" this key is left untouched and the
                                        // MP key below gets the checkbox.
                                        if (chkSymbolTrendColor.Checked)
                                        {
                                            // Trend colour takes priority here. Checking both
                                            // trend colour and heat map saves trend colour as "1"
                                            // and this key as "0".
                                            drPreferenceData["PreferenceValue"] = "0";
                                        }
                                        else if (!EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            // Outside source "7", with trend colour off, the
                                            // shared heat-map checkbox is written to this FT key.
                                            drPreferenceData["PreferenceValue"] = chkEnableHeatMapOnMW.Checked ? "1" : "0";
                                        }

                                        break;
                                    }
                                case "IsMPEnableHeatMapOnMW":
                                    {
                                        // With trend colour on, the MP heat-map key is forced to
                                        // "0". Otherwise it takes the checkbox only under source
                                        // "7" and keeps its stored value elsewhere.
                                        if (chkSymbolTrendColor.Checked)
                                        {
                                            // As for the FT key, trend colour forces "0" before
                                            // the trading source is checked.
                                            drPreferenceData["PreferenceValue"] = "0";
                                        }
                                        else if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            // Under source "7", with trend colour off, the same
                                            // chkEnableHeatMapOnMW checkbox fills this MP key. For
                                            // example, checked saves "1".
                                            drPreferenceData["PreferenceValue"] = chkEnableHeatMapOnMW.Checked ? "1" : "0";
                                        }

                                        break;
                                    }
                                #endregion
                                #region Message Settings
                                case "IsDisplayOREMessage":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkDisplayOREMessage.Checked ? "1" : "0";

                                        break;
                                    }
                                case "IsMarketToLimitMsg":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkMarketToLimitMsg.Checked ? "1" : "0";

                                        break;
                                    }
                                #endregion
                                #region Utility Settings
                                case "IsActiveWindowOnTopOfMWatch":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkActiveWindowOnMarketWatch.Checked ? "1" : "0";

                                        break;
                                    }
                                case "IsMPOpenNetPositionSelectedScrip":
                                    {
                                        // Paired MP/FT keys share one checkbox. Only the key
                                        // matching the current trading source is written, and the
                                        // other keeps its stored value.
                                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            // Under source "7" only this MP row changes, and the
                                            // FT row in the next case keeps its loaded value.
                                            drPreferenceData["PreferenceValue"] = chkOpenNetPositionselectedScrip.Checked ? "1" : "0";
                                        }
                                        break;
                                    }
                                case "IsFTOpenNetPositionSelectedScrip":
                                    {
                                        // Outside source "7" the FT row takes the checkbox and the
                                        // MP row above is left alone.
                                        if (!EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            drPreferenceData["PreferenceValue"] = chkOpenNetPositionselectedScrip.Checked ? "1" : "0";
                                        }
                                        break;
                                    }
                                case "IsWeblinkOpenClientWindow":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkIsOpenMapClientWindow.Checked ? "1" : "0";

                                        break;
                                    }
                                case "IsMaintainSelectectedRowInGrid":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkMaintainSelectectedRowInGrid.Checked ? "1" : "0";
                                        break;
                                    }
                                case "IsOpenTradeOrderselectedScrip":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkOpenTrdOrdReportWithSelectedScrip.Checked ? "1" : "0";
                                        break;
                                    }
                                case "FTLiteDynamicUpdateMTMInDPHolding":
                                    {
                                        // Same split as the other paired keys. Under source "7"
                                        // the checkbox goes to FTLiteDynamicUpdateMTMInDPHolding,
                                        // and any other source writes
                                        // IsDynamicUpdateMTMInDPHolding in the next case.
                                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            drPreferenceData["PreferenceValue"] = chkDynamicUpdateMTMInDPHolding.Checked ? "1" : "0";
                                        }
                                        break;
                                    }
                                case "IsDynamicUpdateMTMInDPHolding":
                                    {
                                        if (!EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            drPreferenceData["PreferenceValue"] = chkDynamicUpdateMTMInDPHolding.Checked ? "1" : "0";
                                        }
                                        break;
                                    }
                                case "IsDisplayM2MBPL":
                                    {
                                        // Outside source "7", and unless an active client is set
                                        // for client type "A", the checkbox is ignored. The value
                                        // is re-read from the otherpreferences table instead, and
                                        // any read failure saves "0".
                                        if (!EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7") && !(EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient)))
                                        {

                                            // The default is false so that a failed or skipped
                                            // read leaves "0" to be saved.
                                            bool IsDisplayM2MBPL = false;
                                            // PreferencesDAL is created only on this branch, so no
                                            // query runs when the checkbox path is taken.
                                            using (PreferencesDAL pDal = new PreferencesDAL())
                                            {
                                                try
                                                {
                                                    // The query selects IsDisplayM2MBPL with limit 1 and
                                                    // no ordering, so it takes the first row the
                                                    // database returns. The result is assigned to a bool
                                                    // directly.
                                                    IsDisplayM2MBPL = pDal.GetValue("select IsDisplayM2MBPL from otherpreferences  limit 1");
                                                }
                                                catch { }
                                            }
                                            // For example, on a source other than "7", a client
                                            // type other than "A", or type "A" with an empty
                                            // ActiveClient, reaches this line and saves the
                                            // re-read value.
                                            drPreferenceData["PreferenceValue"] = IsDisplayM2MBPL ? "1" : "0";
                                        }
                                        else
                                        {
                                            // On this path a boolean object is stored, not the
                                            // "1"/"0" string used on the other branch.
                                            drPreferenceData["PreferenceValue"] = chkDisplayM2MBPL.Checked;
                                        }
                                        break;
                                    }
                                case "DefaultMultiLegProductType":
                                    {
                                        // Combo texts are stored as displayed, with no check that
                                        // the text is one of the list items.
                                        drPreferenceData["PreferenceValue"] = cboProductType.Text;
                                        break;
                                    }
                                case "MultiLegNo":
                                    {
                                        // The multi-leg number is saved as the combo's text, not
                                        // converted to a number, so an empty text saves an empty
                                        // string.
                                        drPreferenceData["PreferenceValue"] = cboMultiLeg.Text;
                                        break;
                                    }
                                case "IsCancelOrderOnKeyDown":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkCancelOrderOnKeyDown.Checked ? "1" : "0";
                                        break;
                                    }
                                case "EnableCombineMDepth":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkEnableCombineMDepth.Checked ? "1" : "0";
                                        break;
                                    }
                                case "IsTrendIndicatorInAdvanceMP":
                                    {
                                        // This row uses chkDisplayChartInAdvanceMP, the same
                                        // checkbox that is compared after the loop to decide
                                        // whether the dashboard layout is rewritten.
                                        drPreferenceData["PreferenceValue"] = chkDisplayChartInAdvanceMP.Checked ? "1" : "0";
                                        break;
                                    }
                                case "InMemoryOrderAndTrade":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkInMemoryOrderTrade.Checked ? "1" : "0";
                                        break;
                                    }
                                case "MPPopupRequiredOnReconnectforDownload":
                                    {
                                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            // Under source "7" the popup checkbox fills the MP
                                            // row. The FT row in the next case is written only for
                                            // other sources.
                                            drPreferenceData["PreferenceValue"] = chkPopupRequiredOnReconnectfordownload.Checked ? "1" : "0";
                                        }
                                        break;
                                    }
                                case "FTPopupRequiredOnReconnectforDownload":
                                    {
                                        if (!EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            // Outside source "7" the same checkbox fills the FT
                                            // row instead, and the MP row keeps its loaded value.
                                            drPreferenceData["PreferenceValue"] = chkPopupRequiredOnReconnectfordownload.Checked ? "1" : "0";
                                        }
                                        break;
                                    }
                                case "IsIndexViewAboveAll":
                                    {
                                        // This value comes from the controller's current state,
                                        // not from a control on this form, so the saved value is
                                        // simply what is already in effect.
                                        drPreferenceData["PreferenceValue"] = EltaDor.Framework.Controllers.PreferencesController.IsIndexViewAboveAll ? "1" : "0";
                                        break;
                                    }
                                case "OptionBuyM2MCalInNP":
                                    {
                                        // The option-buy M2M calculation flag and the M2M colour
                                        // flag below are separate checkboxes, each saved as "1" or
                                        // "0".
                                        drPreferenceData["PreferenceValue"] = chkOptionBuyM2MCalInNP.Checked ? "1" : "0";
                                        break;
                                    }
                                case "M2MBPLColorInNP":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkM2MBPLColorInNP.Checked ? "1" : "0";
                                        break;
                                    }
                                case "ApplyTheam":
                                    {
                                        // The checkbox forces theme 2. Otherwise member "BGSE" on
                                        // source "7" maps a stored 3 to 2 and anything else to 1,
                                        // and every other setup gets 1. A stored value that cannot
                                        // be converted to an integer throws into the outer catch.
                                        if (chkApplyTheamFTMP.Checked == true)
                                        {
                                            // Theme 2 is stored as an integer, unlike the "1"/"0"
                                            // strings that most flags use.
                                            drPreferenceData["PreferenceValue"] = 2;
                                        }
                                        else
                                        {
                                            // Both the member id and the trading source must match
                                            // before the stored value is consulted. Otherwise the
                                            // inner else stores 1.
                                            if (EltaDor.Utility.ConfigurationService.GetMemberId().Equals("BGSE") && EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                            {
                                                // The current cell is read before it is overwritten.
                                                // For example, a stored 3 becomes 2, while a stored
                                                // 1 or 2 becomes 1.
                                                if (Convert.ToInt32(drPreferenceData["PreferenceValue"]).Equals(3))
                                                {
                                                    drPreferenceData["PreferenceValue"] = 2;
                                                }
                                                else
                                                {
                                                    drPreferenceData["PreferenceValue"] = 1;
                                                }
                                            }
                                            else
                                            {
                                                drPreferenceData["PreferenceValue"] = 1;
                                            }
                                        }


                                        break;
                                    }
                                case "AssetReportM2MCalcIncludePendingQty":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkAssetReportM2MCalcWithPendingQty.Checked ? "1" : "0";
                                        break;
                                    }
                                case "ApiEncryptionApply":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkAPIEncryption.Checked ? "1" : "0";
                                        break;
                                    }
                                case "StatusWiseOrderBookSorting":
                                    {
                                        // Checked sorting stores the integer 2 and unchecked
                                        // stores 1, rather than the "1"/"0" strings used
                                        // elsewhere.
                                        if (chkStatusWiseOrderBookSorting.Checked == true)
                                        {
                                            drPreferenceData["PreferenceValue"] = 2;
                                        }
                                        else
                                        {
                                            drPreferenceData["PreferenceValue"] = 1;
                                        }


                                        break;
                                    }
                                case "IsOpenMarketDepth":
                                    {
                                        // If none of the three radio buttons is checked, the
                                        // stored value is left as it was.
                                        if (rdbOpenMarketPicture.Checked)
                                        {
                                            // These three codes are strings "1", "2" and "3",
                                            // unlike the integer codes used by the
                                            // underlying-price and contract-feed keys.
                                            drPreferenceData["PreferenceValue"] = "1";
                                        }
                                        else if (rdbOpenDerivativeChain.Checked)
                                        {
                                            drPreferenceData["PreferenceValue"] = "2";
                                        }
                                        else if (rdbNoAction.Checked)
                                        {
                                            drPreferenceData["PreferenceValue"] = "3";
                                        }
                                        break;
                                    }
                                case "AllowSpecialPermission":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkAllowSpecialPermission.Checked ? "1" : "0";
                                        break;
                                    }
                                case "ServersideSqrOffPositionwithBulkOrder":
                                    {
                                        // The stored flag is taken from the "without bulk order"
                                        // checkbox under a key named "with bulk order". The
                                        // checked state is saved as "1" without inverting it.
                                        drPreferenceData["PreferenceValue"] = chkSqrOffPositionwithOutBulkOrder.Checked ? "1" : "0";
                                        break;
                                    }
                                case "OpenOrderFormAsPerActiveWindow":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkOpenOrderFormAsPerActiveWindow.Checked ? "1" : "0";
                                        break;
                                    }
                                case "SyncServerTime":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkSyncServerTime.Checked ? "1" : "0";
                                        break;
                                    }
                                case "ChartInMarketPicture":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkOpenChartInMarketPicture.Checked ? "1" : "0";
                                        break;
                                    }
                                case "F6WithOutMarketAnalysisData":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkF6WithOutMarketAnalysisData.Checked ? "1" : "0";
                                        break;
                                    }
                                case "NSEBSELTPElseTouchline":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkNSEBSELTPTouchLine.Checked ? "1" : "0";
                                        break;
                                    }
                                case "IsVoiceControl":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkIsVoiceControl.Checked ? "1" : "0";
                                        break;
                                    }
                                case "confidenceLevel":
                                    {
                                        // The confidence threshold is saved as the combo's
                                        // displayed text. For example, a shown "0.7" is stored as
                                        // the string "0.7", not as a number.
                                        drPreferenceData["PreferenceValue"] = cboconfidencethreshold.Text;
                                        break;
                                    }
                                case "SavePortfolioAutomatic":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkSavePortfolioAutomatic.Checked ? "1" : "0";
                                        break;
                                    }
                                // IsPROClient and SelectedPROClient are written only outside
                                // source "7". Under source "7" both rows keep their loaded values,
                                // and the main form's PRO client is not touched.
                                case "IsPROClient":
                                    {
                                        if (!EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            drPreferenceData["PreferenceValue"] = chkProClient.Checked ? "1" : "0";
                                        }
                                        break;
                                    }
                                case "SelectedPROClient":
                                    {
                                        if (!EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            // The PRO client is pushed to the main form
                                            // immediately, before the table is persisted. It is
                                            // pushed even if the save later fails, and an empty
                                            // text clears it.
                                            drPreferenceData["PreferenceValue"] = cboProClient.Text;
                                            if (!string.IsNullOrEmpty(cboProClient.Text))
                                            {
                                                // A non-empty combo text is passed on exactly as
                                                // shown, including any spaces, because it is not
                                                // trimmed.
                                                EltaDor.Framework.EltaDorApplication.MainFormController.SetSelectedPROClient(cboProClient.Text);
                                            }
                                            else
                                            {
                                                // An empty combo text clears the main form's
                                                // selection by passing string.Empty.
                                                EltaDor.Framework.EltaDorApplication.MainFormController.SetSelectedPROClient(string.Empty);
                                            }
                                        }
                                        break;
                                    }
                                case "IsASMGSMOrderAlert":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkASMGSMOrderAlert.Checked ? "1" : "0";
                                        break;
                                    }
                                case "InMemoryAssetReport":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkInMemoryAssetReport.Checked ? "1" : "0";
                                        break;
                                    }
                                case "DefaultCPBrokerDisplay":
                                    {
                                        // The default-blank CP broker flag and the remove-blank CP
                                        // broker flag further down come from separate checkboxes
                                        // and are saved independently.
                                        drPreferenceData["PreferenceValue"] = chkDefaultCPBrokerselectionAsblank.Checked ? "1" : "0";
                                        break;
                                    }
                                case "LoginwithLastLoginId":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkLoginwithlastloginid.Checked ? "1" : "0";
                                        break;
                                    }
                                case "MarketOrderfromAssetreport":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkOpenOrderFormWithMarketOrderfromAsset.Checked ? "1" : "0";
                                        break;
                                    }
                                case "RemoveBlankCPBroker":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkRemoveBlankCPBroker.Checked ? "1" : "0";
                                        break;
                                    }
                                case "HideScripDescriptionToolTip":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkHideScripDescriptionToolTip.Checked ? "1" : "0";
                                        break;
                                    }

                                case "IsQtyNCDEXMPU":
                                    {
                                        // The unit radio button goes into the MP key under source
                                        // "7" and into the FT key otherwise. The block after the
                                        // loop writes the same key straight to the database as
                                        // well.
                                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            // Under source "7" the unit radio button fills
                                            // IsQtyNCDEXMPU here, and the same key is written
                                            // again directly after the loop.
                                            drPreferenceData["PreferenceValue"] = rdbUnit.Checked ? "1" : "0";
                                        }
                                        break;
                                    }
                                case "IsQtyNCDEXFT":
                                    {
                                        if (!EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            // Outside source "7" the same radio button fills
                                            // IsQtyNCDEXFT instead, and the MP row keeps its
                                            // loaded value.
                                            drPreferenceData["PreferenceValue"] = rdbUnit.Checked ? "1" : "0";
                                        }
                                        break;
                                    }
                                case "IsAutoOrderFormClose":
                                    {
                                        // The auto-close and in-memory order form flags are plain
                                        // "1"/"0" copies of their checkboxes.
                                        drPreferenceData["PreferenceValue"] = chkAutoCloseOrderForm.Checked ? "1" : "0";
                                        break;
                                    }
                                case "InMemoryOrderForm":
                                    {
                                        drPreferenceData["PreferenceValue"] = chkInMemoryOrderForm.Checked ? "1" : "0";
                                        break;
                                    }

                            }

                        }
                    }
                }
                #endregion

                // A change to the chart option rewrites the scrip dashboard layout: 850x440 when
                // the chart is shown, 850x155 when it is hidden. The -1000 arguments are passed
                // through as given. The check compares against the IsTrendIndicatorInAdvanceMP
                // member, not the table row.
                if (!chkDisplayChartInAdvanceMP.Checked.Equals(IsTrendIndicatorInAdvanceMP))
                {
                    // The starting size is the chart-on size of 850 by 440 pixels, and it is
                    // replaced only when the chart is off.
                    Size sizewindow = new Size(850, 440);
                    if (!chkDisplayChartInAdvanceMP.Checked)
                    {
                        sizewindow = new Size(850, 155);
                    }
                    // The layout entry named "SCRIPDASHBOARD" is written with the chosen size. For
                    // example, turning the chart off writes 850 by 155.
                    CustomizeUserInterface.WriteLayoutXMLAfterClose("SCRIPDASHBOARD", sizewindow, -1000, -1000);
                }
                // When the quantity unit changes, open order book and trade windows are closed,
                // lot sizes in order history are recalculated, the unit is written, and cached
                // order and trade data is reloaded.
                if (!EltaDor.Utility.ConfigurationService.IsQty_ForNCDEX.Equals(rdbUnit.Checked))
                {
                    // Closing a child removes it from MdiChildren. The loop stays safe only
                    // because that property returns a new array on each read.
                    foreach (Form fmInner in MainFormController._mainForm.MdiChildren)
                    {
                        // Only order book and trade windows are closed. All other MDI children
                        // stay open through the unit change.
                        if (fmInner is OrdersBookForm || fmInner is TradesForm)
                        {
                            fmInner.Close();
                        }
                    }
                    // The lot-size procedure is run by name through a SecuritiesDAL that the using
                    // block disposes even when the call throws.
                    using (SecuritiesDAL securitiesDAL = new SecuritiesDAL())
                    {
                        try
                        {
                            // A failure in the lot-size update is swallowed, so the unit change
                            // still goes ahead.
                            securitiesDAL.UpdateLotSizeOrderHistoryAfterDownload("USP_UpdateLotSizeOrderhistory");
                        }
                        catch { }
                    }
                    // The full update statement is handed to UpdateMktOpenWithTab. That call has
                    // no try of its own here, so a failure there reaches the outer catch and the
                    // method returns null.
                    using (EltaDor.DAL.PreferencesDAL preferencesDAL = new EltaDor.DAL.PreferencesDAL())
                    {
                        string rbUnitvalue = rdbUnit.Checked ? "1" : "0";
                        // Source "7" updates IsQtyNCDEXMPU and any other source updates
                        // IsQtyNCDEXFT, matching the rows the loop filled.
                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                        {
                            // The key is written straight to the database, whether or not the
                            // caller later saves the returned table. The value is only ever "1" or
                            // "0", built from the radio button.
                            preferencesDAL.UpdateMktOpenWithTab("Update PreferencesSetting set PreferenceValue = '" + rbUnitvalue + "' where PreferenceType='otherpreferences' and PreferenceKey='IsQtyNCDEXMPU'");
                        }
                        else
                        {
                            preferencesDAL.UpdateMktOpenWithTab("Update PreferencesSetting set PreferenceValue = '" + rbUnitvalue + "' where PreferenceType='otherpreferences' and PreferenceKey='IsQtyNCDEXFT'");
                        }
                    }
                    // Each cached table is dropped, then counted again so it reloads with the new
                    // unit. The 50 ms pauses put a gap between the remove and the reload. Both
                    // steps run on the UI thread.
                    if (EltaDor.Utility.ConfigurationService.inMemoryOrderAndTrade)
                    {
                        // The order book cache is cleared and recounted before the trade details
                        // cache gets the same treatment.
                        EltaDor.Framework.EltaDorApplication.ReportDataCache.RemoveTable("ORDERSBOOKQUERY");
                        Thread.Sleep(50);
                        // GetDataCount is called for its effect on the cache. Its return value is
                        // not used.
                        EltaDor.Framework.EltaDorApplication.ReportDataCache.GetDataCount("ORDERSBOOKQUERY", "");
                        EltaDor.Framework.EltaDorApplication.ReportDataCache.RemoveTable("TRADEDETAILS");
                        Thread.Sleep(50);
                        EltaDor.Framework.EltaDorApplication.ReportDataCache.GetDataCount("TRADEDETAILS", "");
                    }
                }
                else
                {
                    // Even when the unit is unchanged, the key is written straight to the database
                    // so it matches the radio button.
                    using (EltaDor.DAL.PreferencesDAL preferencesDAL = new EltaDor.DAL.PreferencesDAL())
                    {
                        // This uses the same direct update as the changed-unit branch, but it does
                        // not close windows, update lot sizes or reload caches.
                        string rbUnitvalue = rdbUnit.Checked ? "1" : "0";
                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                        {
                            preferencesDAL.UpdateMktOpenWithTab("Update PreferencesSetting set PreferenceValue = '" + rbUnitvalue + "' where PreferenceType='otherpreferences' and PreferenceKey='IsQtyNCDEXMPU'");
                        }
                        else
                        {
                            preferencesDAL.UpdateMktOpenWithTab("Update PreferencesSetting set PreferenceValue = '" + rbUnitvalue + "' where PreferenceType='otherpreferences' and PreferenceKey='IsQtyNCDEXFT'");
                        }
                    }
                }
                // The description label exists only while the market-watch container is open. The
                // tooltip option takes effect at once instead of on the next open.
                if (EltaDor.UI.Controllers.MainFormController._MktWatchContainer != null)
                {
                    // Visible is the inverse of the checkbox: the label is hidden when the tooltip
                    // option is checked and shown when it is not.
                    if (chkHideScripDescriptionToolTip.Checked)
                    {
                        EltaDor.UI.Controllers.MainFormController._MktWatchContainer.lblScripDescription.Visible = false;
                    }
                    else
                    {
                        EltaDor.UI.Controllers.MainFormController._MktWatchContainer.lblScripDescription.Visible = true;
                    }
                }
                // The table is returned only after the layout, quantity-unit and label steps have
                // all run. An exception in any of them sends control to the catch and yields null
                // instead.
                return dataTablePreferenceNew;

                #endregion PreferenceNew Table
            }
            catch (Exception ex)
            {
                // Only the exception's message is shown to the user. Its type and stack trace are
                // not kept.
                CommonUtility.ShowMessage(ex.Message);
                // Steps already applied before the exception, such as closed windows, direct
                // database updates or row values written into the shared table, are not rolled
                // back when null is returned.
                return null;
            }
        }

        #endregion
    }
}
