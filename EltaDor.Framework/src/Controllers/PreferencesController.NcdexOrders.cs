/*
 * Loads the NCDEX order preferences into static fields of PreferencesController from one of two
 * shapes of data. The first shape is a table of key/value rows, where each row's PreferenceKey
 * picks one field and its PreferenceValue is converted into it. The second is a single wide row
 * with one column per preference. Both methods write the same fields, so whichever runs last
 * decides a value, and a key that never appears or a wide-row column holding DBNull leaves its
 * field as it was. Both force fresh orders, modification, market orders and cancellation off for
 * trading source "7" with member id Company_CALVITIX whenever a value for them is present, and
 * both let the trading source choose between the FTLite and plain variants of two settings. Errors
 * are reported in a Windows Forms message box titled "EltaDor" instead of being thrown to the
 * caller.
 */
using System;
using System.Windows;
using EltaDor.DAL;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Web.UI.WebControls;
using EltaDor.Utility;
using System.Windows.Forms;

namespace EltaDor.Framework.Controllers
{
    /// <summary>
    /// This class contains methods for Preferences Details update NCDEX
    /// </summary>

    public static partial class PreferencesController
    {
        /// <summary>
        /// Method to populate the Order to user interface controls.
        /// </summary>
        /// <param name="ordertable">DataTable which contains Order preference keys and values. </param>
        public static void PopulateOrderPreferences_NCDEX(DataTable ordertable)
        {
            // Any exception from a row is shown in a message box and that row is skipped. The
            // loop goes on with the next row.
            try
            {
                // A null table, or one with no rows, does nothing: no field is touched and no
                // message is shown.
                if (ordertable != null && ordertable.Rows != null && ordertable.Rows.Count > 0)
                {
                    // Rows are applied in table order, so when a key appears twice the later row
                    // that converts overwrites the earlier value. RetainLastclientID is the
                    // exception and keeps the first value instead.
                    foreach (DataRow dataRow in ordertable.Rows)
                    {
                        if (dataRow != null)
                        {
                            try
                            {
                            // Keys are matched exactly and case-sensitively, so "Ordercategory"
                            // and "RetainLastclientID" must be spelled as here. A key with no case
                            // falls through the switch and is ignored without a message. A table
                            // with no PreferenceKey column throws inside the per-row try, which
                            // gives one message box for every row.
                            switch (dataRow["PreferenceKey"].ToString())
                            {
                                // Convert.ToInt32 on the stored object turns text such as "12"
                                // into 12. A DBNull value throws InvalidCastException, so the row
                                // is skipped and the previous segment id stays.
                                case "MarketSegmentID": _marketSegmentID_ForNCDEX = Convert.ToInt32(dataRow["PreferenceValue"]); break;
                                // Flag values are read as integers and only values above zero mean
                                // true, so 0 and negative numbers both give false. A non-numeric
                                // text such as "true" throws FormatException here, which skips
                                // that row.
                                case "IsPrintOrderConfirmations": _isPrintOrderConfirmations_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false; break;
                                case "IsPrintTradeConfirmations": _isPrintTradeConfirmations_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false; break;
                                case "IsMTMOnlineCalculation": _isMTMOnlineCalculation_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false; break;
                                // Text settings go through Convert.ToString, which does not throw
                                // on DBNull but returns an empty string, so a null value here
                                // still overwrites any earlier text with "".
                                case "MarginOrDelivery": _marginOrDelivery_ForNCDEX = Convert.ToString(dataRow["PreferenceValue"]); break;

                                case "Validity": _validity_ForNCDEX = Convert.ToString(dataRow["PreferenceValue"]); break;
                                // For trading source "7" with member id Company_CALVITIX, fresh
                                // orders are forced off whatever the stored value is. The stored
                                // value is not even parsed in that case, so a malformed value
                                // cannot make the row fail.
                                case "IsFreshOrder":
                                    // The configuration is read again for each such row, so the
                                    // override reflects the trading source and member id in effect
                                    // at the time of loading.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                        _isFreshOrder_ForNCDEX = false;
                                    else
                                        _isFreshOrder_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false;
                                    break;
                                case "IsOrderDetails": _isOrderDetails_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false; break;
                                // The same trading source "7" and Company_CALVITIX rule forces
                                // order modification off.
                                case "IsOrderModification":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                        _isOrderModification_ForNCDEX = false;
                                    else
                                        _isOrderModification_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false;
                                    break;
                                // Market orders, and cancellation in the next case, follow the
                                // same override: for that source and member the field ends false
                                // even when the row says 1.
                                case "IsMarketOrder":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                        _isMarketOrder_ForNCDEX = false;
                                    else
                                        _isMarketOrder_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false;
                                    break;
                                case "IsOrderCancellation":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                        _isOrderCancellation_ForNCDEX = false;
                                    else
                                        _isOrderCancellation_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false;
                                    break;

                                case "IsUseMinOrderQty": _isUseMinOrderQty_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false; break;
                                case "IsSetDefaultButtonAsYesForOrdersAlertMsg": _isSetDefaultButtonAsYesForOrdersAlertMsg_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false; break;
                                case "IsUseDerivativeMinOrder": _isUseDerivativeMinOrder_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false; break;
                                // MinOrderQty, QtyAlert and the other integer settings below are
                                // stored as given, with no range check, so 0 or a negative number
                                // is kept unchanged.
                                case "MinOrderQty": _minOrderQty_ForNCDEX = Convert.ToInt32(dataRow["PreferenceValue"]); break;
                                case "IsSetDefaultButtonAsYesForOrdersAfterMarketClosed": _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false; break;
                                case "QtyAlert": _qtyAlert_ForNCDEX = Convert.ToInt32(dataRow["PreferenceValue"]); break;

                                case "IsMarketOrderWithProt": _isMarketOrderWithProt_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false; break;
                                case "MarketOrderWithProt": _marketOrderWithProt_ForNCDEX = Convert.ToInt32(dataRow["PreferenceValue"]); break;
                                case "PriceAlertPercentage": _priceAlertPercentage_ForNCDEX = Convert.ToInt32(dataRow["PreferenceValue"]); break;
                                // ValueAlert is the only value parsed as a double, so "2500.5"
                                // keeps its fraction. The integer settings would throw on the same
                                // text and skip the row.
                                case "ValueAlert": _valueAlert_ForNCDEX = Convert.ToDouble(dataRow["PreferenceValue"]); break;
                                case "TheoreticalAlertPercentage": _theoreticalAlertPercentage_ForNCDEX = Convert.ToInt32(dataRow["PreferenceValue"]); break;

                                case "ProOrCli": _proOrCli_ForNCDEX = Convert.ToString(dataRow["PreferenceValue"]); break;
                                case "IsRetainLastClientID": _isRetainLastClientID_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false; break;
                                // The IsPrefixWithSubBrokerID key fills
                                // _isPrefixWithClientID_ForNCDEX, and PrefixSubBrokerIDWith on the
                                // next line fills _prefixClientIDWith_ForNCDEX, so the key names
                                // and field names differ.
                                case "IsPrefixWithSubBrokerID": _isPrefixWithClientID_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false; break;
                                case "PrefixSubBrokerIDWith": _prefixClientIDWith_ForNCDEX = Convert.ToString(dataRow["PreferenceValue"]); break;
                                case "ScripCodePrefix": _scripCodePrefix_ForNCDEX = Convert.ToString(dataRow["PreferenceValue"]); break;

                                case "IsRetainUserRemarks": _isRetainUserRemarks_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false; break;
                                case "RetainUserRemarks": _retainUserRemarks_ForNCDEX = Convert.ToString(dataRow["PreferenceValue"]); break;
                                case "RetainLastclientID":
                                    // Only the first value is taken. Once the field holds text,
                                    // later rows and later calls leave it alone, so a client id
                                    // held before this method runs is kept; rows "C01" then "C02"
                                    // leave "C01". An empty string counts as unset, so a later row
                                    // may still fill it.
                                    if (string.IsNullOrEmpty(_retainLastclientID_ForNCDEX))
                                        _retainLastclientID_ForNCDEX = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;

                                case "IsCtrlCaptionRequired": _isCtrlCaptionRequired_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false; break;
                                case "DealerType": _dealerType_ForNCDEX = Convert.ToString(dataRow["PreferenceValue"]); break;
                                case "IsFullParticipant": _isFullParticipant_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false; break;
                                case "Ordercategory": _orderCategory_ForNCDEX = Convert.ToString(dataRow["PreferenceValue"]); break;
                                // Here the empty test runs before parsing, so an empty text or
                                // DBNull, whose ToString is empty, gives false instead of throwing
                                // and skipping the row.
                                case "IsDiscloseQty":
                                    {

                                        //for hiding trading account Combo
                                        _IsSkipTradingAcc_ForNCDEX = (!string.IsNullOrEmpty(dataRow["PreferenceValue"].ToString()) && Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false;
                                    }
                                    break;
                                case "IsAlertBanScrip":
                                    // Unlike the other flags, this one also accepts "true" or
                                    // "false" in any letter case. The PreferenceValue in the
                                    // caller's own table is rewritten to "1" or "0" before
                                    // parsing, so the table is changed by this call. Any other
                                    // text, such as "yes", is left as it is and makes the
                                    // Convert.ToInt32 below throw.
                                    if (dataRow["PreferenceValue"].ToString().ToLower().Equals("true"))
                                        dataRow["PreferenceValue"] = "1";

                                    else if (dataRow["PreferenceValue"].ToString().ToLower().Equals("false"))
                                        dataRow["PreferenceValue"] = "0";

                                    _isAlertBanScrip_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false;
                                    break;
                                // Uses the same empty guard as IsDiscloseQty, so an empty value
                                // gives false instead of an error.
                                case "IsAutoLoginIdForPro": _IsAutoFillLoginIdForPRO = (!string.IsNullOrEmpty(Convert.ToString(dataRow["PreferenceValue"])) && Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false; break;
                                case "IsSkipClientForRetainLastClient": _isSkipClientforRetainlastClient_ForNCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false; break;
                                case "IsSkipTabRequired": _IsSkipTabRequired_NCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false; break;
                                // The FTLite and plain keys both feed
                                // _IsOneTouchSmartSLModify_NCDEX, and the trading source decides
                                // which one is read. With source "7" only the FTLite row counts
                                // and the plain row is passed over without parsing; for any other
                                // source it is the reverse. The order of the two rows in the table
                                // therefore does not matter.
                                case "FTLiteOneTouchSmartSLModify":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        _IsOneTouchSmartSLModify_NCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false;
                                    break;
                                case "OneTouchSmartSLModify":
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        _IsOneTouchSmartSLModify_NCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false;
                                    break;
                                // The order-slicing flag is chosen the same way: source "7" reads
                                // FTLiteOrderSlicingMaxSingleOrderQty and any other source reads
                                // OrderSlicingMaxSingleOrderQty.
                                case "FTLiteOrderSlicingMaxSingleOrderQty":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        _IsOrderSlicingMaxSingleOrderQty_NCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false;
                                    break;
                                case "OrderSlicingMaxSingleOrderQty":
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        _IsOrderSlicingMaxSingleOrderQty_NCDEX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false;
                                    break;
                                // DisclosedQty is a numeric quantity stored in _DisclosedQtyNCDEX,
                                // separate from the IsDiscloseQty key handled above.
                                case "DisclosedQty":
                                    _DisclosedQtyNCDEX = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;

                            }
                            }
                            catch (Exception e)
                            {
                                // Per-row failures land here, so a table with three bad rows shows
                                // three message boxes in turn. Each one waits for the user before
                                // the loop goes on.
                                MessageBox.Show(e.Message, "EltaDor");
                            }

                        }

                    }

                }


            }
            catch (Exception e)
            {

                // Reached only by failures outside the per-row handler, such as while walking the
                // Rows collection. Any rows not yet reached are then not processed.
                MessageBox.Show(e.Message, "EltaDor");
            }
        }
        /// <summary>
        /// Loads the same preferences from one row with a column per setting. Each column is tested
        /// for DBNull and skipped if null, so its field keeps its earlier value. Everything sits in
        /// one try, so a missing column or a failed conversion stops the method at that point:
        /// fields before it are already set, fields after it are untouched, and one message is
        /// shown. Flags use Convert.ToBoolean, which accepts a bool, "True"/"False" text, or a
        /// number where any non-zero value is true. So -1 gives true here but false in the table
        /// form, and the text "1" throws.
        /// </summary>
        public static void PopulateOrderPreferences_NCDEX1(DataRow dataRow)
        {
            try
            {
                // A null row does nothing and shows no message.
                if (dataRow != null)
                {
                    if (dataRow["MarketSegmentID"] != System.DBNull.Value)
                    {
                        // Integer columns read this way go through ToString first, so only
                        // whole-number text parses. A decimal column holding 5.00 becomes "5.00"
                        // and throws, which ends the method here.
                        _marketSegmentID_ForNCDEX = Convert.ToInt32(dataRow["MarketSegmentID"].ToString());
                    }
                    if (dataRow["IsPrintOrderConfirmations"] != System.DBNull.Value)
                    {
                        _isPrintOrderConfirmations_ForNCDEX = Convert.ToBoolean(dataRow["IsPrintOrderConfirmations"]);
                    }
                    if (dataRow["IsPrintTradeConfirmations"] != System.DBNull.Value)
                    {
                        _isPrintTradeConfirmations_ForNCDEX = Convert.ToBoolean(dataRow["IsPrintTradeConfirmations"]);
                    }
                    if (dataRow["IsMTMOnlineCalculation"] != System.DBNull.Value)
                    {
                        _isMTMOnlineCalculation_ForNCDEX = Convert.ToBoolean(dataRow["IsMTMOnlineCalculation"]);
                    }
                    // Fresh order, modification, market order and cancellation here follow the
                    // same trading source "7" and Company_CALVITIX override as the key/value form.
                    if (dataRow["IsFreshOrder"] != System.DBNull.Value)
                    {
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                            _isFreshOrder_ForNCDEX = false;
                        else
                            _isFreshOrder_ForNCDEX = Convert.ToBoolean(dataRow["IsFreshOrder"]);
                    }
                    if (dataRow["IsOrderDetails"] != System.DBNull.Value)
                    {
                        _isOrderDetails_ForNCDEX = Convert.ToBoolean(dataRow["IsOrderDetails"]);
                    }
                    if (dataRow["IsOrderModification"] != System.DBNull.Value)
                    {
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                            _isOrderModification_ForNCDEX = false;
                        else
                            _isOrderModification_ForNCDEX = Convert.ToBoolean(dataRow["IsOrderModification"]);
                    }
                    if (dataRow["IsMarketOrder"] != System.DBNull.Value)
                    {
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                            _isMarketOrder_ForNCDEX = false;
                        else
                            _isMarketOrder_ForNCDEX = Convert.ToBoolean(dataRow["IsMarketOrder"]);
                    }
                    if (dataRow["IsOrderCancellation"] != System.DBNull.Value)
                    {
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                            _isOrderCancellation_ForNCDEX = false;
                        else
                            _isOrderCancellation_ForNCDEX = Convert.ToBoolean(dataRow["IsOrderCancellation"]);
                    }
                    if (dataRow["IsUseMinOrderQty"] != System.DBNull.Value)
                    {
                        _isUseMinOrderQty_ForNCDEX = Convert.ToBoolean(dataRow["IsUseMinOrderQty"]);
                    }
                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"] != System.DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAlertMsg_ForNCDEX = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"]);
                    }
                    if (dataRow["IsUseDerivativeMinOrder"] != System.DBNull.Value)
                    {
                        _isUseDerivativeMinOrder_ForNCDEX = Convert.ToBoolean(dataRow["IsUseDerivativeMinOrder"]);
                    }
                    if (dataRow["MinOrderQty"] != System.DBNull.Value)
                    {
                        _minOrderQty_ForNCDEX = Convert.ToInt32(dataRow["MinOrderQty"].ToString());
                    }
                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"] != System.DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForNCDEX = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"]);
                    }
                    if (dataRow["QtyAlert"] != System.DBNull.Value)
                    {
                        _qtyAlert_ForNCDEX = Convert.ToInt32(dataRow["QtyAlert"].ToString());
                    }
                    if (dataRow["IsMarketOrderWithProt"] != System.DBNull.Value)
                    {
                        _isMarketOrderWithProt_ForNCDEX = Convert.ToBoolean(dataRow["IsMarketOrderWithProt"]);
                    }
                    if (dataRow["MarketOrderWithProt"] != System.DBNull.Value)
                    {
                        _marketOrderWithProt_ForNCDEX = Convert.ToInt32(dataRow["MarketOrderWithProt"].ToString());
                    }
                    if (dataRow["PriceAlertPercentage"] != System.DBNull.Value)
                    {
                        _priceAlertPercentage_ForNCDEX = Convert.ToInt32(dataRow["PriceAlertPercentage"].ToString());
                    }
                    if (dataRow["ValueAlert"] != System.DBNull.Value)
                    {
                        // ValueAlert converts the object straight to double, keeping any fraction.
                        _valueAlert_ForNCDEX = Convert.ToDouble(dataRow["ValueAlert"]);
                    }
                    if (dataRow["TheoreticalAlertPercentage"] != System.DBNull.Value)
                    {
                        // This column is converted from the object without going through text, so
                        // a numeric value of 7.5 is rounded to 8 instead of throwing.
                        _theoreticalAlertPercentage_ForNCDEX = Convert.ToInt32(dataRow["TheoreticalAlertPercentage"]);
                    }
                    if (dataRow["ProOrCli"] != System.DBNull.Value)
                    {
                        _proOrCli_ForNCDEX = dataRow["ProOrCli"].ToString();
                    }
                    if (dataRow["IsRetainLastClientID"] != System.DBNull.Value)
                    {
                        _isRetainLastClientID_ForNCDEX = Convert.ToBoolean(dataRow["IsRetainLastClientID"]);
                    }
                    if (dataRow["IsPrefixWithSubBrokerID"] != System.DBNull.Value)
                    {
                        _isPrefixWithClientID_ForNCDEX = Convert.ToBoolean(dataRow["IsPrefixWithSubBrokerID"]);
                    }
                    if (dataRow["PrefixSubBrokerIDWith"] != System.DBNull.Value)
                    {
                        _prefixClientIDWith_ForNCDEX = dataRow["PrefixSubBrokerIDWith"].ToString();
                    }
                    if (dataRow["ScripCodePrefix"] != System.DBNull.Value)
                    {
                        _scripCodePrefix_ForNCDEX = dataRow["ScripCodePrefix"].ToString();
                    }
                    if (dataRow["IsRetainUserRemarks"] != System.DBNull.Value)
                    {
                        _isRetainUserRemarks_ForNCDEX = Convert.ToBoolean(dataRow["IsRetainUserRemarks"]);
                    }
                    if (dataRow["RetainUserRemarks"] != System.DBNull.Value)
                    {
                        _retainUserRemarks_ForNCDEX = Convert.ToString(dataRow["RetainUserRemarks"]);
                    }
                    if (dataRow["RetainLastclientID"] != System.DBNull.Value)
                    {
                        // Applies the same first-value rule as the table form: the column fills
                        // the field only while the field is null or empty.
                        if (string.IsNullOrEmpty(_retainLastclientID_ForNCDEX))
                            _retainLastclientID_ForNCDEX = Convert.ToString(dataRow["RetainLastclientID"]);
                    }
                    if (dataRow["IsCtrlCaptionRequired"] != System.DBNull.Value)
                    {
                        _isCtrlCaptionRequired_ForNCDEX = Convert.ToBoolean(dataRow["IsCtrlCaptionRequired"]);
                    }
                    if (dataRow["DealerType"] != System.DBNull.Value)
                    {
                        _dealerType_ForNCDEX = Convert.ToString(dataRow["DealerType"]);
                    }
                    if (dataRow["Validity"] != System.DBNull.Value)
                    {
                        _validity_ForNCDEX = Convert.ToString(dataRow["Validity"]);
                    }
                    if (dataRow["Ordercategory"] != System.DBNull.Value)
                    {
                        _orderCategory_ForNCDEX = dataRow["Ordercategory"].ToString();
                    }
                    if (dataRow["MarginOrDelivery"] != System.DBNull.Value)
                    {
                        _marginOrDelivery_ForNCDEX = dataRow["MarginOrDelivery"].ToString();
                    }
                    if (dataRow["IsAlertBanScrip"] != System.DBNull.Value)
                    {
                        // No "true"/"false" rewriting is needed here, because Convert.ToBoolean
                        // reads that text directly, and the row itself is not modified.
                        _isAlertBanScrip_ForNCDEX = Convert.ToBoolean(dataRow["IsAlertBanScrip"]);
                    }

                    if (dataRow["IsAutoLoginIdForPro"] != System.DBNull.Value)
                    {
                        _IsAutoFillLoginIdForPRO = Convert.ToBoolean(dataRow["IsAutoLoginIdForPro"]);
                    }
                    if (dataRow["IsSkipClientForRetainLastClient"] != System.DBNull.Value)
                    {
                        _isSkipClientforRetainlastClient_ForNCDEX = Convert.ToBoolean(dataRow["IsSkipClientForRetainLastClient"]);
                    }

                    if (dataRow["DisclosedQty"] != System.DBNull.Value)
                    {
                        // Converted from the object like TheoreticalAlertPercentage. Convert
                        // rounds halves to the even number, so 6.5 gives 6 and 7.5 gives 8.
                        _DisclosedQtyNCDEX = Convert.ToInt32(dataRow["DisclosedQty"]);
                    }

                    if (dataRow["IsSkipTabRequired"] != System.DBNull.Value)
                    {
                        _IsSkipTabRequired_NCDEX = Convert.ToBoolean(dataRow["IsSkipTabRequired"]);
                    }
                    // Here IsDiscloseQty goes through Convert.ToBoolean, so an empty string throws
                    // FormatException, whereas the table form turns an empty value into false.
                    if (dataRow["IsDiscloseQty"] != System.DBNull.Value)
                    {
                        //for hiding trading account Combo
                        _IsSkipTradingAcc_ForNCDEX = Convert.ToBoolean(dataRow["IsDiscloseQty"]);
                    }
                    // The trading source picks one pair of columns, and only that pair is read, so
                    // the other pair may be absent from the row. These reads have no DBNull check,
                    // so a null in a chosen column throws InvalidCastException. Because this is
                    // the last step, every earlier field has already been set when that happens.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        _IsOneTouchSmartSLModify_NCDEX = Convert.ToBoolean(dataRow["FTLiteOneTouchSmartSLModify"]);
                        _IsOrderSlicingMaxSingleOrderQty_NCDEX = Convert.ToBoolean(dataRow["FTLiteOrderSlicingMaxSingleOrderQty"]);
                    }
                    else
                    {
                        _IsOneTouchSmartSLModify_NCDEX = Convert.ToBoolean(dataRow["OneTouchSmartSLModify"]);
                        _IsOrderSlicingMaxSingleOrderQty_NCDEX = Convert.ToBoolean(dataRow["OrderSlicingMaxSingleOrderQty"]);
                    }
                }
            }
            catch (Exception e)
            {

                // Any failure in this method ends here with one message. The method then returns
                // normally and gives no result to show how far the load got.
                MessageBox.Show(e.Message, "EltaDor");
            }
        }

    }
}
