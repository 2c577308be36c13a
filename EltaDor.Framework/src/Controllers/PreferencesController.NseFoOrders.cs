/*
 * Loads one market segment's order preferences into static fields of PreferencesController, from
 * either of two shapes of data. PopulateOrderPreferences_ForNSEFO1 reads one wide DataRow in which
 * each preference is its own column. PopulateOrderPreferences_ForNSEFO walks a key/value table
 * with PreferenceKey and PreferenceValue columns and dispatches on the key. Both write the same
 * fields, so for each value the later call wins. Both ask ConfigurationService for the trading
 * source and member ID: one source and member pair turns off four order actions, and the trading
 * source picks which of two column or key sets feeds the one-touch and slicing flags. Errors go to
 * a message box and are never thrown to the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.Utility;

namespace EltaDor.Framework.Controllers
{
    /// <summary>
    /// This Class is created to Retrieve the Values of Order Preferences for Stocks
    /// </summary>
    public static partial class PreferencesController
    {
        #region ORDER PREFERENCES For NSE-F&O

        #region FOOrderPreferences

        /// <summary>
        /// Copies each non-null column of the given row into its field, and a DBNull column leaves
        /// that field as it was. Every column read here must exist in the row's table, because
        /// indexing a missing column throws. The whole method runs inside one try block, so the
        /// first failure stops the copy. Fields written before that point keep their new values,
        /// and fields after it keep their old ones.
        /// </summary>
        public static void PopulateOrderPreferences_ForNSEFO1(DataRow dataRow)
        {
            try
            {
                // A null row returns without changing any field and without showing a message.
                if (dataRow != null)
                {
                    //MarketSegmentID,IsPrintOrderConfirmations,IsPrintTradeConfirmations,IsMTMOnlineCalculation , MarginOrDelivery  Validity
                    // IsFreshOrder, IsOrderModification , IsMarketOrder ,IsOrderCancellation , IsUseMinOrderQty , 
                    //IsSetDefaultButtonAsYesForOrdersAlertMsg ,IsUseDerivativeMinOrder , MinOrderQty 
                    // IsSetDefaultButtonAsYesForOrdersAfterMarketClosed, QtyAlert ,IsMarketOrderWithProt ,MarketOrderWithProt ,
                    // PriceAlertPercentage ,ValueAlert ,TheoreticalAlertPercentage ,ProOrCli ,IsRetainLastClientID 
                    //IsPrefixWithSubBrokerID ,PrefixSubBrokerIDWith ,ScripCodePrefix ,IsRetainUserRemarks , RetainUserRemarks ,
                    //RetainLastclientID ,IsCtrlCaptionRequired ,DealerType ,IsFullParticipant 
                    if (dataRow["MarketSegmentID"] != DBNull.Value)
                    {
                        // The value is turned into text and then parsed, so it must print as a
                        // whole number. A stored 12 gives 12, while 12.5 or empty text throws and
                        // ends the rest of the load.
                        _marketSegmentID_ForNSEFO = Convert.ToInt32(dataRow["MarketSegmentID"].ToString());
                    }
                    //PrintOrderConfirmations
                    if (dataRow["IsPrintOrderConfirmations"] != DBNull.Value)
                    {
                        // Convert.ToBoolean accepts a bool, a number (any nonzero value is true)
                        // or the text True/False in any letter case. Text such as "1" throws here,
                        // while the key/value method expects exactly such numbers.
                        _isPrintOrderConfirmations_ForNSEFO = Convert.ToBoolean(dataRow["IsPrintOrderConfirmations"]);
                    }
                    //Print Trade Confirmation
                    if (dataRow["IsPrintTradeConfirmations"] != DBNull.Value)
                    {
                        _isPrintTradeConfirmations_ForNSEFO = Convert.ToBoolean(dataRow["IsPrintTradeConfirmations"]);
                    }
                    //MTMOnlineCalculation
                    if (dataRow["IsMTMOnlineCalculation"] != DBNull.Value)
                    {
                        _isMTMOnlineCalculation_ForNSEFO = Convert.ToBoolean(dataRow["IsMTMOnlineCalculation"]);
                    }
                    //MarginOrDelivery
                    if (dataRow["MarginOrDelivery"] != DBNull.Value)
                    {
                        // Text settings are copied through ToString with no trimming, so any
                        // padding in the stored value is kept in the field.
                        _marginOrDelivery_ForNSEFO = dataRow["MarginOrDelivery"].ToString();
                    }
                    //Validity
                    if (dataRow["Validity"] != DBNull.Value)
                    {
                        // Validity, MarginOrDelivery, ProOrCli and the other text settings are
                        // stored as given and are not checked against any set of allowed values.
                        _validity_ForNSEFO = dataRow["Validity"].ToString();
                    }
                    //IsFreshOrder
                    if (dataRow["IsFreshOrder"] != DBNull.Value)
                    {
                        // The lock for trading source "7" together with member Company_CALVITIX is
                        // only checked when the column is not DBNull. When it is DBNull, the field
                        // keeps its previous value even for that member. The same applies to the
                        // modification, market order and cancellation checks below.
                        if ((ConfigurationService.getTradingSource().Trim().Equals("7")) && (ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX)))
                        {
                            // The trading source is trimmed before the comparison, so a source of
                            // " 7 " also matches. The member ID is compared exactly.
                            _isFreshOrder_ForNSEFO = false;
                        }
                        else
                        {
                            _isFreshOrder_ForNSEFO = Convert.ToBoolean(dataRow["IsFreshOrder"]);
                        }
                    }
                    //IsOrderDetails
                    if (dataRow["IsOrderDetails"] != DBNull.Value)
                    {
                        // IsOrderDetails is not one of the locked actions, so it follows the
                        // stored flag for every source and member.
                        _isOrderDetails_ForNSEFO = Convert.ToBoolean(dataRow["IsOrderDetails"]);
                    }
                          
                    //IsOrderModification 
                    if (dataRow["IsOrderModification"] != DBNull.Value)
                    {
                        //this is added to force OrderModification to false as it is disabled for FTLite
                        if ((ConfigurationService.getTradingSource().Trim().Equals("7")) && (ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX)))
                        {
                            _isOrderModification_ForNSEFO = false;
                        }
                        else
                        {
                            _isOrderModification_ForNSEFO = Convert.ToBoolean(dataRow["IsOrderModification"]);
                        }
                        
                    }
                    //IsMarketOrder
                    if (dataRow["IsMarketOrder"] != DBNull.Value)
                    {
                        //this is added to force MarketOrder to false as it is disabled for FTLite
                        if ((ConfigurationService.getTradingSource().Trim().Equals("7")) && (ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX)))
                        {
                            _isMarketOrder_ForNSEFO = false;
                        }
                        else
                        {
                            _isMarketOrder_ForNSEFO = Convert.ToBoolean(dataRow["IsMarketOrder"]);
                        }
                        
                    }
                    //IsOrderCancellation 
                    if (dataRow["IsOrderCancellation"] != DBNull.Value)
                    {
                        //this is done to force OrderCancellation to false as that feature is disabled in FTLite
                        if ((ConfigurationService.getTradingSource().Trim().Equals("7")) && (ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX)))
                        {
                            _isOrderCancellation_ForNSEFO = false;
                        }
                        else
                        {
                            _isOrderCancellation_ForNSEFO = Convert.ToBoolean(dataRow["IsOrderCancellation"]);
                        }
                        
                    }
                    //IsUseMinOrderQty 
                    if (dataRow["IsUseMinOrderQty"] != DBNull.Value)
                    {
                        // The min-order flag and the quantity are separate columns. A row can set
                        // the flag while its MinOrderQty is DBNull, and the quantity then keeps
                        // its earlier value.
                        _isUseMinOrderQty_ForNSEFO = Convert.ToBoolean(dataRow["IsUseMinOrderQty"]);
                    }
                    //IsSetDefaultButtonAsYesForOrdersAlertMsg 
                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"] != DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAlertMsg_ForNSEFO = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"]);
                    }
                    //IsUseDerivativeMinOrder 
                    if (dataRow["IsUseDerivativeMinOrder"] != DBNull.Value)
                    {
                        _isUseDerivativeMinOrder_ForNSEFO = Convert.ToBoolean(dataRow["IsUseDerivativeMinOrder"]);
                    }
                    //MinOrderQty 
                    if (dataRow["MinOrderQty"] != DBNull.Value)
                    {
                        // Parsed from text like MarketSegmentID, so it needs a whole number. It is
                        // stored whether or not IsUseMinOrderQty is set.
                        _minOrderQty_ForNSEFO = Convert.ToInt32(dataRow["MinOrderQty"].ToString());
                    }
                    //IsSetDefaultButtonAsYesForOrdersAfterMarketClosed 
                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"] != DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForNSEFO = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"]);
                    }
                    //QtyAlert 
                    if (dataRow["QtyAlert"] != DBNull.Value)
                    {
                        // QtyAlert, MarketOrderWithProt and PriceAlertPercentage use the same
                        // text-then-parse step, so a fractional stored value such as 5.5 throws
                        // instead of being rounded.
                        _qtyAlert_ForNSEFO = Convert.ToInt32(dataRow["QtyAlert"].ToString());
                    }
                    //IsMarketOrderWithProt 
                    if (dataRow["IsMarketOrderWithProt"] != DBNull.Value)
                    {
                        _isMarketOrderWithProt_ForNSEFO = Convert.ToBoolean(dataRow["IsMarketOrderWithProt"]);
                    }
                    //MarketOrderWithProt 
                    if (dataRow["MarketOrderWithProt"] != DBNull.Value)
                    {
                        _marketOrderWithProt_ForNSEFO = Convert.ToInt32(dataRow["MarketOrderWithProt"].ToString());
                    }
                    //PriceAlertPercentage 
                    if (dataRow["PriceAlertPercentage"] != DBNull.Value)
                    {
                        _priceAlertPercentage_ForNSEFO = Convert.ToInt32(dataRow["PriceAlertPercentage"].ToString());
                    }
                    //ValueAlert 
                    if (dataRow["ValueAlert"] != DBNull.Value)
                    {
                        // ValueAlert converts the value itself rather than its text, so a numeric
                        // column keeps its fraction: 2500.75 stays 2500.75. A text value is parsed
                        // with the current culture.
                        _valueAlert_ForNSEFO = Convert.ToDouble(dataRow["ValueAlert"]);
                    }
                    //TheoreticalAlertPercentage 
                    if (dataRow["TheoreticalAlertPercentage"] != DBNull.Value)
                    {
                        // Unlike the percentages above, this converts the value itself. A numeric
                        // 2.5 rounds to the nearest even number, giving 2, and 3.5 gives 4,
                        // instead of throwing.
                        _theoreticalAlertPercentage_ForNSEFO = Convert.ToInt32(dataRow["TheoreticalAlertPercentage"]);
                    }
                    //ProOrCli
                    if (dataRow["ProOrCli"] != DBNull.Value)
                    {
                        _proOrCli_ForNSEFO = dataRow["ProOrCli"].ToString();
                    }
                    // IsRetainLastClientID 
                    if (dataRow["IsRetainLastClientID"] != DBNull.Value)
                    {
                        _isRetainLastClientID_ForNSEFO = Convert.ToBoolean(dataRow["IsRetainLastClientID"]);
                    }
                    // IsPrefixWithSubBrokerID 
                    if (dataRow["IsPrefixWithSubBrokerID"] != DBNull.Value)
                    {
                        _isPrefixWithClientID_ForNSEFO = Convert.ToBoolean(dataRow["IsPrefixWithSubBrokerID"]);
                    }
                    //PrefixSubBrokerIDWith 
                    if (dataRow["PrefixSubBrokerIDWith"] != DBNull.Value)
                    {
                        _prefixClientIDWith_ForNSEFO = dataRow["PrefixSubBrokerIDWith"].ToString();
                    }
                    //ScripCodePrefix
                    if (dataRow["ScripCodePrefix"] != DBNull.Value)
                    {
                        _scripCodePrefix_ForNSEFO = dataRow["ScripCodePrefix"].ToString();
                    } 
                    //IsRetainUserRemarks 
                    if (dataRow["IsRetainUserRemarks"] != DBNull.Value)
                    {
                        _isRetainUserRemarks_ForNSEFO = Convert.ToBoolean(dataRow["IsRetainUserRemarks"]);
                    }
                    // RetainUserRemarks 
                    if (dataRow["RetainUserRemarks"] != DBNull.Value)
                    {
                        // RetainUserRemarks has no first-value guard, unlike RetainLastclientID
                        // below, so each load replaces the remarks text.
                        _retainUserRemarks_ForNSEFO = Convert.ToString(dataRow["RetainUserRemarks"]);
                    }
                    // RetainLastclientID 
                    if ((dataRow["RetainLastclientID"] != DBNull.Value) && string.IsNullOrEmpty(_retainLastclientID_ForNSEFO))
                    {
                        // The guard keeps the first client ID that was loaded. If the field
                        // already holds "C001", a later row carrying "C002" leaves "C001" in
                        // place. Only a null or empty field takes the stored value, and the
                        // key/value method uses the same guard, so once either method fills the
                        // field, later loads from both leave it.
                        _retainLastclientID_ForNSEFO = Convert.ToString(dataRow["RetainLastclientID"]);
                    }
                    // IsCtrlCaptionRequired 
                    if (dataRow["IsCtrlCaptionRequired"] != DBNull.Value)
                    {
                        _isCtrlCaptionRequired_ForNSEFO = Convert.ToBoolean(dataRow["IsCtrlCaptionRequired"]);
                    }

                    // DealerType 
                    if (dataRow["DealerType"] != DBNull.Value)
                    {
                        _dealerType_ForNSEFO = Convert.ToString(dataRow["DealerType"]);
                    }

                    // IsFullParticipant 
                    if (dataRow["IsFullParticipant"] != DBNull.Value)
                    {
                        _isFullParticipant_ForNSEFO = Convert.ToBoolean(dataRow["IsFullParticipant"]);
                    }
                    
                    //Ordercategory
                    if (dataRow["Ordercategory"] != DBNull.Value)
                    {
                        _ordercategory_ForNSEFO = dataRow["Ordercategory"].ToString();
                    }

                     // IsAlertBanScrip 
                    if (dataRow["IsAlertBanScrip"] != DBNull.Value)
                    {
                        // Stored straight from Convert.ToBoolean here, while the key/value method
                        // first maps true/false text to 1/0.
                        _isAlertBanScrip_ForFONSE = Convert.ToBoolean(dataRow["IsAlertBanScrip"]);
                    }

                    if (dataRow["IsAutoLoginIdForPro"] != DBNull.Value)
                    {
                        _IsAutoFillLoginIdForPRO = Convert.ToBoolean(dataRow["IsAutoLoginIdForPro"]);
                    }

                    if (dataRow["IsSkipClientForRetainLastClient"] != DBNull.Value)
                    {
                        _isSkipClientforRetainlastClient_ForNSEFO = Convert.ToBoolean(dataRow["IsSkipClientForRetainLastClient"]);
                    }

                    if (dataRow["IsSkipTabRequired"] != DBNull.Value)
                    {
                        _IsSkipTabRequired_NSEFO = Convert.ToBoolean(dataRow["IsSkipTabRequired"]);
                    }

                    //IsDiscloseQty
                    if (dataRow["IsDiscloseQty"] != DBNull.Value)
                    {
                        _IsSkipTradingAcc_ForNSEFO = Convert.ToBoolean(dataRow["IsDiscloseQty"]);
                    }

                    //FT-LITE
                    //Preferences
                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        // For trading source "7" the two flags come only from the prefixed
                        // columns, so the plain columns are never read and need not exist in the
                        // row. Any other source reads only the plain columns. Both branches set
                        // the same two fields, so a later call under another source overwrites
                        // them.
                        if (dataRow["FTLiteOneTouchSmartSLModify"] != DBNull.Value)
                            _IsOneTouchSmartSLModify_NSEFO = Convert.ToBoolean(dataRow["FTLiteOneTouchSmartSLModify"]);
                        //Order Slicing

                        if (dataRow["FTLiteOrderSlicingMaxSingleOrderQty"] != DBNull.Value)
                            _IsOrderSlicingMaxSingleOrderQty_NSEFO = Convert.ToBoolean(dataRow["FTLiteOrderSlicingMaxSingleOrderQty"]);
                    }
                    else
                    {
                        if (dataRow["OneTouchSmartSLModify"] != DBNull.Value)
                            _IsOneTouchSmartSLModify_NSEFO = Convert.ToBoolean(dataRow["OneTouchSmartSLModify"]);

                        //Order Slicing

                        if (dataRow["OrderSlicingMaxSingleOrderQty"] != DBNull.Value)
                            _IsOrderSlicingMaxSingleOrderQty_NSEFO = Convert.ToBoolean(dataRow["OrderSlicingMaxSingleOrderQty"]);    
                    }
                }
            }
            catch (System.Exception ex)
            {

                // The message box blocks until it is dismissed, and the method then returns
                // normally. A caller cannot tell a partial load from a full one.
                MessageBox.Show(ex.Message, "EltaDor");
            }
            
        }

        /// <summary>
        /// Applies one preference per row of a key/value table: PreferenceKey picks the field and
        /// PreferenceValue gives its value. Keys that match no case are ignored, including a DBNull
        /// key, whose ToString is empty. Rows are applied in table order, so a repeated key ends
        /// with the last row's value, except for RetainLastclientID. A null table, or one with no
        /// rows, leaves every field unchanged and shows no message.
        /// </summary>
        public static void PopulateOrderPreferences_ForNSEFO(System.Data.DataTable ordertable)
        {
            try
            {
                if (ordertable != null && ordertable.Rows != null && ordertable.Rows.Count > 0)
                {
                    foreach (DataRow rs in ordertable.Rows)
                    {
                        if (rs != null)
                        {
                            try
                            {
                            // Keys are compared exactly, with letter case, so "validity" or a key
                            // with trailing spaces matches no case and is dropped without any
                            // message.
                            switch (rs["PreferenceKey"].ToString())
                            {
                                //MarketSegmentID
                                case "MarketSegmentID":
                                    // Convert.ToInt32 receives the object itself. A text value
                                    // must be a whole number, and a DBNull value throws
                                    // InvalidCastException, so a missing value is reported and the
                                    // field keeps its old value.
                                    _marketSegmentID_ForNSEFO = Convert.ToInt32(rs["PreferenceValue"]);
                                    break;

                                //PrintOrderConfirmations
                                case "IsPrintOrderConfirmations":
                                    // Flags are stored as numbers: any value above zero is true,
                                    // and zero or a negative value is false. Text such as "true",
                                    // or an empty value, makes Convert.ToInt32 throw. That row is
                                    // then shown and skipped, except for the keys below that check
                                    // for those cases.
                                    _isPrintOrderConfirmations_ForNSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;

                                //Print Trade Confirmation
                                case "IsPrintTradeConfirmations":
                                    _isPrintTradeConfirmations_ForNSEFO =(Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;

                                //MTMOnlineCalculation
                                case "IsMTMOnlineCalculation":
                                    _isMTMOnlineCalculation_ForNSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;

                                //MarginOrDelivery
                                case "MarginOrDelivery":
                                    // Convert.ToString returns an empty string for DBNull, so a
                                    // text key with no value clears its field here. In the row
                                    // method a DBNull column leaves the field unchanged instead.
                                    _marginOrDelivery_ForNSEFO = Convert.ToString(rs["PreferenceValue"]);
                                    break;

                                //Validity
                                case "Validity":
                                    _validity_ForNSEFO = Convert.ToString(rs["PreferenceValue"]);
                                    break;

                                //IsFreshOrder
                                case "IsFreshOrder":
                                    // Uses the same source "7" and Company_CALVITIX lock as the
                                    // row-based method, so both load paths disable the same four
                                    // order actions.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                        _isFreshOrder_ForNSEFO = false;
                                    else
                                        _isFreshOrder_ForNSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;

                                //IsOrderDetails
                                case "IsOrderDetails":
                                    _isOrderDetails_ForNSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;


                                //IsOrderModification 
                                case "IsOrderModification":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                        _isOrderModification_ForNSEFO = false;
                                    else
                                        _isOrderModification_ForNSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    
                                    break;
                                //IsMarketOrder
                                case "IsMarketOrder":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                        _isMarketOrder_ForNSEFO = false;
                                    else
                                        _isMarketOrder_ForNSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                //IsOrderCancellation
                                case "IsOrderCancellation":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                        _isOrderCancellation_ForNSEFO = false;
                                    else
                                        _isOrderCancellation_ForNSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                //IsUseMinOrderQty 
                                case "IsUseMinOrderQty":
                                    _isUseMinOrderQty_ForNSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                //IsSetDefaultButtonAsYesForOrdersAlertMsg 
                                case "IsSetDefaultButtonAsYesForOrdersAlertMsg":
                                    _isSetDefaultButtonAsYesForOrdersAlertMsg_ForNSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                //IsUseDerivativeMinOrder 
                                case "IsUseDerivativeMinOrder":
                                    _isUseDerivativeMinOrder_ForNSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                //MinOrderQty 
                                case "MinOrderQty":
                                    // Stored exactly as given. Nothing here checks that the
                                    // quantity is positive or that IsUseMinOrderQty is on, so 0 is
                                    // kept as 0.
                                    _minOrderQty_ForNSEFO = Convert.ToInt32(rs["PreferenceValue"]);
                                    break;
                                //IsSetDefaultButtonAsYesForOrdersAfterMarketClosed 
                                case "IsSetDefaultButtonAsYesForOrdersAfterMarketClosed":
                                    _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForNSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                //QtyAlert 
                                case "QtyAlert":
                                    // Whole-number keys go through Convert.ToInt32 on the object.
                                    // A stored "10" gives 10, while "10.0" throws and that row's
                                    // setting is dropped.
                                    _qtyAlert_ForNSEFO = Convert.ToInt32(rs["PreferenceValue"]);
                                    break;
                                //IsMarketOrderWithProt 
                                case "IsMarketOrderWithProt":
                                    _isMarketOrderWithProt_ForNSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                //MarketOrderWithProt 
                                case "MarketOrderWithProt":
                                    _marketOrderWithProt_ForNSEFO = Convert.ToInt32(rs["PreferenceValue"]);
                                    break;
                                //PriceAlertPercentage 
                                case "PriceAlertPercentage":
                                    _priceAlertPercentage_ForNSEFO = Convert.ToInt32(rs["PreferenceValue"]);
                                    break;
                                //ValueAlert 
                                case "ValueAlert":
                                    // Text is parsed with the current culture, so "1,5" and "1.5"
                                    // can give different results depending on the machine's
                                    // regional settings.
                                    _valueAlert_ForNSEFO = Convert.ToDouble(rs["PreferenceValue"]);
                                    break;
                                //TheoreticalAlertPercentage 
                                case "TheoreticalAlertPercentage":
                                    _theoreticalAlertPercentage_ForNSEFO = Convert.ToInt32(rs["PreferenceValue"]);
                                    break;
                                //ProOrCli
                                case "ProOrCli":
                                    _proOrCli_ForNSEFO = Convert.ToString(rs["PreferenceValue"]);
                                    break;
                                // IsRetainLastClientID 
                                case "IsRetainLastClientID":
                                    _isRetainLastClientID_ForNSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                // IsPrefixWithSubBrokerID 
                                case "IsPrefixWithSubBrokerID":
                                    _isPrefixWithClientID_ForNSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                //PrefixSubBrokerIDWith 
                                case "PrefixSubBrokerIDWith":
                                    _prefixClientIDWith_ForNSEFO = Convert.ToString(rs["PreferenceValue"]);
                                    break;
                                //ScripCodePrefix
                                case "ScripCodePrefix":
                                    _scripCodePrefix_ForNSEFO = Convert.ToString(rs["PreferenceValue"]);
                                    break;
                                //IsRetainUserRemarks 
                                case "IsRetainUserRemarks":
                                    _isRetainUserRemarks_ForNSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                // RetainUserRemarks 
                                case "RetainUserRemarks":
                                    // Each row replaces the remarks text, and a DBNull value
                                    // stores an empty string.
                                    _retainUserRemarks_ForNSEFO = Convert.ToString(rs["PreferenceValue"]);
                                    break;
                                // RetainLastclientID 
                                case "RetainLastclientID":
                                    // Same first-value guard as the row method. Rows holding
                                    // "C001" then "C002" leave "C001". A first row with no value
                                    // stores an empty string, which keeps the field empty, so the
                                    // next row still applies.
                                    if (string.IsNullOrEmpty(_retainLastclientID_ForNSEFO))
                                        _retainLastclientID_ForNSEFO = Convert.ToString(rs["PreferenceValue"]);
                                    break;
                                // IsCtrlCaptionRequired 
                                case "IsCtrlCaptionRequired":
                                    _isCtrlCaptionRequired_ForNSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                // DealerType 
                                case "DealerType":
                                    _dealerType_ForNSEFO = Convert.ToString(rs["PreferenceValue"]);
                                    break;
                                // IsFullParticipant 
                                case "IsFullParticipant":
                                    _isFullParticipant_ForNSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                //Ordercategory
                                case "Ordercategory":
                                    _ordercategory_ForNSEFO = Convert.ToString(rs["PreferenceValue"]);
                                    break;
                                //IsDiscloseQty
                                case "IsDiscloseQty":
                                    // An empty or DBNull value turns the flag off instead of
                                    // throwing. DBNull's ToString is empty, so it takes the else
                                    // branch.
                                    if (!string.IsNullOrEmpty((rs["PreferenceValue"]).ToString()))
                                    _IsSkipTradingAcc_ForNSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    else
                                        _IsSkipTradingAcc_ForNSEFO = false;
                                    break;
                                //check if stock is in BAN list
                                //dealer must have unlimited privilage to use ban scrip otherwise alert 
                                //message will appear
                                case "IsAlertBanScrip":
                                    // Accepts true/false text in any letter case by writing "1" or
                                    // "0" back into the row before converting. The caller's table
                                    // is therefore changed: a value of "True" reads "1"
                                    // afterwards. Any other text, such as "yes", is left as it is
                                    // and reaches Convert.ToInt32.
                                    if(rs["PreferenceValue"].ToString().ToLower().Equals("true"))
                                        rs["PreferenceValue"] = "1";
                                    else if(rs["PreferenceValue"].ToString().ToLower().Equals("false"))
                                        rs["PreferenceValue"] = "0";
                                    _isAlertBanScrip_ForFONSE = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;

                                // IsAutoLoginIdForPRO 
                                case "IsAutoLoginIdForPro":
                                    // An empty or DBNull value gives false. Otherwise the value
                                    // must parse as a whole number, and anything above zero means
                                    // true.
                                    _IsAutoFillLoginIdForPRO = (!string.IsNullOrEmpty(Convert.ToString(rs["PreferenceValue"]))) ? ((Convert.ToInt32(rs["PreferenceValue"]) > 0) ? true : false) : false;
                                    break;

                                // IsSkipClientForRetainLastClient 
                                case "IsSkipClientForRetainLastClient":
                                    _isSkipClientforRetainlastClient_ForNSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;

                                // IsSkipTabRequired 
                                case "IsSkipTabRequired":
                                    _IsSkipTabRequired_NSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);
                                    break;

                                
                                //FT-LITE
                                // One Touch Smart SL Modify
                                case "FTLiteOneTouchSmartSLModify":
                                    // The prefixed key counts only when the trading source is "7",
                                    // and the matching plain key only when it is not. A table that
                                    // holds both sets therefore yields one value per field,
                                    // whatever the row order.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        _IsOneTouchSmartSLModify_NSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);

                                    break;
                                // One Touch Smart SL Modify
                                case "OneTouchSmartSLModify":
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        _IsOneTouchSmartSLModify_NSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);

                                    break;

                                // Order Slicing Preferences
                                case "FTLiteOrderSlicingMaxSingleOrderQty":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        _IsOrderSlicingMaxSingleOrderQty_NSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);

                                    break;

                                // Order Slicing Preferences
                                case "OrderSlicingMaxSingleOrderQty":
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        _IsOrderSlicingMaxSingleOrderQty_NSEFO = (Convert.ToInt32(rs["PreferenceValue"]) > 0 ? true : false);

                                    break;
                                // DisclosedQty Percentage
                                case "DisclosedQty":
                                    // DisclosedQty is read only by this key/value method, because
                                    // the row method reads no such column. The value must be a
                                    // whole number, for example 10.
                                    _DisclosedQtyFONSE = Convert.ToInt32(rs["PreferenceValue"]);
                                    break;
                            }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "EltaDor");
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {

                // A failing row is shown and skipped above, and the rows after it are still
                // applied. The caller gets no signal besides the message box.
                MessageBox.Show(ex.Message, "EltaDor");
            }

        }
        #endregion

       


        #endregion
    }
}
