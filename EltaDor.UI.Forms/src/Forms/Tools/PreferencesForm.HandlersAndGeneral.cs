/*
 * Handlers for a preferences dialog: they keep numeric text boxes within range, refuse to save or
 * switch tabs while the auto-lock minutes are invalid, and move preference values between form
 * controls and DataTables. Loading goes through GetDetails, which reads one DataSet from
 * _preferencesDAL and fills controls by table name, keeping the event and order tables in fields.
 * Saving starts in btnOK_Click. HandleSave builds fresh tables from the controls, sends them
 * together to SavePreferences, then hands them to the static PreferencesController and runs its
 * Populate methods. _eventDetailTable is shared throughout: it fills cboEvent, receives checkbox
 * edits for the selected event, and is copied into the save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Utility.Logging;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.DAL;
using System.Speech.Synthesis;
using Syncfusion.Windows.Forms;


namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Preferences form.
    /// </summary>
    public partial class PreferencesForm : ThemeBaseForm
    {
        #region Private Methods
        /// <summary>
        /// Handle InterestRate text change
        /// </summary>
        private void txtInterestRate_TextChanged(object sender, EventArgs e)
        {
            // Filters edits to the interest rate box. An out-of-range value or one with too many
            // decimals is replaced by _oldInterestRate instead of being rejected. Text that is
            // blank or a lone dot is left alone, so the user can still be partway through typing a
            // number.
            try
            {
                // IsValidNumber receives the text with every dot removed, so a decimal such as
                // 5.25 is checked as 525.
                if ((IsValidNumber(txtInterestRate.Text.Replace(".", ""))) && (!string.IsNullOrEmpty(txtInterestRate.Text.Trim())) && (!txtInterestRate.Text.Equals(".")))
                {
                    decimal dEnteredValue = Convert.ToDecimal(txtInterestRate.Text.Trim());
                    // The accepted range is 0 to 100 inclusive. For example, 100 stays, while
                    // 100.5 or 150 is replaced by the old rate. Setting Text raises TextChanged
                    // again, so the restored value passes through this same handler.
                    if (!(dEnteredValue >= 0 && dEnteredValue <= 100))
                    {
                        txtInterestRate.Text = _oldInterestRate.ToString();

                    }
                    // This runs on the text as it stands after any restore. For example, 3.456 has
                    // three digits after the dot and is reverted, while 3.45 stays. parts[1] holds
                    // only the text between the first and second dot.
                    if (txtInterestRate.Text.Contains("."))
                    {
                        string[] parts = txtInterestRate.Text.Split('.');
                        string afterDelimiter = parts[1];
                        if (afterDelimiter.Length > 2)
                            txtInterestRate.Text = _oldInterestRate.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged rather than shown to the user. Each handler appends its own
                // suffix to strMessageString, so the logged entry identifies the handler it came
                // from.
                ErrorLogger.HandleError("txtInterestRate_TextChanged", ex, strMessageString + "45");
            }
        }

        /// <summary>
        /// Handle Volatility text change
        /// </summary>
        private void txtVolatility_TextChanged(object sender, EventArgs e)
        {
            // Uses the same rules as the interest rate box: 0 to 100 inclusive and at most two
            // decimals. A rejected value falls back to _oldVolatilityValue. For example, 12.5
            // stays and 12.505 reverts.
            try
            {

                if ((IsValidNumber(txtVolatility.Text.Replace(".", ""))) && (!string.IsNullOrEmpty(txtVolatility.Text.Trim())) && (!txtVolatility.Text.Equals(".")))
                {
                    decimal dEnteredValue = Convert.ToDecimal(txtVolatility.Text.Trim());
                    if (!(dEnteredValue >= 0 && dEnteredValue <= 100))
                    {
                        txtVolatility.Text = _oldVolatilityValue.ToString();

                    }
                    if (txtVolatility.Text.Contains("."))
                    {
                        string[] parts = txtVolatility.Text.Split('.');
                        string afterDelimiter = parts[1];
                        if (afterDelimiter.Length > 2)
                        {
                            txtVolatility.Text = _oldVolatilityValue.ToString();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtVolatility_TextChanged", ex, strMessageString + "46");
            }
        }

        /// <summary>
        /// btnOk_Click method
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // OK saves, updates the controller's auto-lock state, and closes the dialog. The
            // minutes check runs first, so nothing is saved while the lock time is invalid.
            try
            {
                // Applies only when auto-lock is ticked. It uses the same test as
                // tabControl1_Selecting, so an invalid lock time blocks both closing with OK and
                // leaving the tab.
                if (chkAutoLockWorkstation.Checked)
                {
                    if ((txtMinutes.Text.Equals("0")) || txtMinutes.Text.Equals(string.Empty) || string.IsNullOrEmpty(txtMinutes.Text) || (!IsValidNumber(txtMinutes.Text)))
                    {
                        CommonUtility.ShowMessage("Locking Time cannot be zero.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // HandleSave shows its own message on failure and returns false. Returning here
                // keeps the dialog open and leaves the locking flags unchanged.
                if (!HandleSave())
                    return;
                // IsLockingActivityChanged is set by chkAutoLockWorkstation_Click. This branch
                // runs when the checkbox was clicked and clears the flag at the end. Otherwise the
                // next countdown is restarted.
                if (PreferencesController.IsLockingActivityChanged)
                {

                    // This is read after HandleSave has run the controller's Populate methods, so
                    // it reflects the controller's state after the save.
                    if (PreferencesController.IsAutoLockWorkstation.Equals(true))
                    {
                        //Set IsDynamicLocking flag to true & make IsAutoLockStart = true;
                        PreferencesController.IsDynamicLocking = true;
                        PreferencesController.IsAutoLockStart = true;
                    }
                    else if (PreferencesController.IsAutoLockWorkstation.Equals(false))
                    {
                        // Reached when the controller reports auto-lock off but the checkbox on
                        // screen is still ticked. In that case only dynamic locking is turned off.
                        if (chkAutoLockWorkstation.Checked.Equals(true))
                        {
                            PreferencesController.IsDynamicLocking = false;
                        }


                    }
                    // Clearing the flag means a later OK without another checkbox click takes the
                    // else branch and restarts the timer.
                    PreferencesController.IsLockingActivityChanged = false;

                }
                else
                {
                    // The next auto-lock moment is measured from now. For example, 15 minutes with
                    // OK pressed at 10:00 gives an end time of 10:15.
                    PreferencesController.EndTimeAutoLock = DateTime.Now.AddMinutes(PreferencesController.LockWorkStationTimeInMinute);
                }

                // The dialog closes only after a successful save; a failed save inside HandleSave
                // shows its own message and returns before this line.
                Close();

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnOK_Click", ex, strMessageString + "42");
            }
        }
        /// <summary>
        /// This only marks that the checkbox was clicked. btnCancel_Click does not clear the flag,
        /// so it stays set for a later OK.
        /// </summary>
        private void chkAutoLockWorkstation_Click(object sender, EventArgs e)
        {
            // The flag is consumed and cleared only in btnOK_Click, after a successful save.
            PreferencesController.IsLockingActivityChanged = true;
        }
        /// <summary>
        ///Handle Cancel Button click
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel skips HandleSave, so control values are not written. Checkbox clicks on the
            // event tab have, however, already changed the rows of the in-memory
            // _eventDetailTable.
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnCancel_Click", ex, strMessageString + "43");
            }
        }
        /// <summary>
        /// Setting e.Cancel keeps the user on the current tab until the lock time is fixed. This
        /// uses the same test and message as btnOK_Click.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (chkAutoLockWorkstation.Checked)
            {
                if ((txtMinutes.Text.Equals("0")) || txtMinutes.Text.Equals(string.Empty) || string.IsNullOrEmpty(txtMinutes.Text) || (!IsValidNumber(txtMinutes.Text)))
                {
                    CommonUtility.ShowMessage("Locking Time cannot be zero.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Handle Beep checkbox click
        /// </summary>
        private void chkBeep_Click(object sender, EventArgs e)
        {
            // Each of the three event checkboxes writes all three checked states together into the
            // _eventDetailTable row whose EventName matches cboEvent.Text.
            UpdateEventCheckedState();
        }

        /// <summary>
        /// Handle FlashMessageBar checkbox click
        /// </summary>
        private void chkFlashMsgBar_Click(object sender, EventArgs e)
        {
            // Goes through the same path as the beep checkbox, so the beep and message box states
            // are written again at the same time.
            UpdateEventCheckedState();
        }

        /// <summary>
        /// Handle MessageBox checkbox click
        /// </summary>
        private void chkMessageBox_Click(object sender, EventArgs e)
        {
            UpdateEventCheckedState();
        }

        /// <summary>
        /// Handle tabcontrol selected index change event
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab indexes 0 to 4 must stay in this order for focus to land on the right control.
            // Any other index leaves focus where it is.
            if (tabControl1.SelectedIndex.Equals(0))
            {
                cboEvent.Focus();
            }
            else if (tabControl1.SelectedIndex.Equals(1))
            {
                cboMarketSegment.Focus();
            }
            else if (tabControl1.SelectedIndex.Equals(2))
            {
                cboMarketWatch.Focus();
            }
            else if (tabControl1.SelectedIndex.Equals(3))
            {
                txtDefaultWorkspace.Focus();
            }
            else if (tabControl1.SelectedIndex.Equals(4))
            {
                txtInterestRate.Focus();
            }
        }

        /// <summary>
        /// Handle PriceAlert leave
        /// </summary>
        private void txtPriceAlert_Leave(object sender, EventArgs e)
        {
            // Runs when the price alert box loses focus. A value over 100 is reset to "0" rather
            // than to an earlier value. For example, 150 becomes 0, and 100 stays.
            if (txtPriceAlert.Text.Trim() != null && txtPriceAlert.Text != "" && IsValidNumber(txtPriceAlert.Text))
            {
                int value = Convert.ToInt32(txtPriceAlert.Text.Trim());

                if (value > 100)
                    txtPriceAlert.Text = "0";
            }
        }

        /// <summary>
        /// For the two ClientType values tested here, the order-book options are fixed to CLI and
        /// their controls are disabled. HandleMarketSegmentChange calls this last, so a segment
        /// switch cannot re-enable them.
        /// </summary>
        private void LoadOrderBookDetailsOnCLientLogin()
        {
            if (EltaDorApplication.DealerInfo.ClientType.Equals("C") || EltaDorApplication.DealerInfo.ClientType.Equals("M"))
            {
                cboProCli.Enabled = false;
                rdbCLI.Enabled = false;
                rdbCLI.Checked = true;
                chkPrefixClientID.Enabled = false;
                chkLastClient.Enabled = false;
                rdbBoth.Enabled = false;
                rdbPRO.Enabled = false;
                cboProCli.Text = "CLI";
            }
        }

        /// <summary>
        /// Loads the event combo box.
        /// </summary>
        private void LoadEventComboBox()
        {

            // Assigns the shared _eventDetailTable, which later receives checkbox edits and is
            // saved by HandleSave. Items are appended, so calling this twice lists each event
            // twice.
            try
            {
                if (_preferencesDAL != null)
                {
                    _eventDetailTable = _preferencesDAL.GetEventList();
                    foreach (DataRow dataRow in _eventDetailTable.Rows)
                    {
                        // The raw cell value is added as the item. cboEvent.Text then shows its
                        // string form, and that is what the EventName matching elsewhere compares
                        // against.
                        cboEvent.Items.Add(dataRow["EventName"]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rewraps the failure as a plain Exception carrying only the message, so the
                // caller cannot see the original exception type.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Loads the order book open combo box.
        /// </summary>
        private void LoadOrderBookOpenComboBox()
        {
            try
            {
                if (_preferencesDAL != null)
                {
                    // Binds only when the first table has rows; otherwise the combo keeps whatever
                    // it had. SaveGeneralDetails casts SelectedValue straight to int, so
                    // OpenOrderBookWithID must be an Int32 column.
                    DataSet ds = _preferencesDAL.GetOpenOrderBookWithList();
                    if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0)
                    {
                        cboOrderBookOpen.ValueMember = "OpenOrderBookWithID";
                        cboOrderBookOpen.DisplayMember = "OpenOrderBookWithName";
                        cboOrderBookOpen.DataSource = ds.Tables[0];
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Loads the market segment combo box.
        /// </summary>
        private void LoadMarketSegmentComboBox()
        {
            try
            {


                if (_preferencesDAL != null)
                {
                    DataSet ds;
                    // The ClientCall value selects which DAL list feeds the segment combo.
                    if (EltaDorApplication.DealerInfo.ClientCall != "RL")
                    {
                        ds = _preferencesDAL.GetMarketSegmentList();
                    }
                    else
                    {
                        ds = _preferencesDAL.GetMarketSegmentListNotANY();
                    }
                    if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0)
                    {
                        cboMarketSegment.ValueMember = "MarketSegmentID";
                        cboMarketSegment.DisplayMember = "MarketSegmentName";
                        cboMarketSegment.DataSource = ds.Tables[0];
                        // Captures the segment text shown right after binding, which is the first
                        // row of the table.
                        _currentMarketSegment = cboMarketSegment.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Gets the market segment ID.
        /// </summary>
        /// <param name="marketSegmentName">Name of the market segment.</param>
        private int GetMarketSegmentID(string marketSegmentName)
        {
            // Does a linear scan of the combo's bound table and stops at the first exact,
            // case-sensitive name match. It returns 0 when there is no match, the table is empty
            // or missing, or an error occurs (after showing its message).
            DataTable dtMarketSegment;
            int marketSegmentID = 0;
            try
            {
                dtMarketSegment = (DataTable)cboMarketSegment.DataSource;
                if (dtMarketSegment != null && dtMarketSegment.Rows != null && dtMarketSegment.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtMarketSegment.Rows)
                    {
                        if (dr != null)
                        {
                            if (dr["MarketSegmentName"] != DBNull.Value)
                            {
                                if (dr["MarketSegmentName"].ToString().Equals(marketSegmentName))
                                {
                                    // The ID is converted through its string form, so the column
                                    // can hold any type whose text parses as an int.
                                    marketSegmentID = Convert.ToInt32(dr["MarketSegmentID"].ToString());
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
            }
            return marketSegmentID;
        }

        /// <summary>
        /// Handles the market segment change.
        /// </summary>
        private void HandleMarketSegmentChange()
        {
            try
            {
                // Clears any client ID prefix whenever the segment changes.
                _prefixClientIDWith = string.Empty;
                // Matches the exact display text. Text matching none of the cases leaves every
                // control as it was. Margin is shown only for NSE EQ and BSE. The T and Z alerts
                // are ticked and enabled only for BSE. Lot is enabled for NCDEX and MCX, unit only
                // for NCDEX, and weight in none of these cases.
                switch (cboMarketSegment.Text)
                {
                    case "NSE EQ":
                        lblMargin.Visible = true;
                        cboMargin.Visible = true;
                        chkAlertMsgT.Checked = false;
                        chkAlertMsgZ.Checked = false;
                        chkAlertMsgT.Enabled = false;
                        chkAlertMsgZ.Enabled = false;
                        rdbUnit.Enabled = false;
                        rdbLot.Enabled = false;
                        rdbWeight.Enabled = false;
                        txtPrefixScripCode.Enabled = false;
                        break;
                    case "NSE FO":
                    case "BSE FO":
                        lblMargin.Visible = false;
                        cboMargin.Visible = false;

                        chkAlertMsgT.Checked = false;
                        chkAlertMsgZ.Checked = false;
                        chkAlertMsgT.Enabled = false;
                        chkAlertMsgZ.Enabled = false;
                        rdbUnit.Enabled = false;
                        rdbLot.Enabled = false;
                        rdbWeight.Enabled = false;
                        txtPrefixScripCode.Enabled = false;
                        break;
                    case "BSE":
                        lblMargin.Visible = true;
                        cboMargin.Visible = true;
                        chkAlertMsgT.Checked = true;
                        chkAlertMsgZ.Checked = true;
                        chkAlertMsgT.Enabled = true;
                        chkAlertMsgZ.Enabled = true;
                        rdbUnit.Enabled = false;
                        rdbLot.Enabled = false;
                        rdbWeight.Enabled = false;
                        txtPrefixScripCode.Enabled = true;
                        txtPrefixScripCode.Enabled = true;
                        break;
                    case "NCDEX":
                        lblMargin.Visible = false;
                        cboMargin.Visible = false;

                        chkAlertMsgT.Checked = false;
                        chkAlertMsgZ.Checked = false;
                        chkAlertMsgT.Enabled = false;
                        chkAlertMsgZ.Enabled = false;
                        rdbUnit.Enabled = true;
                        rdbLot.Enabled = true;
                        rdbWeight.Enabled = false;
                        txtPrefixScripCode.Enabled = false;
                        break;
                    case "MCX":
                        lblMargin.Visible = false;
                        cboMargin.Visible = false;

                        chkAlertMsgT.Checked = false;
                        chkAlertMsgZ.Checked = false;
                        chkAlertMsgT.Enabled = false;
                        chkAlertMsgZ.Enabled = false;
                        rdbUnit.Enabled = false;
                        rdbLot.Enabled = true;
                        rdbWeight.Enabled = false;
                        txtPrefixScripCode.Enabled = false;
                        break;
                }

                // Runs after the switch so the client-type lock overrides any state the segment
                // case set.
                LoadOrderBookDetailsOnCLientLogin();
            }
            catch (Exception ex)
            {
                // Rewraps the failure with only its message, like LoadEventComboBox.
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Returns the last path segment only when the workspace path names an existing file, and
        /// an empty string otherwise. For example, C:\ws\a.wsp gives a.wsp. Only
        /// DirectorySeparatorChar is split on.
        /// </summary>
        private string FileName()
        {
            try
            {
                if (System.IO.File.Exists(txtDefaultWorkspace.Text.Trim()))
                {
                    string[] path = txtDefaultWorkspace.Text.Trim().Split(System.IO.Path.DirectorySeparatorChar);
                    return path[path.Length - 1];
                }
                return "";
            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Loads the port folio combo box.
        /// </summary>
        private void LoadPortFolioComboBox()
        {
            try
            {
                DataTable portFolioDataTable;
                // The using block disposes the DAL once the data is read; the DataTable is still
                // used after that.
                using (PortfolioDAL portFolioDAL = new PortfolioDAL())
                {
                    DataSet portFolioDataSet = portFolioDAL.GetPortFolio();
                    if (portFolioDataSet != null && portFolioDataSet.Tables != null &&
                        portFolioDataSet.Tables.Count > 0 && portFolioDataSet.Tables[0].Rows != null &&
                        portFolioDataSet.Tables[0].Rows.Count > 0)
                    {
                        portFolioDataTable = portFolioDataSet.Tables[0];
                    }
                    else
                    {
                        // When no portfolios come back, an empty table with the same column names
                        // is built so the (None) row below can still be added.
                        portFolioDataTable = new DataTable();
                        portFolioDataTable.Columns.Add("portfolioID", Type.GetType("System.Int32"));
                        portFolioDataTable.Columns.Add("portfolioname", Type.GetType("System.String"));
                    }
                }
                // Every portfolio combo therefore starts with (None) at index 0 and value 0,
                // whether or not any portfolios were found.
                DataRow dataRow = portFolioDataTable.NewRow();
                dataRow["portfolioID"] = 0;
                dataRow["portfolioname"] = "(None)";
                portFolioDataTable.Rows.InsertAt(dataRow, 0);
                cboMarketWatch.ValueMember = "portfolioID";
                cboMarketWatch.DisplayMember = "portfolioname";
                // Each combo receives its own Copy. Combo boxes bound to the same DataTable within
                // one BindingContext share a current position, so a selection in one would move
                // the others.
                cboMarketWatch.DataSource = portFolioDataTable.Copy();

                cboEquityTicker.ValueMember = "portfolioID";
                cboEquityTicker.DisplayMember = "portfolioname";
                cboEquityTicker.DataSource = portFolioDataTable.Copy();

                cboDerivativesTicker.ValueMember = "portfolioID";
                cboDerivativesTicker.DisplayMember = "portfolioname";
                cboDerivativesTicker.DataSource = portFolioDataTable.Copy();

                cboIntegratedTicker.ValueMember = "portfolioID";
                cboIntegratedTicker.DisplayMember = "portfolioname";
                cboIntegratedTicker.DataSource = portFolioDataTable.Copy();
            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Formats the into decimal.
        /// </summary>
        /// <param name="textValue">The text value.</param>
        private string FormatIntoDecimal(string textValue)
        {
            // Pads a number to two decimals. For example, 5 becomes 5.00 and 5.5 becomes 5.50,
            // while 5.25 and 5.255 come back unchanged. Null or empty input is returned as given.
            try
            {
                if (!string.IsNullOrEmpty(textValue))
                {
                    if (textValue.Contains("."))
                    {
                        string[] strMarginLength = textValue.Split('.');
                        string strMarginSplit = strMarginLength[1];
                        if (strMarginSplit.Length == 1)
                        {
                            return textValue + "0";
                        }
                    }
                    else
                    {
                        return textValue + ".00";
                    }
                }
            }
            catch (FormatException ex)
            {
                CommonUtility.ShowMessage(ex.Message);
            }
            return textValue;
        }

        /// <summary>
        /// Handle Save. Returns false when the save failed.
        /// </summary>
        private bool HandleSave()
        {
            // Builds a new DataSet for each save. Each Save method shows its own message and
            // returns null on error, and that table is then left out of the save rather than
            // stopping it.
            DataSet currentDataSet = new DataSet();
            try
            {

                DataTable generalPreferencesDataTable = SaveGeneralDetails();
                DataTable workSpacePreferencesDataTable = SaveWorkSpacePreferencesDetail();
                DataTable otherPreferenceDetailTable = SaveOtherPreferenceDetails();

                // A DataTable can belong to only one DataSet, so the event table is added as a
                // Copy. The edits made by the checkbox handlers are carried in that copy.
                if (_eventDetailTable != null && _eventDetailTable.Rows != null && _eventDetailTable.Rows.Count > 0)
                {
                    //Add a copy
                    currentDataSet.Tables.Add(_eventDetailTable.Copy());
                }

                // Tables that are null or have no rows are skipped, so SavePreferences can receive
                // fewer than four tables.
                if (generalPreferencesDataTable != null && generalPreferencesDataTable.Rows != null && generalPreferencesDataTable.Rows.Count > 0)
                {
                    //since the generalPreferencesDataTable is created on local table itself
                    currentDataSet.Tables.Add(generalPreferencesDataTable);
                }

                if (workSpacePreferencesDataTable != null && workSpacePreferencesDataTable.Rows != null && workSpacePreferencesDataTable.Rows.Count > 0)
                {
                    //since the workSpacePreferencesDataTable is created on local table itself
                    currentDataSet.Tables.Add(workSpacePreferencesDataTable);
                }


                if (otherPreferenceDetailTable != null && otherPreferenceDetailTable.Rows != null && otherPreferenceDetailTable.Rows.Count > 0)
                {
                    //since the otherPreferenceDetailTable is created on local table itself
                    currentDataSet.Tables.Add(otherPreferenceDetailTable);
                }
                // A throw here, including from a null _preferencesDAL, lands in the catch below.
                // The controller is then not updated and the method returns false.
                _preferencesDAL.SavePreferences(currentDataSet);
                // These assignments are unconditional, so a table that was skipped as null above
                // is also stored as null in the controller.
                PreferencesController.GeneralPreferencesTable = generalPreferencesDataTable;
                PreferencesController.WorkSpacePreferencesTable = workSpacePreferencesDataTable;
                PreferencesController.OtherPreferencesDetailTable = otherPreferenceDetailTable;
                PreferencesController.EventPreferencesTable = _eventDetailTable;
                // The Populate calls come after all four tables have been assigned.
                PreferencesController.PopulateGeneralPreferences();
                PreferencesController.PopulateOtherPreferences();
                PreferencesController.PopulateWorkSpacePreferences();
                PreferencesController.PopulateEventPreferences();
            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets the preference details.
        /// </summary>
        private void GetDetails()
        {
            try
            {
                if (_preferencesDAL != null)
                {
                    // Tables are fetched by name, and a missing name yields null. A table that is
                    // null or has no rows leaves its controls untouched.
                    DataSet currentDataSet = _preferencesDAL.GetPreferenceDetails();
                    if (currentDataSet != null && currentDataSet.Tables != null && currentDataSet.Tables.Count > 0)
                    {
                        DataTable generalPreferencesDataTable = currentDataSet.Tables["GeneralPreferences"];
                        DataTable workSpacePreferencesDataTable = currentDataSet.Tables["WorkSpacePreferences"];
                        DataTable otherPreferenceDetailTable = currentDataSet.Tables["OtherPreferences"];
                        // Stored even when null, and UpdateAndPopulateOrderPreferences runs
                        // immediately after.
                        _orderDetailTable = currentDataSet.Tables["OrderPreferences"];
                        UpdateAndPopulateOrderPreferences();
                        // Event preferences are applied before the general ones, and only for the
                        // event currently shown in cboEvent.
                        UpdateAndPopulateEventPreferences();
                        if (generalPreferencesDataTable != null && generalPreferencesDataTable.Rows != null && generalPreferencesDataTable.Rows.Count > 0)
                        {
                            PopulateGeneralDetails(generalPreferencesDataTable);
                        }

                        if (workSpacePreferencesDataTable != null && workSpacePreferencesDataTable.Rows != null && workSpacePreferencesDataTable.Rows.Count > 0)
                        {
                            PopulateWorkSpaceDetails(workSpacePreferencesDataTable);
                        }



                        if (otherPreferenceDetailTable != null && otherPreferenceDetailTable.Rows != null && otherPreferenceDetailTable.Rows.Count > 0)
                        {
                            // The OtherPreferences table feeds both the portfolio and the
                            // derivative controls.
                            PopulatePortfolioDetails(otherPreferenceDetailTable);
                            PopulateDerivativeDetails(otherPreferenceDetailTable);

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
        /// Updates the event checked state.
        /// </summary>
        private void UpdateEventCheckedState()
        {

            DataRow dataRow;
            // _eventDetailTable must already be loaded, because the loop reads its Rows directly
            // and this method has no try block. Only the first row whose name matches is updated.
            for (int tableIndex = 0; tableIndex < _eventDetailTable.Rows.Count; tableIndex++)
            {
                dataRow = _eventDetailTable.Rows[tableIndex];
                if (dataRow != null)
                {
                    if (dataRow["EventName"] != DBNull.Value)
                    {
                        if (dataRow["EventName"].ToString().Equals(cboEvent.Text))
                        {
                            UpdateEventTableCurrentRow(dataRow);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the margin or delivery from selected exchange.
        /// </summary>
        /// <param name="currentExchange">The current exchange.</param>
        private string GetMarginOrDeliveryFromSelectedExchange(string currentExchange)
        {
            string currentMargin = string.Empty;
            // Maps a segment display name to the exchange code that GetListFormTradingAccountList
            // switches on. An unknown name yields an empty string, for which that method returns
            // an empty list.
            switch (currentExchange)
            {
                case "NSE EQ":
                    currentMargin = "NSE";
                    break;
                case "NSE FO":
                    currentMargin = "FONSE";
                    break;
                case "BSE":
                    currentMargin = "BSE";
                    break;
                case "BSE FO":
                    currentMargin = "FOBSE";
                    break;
                case "NCDEX":
                    currentMargin = "NCDEX";
                    break;
                case "MCX":
                    currentMargin = "MCX";
                    break;
            }
            return currentMargin;
        }

        /// <summary>
        /// Gets the list from form trading account list.
        /// </summary>
        /// <param name="exchange"> Exchange </param>
        private IList GetListFormTradingAccountList(string exchange, string[] orderFields)
        {
            string shotOrderName = "";
            ArrayList orderFieldList = new ArrayList();
            // Each entry in orderFields is comma-separated, and the part before the first comma is
            // returned. It returns an empty list when the exchange is empty or there are no
            // fields. Duplicates are kept.
            if ((!string.IsNullOrEmpty(exchange)) && (orderFields != null && orderFields.Length > 0))
            {
                for (int count = 0; count < orderFields.Length; count++)
                {
                    switch (exchange)
                    {
                        case "FONSE":
                            // For FONSE, NCDEX and MCX, an entry is kept only if its second field
                            // starts with MAR. For example, Foo,MARX yields Foo, and Foo,ABC is
                            // skipped. These exchanges need a comma in every entry, because
                            // Split(',')[1] is read.
                            if (!orderFields[count].Split(',')[1].StartsWith("MAR"))
                                continue;
                            shotOrderName = orderFields[count].Split(',')[0];
                            break;
                        // For NSE, BSE and any other code, including FOBSE, every entry is kept.
                        // An entry without a comma is returned whole.
                        case "NSE":
                        case "BSE":
                            shotOrderName = orderFields[count].Split(',')[0];
                            break;
                        case "NCDEX":
                            if (!orderFields[count].Split(',')[1].StartsWith("MAR"))
                                continue;
                            shotOrderName = orderFields[count].Split(',')[0];
                            break;
                        case "MCX":
                            if (!orderFields[count].Split(',')[1].StartsWith("MAR"))
                                continue;
                            shotOrderName = orderFields[count].Split(',')[0];
                            break;
                        default:
                            shotOrderName = orderFields[count].Split(',')[0];
                            break;
                    }
                    orderFieldList.Add(shotOrderName);
                }
            }
            return orderFieldList;
        }

        /// <summary>
        /// to validate minutes for locking workstation
        /// </summary>
        /// 
        private void LockWorkStationValidations()
        {
            // Minutes starts at 1, so empty or non-numeric text produces no warning. Only a parsed
            // value of 0 or less warns. The warning is informational and does not stop anything.
            int Minutes = 1;
            if ((txtMinutes.Text != null) && (txtMinutes.Text != "") && IsValidNumber(txtMinutes.Text))
                Minutes = Convert.ToInt32(txtMinutes.Text);
            if (Minutes <= 0)
                CommonUtility.ShowMessage("Invalid input for Minutes in AutoLock Workstation", "EltaDor:Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Creates the general detail table.
        /// </summary>
        private DataTable CreateGeneralDetailTable()
        {
            try
            {
                // The TableName must match the name GetDetails looks up. The column names must
                // match those written by SaveGeneralDetails and read by PopulateGeneralDetails.
                DataTable generalDetailTable = new DataTable();
                generalDetailTable.TableName = "GeneralPreferences";
                generalDetailTable.Columns.Add("GeneralPreferenceID", Type.GetType("System.Int32"));
                generalDetailTable.Columns.Add("IsDefault", Type.GetType("System.Boolean"));
                generalDetailTable.Columns.Add("EventID", Type.GetType("System.Int32"));
                generalDetailTable.Columns.Add("IsSurveillanceComputationOnline", Type.GetType("System.Boolean"));
                generalDetailTable.Columns.Add("IsSurveillanceComputationInFixedIntervals", Type.GetType("System.Boolean"));
                generalDetailTable.Columns.Add("SurveillanceComputationFixedIntervalTime", Type.GetType("System.Int32"));
                generalDetailTable.Columns.Add("IsShortCutKeysSchemesBSE", Type.GetType("System.Boolean"));
                generalDetailTable.Columns.Add("IsShowDataWindow", Type.GetType("System.Boolean"));
                generalDetailTable.Columns.Add("IsShowSingleSecurityInfoOnly", Type.GetType("System.Boolean"));
                generalDetailTable.Columns.Add("IsDifferentWindowsForGraphTypes", Type.GetType("System.Boolean"));
                generalDetailTable.Columns.Add("IsTrendColorBasedOnPrice", Type.GetType("System.Boolean"));
                generalDetailTable.Columns.Add("IsTrendColorBasedOnVolumn", Type.GetType("System.Boolean"));
                generalDetailTable.Columns.Add("TimeFormat", Type.GetType("System.String"));
                generalDetailTable.Columns.Add("OpenOrderBookWithID", Type.GetType("System.Int32"));
                generalDetailTable.Columns.Add("OpenOrderBookWithName", Type.GetType("System.String"));
                generalDetailTable.Columns.Add("IsBasketTradingOnlineCalculations", Type.GetType("System.Boolean"));
                generalDetailTable.Columns.Add("IsCloseAllWindowsOnLogOff", Type.GetType("System.Boolean"));
                generalDetailTable.Columns.Add("Exchange", Type.GetType("System.String"));
                generalDetailTable.Columns.Add("IsShowGrid", Type.GetType("System.Boolean"));
                generalDetailTable.Columns.Add("IsSortingByClientName", Type.GetType("System.Boolean"));
                generalDetailTable.Columns.Add("IsSortingByClientCode", Type.GetType("System.Boolean"));
                return generalDetailTable;
            }
            catch (NullReferenceException ex)
            {
                CommonUtility.ShowMessage(ex.Message);
                // A null return makes SaveGeneralDetails return null too, and the general table is
                // then left out of the save.
                return null;
            }
        }

        /// <summary>
        /// Handle save general details.
        /// </summary>
        private DataTable SaveGeneralDetails()
        {
            try
            {
                DataTable generalDetailTable = CreateGeneralDetailTable();
                if (generalDetailTable != null)
                {
                    DataRow generalDetailDataRow;
                    // Builds a single row. GeneralPreferenceID, IsDefault and EventID are not set
                    // here and stay DBNull.
                    generalDetailDataRow = generalDetailTable.NewRow();
                    generalDetailDataRow["IsSurveillanceComputationOnline"] = rdbOnline.Checked;
                    generalDetailDataRow["IsSurveillanceComputationInFixedIntervals"] = rdbFixedIntervals.Checked;
                    if (rdbFixedIntervals.Checked && !string.IsNullOrEmpty(txtIntervalMinutes.Text.Trim()))
                    {
                        // The text goes into an Int32 column, and the DataRow converts it. Text
                        // that does not parse throws, which is caught below, and the method
                        // returns null.
                        generalDetailDataRow["SurveillanceComputationFixedIntervalTime"] = txtIntervalMinutes.Text.Trim();
                    }
                    else
                    {
                        // Stores "0" when fixed intervals are not selected or the box is blank.
                        generalDetailDataRow["SurveillanceComputationFixedIntervalTime"] = "0";
                    }
                    generalDetailDataRow["IsShortCutKeysSchemesBSE"] = rdbBSE.Checked;
                    generalDetailDataRow["IsShowDataWindow"] = chkShowDataWindow.Checked;
                    generalDetailDataRow["IsShowSingleSecurityInfoOnly"] = chkShowSingleSecurity.Checked;
                    generalDetailDataRow["IsDifferentWindowsForGraphTypes"] = chkWindowsforGraph.Checked;
                    generalDetailDataRow["IsTrendColorBasedOnPrice"] = rdbPrice.Checked;
                    generalDetailDataRow["IsTrendColorBasedOnVolumn"] = rdbVolume.Checked;
                    // TimeFormat stays DBNull when the combo text matches neither label.
                    if (cboTimeFormat.Text == "Time in 12-Hour Format")
                    {
                        generalDetailDataRow["TimeFormat"] = "12";
                    }
                    else if (cboTimeFormat.Text == "Time in 24-Hour Format")
                    {
                        generalDetailDataRow["TimeFormat"] = "24";
                    }

                    // The ID and name are stored only for a real selection with a positive value.
                    // The cast requires SelectedValue to be a boxed int.
                    if (cboOrderBookOpen.SelectedIndex >= 0 && (int)cboOrderBookOpen.SelectedValue > 0)
                    {
                        generalDetailDataRow["OpenOrderBookWithID"] = cboOrderBookOpen.SelectedValue;
                        generalDetailDataRow["OpenOrderBookWithName"] = cboOrderBookOpen.Text;
                    }
                    generalDetailDataRow["IsBasketTradingOnlineCalculations"] = chkBasketTrading.Checked;
                    generalDetailDataRow["IsCloseAllWindowsOnLogOff"] = chkCloseLogOff.Checked;
                    generalDetailDataRow["Exchange"] = cboExchange.Text;
                    generalDetailDataRow["IsShowGrid"] = chkShowGrid.Checked;
                    generalDetailDataRow["IsSortingByClientName"] = rdbClientName.Checked;
                    generalDetailDataRow["IsSortingByClientCode"] = rdbClientCode.Checked;
                    generalDetailTable.Rows.Add(generalDetailDataRow);
                    return generalDetailTable;
                }

                return null;
            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Gets the default general details.
        /// </summary>
        private void GetDefaultGeneralDetails()
        {
            try
            {
                if (_preferencesDAL != null)
                {
                    // Uses the first table of the result whatever its name, then fills the
                    // controls through the same path as saved preferences.
                    DataSet generalDetailDataSet = _preferencesDAL.GetDefaultGeneralDetails();
                    if (generalDetailDataSet != null && generalDetailDataSet.Tables != null && generalDetailDataSet.Tables.Count > 0)
                    {
                        DataTable generalPreferencesDataTable = generalDetailDataSet.Tables[0];
                        if (generalPreferencesDataTable != null && generalPreferencesDataTable.Rows != null && generalPreferencesDataTable.Rows.Count > 0)
                        {
                            PopulateGeneralDetails(generalPreferencesDataTable);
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
        /// Populates the general details.
        /// </summary>
        /// <param name="generalDetailTable">The general detail table.</param>
        private void PopulateGeneralDetails(DataTable generalDetailTable)
        {
            try
            {
                if (generalDetailTable != null && generalDetailTable.Rows != null && generalDetailTable.Rows.Count > 0)
                {
                    // Only the first row is read. Each column is applied only when it is not
                    // DBNull, so missing values leave the controls as they were.
                    DataRow dataRow = generalDetailTable.Rows[0];
                    if (dataRow != null)
                    {
                        if (dataRow["IsSurveillanceComputationOnline"] != DBNull.Value)
                        {
                            rdbOnline.Checked = (bool)dataRow["IsSurveillanceComputationOnline"];
                        }

                        if (dataRow["IsSurveillanceComputationInFixedIntervals"] != DBNull.Value)
                        {
                            rdbFixedIntervals.Checked = (bool)dataRow["IsSurveillanceComputationInFixedIntervals"];
                        }

                        // The interval is shown only when it is zero or more. For example, -5 is
                        // ignored and 0 is shown.
                        if (dataRow["SurveillanceComputationFixedIntervalTime"] != DBNull.Value && Convert.ToInt32(dataRow["SurveillanceComputationFixedIntervalTime"]) >= 0)
                        {
                            txtIntervalMinutes.Text = dataRow["SurveillanceComputationFixedIntervalTime"].ToString();
                        }

                        if (dataRow["IsShortCutKeysSchemesBSE"] != DBNull.Value)
                        {
                            // A false value selects the NSE radio button instead of just clearing
                            // the BSE one.
                            if ((bool)dataRow["IsShortCutKeysSchemesBSE"])
                            {
                                rdbBSE.Checked = true;
                            }
                            else
                            {
                                rdbNSE.Checked = true;
                            }
                        }

                        if (dataRow["IsShowDataWindow"] != DBNull.Value)
                        {
                            chkShowDataWindow.Checked = (bool)dataRow["IsShowDataWindow"];
                        }

                        if (dataRow["IsShowSingleSecurityInfoOnly"] != DBNull.Value)
                        {
                            chkShowSingleSecurity.Checked = (bool)dataRow["IsShowSingleSecurityInfoOnly"];
                        }

                        if (dataRow["IsDifferentWindowsForGraphTypes"] != DBNull.Value)
                        {
                            chkWindowsforGraph.Checked = (bool)dataRow["IsDifferentWindowsForGraphTypes"];
                        }

                        if (dataRow["IsTrendColorBasedOnPrice"] != DBNull.Value)
                        {
                            rdbPrice.Checked = (bool)dataRow["IsTrendColorBasedOnPrice"];
                        }

                        if (dataRow["IsTrendColorBasedOnVolumn"] != DBNull.Value)
                        {
                            rdbVolume.Checked = (bool)dataRow["IsTrendColorBasedOnVolumn"];
                        }

                        if (dataRow["TimeFormat"] != DBNull.Value && !string.IsNullOrEmpty(dataRow["TimeFormat"].ToString()))
                        {
                            // Indexes 0 and 1 must match the combo's item order, the 12-hour and
                            // then the 24-hour label that SaveGeneralDetails compares against.
                            if (dataRow["TimeFormat"].ToString() == "12")
                            {
                                cboTimeFormat.SelectedIndex = 0;
                            }
                            else if (dataRow["TimeFormat"].ToString() == "24")
                            {
                                cboTimeFormat.SelectedIndex = 1;
                            }
                        }

                        // LoadOrderBookOpenComboBox must have bound the combo first, because
                        // SelectedValue is matched against the OpenOrderBookWithID values.
                        if (dataRow["OpenOrderBookWithID"] != DBNull.Value && (int)dataRow["OpenOrderBookWithID"] > 0)
                        {
                            cboOrderBookOpen.SelectedValue = (int)dataRow["OpenOrderBookWithID"];
                        }

                        if (dataRow["IsBasketTradingOnlineCalculations"] != DBNull.Value)
                        {
                            chkBasketTrading.Checked = (bool)dataRow["IsBasketTradingOnlineCalculations"];
                        }

                        if (dataRow["IsCloseAllWindowsOnLogOff"] != DBNull.Value)
                        {
                            chkCloseLogOff.Checked = (bool)dataRow["IsCloseAllWindowsOnLogOff"];
                        }

                        if (dataRow["Exchange"] != DBNull.Value && !string.IsNullOrEmpty(dataRow["Exchange"].ToString()))
                        {
                            cboExchange.Text = dataRow["Exchange"].ToString();
                        }
                        if (dataRow["IsShowGrid"] != DBNull.Value)
                        {
                            chkShowGrid.Checked = (bool)dataRow["IsShowGrid"];
                        }




                        if (dataRow["IsSortingByClientName"] != DBNull.Value)
                        {
                            rdbClientName.Checked = (bool)dataRow["IsSortingByClientName"];
                        }

                        if (dataRow["IsSortingByClientCode"] != DBNull.Value)
                        {
                            rdbClientCode.Checked = (bool)dataRow["IsSortingByClientCode"];
                        }
                    }
                }
            }
            catch (ArgumentException argumentException)
            {

                // A column name missing from the table makes the DataRow indexer throw
                // ArgumentException. Both catches rewrap the failure with only its message, and
                // GetDetails shows it.
                throw new Exception(argumentException.Message);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Updates the and populate event preferences.
        /// </summary>
        private void UpdateAndPopulateEventPreferences()
        {

            // First copies the stored flags for the event shown in cboEvent onto the checkboxes.
            // UpdateEventCheckedState then writes the checkbox states back into that same row. A
            // DBNull flag therefore ends up replaced by whatever the checkbox already showed.
            if (_eventDetailTable != null && _eventDetailTable.Rows != null && _eventDetailTable.Rows.Count > 0)
            {

                DataRow dataRow;
                for (int tableIndex = 0; tableIndex < _eventDetailTable.Rows.Count; tableIndex++)
                {
                    dataRow = _eventDetailTable.Rows[tableIndex];
                    if (dataRow != null)
                    {
                        if (dataRow["EventName"] != DBNull.Value)
                        {
                            if (dataRow["EventName"].ToString().Equals(cboEvent.Text))
                            {
                                PopulateEventDetailsForSelectedEvent(dataRow);
                                break;
                            }
                        }
                    }
                }
                UpdateEventCheckedState();
            }
        }

        /// <summary>
        /// Populates the event details for selected event.
        /// </summary>
        /// <param name="currentDataRow">The current data row.</param>
        private void PopulateEventDetailsForSelectedEvent(DataRow currentDataRow)
        {
            if (currentDataRow != null)
            {
                // The column names must match the event table exactly as spelled. A DBNull flag
                // leaves its checkbox unchanged.
                if (currentDataRow["OnEvent_Beep"] != DBNull.Value)
                {
                    chkBeep.Checked = (bool)currentDataRow["OnEvent_Beep"];
                }
                if (currentDataRow["OnEvent_FlaseMessageBar"] != DBNull.Value)
                {
                    chkFlashMsgBar.Checked = (bool)currentDataRow["OnEvent_FlaseMessageBar"];
                }
                if (currentDataRow["OnEvent_MessageBox"] != DBNull.Value)
                {
                    chkMessageBox.Checked = (bool)currentDataRow["OnEvent_MessageBox"];
                }
            }
        }

        /// <summary>
        /// Updates the event table current row.
        /// </summary>
        /// <param name="dataRow">The data row.</param>
        private void UpdateEventTableCurrentRow(DataRow dataRow)
        {
            // Edits the row in place inside _eventDetailTable. HandleSave's Copy picks the edits
            // up, and Cancel leaves them in the in-memory table.
            dataRow["OnEvent_Beep"] = chkBeep.Checked;
            dataRow["OnEvent_FlaseMessageBar"] = chkFlashMsgBar.Checked;
            dataRow["OnEvent_MessageBox"] = chkMessageBox.Checked;

        }
        #endregion
    }
}
