/*
 * Loads the BSEEQ order preferences into static fields of PreferencesController from one of two
 * stored layouts. PopulateOrderPreferences_ForBSEEQ reads a key/value table, one preference per
 * row in PreferenceKey and PreferenceValue columns, and turns integer text into flags with a
 * greater-than-zero test. PopulateOrderPreferences_ForBSEEQ1 reads a single row with one column
 * per preference and converts flags with Convert.ToBoolean. The two loaders fill largely the same
 * fields, so for each preference the last call that sets it wins, and preferences a call does not
 * set keep their earlier values. Errors are shown in a message box and are not passed back to the
 * caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.Utility;

namespace EltaDor.Framework.Controllers
{
    /// <summary>
    /// This class is used to set trading preferences
    /// </summary>
    public static partial class PreferencesController
    {
        /// <summary>
        /// Populates the BSEEQ order preferences from preference key/value rows
        /// </summary>
        /// <param name="ordertable"></param>
        public static void PopulateOrderPreferences_ForBSEEQ(DataTable ordertable)
        {
            // Every failure, from a missing column to a value that does not convert, is caught
            // and shown in a message box instead of being thrown. A failing row is skipped, and
            // the loop goes on with the next row.
            try
            {
                // A null table, a null row collection or zero rows does nothing at all. No field
                // changes and no message is shown, so every preference keeps the value it already
                // had.
                if (ordertable != null && ordertable.Rows != null && ordertable.Rows.Count > 0)
                {
                    // Rows are read in table order, and a later row with the same key overwrites
                    // an earlier one. For example, MinOrderQty rows of 10 and then 25 leave 25.
                    // RetainLastclientID is the exception, because it keeps the first non-empty
                    // value.
                    foreach (DataRow dataRow in ordertable.Rows)
                    {
                        if (dataRow != null)
                        {
                            // This inner try isolates each row. When one row fails to convert, its
                            // message is shown, the field it targets stays as it was, and the loop
                            // still reads the rows after it.
                            try
                            {
                            // Keys must match exactly, including case, and any key not listed
                            // falls to default and is ignored. If the PreferenceKey column is
                            // absent, every row throws, so one message box appears for each row.
                            switch (dataRow["PreferenceKey"].ToString())
                            {
                                case "MarketSegmentID":
                                    // Convert.ToInt32 on the object parses whole-number text such
                                    // as "2". Empty text or a DBNull value throws, so the row is
                                    // skipped and the field is left unchanged.
                                    _marketSegmentID_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;

                                case "IsPrintOrderConfirmations":
                                    // A flag is true only for a positive integer. For example, "1"
                                    // gives true, while "0" or "-1" gives false. Text such as
                                    // "true" throws a FormatException, which skips that row.
                                    _isPrintOrderConfirmations_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "IsPrintTradeConfirmations":
                                    _isPrintTradeConfirmations_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "IsMTMOnlineCalculation":
                                    _isMTMOnlineCalculation_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    // One stored value drives two fields, so the touch-line MTM
                                    // flag always equals the online MTM flag after this key is
                                    // read. The single-row loader below sets only the online flag.
                                    _isMTMCalculationUsingTouchLine = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "MarginOrDelivery":
                                    // Text preferences go through Convert.ToString, which returns
                                    // an empty string for a DBNull value instead of throwing. An
                                    // empty value under these keys therefore clears the field
                                    // rather than skipping the row.
                                    _marginOrDelivery_ForBSEEQ = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;

                                case "Validity":
                                    _validity_ForBSEEQ = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;

                                case "IsFreshOrder":
                                    // For trading source "7" together with the Company_CALVITIX
                                    // member, fresh orders are always switched off, whatever the
                                    // stored value is. The same check is repeated below for
                                    // modification, market orders and cancellation.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        // When this lock applies, the stored value is never
                                        // converted, so a malformed value for this key raises no
                                        // message.
                                        _isFreshOrder_ForBSEEQ = false;
                                    }
                                    else
                                    {
                                        _isFreshOrder_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;

                                case "IsOrderDetails":
                                    _isOrderDetails_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "IsOrderModification":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        _isOrderModification_ForBSEEQ = false;
                                    }
                                    else
                                    {
                                        _isOrderModification_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;

                                case "IsMarketOrder":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        _isMarketOrder_ForBSEEQ = false;
                                    }
                                    else
                                    {
                                        _isMarketOrder_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;

                                case "IsOrderCancellation":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        _isOrderCancellation_ForBSEEQ = false;
                                    }
                                    else
                                    {
                                        _isOrderCancellation_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;

                                case "IsUseMinOrderQty":
                                    _isUseMinOrderQty_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "IsSetDefaultButtonAsYesForOrdersAlertMsg":
                                    _isSetDefaultButtonAsYesForOrdersAlertMsg_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "IsUseDerivativeMinOrder":
                                    _isUseDerivativeMinOrder_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "MinOrderQty":
                                    // MinOrderQty is stored whether IsUseMinOrderQty is on or off.
                                    // The flag and the quantity are independent here, and only
                                    // code that reads them can combine them.
                                    _minOrderQty_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;

                                case "IsSetDefaultButtonAsYesForOrdersAfterMarketClosed":
                                    _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "QtyAlert":
                                    _qtyAlert_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;

                                case "IsMarketOrderWithProt":
                                    _isMarketOrderWithProt_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "MarketOrderWithProt":
                                    // The protection flag and its integer value come from separate
                                    // keys and are stored independently. A value is kept even when
                                    // the flag row is absent or zero.
                                    _marketOrderWithProt_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;

                                case "PriceAlertPercentage":
                                    _priceAlertPercentage_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;

                                case "ValueAlert":
                                    // ValueAlert is the only preference converted to double, so
                                    // "1500.75" keeps its fraction. The same text under an integer
                                    // key such as QtyAlert would throw and skip that row.
                                    _valueAlert_ForBSEEQ = Convert.ToDouble(dataRow["PreferenceValue"]);
                                    break;

                                case "TheoreticalAlertPercentage":
                                    _theoreticalAlertPercentage_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;

                                case "ProOrCli":
                                    _proOrCli_ForBSEEQ = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;

                                case "IsRetainLastClientID":
                                    _isRetainLastClientID_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "IsPrefixWithSubBrokerID":
                                    // The IsPrefixWithSubBrokerID key fills
                                    // _isPrefixWithClientID_ForBSEEQ, and PrefixSubBrokerIDWith
                                    // fills _prefixClientIDWith_ForBSEEQ. The single-row loader
                                    // maps its columns to the same two fields.
                                    _isPrefixWithClientID_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "PrefixSubBrokerIDWith":
                                    _prefixClientIDWith_ForBSEEQ = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;

                                case "ScripCodePrefix":
                                    _scripCodePrefix_ForBSEEQ = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;

                                case "IsAlertMsgT":
                                    _isAlertMsgT_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "IsAlertBanScrip":
                                    // Unlike the other flags, this key also accepts "true" or
                                    // "false" in any case. That text is first written back into
                                    // the caller's DataRow as "1" or "0", so this call changes the
                                    // input table. Any other text, such as "yes", still throws and
                                    // skips the row.
                                    if (dataRow["PreferenceValue"].ToString().ToLower().Equals("true"))
                                        dataRow["PreferenceValue"] = "1";
                                    else if (dataRow["PreferenceValue"].ToString().ToLower().Equals("false"))
                                        dataRow["PreferenceValue"] = "0";

                                    _isAlertBanScrip_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "IsAutoLoginIdForPro":
                                    // An empty value, or a DBNull that Convert.ToString turns into
                                    // empty text, gives false instead of a conversion error. The
                                    // result goes to _IsAutoFillLoginIdForPRO, which the
                                    // single-row loader also sets.
                                    if (!string.IsNullOrEmpty(Convert.ToString(dataRow["PreferenceValue"])))
                                    {
                                        _IsAutoFillLoginIdForPRO = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    else
                                    {
                                        _IsAutoFillLoginIdForPRO = false;
                                    }
                                    break;

                                case "IsRetainUserRemarks":
                                    _isRetainUserRemarks_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "RetainUserRemarks":
                                    _retainUserRemarks_ForBSEEQ = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;

                                case "RetainLastclientID":
                                    // The stored last client ID only seeds the field. Once the
                                    // field holds any non-empty value, later rows and later calls
                                    // of either loader leave it alone. For example, if it already
                                    // holds "A1", a row with "B2" changes nothing.
                                    if (string.IsNullOrEmpty(_retainLastclientID_ForBSEEQ))
                                    {
                                        _retainLastclientID_ForBSEEQ = Convert.ToString(dataRow["PreferenceValue"]);
                                    }
                                    break;

                                case "IsCtrlCaptionRequired":
                                    _isCtrlCaptionRequired_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "DealerType":
                                    _dealerType_ForBSEEQ = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;

                                case "IsFullParticipant":
                                    _isFullParticipant_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "Ordercategory":
                                    _orderCategory_ForBSEEQ = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;

                                case "IsDiscloseQty":
                                    // An empty value leaves disclosed quantity off instead of
                                    // failing the conversion and skipping the row.
                                    if (!string.IsNullOrEmpty(dataRow["PreferenceValue"].ToString()))
                                    {
                                        _IsDiscloseQty_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    else
                                    {
                                        _IsDiscloseQty_ForBSEEQ = false;
                                    }
                                    break;

                                case "IsSkipClientForRetainLastClient":
                                    _isSkipClientforRetainlastClient_ForBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "DisclosedQty":
                                    // DisclosedQty is stored whether IsDiscloseQty is on, off or
                                    // empty, because the two fields are filled independently.
                                    _DisclosedQtyBSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;

                                case "IsSkipTabRequired":
                                    _IsSkipTabRequired_BSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "FTLiteOneTouchSmartSLModify":
                                    // The FTLite key and the plain key both write
                                    // _IsOneTouchSmartSLModify_BSEEQ, and the trading source
                                    // decides which key counts. For source "7" only the FTLite key
                                    // is read; for any other source only the plain key is read. So
                                    // row order between the two never matters, and the ignored
                                    // key's value is not converted.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        _IsOneTouchSmartSLModify_BSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;

                                case "OneTouchSmartSLModify":
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        _IsOneTouchSmartSLModify_BSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;

                                case "FTLiteOrderSlicingMaxSingleOrderQty":
                                    // This uses the same pairing as the one-touch keys: the FTLite
                                    // key counts only for trading source "7", and the plain key
                                    // counts only otherwise. Both write
                                    // _IsOrderSlicingMaxSingleOrderQty_BSEEQ.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        _IsOrderSlicingMaxSingleOrderQty_BSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;

                                case "OrderSlicingMaxSingleOrderQty":
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        _IsOrderSlicingMaxSingleOrderQty_BSEEQ = Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;

                                // Unknown keys are ignored without a message, so a misspelled key
                                // leaves its field at its previous value.
                                default:
                                    break;
                            }
                            }
                            catch (Exception ex)
                            {
                                // The message holds only the exception text, not the key, so it
                                // does not say which row failed. The loop then continues with the
                                // next row.
                                MessageBox.Show(ex.Message, @"EltaDor");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This catches only what escapes the per-row try. Row conversions are handled
                // inside the loop, so they never reach this point.
                MessageBox.Show(ex.Message, @"EltaDor");
            }
        }
        /// <summary>
        /// Loads the same preferences from one row whose columns are named after the preference
        /// keys. Each column is tested for DBNull first, so a null column keeps the field's
        /// previous value. Everything runs inside one try, so the first failure stops the rest. For
        /// example, if QtyAlert holds "1.5", the fields before it are already set and every field
        /// after it keeps its old value.
        /// </summary>
        public static void PopulateOrderPreferences_ForBSEEQ1(DataRow dataRow)
        {
            try
            {
                if (dataRow != null)
                {
                    // Reading a column that the row's table lacks throws ArgumentException, which
                    // ends the whole load. The row therefore has to carry every column read here.
                    if (dataRow["MarketSegmentID"] != DBNull.Value)
                    {
                        // Integer columns are converted through their text. A value of 3 or "3"
                        // succeeds, while "3.5" throws FormatException and stops the load.
                        _marketSegmentID_ForBSEEQ = Convert.ToInt32(dataRow["MarketSegmentID"].ToString());
                    }

                    if (dataRow["IsPrintOrderConfirmations"] != DBNull.Value)
                    {
                        // Flags here use Convert.ToBoolean, not the greater-than-zero test of the
                        // key/value loader. A bool column gives its value, and a numeric column
                        // gives true for any non-zero value, so -1 gives true here but false in
                        // the other loader. Text must be "True" or "False" in any case, and text
                        // "1" throws FormatException.
                        _isPrintOrderConfirmations_ForBSEEQ = Convert.ToBoolean(dataRow["IsPrintOrderConfirmations"]);
                    }

                    if (dataRow["IsPrintTradeConfirmations"] != DBNull.Value)
                    {
                        _isPrintTradeConfirmations_ForBSEEQ = Convert.ToBoolean(dataRow["IsPrintTradeConfirmations"]);
                    }

                    if (dataRow["IsMTMOnlineCalculation"] != DBNull.Value)
                    {
                        // Only the online MTM flag is set here. _isMTMCalculationUsingTouchLine
                        // keeps its prior value, whereas the key/value loader sets both fields
                        // from one value.
                        _isMTMOnlineCalculation_ForBSEEQ = Convert.ToBoolean(dataRow["IsMTMOnlineCalculation"]);
                    }

                    if (dataRow["MarginOrDelivery"] != DBNull.Value)
                    {
                        _marginOrDelivery_ForBSEEQ = dataRow["MarginOrDelivery"].ToString();
                    }

                    if (dataRow["Validity"] != DBNull.Value)
                    {
                        _validity_ForBSEEQ = dataRow["Validity"].ToString();
                    }

                    if (dataRow["IsFreshOrder"] != DBNull.Value)
                    {
                        // The same lock as in the key/value loader applies here. For trading
                        // source "7" with the Company_CALVITIX member, these order actions are
                        // always off.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            // When the lock applies, the column is never converted, so a value
                            // that Convert.ToBoolean would reject raises no message.
                            _isFreshOrder_ForBSEEQ = false;
                        }
                        else
                        {
                            _isFreshOrder_ForBSEEQ = Convert.ToBoolean(dataRow["IsFreshOrder"]);
                        }
                    }

                    if (dataRow["IsOrderDetails"] != DBNull.Value)
                    {
                        _isOrderDetails_ForBSEEQ = Convert.ToBoolean(dataRow["IsOrderDetails"]);
                    }

                    if (dataRow["IsOrderModification"] != DBNull.Value)
                    {
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isOrderModification_ForBSEEQ = false;
                        }
                        else
                        {
                            _isOrderModification_ForBSEEQ = Convert.ToBoolean(dataRow["IsOrderModification"]);
                        }
                    }

                    if (dataRow["IsMarketOrder"] != DBNull.Value)
                    {
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isMarketOrder_ForBSEEQ = false;
                        }
                        else
                        {
                            _isMarketOrder_ForBSEEQ = Convert.ToBoolean(dataRow["IsMarketOrder"]);
                        }
                    }

                    if (dataRow["IsOrderCancellation"] != DBNull.Value)
                    {
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isOrderCancellation_ForBSEEQ = false;
                        }
                        else
                        {
                            _isOrderCancellation_ForBSEEQ = Convert.ToBoolean(dataRow["IsOrderCancellation"]);
                        }
                    }

                    if (dataRow["IsUseMinOrderQty"] != DBNull.Value)
                    {
                        _isUseMinOrderQty_ForBSEEQ = Convert.ToBoolean(dataRow["IsUseMinOrderQty"]);
                    }

                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"] != DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAlertMsg_ForBSEEQ = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"]);
                    }

                    if (dataRow["IsUseDerivativeMinOrder"] != DBNull.Value)
                    {
                        _isUseDerivativeMinOrder_ForBSEEQ = Convert.ToBoolean(dataRow["IsUseDerivativeMinOrder"]);
                    }

                    if (dataRow["MinOrderQty"] != DBNull.Value)
                    {
                        _minOrderQty_ForBSEEQ = Convert.ToInt32(dataRow["MinOrderQty"].ToString());
                    }

                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"] != DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForBSEEQ = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"]);
                    }

                    if (dataRow["QtyAlert"] != DBNull.Value)
                    {
                        _qtyAlert_ForBSEEQ = Convert.ToInt32(dataRow["QtyAlert"].ToString());
                    }

                    if (dataRow["IsMarketOrderWithProt"] != DBNull.Value)
                    {
                        _isMarketOrderWithProt_ForBSEEQ = Convert.ToBoolean(dataRow["IsMarketOrderWithProt"]);
                    }

                    if (dataRow["MarketOrderWithProt"] != DBNull.Value)
                    {
                        _marketOrderWithProt_ForBSEEQ = Convert.ToInt32(dataRow["MarketOrderWithProt"].ToString());
                    }

                    if (dataRow["PriceAlertPercentage"] != DBNull.Value)
                    {
                        _priceAlertPercentage_ForBSEEQ = Convert.ToInt32(dataRow["PriceAlertPercentage"].ToString());
                    }

                    if (dataRow["ValueAlert"] != DBNull.Value)
                    {
                        _valueAlert_ForBSEEQ = Convert.ToDouble(dataRow["ValueAlert"]);
                    }

                    if (dataRow["TheoreticalAlertPercentage"] != DBNull.Value)
                    {
                        // Unlike most integer columns, this one is converted from the object
                        // itself rather than its text. A double or decimal value such as 2.5 is
                        // rounded to the nearest even integer, giving 2, while text "2.5" still
                        // throws. DisclosedQty below is converted the same way.
                        _theoreticalAlertPercentage_ForBSEEQ = Convert.ToInt32(dataRow["TheoreticalAlertPercentage"]);
                    }

                    if (dataRow["ProOrCli"] != DBNull.Value)
                    {
                        _proOrCli_ForBSEEQ = dataRow["ProOrCli"].ToString();
                    }

                    if (dataRow["IsRetainLastClientID"] != DBNull.Value)
                    {
                        _isRetainLastClientID_ForBSEEQ = Convert.ToBoolean(dataRow["IsRetainLastClientID"]);
                    }

                    if (dataRow["IsPrefixWithSubBrokerID"] != DBNull.Value)
                    {
                        _isPrefixWithClientID_ForBSEEQ = Convert.ToBoolean(dataRow["IsPrefixWithSubBrokerID"]);
                    }

                    if (dataRow["PrefixSubBrokerIDWith"] != DBNull.Value)
                    {
                        _prefixClientIDWith_ForBSEEQ = dataRow["PrefixSubBrokerIDWith"].ToString();
                    }

                    if (dataRow["ScripCodePrefix"] != DBNull.Value)
                    {
                        _scripCodePrefix_ForBSEEQ = dataRow["ScripCodePrefix"].ToString();
                    }

                    if (dataRow["IsAlertMsgT"] != DBNull.Value)
                    {
                        _isAlertMsgT_ForBSEEQ = Convert.ToBoolean(dataRow["IsAlertMsgT"]);
                    }

                    if (dataRow["IsAlertBanScrip"] != DBNull.Value)
                    {
                        _isAlertBanScrip_ForBSEEQ = Convert.ToBoolean(dataRow["IsAlertBanScrip"]);
                    }

                    if (dataRow["IsRetainUserRemarks"] != DBNull.Value)
                    {
                        _isRetainUserRemarks_ForBSEEQ = Convert.ToBoolean(dataRow["IsRetainUserRemarks"]);
                    }

                    if (dataRow["RetainUserRemarks"] != DBNull.Value)
                    {
                        _retainUserRemarks_ForBSEEQ = Convert.ToString(dataRow["RetainUserRemarks"]);
                    }

                    // As in the key/value loader, a value already held is never replaced. Both
                    // tests must pass: the column must not be DBNull and the field must still be
                    // empty.
                    if (dataRow["RetainLastclientID"] != DBNull.Value && string.IsNullOrEmpty(_retainLastclientID_ForBSEEQ))
                    {
                        _retainLastclientID_ForBSEEQ = Convert.ToString(dataRow["RetainLastclientID"]);
                    }

                    if (dataRow["IsCtrlCaptionRequired"] != DBNull.Value)
                    {
                        _isCtrlCaptionRequired_ForBSEEQ = Convert.ToBoolean(dataRow["IsCtrlCaptionRequired"]);
                    }

                    if (dataRow["DealerType"] != DBNull.Value)
                    {
                        _dealerType_ForBSEEQ = Convert.ToString(dataRow["DealerType"]);
                    }

                    if (dataRow["IsFullParticipant"] != DBNull.Value)
                    {
                        _isFullParticipant_ForBSEEQ = Convert.ToBoolean(dataRow["IsFullParticipant"]);
                    }

                    if (dataRow["Ordercategory"] != DBNull.Value)
                    {
                        _orderCategory_ForBSEEQ = dataRow["Ordercategory"].ToString();
                    }

                    if (dataRow["IsDiscloseQty"] != DBNull.Value)
                    {
                        _IsDiscloseQty_ForBSEEQ = Convert.ToBoolean(dataRow["IsDiscloseQty"]);
                    }

                    // A DBNull column keeps the previous value here. In the key/value loader, an
                    // empty value sets this field to false instead.
                    if (dataRow["IsAutoLoginIdForPro"] != DBNull.Value)
                    {
                        _IsAutoFillLoginIdForPRO = Convert.ToBoolean(dataRow["IsAutoLoginIdForPro"]);
                    }

                    if (dataRow["IsSkipClientForRetainLastClient"] != DBNull.Value)
                    {
                        _isSkipClientforRetainlastClient_ForBSEEQ = Convert.ToBoolean(dataRow["IsSkipClientForRetainLastClient"]);
                    }

                    if (dataRow["DisclosedQty"] != DBNull.Value)
                    {
                        _DisclosedQtyBSEEQ = Convert.ToInt32(dataRow["DisclosedQty"]);
                    }

                    if (dataRow["IsSkipTabRequired"] != DBNull.Value)
                    {
                        _IsSkipTabRequired_BSEEQ = Convert.ToBoolean(dataRow["IsSkipTabRequired"]);
                    }

                    // These four columns are read without a DBNull check, and the trading source
                    // picks which pair is read, so only that pair needs to exist. A DBNull in the
                    // chosen pair makes Convert.ToBoolean throw InvalidCastException, which is
                    // shown as a message. Because this is the last step, every earlier field is
                    // already set by then.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        _IsOneTouchSmartSLModify_BSEEQ = Convert.ToBoolean(dataRow["FTLiteOneTouchSmartSLModify"]);
                        _IsOrderSlicingMaxSingleOrderQty_BSEEQ = Convert.ToBoolean(dataRow["FTLiteOrderSlicingMaxSingleOrderQty"]);
                    }
                    else
                    {
                        _IsOneTouchSmartSLModify_BSEEQ = Convert.ToBoolean(dataRow["OneTouchSmartSLModify"]);
                        _IsOrderSlicingMaxSingleOrderQty_BSEEQ = Convert.ToBoolean(dataRow["OrderSlicingMaxSingleOrderQty"]);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown and swallowed, so the caller gets no signal that the load
                // stopped part way. Fields set before the failure keep their new values.
                MessageBox.Show(ex.Message, @"EltaDor");
            }
        }
    }
}
