/*
 * Loads the OFSNSE order-entry preferences from database results into static fields of
 * PreferencesController, where the rest of the program reads them as settings. There are two
 * loaders, and both fill the same fields. One reads a single wide row with one column per setting.
 * The other walks a key/value table with PreferenceKey and PreferenceValue columns. Neither loader
 * resets fields first, so a setting absent from the input keeps whatever an earlier call or the
 * field's initial value left, and if both loaders run, the later one wins for each field it
 * touches. Conversion errors are shown in a message box titled "EltaDor" and are not passed on to
 * the caller.
 */
using System;
using System.Data;
using EltaDor.Utility;
using EltaDor.DAL;
using System.Windows.Forms;
using EltaDor.Collections;

namespace EltaDor.Framework.Controllers
{
    /// <summary>
    /// This class holds static preferences read from the DB
    /// </summary>
    public static partial class PreferencesController
    {
        #region OrderPreferences-OF-SN
        /// <summary>
        /// This methods populates OrderPrefereces for OFSNSE
        /// </summary>
        /// <param name="dataRow">contains OrderPreferences DataRow </param>
        public static void PopulateOrderPreferences_ForOFSNSE1(DataRow dataRow)
        {
            // One try covers every column. The first failing conversion or missing column stops
            // the method there: fields assigned before it keep their new values, and the fields
            // after it keep their old ones.
            try
            {
                // A null row is ignored silently, and every field stays as it was.
                if (dataRow != null)
                {
                    // Each column is tested against DBNull before use, so a NULL in the database
                    // means "keep the current value", not "reset to default". Indexing a column
                    // name the row's table lacks throws ArgumentException, which ends up in the
                    // catch at the bottom.
                    if (dataRow["MarketSegmentID"] != DBNull.Value)
                    {
                        // The value is turned into text before parsing, so it must read as a whole
                        // number. For example, "12" gives 12, while "12.5" or an empty string
                        // throws FormatException.
                        _marketSegmentID_ForOFSNSE = Convert.ToInt32(dataRow["MarketSegmentID"].ToString());
                    }
                    if (dataRow["IsPrintOrderConfirmations"] != DBNull.Value)
                    {
                        // Convert.ToBoolean on the raw value keeps a bool column as is and reads a
                        // numeric column as true for any nonzero value, so -1 gives true here.
                        // Text is accepted only as "True" or "False" in any letter case, and text
                        // "1" throws FormatException.
                        _isPrintOrderConfirmations_ForOFSNSE = Convert.ToBoolean(dataRow["IsPrintOrderConfirmations"]);
                    }
                    if (dataRow["MarginOrDelivery"] != DBNull.Value)
                    {
                        // Strings are stored exactly as ToString returns them, with no trimming,
                        // so surrounding spaces in the column stay in the setting.
                        _marginOrDelivery_ForOFSNSE = dataRow["MarginOrDelivery"].ToString();
                    }

                    if (dataRow["Validity"] != DBNull.Value)
                    {
                        _validity_ForOFSNSE = dataRow["Validity"].ToString();
                    }

                    // When the trading source is "7" and the member id equals Company_CALVITIX,
                    // this flag is forced to false whatever the row holds. The same rule is
                    // applied to modification, market and cancellation orders below. The override
                    // runs only if the column is non-null; with DBNull the field keeps its earlier
                    // value, even for that broker.
                    if (dataRow["IsFreshOrder"] != DBNull.Value)
                    {
                        // Trim lets a trading source such as "7 " match. Otherwise the comparison
                        // is exact, so "07" does not match and the stored flag is used.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isFreshOrder_ForOFSNSE = false;
                        }
                        else
                        {
                            _isFreshOrder_ForOFSNSE = Convert.ToBoolean(dataRow["IsFreshOrder"]);
                        }
                    }

                    if (dataRow["IsOrderDetails"] != DBNull.Value)
                    {
                        // IsOrderDetails has no broker override, so it always follows the row even
                        // when the four order flags around it are forced off.
                        _isOrderDetails_ForOFSNSE = Convert.ToBoolean(dataRow["IsOrderDetails"]);
                    }

                    if (dataRow["IsOrderModification"] != DBNull.Value)
                    {
                        // The same condition is checked separately for each of the four flags here
                        // and again in the key/value loader. Changing the rule means changing all
                        // eight places the same way.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isOrderModification_ForOFSNSE = false;
                        }
                        else
                        {
                            _isOrderModification_ForOFSNSE = Convert.ToBoolean(dataRow["IsOrderModification"]);
                        }
                    }

                    if (dataRow["IsMarketOrder"] != DBNull.Value)
                    {
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isMarketOrder_ForOFSNSE = false;
                        }
                        else
                        {
                            _isMarketOrder_ForOFSNSE = Convert.ToBoolean(dataRow["IsMarketOrder"]);
                        }
                    }

                    if (dataRow["IsOrderCancellation"] != DBNull.Value)
                    {
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                        {
                            _isOrderCancellation_ForOFSNSE = false;
                        }
                        else
                        {
                            _isOrderCancellation_ForOFSNSE = Convert.ToBoolean(dataRow["IsOrderCancellation"]);
                        }
                    }

                    if (dataRow["IsUseMinOrderQty"] != DBNull.Value)
                    {
                        // Flags like this one follow the Convert.ToBoolean rules described for
                        // IsPrintOrderConfirmations, not the greater-than-zero rule of the
                        // key/value loader.
                        _isUseMinOrderQty_ForOFSNSE = Convert.ToBoolean(dataRow["IsUseMinOrderQty"]);
                    }

                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"] != DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAlertMsg_ForOFSNSE = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"]);
                    }

                    if (dataRow["IsUseDerivativeMinOrder"] != DBNull.Value)
                    {
                        _isUseDerivativeMinOrder_ForOFSNSE = Convert.ToBoolean(dataRow["IsUseDerivativeMinOrder"]);
                    }

                    if (dataRow["MinOrderQty"] != DBNull.Value)
                    {
                        // MinOrderQty, QtyAlert, MarketOrderWithProt and PriceAlertPercentage are
                        // all parsed through text the same way, so each needs whole-number text. A
                        // failure in any of them also skips every column after it.
                        _minOrderQty_ForOFSNSE = Convert.ToInt32(dataRow["MinOrderQty"].ToString());
                    }

                    if (dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"] != DBNull.Value)
                    {
                        _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForOFSNSE = Convert.ToBoolean(dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"]);
                    }

                    if (dataRow["QtyAlert"] != DBNull.Value)
                    {
                        _qtyAlert_ForOFSNSE = Convert.ToInt32(dataRow["QtyAlert"].ToString());
                    }

                    if (dataRow["IsMarketOrderWithProt"] != DBNull.Value)
                    {
                        _isMarketOrderWithProt_ForOFSNSE = Convert.ToBoolean(dataRow["IsMarketOrderWithProt"]);
                    }

                    if (dataRow["MarketOrderWithProt"] != DBNull.Value)
                    {
                        _marketOrderWithProt_ForOFSNSE = Convert.ToInt32(dataRow["MarketOrderWithProt"].ToString());
                    }

                    if (dataRow["PriceAlertPercentage"] != DBNull.Value)
                    {
                        _priceAlertPercentage_ForOFSNSE = Convert.ToInt32(dataRow["PriceAlertPercentage"].ToString());
                    }

                    if (dataRow["ValueAlert"] != DBNull.Value)
                    {
                        // A numeric column is taken as is. A text value is parsed with the current
                        // culture, so "1.5" and "1,5" can read differently depending on the
                        // machine's regional settings.
                        _valueAlert_ForOFSNSE =Convert.ToDouble(dataRow["ValueAlert"]);
                    }

                    if (dataRow["TheoreticalAlertPercentage"] != DBNull.Value)
                    {
                        // Unlike the other integer columns, this one is converted from the raw
                        // object. A floating-point value is rounded to the nearest integer, with
                        // halves going to the even neighbour: 12.5 gives 12 and 13.5 gives 14.
                        // Text must still be a whole number.
                        _theoreticalAlertPercentage_ForOFSNSE = Convert.ToInt32(dataRow["TheoreticalAlertPercentage"]);
                    }

                    if (dataRow["ProOrCli"] != DBNull.Value)
                    {
                        // ProOrCli, DealerType and Ordercategory are stored as plain strings, and
                        // their contents are not checked here.
                        _proOrCli_ForOFSNSE = dataRow["ProOrCli"].ToString();
                    }

                    if (dataRow["IsRetainLastClientID"] != DBNull.Value)
                    {
                        _isRetainLastClientID_ForOFSNSE = Convert.ToBoolean(dataRow["IsRetainLastClientID"]);
                    }

                    if (dataRow["IsPrefixWithSubBrokerID"] != DBNull.Value)
                    {
                        // The IsPrefixWithSubBrokerID column feeds
                        // _isPrefixWithClientID_ForOFSNSE, and PrefixSubBrokerIDWith feeds
                        // _prefixClientIDWith_ForOFSNSE. The key/value loader uses the same
                        // pairing.
                        _isPrefixWithClientID_ForOFSNSE = Convert.ToBoolean(dataRow["IsPrefixWithSubBrokerID"]);
                    }

                    if (dataRow["PrefixSubBrokerIDWith"] != DBNull.Value)
                    {
                        _prefixClientIDWith_ForOFSNSE = dataRow["PrefixSubBrokerIDWith"].ToString();
                    }

                    if (dataRow["ScripCodePrefix"] != DBNull.Value)
                    {
                        _scripCodePrefix_ForOFSNSE = dataRow["ScripCodePrefix"].ToString();
                    }

                    if (dataRow["IsRetainUserRemarks"] != DBNull.Value)
                    {
                        _isRetainUserRemarks_ForOFSNSE = Convert.ToBoolean(dataRow["IsRetainUserRemarks"]);
                    }
                    if (dataRow["RetainUserRemarks"] != DBNull.Value)
                    {
                        // Convert.ToString is used here instead of ToString, but the DBNull test
                        // above means both give the same text.
                        _retainUserRemarks_ForOFSNSE = Convert.ToString(dataRow["RetainUserRemarks"]);
                    }

                    if (dataRow["RetainLastclientID"] != DBNull.Value)
                    {
                        // The row's value is taken only while the field is null or empty, so a
                        // client id already held in memory survives a reload. If the field holds
                        // "C1" and the row holds "C2", the field stays "C1".
                        if (string.IsNullOrEmpty(_retainLastclientID_ForOFSNSE))
                        {
                            _retainLastclientID_ForOFSNSE = Convert.ToString(dataRow["RetainLastclientID"]);
                        }
                    }

                    if (dataRow["IsCtrlCaptionRequired"] != DBNull.Value)
                    {
                        _isCtrlCaptionRequired_ForOFSNSE = Convert.ToBoolean(dataRow["IsCtrlCaptionRequired"]);
                    }

                    if (dataRow["DealerType"] != DBNull.Value)
                    {
                        _dealerType_ForOFSNSE = Convert.ToString(dataRow["DealerType"]);
                    }

                    if (dataRow["IsFullParticipant"] != DBNull.Value)
                    {
                        // IsFullParticipant is stored as given; nothing here ties it to
                        // DealerType.
                        _isFullParticipant_ForOFSNSE = Convert.ToBoolean(dataRow["IsFullParticipant"]);
                    }

                    if (dataRow["Ordercategory"] != DBNull.Value)
                    {
                        _orderCategory_ForOFSNSE = dataRow["Ordercategory"].ToString();
                    }

                    if (dataRow["IsAlertBanScrip"] != DBNull.Value)
                    {
                        _isAlertBanScrip_ForOFSNSE = Convert.ToBoolean(dataRow["IsAlertBanScrip"]);
                    }
                    if (dataRow["IsAutoLoginIdForPro"] != DBNull.Value)
                    {
                        // The column is IsAutoLoginIdForPro, but the field has no _ForOFSNSE
                        // suffix; match by the column name when tracing it.
                        _IsAutoFillLoginIdForPRO = Convert.ToBoolean(dataRow["IsAutoLoginIdForPro"]);
                    }
                    if (dataRow["IsSkipClientForRetainLastClient"] != DBNull.Value)
                    {
                        _isSkipClientforRetainlastClient_ForOFSNSE = Convert.ToBoolean(dataRow["IsSkipClientForRetainLastClient"]);
                    }
                    if (dataRow["IsSkipTabRequired"] != DBNull.Value)
                    {
                        // This column is read last, so it is the first one left unread when any
                        // earlier column fails.
                        _IsSkipTabRequired_OFSNSE = Convert.ToBoolean(dataRow["IsSkipTabRequired"]);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message box blocks the calling thread until the user closes it. No exception
                // leaves the method, so callers cannot tell a partial load from a full one.
                MessageBox.Show(ex.Message, "EltaDor");
            }
        }

        /// <summary>
        /// This methods populates OrderPrefereces for OFSNSE
        /// </summary>
        /// <param name="ordertable">contains OrderPreferences as key/value rows</param>
        public static void PopulateOrderPreferences_ForOFSNSE(DataTable ordertable)
        {
            // Same fields as the row-based loader, read from PreferenceKey/PreferenceValue pairs.
            // A failing row is reported and skipped, and the loop goes on with the next row.
            try
            {
                // A null or empty table does nothing, and all fields keep their current values.
                if (ordertable != null && ordertable.Rows != null && ordertable.Rows.Count > 0)
                {
                    // Rows are applied in table order, so when a key appears more than once the
                    // last row wins. The exception is RetainLastclientID, which keeps the first
                    // non-empty value when the field started empty.
                    foreach (DataRow dataRow in ordertable.Rows)
                    {
                        if (dataRow != null)
                        {
                            // Each failing row shows its own message box, so a table with several
                            // bad values prompts the user several times in a row.
                            try
                            {
                            // Keys are matched exactly and with case. A key not listed here, a key
                            // differing only in case such as "validity", or a DBNull key (which
                            // gives an empty string) falls through with no effect.
                            switch (dataRow["PreferenceKey"].ToString())
                            {
                                // Each row sets at most one field, so unlike the row loader a bad
                                // value costs only its own setting.
                                case "MarketSegmentID":
                                    // Integers here are converted straight from PreferenceValue. A
                                    // DBNull value throws InvalidCastException, and text must be a
                                    // whole number such as "3".
                                    _marketSegmentID_ForOFSNSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                                case "IsPrintOrderConfirmations":
                                    // Flags stored as integers read as true only when greater than
                                    // zero. For example, "1" gives true, while "0" and "-1" give
                                    // false. Text such as "true" throws FormatException, which
                                    // skips that row.
                                    _isPrintOrderConfirmations_ForOFSNSE = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "MarginOrDelivery":
                                    // Convert.ToString turns a DBNull value into an empty string,
                                    // so a NULL here clears string settings, while the row loader
                                    // leaves them unchanged.
                                    _marginOrDelivery_ForOFSNSE = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "Validity":
                                    _validity_ForOFSNSE = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "IsFreshOrder":
                                    // The rule for trading source "7" with member id
                                    // Company_CALVITIX is checked only when this key is present.
                                    // If the key is missing, the field keeps its earlier value.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        // When the override applies, PreferenceValue is never
                                        // converted, so a malformed value for this key raises no
                                        // error.
                                        _isFreshOrder_ForOFSNSE = false;
                                    }
                                    else
                                    {                                        
                                        _isFreshOrder_ForOFSNSE = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    }
                                    break;
                                case "IsOrderDetails":
                                    _isOrderDetails_ForOFSNSE = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "IsOrderModification":
                                    // The override covers only IsFreshOrder, IsOrderModification,
                                    // IsMarketOrder and IsOrderCancellation. Flags such as
                                    // IsMarketOrderWithProt are still read from the table for that
                                    // broker.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        _isOrderModification_ForOFSNSE = false;
                                    }
                                    else
                                    {
                                        _isOrderModification_ForOFSNSE = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    }
                                    break;
                                case "IsMarketOrder":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        _isMarketOrder_ForOFSNSE = false;
                                    }
                                    else
                                    {
                                        // Outside the override, the flag follows the
                                        // greater-than-zero rule: "2" gives true and "0" gives
                                        // false.
                                        _isMarketOrder_ForOFSNSE = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    }
                                    break;
                                case "IsOrderCancellation":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        _isOrderCancellation_ForOFSNSE = false;
                                    }
                                    else
                                    {
                                        _isOrderCancellation_ForOFSNSE = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    }
                                    break;
                                case "IsUseMinOrderQty":
                                    _isUseMinOrderQty_ForOFSNSE = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "IsSetDefaultButtonAsYesForOrdersAlertMsg":
                                    _isSetDefaultButtonAsYesForOrdersAlertMsg_ForOFSNSE = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "IsUseDerivativeMinOrder":
                                    _isUseDerivativeMinOrder_ForOFSNSE = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "MinOrderQty":
                                    // MinOrderQty accepts any integer text, including zero or
                                    // negative values, and nothing here checks the range.
                                    _minOrderQty_ForOFSNSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                                case "IsSetDefaultButtonAsYesForOrdersAfterMarketClosed":
                                    _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForOFSNSE = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "QtyAlert":
                                    _qtyAlert_ForOFSNSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                                case "IsMarketOrderWithProt":
                                    _isMarketOrderWithProt_ForOFSNSE = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "MarketOrderWithProt":
                                    _marketOrderWithProt_ForOFSNSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                                case "PriceAlertPercentage":
                                    _priceAlertPercentage_ForOFSNSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                                case "ValueAlert":
                                    // The double is parsed with the current culture, so "2500.75"
                                    // reads as intended only where the period is the decimal
                                    // separator.
                                    _valueAlert_ForOFSNSE = Convert.ToDouble(dataRow["PreferenceValue"]);
                                    break;
                                case "TheoreticalAlertPercentage":
                                    // A percentage stored as text such as "7.5" throws
                                    // FormatException, so that row is skipped and the field keeps
                                    // its earlier value.
                                    _theoreticalAlertPercentage_ForOFSNSE = Convert.ToInt32(dataRow["PreferenceValue"]);
                                    break;
                                case "ProOrCli":
                                    _proOrCli_ForOFSNSE = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "IsRetainLastClientID":
                                    _isRetainLastClientID_ForOFSNSE = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "IsPrefixWithSubBrokerID":
                                    _isPrefixWithClientID_ForOFSNSE = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "PrefixSubBrokerIDWith":
                                    _prefixClientIDWith_ForOFSNSE = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "ScripCodePrefix":
                                    _scripCodePrefix_ForOFSNSE = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "IsRetainUserRemarks":
                                    _isRetainUserRemarks_ForOFSNSE = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "RetainUserRemarks":
                                    _retainUserRemarks_ForOFSNSE = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "RetainLastclientID":
                                    // This follows the same rule as the row loader. Because DBNull
                                    // converts to an empty string here, a NULL value leaves the
                                    // field empty, and a later row may still fill it.
                                    if (string.IsNullOrEmpty(_retainLastclientID_ForOFSNSE))
                                        _retainLastclientID_ForOFSNSE = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "IsCtrlCaptionRequired":
                                    _isCtrlCaptionRequired_ForOFSNSE = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "DealerType":
                                    _dealerType_ForOFSNSE = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "IsFullParticipant":
                                    _isFullParticipant_ForOFSNSE = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "Ordercategory":
                                    _orderCategory_ForOFSNSE = Convert.ToString(dataRow["PreferenceValue"]);
                                    break;
                                case "IsAlertBanScrip":
                                    // Text "true" or "false" in any letter case is first rewritten
                                    // in the row itself to "1" or "0", so this key accepts both
                                    // forms. For example, "True" becomes "1" and gives true. The
                                    // caller's table keeps the rewritten value afterwards.
                                    if (dataRow["PreferenceValue"].ToString().ToLower().Equals("true"))
                                        dataRow["PreferenceValue"] = "1";
                                    else if (dataRow["PreferenceValue"].ToString().ToLower().Equals("false"))
                                        dataRow["PreferenceValue"] = "0";
                                    _isAlertBanScrip_ForOFSNSE = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                //for IsAutoLoginIdForPro preference.
                                case "IsAutoLoginIdForPro":
                                    // An empty or DBNull value gives false instead of throwing. No
                                    // other key here has this fallback; any other text must still
                                    // be an integer.
                                    if (!string.IsNullOrEmpty(Convert.ToString(dataRow["PreferenceValue"])))
                                    {
                                       _IsAutoFillLoginIdForPRO = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    }
                                    else
                                        _IsAutoFillLoginIdForPRO = false;
                                    break;
                                case "IsSkipClientForRetainLastClient":
                                    // A value of "0" or any negative number leaves the skip turned
                                    // off.
                                    _isSkipClientforRetainlastClient_ForOFSNSE =  (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                                case "IsSkipTabRequired":
                                    // IsSkipTabRequired writes _IsSkipTabRequired_OFSNSE, the same
                                    // field the row loader fills from its IsSkipTabRequired
                                    // column.
                                    _IsSkipTabRequired_OFSNSE = (Convert.ToInt32(dataRow["PreferenceValue"]) > 0 ? true : false);
                                    break;
                            }
                            }
                            catch (Exception exp)
                            {
                                MessageBox.Show(exp.Message, "EltaDor");
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // This outer handler only sees failures outside the per-row try, such as errors
                // raised while walking the Rows collection.
                MessageBox.Show(exp.Message, "EltaDor");
            }
        }
        #endregion
    }
}
