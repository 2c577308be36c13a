/*
 * Loads the BSE F&O order preferences into the static fields of PreferencesController, from either
 * of two data shapes. The first method reads a key/value table, with one row per preference, and
 * picks the target field by the text of the key. The second method reads one wide row that has one
 * column per preference, and skips any column that holds DBNull. The two methods write the same
 * fields but convert values by different rules: integers above zero count as true in the key/value
 * form, while the wide form uses Convert.ToBoolean. Both show failures in a message box instead of
 * throwing, so a partial load leaves some fields updated and the rest at their previous values.
 */
#region NameSpaces

using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.Utility;
#endregion
namespace EltaDor.Framework.Controllers
{
    public static partial class PreferencesController
    {
        #region methods

        /// <summary>
        /// Applies a table of preference rows with PreferenceKey and PreferenceValue columns. Each
        /// row updates at most one setting, except the MTM key, which updates two. Fields whose
        /// keys are absent from the table keep whatever value they held before the call.
        /// </summary>
        public static void PopulateOrderPreferences_ForBSEFO(DataTable ordertable)
        {
            // A failing row only shows a message and is skipped; the rows after it are still
            // applied.
            try
            {
                // A null table or a table with no rows changes nothing: the method returns without
                // showing a message, and every field keeps its previous value.
                if (ordertable != null && ordertable.Rows != null && ordertable.Rows.Count > 0)
                {
                    // Rows are applied in table order. If a key appears twice, the later row
                    // overwrites the earlier one, except for RetainLastclientID, which keeps the
                    // first non-empty value.
                    foreach (DataRow row in ordertable.Rows)
                    {
                        if (row != null)
                        {
                            try
                            {
                            // Keys are matched exactly and case-sensitively, so "ordercategory"
                            // would not match "Ordercategory". A missing PreferenceKey or
                            // PreferenceValue column throws inside the per-row try, so a message
                            // appears for that row.
                            switch (row["PreferenceKey"].ToString())
                            {
                                case "MarketSegmentID":
                                    // Integer settings are stored as converted, with no range
                                    // check. For example, "12" gives 12, while "12.5" throws a
                                    // FormatException and DBNull throws an InvalidCastException,
                                    // and either failure skips the row.
                                    _marketSegmentID_ForBSEFO = Convert.ToInt32(row["PreferenceValue"]);
                                    break;
                                case "IsPrintOrderConfirmations":
                                    // Flags are stored as integers: any value above zero means
                                    // true, and zero or negative means false. Non-numeric text
                                    // such as "True" or an empty string throws a FormatException
                                    // and that row is skipped.
                                    _isPrintOrderConfirmations_ForBSEFO = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsPrintTradeConfirmations":
                                    _isPrintTradeConfirmations_ForBSEFO = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                // One stored value drives two fields: a value of "1" sets both the
                                // online MTM flag and the touch-line MTM flag to true, and "0"
                                // sets both to false.
                                case "IsMTMOnlineCalculation": _isMTMOnlineCalculation_ForBSEFO = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    _isMTMCalculationUsingTouchLine = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "MarginOrDelivery":
                                    // Text settings go through Convert.ToString, so DBNull becomes
                                    // an empty string instead of throwing, and any value is
                                    // accepted as it is.
                                    _marginOrDelivery_ForBSEFO = Convert.ToString(row["PreferenceValue"]);
                                    break;
                                case "Validity":
                                    _validity_ForBSEFO = Convert.ToString(row["PreferenceValue"]);
                                    break;
                                case "IsFreshOrder":
                                    // For trading source "7" together with the member
                                    // Company_CALVITIX, fresh orders stay disabled whatever the
                                    // stored value is. The same rule is applied to modification,
                                    // market orders and cancellation below.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        // In this forced branch the stored value is never
                                        // converted, so a non-numeric value raises no message for
                                        // this key.
                                        _isFreshOrder_ForBSEFO = false;
                                    }
                                    else
                                    {
                                        _isFreshOrder_ForBSEFO = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;
                                case "IsOrderDetails":
                                    _isOrderDetails_ForBSEFO = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsOrderModification":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        _isOrderModification_ForBSEFO = false;
                                    }
                                    else
                                    {
                                        _isOrderModification_ForBSEFO = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;
                                case "IsMarketOrder":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        _isMarketOrder_ForBSEFO = false;
                                    }
                                    else
                                    {
                                        _isMarketOrder_ForBSEFO = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;
                                case "IsOrderCancellation":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        _isOrderCancellation_ForBSEFO = false;
                                    }
                                    else
                                    {
                                        _isOrderCancellation_ForBSEFO = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;
                                case "IsUseMinOrderQty":
                                    _isUseMinOrderQty_ForBSEFO = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsSetDefaultButtonAsYesForOrdersAlertMsg":
                                    _isSetDefaultButtonAsYesForOrdersAlertMsg_ForBSEFO = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsUseDerivativeMinOrder":
                                    _isUseDerivativeMinOrder_ForBSEFO = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "MinOrderQty":
                                    // The minimum quantity is not validated here. Zero or a
                                    // negative number is stored as it is, and only a non-integer
                                    // value is rejected, because the conversion throws.
                                    _minOrderQty_ForBSEFO = Convert.ToInt32(row["PreferenceValue"]);
                                    break;
                                case "IsSetDefaultButtonAsYesForOrdersAfterMarketClosed":
                                    _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForBSEFO = Convert.ToInt32(row["PreferenceValue"])>0 ? true : false;
                                    break;
                                case "QtyAlert":
                                    _qtyAlert_ForBSEFO = Convert.ToInt32(row["PreferenceValue"]);
                                    break;
                                case "IsMarketOrderWithProt":
                                    _isMarketOrderWithProt_ForBSEFO = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "MarketOrderWithProt":
                                    _marketOrderWithProt_ForBSEFO = Convert.ToInt32(row["PreferenceValue"]);
                                    break;
                                case "PriceAlertPercentage":
                                    _priceAlertPercentage_ForBSEFO = Convert.ToInt32(row["PreferenceValue"]);
                                    break;
                                case "ValueAlert":
                                    // ValueAlert is the only decimal setting. Text is parsed with
                                    // the current culture, so "1500.75" gives 1500.75 only where
                                    // '.' is the decimal separator; elsewhere the row fails and
                                    // shows a message.
                                    _valueAlert_ForBSEFO = Convert.ToDouble(row["PreferenceValue"]);
                                    break;
                                case "TheoreticalAlertPercentage":
                                    _theoreticalAlertPercentage_ForBSEFO = Convert.ToInt32(row["PreferenceValue"]);
                                    break;
                                case "ProOrCli":
                                    _proOrCli_ForBSEFO = Convert.ToString(row["PreferenceValue"]);
                                    break;
                                case "IsRetainLastClientID":
                                    _isRetainLastClientID_ForBSEFO = Convert.ToInt32(row["PreferenceValue"])>0 ? true : false;
                                    break;
                                case "IsPrefixWithSubBrokerID":
                                    // The key IsPrefixWithSubBrokerID feeds
                                    // _isPrefixWithClientID_ForBSEFO. The stored data must use the
                                    // key text shown here, whatever the field is called.
                                    _isPrefixWithClientID_ForBSEFO = Convert.ToInt32(row["PreferenceValue"])>0 ? true : false;
                                    break;
                                case "PrefixSubBrokerIDWith":
                                    // The key PrefixSubBrokerIDWith feeds
                                    // _prefixClientIDWith_ForBSEFO, which follows the same
                                    // key-to-field mapping as the flag above.
                                    _prefixClientIDWith_ForBSEFO = Convert.ToString(row["PreferenceValue"]);
                                    break;
                                case "ScripCodePrefix":
                                    _scripCodePrefix_ForBSEFO = Convert.ToString(row["PreferenceValue"]);
                                    break;
                                case "IsRetainUserRemarks":
                                    _isRetainUserRemarks_ForBSEFO = Convert.ToInt32(row["PreferenceValue"])>0 ? true : false;
                                    break;
                                case "RetainUserRemarks":
                                    _retainUserRemarks_ForBSEFO = Convert.ToString(row["PreferenceValue"]);
                                    break;
                                case "RetainLastclientID":
                                    // An existing client ID is never replaced by this method. A
                                    // row value only fills the field while the field is null or
                                    // empty. A DBNull value yields an empty string, which leaves
                                    // the field empty, so a later row can still fill it.
                                    if (string.IsNullOrEmpty(_retainLastclientID_ForBSEFO))
                                        _retainLastclientID_ForBSEFO = Convert.ToString(row["PreferenceValue"]);
                                    break;
                                case "IsCtrlCaptionRequired":
                                    _isCtrlCaptionRequired_ForBSEFO = Convert.ToInt32(row["PreferenceValue"])>0 ? true : false;
                                    break;
                                case "DealerType":
                                    _dealerType_ForBSEFO = Convert.ToString(row["PreferenceValue"]);
                                    break;
                                case "IsFullParticipant":
                                    _isFullParticipant_ForBSEFO = Convert.ToInt32(row["PreferenceValue"])>0 ? true : false;
                                    break;
                                case "Ordercategory":
                                    _orderCategory_ForBSEFO = Convert.ToString(row["PreferenceValue"]);
                                    break;
                                case "IsDiscloseQty":
                                    // The key IsDiscloseQty feeds _IsSkipTradingAcc_ForBSEFO. An
                                    // empty string or DBNull gives false without any conversion,
                                    // "3" gives true, and non-numeric text such as "yes" throws,
                                    // so the row is skipped.
                                    _IsSkipTradingAcc_ForBSEFO = string.IsNullOrEmpty(row["PreferenceValue"].ToString()) ? false : (Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false);
                                    break;

                                // Text booleans are accepted here: "True" or "FALSE" (matched in
                                // any case) is written back into the row itself as "1" or "0", so
                                // the caller's DataTable is changed. The integer rule then
                                // applies.
                                case "IsAlertBanScrip": if (row["PreferenceValue"].ToString().ToLower().Equals("true"))
                                    {
                                        row["PreferenceValue"] = "1";
                                    }
                                    else if (row["PreferenceValue"].ToString().ToLower().Equals("false"))
                                    {
                                        row["PreferenceValue"] = "0";
                                    }
                                    // After the rewrite, numeric text follows the integer rule,
                                    // for example "2" gives true. Any other text, such as "yes",
                                    // still throws.
                                    _isAlertBanScrip_ForFOBSE = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsAutoLoginIdForPro":
                                    // An empty string or DBNull turns auto-fill off instead of
                                    // failing the row. Any other value follows the integer rule.
                                    if (string.IsNullOrEmpty(Convert.ToString(row["PreferenceValue"])))
                                        _IsAutoFillLoginIdForPRO = false;
                                    else
                                        _IsAutoFillLoginIdForPRO = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    break; 
                                case "IsSkipClientForRetainLastClient":
                                    _isSkipClientforRetainlastClient_ForBSEFO = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsSkipTabRequired":
                                    _IsSkipTabRequired_BSEFO=Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                // Each smart-SL and slicing setting has two keys that write the
                                // same field. When the trading source is "7", only the FTLite key
                                // is honoured; otherwise only the plain key is. Because only one
                                // key of each pair can take effect, row order between the two does
                                // not matter.
                                case "FTLiteOneTouchSmartSLModify":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    _IsOneTouchSmartSLModify_BSEFO = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "OneTouchSmartSLModify":
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        _IsOneTouchSmartSLModify_BSEFO = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                // The slicing pair follows the same rule: the FTLite key counts
                                // only when the trading source is "7", and the plain key counts
                                // only when it is not.
                                case "FTLiteOrderSlicingMaxSingleOrderQty":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        _IsOrderSlicingMaxSingleOrderQty_BSEFO = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "OrderSlicingMaxSingleOrderQty":
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        _IsOrderSlicingMaxSingleOrderQty_BSEFO = Convert.ToInt32(row["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "DisclosedQty":
                                    // The disclosed quantity is an integer taken as it is, with no
                                    // check against the minimum order quantity.
                                    _DisclosedQtyFOBSE = Convert.ToInt32(row["PreferenceValue"]);
                                    break;
                                // Unrecognised keys are ignored without a message, so extra rows
                                // in the table are harmless.
                                default:
                                    break;
                            }
                            }
                            catch (Exception exception)
                            {
                                // The message shows the exception text with the caption "EltaDor".
                                // Fields set by earlier rows keep their new values, and the loop
                                // continues with the next row.
                                MessageBox.Show(exception.Message, "EltaDor");
                            }
                        }
                    }


                }
            }
            catch (Exception exception)
            {
                // Errors raised outside the per-row handler end the whole load here. Rows applied
                // before the failure keep their values, and the remaining rows are not read.
                MessageBox.Show(exception.Message, "EltaDor");
            }
        }



        /// <summary>
        /// Applies preferences from one wide row in which each column is named after a preference.
        /// A DBNull column leaves its field unchanged. All steps share one try, so the first
        /// failure stops every assignment after it.
        /// </summary>
        public static void PopulateOrderPreferences_ForBSEFO1(DataRow dataRow)
        {
            try
            {
                if (dataRow != null)
                {
                    // Every named column must exist in the row, because a missing column throws an
                    // ArgumentException and aborts the rest of the load. Integers go through their
                    // text first: for example, 5 becomes "5" and then 5.
                    if (dataRow["MarketSegmentID"] != System.DBNull.Value)
                    {
                        _marketSegmentID_ForBSEFO = Convert.ToInt32(dataRow["MarketSegmentID"].ToString());
                    }

                    if (dataRow["IsPrintOrderConfirmations"] != System.DBNull.Value)
                    {
                        // Flags use Convert.ToBoolean: a bool column is taken as it is, "True" or
                        // "false" text is parsed, and a numeric 1 gives true while 0 gives false.
                        // The string "1" throws a FormatException, unlike in the key/value loader,
                        // where "1" means true.
                        _isPrintOrderConfirmations_ForBSEFO = Convert.ToBoolean(dataRow["IsPrintOrderConfirmations"]);
                    }

                    if (dataRow["IsPrintTradeConfirmations"] != System.DBNull.Value)
                    {
                        _isPrintTradeConfirmations_ForBSEFO = Convert.ToBoolean(dataRow["IsPrintTradeConfirmations"]);
                    }

                    if (dataRow["IsMTMOnlineCalculation"] != System.DBNull.Value)
                    {
                        // Only the online MTM flag is set here. Unlike the key/value loader,
                        // _isMTMCalculationUsingTouchLine is left unchanged.
                        _isMTMOnlineCalculation_ForBSEFO = Convert.ToBoolean(dataRow["IsMTMOnlineCalculation"]);
                    }

                    if (dataRow["MarginOrDelivery"] != System.DBNull.Value)
                    {
                        _marginOrDelivery_ForBSEFO = dataRow["MarginOrDelivery"].ToString();
                    }
                    if (dataRow["Validity"] != System.DBNull.Value)
                    {
                        _validity_ForBSEFO = dataRow["Validity"].ToString();
                    }
                    if (dataRow["IsFreshOrder"] != System.DBNull.Value)
                    {
                        // For trading source "7" together with Company_CALVITIX, this permission
                        // is forced off, but only when the column is non-null. With DBNull, the
                        // previous value is kept, even if it was true.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isFreshOrder_ForBSEFO = false;
                        }
                        else
                        {
                            _isFreshOrder_ForBSEFO = Convert.ToBoolean(dataRow["IsFreshOrder"]);
                        }
                    }

                    if (dataRow["IsOrderDetails"] != System.DBNull.Value)
                    {
                        _isOrderDetails_ForBSEFO = Convert.ToBoolean(dataRow["IsOrderDetails"]);
                    }

                    if (dataRow["IsOrderModification"] != System.DBNull.Value)
                    {
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isOrderModification_ForBSEFO = false;
                        }
                        else
                        {
                            _isOrderModification_ForBSEFO = Convert.ToBoolean(dataRow["IsOrderModification"]);
                        }
                    }

                    if (dataRow["IsMarketOrder"] != System.DBNull.Value)
                    {

                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isMarketOrder_ForBSEFO = false;
                        }
                        else
                        {
                            _isMarketOrder_ForBSEFO = Convert.ToBoolean(dataRow["IsMarketOrder"]);
                        }
                    }

                    if (dataRow["IsOrderCancellation"] != System.DBNull.Value)
                    {
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isOrderCancellation_ForBSEFO = false;
                        }
                        else
                        {
                            _isOrderCancellation_ForBSEFO = Convert.ToBoolean(dataRow["IsOrderCancellation"]);
                        }
                    }

                    if (dataRow["IsUseMinOrderQty"] != System.DBNull.Value)
                    {
                        _isUseMinOrderQty_ForBSEFO = Convert.ToBoolean(dataRow["IsUseMinOrderQty"]);
                    }

                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"] != System.DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAlertMsg_ForBSEFO = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"]);
                    }

                    if (dataRow["IsUseDerivativeMinOrder"] != System.DBNull.Value)
                    {
                        _isUseDerivativeMinOrder_ForBSEFO = Convert.ToBoolean(dataRow["IsUseDerivativeMinOrder"]);
                    }

                    if (dataRow["MinOrderQty"] != System.DBNull.Value)
                    {
                        // The minimum order quantity is parsed from the column's text, as
                        // MarketSegmentID is, with no range check.
                        _minOrderQty_ForBSEFO = Convert.ToInt32(dataRow["MinOrderQty"].ToString());
                    }

                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"] != System.DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForBSEFO = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"]);
                    }

                    if (dataRow["QtyAlert"] != System.DBNull.Value)
                    {
                        _qtyAlert_ForBSEFO = Convert.ToInt32(dataRow["QtyAlert"].ToString());
                    }

                    if (dataRow["IsMarketOrderWithProt"] != System.DBNull.Value)
                    {
                        _isMarketOrderWithProt_ForBSEFO = Convert.ToBoolean(dataRow["IsMarketOrderWithProt"]);
                    }

                    if (dataRow["MarketOrderWithProt"] != System.DBNull.Value)
                    {
                        _marketOrderWithProt_ForBSEFO = Convert.ToInt32(dataRow["MarketOrderWithProt"].ToString());
                    }

                    if (dataRow["PriceAlertPercentage"] != System.DBNull.Value)
                    {
                        _priceAlertPercentage_ForBSEFO = Convert.ToInt32(dataRow["PriceAlertPercentage"].ToString());
                    }

                    if (dataRow["ValueAlert"] != System.DBNull.Value)
                    {
                        _valueAlert_ForBSEFO = Convert.ToDouble(dataRow["ValueAlert"]);
                    }

                    if (dataRow["TheoreticalAlertPercentage"] != System.DBNull.Value)
                    {
                        // This value is converted without going through text first. A double
                        // column rounds to the nearest even integer on ties: 2.5 gives 2 and 3.5
                        // gives 4.
                        _theoreticalAlertPercentage_ForBSEFO = Convert.ToInt32(dataRow["TheoreticalAlertPercentage"]);
                    }

                    if (dataRow["ProOrCli"] != System.DBNull.Value)
                    {
                        _proOrCli_ForBSEFO = dataRow["ProOrCli"].ToString();
                    }

                    if (dataRow["IsRetainLastClientID"] != System.DBNull.Value)
                    {
                        _isRetainLastClientID_ForBSEFO = Convert.ToBoolean(dataRow["IsRetainLastClientID"]);
                    }

                    if (dataRow["IsPrefixWithSubBrokerID"] != System.DBNull.Value)
                    {
                        // The column IsPrefixWithSubBrokerID feeds _isPrefixWithClientID_ForBSEFO,
                        // which matches the key mapping in the key/value loader.
                        _isPrefixWithClientID_ForBSEFO = Convert.ToBoolean(dataRow["IsPrefixWithSubBrokerID"]);
                    }

                    if (dataRow["PrefixSubBrokerIDWith"] != System.DBNull.Value)
                    {
                        _prefixClientIDWith_ForBSEFO = dataRow["PrefixSubBrokerIDWith"].ToString();
                    }

                    if (dataRow["ScripCodePrefix"] != System.DBNull.Value)
                    {
                        _scripCodePrefix_ForBSEFO = dataRow["ScripCodePrefix"].ToString();
                    }

                    if (dataRow["IsRetainUserRemarks"] != System.DBNull.Value)
                    {
                        _isRetainUserRemarks_ForBSEFO = Convert.ToBoolean(dataRow["IsRetainUserRemarks"]);
                    }

                    if (dataRow["RetainUserRemarks"] != System.DBNull.Value)
                    {
                        _retainUserRemarks_ForBSEFO = Convert.ToString(dataRow["RetainUserRemarks"]);
                    }

                    // As in the key/value loader, a non-empty client ID already held is kept, and
                    // the column only fills an empty field.
                    if (dataRow["RetainLastclientID"] != System.DBNull.Value && string.IsNullOrEmpty(_retainLastclientID_ForBSEFO))
                    {
                        _retainLastclientID_ForBSEFO = Convert.ToString(dataRow["RetainLastclientID"]);
                    }

                    if (dataRow["IsCtrlCaptionRequired"] != System.DBNull.Value)
                    {
                        _isCtrlCaptionRequired_ForBSEFO = Convert.ToBoolean(dataRow["IsCtrlCaptionRequired"]);
                    }

                    if (dataRow["DealerType"] != System.DBNull.Value)
                    {
                        _dealerType_ForBSEFO = Convert.ToString(dataRow["DealerType"]);
                    }

                    if (dataRow["IsFullParticipant"] != System.DBNull.Value)
                    {
                        _isFullParticipant_ForBSEFO = Convert.ToBoolean(dataRow["IsFullParticipant"]);
                    }

                    if (dataRow["Ordercategory"] != System.DBNull.Value)
                    {
                        _orderCategory_ForBSEFO = dataRow["Ordercategory"].ToString();
                    }

                    if (dataRow["IsAlertBanScrip"] != System.DBNull.Value)
                    {
                        // Here the ban-scrip flag is converted directly by Convert.ToBoolean, and
                        // the row is not rewritten. Text "true" works, but text "1" throws.
                        _isAlertBanScrip_ForFOBSE = Convert.ToBoolean(dataRow["IsAlertBanScrip"]);
                    }
                    // A DBNull value keeps the previous auto-fill setting. The key/value loader
                    // instead forces the setting to false for an empty value.
                    if (dataRow["IsAutoLoginIdForPro"] != DBNull.Value)
                        _IsAutoFillLoginIdForPRO = Convert.ToBoolean(dataRow["IsAutoLoginIdForPro"]);

                    if (dataRow["IsSkipClientForRetainLastClient"] != System.DBNull.Value)
                    {
                        _isSkipClientforRetainlastClient_ForBSEFO = Convert.ToBoolean(dataRow["IsSkipClientForRetainLastClient"]);
                    }

                    if (dataRow["DisclosedQty"] != DBNull.Value)
                    {
                        _DisclosedQtyFOBSE = Convert.ToInt32(dataRow["DisclosedQty"]);
                    }

                    if (dataRow["IsSkipTabRequired"] != System.DBNull.Value)
                    {
                        _IsSkipTabRequired_BSEFO=Convert.ToBoolean(dataRow["IsSkipTabRequired"]);
                    }
                    if (dataRow["IsDiscloseQty"] != System.DBNull.Value)
                    {
                        // The column IsDiscloseQty feeds _IsSkipTradingAcc_ForBSEFO, which matches
                        // the key mapping in the key/value loader.
                        _IsSkipTradingAcc_ForBSEFO =Convert.ToBoolean(dataRow["IsDiscloseQty"]);
                    }

                    // The trading source selects which pair of columns is read. These four columns
                    // are read without a DBNull check, so the chosen pair must hold values. A
                    // DBNull throws an InvalidCastException, and because this is the last step,
                    // only the assignments after the failing one are lost.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        _IsOneTouchSmartSLModify_BSEFO = Convert.ToBoolean(dataRow["FTLiteOneTouchSmartSLModify"]);
                        _IsOrderSlicingMaxSingleOrderQty_BSEFO = Convert.ToBoolean(dataRow["FTLiteOrderSlicingMaxSingleOrderQty"]);
                    }
                    else
                    {
                        _IsOneTouchSmartSLModify_BSEFO = Convert.ToBoolean(dataRow["OneTouchSmartSLModify"]);
                        _IsOrderSlicingMaxSingleOrderQty_BSEFO = Convert.ToBoolean(dataRow["OrderSlicingMaxSingleOrderQty"]);
                    }
                }
            }
            catch (Exception exception)
            {
                // Fields assigned before the failing column keep their new values, and those after
                // it keep their old ones. Only the exception text is shown, under the caption
                // "EltaDor".
                MessageBox.Show(exception.Message, "EltaDor");
            }
        }

        #endregion
    }
}
