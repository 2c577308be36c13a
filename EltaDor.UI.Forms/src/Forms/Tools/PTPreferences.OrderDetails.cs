/*
 * Moves order-preference settings between data tables and the controls of the preferences form, in
 * both directions. Two loaders fill the controls. One reads a single wide row with one column per
 * setting; the other walks key/value rows and picks a control by PreferenceKey. Both consult the
 * trading source, where "7" selects the FTLite-prefixed settings and shows a CLI value as SELF.
 * Two savers write the controls back through the Update… helpers into the shared _orderDetailTable
 * and _eventDetailTable fields, pass the data to _preferencesDAL, then hand _orderDetailTable to
 * PreferencesController and repopulate it. The loaders read cboMarketSegment, so it must already
 * hold the segment when they run.
 */
#region USING DIRECTIVES

using System;
using System.Data;
using System.Windows.Forms;

using EltaDor.Framework.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using System.Linq;
#endregion

namespace EltaDor.UI.Forms.Tools
{
    public partial class PTPreferences : ThemeBaseForm
    {
        #region USER METHODS

        /// <summary>
        /// Populates the Order Details in the Form.
        /// </summary>
        void PopulateOrderDetails1(DataTable orderDetailTable)
        {
            // Any failure, such as a Convert call on text that is not a bool or a number, lands in
            // the catch below. The caller then sees a new plain Exception that carries only the
            // original message.
            try
            {
                // A null table or one with no rows leaves every control unchanged. Only the first
                // row is read; any further rows are ignored.
                if (orderDetailTable != null && orderDetailTable.Rows != null && orderDetailTable.Rows.Count > 0)
                {
                    DataRow drOrders = orderDetailTable.Rows[0];
                    if (drOrders != null)
                    {
                        // Each setting is applied only when its column holds a value. A DBNull
                        // column leaves the control showing whatever it already had, so calling
                        // this on a partly filled row changes only the settings that are present.
                        if (drOrders["IsMTMOnlineCalculation"] != DBNull.Value)
                        {
                            this.chkMTMOnlineCalculation.Checked = Convert.ToBoolean(drOrders["IsMTMOnlineCalculation"]);
                        }
                        // Only the exact text "Margin" changes the combo, setting it to "MAR". Any
                        // other non-empty value, for example "Delivery", leaves cboMargin as it
                        // was.
                        if (drOrders["MarginOrDelivery"] != DBNull.Value && !string.IsNullOrEmpty(drOrders["MarginOrDelivery"].ToString()))
                        {
                            if (drOrders["MarginOrDelivery"].ToString() == "Margin")
                            {
                                this.cboMargin.Text = "MAR";
                            }
                        }
                        // The stored validity text is copied into the combo as-is; an empty string
                        // keeps the current selection.
                        if (drOrders["Validity"] != DBNull.Value && !string.IsNullOrEmpty(drOrders["Validity"].ToString()))
                        {
                            this.cboPreValidity.Text = drOrders["Validity"].ToString();
                        }
                        if (drOrders["IsFreshOrder"] != DBNull.Value)
                        {
                            this.chkFreshOrder.Checked = Convert.ToBoolean(drOrders["IsFreshOrder"]);
                        }
                        if (drOrders["IsOrderModification"] != DBNull.Value)
                        {
                            this.chkOrderModification.Checked = Convert.ToBoolean(drOrders["IsOrderModification"]);
                        }
                        if (drOrders["IsMarketOrder"] != DBNull.Value)
                        {
                            this.chkMarketOrder.Checked = Convert.ToBoolean(drOrders["IsMarketOrder"]);
                        }
                        if (drOrders["IsOrderCancellation"] != DBNull.Value)
                        {
                            this.chkOrderCancellation.Checked = Convert.ToBoolean(drOrders["IsOrderCancellation"]);
                        }
                        if (drOrders["IsUseMinOrderQty"] != DBNull.Value)
                        {
                            this.chkMinOderQty.Checked = Convert.ToBoolean(drOrders["IsUseMinOrderQty"]);
                        }
                        if (drOrders["IsSetDefaultButtonAsYesForOrdersAlertMsg"] != DBNull.Value)
                        {
                            chkSetDefaultButtonAsYesForOrdersAlertMsg.Checked = Convert.ToBoolean(drOrders["IsSetDefaultButtonAsYesForOrdersAlertMsg"]);
                        }
                        if (drOrders["IsUseDerivativeMinOrder"] != DBNull.Value)
                        {
                            this.chkDerivativeMinOrder.Checked = Convert.ToBoolean(drOrders["IsUseDerivativeMinOrder"]);
                        }
                        // Zero is accepted and shown as "0", while a negative quantity is skipped
                        // and the previous text stays. Convert.ToInt32 throws on a value such as
                        // "2.5" held as text, which ends in the catch.
                        if (drOrders["MinOrderQty"] != DBNull.Value && Convert.ToInt32(drOrders["MinOrderQty"]) >=0)
                        {
                            this.txtMinOrderQty.Text = drOrders["MinOrderQty"].ToString();
                        }
                        if (drOrders["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"] != DBNull.Value)
                        {
                            this.chkSetDefaultButton.Checked = Convert.ToBoolean(drOrders["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"]);
                        }
                        // The quantity alert follows the same rule: 0 or more is shown, and a
                        // negative value keeps the old text.
                        if (drOrders["QtyAlert"] != DBNull.Value && Convert.ToInt32(drOrders["QtyAlert"]) >= 0)
                        {
                            this.txtQtyAlert.Text = drOrders["QtyAlert"].ToString();
                        }
                        if (drOrders["IsMarketOrderWithProt"] != DBNull.Value)
                        {
                            this.chkMarketOrderProt.Checked = Convert.ToBoolean(drOrders["IsMarketOrderWithProt"]);
                        }
                        // This field needs a strictly positive value, so 0 is skipped here, unlike
                        // the quantity fields above. The theoretical alert below uses the same > 0
                        // rule.
                        if (drOrders["MarketOrderWithProt"] != DBNull.Value && Convert.ToInt32(drOrders["MarketOrderWithProt"]) > 0)
                        {
                            this.txtMarketOrder.Text = drOrders["MarketOrderWithProt"].ToString();
                        }
                        // Price and value alerts accept 0, because their check is >= 0.
                        if (drOrders["PriceAlertPercentage"] != DBNull.Value && Convert.ToInt32(drOrders["PriceAlertPercentage"]) >= 0)
                        {
                            this.txtPriceAlert.Text = drOrders["PriceAlertPercentage"].ToString();
                        }
                        if (drOrders["ValueAlert"] != DBNull.Value && Convert.ToInt32(drOrders["ValueAlert"]) >= 0)
                        {
                            this.txtValueAlert.Text = drOrders["ValueAlert"].ToString();
                        }
                        if (drOrders["TheoreticalAlertPercentage"] != DBNull.Value && Convert.ToInt32(drOrders["TheoreticalAlertPercentage"]) > 0)
                        {
                            this.txtTheoroticalAlert.Text = drOrders["TheoreticalAlertPercentage"].ToString();
                        }
                        // PRO shows as PRO. CLI shows as SELF when the trading source is "7" and
                        // as CLI otherwise. Any other value leaves cboProCli unchanged.
                        if (drOrders["ProOrCli"] != DBNull.Value && !string.IsNullOrEmpty(drOrders["ProOrCli"].ToString()))
                        {
                            if (drOrders["ProOrCli"].ToString() == "PRO")
                            {
                                this.cboProCli.Text = "PRO";
                            }
                            else if (drOrders["ProOrCli"].ToString() == "CLI")
                            {
                                // The trading source is read again at each use in this method
                                // rather than once up front.
                                if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                    this.cboProCli.Text = "SELF";
                                else
                                    this.cboProCli.Text = "CLI";
                            }
                        }
                        if (drOrders["IsRetainLastClientID"] != DBNull.Value)
                        {
                            this.chkLastClient.Checked = Convert.ToBoolean(drOrders["IsRetainLastClientID"]);
                        }
                        // Both branches write the column's text. For DBNull that text is empty, so
                        // a missing prefix clears the text box instead of keeping its old value.
                        if (drOrders["ScripCodePrefix"] != DBNull.Value)
                        {
                            this.txtPrefixScripCode.Text = drOrders["ScripCodePrefix"].ToString();
                        }
                        else
                        {
                            this.txtPrefixScripCode.Text = drOrders["ScripCodePrefix"].ToString();
                        }
                        if (drOrders["IsPrefixWithSubBrokerID"] != DBNull.Value)
                        {
                            this.chkPrefixSubBroker.Checked = Convert.ToBoolean(drOrders["IsPrefixWithSubBrokerID"]);
                        }
                        if (drOrders["PrefixSubBrokerIDWith"] != DBNull.Value)
                        {
                            this.txtSubBrokerID.Text = drOrders["PrefixSubBrokerIDWith"].ToString();
                        }
                        if (drOrders["IsAlertMsgT"] != DBNull.Value)
                        {
                            this.chkAlertMsgT.Checked = Convert.ToBoolean(drOrders["IsAlertMsgT"]);
                        }
                        if (drOrders["IsAlertBanScrip"] != DBNull.Value)
                        {
                            this.chkAlertBanScrip.Checked = Convert.ToBoolean(drOrders["IsAlertBanScrip"]);
                        }
                        if (drOrders["IsRetainUserRemarks"] != DBNull.Value)
                        {
                            this.chkUserRemarks.Checked = Convert.ToBoolean(drOrders["IsRetainUserRemarks"]);
                        }
                        if (drOrders["IsCtrlCaptionRequired"] != DBNull.Value)
                        {
                            this.chkCtrlCaptionOnSubmit.Checked = Convert.ToBoolean(drOrders["IsCtrlCaptionRequired"]);
                        }
                        // The stored DealerType value itself is not read: any non-null value
                        // selects rdbBoth.
                        if (drOrders["DealerType"] != DBNull.Value)
                        {
                            this.rdbBoth.Checked = true;
                        }
                        if (drOrders["IsFullParticipant"] != DBNull.Value)
                        {
                            this.chkParticipant.Checked = Convert.ToBoolean(drOrders["IsFullParticipant"]);
                        }
                        if (drOrders["Ordercategory"] != DBNull.Value)
                        {
                            cboOrdercategory.Text = drOrders["Ordercategory"].ToString();
                        }
                        if (drOrders["IsMTMOnlineCalculation"] != DBNull.Value)
                        {
                            this.chkMTMOnlineCalculation.Checked = Convert.ToBoolean(drOrders["IsMTMOnlineCalculation"]);
                        }
                        // The else-if is reached only for DBNull. DBNull.Value.ToString() yields
                        // an empty string, so a missing value unticks chkDiscQty rather than
                        // leaving it as it was.
                        if (drOrders["IsDiscloseQty"] != DBNull.Value)
                        {
                            this.chkDiscQty.Checked = Convert.ToBoolean(drOrders["IsDiscloseQty"]);
                        }
                        else if (drOrders["IsDiscloseQty"].ToString().Equals(string.Empty))
                        {
                            this.chkDiscQty.Checked = false;
                        }
                        if (drOrders["IsAutoLoginIdForPro"] != DBNull.Value)
                        {
                            this.chkAutoFillLoginIdForPRO.Checked = Convert.ToBoolean(drOrders["IsAutoLoginIdForPro"]);
                        }
                        if (drOrders["IsSkipClientForRetainLastClient"] != DBNull.Value)
                        {
                            this.chkNoSkipClient.Checked = Convert.ToBoolean(drOrders["IsSkipClientForRetainLastClient"]);
                        }
                        if (drOrders["DisclosedQty"] != DBNull.Value && Convert.ToDouble(drOrders["DisclosedQty"]) > 0)
                        {
                            this.txtDisclosedQtyPer.Text = drOrders["DisclosedQty"].ToString();
                            this.chkDisCloseQtyPer.Checked = true;
                        }
                        else
                        {
                            this.chkDisCloseQtyPer.Checked = false;
                        }
                        // The skip-tab setting is ignored when the selected segment is one of the
                        // four names listed. Because of this, the segment combo must be set before
                        // this method runs.
                        if (drOrders["IsSkipTabRequired"] != DBNull.Value && !(this.cboMarketSegment.Text.Equals("MCX") || this.cboMarketSegment.Text.Equals("NCDEX") || this.cboMarketSegment.Text.Equals("COMNSE") || this.cboMarketSegment.Text.Equals("COMBSE")))
                        {
                            this.chkSkipTabfromBox.Checked = Convert.ToBoolean(drOrders["IsSkipTabRequired"]);
                        }

                        // Trading source "7" reads the FTLite-prefixed column; any other source
                        // reads the plain column. Both land in the same check box.
                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                        {
                            if (drOrders["FTLiteOneTouchSmartSLModify"] != DBNull.Value)
                            {
                                this.chkOneTouchSmartSLModify.Checked = Convert.ToBoolean(drOrders["FTLiteOneTouchSmartSLModify"]);
                            }
                        }
                        else
                        {
                            if (drOrders["OneTouchSmartSLModify"] != DBNull.Value)
                            {
                                this.chkOneTouchSmartSLModify.Checked = Convert.ToBoolean(drOrders["OneTouchSmartSLModify"]);
                            }
                        }

                        // The order-slicing setting makes the same choice between the
                        // FTLite-prefixed and plain columns.
                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                        {
                            if (drOrders["FTLiteOrderSlicingMaxSingleOrderQty"] != DBNull.Value)
                            {
                                this.chkOrderSlicingMaxOrderQty.Checked = Convert.ToBoolean(drOrders["FTLiteOrderSlicingMaxSingleOrderQty"]);
                            }
                        }
                        else
                        {
                            if (drOrders["OrderSlicingMaxSingleOrderQty"] != DBNull.Value)
                            {
                                this.chkOrderSlicingMaxOrderQty.Checked = Convert.ToBoolean(drOrders["OrderSlicingMaxSingleOrderQty"]);
                            }
                        }
                    }

                }

            }
            catch (Exception exception)
            {
                // Only the message survives; the original exception type and stack trace are not
                // passed on to the caller.
                throw new Exception(exception.Message);
            }
        }

        /// <summary>
        /// Populates the Order Details in the Form.
        /// </summary>
        void PopulateOrderDetails(DataTable orderDetailTable)
        {
            // A failure stops the loop at the row where it occurs, for example Convert.ToInt32 on
            // DBNull or on non-numeric text. Settings already applied from earlier rows stay in
            // the controls, and the error is rethrown below.
            try
            {
                // A null or empty table leaves every control unchanged.
                if (orderDetailTable != null && orderDetailTable.Rows != null && orderDetailTable.Rows.Count > 0)
                {

                    // Each row carries one setting as a PreferenceKey/PreferenceValue pair,
                    // applied in table order. A key that appears again later overwrites the
                    // earlier one, and keys with no matching case are ignored.
                    foreach (DataRow drOrders in orderDetailTable.Rows)
                    {
                        if (drOrders != null)
                        {
                            // The string switch compares exactly, including case, so
                            // "ismarketorder" would match nothing.
                            switch (drOrders["PreferenceKey"].ToString())
                            {
                                case "IsMTMOnlineCalculation":
                                    // Flags are stored as numbers, and any value above zero ticks
                                    // the box: "1" or "2" checks it, while "0" or "-1" unchecks
                                    // it.
                                    chkMTMOnlineCalculation.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "MarginOrDelivery":
                                    // As in the wide-row loader, only "Margin" changes the combo,
                                    // and it becomes "MAR".
                                    if (!string.IsNullOrEmpty(drOrders["PreferenceValue"].ToString()))
                                    {
                                        if (drOrders["PreferenceValue"].ToString() == "Margin")
                                        {
                                            this.cboMargin.Text = "MAR";
                                        }
                                    }
                                    break;

                                case "Validity":
                                    // An empty value keeps the current validity selection.
                                    if (string.IsNullOrEmpty(drOrders["PreferenceValue"].ToString()))
                                        break;

                                    this.cboPreValidity.Text = Convert.ToString(drOrders["PreferenceValue"]);
                                    break;

                                case "IsFreshOrder":
                                    chkFreshOrder.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "IsOrderModification":
                                    chkOrderModification.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "IsMarketOrder":
                                    chkMarketOrder.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "IsOrderCancellation":
                                    chkOrderCancellation.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "IsUseMinOrderQty":
                                    chkMinOderQty.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "IsSetDefaultButtonAsYesForOrdersAlertMsg":
                                    chkSetDefaultButtonAsYesForOrdersAlertMsg.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "IsUseDerivativeMinOrder":
                                    this.chkDerivativeMinOrder.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "MinOrderQty":
                                    // Written without any range check, so an empty or negative
                                    // value replaces the text as well. The wide-row loader skips
                                    // negatives here.
                                    this.txtMinOrderQty.Text = Convert.ToString(drOrders["PreferenceValue"]);
                                    break;

                                case "IsSetDefaultButtonAsYesForOrdersAfterMarketClosed":
                                    this.chkSetDefaultButton.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "QtyAlert":
                                    // The quantity alert is also copied unconditionally.
                                    this.txtQtyAlert.Text = Convert.ToString(drOrders["PreferenceValue"]);
                                    break;

                                case "IsMarketOrderWithProt":
                                    chkMarketOrderProt.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "MarketOrderWithProt":
                                    // Zero or negative values leave txtMarketOrder unchanged, so
                                    // "0" keeps the old text while "5" shows "5". Convert.ToInt32
                                    // throws for decimal text such as "0.5".
                                    if (Convert.ToInt32(drOrders["PreferenceValue"]) <= 0)
                                        break;
                                    this.txtMarketOrder.Text = Convert.ToString(drOrders["PreferenceValue"]);
                                    break;

                                case "PriceAlertPercentage":
                                    // Here the price alert needs a value above zero. The wide-row
                                    // loader also accepts 0, so a stored 0 shows in one loader and
                                    // is skipped in the other.
                                    if (Convert.ToInt32(drOrders["PreferenceValue"]) <= 0)
                                        break;
                                    this.txtPriceAlert.Text = Convert.ToString(drOrders["PreferenceValue"]);
                                    break;

                                case "ValueAlert":
                                    // The value alert follows the same > 0 rule; the wide-row
                                    // loader uses >= 0 for it.
                                    if (Convert.ToInt32(drOrders["PreferenceValue"]) <= 0)
                                        break;
                                    this.txtValueAlert.Text = Convert.ToString(drOrders["PreferenceValue"]);
                                    break;

                                case "TheoreticalAlertPercentage":
                                    // The theoretical alert needs a value above zero, the same as
                                    // in the wide-row loader.
                                    if (Convert.ToInt32(drOrders["PreferenceValue"]) <= 0)
                                        break;
                                    this.txtTheoroticalAlert.Text = Convert.ToString(drOrders["PreferenceValue"]);
                                    break;

                                case "ProOrCli":
                                    // Empty values are skipped, and values other than PRO or CLI
                                    // fall through both branches without changing cboProCli.
                                    if (string.IsNullOrEmpty(drOrders["PreferenceValue"].ToString()))
                                        break;

                                    if (drOrders["PreferenceValue"].ToString() == "PRO")
                                    {
                                        this.cboProCli.Text = "PRO";
                                    }
                                    else if (drOrders["PreferenceValue"].ToString() == "CLI")
                                    {
                                        // With trading source "7" a CLI value is shown as SELF;
                                        // otherwise it stays CLI.
                                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                            this.cboProCli.Text = "SELF";
                                        else
                                            this.cboProCli.Text = "CLI";
                                    }
                                    break;

                                case "IsRetainLastClientID":
                                    chkLastClient.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "ScripCodePrefix":
                                    // Copied as-is; Convert.ToString of DBNull gives an empty
                                    // string, which clears the box.
                                    this.txtPrefixScripCode.Text = Convert.ToString(drOrders["PreferenceValue"]);
                                    break;

                                case "IsPrefixWithSubBrokerID":
                                    chkPrefixSubBroker.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "PrefixSubBrokerIDWith":
                                    // The sub-broker prefix is copied the same way, and an empty
                                    // value clears the box.
                                    this.txtSubBrokerID.Text = Convert.ToString(drOrders["PreferenceValue"]);
                                    break;

                                case "IsAlertMsgT":
                                    chkAlertMsgT.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "IsAlertBanScrip":
                                    chkAlertBanScrip.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "IsRetainUserRemarks":
                                    chkUserRemarks.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "IsCtrlCaptionRequired":
                                    chkCtrlCaptionOnSubmit.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "DealerType":
                                    // The stored DealerType is applied the same way as in the
                                    // per-segment populate method.
                                    this.DealerType(Convert.ToString(drOrders["PreferenceValue"]), false, true);
                                    break;

                                case "IsFullParticipant":
                                    chkParticipant.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "Ordercategory":
                                    this.cboOrdercategory.Text = Convert.ToString(drOrders["PreferenceValue"]);
                                    break;

                                case "IsDiscloseQty":
                                    // For DBNull, the else-if sees empty text and unticks
                                    // chkDiscQty. An empty string instead reaches Convert.ToInt32
                                    // in the first branch, which returns 0 for an empty string and
                                    // so also unticks.
                                    if (drOrders["PreferenceValue"] != DBNull.Value)
                                        chkDiscQty.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    else if (drOrders["PreferenceValue"].ToString().Equals(string.Empty))
                                        this.chkDiscQty.Checked = false;
                                    break;

                                case "IsAutoLoginIdForPro":
                                    this.chkAutoFillLoginIdForPRO.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "IsSkipClientForRetainLastClient":
                                    this.chkNoSkipClient.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "DisclosedQty":
                                    if (Convert.ToDouble(drOrders["PreferenceValue"]) > 0)
                                    {
                                        this.txtDisclosedQtyPer.Text = drOrders["PreferenceValue"].ToString();
                                        this.chkDisCloseQtyPer.Checked = true;
                                    }
                                    else
                                        chkDisCloseQtyPer.Checked = false;
                                    break;

                                case "IsSkipTabRequired":
                                    // For the four listed segment names the stored skip-tab flag
                                    // is ignored and the box keeps its current state.
                                    if (this.cboMarketSegment.Text.Equals("MCX") || this.cboMarketSegment.Text.Equals("NCDEX") || this.cboMarketSegment.Text.Equals("COMNSE") || this.cboMarketSegment.Text.Equals("COMBSE"))
                                        break;

                                    this.chkSkipTabfromBox.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "FTLiteOneTouchSmartSLModify":
                                    // The FTLite key is applied only under trading source "7", and
                                    // the plain key only otherwise. Since only one of the two keys
                                    // takes effect, the result does not depend on which of them
                                    // comes first in the table.
                                    if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        this.chkOneTouchSmartSLModify.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "OneTouchSmartSLModify":
                                    if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        break;

                                    this.chkOneTouchSmartSLModify.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "FTLiteOrderSlicingMaxSingleOrderQty":
                                    // The order-slicing keys split the same way between trading
                                    // source "7" and the other sources.
                                    if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        this.chkOrderSlicingMaxOrderQty.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;

                                case "OrderSlicingMaxSingleOrderQty":
                                    if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        break;

                                    this.chkOrderSlicingMaxOrderQty.Checked = Convert.ToInt32(drOrders["PreferenceValue"]) > 0;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // As in the wide-row loader, the caller gets a plain Exception with only the
                // original message.
                throw new Exception(exception.Message);
            }
        }

        /// <summary>
        /// Saves the Order Details to the DataTable.
        /// </summary>
        private void SaveOrderDetails1()
        {
            try
            {
                // saveDs gathers copies of both tables so they can be sent in one DAL call.
                DataSet saveDs = new DataSet();
                DataRow currentOrderPreferenceRow;
                DataRow currentOrderEventRow;
                if (_orderDetailTable != null && _orderDetailTable.Rows != null && _orderDetailTable.Rows.Count > 0)
                {
                    // Each row holds one segment's preferences. The row for the selected segment
                    // takes every field from the controls. Every other row gets only the MTM and
                    // auto-fill login flags, which keeps those two settings the same across all
                    // segments.
                    for (int tableRow = 0; tableRow < _orderDetailTable.Rows.Count; tableRow++)
                    {
                        currentOrderPreferenceRow = _orderDetailTable.Rows[tableRow];
                        if (currentOrderPreferenceRow != null && currentOrderPreferenceRow["MarketSegmentName"] != DBNull.Value && currentOrderPreferenceRow["MarketSegmentName"].ToString().Equals(cboMarketSegment.Text))
                        {
                            UpdateOrderTableCurrentRow1(currentOrderPreferenceRow);
                        }
                        else
                        {
                            currentOrderPreferenceRow["IsMTMOnlineCalculation"] = chkMTMOnlineCalculation.Checked;
                            currentOrderPreferenceRow["IsAutoLoginIdForPro"] = chkAutoFillLoginIdForPRO.Checked;

                        }
                    }

                }
                // The first event row that matches both the selected order event and the selected
                // segment is updated, and the loop stops there. If no row matches, no event
                // settings are written.
                for (int tableRow = 0; tableRow < _eventDetailTable.Rows.Count; tableRow++)
                {
                    currentOrderEventRow = _eventDetailTable.Rows[tableRow];
                    if (currentOrderEventRow != null && currentOrderEventRow["PTEventName"] != DBNull.Value && currentOrderEventRow["PTEventName"].ToString().Equals(cboOrderEvent.Text) && currentOrderEventRow["MarketSegment"].ToString().Equals(cboMarketSegment.Text))
                    {
                        UpdateOrderEventTableCurrentRow1(currentOrderEventRow);
                        break;
                    }
                }

                // Special events are stored under the segment name "All Exchange", so the row is
                // found whatever segment is selected. Only the first match is updated.
                for (int tableRow = 0; tableRow < _eventDetailTable.Rows.Count; tableRow++)
                {
                    currentOrderEventRow = _eventDetailTable.Rows[tableRow];
                    if (currentOrderEventRow != null && currentOrderEventRow["PTEventName"] != DBNull.Value && currentOrderEventRow["PTEventName"].ToString().Equals(cboSpecialEvent.Text) && currentOrderEventRow["MarketSegment"].ToString().Equals("All Exchange"))
                    {
                        UpdateSpecialEventTableCurrentRow1(currentOrderEventRow);
                        break;
                    }
                }

                // A DataTable can belong to only one DataSet at a time; adding copies keeps
                // _orderDetailTable and _eventDetailTable free of saveDs.
                saveDs.Tables.Add(_orderDetailTable.Copy());
                saveDs.Tables.Add(_eventDetailTable.Copy());
                _preferencesDAL.SaveOrderDetails1(saveDs);
                //for when user is save the data at that time preference should be update.

                PreferencesController.OrderPreferencesTable = _orderDetailTable;
                // The controller receives the same table that was just saved and is repopulated
                // from it.
                PreferencesController.PopulateOrderPreferences();

                // The auto-fill flag is also saved on its own, as 1 when ticked and 0 when not.
                int isAutoLoginIdForPro = 0;
                if (chkAutoFillLoginIdForPRO.Checked)
                {
                    isAutoLoginIdForPro = 1;
                }
                else
                {
                    isAutoLoginIdForPro = 0;
                }

                _preferencesDAL.SaveAutoFillLoginId(isAutoLoginIdForPro);
            }
            catch (Exception exception)
            {
                // A save failure is shown to the user in a message and is not rethrown.
                CommonUtility.ShowMessage(exception.Message);
            }
        }

        /// <summary>
        /// Saves the Order Details to the DataTable.
        /// </summary>
        private void SaveOrderDetails()
        {
            try
            {
                DataSet saveDs = new DataSet();
                // Starts as an empty table, so if _orderDetailTable is null or has no rows the DAL
                // call below still receives a table, one with no rows.
                DataTable orderDetailTable = new DataTable();
                // Single quotes are doubled so the segment name stays a single string literal in
                // both the RowFilter and the where clause. For example, A'B becomes A''B.
                string marketSegment = cboMarketSegment.Text.Replace("'", "''");

                if (_orderDetailTable != null && _orderDetailTable.Rows != null && _orderDetailTable.Rows.Count > 0)
                {
                    DataView view = new DataView(_orderDetailTable);
                    // The filter compares the MarketSegment column exactly with the selected
                    // segment text.
                    view.RowFilter = "MarketSegment = '" + marketSegment + "'";
                    // ToTable returns a new table that holds copies of the matching rows. That
                    // filtered table is what gets updated next and what is sent to the DAL.
                    orderDetailTable = view.ToTable();

                    if (orderDetailTable != null && orderDetailTable.Rows.Count > 0)
                    {
                        // The helper receives all key/value rows of the selected segment at once.
                        UpdateOrderTableCurrentRow(orderDetailTable);

                    }
                    else
                    {
                        // No rows exist for the selected segment, so the two shared flags are
                        // written as 1 or 0 into every matching key row in _orderDetailTable,
                        // whatever its segment. For example, a ticked MTM box sets every
                        // IsMTMOnlineCalculation row to 1.
                        _orderDetailTable.AsEnumerable().Where(a => a.Field<string>("PreferenceKey") == "IsMTMOnlineCalculation").ToList().ForEach(r => r["PreferenceValue"] = this.chkMTMOnlineCalculation.Checked ? 1 : 0);
                        _orderDetailTable.AsEnumerable().Where(a => a.Field<string>("PreferenceKey") == "IsAutoLoginIdForPro").ToList().ForEach(r => r["PreferenceValue"] = this.chkAutoFillLoginIdForPRO.Checked ? 1 : 0);
                    }
                }

                // Both event helpers receive the whole event table and pick their own rows. A null
                // or empty event table skips them.
                if (_eventDetailTable != null && _eventDetailTable.Rows.Count > 0)
                {
                    UpdateOrderEventTableCurrentRow(_eventDetailTable);
                    UpdateSpecialEventTableCurrentRow(_eventDetailTable);
                }

                saveDs.Tables.Add(_orderDetailTable.Copy());
                saveDs.Tables.Add(_eventDetailTable.Copy());

                // Limits the save to rows of type OrderPreferences for the selected segment that
                // are not user-defined. For a segment named ABC the clause reads: where
                // PreferenceType='OrderPreferences' and MarketSegment='ABC' and UserDefined = 0.
                string whereCondition = " where PreferenceType='OrderPreferences' and MarketSegment='" + marketSegment + "' and UserDefined = 0";
                // The DAL receives the filtered segment table together with the where clause.
                _preferencesDAL.SaveOrderDetails(orderDetailTable, whereCondition);
                //for when user is save the data at that time preference should be update.
                PreferencesController.OrderPreferencesTable = _orderDetailTable;
                // The controller is given _orderDetailTable and repopulated from it.
                PreferencesController.PopulateOrderPreferences();

                // The auto-fill flag is saved on its own, as 1 when ticked and 0 otherwise.
                int isAutoLoginIdForPro = 0;
                if (chkAutoFillLoginIdForPRO.Checked)
                {
                    isAutoLoginIdForPro = 1;
                }
                else
                {
                    isAutoLoginIdForPro = 0;
                }

                _preferencesDAL.SaveAutoFillLoginId(isAutoLoginIdForPro);
            }
            catch (Exception exception)
            {
                // As in SaveOrderDetails1, errors are shown in a message and are not rethrown.
                CommonUtility.ShowMessage(exception.Message);
            }
        }


        #endregion

    }
}
