/*
 * Loads MCX order-entry preferences into the controller's static fields from one of two shapes of
 * data. PopulateOrderPreferences_MCX walks a table of key/value rows, matching each PreferenceKey
 * to a field and converting its PreferenceValue. PopulateOrderPreferences_MCX1 reads one wide row
 * that has a column per preference. Both consult ConfigurationService for the trading source and
 * member id, which can force some order actions off or choose between paired settings. Apart from
 * the two trading-source settings in the row loader, a preference absent from the input keeps the
 * value the field held before. Errors are shown in a MessageBox titled "EltaDor" and are not
 * passed back to the caller.
 */
using System;
using System.Data;
using EltaDor.Utility;
using System.Windows.Forms;

namespace EltaDor.Framework.Controllers
{
   public static partial class PreferencesController
  {
    /// <summary>
    /// Applies each row of a key/value preferences table, where every row needs a PreferenceKey and
    /// a PreferenceValue column. Numeric flags are read as integers and become true only when
    /// greater than zero, so "1" or "2" give true and "0" or "-1" give false. Text such as "true"
    /// throws for every flag except IsAlertBanScrip. When a key appears twice, the later row wins,
    /// except for RetainLastclientID. A null table, or one with no rows, changes nothing.
    /// </summary>
    public static void PopulateOrderPreferences_MCX(DataTable ordertable)
    {
        try
      {
        if (ordertable != null && ordertable.Rows != null && ordertable.Rows.Count > 0)
        {
            foreach (DataRow dataRow in ordertable.Rows)
            {
                if (dataRow != null)
                {
                    // Each row has its own try, so a bad value or a missing column drops only that
                    // row and the loop moves on. A DBNull PreferenceValue makes the integer
                    // conversions throw, so numeric keys are skipped. Convert.ToString turns
                    // DBNull into an empty string, so text settings are blanked instead.
                    try
                    {

                    // The switch compares exact text, so a key in another case or with a trailing
                    // space matches no case. Unknown keys fall through with no default and are
                    // ignored without a message.
                    switch (dataRow["PreferenceKey"].ToString())
                    {
                        case "MarketSegmentID":
                            // Convert.ToInt32 parses the text as a whole number in the current
                            // culture. "12.0", "" or "abc" throws, so that row is skipped and the
                            // field keeps its old value.
                            _marketSegmentID_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]);
                            break;
                        case "IsPrintOrderConfirmations":
                            _isPrintOrderConfirmations_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "IsPrintTradeConfirmations":
                            _isPrintTradeConfirmations_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "IsMTMOnlineCalculation":
                            _isMTMOnlineCalculation_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "MarginOrDelivery":
                            _marginOrDelivery_ForMCX = Convert.ToString(dataRow["PreferenceValue"]);
                            break;
                        case "Validity":
                            _validity_ForMCX = Convert.ToString(dataRow["PreferenceValue"]);
                            break;
                        case "IsFreshOrder":
                            // With trading source "7" and member Company_CALVITIX, this action is
                            // forced off whatever the stored value says. The override happens only
                            // when the key's row is present; without the row, the field keeps its
                            // previous value.
                            if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                            {
                                _isFreshOrder_ForMCX = false;
                            }
                            else
                            {
                                _isFreshOrder_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            }
                            break;
                        case "IsOrderDetails":
                            _isOrderDetails_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "IsOrderModification":
                            // The same trading source "7" and Company_CALVITIX lockout shown for
                            // IsFreshOrder also applies here. It applies to the market-order and
                            // cancellation keys below as well, and each case reads the
                            // configuration again.
                            if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                            {
                                _isOrderModification_ForMCX = false;
                            }
                            else
                            {
                                _isOrderModification_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            }
                            break;
                        case "IsMarketOrder":
                            if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                            {
                                _isMarketOrder_ForMCX = false;
                            }
                            else
                            {
                                _isMarketOrder_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            }
                            break;
                        case "IsOrderCancellation":
                            if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                            {
                                _isOrderCancellation_ForMCX = false;
                            }
                            else
                            {
                                _isOrderCancellation_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            }
                            break;
                        case "IsUseMinOrderQty":
                            _isUseMinOrderQty_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "IsSetDefaultButtonAsYesForOrdersAlertMsg":
                            _isSetDefaultButtonAsYesForOrdersAlertMsg_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "IsUseDerivativeMinOrder":
                            _isUseDerivativeMinOrder_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "MinOrderQty":
                            _minOrderQty_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]);
                            break;
                        case "IsSetDefaultButtonAsYesForOrdersAfterMarketClosed":
                            _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "QtyAlert":
                            _qtyAlert_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]);
                            break;
                        case "IsMarketOrderWithProt":
                            _isMarketOrderWithProt_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "MarketOrderWithProt":
                            _marketOrderWithProt_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]);
                            break;
                        case "PriceAlertPercentage":
                            _priceAlertPercentage_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]);
                            break;
                        case "ValueAlert":
                            _valueAlert_ForMCX = Convert.ToDouble(dataRow["PreferenceValue"]);
                            break;
                        case "TheoreticalAlertPercentage":
                            _theoreticalAlertPercentage_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]);
                            break;
                        case "ProOrCli":
                            _proOrCli_ForMCX = Convert.ToString(dataRow["PreferenceValue"]);
                            break;
                        case "IsRetainLastClientID":
                            _isRetainLastClientID_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "IsPrefixWithSubBrokerID":
                            // The IsPrefixWithSubBrokerID key sets _isPrefixWithClientID_ForMCX,
                            // and PrefixSubBrokerIDWith sets _prefixClientIDWith_ForMCX. The row
                            // loader uses the same pairing, so both loaders fill the same two
                            // fields.
                            _isPrefixWithClientID_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "PrefixSubBrokerIDWith":
                            _prefixClientIDWith_ForMCX = Convert.ToString(dataRow["PreferenceValue"]);
                            break;
                        case "ScripCodePrefix":
                            _scripCodePrefix_ForMCX = Convert.ToString(dataRow["PreferenceValue"]);
                            break;
                        case "IsRetainUserRemarks":
                            _isRetainUserRemarks_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "RetainUserRemarks":
                            _retainUserRemarks_ForMCX = Convert.ToString(dataRow["PreferenceValue"]);
                            break;
                        case "RetainLastclientID":
                            // Only a null or empty field is filled, so the first non-empty value
                            // read wins. For example, if the field already holds "A1", a row with
                            // "B2" leaves it as "A1". Both loaders share this field and this rule.
                            // A stored empty string leaves the field open for a later row.
                            if (string.IsNullOrEmpty(_retainLastclientID_ForMCX))
                            {
                                _retainLastclientID_ForMCX = Convert.ToString(dataRow["PreferenceValue"]);
                            }
                            break;
                        case "IsCtrlCaptionRequired":
                            _isCtrlCaptionRequired_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "DealerType":
                            _dealerType_ForMCX = Convert.ToString(dataRow["PreferenceValue"]);
                            break;
                        case "IsFullParticipant":
                            _isFullParticipant_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "Ordercategory":
                            _orderCategory_ForMCX = Convert.ToString(dataRow["PreferenceValue"]);
                            break;
                        case "IsDiscloseQty":
                            // An empty value gives false without attempting a conversion. Without
                            // that check, Convert.ToInt32 on "" would throw and skip that row.
                            _IsSkipTradingAcc_ForMCX = !string.IsNullOrEmpty(dataRow["PreferenceValue"].ToString()) && Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "IsAlertBanScrip":
                            // This value may arrive as "true"/"false" text instead of a number. It
                            // is rewritten in place to "1"/"0" before the integer conversion, so
                            // the caller's DataTable is changed. Any other non-numeric text still
                            // throws and skips that row.
                            if (dataRow["PreferenceValue"].ToString().ToLower().Equals("true"))
                            {
                                dataRow["PreferenceValue"] = "1";
                            }
                            else if (dataRow["PreferenceValue"].ToString().ToLower().Equals("false"))
                            {
                                dataRow["PreferenceValue"] = "0";
                            }
                            _isAlertBanScrip_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "IsAutoLoginIdForPro":
                            // Same empty-value guard as above, so a blank setting reads as false
                            // instead of skipping the row.
                            _IsAutoFillLoginIdForPRO = !string.IsNullOrEmpty(Convert.ToString(dataRow["PreferenceValue"])) && Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "IsSkipClientForRetainLastClient":
                            _isSkipClientforRetainlastClient_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "IsSkipTabRequired":
                            _IsSkipTabRequired_MCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "FTLiteOneTouchSmartSLModify":
                            // This key and OneTouchSmartSLModify both feed
                            // _IsOneTouchSmartSLModify_MCX. With trading source "7" only the
                            // FTLite row is applied, and otherwise only the plain one, so the
                            // order of the pair in the table does not matter.
                            if (ConfigurationService.getTradingSource().Trim().Equals("7")) { _IsOneTouchSmartSLModify_MCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false; }
                            break;
                        case "OneTouchSmartSLModify":
                            if (!ConfigurationService.getTradingSource().Trim().Equals("7")) { _IsOneTouchSmartSLModify_MCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false; }
                            break;
                        case "FTLiteOrderSlicingMaxSingleOrderQty":
                            // The same trading-source choice picks between this key and
                            // OrderSlicingMaxSingleOrderQty for
                            // _IsOrderSlicingMaxSingleOrderQty_MCX.
                            if (ConfigurationService.getTradingSource().Trim().Equals("7")) { _IsOrderSlicingMaxSingleOrderQty_MCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false; }
                            break;
                        case "OrderSlicingMaxSingleOrderQty":
                            if (!ConfigurationService.getTradingSource().Trim().Equals("7")) { _IsOrderSlicingMaxSingleOrderQty_MCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false; }
                            break;
                        case "IsLot":
                            _isLot_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "IsWeight":
                            _isWeight_ForMCX = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                            break;
                        case "DisclosedQty":
                            _DisclosedQtyMCX = Convert.ToInt32(dataRow["PreferenceValue"]);
                            break;
                    }
                    }
                    catch (Exception exception)
                    {
                        // Each failing row opens its own modal box, which shows only the exception
                        // text and not the key. A table with several bad rows therefore shows
                        // several dialogs in turn, and loading pauses until each one is closed.
                        MessageBox.Show(exception.Message, "EltaDor");
                    }
                }
            }
        }
         
      }
      catch (Exception exception)
      {
        // A failing row is shown and skipped above, and the rows after it are still applied. The
        // error is only shown to the user and is not rethrown, so callers cannot detect it.
        MessageBox.Show(exception.Message, "EltaDor");
      }
    }
    /// <summary>
    /// Applies one row whose columns are named after the preferences, reading each column only when
    /// it is not DBNull. Boolean columns go through Convert.ToBoolean, which accepts a bool, a
    /// number (nonzero is true), or the text "True"/"False" in any case, but throws on text such as
    /// "1". The whole body shares one try, unlike the table loader. The first missing column or bad
    /// value therefore stops the method: fields assigned before it keep their new values, and the
    /// later ones keep their old values. _isFullParticipant_ForMCX is set only by the table loader.
    /// </summary>
    public static void PopulateOrderPreferences_MCX1(DataRow dataRow)
    {
      try
      {
        if (dataRow != null)
        {
          if (dataRow["MarketSegmentID"] != DBNull.Value)
          {
            // The integer columns here are converted through their text form, so the value must
            // print as a whole number. A value whose text is "5.0" throws and skips every column
            // after this one.
            _marketSegmentID_ForMCX = Convert.ToInt32(dataRow["MarketSegmentID"].ToString());
          }
          if (dataRow["IsPrintOrderConfirmations"] != DBNull.Value)
          {
            _isPrintOrderConfirmations_ForMCX = Convert.ToBoolean(dataRow["IsPrintOrderConfirmations"]);
          }
          if (dataRow["IsPrintTradeConfirmations"] != DBNull.Value)
          {
            _isPrintTradeConfirmations_ForMCX = Convert.ToBoolean(dataRow["IsPrintTradeConfirmations"]);
          }
          if (dataRow["IsMTMOnlineCalculation"] != DBNull.Value)
          {
            _isMTMOnlineCalculation_ForMCX = Convert.ToBoolean(dataRow["IsMTMOnlineCalculation"]);
          }
          if (dataRow["IsFreshOrder"] != DBNull.Value)
          {
            // Same lockout as the key/value loader: for trading source "7" with member
            // Company_CALVITIX, this action is off regardless of the column value. The lockout
            // applies only when the column is not DBNull.
            if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
              _isFreshOrder_ForMCX = false;
            else
              _isFreshOrder_ForMCX = Convert.ToBoolean(dataRow["IsFreshOrder"]);
          }
          if (dataRow["IsOrderDetails"] != DBNull.Value)
          {
            _isOrderDetails_ForMCX = Convert.ToBoolean(dataRow["IsOrderDetails"]);
          }
          if (dataRow["IsOrderModification"] != DBNull.Value)
          {
            // The market-order and cancellation columns below get the same lockout as
            // IsFreshOrder. In each of them, the override happens only when the column is not
            // DBNull.
            if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
              _isOrderModification_ForMCX = false;
            else
              _isOrderModification_ForMCX = Convert.ToBoolean(dataRow["IsOrderModification"]);
          }
          if (dataRow["IsMarketOrder"] != DBNull.Value)
          {
            if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
              _isMarketOrder_ForMCX = false;
            else
              _isMarketOrder_ForMCX = Convert.ToBoolean(dataRow["IsMarketOrder"]);
          }
          if (dataRow["IsOrderCancellation"] != DBNull.Value)
          {
            if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
              _isOrderCancellation_ForMCX = false;
            else
              _isOrderCancellation_ForMCX = Convert.ToBoolean(dataRow["IsOrderCancellation"]);
          }
          if (dataRow["IsUseMinOrderQty"] != DBNull.Value)
          {
              _isUseMinOrderQty_ForMCX = Convert.ToBoolean(dataRow["IsUseMinOrderQty"]); 
          }
          if (dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"] != DBNull.Value)
          {
            _isSetDefaultButtonAsYesForOrdersAlertMsg_ForMCX = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"]);
          }
          if (dataRow["IsUseDerivativeMinOrder"] != DBNull.Value)
          {
              _isUseDerivativeMinOrder_ForMCX = Convert.ToBoolean(dataRow["IsUseDerivativeMinOrder"]); 
          }
          if (dataRow["MinOrderQty"] != DBNull.Value)
          {
            _minOrderQty_ForMCX = Convert.ToInt32(dataRow["MinOrderQty"].ToString());
          }
          if (dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"] != DBNull.Value)
          {
            _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForMCX = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"]);
          }
          if (dataRow["QtyAlert"] != DBNull.Value)
          {
            _qtyAlert_ForMCX = Convert.ToInt32(dataRow["QtyAlert"].ToString());
          }
          if (dataRow["IsMarketOrderWithProt"] != DBNull.Value)
          {
            _isMarketOrderWithProt_ForMCX = Convert.ToBoolean(dataRow["IsMarketOrderWithProt"]);
          }
          if (dataRow["MarketOrderWithProt"] != DBNull.Value)
          {
            _marketOrderWithProt_ForMCX = Convert.ToInt32(dataRow["MarketOrderWithProt"].ToString());
          }
          if (dataRow["PriceAlertPercentage"] != DBNull.Value)
          {
            _priceAlertPercentage_ForMCX = Convert.ToInt32(dataRow["PriceAlertPercentage"].ToString());
          }
          if (dataRow["ValueAlert"] != DBNull.Value)
          {
            _valueAlert_ForMCX = Convert.ToDouble(dataRow["ValueAlert"]);
          }
          if (dataRow["IsLot"] != DBNull.Value)
          {
            _isLot_ForMCX = Convert.ToBoolean(dataRow["IsLot"]);
          }
          if (dataRow["IsWeight"] != DBNull.Value)
          {
            _isWeight_ForMCX = Convert.ToBoolean(dataRow["IsWeight"]);
          }
          if (dataRow["TheoreticalAlertPercentage"] != DBNull.Value)
          {
            // This column is converted directly instead of through its text. A double value is
            // rounded to the nearest integer, with ties going to the even one, so 2.5 gives 2 and
            // 3.5 gives 4. A string value must still parse as a whole number.
            _theoreticalAlertPercentage_ForMCX = Convert.ToInt32(dataRow["TheoreticalAlertPercentage"]);
          }
          if (dataRow["ProOrCli"] != DBNull.Value)
          {
            _proOrCli_ForMCX = dataRow["ProOrCli"].ToString();
          }
          if (dataRow["IsRetainLastClientID"] != DBNull.Value)
          {
            _isRetainLastClientID_ForMCX = Convert.ToBoolean(dataRow["IsRetainLastClientID"]);
          }
          if (dataRow["IsPrefixWithSubBrokerID"] != DBNull.Value)
          {
            _isPrefixWithClientID_ForMCX = Convert.ToBoolean(dataRow["IsPrefixWithSubBrokerID"]);
          }
          if (dataRow["PrefixSubBrokerIDWith"] != DBNull.Value)
          {
            _prefixClientIDWith_ForMCX = dataRow["PrefixSubBrokerIDWith"].ToString();
          }
          if (dataRow["ScripCodePrefix"] != DBNull.Value)
          {
            _scripCodePrefix_ForMCX = dataRow["ScripCodePrefix"].ToString();
          }
          if (dataRow["IsRetainUserRemarks"] != DBNull.Value)
          {
            _isRetainUserRemarks_ForMCX = Convert.ToBoolean(dataRow["IsRetainUserRemarks"]);
          }
          if (dataRow["RetainUserRemarks"] != DBNull.Value)
          {
            _retainUserRemarks_ForMCX = Convert.ToString(dataRow["RetainUserRemarks"]);
          }
          // Both conditions must hold: the column is not DBNull and the field is still null or
          // empty. Whichever loader first supplies a non-empty value fixes this field for later
          // loads.
          if (dataRow["RetainLastclientID"] != DBNull.Value && string.IsNullOrEmpty(_retainLastclientID_ForMCX))
          {
            _retainLastclientID_ForMCX = Convert.ToString(dataRow["RetainLastclientID"]);
          }
          if (dataRow["IsCtrlCaptionRequired"] != DBNull.Value)
          {
            _isCtrlCaptionRequired_ForMCX = Convert.ToBoolean(dataRow["IsCtrlCaptionRequired"]);
          }
          if (dataRow["DealerType"] != DBNull.Value)
          {
            _dealerType_ForMCX = Convert.ToString(dataRow["DealerType"]);
          }
          if (dataRow["Validity"] != DBNull.Value)
          {
            _validity_ForMCX = Convert.ToString(dataRow["Validity"]);
          }
          if (dataRow["Ordercategory"] != DBNull.Value)
          {
            _orderCategory_ForMCX = dataRow["Ordercategory"].ToString();
          }
          if (dataRow["MarginOrDelivery"] != DBNull.Value)
          {
            _marginOrDelivery_ForMCX = dataRow["MarginOrDelivery"].ToString();
          }
          if (dataRow["IsAlertBanScrip"] != DBNull.Value)
          {
            // This loader passes IsAlertBanScrip straight to Convert.ToBoolean, so the text
            // "true"/"false" works here without rewriting. A numeric string such as "1" throws.
            _isAlertBanScrip_ForMCX = Convert.ToBoolean(dataRow["IsAlertBanScrip"]);
          }
          // Unlike the table loader, an empty string in this column is not read as false:
          // Convert.ToBoolean throws on it and the columns after it are skipped. The IsDiscloseQty
          // column below behaves the same way.
          if (dataRow["IsAutoLoginIdForPro"] != DBNull.Value)
          {
              _IsAutoFillLoginIdForPRO = Convert.ToBoolean(dataRow["IsAutoLoginIdForPro"]); 
          }
          if (dataRow["IsSkipClientForRetainLastClient"] != DBNull.Value)
          {
              _isSkipClientforRetainlastClient_ForMCX = Convert.ToBoolean(dataRow["IsSkipClientForRetainLastClient"]); 
          }
          if (dataRow["DisclosedQty"] != DBNull.Value)
          {
            _DisclosedQtyMCX = Convert.ToInt32(dataRow["DisclosedQty"]);
          }
          if (dataRow["IsSkipTabRequired"] != DBNull.Value)
          {
              _IsSkipTabRequired_MCX = Convert.ToBoolean(dataRow["IsSkipTabRequired"]); 
          }
          if (dataRow["IsDiscloseQty"] != DBNull.Value)
          {
              _IsSkipTradingAcc_ForMCX = Convert.ToBoolean(dataRow["IsDiscloseQty"]); 
          }
          // These columns are read without a DBNull check, and only the pair for the current
          // trading source has to exist. A DBNull value throws InvalidCastException and shows the
          // error. Because this is the last step, every earlier field is already set by then.
          // Unlike every other field in this loader, the two fields are always overwritten once
          // this point is reached.
          if (ConfigurationService.getTradingSource().Trim().Equals("7"))
          {
            _IsOneTouchSmartSLModify_MCX = Convert.ToBoolean(dataRow["FTLiteOneTouchSmartSLModify"]);
            _IsOrderSlicingMaxSingleOrderQty_MCX = Convert.ToBoolean(dataRow["FTLiteOrderSlicingMaxSingleOrderQty"]);
          }
          else
          {
            _IsOneTouchSmartSLModify_MCX = Convert.ToBoolean(dataRow["OneTouchSmartSLModify"]);
            _IsOrderSlicingMaxSingleOrderQty_MCX = Convert.ToBoolean(dataRow["OrderSlicingMaxSingleOrderQty"]);
          }
        }
      }
      catch (Exception exception)
      {
        // A null row skips the body and changes nothing. A failure shows only the exception text,
        // which need not name the column, and the method returns normally.
        MessageBox.Show(exception.Message, "EltaDor");
      }
    }
   }
}
