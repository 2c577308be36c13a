/*
 * Loads the order-entry preferences into the static _ForCDNSE fields of PreferencesController from
 * one of two shapes of stored data. PopulateOrderPreferences_ForCDNSE1 reads one wide DataRow that
 * has a column per setting. PopulateOrderPreferences_ForCDNSE reads a key/value DataTable, with
 * one PreferenceKey and PreferenceValue per row. Both write the same fields, so whichever runs
 * last decides the values it touches, and a setting that is null or absent mostly leaves its field
 * unchanged. Both ask ConfigurationService for the trading source and member id, which can force
 * some flags off and choose between the FTLite and plain settings, and both report errors in a
 * MessageBox instead of throwing them to the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.Utility;

namespace EltaDor.Framework.Controllers
{
    public static partial class PreferencesController
    {
        /// <summary>
        /// Copies each non-null column of one preferences row into its static field. Columns are
        /// read in a fixed order inside a single try block, so the first missing column or failed
        /// conversion stops the copy. Fields before that point hold the new values, fields after it
        /// keep their old ones, and the error is shown in a MessageBox. A null row leaves every
        /// field as it was.
        /// </summary>
        public static void PopulateOrderPreferences_ForCDNSE1(DataRow dataRow)
        {
            try
            {
                if (dataRow != null)
                {
                    // Each column is checked against DBNull first, so a stored null keeps the
                    // field's current value instead of throwing. A column missing from the row's
                    // table still throws and ends the method at that point.
                    if (dataRow["MarketSegmentID"] != System.DBNull.Value)
                    {
                        // The value goes through its text form before it is parsed, so that text
                        // must be a whole number: a stored 12 becomes "12" and then 12, while text
                        // such as "2.5" throws and skips every later column.
                        _marketSegmentID_ForCDNSE = Convert.ToInt32(dataRow["MarketSegmentID"].ToString());
                    }
                    if (dataRow["IsPrintOrderConfirmations"] != System.DBNull.Value)
                    {
                        // Convert.ToBoolean takes a bool or numeric column directly, and any
                        // nonzero number gives true. A text column must read True or False in any
                        // case, and text such as "1" throws.
                        _isPrintOrderConfirmations_ForCDNSE = Convert.ToBoolean(dataRow["IsPrintOrderConfirmations"]); ;
                    }
                    if (dataRow["IsPrintTradeConfirmations"] != System.DBNull.Value)
                    {
                        _isPrintTradeConfirmations_ForCDNSE = Convert.ToBoolean(dataRow["IsPrintTradeConfirmations"]);
                    }
                    if (dataRow["IsMTMOnlineCalculation"] != System.DBNull.Value)
                    {
                        _isMTMOnlineCalculation_ForCDNSE = Convert.ToBoolean(dataRow["IsMTMOnlineCalculation"]);
                    }
                    if (dataRow["MarginOrDelivery"] != System.DBNull.Value)
                    {
                        // ToString keeps the text exactly as stored; nothing here trims it or
                        // checks it against a set of allowed values.
                        _marginOrDelivery_ForCDNSE = dataRow["MarginOrDelivery"].ToString();
                    }
                    if (dataRow["Validity"] != System.DBNull.Value)
                    {
                        _validity_ForCDNSE = dataRow["Validity"].ToString();
                    }
                    if (dataRow["IsFreshOrder"] != System.DBNull.Value)
                    {
                        // When the trading source, trimmed, is "7" and the member id equals
                        // ConfigurationService.Company_CALVITIX, the flag is forced false whatever
                        // the row holds. The same test guards the three order-action flags below.
                        // It runs only inside the non-null check, so a null column leaves even a
                        // forced flag at its previous value.
                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7") && EltaDor.Utility.ConfigurationService.GetMemberId().Equals(EltaDor.Utility.ConfigurationService.Company_CALVITIX))
                        {
                            _isFreshOrder_ForCDNSE = false;
                        }
                        else
                        {
                            _isFreshOrder_ForCDNSE = Convert.ToBoolean(dataRow["IsFreshOrder"]);
                        }
                    }
                    if (dataRow["IsOrderDetails"] != System.DBNull.Value)
                    {
                        _isOrderDetails_ForCDNSE = Convert.ToBoolean(dataRow["IsOrderDetails"]);
                    }
                    if (dataRow["IsOrderModification"] != System.DBNull.Value)
                    {
                        // Same trading-source and member-id override as IsFreshOrder: false for
                        // that pairing, otherwise taken from the row.
                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7") && EltaDor.Utility.ConfigurationService.GetMemberId().Equals(EltaDor.Utility.ConfigurationService.Company_CALVITIX))
                        {
                            _isOrderModification_ForCDNSE = false;
                        }
                        else
                        {
                            _isOrderModification_ForCDNSE = Convert.ToBoolean(dataRow["IsOrderModification"]);
                        }
                    }
                    if (dataRow["IsMarketOrder"] != System.DBNull.Value)
                    {
                        // Same override again, so market orders are switched off for that pairing
                        // whatever is stored.
                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7") && EltaDor.Utility.ConfigurationService.GetMemberId().Equals(EltaDor.Utility.ConfigurationService.Company_CALVITIX))
                        {
                            _isMarketOrder_ForCDNSE = false;
                        }
                        else
                        {
                            _isMarketOrder_ForCDNSE = Convert.ToBoolean(dataRow["IsMarketOrder"]);
                        }
                    }
                    if (dataRow["IsOrderCancellation"] != System.DBNull.Value)
                    {
                        // Same override, applied to the cancellation flag.
                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7") && EltaDor.Utility.ConfigurationService.GetMemberId().Equals(EltaDor.Utility.ConfigurationService.Company_CALVITIX))
                        {
                            _isOrderCancellation_ForCDNSE = false;
                        }
                        else
                        {
                            _isOrderCancellation_ForCDNSE = Convert.ToBoolean(dataRow["IsOrderCancellation"]);
                        }
                    }
                    if (dataRow["IsUseMinOrderQty"] != System.DBNull.Value)
                    {
                        _isUseMinOrderQty_ForCDNSE = Convert.ToBoolean(dataRow["IsUseMinOrderQty"]);
                    }
                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"] != System.DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAlertMsg_ForCDNSE = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"]);
                    }
                    if (dataRow["IsUseDerivativeMinOrder"] != System.DBNull.Value)
                    {
                        _isUseDerivativeMinOrder_ForCDNSE = Convert.ToBoolean(dataRow["IsUseDerivativeMinOrder"]);
                    }
                    if (dataRow["MinOrderQty"] != System.DBNull.Value)
                    {
                        // Parsed through text like MarketSegmentID, so the stored text must be a
                        // whole number, or the remaining columns are not read.
                        _minOrderQty_ForCDNSE = Convert.ToInt32(dataRow["MinOrderQty"].ToString());
                    }
                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"] != System.DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCDNSE = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"]);
                    }
                    if (dataRow["QtyAlert"] != System.DBNull.Value)
                    {
                        // QtyAlert also goes through its text form, with the same whole-number
                        // rule.
                        _qtyAlert_ForCDNSE = Convert.ToInt32(dataRow["QtyAlert"].ToString());
                    }
                    if (dataRow["IsMarketOrderWithProt"] != System.DBNull.Value)
                    {
                        _isMarketOrderWithProt_ForCDNSE = Convert.ToBoolean(dataRow["IsMarketOrderWithProt"]);
                    }
                    if (dataRow["MarketOrderWithProt"] != System.DBNull.Value)
                    {
                        _marketOrderWithProt_ForCDNSE = Convert.ToInt32(dataRow["MarketOrderWithProt"].ToString());
                    }
                    if (dataRow["PriceAlertPercentage"] != System.DBNull.Value)
                    {
                        _priceAlertPercentage_ForCDNSE = Convert.ToInt32(dataRow["PriceAlertPercentage"].ToString());
                    }
                    if (dataRow["ValueAlert"] != System.DBNull.Value)
                    {
                        // Read as a double, so fractional values are kept, unlike the integer
                        // alert thresholds around it.
                        _valueAlert_ForCDNSE = Convert.ToDouble(dataRow["ValueAlert"]);
                    }
                    if (dataRow["TheoreticalAlertPercentage"] != System.DBNull.Value)
                    {
                        // Converted without the text step. A numeric column is converted directly,
                        // and a floating value is rounded to the nearest integer, with ties going
                        // to the even one: 7.5 gives 8 and 8.5 also gives 8.
                        _theoreticalAlertPercentage_ForCDNSE = Convert.ToInt32(dataRow["TheoreticalAlertPercentage"]);
                    }
                    if (dataRow["ProOrCli"] != System.DBNull.Value)
                    {
                        _proOrCli_ForCDNSE = dataRow["ProOrCli"].ToString();
                    }
                    if (dataRow["IsRetainLastClientID"] != System.DBNull.Value)
                    {
                        _isRetainLastClientID_ForCDNSE = Convert.ToBoolean(dataRow["IsRetainLastClientID"]);
                    }
                    if (dataRow["IsPrefixWithSubBrokerID"] != System.DBNull.Value)
                    {
                        // The IsPrefixWithSubBrokerID column feeds _isPrefixWithClientID_ForCDNSE,
                        // and PrefixSubBrokerIDWith below feeds _prefixClientIDWith_ForCDNSE. The
                        // table loader maps the same keys to the same fields.
                        _isPrefixWithClientID_ForCDNSE = Convert.ToBoolean(dataRow["IsPrefixWithSubBrokerID"]);
                    }
                    if (dataRow["PrefixSubBrokerIDWith"] != System.DBNull.Value)
                    {
                        _prefixClientIDWith_ForCDNSE = dataRow["PrefixSubBrokerIDWith"].ToString();
                    }
                    if (dataRow["ScripCodePrefix"] != System.DBNull.Value)
                    {
                        _scripCodePrefix_ForCDNSE = dataRow["ScripCodePrefix"].ToString();
                    }
                    if (dataRow["IsRetainUserRemarks"] != System.DBNull.Value)
                    {
                        _isRetainUserRemarks_ForCDNSE = Convert.ToBoolean(dataRow["IsRetainUserRemarks"]);
                    }
                    if (dataRow["RetainUserRemarks"] != System.DBNull.Value)
                    {
                        _retainUserRemarks_ForCDNSE = Convert.ToString(dataRow["RetainUserRemarks"]);
                    }
                    // The stored client id is taken only while the field is null or empty. Once
                    // the field holds text, later loads leave it as it is instead of replacing it
                    // with the saved value.
                    if (dataRow["RetainLastclientID"] != System.DBNull.Value && string.IsNullOrEmpty(_retainLastclientID_ForCDNSE))
                    {
                        _retainLastclientID_ForCDNSE = Convert.ToString(dataRow["RetainLastclientID"]);
                    }
                    if (dataRow["IsCtrlCaptionRequired"] != System.DBNull.Value)
                    {
                        _isCtrlCaptionRequired_ForCDNSE = Convert.ToBoolean(dataRow["IsCtrlCaptionRequired"]);
                    }
                    if (dataRow["DealerType"] != System.DBNull.Value)
                    {
                        _dealerType_ForCDNSE = Convert.ToString(dataRow["DealerType"]);
                    }
                    if (dataRow["Ordercategory"] != System.DBNull.Value)
                    {

                        _orderCategory_ForCDNSE = dataRow["Ordercategory"].ToString();    
                    }
                    if (dataRow["IsAlertBanScrip"] != System.DBNull.Value)
                    {
                        _isAlertBanScrip_ForCDNSE = Convert.ToBoolean(dataRow["IsAlertBanScrip"]);
                    }
                    if (dataRow["IsAutoLoginIdForPro"] != System.DBNull.Value)
                    {
                        // _IsAutoFillLoginIdForPRO has no _ForCDNSE suffix, but it is written here
                        // like the rest, and the table loader sets it as well.
                        _IsAutoFillLoginIdForPRO = Convert.ToBoolean(dataRow["IsAutoLoginIdForPro"]);
                    }
                    if (dataRow["IsSkipClientForRetainLastClient"] != System.DBNull.Value)
                    {
                        _isSkipClientforRetainlastClient_ForCDNSE = Convert.ToBoolean(dataRow["IsSkipClientForRetainLastClient"]);
                    }

                    if (dataRow["DisclosedQty"] != System.DBNull.Value)
                    {
                        // Converted directly, without the text step used for MinOrderQty.
                        _DisclosedQtyCDNSE = Convert.ToInt32(dataRow["DisclosedQty"]);

                    }
                    if (dataRow["IsSkipTabRequired"] != System.DBNull.Value)
                    {
                        _IsSkipTabRequired_CDNSE = Convert.ToBoolean(dataRow["IsSkipTabRequired"]);

                    }

                    if (dataRow["IsDiscloseQty"] != System.DBNull.Value)
                    {
                        // The IsDiscloseQty column sets _IsSkipTradingAcc_ForCDNSE, while the
                        // DisclosedQty count above goes to _DisclosedQtyCDNSE. The table loader
                        // keeps the same mapping.
                        _IsSkipTradingAcc_ForCDNSE = Convert.ToBoolean(dataRow["IsDiscloseQty"]);

                    }

                    

                    if (dataRow["IsFullParticipant"] != System.DBNull.Value)
                    {
                        _isFullParticipant_ForCDNSE = Convert.ToBoolean(dataRow["IsFullParticipant"]);
                    }
                    //FT Lite: One Touch SmartSLStop Traling & OrderSlicing Max Order quantity 
                    if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        _IsOneTouchSmartSLModify_CDNSE = Convert.ToBoolean(dataRow["FTLiteOneTouchSmartSLModify"]);
                        _IsOrderSlicingMaxSingleOrderQty_CDNSE = Convert.ToBoolean(dataRow["FTLiteOrderSlicingMaxSingleOrderQty"]);
                    }
                    else
                    {
                        _IsOneTouchSmartSLModify_CDNSE = Convert.ToBoolean(dataRow["OneTouchSmartSLModify"]);
                        _IsOrderSlicingMaxSingleOrderQty_CDNSE = Convert.ToBoolean(dataRow["OrderSlicingMaxSingleOrderQty"]);  
                    }
                }
            }
            catch (Exception ex)
            {
                // The method returns normally after the message and does not rethrow, leaving
                // whatever fields were set before the failure.
                MessageBox.Show(ex.Message, "EltaDor");
            }
        }

        /// <summary>
        /// Applies a key/value table: each row's PreferenceKey picks a field, and its
        /// PreferenceValue is converted for that field. Rows are applied in table order, so a key
        /// listed twice ends with the later row's value, except RetainLastclientID, which is filled
        /// only while empty. Keys with no matching case match nothing and are skipped, and so does
        /// a null key, which reads as an empty string. A null or empty table changes nothing.
        /// </summary>
        public static void PopulateOrderPreferences_ForCDNSE(DataTable ordertable)
        {
            // A failing row is shown in a message box and skipped, and the loop goes on with the
            // next row.
            try
            {
                if(ordertable!=null && ordertable.Rows!=null && ordertable.Rows.Count>0)
                {
                    foreach (DataRow dtrow in ordertable.Rows)
                    {
                        if(dtrow!=null)
                        {
                            try
                            {
                            // Reading PreferenceKey throws when the table has no such column. That
                            // read happens inside the per-row try, so such a table shows one
                            // message box per row and sets nothing.
                            switch (dtrow["PreferenceKey"].ToString())
                            {
                                case ("MarketSegmentID"):
                                    // Convert.ToInt32 parses a text value and converts a numeric
                                    // one directly. A null value throws, and only this key is
                                    // skipped.
                                    _marketSegmentID_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]);
                                    break;

                                case ("IsPrintOrderConfirmations"):
                                    // Flags are stored as integers, and any value above zero
                                    // counts as true: "1" or "2" gives true, while "0" or "-1"
                                    // gives false. Text that is not an integer, such as "true", or
                                    // a null value throws, and only this row is skipped.
                                    _isPrintOrderConfirmations_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case ("IsPrintTradeConfirmations"):
                                    _isPrintTradeConfirmations_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case ("IsMTMOnlineCalculation"):
                                    _isMTMOnlineCalculation_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case ("MarginOrDelivery"):
                                    // Convert.ToString turns a null value into an empty string, so
                                    // the table can clear a text setting to empty. The row loader
                                    // keeps the old value on null instead.
                                    _marginOrDelivery_ForCDNSE = Convert.ToString(dtrow["PreferenceValue"]);
                                    break;

                                case ("Validity"):
                                    _validity_ForCDNSE = Convert.ToString(dtrow["PreferenceValue"]);
                                    break;

                                case ("IsFreshOrder"):
                                    // Same override as in the row loader. For trading source "7"
                                    // with member id Company_CALVITIX the flag is false and the
                                    // stored value is never parsed, so a malformed value under
                                    // this key raises no message for that pairing.
                                    if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7") && EltaDor.Utility.ConfigurationService.GetMemberId().Equals(EltaDor.Utility.ConfigurationService.Company_CALVITIX))
                                    {
                                        _isFreshOrder_ForCDNSE = false;
                                    }
                                    else
                                    {
                                        _isFreshOrder_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;                                    
                                case ("IsOrderDetails"):
                                _isOrderDetails_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                break;
                                case ("IsOrderModification"):
                                    // Same source-and-member override, applied to the modification
                                    // flag.
                                    if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7") && EltaDor.Utility.ConfigurationService.GetMemberId().Equals(EltaDor.Utility.ConfigurationService.Company_CALVITIX))
                                    {
                                        _isOrderModification_ForCDNSE = false;
                                    }
                                    else
                                    {
                                        _isOrderModification_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;
                                 
                                case ("IsMarketOrder"):
                                    // Same override, applied to the market-order flag.
                                    if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7") && EltaDor.Utility.ConfigurationService.GetMemberId().Equals(EltaDor.Utility.ConfigurationService.Company_CALVITIX))
                                    {
                                        _isMarketOrder_ForCDNSE = false;
                                    }
                                    else
                                    {
                                        _isMarketOrder_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;

                                case ("IsOrderCancellation"):
                                    // Same override, applied to the cancellation flag.
                                    if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7") && EltaDor.Utility.ConfigurationService.GetMemberId().Equals(EltaDor.Utility.ConfigurationService.Company_CALVITIX))
                                    {         
                                        _isOrderCancellation_ForCDNSE = false;
                                    }
                                    else
                                    {       
                                            _isOrderCancellation_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;

                                case ("IsUseMinOrderQty"):
                                    _isUseMinOrderQty_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case ("IsSetDefaultButtonAsYesForOrdersAlertMsg"):
                                    _isSetDefaultButtonAsYesForOrdersAlertMsg_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case ("IsUseDerivativeMinOrder"):
                                    _isUseDerivativeMinOrder_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case ("MinOrderQty"):
                                    // Unlike the row loader, the value is not turned into text
                                    // first, so a numeric PreferenceValue is converted directly.
                                    _minOrderQty_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]);
                                    break;

                                case ("IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"):
                                    _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case ("QtyAlert"):
                                    _qtyAlert_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]);
                                    break;

                                case ("IsMarketOrderWithProt"):
                                    _isMarketOrderWithProt_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case ("MarketOrderWithProt"):
                                    _marketOrderWithProt_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]);
                                    break;

                                case ("PriceAlertPercentage"):
                                    _priceAlertPercentage_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]);
                                    break;

                                case ("ValueAlert"):
                                    _valueAlert_ForCDNSE = Convert.ToDouble(dtrow["PreferenceValue"]);
                                    break;

                                case ("TheoreticalAlertPercentage"):
                                    _theoreticalAlertPercentage_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]);
                                    break;

                                case ("ProOrCli"):
                                    _proOrCli_ForCDNSE = Convert.ToString(dtrow["PreferenceValue"]);
                                    break;

                                case ("IsRetainLastClientID"):
                                    _isRetainLastClientID_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case ("IsPrefixWithSubBrokerID"):
                                    // Same key-to-field mapping as the row loader: the
                                    // SubBrokerID-named keys fill the ClientID-named fields.
                                    _isPrefixWithClientID_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case ("PrefixSubBrokerIDWith"):
                                    _prefixClientIDWith_ForCDNSE = Convert.ToString(dtrow["PreferenceValue"]); ;
                                    break;

                                case ("ScripCodePrefix"):
                                    _scripCodePrefix_ForCDNSE = Convert.ToString(dtrow["PreferenceValue"]);
                                    break;

                                case ("IsRetainUserRemarks"):
                                    _isRetainUserRemarks_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case ("RetainUserRemarks"):
                                    _retainUserRemarks_ForCDNSE = Convert.ToString(dtrow["PreferenceValue"]);
                                    break;

                                case ("RetainLastclientID"):
                                    // Filled only while the field is null or empty, matching the
                                    // row loader. If several rows carry this key, the first
                                    // non-empty value is the one that stays.
                                    if (string.IsNullOrEmpty(_retainLastclientID_ForCDNSE))
                                    {
                                        _retainLastclientID_ForCDNSE = Convert.ToString(dtrow["PreferenceValue"]);
                                    }
                                    break;

                                case ("IsCtrlCaptionRequired"):
                                    _isCtrlCaptionRequired_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case ("DealerType"):
                                    _dealerType_ForCDNSE = Convert.ToString(dtrow["PreferenceValue"]);
                                    break;

                                case ("IsFullParticipant"):
                                    _isFullParticipant_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case ("Ordercategory"):
                                    _orderCategory_ForCDNSE = Convert.ToString(dtrow["PreferenceValue"]);
                                    break;
                                case ("IsDiscloseQty"):
                                    // An empty value gives false without parsing, so "" does not
                                    // throw, and a null value also reads as empty through ToString
                                    // and gives false. Any other value follows the integer rule,
                                    // and the result goes to _IsSkipTradingAcc_ForCDNSE, as in the
                                    // row loader.
                                    _IsSkipTradingAcc_ForCDNSE = (string.IsNullOrEmpty(dtrow["PreferenceValue"].ToString()) )? false : Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case ("IsAlertBanScrip"):
                                      // Accepts true/false text in any case as well as integers.
                                      // "True" is written back into the row as "1" and "false" as
                                      // "0", and the integer rule then parses it. Any other
                                      // non-integer text still throws. The write-back changes the
                                      // caller's DataTable, so afterwards the row holds "1" or "0"
                                      // instead of the original text.
                                      if (dtrow["PreferenceValue"].ToString().ToLower().Equals("true"))
                                        {
                                            dtrow["PreferenceValue"] = "1";
                                        }
                                        else if (dtrow["PreferenceValue"].ToString().ToLower().Equals("false"))
                                        {
                                            dtrow["PreferenceValue"] = "0";
                                        }
                                        _isAlertBanScrip_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                       
                                    
                                    break;

                                    
                                case ("IsAutoLoginIdForPro"):
                                    // A null or empty value gives false without parsing; otherwise
                                    // the integer rule applies, so "1" gives true and "0" gives
                                    // false.
                                    _IsAutoFillLoginIdForPRO = !string.IsNullOrEmpty(Convert.ToString(dtrow["PreferenceValue"])) ? Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false : false;
                                    break;

                                case ("IsSkipClientForRetainLastClient"):
                                    _isSkipClientforRetainlastClient_ForCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case ("IsSkipTabRequired"):
                                    _IsSkipTabRequired_CDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                    //FT Lite: One Touch SmartSLStop Traling & OrderSlicing Max Order quantity 
                                case ("FTLiteOneTouchSmartSLModify"):
                                    // Only the key that matches the trading source is applied: the
                                    // FTLite key when the source is "7", the plain key otherwise.
                                    // Both keys can appear in the table in any order, and the key
                                    // for the other source is skipped without being parsed, so a
                                    // bad value there causes no message.
                                    if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        _IsOneTouchSmartSLModify_CDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;
                                case ("OneTouchSmartSLModify"):
                                    // Mirror of the FTLite case: the plain key is applied only
                                    // when the source is not "7".
                                    if (!EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        _IsOneTouchSmartSLModify_CDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;
                                case ("FTLiteOrderSlicingMaxSingleOrderQty"):
                                    // Same source split for the slicing flag; this FTLite key
                                    // counts only for source "7".
                                    if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        _IsOrderSlicingMaxSingleOrderQty_CDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;
                                case ("OrderSlicingMaxSingleOrderQty"):
                                    // The plain slicing key counts for every source other than
                                    // "7".
                                    if (!EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        _IsOrderSlicingMaxSingleOrderQty_CDNSE = Convert.ToInt32(dtrow["PreferenceValue"]) > 0 ? true : false; 
                                    }   
                                    break;

                                    
                                    case ("DisclosedQty"):
                                    // Converted directly, like the other integer settings in this
                                    // loader; a null or non-integer value skips only this key.
                                    _DisclosedQtyCDNSE = Convert.ToInt32(dtrow["PreferenceValue"]);
                                    break;
                            }
                            }
                            catch (Exception ex)
                            {
                                // The message shows only the exception text, not the
                                // PreferenceKey, so it does not say which row failed.
                                MessageBox.Show(ex.Message, "EltaDor");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches anything raised outside a row's own try. Rows applied before the failure
                // keep the values they set.
                MessageBox.Show(ex.Message, "EltaDor");
            }
        }
    }
}
