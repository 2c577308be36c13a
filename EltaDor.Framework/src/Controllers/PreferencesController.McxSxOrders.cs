/*
 * Loads the MCXSX order preferences into static fields of PreferencesController, from one of two
 * data shapes. The first method walks a key/value table, switching on each row's PreferenceKey and
 * converting its PreferenceValue. The second reads a single wide row with one column per
 * preference and skips DBNull columns. Both write the same fields, so the method that runs last
 * decides any preference it sets, apart from RetainLastclientID, which the key/value path fills
 * only while it is still empty. Neither method returns a status, and both consult
 * ConfigurationService for the trading source and member id, which can force some order
 * permissions to false.
 */
using EltaDor.Utility;
using System;
using System.Data;
using System.Windows.Forms;
namespace EltaDor.Framework.Controllers
{
    public static partial class PreferencesController
    {

        #region MCXSXPreferences

        /// <summary>
        /// Populates the order preferences_ F o r_ M CXSX.
        /// </summary>
        /// <param name="ordertable">The ordertable.</param>
        public static void PopulateOrderPreferences_ForMCXSX(DataTable ordertable)
        {
            // An exception from one row is shown and that row is skipped. Later rows are still
            // read. The error is only shown, not rethrown, so the caller cannot tell that a row
            // failed.
            try
            {
                // A null table, a null row collection or zero rows leaves every field at its
                // previous value. Nothing is reset before reading, so preferences absent from the
                // table also keep whatever an earlier call stored.
                if (ordertable != null && ordertable.Rows != null && ordertable.Rows.Count > 0)
                {
                    
                    // Rows are applied in table order, so if the same key appears twice the later
                    // row overwrites the earlier one, except for RetainLastclientID below. Keys
                    // that match no case are ignored, since the switch has no default.
                    foreach (DataRow dataRow in ordertable.Rows)
                    {
                        if (dataRow != null)
                        {
                            try
                            {
                            // The key match is exact and case-sensitive, so "ordercategory" would
                            // not match "Ordercategory". A DBNull key becomes an empty string and
                            // matches no case. A table without a PreferenceKey column makes every
                            // row throw ArgumentException, so the message box appears once per
                            // row.
                            switch (dataRow["PreferenceKey"].ToString())
                            {
                                // Each case reads PreferenceValue by column name, so a table
                                // without that column makes every row with a known key throw
                                // ArgumentException.
                                case "MarketSegmentID":
                                    // Convert.ToInt32 throws OverflowException for values outside
                                    // the Int32 range, and that row is skipped.
                                    _marketSegmentID_ForMCXSX = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                                // Flag keys store an integer. Any value above zero is true and
                                // zero or a negative value is false, so "2" gives true and "-1"
                                // gives false. A DBNull value throws InvalidCastException, and an
                                // empty string or text such as "true" throws FormatException. In
                                // each of those cases the flag keeps its prior value.
                                case "IsPrintOrderConfirmations":
                                    _isPrintOrderConfirmations_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "IsPrintTradeConfirmations":
                                    _isPrintTradeConfirmations_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "IsMTMOnlineCalculation":
                                    _isMTMOnlineCalculation_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                // String keys go through Convert.ToString, so a DBNull value is
                                // stored as an empty string instead of throwing.
                                case "MarginOrDelivery":
                                    _marginOrDelivery_ForMCXSX = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "Validity":
                                    _validity_ForMCXSX = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "IsFreshOrder":
                                    // When the trimmed trading source is "7" and the member id
                                    // equals the ConfigurationService constant it is compared
                                    // with, fresh orders are forced off whatever the stored value.
                                    // The value is then not parsed, so even a malformed value
                                    // cannot make this row fail.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        _isFreshOrder_ForMCXSX = false;
                                    }
                                    else
                                    {
                                        _isFreshOrder_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    }
                                    break;
                                case "IsOrderDetails":
                                    _isOrderDetails_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "IsOrderModification":
                                    // The same trading-source and member-id rule as IsFreshOrder
                                    // applies, forcing order modification off for that
                                    // combination.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        _isOrderModification_ForMCXSX = false;
                                    }
                                    else
                                    {
                                        _isOrderModification_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    }
                                    break;
                                case "IsMarketOrder":
                                    // The same rule forces market orders off for trading source
                                    // "7" with the matching member id.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        _isMarketOrder_ForMCXSX = false;
                                    }
                                    else
                                    {
                                        _isMarketOrder_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    }
                                    break;
                                case "IsOrderCancellation":
                                    // The same rule forces order cancellation off for that
                                    // combination, again without parsing the stored value.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        _isOrderCancellation_ForMCXSX = false;
                                    }
                                    else
                                    {
                                        _isOrderCancellation_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    }
                                    break;
                                case "IsUseMinOrderQty":
                                    _isUseMinOrderQty_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "IsSetDefaultButtonAsYesForOrdersAlertMsg":
                                    _isSetDefaultButtonAsYesForOrdersAlertMsg_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "IsUseDerivativeMinOrder":
                                    _isUseDerivativeMinOrder_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                // MinOrderQty, QtyAlert, MarketOrderWithProt, PriceAlertPercentage
                                // and TheoreticalAlertPercentage are plain Int32 conversions with
                                // no range check, so zero or negative values are stored as given.
                                case "MinOrderQty":
                                    _minOrderQty_ForMCXSX = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                                case "IsSetDefaultButtonAsYesForOrdersAfterMarketClosed":
                                    _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "QtyAlert":
                                    _qtyAlert_ForMCXSX = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                                case "IsMarketOrderWithProt":
                                    _isMarketOrderWithProt_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "MarketOrderWithProt":
                                    _marketOrderWithProt_ForMCXSX = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                                case "PriceAlertPercentage":
                                    _priceAlertPercentage_ForMCXSX = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                                case "ValueAlert":
                                    // ValueAlert is a double, and a string value is parsed with
                                    // the current culture. The decimal separator must therefore
                                    // match that culture, for example "1.5" under a culture that
                                    // uses a comma is not read as one and a half.
                                    _valueAlert_ForMCXSX = Convert.ToDouble(dataRow["PreferenceValue"]);
                                    break;
                                case "TheoreticalAlertPercentage":
                                    _theoreticalAlertPercentage_ForMCXSX = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                                case "ProOrCli":
                                    _proOrCli_ForMCXSX = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "IsRetainLastClientID":
                                    _isRetainLastClientID_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "IsPrefixWithSubBrokerID":
                                    _isPrefixWithClientID_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "PrefixSubBrokerIDWith":
                                    _prefixClientIDWith_ForMCXSX = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "ScripCodePrefix":
                                    _scripCodePrefix_ForMCXSX = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "IsRetainUserRemarks":
                                    _isRetainUserRemarks_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "RetainUserRemarks":
                                    _retainUserRemarks_ForMCXSX = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "RetainLastclientID":
                                    // Unlike every other key, this one is written only while the
                                    // field is null or empty, so the first non-empty value wins.
                                    // With rows "C1" then "C2" the field ends as "C1". A value
                                    // already set by an earlier call or by
                                    // PopulateOrderPreferences_ForMCXSX1 is never replaced here.
                                    // An empty value leaves the field empty and lets a later row
                                    // fill it.
                                    if (string.IsNullOrEmpty(_retainLastclientID_ForMCXSX))
                                    {
                                        _retainLastclientID_ForMCXSX = Convert.ToString(dataRow["PreferenceValue"]);
                                    }
                                    break;
                                case "IsCtrlCaptionRequired":
                                    _isCtrlCaptionRequired_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "DealerType":
                                    _dealerType_ForMCXSX = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "IsFullParticipant":
                                    _isFullParticipant_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "Ordercategory":
                                    _orderCategory_ForMCXSX = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "IsDiscloseQty":
                                    // The empty-string check yields false for a DBNull or empty
                                    // value instead of throwing as the unguarded flag keys do;
                                    // DBNull.ToString gives an empty string.
                                    _IsSkipTradingAcc_ForMCXSX = !string.IsNullOrEmpty(dataRow["PreferenceValue"].ToString()) ? (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false) : false;
                                    break;
                                case "IsAlertBanScrip":
                                    // Text values are accepted here as well. ToLower makes the
                                    // check case-insensitive, so "True" or "FALSE" is rewritten as
                                    // "1" or "0" before the integer test. Any other text, such as
                                    // "yes", is left alone and makes Convert.ToInt32 throw.
                                    if (dataRow["PreferenceValue"].ToString().ToLower().Equals("true"))
                                    {
                                        // This writes back into the caller's DataTable, so the
                                        // row's PreferenceValue stays "1" afterwards and an
                                        // unchanged row's RowState becomes Modified.
                                        dataRow["PreferenceValue"] = "1";
                                    }
                                    else if (dataRow["PreferenceValue"].ToString().ToLower().Equals("false"))
                                    {
                                        dataRow["PreferenceValue"] = "0";
                                    }
                                    _isAlertBanScrip_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "IsAutoLoginIdForPro":
                                    // This uses the same empty guard as IsDiscloseQty, so a DBNull
                                    // or empty value yields false rather than an exception.
                                    _IsAutoFillLoginIdForPRO = !string.IsNullOrEmpty(Convert.ToString(dataRow["PreferenceValue"])) ? ((Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false)) : false;
                                    break;
                                case "IsSkipClientForRetainLastClient":
                                    _isSkipClientforRetainlastClient_ForMCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "IsSkipTabRequired":
                                    _IsSkipTabRequired_MCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                // Each of the two settings here has a pair of keys that write one
                                // field, and the trading source picks which key counts. For source
                                // "7" only the FTLite key is applied and the plain key's row is
                                // ignored, and for any other source the reverse. Row order between
                                // the pair therefore does not matter.
                                case "FTLiteOneTouchSmartSLModify":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        _IsOneTouchSmartSLModify_MCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "OneTouchSmartSLModify":
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        _IsOneTouchSmartSLModify_MCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "FTLiteOrderSlicingMaxSingleOrderQty":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        _IsOrderSlicingMaxSingleOrderQty_MCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "OrderSlicingMaxSingleOrderQty":
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        _IsOrderSlicingMaxSingleOrderQty_MCXSX = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                // DisclosedQty is a quantity, not a flag, so the integer is stored
                                // as is with no sign or range check.
                                case "DisclosedQty":
                                    _DisclosedQtyMCXSX = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                                    
                            }
                            }
                            catch (Exception rowEx)
                            {
                                MessageBox.Show(rowEx.Message, "EltaDor");
                            }
                        }
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Only exceptions raised outside the per-row handler reach here, such as failures
                // while enumerating the rows. Conversion errors in a row are handled by the inner
                // catch.
                MessageBox.Show(ex.Message, "EltaDor");
            }
        }
        /// <summary>
        /// Populates the order preferences from a single row holding one column per preference.
        /// </summary>
        /// <param name="dataRow"></param>
        public static void PopulateOrderPreferences_ForMCXSX1(DataRow dataRow)
        {
            // One try covers all columns, so the first failing column stops the rest. Fields
            // before it are already updated and fields after it keep their old values. For
            // example, a bad QtyAlert leaves MinOrderQty set but ValueAlert and every later column
            // untouched.
            try
            {
                // A null row does nothing. Each column is looked up by name, so the row's table
                // must have every column read below, and a missing one throws ArgumentException
                // and ends reading.
                if (dataRow != null)
                {
                    // DBNull columns are skipped and keep the field's earlier value, which lets a
                    // partially filled row be laid over preferences loaded before.
                    if (dataRow["MarketSegmentID"] != DBNull.Value)
                    {
                        // Integer columns go through ToString and then Convert.ToInt32, so the
                        // value must print as a plain integer. A long 25 becomes "25" and parses,
                        // while a decimal 25.5 becomes "25.5" and throws FormatException.
                        _marketSegmentID_ForMCXSX = Convert.ToInt32(dataRow["MarketSegmentID"].ToString());
                    }

                    if (dataRow["IsPrintOrderConfirmations"] != DBNull.Value)
                    {
                        // Flag columns use Convert.ToBoolean. A bool column maps directly, and a
                        // numeric column gives true for any non-zero value, so -1 is true here but
                        // false in the key/value path. A string must be "True" or "False" in any
                        // letter case, and "1" as text throws FormatException.
                        _isPrintOrderConfirmations_ForMCXSX = Convert.ToBoolean(dataRow["IsPrintOrderConfirmations"]);
                    }

                    if (dataRow["IsPrintTradeConfirmations"] != DBNull.Value)
                    {
                        _isPrintTradeConfirmations_ForMCXSX = Convert.ToBoolean(dataRow["IsPrintTradeConfirmations"]);
                    }

                    if (dataRow["IsMTMOnlineCalculation"] != DBNull.Value)
                    {
                        _isMTMOnlineCalculation_ForMCXSX = Convert.ToBoolean(dataRow["IsMTMOnlineCalculation"]);
                    }

                    if (dataRow["MarginOrDelivery"] != DBNull.Value)
                    {
                        _marginOrDelivery_ForMCXSX = dataRow["MarginOrDelivery"].ToString();
                    }

                    if (dataRow["Validity"] != DBNull.Value)
                    {
                        _validity_ForMCXSX = dataRow["Validity"].ToString();
                    }

                    if (dataRow["IsFreshOrder"] != DBNull.Value)
                    {
                        // This follows the same rule as the key/value path: for trading source "7"
                        // with the matching member id, fresh orders are forced off without
                        // converting the column.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isFreshOrder_ForMCXSX = false;
                        }
                        else
                        {
                            _isFreshOrder_ForMCXSX = Convert.ToBoolean(dataRow["IsFreshOrder"]);
                        }
                    }

                    if (dataRow["IsOrderDetails"] != DBNull.Value)
                    {
                        _isOrderDetails_ForMCXSX = Convert.ToBoolean(dataRow["IsOrderDetails"]);
                    }

                    if (dataRow["IsOrderModification"] != DBNull.Value)
                    {
                        // Order modification is forced off for the same source and member-id
                        // combination.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isOrderModification_ForMCXSX = false;
                        }
                        else
                        {
                            _isOrderModification_ForMCXSX = Convert.ToBoolean(dataRow["IsOrderModification"]);
                        }
                    }

                    if (dataRow["IsMarketOrder"] != DBNull.Value)
                    {

                        // Market orders are forced off for the same combination.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isMarketOrder_ForMCXSX = false;
                        }
                        else
                        {
                            _isMarketOrder_ForMCXSX = Convert.ToBoolean(dataRow["IsMarketOrder"]);
                        }
                    }

                    if (dataRow["IsOrderCancellation"] != DBNull.Value)
                    {
                        // Order cancellation is forced off for the same combination.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isOrderCancellation_ForMCXSX = false;
                        }
                        else
                        {
                            _isOrderCancellation_ForMCXSX = Convert.ToBoolean(dataRow["IsOrderCancellation"]);
                        }
                    }

                    if (dataRow["IsUseMinOrderQty"] != DBNull.Value)
                    {
                        _isUseMinOrderQty_ForMCXSX = Convert.ToBoolean(dataRow["IsUseMinOrderQty"]);
                    }

                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"] != DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAlertMsg_ForMCXSX = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"]);
                    }

                    if (dataRow["IsUseDerivativeMinOrder"] != DBNull.Value)
                    {
                        _isUseDerivativeMinOrder_ForMCXSX = Convert.ToBoolean(dataRow["IsUseDerivativeMinOrder"]);
                    }

                    if (dataRow["MinOrderQty"] != DBNull.Value)
                    {
                        _minOrderQty_ForMCXSX = Convert.ToInt32(dataRow["MinOrderQty"].ToString());
                    }

                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"] != DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForMCXSX = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"]);
                    }

                    if (dataRow["QtyAlert"] != DBNull.Value)
                    {
                        _qtyAlert_ForMCXSX = Convert.ToInt32(dataRow["QtyAlert"].ToString());
                    }

                    if (dataRow["IsMarketOrderWithProt"] != DBNull.Value)
                    {
                        _isMarketOrderWithProt_ForMCXSX = Convert.ToBoolean(dataRow["IsMarketOrderWithProt"]);
                    }

                    if (dataRow["MarketOrderWithProt"] != DBNull.Value)
                    {
                        _marketOrderWithProt_ForMCXSX = Convert.ToInt32(dataRow["MarketOrderWithProt"].ToString());
                    }

                    if (dataRow["PriceAlertPercentage"] != DBNull.Value)
                    {
                        _priceAlertPercentage_ForMCXSX = Convert.ToInt32(dataRow["PriceAlertPercentage"].ToString());
                    }

                    if (dataRow["ValueAlert"] != DBNull.Value)
                    {
                        // ValueAlert is converted directly, so a numeric column keeps its fraction
                        // and a string column is parsed with the current culture.
                        _valueAlert_ForMCXSX = Convert.ToDouble(dataRow["ValueAlert"]);
                    }

                    if (dataRow["TheoreticalAlertPercentage"] != DBNull.Value)
                    {
                        // This column is unboxed with a cast, not converted, so it must hold an
                        // Int32. A long, decimal or string value throws InvalidCastException and,
                        // under the single try, stops every column after it.
                        _theoreticalAlertPercentage_ForMCXSX = (int)dataRow["TheoreticalAlertPercentage"];
                    }

                    if (dataRow["ProOrCli"] != DBNull.Value)
                    {
                        _proOrCli_ForMCXSX = dataRow["ProOrCli"].ToString();
                    }
                    if (dataRow["IsRetainLastClientID"] != DBNull.Value)
                    {
                        _isRetainLastClientID_ForMCXSX = Convert.ToBoolean(dataRow["IsRetainLastClientID"]);
                    }
                    if (dataRow["IsPrefixWithSubBrokerID"] != DBNull.Value)
                    {
                        _isPrefixWithClientID_ForMCXSX = Convert.ToBoolean(dataRow["IsPrefixWithSubBrokerID"]);
                    }
                    if (dataRow["PrefixSubBrokerIDWith"] != DBNull.Value)
                    {
                        _prefixClientIDWith_ForMCXSX = dataRow["PrefixSubBrokerIDWith"].ToString();
                    }

                    if (dataRow["ScripCodePrefix"] != DBNull.Value)
                    {
                        _scripCodePrefix_ForMCXSX = dataRow["ScripCodePrefix"].ToString();
                    }

                    if (dataRow["IsRetainUserRemarks"] != DBNull.Value)
                    {
                        _isRetainUserRemarks_ForMCXSX = Convert.ToBoolean(dataRow["IsRetainUserRemarks"]);
                    }

                    if (dataRow["RetainUserRemarks"] != DBNull.Value)
                    {
                        _retainUserRemarks_ForMCXSX = Convert.ToString(dataRow["RetainUserRemarks"]);
                    }

                    

                    // Here RetainLastclientID is overwritten whenever the column is not DBNull,
                    // even with an empty string. The key/value path, by contrast, only fills it
                    // while it is empty.
                    if (dataRow["RetainLastclientID"] != DBNull.Value)
                    {
                        _retainLastclientID_ForMCXSX =  Convert.ToString(dataRow["RetainLastclientID"]);
                    }

                    if (dataRow["IsCtrlCaptionRequired"] != DBNull.Value)
                    {
                        _isCtrlCaptionRequired_ForMCXSX = Convert.ToBoolean(dataRow["IsCtrlCaptionRequired"]);
                    }

                    if (dataRow["DealerType"] != DBNull.Value)
                    {
                        _dealerType_ForMCXSX = Convert.ToString(dataRow["DealerType"]);
                    }

                    if (dataRow["Ordercategory"] != DBNull.Value)
                    {
                        _orderCategory_ForMCXSX = dataRow["Ordercategory"].ToString();
                    }

                    if (dataRow["IsAlertBanScrip"] != DBNull.Value)
                    {
                        // Convert.ToBoolean accepts "true" or "false" text directly, so this path
                        // leaves the row unchanged, unlike the key/value path, which rewrites such
                        // text.
                        _isAlertBanScrip_ForMCXSX = Convert.ToBoolean(dataRow["IsAlertBanScrip"]);
                    }

                    if (dataRow["IsAutoLoginIdForPro"] != DBNull.Value)
                    {
                        _IsAutoFillLoginIdForPRO = Convert.ToBoolean(dataRow["IsAutoLoginIdForPro"]);
                    }

                    if (dataRow["IsSkipClientForRetainLastClient"] != DBNull.Value)
                    {
                        _isSkipClientforRetainlastClient_ForMCXSX = Convert.ToBoolean(dataRow["IsSkipClientForRetainLastClient"]);
                    }

                    if (dataRow["DisclosedQty"] != DBNull.Value)
                    {
                        // DisclosedQty is converted without the ToString step, so a double or
                        // decimal column with a fraction is rounded to even instead of rejected:
                        // 10.5 becomes 10 and 11.5 becomes 12.
                        _DisclosedQtyMCXSX =Convert.ToInt32(dataRow["DisclosedQty"]);
                    }


                    if (dataRow["IsSkipTabRequired"] != DBNull.Value)
                    {
                        _IsSkipTabRequired_MCXSX = Convert.ToBoolean(dataRow["IsSkipTabRequired"]);
                    }


                    if (dataRow["IsDiscloseQty"] != DBNull.Value)
                        _IsSkipTradingAcc_ForMCXSX = Convert.ToBoolean(dataRow["IsDiscloseQty"]);


                   
                // These four columns are read by trading source. A DBNull keeps the previous
                // value, as above. A missing column throws ArgumentException.
                if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        // For source "7" only the FTLite columns are read and the plain columns
                        // are never touched, so they need not exist in the table.
                        if (dataRow["FTLiteOneTouchSmartSLModify"] != DBNull.Value)
                            _IsOneTouchSmartSLModify_MCXSX = Convert.ToBoolean(dataRow["FTLiteOneTouchSmartSLModify"]);
                        if (dataRow["FTLiteOrderSlicingMaxSingleOrderQty"] != DBNull.Value)
                            _IsOrderSlicingMaxSingleOrderQty_MCXSX = Convert.ToBoolean(dataRow["FTLiteOrderSlicingMaxSingleOrderQty"]);
                    }
                    else
                    {
                        // For any other source only the plain columns are read, and the FTLite
                        // columns may be absent.
                        if (dataRow["OneTouchSmartSLModify"] != DBNull.Value)
                            _IsOneTouchSmartSLModify_MCXSX = Convert.ToBoolean(dataRow["OneTouchSmartSLModify"]);
                        if (dataRow["OrderSlicingMaxSingleOrderQty"] != DBNull.Value)
                            _IsOrderSlicingMaxSingleOrderQty_MCXSX = Convert.ToBoolean(dataRow["OrderSlicingMaxSingleOrderQty"]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing column or a bad conversion, is shown and
                // swallowed. The caller gets no signal, and the fields stay in the partial state
                // described at the try.
                MessageBox.Show(ex.Message, "EltaDor");
            }
        }

        #endregion MCXSXPreferences
    }
}
