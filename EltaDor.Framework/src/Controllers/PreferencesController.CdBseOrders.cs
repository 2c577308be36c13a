/*
 * Loads the CDBSE order preferences into static fields of the partial PreferencesController from
 * one of two stored shapes. The first method reads a wide DataRow with one column per setting and
 * skips DBNull columns, so those fields keep the values they held before the call. The second
 * walks a key/value DataTable of PreferenceKey and PreferenceValue rows and picks the field from
 * the key. Both ask ConfigurationService for the trading source and member id, which decide
 * whether four order actions are forced off and whether the FTLite or the plain setting is used.
 * Errors go to a message box instead of being thrown, so callers get no failure signal and the
 * fields keep any values assigned before the failure.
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
        /// Copies each non-DBNull column of a single row into its matching field. The indexer
        /// throws for a column the row's table lacks, and a failed conversion throws too. Either
        /// one jumps to the catch, so later columns are not read while earlier ones keep their new
        /// values. A null row does nothing. Flags use Convert.ToBoolean, which takes a bool, a
        /// number (nonzero is true) or the text "True"/"False" in any case. A string such as "1"
        /// throws FormatException.
        /// </summary>
        public static void PopulateOrderPreferences_ForCDBSE1(DataRow dataRow)
        {
            try
            {
                // A null row returns without touching any field, so the previous preferences stay
                // in force.
                if (dataRow != null)
                {
                    // DBNull counts as "not set": the field keeps whatever it held before this
                    // call, whether from an earlier load or its starting value.
                    if (dataRow["MarketSegmentID"] != System.DBNull.Value)
                    {
                        // Going through ToString parses every column type as text. An integer
                        // column or text such as "3" gives 3. Text like "3.5" makes
                        // Convert.ToInt32(string) throw FormatException, which ends the whole
                        // load.
                        _marketSegmentID_ForCDBSE = System.Convert.ToInt32(dataRow["MarketSegmentID"].ToString());
                    }
                    if (dataRow["IsPrintOrderConfirmations"] != System.DBNull.Value)
                    {
                        _isPrintOrderConfirmations_ForCDBSE = System.Convert.ToBoolean(dataRow["IsPrintOrderConfirmations"]);
                    }
                    if (dataRow["IsPrintTradeConfirmations"] != System.DBNull.Value)
                    {
                        _isPrintTradeConfirmations_ForCDBSE = System.Convert.ToBoolean(dataRow["IsPrintTradeConfirmations"]);
                    }
                    if (dataRow["IsMTMOnlineCalculation"] != System.DBNull.Value)
                    {
                        _isMTMOnlineCalculation_ForCDBSE = System.Convert.ToBoolean(dataRow["IsMTMOnlineCalculation"]);
                    }
                    if (dataRow["MarginOrDelivery"] != System.DBNull.Value)
                    {
                        _marginOrDelivery_ForCDBSE = dataRow["MarginOrDelivery"].ToString();
                    }
                    if (dataRow["Validity"] != System.DBNull.Value)
                    {
                        _validity_ForCDBSE = dataRow["Validity"].ToString();
                    }
                    if (dataRow["IsFreshOrder"] != System.DBNull.Value)
                    {
                        
                        // With trading source "7" and member Company_CALVITIX, fresh orders are
                        // forced off whatever the row says. The override only runs when the column
                        // is not DBNull. On DBNull the field keeps its earlier value.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isFreshOrder_ForCDBSE = false;
                        }
                        else
                        {
                            _isFreshOrder_ForCDBSE = System.Convert.ToBoolean(dataRow["IsFreshOrder"]);
                        }                       
                    }
                    if (dataRow["IsOrderDetails"] != System.DBNull.Value)
                    {
                        _isOrderDetails_ForCDBSE = System.Convert.ToBoolean(dataRow["IsOrderDetails"]);
                    }
                    // IsOrderModification here, and IsMarketOrder and IsOrderCancellation below,
                    // get the same forced-false override as IsFreshOrder.
                    if (dataRow["IsOrderModification"] != System.DBNull.Value)
                    {
                        // ConfigurationService is queried again for each overridden column, so
                        // each check reads the trading source and member id current at that
                        // moment.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isOrderModification_ForCDBSE = false;
                        }
                        else
                        {
                            _isOrderModification_ForCDBSE = System.Convert.ToBoolean(dataRow["IsOrderModification"]);
                        }
                        
                    }
                    if (dataRow["IsMarketOrder"] != System.DBNull.Value)
                    {
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isMarketOrder_ForCDBSE = false;
                        }
                        else
                        {
                            _isMarketOrder_ForCDBSE = System.Convert.ToBoolean(dataRow["IsMarketOrder"]);
                        }    
                    }
                    if (dataRow["IsOrderCancellation"] != System.DBNull.Value)
                    {
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isOrderCancellation_ForCDBSE = false;
                        }
                        else
                        {
                            _isOrderCancellation_ForCDBSE = System.Convert.ToBoolean(dataRow["IsOrderCancellation"]);
                        }  
                    }
                    // The flag and the MinOrderQty value are stored separately, and nothing here
                    // makes one depend on the other.
                    if (dataRow["IsUseMinOrderQty"] != System.DBNull.Value)
                    {
                        _isUseMinOrderQty_ForCDBSE = System.Convert.ToBoolean(dataRow["IsUseMinOrderQty"]);
                    }
                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"] != System.DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAlertMsg_ForCDBSE = System.Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"]);
                    }
                    if (dataRow["IsUseDerivativeMinOrder"] != System.DBNull.Value)
                    {
                        _isUseDerivativeMinOrder_ForCDBSE = System.Convert.ToBoolean(dataRow["IsUseDerivativeMinOrder"]);
                    }
                    if (dataRow["MinOrderQty"] != System.DBNull.Value)
                    {
                        // Parsed from text as MarketSegmentID is, so "10" gives 10 and "10.5"
                        // throws. QtyAlert, MarketOrderWithProt and PriceAlertPercentage below
                        // follow the same rule.
                        _minOrderQty_ForCDBSE = System.Convert.ToInt32(dataRow["MinOrderQty"].ToString());
                    }
                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"] != System.DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCDBSE = System.Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"]);
                    }
                    if (dataRow["QtyAlert"] != System.DBNull.Value)
                    {
                        _qtyAlert_ForCDBSE = System.Convert.ToInt32(dataRow["QtyAlert"].ToString());
                    }
                    if (dataRow["IsMarketOrderWithProt"] != System.DBNull.Value)
                    {
                        _isMarketOrderWithProt_ForCDBSE = System.Convert.ToBoolean(dataRow["IsMarketOrderWithProt"]);
                    }
                    if (dataRow["MarketOrderWithProt"] != System.DBNull.Value)
                    {
                        _marketOrderWithProt_ForCDBSE = System.Convert.ToInt32(dataRow["MarketOrderWithProt"].ToString());
                    }
                    if (dataRow["PriceAlertPercentage"] != System.DBNull.Value)
                    {
                        _priceAlertPercentage_ForCDBSE = System.Convert.ToInt32(dataRow["PriceAlertPercentage"].ToString());
                    }
                    if (dataRow["ValueAlert"] != System.DBNull.Value)
                    {
                        _valueAlert_ForCDBSE = System.Convert.ToDouble(dataRow["ValueAlert"]);
                    }
                    if (dataRow["TheoreticalAlertPercentage"] != System.DBNull.Value)
                    {
                        // This is a direct unbox, unlike the Convert calls around it. The boxed
                        // value must be exactly Int32, so a column typed as Int64, Int16, decimal
                        // or string throws InvalidCastException and ends the load.
                        _theoreticalAlertPercentage_ForCDBSE = (int)(dataRow["TheoreticalAlertPercentage"]);
                    }
                    if (dataRow["ProOrCli"] != System.DBNull.Value)
                    {
                        _proOrCli_ForCDBSE = dataRow["ProOrCli"].ToString();
                    }
                    if (dataRow["IsRetainLastClientID"] != System.DBNull.Value)
                    {
                        _isRetainLastClientID_ForCDBSE = System.Convert.ToBoolean(dataRow["IsRetainLastClientID"]);
                    }
                    if (dataRow["IsPrefixWithSubBrokerID"] != System.DBNull.Value)
                    {
                        // The IsPrefixWithSubBrokerID column feeds _isPrefixWithClientID_ForCDBSE,
                        // and PrefixSubBrokerIDWith feeds _prefixClientIDWith_ForCDBSE. The
                        // key-table method maps the same pairs.
                        _isPrefixWithClientID_ForCDBSE = System.Convert.ToBoolean(dataRow["IsPrefixWithSubBrokerID"]);
                    }
                    if (dataRow["PrefixSubBrokerIDWith"] != System.DBNull.Value)
                    {
                        _prefixClientIDWith_ForCDBSE = dataRow["PrefixSubBrokerIDWith"].ToString();
                    }
                    if (dataRow["ScripCodePrefix"] != System.DBNull.Value)
                    {
                        _scripCodePrefix_ForCDBSE = dataRow["ScripCodePrefix"].ToString();
                    }
                    if (dataRow["IsRetainUserRemarks"] != System.DBNull.Value)
                    {
                        _isRetainUserRemarks_ForCDBSE = System.Convert.ToBoolean(dataRow["IsRetainUserRemarks"]);
                    }
                    if (dataRow["RetainUserRemarks"] != System.DBNull.Value)
                    {
                        _retainUserRemarks_ForCDBSE = System.Convert.ToString(dataRow["RetainUserRemarks"]);
                    }
                    // This field is only filled while it is still null or empty, so the first
                    // non-empty client id loaded stays for later calls. For example, if "A1" has
                    // been loaded, a later row holding "B2" leaves "A1" in place. An empty column
                    // value leaves the field empty, so a later load can still fill it.
                    if (dataRow["RetainLastclientID"] != System.DBNull.Value && string.IsNullOrEmpty(_retainLastclientID_ForCDBSE))
                    {
                        _retainLastclientID_ForCDBSE = System.Convert.ToString(dataRow["RetainLastclientID"]);
                    }
                    if (dataRow["IsCtrlCaptionRequired"] != System.DBNull.Value)
                    {
                        _isCtrlCaptionRequired_ForCDBSE = System.Convert.ToBoolean(dataRow["IsCtrlCaptionRequired"]);
                    }
                    if (dataRow["DealerType"] != System.DBNull.Value)
                    {
                        _dealerType_ForCDBSE = System.Convert.ToString(dataRow["DealerType"]);
                    }
                    if (dataRow["Ordercategory"] != System.DBNull.Value)
                    {
                        _orderCategory_ForCDBSE = dataRow["Ordercategory"].ToString();
                    }
                    if (dataRow["IsAlertBanScrip"] != System.DBNull.Value)
                    {
                        _isAlertBanScrip_ForCDBSE= System.Convert.ToBoolean(dataRow["IsAlertBanScrip"]);
                    }
                    if (dataRow["IsAutoLoginIdForPro"] != System.DBNull.Value)
                    {
                        // The IsAutoLoginIdForPro column feeds _IsAutoFillLoginIdForPRO. The
                        // key-table method uses the same mapping.
                        _IsAutoFillLoginIdForPRO = System.Convert.ToBoolean(dataRow["IsAutoLoginIdForPro"]);
                    }
                    
                    if (dataRow["IsSkipClientForRetainLastClient"] != System.DBNull.Value)
                    {
                        _isSkipClientforRetainlastClient_ForCDBSE = System.Convert.ToBoolean(dataRow["IsSkipClientForRetainLastClient"]);
                    }
                    if (dataRow["DisclosedQty"] != System.DBNull.Value)
                    {
                        // Convert.ToInt32 on a boxed double rounds to the nearest even integer, so
                        // 2.5 becomes 2 and 3.5 becomes 4. Text is parsed as an integer.
                        _DisclosedQtyCDBSE = System.Convert.ToInt32(dataRow["DisclosedQty"]);
                    }
                    if (dataRow["IsFullParticipant"] != System.DBNull.Value)
                    {
                        _isFullParticipant_ForCDBSE = System.Convert.ToBoolean(dataRow["IsFullParticipant"]);
                    }
                    if (dataRow["IsSkipTabRequired"] != System.DBNull.Value)
                    {
                        _IsSkipTabRequired_CDBSE = System.Convert.ToBoolean(dataRow["IsSkipTabRequired"]);
                    }
                    if (dataRow["IsDiscloseQty"] != System.DBNull.Value)
                    {
                        // The IsDiscloseQty column feeds _IsSkipTradingAcc_ForCDBSE. The key-table
                        // method uses the same mapping.
                        _IsSkipTradingAcc_ForCDBSE= System.Convert.ToBoolean(dataRow["IsDiscloseQty"]);
                    }
                    // The trading source is trimmed first, so " 7 " matches. Source "7" reads the
                    // FTLite-prefixed columns and any other source reads the plain ones. These
                    // four reads have no DBNull guard, so the chosen columns must exist and hold
                    // convertible values. Otherwise the error ends in the catch below.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        _IsOneTouchSmartSLModify_CDBSE= System.Convert.ToBoolean(dataRow["FTLiteOneTouchSmartSLModify"]);
                        _IsOrderSlicingMaxSingleOrderQty_CDBSE= System.Convert.ToBoolean(dataRow["FTLiteOrderSlicingMaxSingleOrderQty"]);

                    }
                    else
                    {
                        _IsOneTouchSmartSLModify_CDBSE = System.Convert.ToBoolean(dataRow["OneTouchSmartSLModify"]);
                        _IsOrderSlicingMaxSingleOrderQty_CDBSE = System.Convert.ToBoolean(dataRow["OrderSlicingMaxSingleOrderQty"]);
                    }


                }    
            }
            catch (Exception ex)
            {
                
                // The error is shown and swallowed. Fields assigned before the failing column keep
                // their new values, the rest keep their old ones, and the caller cannot tell that
                // the load stopped early.
                MessageBox.Show(ex.Message, "EltaDor");
            }
        }

        /// <summary>
        /// Each row's PreferenceKey picks the field and its PreferenceValue supplies the value.
        /// Rows are read in table order, so a repeated key ends with the last row's value, except
        /// RetainLastclientID, which keeps the first non-empty one. Unknown keys and absent keys
        /// leave fields unchanged. Most flags are decoded as integers with a value above zero
        /// meaning true: "1" gives true, "0" and "-1" give false, and text like "true" throws.
        /// IsAlertBanScrip is the exception to that last rule.
        /// </summary>
        public static void PopulateOrderPreferences_ForCDBSE(DataTable ordertable)
        {
            try
            {
                // A null table, null Rows or an empty table does nothing. No field is reset to a
                // default.
                if (ordertable != null && ordertable.Rows != null && ordertable.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in ordertable.Rows)
                    {
                        if (dataRow != null)
                        {
                            // Each row gets its own try, so a bad value shows a message and only
                            // that row is lost. The rows after it are still applied.
                            try
                            {
                            // The switch compares keys exactly and is case-sensitive, so
                            // "ordercategory" would not reach the "Ordercategory" case. A DBNull
                            // key gives an empty string and falls to default. A table without a
                            // PreferenceKey column throws on every row, so the message appears
                            // once per row.
                            switch(dataRow["PreferenceKey"].ToString())
                            {
                                case "MarketSegmentID":
                                    {
                                        // Convert.ToInt32 on the stored object parses text such as
                                        // "3" to 3. DBNull throws InvalidCastException and empty
                                        // text throws FormatException, so the row is skipped with
                                        // a message and the field keeps its old value.
                                        _marketSegmentID_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"]);
                                        break;
                                    }
                                case "IsPrintOrderConfirmations":
                                    {
                                        // The value is converted to an integer and tested against
                                        // zero: "1" becomes 1 and true, "0" becomes false. A blank
                                        // or DBNull value throws, so the row is reported and the
                                        // flag keeps its previous value. The plain flags below
                                        // decode the same way.
                                        _isPrintOrderConfirmations_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"])>0?true:false;
                                        break;
                                    }
                                case "IsPrintTradeConfirmations":
                                    {
                                        _isPrintTradeConfirmations_ForCDBSE =  System.Convert.ToInt32(dataRow["PreferenceValue"])>0?true:false;
                                        break;
                                    }
                                case "IsMTMOnlineCalculation":
                                    {
                                        _isMTMOnlineCalculation_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    }
                                case "MarginOrDelivery":
                                    {
                                        // Convert.ToString turns DBNull into an empty string, so a
                                        // blank row clears this field. In the row-based method a
                                        // DBNull column leaves the field untouched. ProOrCli,
                                        // ScripCodePrefix, DealerType and the other text keys
                                        // behave the same way.
                                        _marginOrDelivery_ForCDBSE = System.Convert.ToString(dataRow["PreferenceValue"]);
                                        break;
                                    }
                                case "Validity":
                                    {

                                        _validity_ForCDBSE = System.Convert.ToString(dataRow["PreferenceValue"]);
                                        break;
                                    }
                                case "IsFreshOrder":
                                    {
                                        // For trading source "7" and member Company_CALVITIX,
                                        // fresh orders are forced off whatever the stored value
                                        // is. This applies only when the key is present in the
                                        // table.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                        {
                                            _isFreshOrder_ForCDBSE = false;
                                        }
                                        else
                                        {
                                            _isFreshOrder_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                        }  
                                        break;
                        
                                    }
                                case "IsOrderDetails":
                                    {
                                        _isOrderDetails_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"])>0?true:false;
                                        break;
                                    }
                                case "IsOrderModification":
                                    {

                                        // This key gets the same forced-false override as
                                        // IsFreshOrder, and so do IsMarketOrder and
                                        // IsOrderCancellation below. Under the override the stored
                                        // value is never parsed, so even a malformed value raises
                                        // no message.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                        {
                                            _isOrderModification_ForCDBSE = false;
                                        }
                                        else
                                        {
                                            _isOrderModification_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;
                        
                                    }
                                case "IsMarketOrder":
                                    {
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                        {
                                            _isMarketOrder_ForCDBSE = false;
                                        }
                                        else
                                        {
                                           _isMarketOrder_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                        }
                                        break;
                        
                                    }
                                case "IsOrderCancellation":
                                    {

                                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                        {
                                            _isOrderCancellation_ForCDBSE = false;
                                        }
                                        else
                                        {
                                            _isOrderCancellation_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                        } 
                                        break;
                        
                                    }
                                case "IsUseMinOrderQty":
                                    {
                                        _isUseMinOrderQty_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"])>0?true:false;
                                        break;
                                    }
                                case "IsSetDefaultButtonAsYesForOrdersAlertMsg":
                                    {
                                        _isSetDefaultButtonAsYesForOrdersAlertMsg_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"])>0?true:false;
                                        break;
                                    }
                                case "IsUseDerivativeMinOrder":
                                    {
                                        _isUseDerivativeMinOrder_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"])>0?true:false;
                                        break;
                                    }
                                case "MinOrderQty":
                                    {
                                        // "10" gives 10, but "10.5" or a blank value throws and
                                        // skips the row.
                                        _minOrderQty_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"]);
                                        break;
                                    }
                                case "IsSetDefaultButtonAsYesForOrdersAfterMarketClosed":
                                    {
                                        _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"])>0?true:false;
                                        break;
                                    }
                                case "QtyAlert":
                                    {
                                        _qtyAlert_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"]);
                                        break;
                                    }
                                case "IsMarketOrderWithProt":
                                    {
                                        _isMarketOrderWithProt_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"])>0?true:false;
                                        break;
                                    }
                                case "MarketOrderWithProt":
                                    {
                                        _marketOrderWithProt_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"]);
                                        break;
                                    }
                                case "PriceAlertPercentage":
                                    {
                                        _priceAlertPercentage_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"]);
                                        break;
                                    }
                                case "ValueAlert":
                                    {
                                        // Text is parsed with the current culture, as in the
                                        // row-based method, so the decimal separator the stored
                                        // value uses must match the machine's settings.
                                        _valueAlert_ForCDBSE = System.Convert.ToDouble(dataRow["PreferenceValue"]);
                                        break;
                                    }
                                case "TheoreticalAlertPercentage":
                                    {
                                        // Here Convert.ToInt32 accepts text such as "5". The
                                        // row-based method uses a direct unbox, which needs the
                                        // column to be exactly Int32.
                                        _theoreticalAlertPercentage_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"]);
                                        break;
                                    }
                                case "ProOrCli":
                                    {
                                        _proOrCli_ForCDBSE = System.Convert.ToString(dataRow["PreferenceValue"]);
                                        break;
                                    }
                                case "IsRetainLastClientID":
                                    {
                                        _isRetainLastClientID_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"])>0?true:false;
                                        break;
                                    }
                                case "IsPrefixWithSubBrokerID":
                                    {
                                        // Maps onto _isPrefixWithClientID_ForCDBSE, the same
                                        // pairing the row-based method uses.
                                        _isPrefixWithClientID_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"])>0?true:false;
                                        break;
                                    }
                                case "PrefixSubBrokerIDWith":
                                    {
                                        _prefixClientIDWith_ForCDBSE = System.Convert.ToString(dataRow["PreferenceValue"]);
                            
                                        break;
                                    }
                                case "ScripCodePrefix":
                                    {
                                        _scripCodePrefix_ForCDBSE = System.Convert.ToString(dataRow["PreferenceValue"]);
                            
                                        break;
                                    }
                                case "IsRetainUserRemarks":
                                    {
                                        _isRetainUserRemarks_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"])>0?true:false;
                                        break;
                                    }
                                case "RetainUserRemarks":
                                    {
                                        _retainUserRemarks_ForCDBSE = System.Convert.ToString(dataRow["PreferenceValue"]);
                                        break;
                                    }
                                case "RetainLastclientID":
                                    {
                                        // The first non-empty client id wins. Later rows and later
                                        // calls cannot replace it until something else clears the
                                        // field, and an empty value here keeps the slot open.
                                        if (string.IsNullOrEmpty(_retainLastclientID_ForCDBSE))
                                        {
                                            _retainLastclientID_ForCDBSE = System.Convert.ToString(dataRow["PreferenceValue"]);
                                        }
                                        break;
                                    }
                                case "IsCtrlCaptionRequired":
                                    {
                                        _isCtrlCaptionRequired_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"])>0?true:false;
                                        break;
                                    }
                                case "DealerType":
                                    {
                                        _dealerType_ForCDBSE = System.Convert.ToString(dataRow["PreferenceValue"]);
                            
                                        break;
                                    }
                                case "IsFullParticipant":
                                    {
                                        _isFullParticipant_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"])>0?true:false;
                                        break;
                                    }
                                case "Ordercategory":
                                    {
                                        _orderCategory_ForCDBSE = System.Convert.ToString(dataRow["PreferenceValue"]);
                                        break;
                                    }
                                case "IsDiscloseQty":
                                    {
                                        // && binds tighter than ?:, so the test is (value not
                                        // empty && value > 0). A blank value, or DBNull, whose
                                        // ToString is empty, gives false without parsing. Among
                                        // the integer-decoded keys, only this one and
                                        // IsAutoLoginIdForPro accept a blank value without
                                        // throwing. The result goes to _IsSkipTradingAcc_ForCDBSE,
                                        // as in the row-based method.
                                        _IsSkipTradingAcc_ForCDBSE = !string.IsNullOrEmpty(dataRow["PreferenceValue"].ToString()) && System.Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    }
                                case "IsAlertBanScrip":
                                    {
                                        // Accepts "true" or "false" in any case as well as
                                        // numbers. The text is rewritten to "1" or "0" in the
                                        // caller's DataRow before parsing, so the table passed in
                                        // is changed and later readers of it see the digit. For
                                        // example, "True" becomes "1", then 1, then true. Any
                                        // other text, including blank, throws and skips the row.
                                        if (dataRow["PreferenceValue"].ToString().ToLower().Equals("true"))
                                            dataRow["PreferenceValue"] = "1";
                                        else if (dataRow["PreferenceValue"].ToString().ToLower().Equals("false"))
                                            dataRow["PreferenceValue"] = "0";
                                        _isAlertBanScrip_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    }
                                case "IsAutoLoginIdForPro":
                                    {
                                        // A blank or DBNull value gives false without parsing.
                                        // Anything else follows the value-above-zero rule, so "2"
                                        // gives true and "abc" throws.
                                        _IsAutoFillLoginIdForPRO = string.IsNullOrEmpty(System.Convert.ToString(dataRow["PreferenceValue"])) ? false : (System.Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                        break;
                                    }
                                case "IsSkipClientForRetainLastClient":
                                    {
                                        _isSkipClientforRetainlastClient_ForCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    }
                                case "IsSkipTabRequired":
                                    {
                                        _IsSkipTabRequired_CDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    }
                                case "FTLiteOneTouchSmartSLModify":
                                    {
                                        // The FTLite key counts only when the trimmed trading
                                        // source is "7", and the plain key counts only otherwise.
                                        // A table holding both keys therefore yields exactly one
                                        // value, whatever the row order. The two order-slicing
                                        // keys below work the same way.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            _IsOneTouchSmartSLModify_CDBSE = (System.Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false;
                                        }
                                        break;
                                    }
                                case "OneTouchSmartSLModify":
                                    {
                                        if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            _IsOneTouchSmartSLModify_CDBSE = (System.Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false;
                                        }
                                        break;
                                    }
                                case "FTLiteOrderSlicingMaxSingleOrderQty":
                                    {
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            _IsOrderSlicingMaxSingleOrderQty_CDBSE = (System.Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false;
                                        }
                                        break;
                                    }
                                case "OrderSlicingMaxSingleOrderQty":
                                    {
                                        if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            _IsOrderSlicingMaxSingleOrderQty_CDBSE = (System.Convert.ToInt32(dataRow["PreferenceValue"]) > 0) ? true : false;
                                        }
                                        break;
                                    }
                                case "DisclosedQty":
                                    {
                                        // Stored as a plain integer. A blank value throws and
                                        // leaves the previous quantity in place.
                                        _DisclosedQtyCDBSE = System.Convert.ToInt32(dataRow["PreferenceValue"]);
                                        break;
                                    }
                                // Keys with no case here, including blank ones, are ignored
                                // silently.
                                default:
                                    {
                                        break;
                                    }

                            }
                            }
                            catch (Exception ex)
                            {
                                // MessageBox.Show blocks until the user closes it, so a table with
                                // several bad rows shows one dialog per row before loading
                                // finishes.
                                MessageBox.Show(ex.Message, "EltaDor");
                            }
                        }    
                    }
                    
                    
                    
                    

                }
            }
            catch (Exception ex)
            {

                // A failing row is shown and skipped above, and the rows after it are still
                // read.
                MessageBox.Show(ex.Message, "EltaDor");
            }
        }

    }
}
