/*
 * Loads the order-entry preferences for the COMNSE segment into static fields of the partial
 * PreferencesController. The data comes in one of two shapes: a table of key/value rows, or a
 * single wide row with one column per preference. Both methods write the same fields, so whichever
 * runs later wins. The exception is the retained last client ID, which is kept once it is
 * non-empty. The trading source and member ID from ConfigurationService decide which flags are
 * forced off and which key or column is read for a shared field. Errors are shown in message boxes
 * and never reach the caller.
 */
#region USING DIRECTIVE
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.Utility;
using EltaDor.TradeAPI;
#endregion

namespace EltaDor.Framework.Controllers
{
    /// <summary>
    /// This Static class Preference Controller Sgows Preference Functionality
    /// </summary>
    public static partial class PreferencesController
    {
        #region COMNSEpreference
        /// <summary>
        /// This sets All preferences for Exchange Segment: COMNSE
        /// </summary>
        ///  <param name="ordertable">ordertable takes
        ///  datatable of preferences for conversion</param>
        public static void PopulateOrderPreferences_COMNSE(DataTable ordertable)
        {
            // Any exception from a row is shown in a message box and that row is skipped. Rows
            // after it are still read.
            try
            {
                // A null table returns at once with no field changed. A table with no rows does
                // the same. In both cases every field keeps the value it had before the call.
                if (ordertable != null)
                {
                    if (ordertable.Rows != null)
                    {
                        if (ordertable.Rows.Count > 0)
                        {
                            // Rows are handled in table order, and each case simply assigns its
                            // field. If a key appears twice, the later row overwrites the earlier
                            // one. RetainLastclientID is the one key that works the other way,
                            // keeping the first non-empty value.
                            foreach (DataRow dataRow in ordertable.Rows)
                            {
                                if (dataRow != null)
                                {
                                    // If the table has no PreferenceKey or PreferenceValue column,
                                    // the indexer throws on every row. The user then sees one
                                    // message box per row, and no field changes.
                                    try
                                    {
                                    // Keys are matched exactly, with case and spaces counted and
                                    // no trimming. A key that matches no case is ignored with no
                                    // message. For example, "ismarketorder" or "IsMarketOrder "
                                    // leaves _isMarketOrder_ForCOMNSE unchanged.
                                    switch (dataRow["PreferenceKey"].ToString())
                                    {
                                        case "MarketSegmentID":
                                            // A string value must be integer text here: "10" gives
                                            // 10. An empty string or "10.5" throws, so the row is
                                            // skipped and the field keeps its old value.
                                            _marketSegmentID_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                            break;
                                        case "IsPrintOrderConfirmations":
                                            // Any positive integer means true; zero or a negative
                                            // number means false. For example, "1" gives true and
                                            // "0" gives false. A DBNull or non-numeric value
                                            // throws, which skips that row.
                                            _isPrintOrderConfirmations_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "IsPrintTradeConfirmations":                                            
                                            _isPrintTradeConfirmations_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "IsMTMOnlineCalculation":
                                            _isMTMOnlineCalculation_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "MarginOrDelivery":
                                            // Convert.ToString turns DBNull into an empty string.
                                            // A null value therefore stores "" here rather than
                                            // leaving the field alone, and the same holds for the
                                            // other string keys.
                                            _marginOrDelivery_ForCOMNSE = Convert.ToString(dataRow["PreferenceValue"]);
                                            break;
                                        case "Validity":
                                            _validity_ForCOMNSE = Convert.ToString(dataRow["PreferenceValue"]);
                                            break;
                                        case "IsFreshOrder":
                                            // For trading source "7" with member Company_CALVITIX,
                                            // fresh orders are always off, whatever the stored
                                            // value is. Modification, market orders and
                                            // cancellation below follow the same rule.
                                            if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                                _isFreshOrder_ForCOMNSE = false;
                                            else
                                                _isFreshOrder_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "IsOrderDetails":
                                            _isOrderDetails_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "IsOrderModification":
                                            // The trading source is trimmed before it is compared,
                                            // so " 7 " matches; the member ID is compared as it
                                            // stands. Under the override, PreferenceValue is never
                                            // converted, so a bad value for this key raises no
                                            // message box.
                                            if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                                _isOrderModification_ForCOMNSE = false;
                                            else
                                                _isOrderModification_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "IsMarketOrder":
                                            if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                                _isMarketOrder_ForCOMNSE = false;
                                            else
                                                _isMarketOrder_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "IsOrderCancellation":
                                            if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                                _isOrderCancellation_ForCOMNSE = false;
                                            else
                                                _isOrderCancellation_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "IsUseMinOrderQty":
                                            _isUseMinOrderQty_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "IsSetDefaultButtonAsYesForOrdersAlertMsg":
                                            _isSetDefaultButtonAsYesForOrdersAlertMsg_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"])>0 ? true : false;
                                            break;
                                        case "IsUseDerivativeMinOrder":
                                            _isUseDerivativeMinOrder_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "MinOrderQty":
                                            // No range check is made on MinOrderQty or QtyAlert,
                                            // so zero or negative numbers are stored as given.
                                            _minOrderQty_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                            break;
                                        case "IsSetDefaultButtonAsYesForOrdersAfterMarketClosed":
                                            _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "QtyAlert":
                                            _qtyAlert_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                            break;
                                        case "IsMarketOrderWithProt":
                                            _isMarketOrderWithProt_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "MarketOrderWithProt":
                                            _marketOrderWithProt_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                            break;
                                        case "PriceAlertPercentage":
                                            // The percentage is held as an integer, so a value
                                            // such as "2.5" throws and the row is skipped. A
                                            // fractional percentage cannot be loaded through this
                                            // key.
                                            _priceAlertPercentage_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                            break;
                                        case "ValueAlert":
                                            // When the value is a string, it is parsed with the
                                            // current culture. Whether "1.5" or "1,5" reads as one
                                            // and a half therefore depends on the machine's
                                            // regional settings.
                                            _valueAlert_ForCOMNSE = Convert.ToDouble(dataRow["PreferenceValue"]);
                                            break;

                                        case "IsLot":
                                            _isLot_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "IsWeight":
                                            _isWeight_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "TheoreticalAlertPercentage":
                                            _theoreticalAlertPercentage_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                            break;
                                        case "ProOrCli":
                                            _proOrCli_ForCOMNSE = Convert.ToString(dataRow["PreferenceValue"]);
                                            break;
                                        case "IsRetainLastClientID":
                                            _isRetainLastClientID_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "IsPrefixWithSubBrokerID":
                                            // The key and the field name differ:
                                            // IsPrefixWithSubBrokerID sets
                                            // _isPrefixWithClientID_ForCOMNSE, and
                                            // PrefixSubBrokerIDWith below sets
                                            // _prefixClientIDWith_ForCOMNSE.
                                            _isPrefixWithClientID_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "PrefixSubBrokerIDWith":
                                            _prefixClientIDWith_ForCOMNSE = Convert.ToString(dataRow["PreferenceValue"]);
                                            break;
                                        case "ScripCodePrefix":
                                            _scripCodePrefix_ForCOMNSE = Convert.ToString(dataRow["PreferenceValue"]);
                                            break;
                                        case "IsRetainUserRemarks":
                                            _isRetainUserRemarks_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "RetainUserRemarks":

                                            _retainUserRemarks_ForCOMNSE = Convert.ToString(dataRow["PreferenceValue"]);
                                            break;
                                        case "RetainLastclientID":
                                            // The field is written only while it is null or empty,
                                            // so the first non-empty ID wins across rows and
                                            // across later calls of either method. For example,
                                            // with the field empty, a row "C001" stores "C001",
                                            // and a later row or load with "C002" keeps "C001". A
                                            // DBNull converts to "", so an empty result leaves the
                                            // next row free to fill it.
                                            if (string.IsNullOrEmpty(_retainLastclientID_ForCOMNSE))
                                            {
                                                _retainLastclientID_ForCOMNSE = Convert.ToString(dataRow["PreferenceValue"]);                                                
                                            }
                                            break;
                                        case "IsCtrlCaptionRequired":
                                            _isCtrlCaptionRequired_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "DealerType":
                                            _dealerType_ForCOMNSE = Convert.ToString(dataRow["PreferenceValue"]);
                                            break;
                                        case "IsFullParticipant":
                                            _isFullParticipant_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "Ordercategory":
                                            _orderCategory_ForCOMNSE = Convert.ToString(dataRow["PreferenceValue"]);
                                            break;
                                        case "IsDiscloseQty":
                                            
                                              // Key IsDiscloseQty sets
                                              // _IsSkipTradingAcc_ForCOMNSE. The emptiness test
                                              // comes first, and && stops before Convert.ToInt32
                                              // when it fails. So a DBNull (whose ToString is "")
                                              // or "" gives false with no exception, "3" gives
                                              // true, "0" gives false, and "abc" throws.
                                              _IsSkipTradingAcc_ForCOMNSE = (!string.IsNullOrEmpty(dataRow["PreferenceValue"].ToString())  &&  Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false;
                                            
                                            break;
                                        case "IsAlertBanScrip":
                                            // Besides numbers, this key accepts "true" or "false"
                                            // in any case. Before converting, it writes "1" or "0"
                                            // back into the caller's row, so the passed table is
                                            // changed by the call. For example, "True" becomes "1"
                                            // and gives true; "FALSE" becomes "0" and gives false;
                                            // "yes" is left as it is and throws.
                                            if (dataRow["PreferenceValue"].ToString().ToLower().Equals("true"))
                                                dataRow["PreferenceValue"] = "1";
                                            else if (dataRow["PreferenceValue"].ToString().ToLower().Equals("false"))
                                                dataRow["PreferenceValue"] = "0";
                                            _isAlertBanScrip_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;

                                        case "IsAutoLoginIdForPro":
                                            // This key sets _IsAutoFillLoginIdForPRO, whose name
                                            // has no _ForCOMNSE suffix.
                                            _IsAutoFillLoginIdForPRO = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;

                                        case "IsSkipClientForRetainLastClient":
                                            _isSkipClientforRetainlastClient_ForCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "IsSkipTabRequired":
                                            _IsSkipTabRequired_COMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "FTLiteOneTouchSmartSLModify":
                                            // The FTLite-prefixed key and the plain
                                            // OneTouchSmartSLModify key both write
                                            // _IsOneTouchSmartSLModify_COMNSE. The trading source
                                            // picks which one counts: for source "7" only the
                                            // FTLite key is read, and for any other source only
                                            // the plain key. The row order of the two keys
                                            // therefore never matters, and a bad value in the
                                            // ignored key raises no message box.
                                            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                                _IsOneTouchSmartSLModify_COMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;

                                        case "OneTouchSmartSLModify":
                                            if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                                _IsOneTouchSmartSLModify_COMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;

                                        case "FTLiteOrderSlicingMaxSingleOrderQty":
                                            // This uses the same FTLite/plain pairing as above for
                                            // _IsOrderSlicingMaxSingleOrderQty_COMNSE. The stored
                                            // result is the true/false of the > 0 test, not the
                                            // quantity itself.
                                            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                                _IsOrderSlicingMaxSingleOrderQty_COMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "OrderSlicingMaxSingleOrderQty":
                                            if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                                _IsOrderSlicingMaxSingleOrderQty_COMNSE = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                            break;
                                        case "DisclosedQty":
                                            // DisclosedQty is stored as an integer with no range
                                            // check.
                                            _DisclosedQtyCOMNSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                            break;
                                    }
                                    }
                                    catch (Exception ex)
                                    {
                                        // MessageBox.Show is modal, so the loop waits on each
                                        // failing row until the user closes its box before moving
                                        // on.
                                        MessageBox.Show(ex.Message, "EltaDor");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message box is the only report of a failure. The caller gets no exception
                // and no status, so it cannot tell that a row was skipped.
                MessageBox.Show(ex.Message, "EltaDor");
            }
        }
        /// <summary>
        /// This sets All preferences for Exchange Segment: COMNSE
        /// </summary>
        ///  <param name="dataRow">dataRow takes
        ///  datarow of preferences for conversion</param>
        public static void PopulateOrderPreferences_COMNSE1(DataRow dataRow)
        {
            // One try surrounds every assignment, and they run in the order written. The first
            // exception ends the method. Fields above the failing column are already updated and
            // fields below it keep their old values. For example, a bad MinOrderQty leaves
            // MarketSegmentID through IsUseDerivativeMinOrder updated, but QtyAlert onward
            // unchanged.
            try
            {
                // A null row changes nothing. Every column named below must exist in the row's
                // table, or the indexer throws and the method stops at that column.
                if (dataRow != null)
                {
                    // Each column is tested for DBNull first, so a null column leaves its field
                    // unchanged. This differs from the key/value form, where DBNull becomes "" for
                    // strings and throws for numbers.
                    if (dataRow ["MarketSegmentID"] != DBNull.Value)
                    {
                        // The value goes through ToString before Convert.ToInt32, so it must
                        // format as integer text. For example, a stored 5 gives "5", which gives
                        // 5.
                        _marketSegmentID_ForCOMNSE = Convert.ToInt32(dataRow["MarketSegmentID"].ToString());
                    } if (dataRow["IsPrintOrderConfirmations"] != DBNull.Value)
                    {
                        // Convert.ToBoolean treats a numeric column as true when it is non-zero. A
                        // string column must read "True" or "False" (case-insensitive), and a
                        // string "1" throws. This is unlike the key/value form, which expects "1"
                        // or "0".
                        _isPrintOrderConfirmations_ForCOMNSE = Convert.ToBoolean(dataRow["IsPrintOrderConfirmations"]);
                    } if (dataRow["IsPrintTradeConfirmations"] != DBNull.Value)
                    {
                        _isPrintTradeConfirmations_ForCOMNSE = Convert.ToBoolean(dataRow["IsPrintTradeConfirmations"]);
                    } if (dataRow["IsMTMOnlineCalculation"] != DBNull.Value)
                    {
                        _isMTMOnlineCalculation_ForCOMNSE = Convert.ToBoolean(dataRow["IsMTMOnlineCalculation"]);
                    } if (dataRow["IsFreshOrder"] != DBNull.Value)
                    {
                        // This applies the same override as the key/value form: for trading source
                        // "7" with member Company_CALVITIX, the four order actions are always
                        // false.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                            _isFreshOrder_ForCOMNSE = false;
                        else
                            _isFreshOrder_ForCOMNSE = Convert.ToBoolean(dataRow["IsFreshOrder"]);
                    } if (dataRow["IsOrderDetails"] != DBNull.Value)
                    {
                        _isOrderDetails_ForCOMNSE = Convert.ToBoolean(dataRow["IsOrderDetails"]);
                    } if (dataRow["IsOrderModification"] != DBNull.Value)
                    {
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                            _isOrderModification_ForCOMNSE = false;
                        else
                            _isOrderModification_ForCOMNSE = Convert.ToBoolean(dataRow["IsOrderModification"]);
                    } if (dataRow["IsMarketOrder"] != DBNull.Value)
                    {
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                            _isMarketOrder_ForCOMNSE = false;
                        else
                            _isMarketOrder_ForCOMNSE = Convert.ToBoolean(dataRow["IsMarketOrder"]);
                    } if (dataRow["IsOrderCancellation"] != DBNull.Value)
                    {
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                            _isOrderCancellation_ForCOMNSE = false;
                        else
                            _isOrderCancellation_ForCOMNSE = Convert.ToBoolean(dataRow["IsOrderCancellation"]);
                    } if (dataRow["IsUseMinOrderQty"] != DBNull.Value)
                    {
                        _isUseMinOrderQty_ForCOMNSE = Convert.ToBoolean(dataRow["IsUseMinOrderQty"]);
                    } if (dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"] != DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAlertMsg_ForCOMNSE = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"]);
                    } if (dataRow["IsUseDerivativeMinOrder"] != DBNull.Value)
                    {
                        _isUseDerivativeMinOrder_ForCOMNSE = Convert.ToBoolean(dataRow["IsUseDerivativeMinOrder"]);
                    } if (dataRow["MinOrderQty"] != DBNull.Value)
                    {
                        _minOrderQty_ForCOMNSE = Convert.ToInt32(dataRow["MinOrderQty"].ToString());
                    } if (dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"] != DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCOMNSE = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"]);
                    } if (dataRow["QtyAlert"] != DBNull.Value)
                    {
                        _qtyAlert_ForCOMNSE = Convert.ToInt32(dataRow["QtyAlert"].ToString());
                    } if (dataRow["IsMarketOrderWithProt"] != DBNull.Value)
                    {
                        _isMarketOrderWithProt_ForCOMNSE = Convert.ToBoolean(dataRow["IsMarketOrderWithProt"]);
                    } if (dataRow["MarketOrderWithProt"] != DBNull.Value)
                    {
                        _marketOrderWithProt_ForCOMNSE = Convert.ToInt32(dataRow["MarketOrderWithProt"].ToString());
                    } if (dataRow["PriceAlertPercentage"] != DBNull.Value)
                    {
                        _priceAlertPercentage_ForCOMNSE = Convert.ToInt32(dataRow["PriceAlertPercentage"].ToString());
                    } if (dataRow["ValueAlert"] != DBNull.Value)
                    {
                        // ValueAlert is converted directly, without ToString, so a numeric column
                        // keeps its fraction.
                        _valueAlert_ForCOMNSE = Convert.ToDouble(dataRow["ValueAlert"]);
                    } if (dataRow["IsLot"] != DBNull.Value)
                    {
                        _isLot_ForCOMNSE = Convert.ToBoolean(dataRow["IsLot"]);
                    } if (dataRow["IsWeight"] != DBNull.Value)
                    {
                        _isWeight_ForCOMNSE = Convert.ToBoolean(dataRow["IsWeight"]);
                    } if (dataRow["TheoreticalAlertPercentage"] != DBNull.Value)
                    {
                        // This column is converted directly, not through ToString. A double 2.5 is
                        // rounded to the nearest even integer, 2, where the ToString path used for
                        // the other integer columns would throw on "2.5".
                        _theoreticalAlertPercentage_ForCOMNSE = Convert.ToInt32(dataRow["TheoreticalAlertPercentage"]);
                    } if (dataRow["ProOrCli"] != DBNull.Value)
                    {
                        _proOrCli_ForCOMNSE = dataRow["ProOrCli"].ToString();
                    } if (dataRow["IsRetainLastClientID"] != DBNull.Value)
                    {
                        _isRetainLastClientID_ForCOMNSE = Convert.ToBoolean(dataRow["IsRetainLastClientID"]);
                    } if (dataRow["IsPrefixWithSubBrokerID"] != DBNull.Value)
                    {
                        _isPrefixWithClientID_ForCOMNSE = Convert.ToBoolean(dataRow["IsPrefixWithSubBrokerID"]);
                    } if (dataRow["PrefixSubBrokerIDWith"] != DBNull.Value)
                    {
                        _prefixClientIDWith_ForCOMNSE = dataRow["PrefixSubBrokerIDWith"].ToString();
                    } if (dataRow["ScripCodePrefix"] != DBNull.Value)
                    {
                        _scripCodePrefix_ForCOMNSE = dataRow["ScripCodePrefix"].ToString();
                    } if (dataRow["IsRetainUserRemarks"] != DBNull.Value)
                    {
                        _isRetainUserRemarks_ForCOMNSE = Convert.ToBoolean(dataRow["IsRetainUserRemarks"]);
                    } if (dataRow["RetainUserRemarks"] != DBNull.Value)
                    {
                        _retainUserRemarks_ForCOMNSE = Convert.ToString(dataRow["RetainUserRemarks"]);
                    } if (dataRow["RetainLastclientID"] != DBNull.Value && string.IsNullOrEmpty(_retainLastclientID_ForCOMNSE))
                    {
                        _retainLastclientID_ForCOMNSE = Convert.ToString(dataRow["RetainLastclientID"]);
                    } if (dataRow["IsCtrlCaptionRequired"] != DBNull.Value)
                    {
                        _isCtrlCaptionRequired_ForCOMNSE = Convert.ToBoolean(dataRow["IsCtrlCaptionRequired"]);
                    } if (dataRow["DealerType"] != DBNull.Value)
                    {
                        _dealerType_ForCOMNSE = Convert.ToString(dataRow["DealerType"]);
                    }
                    if (dataRow["Validity"] != DBNull.Value)
                    {
                        _validity_ForCOMNSE = Convert.ToString(dataRow["Validity"]);
                    } if (dataRow["Ordercategory"] != DBNull.Value)
                    {
                        _orderCategory_ForCOMNSE = dataRow["Ordercategory"].ToString();
                    } if (dataRow["MarginOrDelivery"] != DBNull.Value)
                    {
                        _marginOrDelivery_ForCOMNSE = dataRow["MarginOrDelivery"].ToString();
                    } if (dataRow["IsAlertBanScrip"] != DBNull.Value)
                    {
                        // The row is not rewritten here. "true" or "false" strings and non-zero
                        // numbers convert, but a string "1" throws.
                        _isAlertBanScrip_ForCOMNSE = Convert.ToBoolean(dataRow["IsAlertBanScrip"]);
                    } if (dataRow["IsAutoLoginIdForPro"] != DBNull.Value)
                    {
                        _IsAutoFillLoginIdForPRO = Convert.ToBoolean(dataRow["IsAutoLoginIdForPro"]);
                    } if (dataRow["IsSkipClientForRetainLastClient"] != DBNull.Value)
                    {
                        _isSkipClientforRetainlastClient_ForCOMNSE = Convert.ToBoolean(dataRow["IsSkipClientForRetainLastClient"]);
                    }
                      if (dataRow["DisclosedQty"] != DBNull.Value)
                    {
                        _DisclosedQtyCOMNSE = Convert.ToInt32(dataRow["DisclosedQty"]);
                    }
                    if (dataRow["IsSkipTabRequired"] != DBNull.Value)
                    {
                        _IsSkipTabRequired_COMNSE = Convert.ToBoolean(dataRow["IsSkipTabRequired"]);
                    }
                    // The IsDiscloseQty column sets _IsSkipTradingAcc_ForCOMNSE, the same field
                    // the key/value form sets from that key.
                    if (dataRow["IsDiscloseQty"] != DBNull.Value)
                    {
                        _IsSkipTradingAcc_ForCOMNSE = Convert.ToBoolean(dataRow["IsDiscloseQty"]);
                    }
                    // These four columns are read with no DBNull check, so the two chosen for the
                    // current trading source must hold a value. A DBNull throws
                    // InvalidCastException and goes to the message box, though every field above
                    // has already been set. Source "7" reads the FTLite columns; any other source
                    // reads the plain ones.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        _IsOneTouchSmartSLModify_COMNSE = Convert.ToBoolean(dataRow["FTLiteOneTouchSmartSLModify"]);
                        _IsOrderSlicingMaxSingleOrderQty_COMNSE = Convert.ToBoolean(dataRow["FTLiteOrderSlicingMaxSingleOrderQty"]);
                    }
                    else
                    {
                        _IsOneTouchSmartSLModify_COMNSE = Convert.ToBoolean(dataRow["OneTouchSmartSLModify"]);
                        _IsOrderSlicingMaxSingleOrderQty_COMNSE = Convert.ToBoolean(dataRow["OrderSlicingMaxSingleOrderQty"]);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // As in the key/value form, the message box is the only report. The caller cannot
                // tell how far the assignments got before the failure.
                MessageBox.Show(ex.Message, "EltaDor");
            }
        }
        #endregion
    }
}
