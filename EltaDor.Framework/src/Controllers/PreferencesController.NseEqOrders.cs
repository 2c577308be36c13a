/*
 * Loads the NSE equity order preferences into static fields of PreferencesController, either from
 * one wide DataRow with a column per preference or from a key/value table with a row per
 * preference. Both loaders write the same fields, so whichever runs last wins for each preference
 * it supplies, and anything it does not supply keeps its earlier value. When the trading source is
 * "7" and the member ID matches a configured constant, four order-action flags are forced to
 * false. The trading source also picks which of two names feeds the one-touch SL modify and
 * order-slicing flags. Errors are shown in a message box and never reach the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.Utility;
using System.Data.OleDb;
using EltaDor.DAL;


namespace EltaDor.Framework.Controllers
{
    public static partial class PreferencesController
    {
        # region NSEEQ
        /// <summary>
        /// Reads a wide row in which each preference is its own column. Every column except the
        /// four in the trading-source block is tested for DBNull first, so a null column leaves its
        /// field as it was instead of resetting it. If the row's table lacks a named column, the
        /// indexer throws ArgumentException and the outer catch handles it. Fields assigned before
        /// that point keep their new values, and the ones after it are not touched. A null row does
        /// nothing.
        /// </summary>
        public static void PopulateOrderPreferences_ForNSEEQ1(DataRow dataRow)
        {
            try
            {
                if (dataRow != null)
                {
                    if (dataRow["MarketSegmentID"] != System.DBNull.Value)
                    {
                        // The value goes through ToString and then Convert.ToInt32, so 5 or "5"
                        // gives 5, while a text value such as "5.0" throws FormatException and
                        // ends the load.
                        _marketSegmentID_ForNSEEQ = Convert.ToInt32(dataRow["MarketSegmentID"].ToString());
                    }
                    if (dataRow["IsPrintOrderConfirmations"] != System.DBNull.Value)
                    {
                        // Convert.ToBoolean accepts a bool, a number (nonzero is true) or the text
                        // "True"/"False" in any case. Text such as "1" throws FormatException.
                        // This is unlike the table loader, which reads flags as integers.
                        _isPrintOrderConfirmations_ForNSEEQ = Convert.ToBoolean(dataRow["IsPrintOrderConfirmations"]);
                    }
                    if (dataRow["IsPrintTradeConfirmations"] != System.DBNull.Value)
                    {
                        _isPrintTradeConfirmations_ForNSEEQ = Convert.ToBoolean(dataRow["IsPrintTradeConfirmations"]);
                    }
                    if (dataRow["IsMTMOnlineCalculation"] != System.DBNull.Value)
                    {
                        _isMTMOnlineCalculation_ForNSEEQ = Convert.ToBoolean(dataRow["IsMTMOnlineCalculation"]);
                    }
                    //Touch line caculaion
                    if (dataRow["IsMTMOnlineCalculation"] != System.DBNull.Value)
                    {
                        // The touch-line flag reads the same IsMTMOnlineCalculation column, so
                        // whenever that column is non-null both flags end up with the same value.
                        _isMTMCalculationUsingTouchLine = Convert.ToBoolean(dataRow["IsMTMOnlineCalculation"]);
                    }
                    if (dataRow["MarginOrDelivery"] != System.DBNull.Value)
                    {
                        // Text preferences are stored as they are, without trimming or validation.
                        _marginOrDelivery_ForNSEEQ = dataRow["MarginOrDelivery"].ToString();
                    }
                    if (dataRow["Validity"] != System.DBNull.Value)
                    {
                        _validity_ForNSEEQ = dataRow["Validity"].ToString();
                    }
                    if (dataRow["IsFreshOrder"] != System.DBNull.Value)
                    {
                        // When trading source "7" meets the member ID equal to Company_CALVITIX,
                        // the fresh order, modification, market order and cancellation flags are
                        // forced to false whatever the row holds. That override still needs the
                        // column to be non-null, because a DBNull value leaves the earlier flag in
                        // place.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isFreshOrder_ForNSEEQ = false;
                        }
                        else
                        {
                            _isFreshOrder_ForNSEEQ = Convert.ToBoolean(dataRow["IsFreshOrder"]);
                        }
                    }
                    if (dataRow["IsOrderDetails"] != System.DBNull.Value)
                    {
                        _isOrderDetails_ForNSEEQ = Convert.ToBoolean(dataRow["IsOrderDetails"]);
                    }
                    if (dataRow["IsOrderModification"] != System.DBNull.Value)
                    {
                        // The same trading-source and member override as for the fresh-order flag.
                        // A non-null column is still needed before the override applies.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isOrderModification_ForNSEEQ = false;
                        }
                        else
                        {
                            _isOrderModification_ForNSEEQ = Convert.ToBoolean(dataRow["IsOrderModification"]);
                        }
                    }
                    if (dataRow["IsMarketOrder"] != System.DBNull.Value)
                    {
                        // The same override applies to market orders. On that branch the row's
                        // value is ignored.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isMarketOrder_ForNSEEQ = false;
                        }
                        else
                        {
                            _isMarketOrder_ForNSEEQ = Convert.ToBoolean(dataRow["IsMarketOrder"]);
                        }
                    }
                    if (dataRow["IsOrderCancellation"] != System.DBNull.Value)
                    {
                        // The same override applies to cancellation, the last of the four forced
                        // flags.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isOrderCancellation_ForNSEEQ = false;
                        }
                        else
                        {
                            _isOrderCancellation_ForNSEEQ = Convert.ToBoolean(dataRow["IsOrderCancellation"]);
                        }
                    }
                    if (dataRow["IsUseMinOrderQty"] != System.DBNull.Value)
                    {
                        _isUseMinOrderQty_ForNSEEQ = Convert.ToBoolean(dataRow["IsUseMinOrderQty"]);
                    }
                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"] != System.DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAlertMsg_ForNSEEQ = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"]);
                    }
                    if (dataRow["IsUseDerivativeMinOrder"] != System.DBNull.Value)
                    {
                        _isUseDerivativeMinOrder_ForNSEEQ = Convert.ToBoolean(dataRow["IsUseDerivativeMinOrder"]);
                    }
                    if (dataRow["MinOrderQty"] != System.DBNull.Value)
                    {
                        // The quantity is stored whether or not IsUseMinOrderQty is set. The two
                        // values are kept independently.
                        _minOrderQty_ForNSEEQ = Convert.ToInt32(dataRow["MinOrderQty"].ToString());
                    }
                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"] != System.DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForNSEEQ = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"]);
                    }
                    if (dataRow["QtyAlert"] != System.DBNull.Value)
                    {
                        _qtyAlert_ForNSEEQ = Convert.ToInt32(dataRow["QtyAlert"].ToString());
                    }
                    if (dataRow["IsMarketOrderWithProt"] != System.DBNull.Value)
                    {
                        _isMarketOrderWithProt_ForNSEEQ = Convert.ToBoolean(dataRow["IsMarketOrderWithProt"]);
                    }
                    if (dataRow["MarketOrderWithProt"] != System.DBNull.Value)
                    {
                        _marketOrderWithProt_ForNSEEQ = Convert.ToInt32(dataRow["MarketOrderWithProt"].ToString());
                    }
                    if (dataRow["PriceAlertPercentage"] != System.DBNull.Value)
                    {
                        _priceAlertPercentage_ForNSEEQ = Convert.ToInt32(dataRow["PriceAlertPercentage"].ToString());
                    }
                    if (dataRow["ValueAlert"] != System.DBNull.Value)
                    {
                        _valueAlert_ForNSEEQ = Convert.ToDouble(dataRow["ValueAlert"]);
                    }
                    if (dataRow["TheoreticalAlertPercentage"] != System.DBNull.Value)
                    {
                        // Unlike the ToString-first integer reads above, this converts the raw
                        // value. If the column holds a double, it rounds to the nearest even
                        // number: 12.5 gives 12 and 13.5 gives 14.
                        _theoreticalAlertPercentage_ForNSEEQ = Convert.ToInt32(dataRow["TheoreticalAlertPercentage"]);
                    }
                    if (dataRow["ProOrCli"] != System.DBNull.Value)
                    {
                        _proOrCli_ForNSEEQ = dataRow["ProOrCli"].ToString();
                    }
                    if (dataRow["IsRetainLastClientID"] != System.DBNull.Value)
                    {
                        _isRetainLastClientID_ForNSEEQ = Convert.ToBoolean(dataRow["IsRetainLastClientID"]);
                    }
                    if (dataRow["IsPrefixWithSubBrokerID"] != System.DBNull.Value)
                    {
                        // Columns and fields are paired by this code and not by matching names.
                        // When renaming either one, check both loaders.
                        _isPrefixWithClientID_ForNSEEQ = Convert.ToBoolean(dataRow["IsPrefixWithSubBrokerID"]);
                    }
                    if (dataRow["PrefixSubBrokerIDWith"] != System.DBNull.Value)
                    {
                        _prefixClientIDWith_ForNSEEQ = dataRow["PrefixSubBrokerIDWith"].ToString();
                    }
                    if (dataRow["ScripCodePrefix"] != System.DBNull.Value)
                    {
                        _scripCodePrefix_ForNSEEQ = dataRow["ScripCodePrefix"].ToString();
                    }
                    if (dataRow["IsRetainUserRemarks"] != System.DBNull.Value)
                    {
                        _isRetainUserRemarks_ForNSEEQ = Convert.ToBoolean(dataRow["IsRetainUserRemarks"]);
                    }
                    if (dataRow["RetainUserRemarks"] != System.DBNull.Value)
                    {
                        _retainUserRemarks_ForNSEEQ = Convert.ToString(dataRow["RetainUserRemarks"]);
                    }
                    // The retained client ID is filled only while the field is null or empty, so
                    // the first loaded value sticks. For example, if the field holds "A1" and the
                    // row holds "B2", the field stays "A1", and the same holds for a later table
                    // load.
                    if (dataRow["RetainLastclientID"] != System.DBNull.Value && string.IsNullOrEmpty(_retainLastclientID_ForNSEEQ))
                    {
                        _retainLastclientID_ForNSEEQ = Convert.ToString(dataRow["RetainLastclientID"]);
                    }
                    if (dataRow["IsCtrlCaptionRequired"] != System.DBNull.Value)
                    {
                        _isCtrlCaptionRequired_ForNSEEQ = Convert.ToBoolean(dataRow["IsCtrlCaptionRequired"]);
                    }
                    if (dataRow["DealerType"] != System.DBNull.Value)
                    {
                        _dealerType_ForNSEEQ = Convert.ToString(dataRow["DealerType"]);
                    }
                    if (dataRow["IsFullParticipant"] != System.DBNull.Value)
                    {
                        _isFullParticipant_ForNSEEQ = Convert.ToBoolean(dataRow["IsFullParticipant"]);
                    }
                    if (dataRow["Ordercategory"] != System.DBNull.Value)
                    {
                        _orderCategory_ForNSEEQ = dataRow["Ordercategory"].ToString();
                    }
                    if (dataRow["IsDiscloseQty"] != System.DBNull.Value)
                    {
                        _IsDiscloseQty_ForNSEEQ = Convert.ToBoolean(dataRow["IsDiscloseQty"]);
                    }
                    if (dataRow["IsAlertBanScrip"] != System.DBNull.Value)
                    {
                        _isAlertBanScrip_ForNSEEQ = Convert.ToBoolean(dataRow["IsAlertBanScrip"]);
                    }
                    if (dataRow["IsAutoLoginIdForPro"] != System.DBNull.Value)
                    {
                        _IsAutoFillLoginIdForPRO = Convert.ToBoolean(dataRow["IsAutoLoginIdForPro"]);
                    }
                    if (dataRow["IsSkipClientForRetainLastClient"] != System.DBNull.Value)
                    {
                        _isSkipClientforRetainlastClient_ForNSEEQ = Convert.ToBoolean(dataRow["IsSkipClientForRetainLastClient"]);
                    }
                    if (dataRow["DisclosedQty"] != System.DBNull.Value)
                    {
                        // A non-integer text value throws FormatException here, and the fields
                        // after it are not read.
                        _DisclosedQtyNSEEQ = Convert.ToInt32(dataRow["DisclosedQty"]);
                    }
                    if (dataRow["IsSkipTabRequired"] != System.DBNull.Value)
                    {
                        _IsSkipTabRequired_NSEEQ = Convert.ToBoolean(dataRow["IsSkipTabRequired"]);
                    }

                    // The trading source picks between the FTLite-prefixed columns and the plain
                    // ones. Only one pair is read, so the other pair's values have no effect on
                    // this run.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        _IsOneTouchSmartSLModify_NSEEQ = Convert.ToBoolean(dataRow["FTLiteOneTouchSmartSLModify"]);
                        _IsOrderSlicingMaxSingleOrderQty_NSEEQ = Convert.ToBoolean(dataRow["FTLiteOrderSlicingMaxSingleOrderQty"]);
                    }
                    else
                    {
                        _IsOneTouchSmartSLModify_NSEEQ = Convert.ToBoolean(dataRow["OneTouchSmartSLModify"]);
                        _IsOrderSlicingMaxSingleOrderQty_NSEEQ = Convert.ToBoolean(dataRow["OrderSlicingMaxSingleOrderQty"]);
                    }
                    // Because this comes after the trading-source block, any exception raised in
                    // that block means this flag is not read.
                    if (dataRow["IsAlertMsgT"] != System.DBNull.Value)
                    {
                        _isAlertMsgT_ForNSEEQ = Convert.ToBoolean(dataRow["IsAlertMsgT"]);
                    }
                }
            }
            catch (Exception exp)
            {
                // This catch covers the whole method, so the first failure stops the load. The
                // caller gets no exception and cannot tell that only part of the row was applied.
                MessageBox.Show(exp.Message, "EltaDor");
            }
        }
        /// <summary>
        /// Loads the same preferences from a key/value table, one PreferenceKey and PreferenceValue
        /// per row. Keys are matched exactly and are case sensitive, and unknown keys are ignored.
        /// When a key repeats, the later row wins, except for RetainLastclientID. A null or empty
        /// table does nothing. Any conversion failure shows a message box and skips that row, and
        /// the loop goes on with the next row.
        /// </summary>
        public static void PopulateOrderPreferences_ForNSEEQ(DataTable ordertable)
        {
            string preferenceKey = string.Empty;
            try
            {
                // Rows are read in table order. That order decides which of two rows with the same
                // key wins.
                if (ordertable != null && ordertable.Rows != null && ordertable.Rows.Count > 0)
                {
                    foreach (DataRow dr in ordertable.Rows)
                    {
                        if (dr != null)
                        {
                            // Each row has its own try, so a bad value costs only that row's
                            // preference, and the loop continues with the next one.
                            try
                            {
                            // A DBNull key turns into an empty string through ToString, matches no
                            // case and falls to default.
                            preferenceKey = dr["PreferenceKey"].ToString();
                            switch (preferenceKey)
                            {
                                case "MarketSegmentID":
                                    // This throws if the value is empty or not an integer, which
                                    // skips that row.
                                    _marketSegmentID_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]);
                                    break;
                                case "IsPrintOrderConfirmations":
                                    // Flags are stored as integers in the value column. Any value
                                    // above zero is true, so "2" is true and "0" or "-1" is false.
                                    // Text such as "true", an empty string or DBNull throws, and
                                    // that key is skipped.
                                    _isPrintOrderConfirmations_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsPrintTradeConfirmations":
                                    _isPrintTradeConfirmations_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsMTMOnlineCalculation":
                                    _isMTMOnlineCalculation_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    // Both MTM flags come from the one key, so a single row sets
                                    // both to the same value.
                                    _isMTMCalculationUsingTouchLine = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "MarginOrDelivery":
                                    _marginOrDelivery_ForNSEEQ = Convert.ToString(dr["PreferenceValue"]);
                                    break;
                                case "Validity":
                                    _validity_ForNSEEQ = Convert.ToString(dr["PreferenceValue"]);
                                    break;
                                case "IsFreshOrder":
                                    // The same source "7" and Company_CALVITIX override as in the
                                    // row loader. Here it applies whenever the key is present,
                                    // even with an empty value, because the value is never read on
                                    // that branch.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        _isFreshOrder_ForNSEEQ = false;
                                    }
                                    else
                                    {
                                        // Off the override branch, the value is parsed like every
                                        // other integer flag.
                                        _isFreshOrder_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;
                                case "IsOrderDetails":
                                    _isOrderDetails_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsOrderModification":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        _isOrderModification_ForNSEEQ = false;
                                    }
                                    else
                                    {
                                        // The override for modification skips reading the value in
                                        // the same way.
                                        _isOrderModification_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;
                                case "IsMarketOrder":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        _isMarketOrder_ForNSEEQ = false;
                                    }
                                    else
                                    {
                                        // With the override active, a key with an unparsable value
                                        // still sets false without throwing.
                                        _isMarketOrder_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;
                                case "IsOrderCancellation":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        _isOrderCancellation_ForNSEEQ = false;
                                    }
                                    else
                                    {
                                        // The cancellation flag follows the same pattern, so all
                                        // four forced flags behave alike.
                                        _isOrderCancellation_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;
                                case "IsUseMinOrderQty":
                                    _isUseMinOrderQty_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsSetDefaultButtonAsYesForOrdersAlertMsg":
                                    _isSetDefaultButtonAsYesForOrdersAlertMsg_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsUseDerivativeMinOrder":
                                    _isUseDerivativeMinOrder_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "MinOrderQty":
                                    // The value is taken as is. Zero or negative quantities are
                                    // stored unchanged.
                                    _minOrderQty_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]);
                                    break;
                                case "IsSetDefaultButtonAsYesForOrdersAfterMarketClosed":
                                    _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "QtyAlert":
                                    _qtyAlert_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]);
                                    break;
                                case "IsMarketOrderWithProt":
                                    _isMarketOrderWithProt_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "MarketOrderWithProt":
                                    _marketOrderWithProt_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]);
                                    break;
                                case "PriceAlertPercentage":
                                    _priceAlertPercentage_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]);
                                    break;
                                case "ValueAlert":
                                    // The text is parsed with the current culture, so "1.5" and
                                    // "1,5" give different results depending on the locale.
                                    _valueAlert_ForNSEEQ = Convert.ToDouble(dr["PreferenceValue"]);
                                    break;
                                case "TheoreticalAlertPercentage":
                                    _theoreticalAlertPercentage_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]);
                                    break;
                                case "ProOrCli":
                                    _proOrCli_ForNSEEQ = Convert.ToString(dr["PreferenceValue"]);
                                    break;
                                case "IsRetainLastClientID":
                                    _isRetainLastClientID_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsPrefixWithSubBrokerID":
                                    _isPrefixWithClientID_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "PrefixSubBrokerIDWith":
                                    _prefixClientIDWith_ForNSEEQ = Convert.ToString(dr["PreferenceValue"]);
                                    break;
                                case "ScripCodePrefix":
                                    _scripCodePrefix_ForNSEEQ = Convert.ToString(dr["PreferenceValue"]);
                                    break;
                                case "IsRetainUserRemarks":
                                    _isRetainUserRemarks_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "RetainUserRemarks":
                                    _retainUserRemarks_ForNSEEQ = Convert.ToString(dr["PreferenceValue"]);
                                    break;
                                case "RetainLastclientID":
                                    // The first non-empty ID wins: rows "A1" then "B2" leave the
                                    // field at "A1". An empty or DBNull value is converted to an
                                    // empty string, so it leaves the field open for a later row.
                                    if (string.IsNullOrEmpty(_retainLastclientID_ForNSEEQ))
                                    {
                                        _retainLastclientID_ForNSEEQ = Convert.ToString(dr["PreferenceValue"]);
                                    }
                                    break;
                                case "IsCtrlCaptionRequired":
                                    _isCtrlCaptionRequired_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "DealerType":
                                    _dealerType_ForNSEEQ = Convert.ToString(dr["PreferenceValue"]);
                                    break;
                                case "IsFullParticipant":
                                    _isFullParticipant_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "Ordercategory":
                                    _orderCategory_ForNSEEQ = Convert.ToString(dr["PreferenceValue"]);
                                    break;
                                case "IsDiscloseQty":
                                    // An empty value, including DBNull, which ToString turns into
                                    // empty, gives false instead of throwing. Any other
                                    // non-integer text still throws and skips the key.
                                    if (!string.IsNullOrEmpty(dr["PreferenceValue"].ToString()))
                                    {
                                        _IsDiscloseQty_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    else
                                    {
                                        _IsDiscloseQty_ForNSEEQ = false;
                                    }
                                    break;
                                case "IsAlertBanScrip":
                                    // Text "true" or "false" in any case is rewritten to "1" or
                                    // "0" in the caller's DataRow before parsing. The passed table
                                    // is therefore modified, and an unchanged row becomes
                                    // Modified. Other text, such as "yes", is left as it is and
                                    // throws at the parse below.
                                    if (dr["PreferenceValue"].ToString().ToLower().Equals("true"))
                                    {
                                        dr["PreferenceValue"] = "1";
                                    }
                                    else if (dr["PreferenceValue"].ToString().ToLower().Equals("false"))
                                    {
                                        dr["PreferenceValue"] = "0";
                                    }
                                    _isAlertBanScrip_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsAutoLoginIdForPro":
                                    // An empty value gives false. Otherwise a value above zero
                                    // gives true, so "3" gives true and "0" gives false.
                                    _IsAutoFillLoginIdForPRO = string.IsNullOrEmpty(Convert.ToString(dr["PreferenceValue"])) ? false : Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsSkipClientForRetainLastClient":
                                    _isSkipClientforRetainlastClient_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsSkipTabRequired":
                                    _IsSkipTabRequired_NSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "FTLiteOneTouchSmartSLModify":
                                    // These four keys are gated on the trading source, so a table
                                    // can carry both names. Only the pair that matches the current
                                    // source is applied, whatever the row order.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        _IsOneTouchSmartSLModify_NSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;
                                case "OneTouchSmartSLModify":
                                    // With source "7", a plain OneTouchSmartSLModify row is
                                    // ignored even if it comes after the FTLite row.
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        _IsOneTouchSmartSLModify_NSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;
                                case "FTLiteOrderSlicingMaxSingleOrderQty":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        _IsOrderSlicingMaxSingleOrderQty_NSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;
                                case "OrderSlicingMaxSingleOrderQty":
                                    // With any source other than "7", the plain slicing key
                                    // applies and the FTLite key is ignored.
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        _IsOrderSlicingMaxSingleOrderQty_NSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;
                                case "IsAlertMsgT":
                                    _isAlertMsgT_ForNSEEQ = Convert.ToInt32(dr["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "DisclosedQty":
                                    // As with MinOrderQty, no range check is made on the quantity.
                                    _DisclosedQtyNSEEQ = Convert.ToInt32(dr["PreferenceValue"]);
                                    break;
                                // Unknown keys are ignored silently, so a misspelled key leaves
                                // its field unchanged without any message.
                                default:
                                    break;
                            }
                            }
                            catch (Exception exp)
                            {
                                // MessageBox.Show is modal, so each failing row blocks the load
                                // until the user dismisses its box. Three bad rows show three
                                // boxes one after another.
                                MessageBox.Show(exp.Message, "EltaDor");
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // A failing row is shown and skipped above, and the rows after it are still
                // applied. The method returns normally.
                MessageBox.Show(exp.Message, "EltaDor");
            }
        }
    #endregion
    }
}
