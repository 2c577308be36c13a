/*
 * Copies saved preference rows into the controls of the preferences window.
 * PopulatePortfolioDetails walks a DataTable of PreferenceKey/PreferenceValue pairs and sends each
 * row through one switch. The switch turns the value into a checkbox, radio button, combo box
 * selection, text box, track bar or time picker state, mostly by treating a positive integer as
 * on. Several keys come in pairs and are applied only for the matching trading source from
 * ConfigurationService, and a few also test the member id or the dealer's client type. Besides the
 * controls, it writes the form's _LivechatDBValue and IsTrendIndicatorInAdvanceMP members and
 * reads DefaultMWatch. The combo boxes should already hold their items before the call, because
 * several fallbacks select index 0, and row order matters where one key reads a control that
 * another key sets.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Tools;
using EltaDor.UI.Forms.Base;
using Syncfusion.GridHelperClasses;
using EltaDor.UI.Utility;

using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Utility;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Render Preferences.
    /// </summary>
    public partial class PTPreferences : ThemeBaseForm
    {
        #region Private Methods

        /// <summary>
        /// Applies each PreferenceKey/PreferenceValue row of the table to its control on the
        /// preferences window. A null or empty table leaves every control as it is. Rows are
        /// handled in table order, and an unknown key is skipped. Any exception ends the loop at
        /// that row, leaving later rows unapplied, and its message is shown to the user.
        /// </summary>
        private void PopulatePortfolioDetails(DataTable otherPreferencesDetailTable)
        {
            // Setting Checked, Text, Value or SelectedValue can raise the controls' change events.
            // An exception from any handler attached to those events also ends in the catch below,
            // so it never reaches the caller.
            try
            {
                // A null table returns silently. No message is shown and no control is touched.
                if (otherPreferencesDetailTable != null)
                {
                    // With zero rows the two radio defaults below are not applied either, so both
                    // groups keep whatever state they had before the call.
                    if (otherPreferencesDetailTable.Rows != null && otherPreferencesDetailTable.Rows.Count > 0)
                    {
                        // These defaults are applied only when the table has rows. They stand
                        // unless a later row (for example DynamicUpdateInTheMoneyOnContractFeed)
                        // chooses another radio button in the same group.
                        rdbEquityLTP.Checked = true;
                        // Checking a radio button unchecks the others in its container, so these
                        // two lines clear any earlier choice in their groups before the rows are
                        // read.
                        rdbNoneOfTheFeed.Checked = true;

                        // There is no check for duplicate keys. A key that appears twice is
                        // applied twice, so for the plain setters the later row decides the
                        // control's final state.
                        foreach (DataRow dr in otherPreferencesDetailTable.Rows)
                        {
                            // This is a null guard for each row. Whether DataTable.Rows can yield
                            // a null row is not shown here.
                            if (dr != null)
                            {
                                // A missing PreferenceKey column throws and ends the load. A
                                // DBNull key becomes an empty string and matches no case.
                                string colName = dr["PreferenceKey"].ToString();

                                // The string switch is exact and case-sensitive, and there is no
                                // default case. For example, "issymboltrendcolor" is skipped
                                // silently like any unknown key, with no message and no control
                                // changed.
                                switch (colName)
                                {
                                    // Each setting has two keys, one per trading source. Only the
                                    // key that matches the current source, "7" or any other, is
                                    // applied, so the row for the other source never overrides it.
                                    // The same pairing is used for heat map, net position, DP
                                    // holding MTM, reconnect popup and NCDEX quantity units.
                                    case "IsServerSideportfolio":
                                        // This test compares the source without Trim, while some
                                        // later cases trim it first, so a source value with
                                        // surrounding spaces fails here but passes those. Keep the
                                        // paired test below in the same form so that exactly one
                                        // key of the pair applies.
                                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            // Any positive number means server-side. Zero or a
                                            // negative number means local. A non-numeric value
                                            // throws and ends the load.
                                            if (Convert.ToInt32(dr["PreferenceValue"]) > 0)
                                                rdbFromServer.Checked = true;
                                            else
                                                rdbFromLocal.Checked = true;
                                        }
                                        break;
                                    // For any source other than "7" this key is the one applied,
                                    // and the IsServerSideportfolio row is ignored even if it
                                    // comes later.
                                    case "FTServerSideportfolio":
                                        if (!EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            // The same rule as the source "7" key applies: for
                                            // example, "1" selects server and "0" selects local.
                                            // Text such as "yes" throws FormatException.
                                            if (Convert.ToInt32(dr["PreferenceValue"]) > 0)
                                                rdbFromServer.Checked = true;
                                            else
                                                rdbFromLocal.Checked = true;
                                        }
                                        break;
                                    case "MarketWatchID":
                                        // This depends on the portfolio source chosen by the
                                        // IsServerSideportfolio or FTServerSideportfolio row. If
                                        // that row comes after this one, the choice read here is
                                        // whatever the radio button held before the loop.
                                        if (rdbFromServer.Checked)
                                        {
                                            // For a server-side portfolio the stored value is
                                            // ignored. DefaultMWatch wins, otherwise the first
                                            // list entry is used.
                                            if (DefaultMWatch > 0)
                                            {
                                                // If DefaultMWatch is not among the list's values,
                                                // this branch makes no fallback to index 0, unlike
                                                // the local branch below.
                                                cboMarketWatch.SelectedValue = DefaultMWatch;
                                            }
                                            else
                                            {
                                                // When DefaultMWatch is zero or less and the list is
                                                // empty, nothing is selected and nothing throws,
                                                // because the count is checked first.
                                                if (cboMarketWatch.Items.Count > 0)
                                                {
                                                    cboMarketWatch.SelectedIndex = 0;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A DBNull value throws InvalidCastException here, and
                                            // a non-numeric one throws FormatException. A stored
                                            // id of zero or less skips the assignment, so the
                                            // fallback below may pick index 0. For example, "12"
                                            // selects the entry whose value is 12 when the list
                                            // has one.
                                            if (Convert.ToInt32(dr["PreferenceValue"]) > 0)
                                                cboMarketWatch.SelectedValue = Convert.ToInt32(dr["PreferenceValue"].ToString());

                                            // Setting SelectedValue to an id not in the list
                                            // leaves no selection, so the code falls back to the
                                            // first entry when the list has any.
                                            if ((cboMarketWatch.SelectedIndex < 0) && (cboMarketWatch.Items.Count > 0))
                                                cboMarketWatch.SelectedIndex = 0;
                                        }
                                        break;
                                    case "IsSymbolTrendColor":
                                        // Most flags below share this rule: the value is parsed
                                        // with Convert.ToInt32, so "1" or "5" checks the box and
                                        // "0" or "-1" clears it. A text value such as "true"
                                        // throws FormatException and DBNull throws
                                        // InvalidCastException, and either one ends the whole load
                                        // at this row.
                                        chkSymbolTrendColor.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "MarketWatchScripSearchDelayTime":
                                        // Convert.ToString turns DBNull into an empty string, so
                                        // this line never throws. The text is not checked to be a
                                        // number here.
                                        txtMarketWatchScripSearchDelayTime.Text = Convert.ToString(dr["PreferenceValue"]);
                                        break;
                                    case "PortfolioSelectionOnMarketWatchOpen":

                                        // For source "7" with the CBSL member the option is forced
                                        // on and locked, whatever value is stored.
                                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7") && EltaDor.Utility.ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CBSL))
                                        {
                                            // Enabled is set to false so the user cannot change
                                            // the forced value.
                                            chkPortfolioSelectionOnMarketWatchOpen.Checked = true;
                                            chkPortfolioSelectionOnMarketWatchOpen.Enabled = false;
                                        }
                                        else
                                        {
                                            // This branch sets only Checked and leaves Enabled as
                                            // it was.
                                            chkPortfolioSelectionOnMarketWatchOpen.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;
                                    case "IsMarketWatchTabWise":
                                        chkMarketWatchTabWise.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    // These plain flag keys carry no trading-source or member
                                    // test, so the same stored value applies for every source.
                                    case "IsMarketWatchOutside":
                                        chkMarketWatchOutside.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "IsExpiryScripMonthWiseInPortfolio":
                                        chkExpiryScripMonthWiseInPortfolio.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "IsIncludeUnderlying":
                                        chkIncludeUnderlying.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "IsIncludeOther":
                                        chkIncludeOther.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "IsReportGalleryInsideOutside":
                                        chkReportGalleryInsideOutside.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "IsExpiryStrategyEnable":
                                        chkExpiryStrategyEnable.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "ExpiryStrategyStartTime":
                                        // Writing back into the row changes the caller's DataTable
                                        // as well as the value parsed here.
                                        string storedTime = dr["PreferenceValue"].ToString();
                                        // Replace is case-sensitive, so a lowercase "am" or "pm"
                                        // survives. It stays in the minute part, for example "30
                                        // pm", and makes the minute parse throw. Stripping happens
                                        // before the split so that "30 PM" never reaches
                                        // Convert.ToInt32.
                                        dr["PreferenceValue"] = dr["PreferenceValue"].ToString().Replace("PM", "").Replace("AM", "").Trim();
                                        // Only time[0] and time[1] are used, so a seconds part is
                                        // ignored: "x 9:30:15 AM" gives hour 9 and minute 30. A
                                        // value without a colon leaves one element, and reading
                                        // time[1] then throws IndexOutOfRangeException.
                                        string[] time = dr["PreferenceValue"].ToString().Split(':');
                                        // The hour is read from the second space-separated token
                                        // of the part before the first colon, so the value must
                                        // carry a leading token and a space before the hour. For
                                        // example, "x 9:30 AM" gives "x 9:30" once AM/PM is
                                        // stripped, so the hour is 9 and the minute 30. The AM/PM
                                        // marker is noted before removal, so "x 2:15 PM" gives
                                        // 14:15. The picker date is always set to today.
                                        ExpiryStrategyStartTimePicker.Value = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, PreferencesController.TwentyFourHour(Convert.ToInt32(time[0].Split(' ')[1]), storedTime), Convert.ToInt32(time[1]), 0);
                                        // The DateTime constructor throws
                                        // ArgumentOutOfRangeException when the minute is above 59
                                        // or the returned hour is outside 0 to 23, and the catch
                                        // below then reports it. Seconds are always set to 0.
                                        break;
                                    // Each test parses through ToString, so a DBNull value becomes
                                    // "" and throws FormatException rather than selecting none.
                                    case "DynamicUpdateInTheMoneyOnContractFeed":
                                        // 1 means the same contract feed and 2 means both feeds.
                                        // Any other number selects none.
                                        if (Convert.ToInt32(dr["PreferenceValue"].ToString()).Equals(1))
                                            rdbSameContractFeed.Checked = true;
                                        else if (Convert.ToInt32(dr["PreferenceValue"].ToString()).Equals(2))
                                            rdbBothContractFeed.Checked = true;
                                        else
                                            rdbNoneOfTheFeed.Checked = true;
                                        break;
                                    case "EquityTicker":
                                        // A non-empty value selects the ticker by id. If no item
                                        // has that id, SelectedValue stays null and the first item
                                        // is chosen. An empty list would make SelectedIndex = 0
                                        // throw.
                                        if (!string.IsNullOrEmpty(dr["PreferenceValue"].ToString()))
                                        {
                                            // A non-numeric value throws here before the fallback
                                            // can run. The combo's items must already be in place,
                                            // or no id can match.
                                            cboEquityTicker.SelectedValue = Convert.ToInt32(dr["PreferenceValue"].ToString());

                                            if (cboEquityTicker.SelectedValue == null)
                                                cboEquityTicker.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            // An empty stored value picks the first ticker rather
                                            // than clearing the selection.
                                            cboEquityTicker.SelectedIndex = 0;
                                        }
                                        break;
                                    case "EquityTickerSpeed":
                                        // TrackBar.Value throws if the stored number is outside
                                        // the bar's Minimum to Maximum range. The derivatives and
                                        // integrated speeds below skip values of zero or less, but
                                        // this one does not.
                                        trkEquityTicker.Value = Convert.ToInt32(dr["PreferenceValue"]);
                                        break;
                                    // The derivatives and integrated tickers follow the same steps
                                    // as EquityTicker: a known id is selected, and an unknown or
                                    // empty one falls back to the first item.
                                    case "DerivativesTicker":
                                        if (!string.IsNullOrEmpty(dr["PreferenceValue"].ToString()))
                                        {
                                            cboDerivativesTicker.SelectedValue = Convert.ToInt32(dr["PreferenceValue"].ToString());

                                            if (cboDerivativesTicker.SelectedValue == null)
                                                cboDerivativesTicker.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            cboDerivativesTicker.SelectedIndex = 0;
                                        }
                                        break;
                                    case "DerivativesTickerSpeed":
                                        // A value of zero or less leaves the bar where it was. A
                                        // positive value above Maximum still throws, for example
                                        // 12 on a bar whose Maximum is 10.
                                        if (Convert.ToInt32(dr["PreferenceValue"]) > 0)
                                        {
                                            trkDerivativesTicker.Value = Convert.ToInt32(dr["PreferenceValue"]);
                                        }
                                        break;
                                    case "IntegratedTicker":
                                        if (!string.IsNullOrEmpty(dr["PreferenceValue"].ToString()))
                                        {
                                            cboIntegratedTicker.SelectedValue = Convert.ToInt32(dr["PreferenceValue"].ToString());

                                            if (cboIntegratedTicker.SelectedValue == null)
                                                cboIntegratedTicker.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            cboIntegratedTicker.SelectedIndex = 0;
                                        }
                                        break;
                                    case "IntegratedTickerSpeed":
                                        if (Convert.ToInt32(dr["PreferenceValue"]) > 0)
                                        {
                                            trkIntegratedTicker.Value = Convert.ToInt32(dr["PreferenceValue"]);
                                        }
                                        break;
                                    // This flag and the RefreshInterval row are read
                                    // independently, so the interval text is set even when refresh
                                    // is off.
                                    case "IsRefreshAfterFixedInterval":
                                        chkRefresh.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "RefreshInterval":
                                        // A zero or negative interval leaves the existing seconds
                                        // text unchanged.
                                        if (Convert.ToInt32(dr["PreferenceValue"]) > 0)
                                        {
                                            // The raw string is copied, and the integer parse
                                            // accepts surrounding spaces, so " 30" passes the test
                                            // and is shown as " 30".
                                            txtSeconds.Text = dr["PreferenceValue"].ToString();
                                        }
                                        break;
                                    case "IsLiveChatOn":
                                        // Stored values may be empty, "true"/"false" in any case,
                                        // or a number where any positive value means on. When live
                                        // chat is not allowed, the box is forced off and disabled,
                                        // but the stored value is still kept in _LivechatDBValue.
                                        if (EltaDor.Utility.ConfigurationService.AllowLiveChat)
                                        {
                                            // Only an exact "true" or "false" after ToUpper takes
                                            // the text paths. "True " with a trailing space falls
                                            // to the integer parse and throws FormatException.
                                            if (string.IsNullOrEmpty(dr["PreferenceValue"].ToString()))
                                            {
                                                chkIsLiveChatOn.Checked = false;
                                            }
                                            else
                                            {
                                                if (dr["PreferenceValue"].ToString().ToUpper().Equals("FALSE"))
                                                {
                                                    chkIsLiveChatOn.Checked = false;
                                                }
                                                else if (dr["PreferenceValue"].ToString().ToUpper().Equals("TRUE"))
                                                {
                                                    chkIsLiveChatOn.Checked = true;
                                                }
                                                else
                                                {
                                                    // Any other text uses the integer rule: "2" checks
                                                    // the box, "0" clears it, and "on" throws and ends
                                                    // the load.
                                                    chkIsLiveChatOn.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The box is cleared and disabled before the value is
                                            // read, so even if the parse below fails, the box
                                            // stays off and locked.
                                            chkIsLiveChatOn.Checked = false;
                                            chkIsLiveChatOn.Enabled = false;
                                            if (string.IsNullOrEmpty(dr["PreferenceValue"].ToString()))
                                            {
                                                // _LivechatDBValue is written only when live chat is
                                                // not allowed. The allowed branch above never sets
                                                // it, so there it keeps whatever value it had
                                                // before.
                                                _LivechatDBValue = false;
                                            }
                                            else
                                            {
                                                if (dr["PreferenceValue"].ToString().ToUpper().Equals("FALSE"))
                                                {
                                                    _LivechatDBValue = false;
                                                }
                                                else if (dr["PreferenceValue"].ToString().ToUpper().Equals("TRUE"))
                                                {
                                                    _LivechatDBValue = true;
                                                }
                                                else
                                                {
                                                    // For example, "TRUE" gives true and "0" gives
                                                    // false. "abc" throws and leaves the field
                                                    // unchanged.
                                                    _LivechatDBValue = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                                }
                                            }
                                        }
                                        break;
                                    case "IsAutoReconnect":
                                        chkAutoReconnect.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "IsOpenMDepth":
                                        chkOpenMDepth.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "IsMPEnableHeatMapOnMW":
                                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            chkEnableHeatMapOnMW.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;
                                    case "IsEnableHeatMapOnMW":
                                        if (!EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            chkEnableHeatMapOnMW.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;
                                    case "IsDisplayOREMessage":
                                        chkDisplayOREMessage.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "IsMarketToLimitMsg":
                                        chkMarketToLimitMsg.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    // The control name and the key name differ here, so search by
                                    // the key when tracing where this checkbox is loaded.
                                    case "IsActiveWindowOnTopOfMWatch":
                                        chkActiveWindowOnMarketWatch.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "IsMPOpenNetPositionSelectedScrip":
                                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            chkOpenNetPositionselectedScrip.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;
                                    case "IsFTOpenNetPositionSelectedScrip":
                                        if (!EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            chkOpenNetPositionselectedScrip.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;
                                    case "IsWeblinkOpenClientWindow":
                                        // This checkbox is fed by IsWeblinkOpenClientWindow, a key
                                        // whose name does not match the control's.
                                        chkIsOpenMapClientWindow.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "IsOpenTradeOrderselectedScrip":
                                        chkOpenTrdOrdReportWithSelectedScrip.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;

                                    // In this pair the key applied for source "7" is
                                    // FTLiteDynamicUpdateMTMInDPHolding, and
                                    // IsDynamicUpdateMTMInDPHolding serves every other source. A
                                    // key's prefix therefore does not show which source it belongs
                                    // to.
                                    case "FTLiteDynamicUpdateMTMInDPHolding":
                                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            chkDynamicUpdateMTMInDPHolding.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;
                                    case "IsDynamicUpdateMTMInDPHolding":
                                        if (!EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            chkDynamicUpdateMTMInDPHolding.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;
                                    case "IsMaintainSelectectedRowInGrid":
                                        chkMaintainSelectectedRowInGrid.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "IsDisplayM2MBPL":
                                        // This outer if has no braces. Its else (setting unchecked
                                        // and disabled) belongs to it and not to the inner
                                        // IsNullOrEmpty test, so the option is only read for
                                        // source "7" or a client of type "A".
                                        if(EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7") || EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                                        if (!string.IsNullOrEmpty(dr["PreferenceValue"].ToString()))
                                        {
                                            // Two value forms are accepted. "TRUE" or "false" in
                                            // any case go to Convert.ToBoolean, and anything else
                                            // goes to the integer rule, so "2" checks the box and
                                            // "yes" throws FormatException.
                                            if (dr["PreferenceValue"].ToString().ToUpper().Equals("FALSE") || dr["PreferenceValue"].ToString().ToUpper().Equals("TRUE"))
                                            {
                                                // Convert.ToBoolean accepts "true"/"false" in any
                                                // case. Any other value is read as a number where a
                                                // positive value means on.
                                                chkDisplayM2MBPL.Checked = Convert.ToBoolean(dr["PreferenceValue"]);
                                            }
                                            else
                                            { 
                                                chkDisplayM2MBPL.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                            }
                                        }
                                        else
                                        {
                                            // An empty value leaves the option off.
                                            chkDisplayM2MBPL.Checked = false;
                                        }
                                        else
                                        {
                                            // This is reached only when the source is not "7" and
                                            // the client type is not "A". The box is cleared and
                                            // locked whatever value is stored, and the value is
                                            // never parsed.
                                            chkDisplayM2MBPL.Checked = false;
                                            chkDisplayM2MBPL.Enabled = false;
                                        }
                                        break;
                                    case "DefaultMultiLegProductType":
                                        // The stored text is copied as it is, so an empty or
                                        // DBNull value gives empty text and never throws.
                                        // MultiLegNo below works the same way.
                                        cboProductType.Text = Convert.ToString(dr["PreferenceValue"]);
                                        break;
                                    case "MultiLegNo":
                                        cboMultiLeg.Text = Convert.ToString(dr["PreferenceValue"]);
                                        break;
                                    case "IsCancelOrderOnKeyDown":
                                        chkCancelOrderOnKeyDown.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "EnableCombineMDepth":
                                        chkEnableCombineMDepth.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "IsTrendIndicatorInAdvanceMP":
                                        chkDisplayChartInAdvanceMP.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        // The value is also kept in IsTrendIndicatorInAdvanceMP,
                                        // in addition to the checkbox.
                                        IsTrendIndicatorInAdvanceMP = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "InMemoryOrderAndTrade":
                                        chkInMemoryOrderTrade.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "MPPopupRequiredOnReconnectforDownload":
                                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            chkPopupRequiredOnReconnectfordownload.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;
                                    case "FTPopupRequiredOnReconnectforDownload":
                                        if (!EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            chkPopupRequiredOnReconnectfordownload.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;
                                    case "OptionBuyM2MCalInNP":
                                        chkOptionBuyM2MCalInNP.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "M2MBPLColorInNP":
                                        chkM2MBPLColorInNP.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "ApplyTheam":
                                        // Value 2 always turns the theme on. Value 3 turns it on
                                        // only for member BGSE on source "7". Every other value
                                        // turns it off.
                                        if (Convert.ToInt32(dr["PreferenceValue"]).Equals(2))
                                        {
                                            chkApplyTheamFTMP.Checked = true;
                                        }
                                        else
                                        {
                                            // The member id and source are compared exactly,
                                            // without Trim or case folding. A padded id takes the
                                            // else branch, where value 3 clears the box.
                                            if (ConfigurationService.GetMemberId().Equals("BGSE") && ConfigurationService.getTradingSource().Equals("7"))
                                            {
                                                if (Convert.ToInt32(dr["PreferenceValue"]).Equals(3))
                                                {
                                                    chkApplyTheamFTMP.Checked = true;
                                                }
                                                else
                                                {
                                                    chkApplyTheamFTMP.Checked = false;
                                                }
                                            }
                                            else
                                            {
                                                chkApplyTheamFTMP.Checked = false;
                                            }
                                        }
                                        break;
                                    case "AssetReportM2MCalcIncludePendingQty":
                                        chkAssetReportM2MCalcWithPendingQty.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "ApiEncryptionApply":
                                        chkAPIEncryption.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "StatusWiseOrderBookSorting":
                                        // Value 2 always enables it. Value 3 enables it only for
                                        // member BGSE, with no trading-source test. Every other
                                        // value disables it.
                                        if (Convert.ToInt32(dr["PreferenceValue"]).Equals(2))
                                        {
                                            chkStatusWiseOrderBookSorting.Checked = true;
                                        }
                                        else
                                        {
                                            if (ConfigurationService.GetMemberId().Equals("BGSE"))
                                            {
                                                if (Convert.ToInt32(dr["PreferenceValue"]).Equals(3))
                                                {
                                                    chkStatusWiseOrderBookSorting.Checked = true;
                                                }
                                                else
                                                {
                                                    chkStatusWiseOrderBookSorting.Checked = false;
                                                }
                                            }
                                            else
                                            {
                                                chkStatusWiseOrderBookSorting.Checked = false;
                                            }
                                        }
                                        break;
                                    case "IsOpenMarketDepth":
                                        // Only 1, 2 and 3 are mapped. Any other value leaves the
                                        // current radio choice as it is.
                                        if (Convert.ToInt32(dr["PreferenceValue"]).Equals(1))
                                        {
                                            // Each mapped value checks one radio button, and the
                                            // others are cleared only through the radio group
                                            // itself. Nothing here unchecks them directly.
                                            rdbOpenMarketPicture.Checked = true;
                                        }
                                        else if (Convert.ToInt32(dr["PreferenceValue"]).Equals(2))
                                        {
                                            rdbOpenDerivativeChain.Checked = true;
                                        }
                                        else if (Convert.ToInt32(dr["PreferenceValue"]).Equals(3))
                                        {
                                            rdbNoAction.Checked = true;
                                        }
                                        break;
                                    case "AllowSpecialPermission":
                                        chkAllowSpecialPermission.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "ServersideSqrOffPositionwithBulkOrder":
                                        // The key says "with" bulk order while the checkbox says
                                        // "withOut". The stored value is copied through unchanged.
                                        chkSqrOffPositionwithOutBulkOrder.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "OpenOrderFormAsPerActiveWindow":
                                        chkOpenOrderFormAsPerActiveWindow.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "SyncServerTime":
                                        chkSyncServerTime.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "ChartInMarketPicture":
                                        chkOpenChartInMarketPicture.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "F6WithOutMarketAnalysisData":
                                        chkF6WithOutMarketAnalysisData.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "NSEBSELTPElseTouchline":
                                        chkNSEBSELTPTouchLine.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "IsVoiceControl":
                                        chkIsVoiceControl.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    // This key starts with a lowercase letter, and because the
                                    // switch is case-sensitive, stored rows must use exactly this
                                    // spelling.
                                    case "confidenceLevel":
                                        cboconfidencethreshold.Text = Convert.ToString(dr["PreferenceValue"]);
                                        break;
                                    case "SavePortfolioAutomatic":
                                        chkSavePortfolioAutomatic.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "IsPROClient":
                                        // The pro-client settings are read only when the trading
                                        // source is not "7". For source "7" the controls keep
                                        // their previous state.
                                        if (!EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            chkProClient.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;
                                    // The client text is set from its own row, independently of
                                    // IsPROClient, so a stored name appears even when the
                                    // pro-client box is cleared.
                                    case "SelectedPROClient":
                                        if (!EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            cboProClient.Text = Convert.ToString(dr["PreferenceValue"]);
                                        }
                                        break;
                                    case "IsASMGSMOrderAlert":
                                        chkASMGSMOrderAlert.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "InMemoryAssetReport":
                                        chkInMemoryAssetReport.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "DefaultCPBrokerDisplay":
                                        // The key DefaultCPBrokerDisplay drives the checkbox for a
                                        // blank default broker selection, so search by the key
                                        // when tracing this control.
                                        chkDefaultCPBrokerselectionAsblank.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "LoginwithLastLoginId":
                                        chkLoginwithlastloginid.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "MarketOrderfromAssetreport":
                                        chkOpenOrderFormWithMarketOrderfromAsset.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "RemoveBlankCPBroker":
                                        chkRemoveBlankCPBroker.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "HideScripDescriptionToolTip":
                                        chkHideScripDescriptionToolTip.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "IsQtyNCDEXMPU":
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            // Unit and lot are treated as a pair. Zero or a
                                            // negative value selects lot.
                                            rdbUnit.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                            if (!rdbUnit.Checked)
                                            {
                                                // Setting rdbUnit.Checked to false does not check
                                                // any other button in the group, so rdbLot is
                                                // checked explicitly to keep one of the pair
                                                // selected.
                                                rdbLot.Checked = true;
                                            }
                                        }
                                        break;
                                    case "IsQtyNCDEXFT":
                                        // This mirrors the case above for every source other than
                                        // "7", with the same unit-or-lot rule.
                                        if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            rdbUnit.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                            if(!rdbUnit.Checked)
                                            {
                                                rdbLot.Checked = true;
                                            }
                                        }
                                        break;
                                    case "IsAutoOrderFormClose":
                                        chkAutoCloseOrderForm.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    // These last flags have no source test. Their place in the
                                    // table matters only if a key repeats or an earlier row
                                    // throws.
                                    case "InMemoryOrderForm":
                                        chkInMemoryOrderForm.Checked = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse and cast failures end the whole load at the failing row, and only the
                // exception message is shown.
                EltaDor.UI.Utility.CommonUtility.ShowMessage(ex.Message);
            }
        }

        #endregion Private Methods
    }
}
