/*
 * Copies stored order preferences into static fields that the PreferencesController partial class
 * shares, from either a key/value table or a single row with one column per preference. Both paths
 * follow the same trading-source rules. They lock the same order actions for one source and member
 * pair. They take the one-touch and order-slicing flags from FTLite-named inputs only when the
 * trading source is "7". They fill RetainLastclientID only while it is empty. A key the table
 * lacks, or a DBNull column in the row, leaves a field as it was, so the later call wins for each
 * field it writes. Conversion errors go to a message box and are not rethrown.
 */
using System;
using System.Data;
using EltaDor.Framework;
using System.Windows.Forms;
using EltaDor.Utility;


namespace EltaDor.Framework.Controllers
{
    public static partial class PreferencesController
    {
        /// <summary>
        /// Walks a key/value table where each row names one preference in PreferenceKey and carries
        /// its value in PreferenceValue, and copies each recognised value into the matching static
        /// field. Keys with no case label are ignored, and a field whose key is absent keeps
        /// whatever an earlier call left in it. Rows are applied in table order, so a repeated key
        /// ends with the last row's value. RetainLastclientID is the exception: it only fills an
        /// empty field.
        /// </summary>
        public static void PopulateOrderPreferences_COMBSE(DataTable ordertable)
        {
            // Any conversion failure skips that row, and the loop goes on with the next row. The
            // message box is the only sign that something went wrong.
            try
            {
                // A null table, or one with no rows, does nothing at all: no field is reset and no
                // message is shown.
                if (ordertable != null && ordertable.Rows != null && ordertable.Rows.Count > 0)
                {

                    foreach (DataRow dataRow in ordertable.Rows)
                    {

                        if (dataRow != null)
                        {
                            // This per-row try keeps one bad row from stopping the rest. The outer
                            // try only sees failures outside a single row's handling.
                            try
                            {
                            // Matching is exact and case-sensitive, so a key must be spelled as in
                            // the case labels, including Ordercategory with a lower-case c. A
                            // missing PreferenceKey column throws on every row, giving one message
                            // per row. A DBNull key prints as an empty string and matches no case.
                            switch (dataRow["PreferenceKey"].ToString())
                            {

                                case "MarketSegmentID":
                                    // Text is parsed with the current culture, so "15" gives 15
                                    // while "15.0" or "" throws and leaves the field unchanged. A
                                    // boxed numeric value is converted directly instead of parsed.
                                    _marketSegmentID_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                                case "IsPrintOrderConfirmations":
                                    // Integer flags count as on for any value above zero. Zero and
                                    // negative values mean off. A DBNull or empty value makes
                                    // Convert.ToInt32 throw and skips that row.
                                    _isPrintOrderConfirmations_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsPrintTradeConfirmations":
                                    _isPrintTradeConfirmations_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsMTMOnlineCalculation":
                                    _isMTMOnlineCalculation_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "MarginOrDelivery":
                                    // Convert.ToString turns DBNull into an empty string, so the
                                    // string preferences never throw here. A null stored value
                                    // clears the field to "" rather than keeping the old one.
                                    _marginOrDelivery_ForCOMBSE = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "Validity":
                                    _validity_ForCOMBSE = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "IsFreshOrder":
                                    // For trading source "7" combined with the Company_CALVITIX
                                    // member ID, the fresh, modify, market and cancel order flags
                                    // are forced off whatever the stored value. These four cases
                                    // must keep the same test, or the edition/member lock becomes
                                    // partial.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                        _isFreshOrder_ForCOMBSE = false;
                                    else
                                        _isFreshOrder_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsOrderDetails":
                                    _isOrderDetails_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsOrderModification":
                                    // When the source and member lock applies, the stored value is
                                    // never read, so a malformed value for this key cannot raise a
                                    // message box.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                        _isOrderModification_ForCOMBSE = false;
                                    else
                                        _isOrderModification_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsMarketOrder":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                        _isMarketOrder_ForCOMBSE = false;
                                    else
                                        _isMarketOrder_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsOrderCancellation":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                        _isOrderCancellation_ForCOMBSE = false;
                                    else
                                        _isOrderCancellation_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsUseMinOrderQty":
                                    _isUseMinOrderQty_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsSetDefaultButtonAsYesForOrdersAlertMsg":
                                    _isSetDefaultButtonAsYesForOrdersAlertMsg_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsUseDerivativeMinOrder":
                                    _isUseDerivativeMinOrder_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "MinOrderQty":
                                    _minOrderQty_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                                case "IsSetDefaultButtonAsYesForOrdersAfterMarketClosed":
                                    _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "QtyAlert":
                                    // QtyAlert, MarketOrderWithProt, PriceAlertPercentage and
                                    // TheoreticalAlertPercentage must be whole numbers. Stored
                                    // text such as "2.5" fails to parse, and the row is skipped.
                                    _qtyAlert_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                                case "IsMarketOrderWithProt":
                                    _isMarketOrderWithProt_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "MarketOrderWithProt":
                                    _marketOrderWithProt_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                                case "PriceAlertPercentage":
                                    _priceAlertPercentage_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                                case "ValueAlert":
                                    // ValueAlert is the only double and is parsed with the current
                                    // culture. "1.5" reads as 1.5 under an en-US culture, but not
                                    // under a culture whose decimal separator is a comma, so the
                                    // stored text must match the machine's number format.
                                    _valueAlert_ForCOMBSE = Convert.ToDouble(dataRow["PreferenceValue"]);
                                    break;
                                case "TheoreticalAlertPercentage":
                                    _theoreticalAlertPercentage_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                                case "ProOrCli":
                                    _proOrCli_ForCOMBSE = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "IsRetainLastClientID":
                                    _isRetainLastClientID_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsPrefixWithSubBrokerID":
                                    // The table key IsPrefixWithSubBrokerID feeds
                                    // _isPrefixWithClientID_ForCOMBSE, and PrefixSubBrokerIDWith
                                    // feeds _prefixClientIDWith_ForCOMBSE. The row method reads
                                    // the same names as columns, so renaming a key means renaming
                                    // it on both sides.
                                    _isPrefixWithClientID_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "PrefixSubBrokerIDWith":
                                    _prefixClientIDWith_ForCOMBSE = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "ScripCodePrefix":
                                    _scripCodePrefix_ForCOMBSE = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "IsRetainUserRemarks":
                                    _isRetainUserRemarks_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "RetainUserRemarks":
                                    _retainUserRemarks_ForCOMBSE = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "RetainLastclientID":
                                    // The value is written only while the field is null or empty,
                                    // so the first non-empty value seen across all calls sticks.
                                    // For example, a field already holding "C01" stays "C01" when
                                    // a row brings "C02". An empty stored value leaves the field
                                    // empty, so a later row or call can still fill it.
                                    if (string.IsNullOrEmpty(_retainLastclientID_ForCOMBSE))
                                        _retainLastclientID_ForCOMBSE = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "IsCtrlCaptionRequired":
                                    _isCtrlCaptionRequired_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "DealerType":
                                    _dealerType_ForCOMBSE = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "IsFullParticipant":
                                    _isFullParticipant_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "Ordercategory":
                                    _orderCategory_ForCOMBSE = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "IsDiscloseQty":
                                    // An empty or DBNull value (DBNull prints as an empty string)
                                    // is treated as off instead of throwing, unlike the other
                                    // integer flags. The result lands in
                                    // _IsSkipTradingAcc_ForCOMBSE, which the row method also fills
                                    // from its IsDiscloseQty column.
                                    if (!string.IsNullOrEmpty(dataRow["PreferenceValue"].ToString()))
                                        _IsSkipTradingAcc_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    else
                                        _IsSkipTradingAcc_ForCOMBSE = Convert.ToInt32(0) > 0 ? true : false;
                                    break;
                                case "IsAlertBanScrip":
                                    // The text is lower-cased before comparing, so "True" and
                                    // "FALSE" are accepted too. The normalised "1" or "0" is
                                    // written back into the caller's DataRow, which changes the
                                    // caller's table and can change that row's RowState.
                                    if (dataRow["PreferenceValue"].ToString().ToLower().Equals("true"))
                                        dataRow["PreferenceValue"] = "1";
                                    else if (dataRow["PreferenceValue"].ToString().ToLower().Equals("false"))
                                        dataRow["PreferenceValue"] = "0";

                                    // Any value that is not "true"/"false" text must still parse
                                    // as an integer, or that row is skipped.
                                    _isAlertBanScrip_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "IsAutoLoginIdForPro":
                                    _IsAutoFillLoginIdForPRO = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "IsSkipClientForRetainLastClient":
                                    _isSkipClientforRetainlastClient_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsSkipTabRequired":
                                    _IsSkipTabRequired_COMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "FTLiteOneTouchSmartSLModify":
                                    // Here continue leaves the switch and moves the foreach on to
                                    // the next row. The FTLite key is applied only when the
                                    // trading source is "7", and the plain key only otherwise.
                                    // Both keys write the same field, so for a given source just
                                    // one of the pair is ever read, and their order in the table
                                    // does not matter.
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        continue;
                                    _IsOneTouchSmartSLModify_COMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "OneTouchSmartSLModify":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        continue;
                                    _IsOneTouchSmartSLModify_COMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "FTLiteOrderSlicingMaxSingleOrderQty":
                                    // Same source split as the one-touch pair above, applied to
                                    // the order-slicing flag.
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        continue;
                                    _IsOrderSlicingMaxSingleOrderQty_COMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "OrderSlicingMaxSingleOrderQty":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        continue;
                                    _IsOrderSlicingMaxSingleOrderQty_COMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsLot":
                                    _isLot_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsWeight":
                                    _isWeight_ForCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "DisclosedQty":
                                    // DisclosedQty is an integer quantity, kept apart from the
                                    // IsDiscloseQty flag handled above.
                                    _DisclosedQtyCOMBSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                            }
                            }
                            catch (Exception ex)
                            {
                                // Each failing row raises its own dialog, and MessageBox.Show
                                // blocks until it is dismissed. A table with three bad rows
                                // therefore shows three dialogs, one after another, before loading
                                // finishes.
                                MessageBox.Show(ex.Message, "EltaDor");
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is shown and swallowed, so callers cannot tell that a row was
                // skipped.
                MessageBox.Show(ex.Message, "EltaDor");
            }
        }

        /// <summary>
        /// Reads a single row in which each preference is its own column, named like the keys of
        /// the table method. A DBNull column keeps the field's previous value. One try covers the
        /// whole body, so the first failure, such as a missing column or an unparsable value, stops
        /// the rest. Fields read before the failure hold new values; fields after it keep old ones.
        /// </summary>
        public static void PopulateOrderPreferences_COMBSE1(DataRow dataRow)
        {
            try
            {
                if (dataRow != null)
                {
                    if (dataRow["MarketSegmentID"] != DBNull.Value)
                    {
                        // The value is turned into text and then parsed, so a numeric column and a
                        // text column holding "3" both give 3. Text like "3.0" throws and ends the
                        // method here.
                        _marketSegmentID_ForCOMBSE = Convert.ToInt32(dataRow["MarketSegmentID"].ToString());
                    }
                    if (dataRow["IsPrintOrderConfirmations"] != DBNull.Value)
                    {
                        // Convert.ToBoolean accepts a bool, any number (non-zero is true), or the
                        // text "True"/"False" in any case. The text "1" or "0" throws, which
                        // differs from the integer rule the table method applies to the same
                        // flags.
                        _isPrintOrderConfirmations_ForCOMBSE = Convert.ToBoolean(dataRow["IsPrintOrderConfirmations"]);
                    }
                    if (dataRow["IsPrintTradeConfirmations"] != DBNull.Value)
                    {
                        _isPrintTradeConfirmations_ForCOMBSE = Convert.ToBoolean(dataRow["IsPrintTradeConfirmations"]);
                    }
                    if (dataRow["IsMTMOnlineCalculation"] != DBNull.Value)
                    {
                        _isMTMOnlineCalculation_ForCOMBSE = Convert.ToBoolean(dataRow["IsMTMOnlineCalculation"]);
                    }
                    if (dataRow["IsFreshOrder"] != DBNull.Value)
                    {
                        // Same source and member check as the table method, so both entry points
                        // lock the same four order actions. The lock is applied only when the
                        // column is non-DBNull; otherwise the field keeps its old value.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                            _isFreshOrder_ForCOMBSE = false;
                        else
                            _isFreshOrder_ForCOMBSE = Convert.ToBoolean(dataRow["IsFreshOrder"]);
                    }
                    if (dataRow["IsOrderDetails"] != DBNull.Value)
                    {
                        _isOrderDetails_ForCOMBSE = Convert.ToBoolean(dataRow["IsOrderDetails"]);
                    }
                    if (dataRow["IsOrderModification"] != DBNull.Value)
                    {
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                            _isOrderModification_ForCOMBSE = false;
                        else
                            _isOrderModification_ForCOMBSE = Convert.ToBoolean(dataRow["IsOrderModification"]);
                    }
                    if (dataRow["IsMarketOrder"] != DBNull.Value)
                    {
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                            _isMarketOrder_ForCOMBSE = false;
                        else
                            _isMarketOrder_ForCOMBSE = Convert.ToBoolean(dataRow["IsMarketOrder"]);
                    }
                    if (dataRow["IsOrderCancellation"] != DBNull.Value)
                    {
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                            _isOrderCancellation_ForCOMBSE = false;
                        else
                            _isOrderCancellation_ForCOMBSE = Convert.ToBoolean(dataRow["IsOrderCancellation"]);
                    }
                    if (dataRow["IsUseMinOrderQty"] != DBNull.Value)
                    {
                        _isUseMinOrderQty_ForCOMBSE = Convert.ToBoolean(dataRow["IsUseMinOrderQty"]);
                    }
                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"] != DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAlertMsg_ForCOMBSE = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"]);
                    }
                    if (dataRow["IsUseDerivativeMinOrder"] != DBNull.Value)
                    {
                        _isUseDerivativeMinOrder_ForCOMBSE = Convert.ToBoolean(dataRow["IsUseDerivativeMinOrder"]);
                    }
                    if (dataRow["MinOrderQty"] != DBNull.Value)
                    {
                        _minOrderQty_ForCOMBSE = Convert.ToInt32(dataRow["MinOrderQty"].ToString());
                    }
                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"] != DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCOMBSE = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"]);
                    }
                    if (dataRow["QtyAlert"] != DBNull.Value)
                    {
                        _qtyAlert_ForCOMBSE = Convert.ToInt32(dataRow["QtyAlert"].ToString());
                    }
                    if (dataRow["IsMarketOrderWithProt"] != DBNull.Value)
                    {
                        _isMarketOrderWithProt_ForCOMBSE = Convert.ToBoolean(dataRow["IsMarketOrderWithProt"]);
                    }
                    if (dataRow["MarketOrderWithProt"] != DBNull.Value)
                    {
                        _marketOrderWithProt_ForCOMBSE = Convert.ToInt32(dataRow["MarketOrderWithProt"].ToString());
                    }
                    if (dataRow["PriceAlertPercentage"] != DBNull.Value)
                    {
                        _priceAlertPercentage_ForCOMBSE = Convert.ToInt32(dataRow["PriceAlertPercentage"].ToString());
                    }
                    if (dataRow["ValueAlert"] != DBNull.Value)
                    {
                        // A boxed number is converted directly. Text is parsed with the current
                        // culture, as in the table method.
                        _valueAlert_ForCOMBSE = Convert.ToDouble(dataRow["ValueAlert"]);
                    }
                    if (dataRow["IsLot"] != DBNull.Value)
                    {
                        _isLot_ForCOMBSE = Convert.ToBoolean(dataRow["IsLot"]);
                    }
                    if (dataRow["IsWeight"] != DBNull.Value)
                    {
                        _isWeight_ForCOMBSE = Convert.ToBoolean(dataRow["IsWeight"]);
                    }
                    if (dataRow["TheoreticalAlertPercentage"] != DBNull.Value)
                    {
                        // This value goes straight to Convert.ToInt32 without ToString, so a boxed
                        // double is rounded rather than parsed. For example, 2.5 becomes 2 by
                        // round-half-to-even.
                        _theoreticalAlertPercentage_ForCOMBSE = Convert.ToInt32(dataRow["TheoreticalAlertPercentage"]);
                    }
                    if (dataRow["ProOrCli"] != DBNull.Value)
                    {
                        _proOrCli_ForCOMBSE = dataRow["ProOrCli"].ToString();
                    }
                    if (dataRow["IsRetainLastClientID"] != DBNull.Value)
                    {
                        _isRetainLastClientID_ForCOMBSE = Convert.ToBoolean(dataRow["IsRetainLastClientID"]);
                    }
                    if (dataRow["IsPrefixWithSubBrokerID"] != DBNull.Value)
                    {
                        // Column IsPrefixWithSubBrokerID feeds the client-ID prefix flag, matching
                        // the table method's key mapping.
                        _isPrefixWithClientID_ForCOMBSE = Convert.ToBoolean(dataRow["IsPrefixWithSubBrokerID"]);
                    }
                    if (dataRow["PrefixSubBrokerIDWith"] != DBNull.Value)
                    {
                        _prefixClientIDWith_ForCOMBSE = dataRow["PrefixSubBrokerIDWith"].ToString();
                    }
                    if (dataRow["ScripCodePrefix"] != DBNull.Value)
                    {
                        _scripCodePrefix_ForCOMBSE = dataRow["ScripCodePrefix"].ToString();
                    }
                    if (dataRow["IsRetainUserRemarks"] != DBNull.Value)
                    {
                        _isRetainUserRemarks_ForCOMBSE = Convert.ToBoolean(dataRow["IsRetainUserRemarks"]);
                    }
                    if (dataRow["RetainUserRemarks"] != DBNull.Value)
                    {
                        _retainUserRemarks_ForCOMBSE = Convert.ToString(dataRow["RetainUserRemarks"]);
                    }
                    if (dataRow["RetainLastclientID"] != DBNull.Value)
                    {
                        // Same fill-only-when-empty rule as the table method. Once a non-empty
                        // value is held, neither method replaces it.
                        if (string.IsNullOrEmpty(_retainLastclientID_ForCOMBSE))
                            _retainLastclientID_ForCOMBSE = Convert.ToString(dataRow["RetainLastclientID"]);
                    }
                    if (dataRow["IsCtrlCaptionRequired"] != DBNull.Value)
                    {
                        _isCtrlCaptionRequired_ForCOMBSE = Convert.ToBoolean(dataRow["IsCtrlCaptionRequired"]);
                    }
                    if (dataRow["DealerType"] != DBNull.Value)
                    {
                        _dealerType_ForCOMBSE = Convert.ToString(dataRow["DealerType"]);
                    }
                    if (dataRow["Validity"] != DBNull.Value)
                    {
                        _validity_ForCOMBSE = Convert.ToString(dataRow["Validity"]);
                    }
                    if (dataRow["Ordercategory"] != DBNull.Value)
                    {
                        _orderCategory_ForCOMBSE = dataRow["Ordercategory"].ToString();
                    }
                    if (dataRow["MarginOrDelivery"] != DBNull.Value)
                    {
                        _marginOrDelivery_ForCOMBSE = dataRow["MarginOrDelivery"].ToString();
                    }
                    if (dataRow["IsAlertBanScrip"] != DBNull.Value)
                    {
                        // No rewrite of "true"/"false" into "1"/"0" happens here. A bool, a number
                        // or "True"/"False" text works, while the text "1" throws and stops the
                        // remaining columns.
                        _isAlertBanScrip_ForCOMBSE = Convert.ToBoolean(dataRow["IsAlertBanScrip"]);
                    }

                    if (dataRow["IsAutoLoginIdForPro"] != DBNull.Value)
                    {
                        _IsAutoFillLoginIdForPRO = Convert.ToBoolean(dataRow["IsAutoLoginIdForPro"]);
                    }
                    if (dataRow["IsSkipClientForRetainLastClient"] != DBNull.Value)
                    {
                        _isSkipClientforRetainlastClient_ForCOMBSE = Convert.ToBoolean(dataRow["IsSkipClientForRetainLastClient"]);
                    }
                    if (dataRow["DisclosedQty"] != DBNull.Value)
                    {
                        // Converted without ToString, so a boxed double is rounded rather than
                        // parsed.
                        _DisclosedQtyCOMBSE = Convert.ToInt32(dataRow["DisclosedQty"]);
                    }
                    if (dataRow["IsSkipTabRequired"] != DBNull.Value)
                    {
                        _IsSkipTabRequired_COMBSE = Convert.ToBoolean(dataRow["IsSkipTabRequired"]);
                    }
                    if (dataRow["IsDiscloseQty"] != DBNull.Value)
                    {
                        // For an empty or DBNull IsDiscloseQty, the table method sets the field to
                        // false, but here DBNull keeps the old value.
                        _IsSkipTradingAcc_ForCOMBSE = Convert.ToBoolean(dataRow["IsDiscloseQty"]);
                    }
                    // These last four assignments have no DBNull check, so DBNull in the columns
                    // for the current source makes Convert.ToBoolean throw. Because they run last,
                    // every field above is already set when that happens. Only the pair for the
                    // current source is indexed, so the other pair of columns may be absent from
                    // the row.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        _IsOneTouchSmartSLModify_COMBSE = Convert.ToBoolean(dataRow["FTLiteOneTouchSmartSLModify"]);
                        _IsOrderSlicingMaxSingleOrderQty_COMBSE = Convert.ToBoolean(dataRow["FTLiteOrderSlicingMaxSingleOrderQty"]);
                    }
                    else
                    {
                        _IsOneTouchSmartSLModify_COMBSE = Convert.ToBoolean(dataRow["OneTouchSmartSLModify"]);
                        _IsOrderSlicingMaxSingleOrderQty_COMBSE = Convert.ToBoolean(dataRow["OrderSlicingMaxSingleOrderQty"]);
                    }

                }

            }
            catch (Exception ex)
            {
                // The message is shown and the method returns normally, so the caller gets no sign
                // of which column stopped the load.
                MessageBox.Show(ex.Message, "EltaDor");
            }
        }
        
	}
}
