/*
 * Loads, edits and saves the order and workspace preferences shown on the preferences form, and
 * hands event defaults to the shared event step. Order settings live in _orderDetailTable, one row
 * per market segment matched by MarketSegmentName. When the segment changes,
 * UpdateAndPopulateOrderPreferences writes the controls into the row for _currentMarketSegment and
 * then fills the controls from the row for the newly selected segment. SaveOrderDetails writes the
 * selected segment's row, sends a copy of the table to the DAL and gives the live table to
 * PreferencesController. Default order and workspace settings come from the DAL and only the first
 * row is shown. Saved workspace settings are rebuilt each time into a fresh single-row table with
 * a fixed schema.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using System.Linq;
using Syncfusion.Windows.Forms;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Class that represents Preferences Form
    /// </summary>
    public partial class PreferencesForm : ThemeBaseForm
    {
        #region Methods

        /// <summary>
        /// To Get the Default EventDetails
        /// </summary>
        private void GetDefaultEventPreferences()
        {

            // The field is replaced before UpdateAndPopulateEventPreferences is called, so that
            // call works on the default table rather than the user's edited rows. Unlike the order
            // and workspace default loaders, this method makes no null or empty check on the
            // result.
            _eventDetailTable = _preferencesDAL.GetDefaultEventDetails();
            UpdateAndPopulateEventPreferences();
        }

        #region Order Details
        /// <summary>
        /// Method that retrieves the Default Order Details  for a selected market segment.
        /// </summary>
        private void GetDefaultOrderDetails()
        {
            // Errors from the DAL or from PopulateOrderDetails are shown as a message instead of
            // propagating. PopulateOrderDetails rethrows its own failures as a new Exception, so
            // those messages also end up here.
            try
            {
                if (_preferencesDAL != null)
                {
                    // The segment name is trimmed before the lookup, so combo text with trailing
                    // spaces such as "ABC " is sent as "ABC".
                    System.Data.DataTable defaultOrderDetails = _preferencesDAL.GetDefaultOrderDetails(cboMarketSegment.Text.Trim());

                    // A null or empty result leaves every control unchanged. Defaults overwrite
                    // the form only when at least one row comes back.
                    if (defaultOrderDetails != null && defaultOrderDetails.Rows != null && defaultOrderDetails.Rows.Count > 0)
                    {
                        // populate the control;
                        PopulateOrderDetails(defaultOrderDetails);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
            }
        }


        /// <summary>
        /// Method to update the given Order Detail row from the values provided in the Order preference form.
        /// </summary>
        /// <param name="dataRow">The order detail row to update.</param>
        private void UpdateOrderTableCurrentRow(DataRow dataRow)
        {
            // Copies every order control into the given row. Assignments run one after another, so
            // if one throws, the fields already written stay in the row. The exception is then
            // shown as a message and the rest of the row keeps its old values.
            try
            {
                // The ID is written only when a combo entry is selected and its value is positive.
                // The (int) cast throws if SelectedValue is not a boxed int, and the catch below
                // handles that. The ID is looked up from _currentMarketSegment, not from the combo
                // text. During a segment switch, that is the segment whose row is being written.
                if (cboMarketSegment.SelectedIndex >= 0 && (int)cboMarketSegment.SelectedValue > 0)
                {
                    dataRow["MarketSegmentID"] = GetMarketSegmentID(_currentMarketSegment);
                }
                dataRow["IsPrintOrderConfirmations"] = chkPrintOrderConfirmations.Checked;
                dataRow["IsPrintTradeConfirmations"] = chkPrintTradeConfirmations.Checked;
                dataRow["IsMTMOnlineCalculation"] = chkMTMOnlineCalculation.Checked;
                dataRow["MarginOrDelivery"] = cboMargin.Text;
                dataRow["IsFreshOrder"] = chkFreshOrder.Checked;
                dataRow["IsOrderModification"] = chkOrderModification.Checked;
                dataRow["IsMarketOrder"] = chkMarketOrder.Checked;
                dataRow["IsOrderCancellation"] = chkOrderCancellation.Checked;
                dataRow["IsUseMinOrderQty"] = chkMinOderQty.Checked;
                dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"] = chkSetDefaultButtonAsYesForOrdersAlertMsg.Checked;
                dataRow["IsUseDerivativeMinOrder"] = chkDerivativeMinOrder.Checked;
                // A non-empty numeric entry is stored as an Int32, so "25" becomes 25. Blank or
                // non-numeric text stores 1, so "abc" becomes 1. The minimum order quantity
                // therefore never falls back to zero.
                if (!string.IsNullOrEmpty(txtMinOrderQty.Text.Trim()) && IsValidNumber(txtMinOrderQty.Text))
                {
                    dataRow["MinOrderQty"] = Convert.ToInt32(txtMinOrderQty.Text.Trim());
                }
                else
                {
                    dataRow["MinOrderQty"] = 1;
                }
                dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"] = chkSetDefaultButton.Checked;
                // The trimmed text itself is stored, and the column's type decides how it is
                // converted. For example, " 500 " is stored as "500". Blank or non-numeric text
                // stores 0.
                if (!string.IsNullOrEmpty(txtQtyAlert.Text.Trim()) && IsValidNumber(txtQtyAlert.Text))
                {
                    dataRow["QtyAlert"] = txtQtyAlert.Text.Trim();
                }
                else
                {
                    dataRow["QtyAlert"] = 0;
                }
                dataRow["IsMarketOrderWithProt"] = chkMarketOrderProt.Checked;

                // The protection value is kept only while its checkbox is ticked. Otherwise the
                // string "0" is stored, whatever the text box holds. Unlike the alert fields, this
                // text is not passed through IsValidNumber.
                if (chkMarketOrderProt.Checked && !string.IsNullOrEmpty(txtMarketOrder.Text.Trim()))
                {
                    dataRow["MarketOrderWithProt"] = txtMarketOrder.Text.Trim();
                }
                else
                {
                    dataRow["MarketOrderWithProt"] = "0";
                }
                // Follows the same rule as QtyAlert: trimmed numeric text is stored as text, and
                // anything else stores 0.
                if (!string.IsNullOrEmpty(txtPriceAlert.Text.Trim()) && IsValidNumber(txtPriceAlert.Text))
                {
                    dataRow["PriceAlertPercentage"] = txtPriceAlert.Text.Trim();
                }
                else
                {
                    dataRow["PriceAlertPercentage"] = 0;
                }
                // Follows the same rule as QtyAlert for the value alert.
                if (!string.IsNullOrEmpty(txtValueAlert.Text.Trim()) && IsValidNumber(txtValueAlert.Text))
                {
                    dataRow["ValueAlert"] = txtValueAlert.Text.Trim();
                }
                else
                {
                    dataRow["ValueAlert"] = 0;
                }
                // The three unit radio buttons are stored as three separate flags. The row holds
                // whichever combination the controls show.
                dataRow["IsUnit"] = rdbUnit.Checked;
                dataRow["IsLot"] = rdbLot.Checked;
                dataRow["IsWeight"] = rdbWeight.Checked;
                // Only blankness is checked here, not IsValidNumber. Any non-blank text goes to
                // the column and is converted there, and blank text stores 0.
                if (!string.IsNullOrEmpty(txtTheoroticalAlert.Text.Trim()))
                {
                    dataRow["TheoreticalAlertPercentage"] = txtTheoroticalAlert.Text.Trim();
                }
                else
                {
                    dataRow["TheoreticalAlertPercentage"] = 0;
                }
                // The combo text is stored as-is, so an empty selection stores an empty string.
                dataRow["ProOrCli"] = cboProCli.Text;
                dataRow["IsRetainLastClientID"] = chkLastClient.Checked;
                dataRow["IsPrefixWithClientID"] = chkPrefixClientID.Checked;
                // The prefix text is saved only while the prefix checkbox is ticked. Otherwise an
                // empty string is stored, so text left in a disabled prefix box is not kept.
                if (chkPrefixClientID.Checked)
                {
                    dataRow["PrefixClientIDWith"] = txtClientID.Text.Trim();
                }
                else
                {
                    dataRow["PrefixClientIDWith"] = string.Empty;
                }
                dataRow["ScripCodePrefix"] = txtPrefixScripCode.Text.Trim();
                dataRow["IsRetainLastSubBroker"] = chkLastSubBroker.Checked;
                dataRow["IsPrefixWithSubBrokerID"] = chkPrefixSubBroker.Checked;
                // The same rule as the client ID prefix applies to the sub-broker prefix.
                if (chkPrefixSubBroker.Checked)
                {
                    dataRow["PrefixSubBrokerIDWith"] = txtSubBrokerID.Text.Trim();
                }
                else
                {
                    dataRow["PrefixSubBrokerIDWith"] = string.Empty;
                }
                dataRow["IsRetainLastParticipantCode"] = chkLastParticipantCode.Checked;
                dataRow["IsRetainPartType"] = chkPartType.Checked;
                dataRow["IsAlertMsgT"] = chkAlertMsgT.Checked;
                dataRow["IsAlertMsgZ"] = chkAlertMsgZ.Checked;
                dataRow["IsRetainUserRemarks"] = chkUserRemarks.Checked;
                dataRow["IsCtrlCaptionRequired"] = chkCtrlCaptionOnSubmit.Checked;
                // The three radios map to "CLI", "PRO" or "BOTH" in that order of precedence. If
                // none is checked, DealerType keeps whatever value the row already had.
                if (rdbCLI.Checked)
                    dataRow["DealerType"] = "CLI";
                else if (rdbPRO.Checked)
                    dataRow["DealerType"] = "PRO";
                else if (rdbBoth.Checked)
                    dataRow["DealerType"] = "BOTH";
            }

            catch (Exception ex)
            {
                // Any failure, including a cast, conversion or column-name error, is shown as a
                // message. The row stays partly updated as described above.
                CommonUtility.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Populate the Order Details from the Order Details Table to the control
        /// </summary>
        /// <param name="orderDetailTable">The order details table.</param>
        private void PopulateOrderDetails(System.Data.DataTable orderDetailTable)
        {
            // Fills the controls from the first row of the table only, and ignores any further
            // rows. Each column is guarded against DBNull, so a null column leaves its control as
            // it was.
            try
            {
                if (orderDetailTable != null && orderDetailTable.Rows != null && orderDetailTable.Rows.Count > 0)
                {
                    //Get the first Row
                    System.Data.DataRow dataRow = orderDetailTable.Rows[0];
                    if (dataRow != null)
                    {

                        // Each flag column is unboxed with (bool), so the column must hold a
                        // boolean. Any other type raises InvalidCastException, which the catch at
                        // the end rethrows to the caller.
                        if (dataRow["IsPrintOrderConfirmations"] != DBNull.Value)
                        {
                            chkPrintOrderConfirmations.Checked = (bool)dataRow["IsPrintOrderConfirmations"];
                        }
                        if (dataRow["IsPrintTradeConfirmations"] != DBNull.Value)
                        {
                            chkPrintTradeConfirmations.Checked = (bool)dataRow["IsPrintTradeConfirmations"];
                        }
                        if (dataRow["IsMTMOnlineCalculation"] != DBNull.Value)
                        {
                            chkMTMOnlineCalculation.Checked = (bool)dataRow["IsMTMOnlineCalculation"];
                        }
                        // Only the exact value "Margin" changes the combo, and it sets it to
                        // "MAR". Any other non-empty value leaves cboMargin unchanged.
                        if (dataRow["MarginOrDelivery"] != DBNull.Value && !string.IsNullOrEmpty(dataRow["MarginOrDelivery"].ToString()))
                        {
                            if (dataRow["MarginOrDelivery"].ToString() == "Margin")
                            {
                                cboMargin.Text = "MAR";
                            }

                        }
                        if (dataRow["IsFreshOrder"] != DBNull.Value)
                        {
                            chkFreshOrder.Checked = (bool)dataRow["IsFreshOrder"];
                        }
                        if (dataRow["IsOrderModification"] != DBNull.Value)
                        {
                            chkOrderModification.Checked = (bool)dataRow["IsOrderModification"];
                        }
                        if (dataRow["IsMarketOrder"] != DBNull.Value)
                        {
                            chkMarketOrder.Checked = (bool)dataRow["IsMarketOrder"];
                        }
                        if (dataRow["IsOrderCancellation"] != DBNull.Value)
                        {
                            chkOrderCancellation.Checked = (bool)dataRow["IsOrderCancellation"];
                        }
                        if (dataRow["IsUseMinOrderQty"] != DBNull.Value)
                        {
                            chkMinOderQty.Checked = (bool)dataRow["IsUseMinOrderQty"];
                        }
                        if (dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"] != DBNull.Value)
                        {
                            chkSetDefaultButtonAsYesForOrdersAlertMsg.Checked = (bool)dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"];
                        }
                        if (dataRow["IsUseDerivativeMinOrder"] != DBNull.Value)
                        {
                            chkDerivativeMinOrder.Checked = (bool)dataRow["IsUseDerivativeMinOrder"];
                        }
                        // Numeric values are shown only when Convert.ToInt32 gives zero or more.
                        // For example, a MinOrderQty of -1 leaves the text box as it was, while 0
                        // is shown as "0".
                        if (dataRow["MinOrderQty"] != DBNull.Value && Convert.ToInt32(dataRow["MinOrderQty"]) >= 0)
                        {
                            txtMinOrderQty.Text = dataRow["MinOrderQty"].ToString();
                        }
                        if (dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"] != DBNull.Value)
                        {
                            chkSetDefaultButton.Checked = (bool)dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"];
                        }
                        // Follows the same non-negative rule as MinOrderQty. A stored 0 is shown,
                        // and negative values are skipped.
                        if (dataRow["QtyAlert"] != DBNull.Value && Convert.ToInt32(dataRow["QtyAlert"]) >= 0)
                        {
                            txtQtyAlert.Text = dataRow["QtyAlert"].ToString();
                        }

                        if (dataRow["IsMarketOrderWithProt"] != DBNull.Value)
                        {
                            chkMarketOrderProt.Checked = (bool)dataRow["IsMarketOrderWithProt"];
                        }
                        // This field needs a strictly positive value, so a stored 0 leaves
                        // txtMarketOrder with its previous text.
                        if (dataRow["MarketOrderWithProt"] != DBNull.Value && Convert.ToInt32(dataRow["MarketOrderWithProt"]) > 0)
                        {
                            txtMarketOrder.Text = dataRow["MarketOrderWithProt"].ToString();
                        }

                        // Price and value alerts use the non-negative rule, so 0 is displayed.
                        if (dataRow["PriceAlertPercentage"] != DBNull.Value && Convert.ToInt32(dataRow["PriceAlertPercentage"]) >= 0)
                        {
                            txtPriceAlert.Text = dataRow["PriceAlertPercentage"].ToString();
                        }
                        if (dataRow["ValueAlert"] != DBNull.Value && Convert.ToInt32(dataRow["ValueAlert"]) >= 0)
                        {
                            txtValueAlert.Text = dataRow["ValueAlert"].ToString();
                        }
                        if (dataRow["IsUnit"] != DBNull.Value)
                        {
                            rdbUnit.Checked = (bool)dataRow["IsUnit"];
                        }
                        if (dataRow["IsLot"] != DBNull.Value)
                        {
                            rdbLot.Checked = (bool)dataRow["IsLot"];
                        }
                        if (dataRow["IsWeight"] != DBNull.Value)
                        {
                            rdbWeight.Checked = (bool)dataRow["IsWeight"];
                        }
                        // The theoretical alert, like the protection value, needs a value greater
                        // than 0. A stored 0 leaves the text box unchanged.
                        if (dataRow["TheoreticalAlertPercentage"] != DBNull.Value && Convert.ToInt32(dataRow["TheoreticalAlertPercentage"]) > 0)
                        {
                            txtTheoroticalAlert.Text = dataRow["TheoreticalAlertPercentage"].ToString();
                        }
                        // Only "PRO" and "CLI" are applied to cboProCli. Any other non-empty value
                        // leaves the combo unchanged.
                        if (dataRow["ProOrCli"] != DBNull.Value && !string.IsNullOrEmpty(dataRow["ProOrCli"].ToString()))
                        {
                            if (dataRow["ProOrCli"].ToString() == "PRO")
                            {
                                cboProCli.Text = "PRO";
                            }
                            else if (dataRow["ProOrCli"].ToString() == "CLI")
                            {
                                cboProCli.Text = "CLI";
                            }
                        }
                        if (dataRow["IsRetainLastClientID"] != DBNull.Value)
                        {
                            chkLastClient.Checked = (bool)dataRow["IsRetainLastClientID"];
                        }
                        if (dataRow["IsPrefixWithClientID"] != DBNull.Value)
                        {
                            // The checkbox and its prefix text are loaded separately, so text can
                            // be shown even when the stored flag is false.
                            chkPrefixClientID.Checked = (bool)dataRow["IsPrefixWithClientID"];
                        }
                        if (dataRow["PrefixClientIDWith"] != DBNull.Value)
                        {
                            txtClientID.Text = dataRow["PrefixClientIDWith"].ToString();
                        }
                        if (dataRow["ScripCodePrefix"] != DBNull.Value)
                        {
                            txtPrefixScripCode.Text = dataRow["ScripCodePrefix"].ToString();
                        }
                        else
                        {
                            txtPrefixScripCode.Text = dataRow["ScripCodePrefix"].ToString();
                        }
                        if (dataRow["IsRetainLastSubBroker"] != DBNull.Value)
                        {
                            chkLastSubBroker.Checked = (bool)dataRow["IsRetainLastSubBroker"];
                        }
                        if (dataRow["IsPrefixWithSubBrokerID"] != DBNull.Value)
                        {
                            chkPrefixSubBroker.Checked = (bool)dataRow["IsPrefixWithSubBrokerID"];
                        }
                        if (dataRow["PrefixSubBrokerIDWith"] != DBNull.Value)
                        {
                            txtSubBrokerID.Text = dataRow["PrefixSubBrokerIDWith"].ToString();
                        }
                        if (dataRow["IsRetainLastParticipantCode"] != DBNull.Value)
                        {
                            chkLastParticipantCode.Checked = (bool)dataRow["IsRetainLastParticipantCode"];
                        }
                        if (dataRow["IsRetainPartType"] != DBNull.Value)
                        {
                            chkPartType.Checked = (bool)dataRow["IsRetainPartType"];
                        }
                        if (dataRow["IsAlertMsgT"] != DBNull.Value)
                        {
                            chkAlertMsgT.Checked = (bool)dataRow["IsAlertMsgT"];
                        }
                        if (dataRow["IsAlertMsgZ"] != DBNull.Value)
                        {
                            chkAlertMsgZ.Checked = (bool)dataRow["IsAlertMsgZ"];
                        }
                        if (dataRow["IsRetainUserRemarks"] != DBNull.Value)
                        {
                            chkUserRemarks.Checked = (bool)dataRow["IsRetainUserRemarks"];
                        }
                        if (dataRow["IsCtrlCaptionRequired"] != DBNull.Value)
                        {
                            chkCtrlCaptionOnSubmit.Checked = (bool)dataRow["IsCtrlCaptionRequired"];
                        }

                        // Any non-null DealerType is applied the same way as in the per-segment
                        // populate method.
                        if (dataRow["DealerType"] != DBNull.Value)
                        {
                            DealerType(Convert.ToString(dataRow["DealerType"]), false, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows with only the original message. The caller's catch shows that message
                // to the user.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Method to Save the Order Preferences.
        /// </summary>
        private void SaveOrderDetails()
        {
            // Writes the selected segment's controls into its row, persists a copy of the table,
            // and then refreshes the controller from the live table.
            try
            {
                System.Data.DataSet dataSetOrder = new System.Data.DataSet();
                // Matches MarketSegmentName against the untrimmed combo text with exact,
                // case-sensitive Equals. Only the first matching row is updated. If no row
                // matches, the table is saved without any control values applied.
                if (_orderDetailTable != null && _orderDetailTable.Rows != null && _orderDetailTable.Rows.Count > 0)
                {
                    for (int orderTypeCounter = 0; orderTypeCounter < _orderDetailTable.Rows.Count; orderTypeCounter++)
                    {
                        DataRow dataRow = _orderDetailTable.Rows[orderTypeCounter];
                        if (dataRow != null && dataRow["MarketSegmentName"] != DBNull.Value && dataRow["MarketSegmentName"].ToString().Equals(cboMarketSegment.Text))
                        {
                            UpdateOrderTableCurrentRow(dataRow);
                            break;
                        }
                    }
                }
                // A DataTable can belong to only one DataSet, so a copy is added to the new set.
                // This leaves _orderDetailTable free to be reused. If _orderDetailTable is null,
                // Copy throws, the catch shows the message, and nothing is saved.
                dataSetOrder.Tables.Add(_orderDetailTable.Copy());
                // The DAL save runs before the controller is updated. If the save throws,
                // PreferencesController keeps its earlier table and its preferences are not
                // repopulated.
                _preferencesDAL.SaveOrderDetails1(dataSetOrder);
                // The controller receives the same table reference the form edits, not the copy
                // that was saved. Later edits made on this form are therefore visible to the
                // controller as well.
                PreferencesController.OrderPreferencesTable = _orderDetailTable;
                PreferencesController.PopulateOrderPreferences();
            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Update the details in the table for current market segment and populate the 
        /// details of next selected market segment
        /// </summary>
        private void UpdateAndPopulateOrderPreferences()
        {
            // Must run on every segment change. It relies on _currentMarketSegment still naming
            // the segment that was shown before the change.
            try
            {
                if (_orderDetailTable != null && _orderDetailTable.Rows != null && _orderDetailTable.Rows.Count > 0)
                {
                    DataRow dataRow;


                    // Update the current market segment
                    if (!_isUnderInitialization)
                    {
                        // This write-back is skipped while _isUnderInitialization is set.
                        // Otherwise the controls' startup values would be written over a loaded
                        // segment row.
                        for (int orderTypeCounter = 0; orderTypeCounter < _orderDetailTable.Rows.Count; orderTypeCounter++)
                        {
                            dataRow = _orderDetailTable.Rows[orderTypeCounter];
                            // The row is matched on _currentMarketSegment, the segment being left,
                            // not on the combo's new text.
                            if (dataRow != null && dataRow["MarketSegmentName"] != DBNull.Value && dataRow["MarketSegmentName"].ToString().Equals(_currentMarketSegment))
                            {
                                UpdateOrderTableCurrentRow(dataRow);
                                break;
                            }
                        }
                    }

                    // populate the new segment's details.
                    for (int orderTypeCounter = 0; orderTypeCounter < _orderDetailTable.Rows.Count; orderTypeCounter++)
                    {
                        // The second pass finds the newly selected segment by the combo text and
                        // fills the controls from its row. If no row matches, the controls keep
                        // the previous segment's values.
                        dataRow = _orderDetailTable.Rows[orderTypeCounter];
                        if (dataRow != null && dataRow["MarketSegmentName"] != DBNull.Value && dataRow["MarketSegmentName"].ToString().Equals(cboMarketSegment.Text))
                        {
                            PopulateOrderDetailsForSelectedMarketSegment(dataRow);
                            break;
                        }
                    }

                    // Updated last and only when the table has rows, so the next switch writes to
                    // this segment. Trace: shown segment "A", user picks "B", row A receives the
                    // controls, row B fills them, and _currentMarketSegment becomes "B".
                    _currentMarketSegment = cboMarketSegment.Text;
                }


            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Method to populate the Order Preference Controls.
        /// </summary>
        /// <param name="currentRow">The order detail row of the selected market segment.</param>
        private void PopulateOrderDetailsForSelectedMarketSegment(System.Data.DataRow currentRow)
        {
            // Used when switching segments. Values are copied with only DBNull checks and none of
            // the range checks applied to defaults.
            try
            {
                if (currentRow != null)
                {

                    if (currentRow["IsPrintOrderConfirmations"] != DBNull.Value)
                    {
                        chkPrintOrderConfirmations.Checked = (bool)currentRow["IsPrintOrderConfirmations"];
                    }
                    if (currentRow["IsPrintTradeConfirmations"] != DBNull.Value)
                    {
                        chkPrintTradeConfirmations.Checked = (bool)currentRow["IsPrintTradeConfirmations"];
                    }
                    if (currentRow["IsMTMOnlineCalculation"] != DBNull.Value)
                    {
                        chkMTMOnlineCalculation.Checked = (bool)currentRow["IsMTMOnlineCalculation"];
                    }
                    if (currentRow["MarginOrDelivery"] != DBNull.Value && !string.IsNullOrEmpty(currentRow["MarginOrDelivery"].ToString()))
                    {
                        // The stored text is applied directly, but only once cboMargin has items.
                        // On an empty combo the value is skipped.
                        if (cboMargin.Items.Count > 0)
                        {
                            cboMargin.Text = currentRow["MarginOrDelivery"].ToString();
                        }
                    }
                    if (currentRow["IsFreshOrder"] != DBNull.Value)
                    {
                        chkFreshOrder.Checked = (bool)currentRow["IsFreshOrder"];
                    }
                    if (currentRow["IsOrderModification"] != DBNull.Value)
                    {
                        chkOrderModification.Checked = (bool)currentRow["IsOrderModification"];
                    }
                    if (currentRow["IsMarketOrder"] != DBNull.Value)
                    {
                        chkMarketOrder.Checked = (bool)currentRow["IsMarketOrder"];
                    }
                    if (currentRow["IsOrderCancellation"] != DBNull.Value)
                    {
                        chkOrderCancellation.Checked = (bool)currentRow["IsOrderCancellation"];
                    }
                    if (currentRow["IsUseMinOrderQty"] != DBNull.Value)
                    {
                        chkMinOderQty.Checked = (bool)currentRow["IsUseMinOrderQty"];
                    }
                    if (currentRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"] != DBNull.Value)
                    {
                        chkSetDefaultButtonAsYesForOrdersAlertMsg.Checked = (bool)currentRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"];
                    }
                    if (currentRow["IsUseDerivativeMinOrder"] != DBNull.Value)
                    {
                        chkDerivativeMinOrder.Checked = (bool)currentRow["IsUseDerivativeMinOrder"];
                    }
                    // Any stored quantity, including 0 or a negative number, is shown as text.
                    if (currentRow["MinOrderQty"] != DBNull.Value)
                    {
                        txtMinOrderQty.Text = currentRow["MinOrderQty"].ToString();
                    }
                    if (currentRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"] != DBNull.Value)
                    {
                        chkSetDefaultButton.Checked = (bool)currentRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"];
                    }
                    if (currentRow["QtyAlert"] != DBNull.Value)
                    {
                        txtQtyAlert.Text = currentRow["QtyAlert"].ToString();
                    }
                    if (currentRow["IsMarketOrderWithProt"] != DBNull.Value)
                    {
                        chkMarketOrderProt.Checked = (bool)currentRow["IsMarketOrderWithProt"];
                    }

                    // The protection value is shown even when its checkbox is unticked, because
                    // the flag and the text are loaded independently.
                    if (currentRow["MarketOrderWithProt"] != DBNull.Value)
                    {
                        txtMarketOrder.Text = currentRow["MarketOrderWithProt"].ToString();

                    }
                    if (currentRow["PriceAlertPercentage"] != DBNull.Value)
                    {
                        txtPriceAlert.Text = currentRow["PriceAlertPercentage"].ToString();
                    }
                    if (currentRow["ValueAlert"] != DBNull.Value)
                    {
                        // The value passes through Convert.ToInt64 before display. If the column
                        // holds a fractional number, it is rounded to the nearest whole number, so
                        // 12.6 shows as "13".
                        txtValueAlert.Text = Convert.ToInt64(currentRow["ValueAlert"]).ToString();
                    }
                    if (currentRow["IsUnit"] != DBNull.Value)
                    {
                        rdbUnit.Checked = (bool)currentRow["IsUnit"];
                    }
                    if (currentRow["IsLot"] != DBNull.Value)
                    {
                        rdbLot.Checked = (bool)currentRow["IsLot"];
                    }
                    if (currentRow["IsWeight"] != DBNull.Value)
                    {
                        rdbWeight.Checked = (bool)currentRow["IsWeight"];
                    }
                    // Unlike PopulateOrderDetails, zero values are shown here.
                    if (currentRow["TheoreticalAlertPercentage"] != DBNull.Value)
                    {
                        txtTheoroticalAlert.Text = currentRow["TheoreticalAlertPercentage"].ToString();
                    }
                    // Follows the same rule as PopulateOrderDetails: only "PRO" or "CLI" change
                    // cboProCli.
                    if (currentRow["ProOrCli"] != DBNull.Value && !string.IsNullOrEmpty(currentRow["ProOrCli"].ToString()))
                    {
                        if (currentRow["ProOrCli"].ToString() == "PRO")
                        {
                            cboProCli.Text = "PRO";
                        }
                        else if (currentRow["ProOrCli"].ToString() == "CLI")
                        {
                            cboProCli.Text = "CLI";
                        }
                    }
                    if (currentRow["IsRetainLastClientID"] != DBNull.Value)
                    {
                        chkLastClient.Checked = (bool)currentRow["IsRetainLastClientID"];
                    }
                    if (currentRow["IsPrefixWithClientID"] != DBNull.Value)
                    {
                        chkPrefixClientID.Checked = (bool)currentRow["IsPrefixWithClientID"];
                    }
                    if (currentRow["PrefixClientIDWith"] != DBNull.Value)
                    {
                        txtClientID.Text = currentRow["PrefixClientIDWith"].ToString();
                    }
                    // A null ScripCodePrefix leaves the text box with the previous segment's text.
                    if (currentRow["ScripCodePrefix"] != DBNull.Value)
                    {
                        txtPrefixScripCode.Text = currentRow["ScripCodePrefix"].ToString();
                    }
                    if (currentRow["IsRetainLastSubBroker"] != DBNull.Value)
                    {
                        chkLastSubBroker.Checked = (bool)currentRow["IsRetainLastSubBroker"];
                    }
                    if (currentRow["IsPrefixWithSubBrokerID"] != DBNull.Value)
                    {
                        chkPrefixSubBroker.Checked = (bool)currentRow["IsPrefixWithSubBrokerID"];
                    }
                    if (currentRow["PrefixSubBrokerIDWith"] != DBNull.Value)
                    {
                        txtSubBrokerID.Text = currentRow["PrefixSubBrokerIDWith"].ToString();
                    }
                    if (currentRow["IsRetainLastParticipantCode"] != DBNull.Value)
                    {
                        chkLastParticipantCode.Checked = (bool)currentRow["IsRetainLastParticipantCode"];
                    }
                    if (currentRow["IsRetainPartType"] != DBNull.Value)
                    {
                        chkPartType.Checked = (bool)currentRow["IsRetainPartType"];
                    }
                    if (currentRow["IsAlertMsgT"] != DBNull.Value)
                    {
                        chkAlertMsgT.Checked = (bool)currentRow["IsAlertMsgT"];
                    }
                    if (currentRow["IsAlertMsgZ"] != DBNull.Value)
                    {
                        chkAlertMsgZ.Checked = (bool)currentRow["IsAlertMsgZ"];
                    }
                    if (currentRow["IsRetainUserRemarks"] != DBNull.Value)
                    {
                        chkUserRemarks.Checked = (bool)currentRow["IsRetainUserRemarks"];
                    }
                    if (currentRow["IsCtrlCaptionRequired"] != DBNull.Value)
                    {
                        chkCtrlCaptionOnSubmit.Checked = (bool)currentRow["IsCtrlCaptionRequired"];
                    }
                    if (currentRow["DealerType"] != DBNull.Value)
                    {
                        DealerType(Convert.ToString(currentRow["DealerType"]), false, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows with only the message, so the UpdateAndPopulateOrderPreferences catch
                // shows it.
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region WorkSpacePreferences

        /// <summary>
        /// Retrieves the default WorkSpace details and populates the controls.
        /// </summary>
        private void GetDefaultWorkSpaceDetails()
        {
            // Errors from the DAL or from population are shown as a message. The controls keep
            // whatever they held.
            try
            {
                if (_preferencesDAL != null)
                {
                    // Only the first table of the returned DataSet is used. A null set or a set
                    // with no tables leaves the controls unchanged.
                    System.Data.DataSet ds = _preferencesDAL.GetDefaultWorkSpaceDetails();
                    if (ds != null && ds.Tables != null && ds.Tables.Count > 0)
                    {
                        DataTable defaultWorkSpaceDetails = ds.Tables[0];
                        if (defaultWorkSpaceDetails != null && defaultWorkSpaceDetails.Rows != null && defaultWorkSpaceDetails.Rows.Count > 0)
                        {
                            // Populate the WorkSpace details
                            PopulateWorkSpaceDetails(defaultWorkSpaceDetails);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Populate the WorkSpace Details
        /// </summary>
        /// <param name="workSpaceDetailTable">The workspace details table.</param>
        private void PopulateWorkSpaceDetails(System.Data.DataTable workSpaceDetailTable)
        {
            // Like PopulateOrderDetails, this reads only the first row and skips DBNull columns.
            // Unlike it, errors here are shown directly rather than rethrown.
            try
            {
                if (workSpaceDetailTable != null && workSpaceDetailTable.Rows != null && workSpaceDetailTable.Rows.Count > 0)
                {
                    //Get the first Row
                    System.Data.DataRow dataRow = workSpaceDetailTable.Rows[0];
                    if (dataRow != null)
                    {

                        // The stored workspace name is shown only if a file with that name exists
                        // directly inside ConfigurationService.WorkSpacePath. The path checked is
                        // the directory's full path, a separator and the name. If the file is
                        // missing, the text box is cleared.
                        if (dataRow["DefaultWorkSpace"] != DBNull.Value)
                        {
                            string strWorkSpacePath = ConfigurationService.WorkSpacePath;
                            // DirectoryInfo.FullName resolves a relative configured path against
                            // the current directory before the existence check.
                            DirectoryInfo dirInfo = new DirectoryInfo(strWorkSpacePath);
                            string selectedWorkSpace = dataRow["DefaultWorkSpace"].ToString();
                            if (System.IO.File.Exists(dirInfo.FullName + Path.DirectorySeparatorChar + selectedWorkSpace))
                            {
                                txtDefaultWorkspace.Text = dataRow["DefaultWorkSpace"].ToString();
                            }
                            else
                            {
                                txtDefaultWorkspace.Text = string.Empty;
                            }
                        }
                        if (dataRow["IsShowDateTime"] != DBNull.Value)
                        {
                            chkShowDateTime.Checked = (bool)dataRow["IsShowDateTime"];
                        }
                        if (dataRow["IsShowDateTimeWithSeconds"] != DBNull.Value)
                        {
                            chkTimeWithSeconds.Checked = (bool)dataRow["IsShowDateTimeWithSeconds"];
                        }
                        if (dataRow["IsAutoLockWorkstation"] != DBNull.Value)
                        {
                            chkAutoLockWorkstation.Checked = (bool)dataRow["IsAutoLockWorkstation"];
                        }
                        // The (int) unbox requires an Int32 column. Only positive minutes are
                        // shown, so a stored 0 leaves txtMinutes as it was.
                        if (dataRow["LockWorkStationTime"] != DBNull.Value && (int)dataRow["LockWorkStationTime"] > 0)
                        {
                            txtMinutes.Text = dataRow["LockWorkStationTime"].ToString();
                        }
                        if (dataRow["IsAskToSavePrevBulkOrder"] != DBNull.Value)
                        {
                            chkToSavePrevBulkOrder.Checked = (bool)dataRow["IsAskToSavePrevBulkOrder"];
                        }
                        // An empty DPRPriceFreeze value leaves the combo unchanged rather than
                        // clearing it.
                        if (dataRow["DPRPriceFreeze"] != DBNull.Value && !string.IsNullOrEmpty(dataRow["DPRPriceFreeze"].ToString()))
                        {
                            cboDPRPriceFreeze.Text = dataRow["DPRPriceFreeze"].ToString();
                        }
                        // The three profile radios are set one after another. A later true value
                        // can switch off an earlier radio if they share a container.
                        if (dataRow["IsAllColumns"] != DBNull.Value)
                        {
                            rdbAllColumns.Checked = (bool)dataRow["IsAllColumns"];

                        }
                        if (dataRow["IsDefaultProfile"] != DBNull.Value)
                        {
                            rdbDefaultProfile.Checked = (bool)dataRow["IsDefaultProfile"];

                        }
                        if (dataRow["IsLastUsed"] != DBNull.Value)
                        {
                            rdbLastUsed.Checked = (bool)dataRow["IsLastUsed"];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// To Prepare the WorkSapce Table to store into the DB
        /// </summary>
        /// <returns>The workspace preferences table, or null on failure.</returns>
        private System.Data.DataTable SaveWorkSpacePreferencesDetail()
        {
            // Builds a one-row table from the workspace controls for the caller to store. It
            // returns null after showing a message on any failure, so callers must check for null
            // before saving.
            System.Data.DataTable workspacePreferencesTable;
            try
            {
                workspacePreferencesTable = CreateWorkSpacePreferencesTable();
                if (workspacePreferencesTable != null)
                {
                    System.Data.DataRow dataRow = workspacePreferencesTable.NewRow();
                    // The name is stored as typed. The file-existence check happens only when the
                    // value is loaded back.
                    dataRow["DefaultWorkSpace"] = txtDefaultWorkspace.Text;
                    dataRow["IsShowDateTime"] = chkShowDateTime.Checked;
                    dataRow["IsShowDateTimeWithSeconds"] = chkTimeWithSeconds.Checked;
                    dataRow["IsAutoLockWorkstation"] = chkAutoLockWorkstation.Checked;
                    // Minutes are parsed as Int16 only while auto-lock is ticked and the box is
                    // not blank. Text such as "abc" raises FormatException and "40000" overflows;
                    // both are shown as messages and the method returns null. Otherwise the value
                    // 1 is stored.
                    if (chkAutoLockWorkstation.Checked && !string.IsNullOrEmpty((txtMinutes.Text.Trim())))
                    {
                        dataRow["LockWorkStationTime"] = Convert.ToInt16(txtMinutes.Text.Trim());
                    }
                    else
                    {
                        dataRow["LockWorkStationTime"] = 1;
                    }
                    dataRow["IsAskToSavePrevBulkOrder"] = chkToSavePrevBulkOrder.Checked;

                    // A disabled combo stores 0. An enabled combo must contain an integer, and
                    // empty text makes Convert.ToInt32 throw FormatException, which yields a null
                    // result.
                    if (cboDPRPriceFreeze.Text.Equals(null) || cboDPRPriceFreeze.Enabled.Equals(false))
                    {
                        dataRow["DPRPriceFreeze"] = 0;
                    }
                    else
                    {
                        dataRow["DPRPriceFreeze"] = Convert.ToInt32(cboDPRPriceFreeze.Text);
                    }
                    // The profile radios are stored as three separate flags, matching how they are
                    // read back.
                    dataRow["IsAllColumns"] = rdbAllColumns.Checked;
                    dataRow["IsDefaultProfile"] = rdbDefaultProfile.Checked;
                    dataRow["IsLastUsed"] = rdbLastUsed.Checked;

                    // WorkSpaceID and IsDefault are never assigned, so they stay DBNull in the
                    // single row that is returned.
                    workspacePreferencesTable.Rows.Add(dataRow);
                    return workspacePreferencesTable;
                }
                return null;
            }
            catch (System.FormatException formatException)
            {
                // Raised by the numeric conversions of the minutes or DPR text. The message is
                // shown and no table is returned.
                CommonUtility.ShowMessage(formatException.Message);
                return null;
            }
            catch (ArgumentException argumentException)
            {
                // Raised, for example, when a column name or value does not fit the schema built
                // in CreateWorkSpacePreferencesTable. The outcome is the same as for the other
                // handlers.
                CommonUtility.ShowMessage(argumentException.Message);
                return null;
            }
            catch (Exception ex)
            {
                // Catches anything else, including an overflow from Convert.ToInt16, with the same
                // show-and-return-null outcome.
                CommonUtility.ShowMessage(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Creates Workspace preferences Table Schema
        /// </summary>
        /// <returns>The empty workspace preferences table, or null on failure.</returns>
        private System.Data.DataTable CreateWorkSpacePreferencesTable()
        {
            try
            {
                // Defines twelve typed columns in a table named "WorkSpacePreferences". Every name
                // assigned in SaveWorkSpacePreferencesDetail must appear here, or that assignment
                // throws ArgumentException. LockWorkStationTime and DPRPriceFreeze are Int32, so
                // the smaller parsed minutes value is converted on assignment.
                System.Data.DataTable workSpacePreferencesTable = new System.Data.DataTable() { TableName = "WorkSpacePreferences", Columns = { { "WorkSpaceID", Type.GetType("System.Int32") }, { "IsDefault", Type.GetType("System.Boolean") }, { "DefaultWorkSpace", Type.GetType("System.String") }, { "IsShowDateTime", Type.GetType("System.Boolean") }, { "IsShowDateTimeWithSeconds", Type.GetType("System.Boolean") }, { "IsAutoLockWorkstation", Type.GetType("System.Boolean") }, { "LockWorkStationTime", Type.GetType("System.Int32") }, { "IsAskToSavePrevBulkOrder", Type.GetType("System.Boolean") }, { "DPRPriceFreeze", Type.GetType("System.Int32") }, { "IsAllColumns", Type.GetType("System.Boolean") }, { "IsDefaultProfile", Type.GetType("System.Boolean") }, { "IsLastUsed", Type.GetType("System.Boolean") } } };
                return workSpacePreferencesTable;
            }
            catch (Exception ex)
            {
                // Failure here is shown as a message and returns null.
                // SaveWorkSpacePreferencesDetail then also returns null without building a row.
                CommonUtility.ShowMessage(ex.Message);
                return null;
            }
        }

        #endregion
        #endregion
    }
}
