/*
 * Handles the preference form's UI events, and keeps the special-event controls in step with
 * `_eventDetailTable`, a key/value table whose rows carry EventName, MarketSegment, PreferenceKey
 * and PreferenceValue. The populate methods select rows by the texts of `cboSpecialEvent` and
 * `cboMarketSegment`, copy each row's value into the matching checkbox or combo, and then call
 * `UpdateSpecialEventCheckedState`, which writes the controls back into those same rows. A
 * parallel set of methods with the suffix 1 uses a wider row layout instead, with one column per
 * setting and the event in PTEventName. The remaining handlers enable or clear dependent controls,
 * switch panels when a tree node is selected, and run apply or restore actions. Most handlers
 * catch exceptions and pass them to ErrorLogger with `strMessageString` plus a numeric suffix.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Timer = System.Windows.Forms.Timer;

#endregion

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    ///     User preferences form.
    /// </summary>
    public partial class PTPreferences : ThemeBaseForm
    {
        #region Events

        //On Selection of any client group name
        private void cboClientGroupName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exception raised while converting row values goes to the catch below. For
            // example, non-numeric PreferenceValue text makes `Convert.ToInt32` throw, and the
            // rows after it are then left unread.
            try
            {
                // With a null or empty table, this handler changes nothing and the checkboxes keep
                // their current state.
                if (_eventDetailTable != null && _eventDetailTable.Rows != null && _eventDetailTable.Rows.Count > 0)
                {
                    // Queries the rows through LINQ to DataSet so they can be filtered without a
                    // manual loop.
                    EnumerableRowCollection<DataRow> Permission = _eventDetailTable.AsEnumerable();
                    // The result is true when any row holds a PreferenceValue equal to the group
                    // combo's text, whatever its event, segment or key. For example, if the text
                    // is "G1" and some row stores "G1", the result is true.
                    bool hasPermission =
                        Permission.Where(c => String.Equals(c.Field<String>("preferenceValue"), cboClientGroupName.Text)).
                            Count() > 0;
                    // When no row holds the selected group, the three checkboxes are cleared, and
                    // the table is not written back.
                    if (!hasPermission)
                    {
                        chkSpecialBeep.Checked = false;
                        chkSpecialAutoClosePopUp.Checked = false;
                        chkSpecialNotification.Checked = false;
                    }
                    else
                    {
                        // Only rows of the selected special event, when its ClientGroupName row holds the
                        // group text, and whose MarketSegment matches the selected segment, are read. When
                        // several rows share a key, the last one wins.
                        bool groupHasEvent = Permission.Any(c => c["PreferenceKey"].ToString() == "ClientGroupName" && c["EventName"] != DBNull.Value && c["EventName"].ToString() == cboSpecialEvent.Text &&
                            c["PreferenceValue"].ToString() == cboClientGroupName.Text && c["MarketSegment"].ToString() == cboMarketSegment.Text);
                        // `groupHasEvent` is computed once, before this loop. When it is false,
                        // the loop below reads nothing.
                        foreach (DataRow currentDataRow in _eventDetailTable.Rows)
                        {
                            // Rows with a null EventName are skipped before `ToString` is called.
                            // Only rows for the selected event and segment reach the switch.
                            if (currentDataRow != null && currentDataRow["EventName"] != DBNull.Value &&
                                groupHasEvent && currentDataRow["EventName"].ToString() == cboSpecialEvent.Text && currentDataRow["MarketSegment"].ToString() == cboMarketSegment.Text)
                            {
                                // Flags are stored as numeric text, and any value above zero ticks
                                // the box. For example, "1" gives checked and "0" gives unchecked.
                                switch (currentDataRow["PreferenceKey"].ToString())
                                {
                                    case "AllExchangeBeep":
                                        chkSpecialBeep.Checked = Convert.ToInt32(currentDataRow["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "AllExchangePopUp":
                                        chkSpecialAutoClosePopUp.Checked = Convert.ToInt32(currentDataRow["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    case "AllExchNotificationMessage":
                                        chkSpecialNotification.Checked = Convert.ToInt32(currentDataRow["PreferenceValue"]) > 0 ? true : false;
                                        break;
                                    // Writes the stored group back into this same combo. Because
                                    // `groupHasEvent` is true here, at least one such row already
                                    // equals the current text.
                                    case "ClientGroupName":
                                        cboClientGroupName.Text = Convert.ToString(currentDataRow["PreferenceValue"]);
                                        break;
                                    case "UserPermission":
                                        cboOrderPalcedBy.Text = Convert.ToString(currentDataRow["PreferenceValue"]);
                                        break;
                                }
                            }
                        }

                        // After reading, copies the control states back into the matching rows, so
                        // the rows and the controls agree.
                        if (groupHasEvent)
                            UpdateSpecialEventCheckedState();
                    }
                }
                    
            }
            catch (Exception ex)
            {
                // Suffix "23" identifies this handler in the logged message.
                ErrorLogger.HandleError("cboClientGroupName_SelectedIndexChanged", ex, strMessageString + "23");
            }
        }

        /// <summary>
        ///     This method will populate for SpecialEvent
        /// </summary>
        /// <returns></returns>
        private void UpdateAndPopulateSpecialEventPreferences1()
        {
            // Uses the wide layout, in which one row holds every setting for an event and the
            // event name is in the PTEventName column. Only a row whose segment is exactly "All
            // Exchange" is accepted.
            if (_eventDetailTable != null && _eventDetailTable.Rows != null && _eventDetailTable.Rows.Count > 0)
            {
                //Get the datarow according to the selected index of the event
                for (int i = 0; i < _eventDetailTable.Rows.Count; i++)
                {
                    // Index-based access, so the loop can stop with `break` at the first match.
                    DataRow currentDataRow = _eventDetailTable.Rows[i];
                    // A null PTEventName is checked first, so `ToString` never runs on DBNull.
                    if (currentDataRow != null && currentDataRow["PTEventName"] != DBNull.Value && currentDataRow["PTEventName"].ToString() == cboSpecialEvent.Text && currentDataRow["MarketSegment"].ToString() == "All Exchange")
                    {
                        // Copies the row's columns into the checkboxes and combos.
                        PopulateEventDetailsForSpecialPermission(currentDataRow);
                        // Only the first matching row is applied. Later duplicates are ignored.
                        break;
                    }
                }
                // Runs even when no row matched, so the current control states are then written
                // into the key/value rows of the selected event and segment.
                UpdateSpecialEventCheckedState();
            }
        }
        /// <summary>
        ///     This method will populate for SpecialEvent
        /// </summary>
        /// <returns></returns>
        private void UpdateAndPopulateSpecialEventPreferences()
        {
            // Reads the key/value rows for the selected event and segment into the controls. When
            // several rows share a PreferenceKey, the last one wins.
            if (_eventDetailTable != null && _eventDetailTable.Rows != null && _eventDetailTable.Rows.Count > 0)
            {
                //Get the datarow according to the selected index of the event
                foreach (DataRow currentDataRow in _eventDetailTable.Rows)
                {
                    // Same filter as the write-back uses, so the rows read here are the ones later
                    // updated.
                    if (currentDataRow != null && currentDataRow["EventName"] != DBNull.Value && currentDataRow["EventName"].ToString() == cboSpecialEvent.Text && currentDataRow["MarketSegment"].ToString() == cboMarketSegment.Text)
                    {
                        // Each PreferenceKey maps to one control. Keys not listed here are
                        // ignored.
                        switch (currentDataRow["PreferenceKey"].ToString())
                        {
                            case "AllExchangeBeep":
                                // Any value above zero counts as on. Non-numeric text throws, and
                                // this method has no catch of its own, so the exception goes to
                                // the caller.
                                chkSpecialBeep.Checked = Convert.ToInt32(currentDataRow["PreferenceValue"]) > 0 ? true : false;
                                break;
                            case "AllExchangePopUp":
                                chkSpecialAutoClosePopUp.Checked = Convert.ToInt32(currentDataRow["PreferenceValue"]) > 0 ? true : false;
                                break;
                            case "AllExchNotificationMessage":
                                chkSpecialNotification.Checked = Convert.ToInt32(currentDataRow["PreferenceValue"]) > 0 ? true : false;
                                break;
                            case "ClientGroupName":
                              // An empty group name must not clear the combo, so such rows are
                              // skipped.
                              if(String.IsNullOrEmpty(Convert.ToString(currentDataRow["PreferenceValue"])))
                              {
                                // `continue` applies to the enclosing foreach and moves on to the
                                // next row.
                                continue;
                              }
                              cboClientGroupName.Text = Convert.ToString(currentDataRow["PreferenceValue"]);
                              break;
                            case "UserPermission":
                                // Unlike the group name, an empty UserPermission value is still
                                // copied into `cboOrderPalcedBy`.
                                cboOrderPalcedBy.Text = Convert.ToString(currentDataRow["PreferenceValue"]);
                                break;
                        }
                    }
                }
                // The write-back matches rows by cboSpecialEvent and the segment, so it updates the
                // same rows that were just read.
                UpdateSpecialEventCheckedState();
            }
        }
        /// <summary>
        ///     populates according to the current row
        /// </summary>
        /// <param name="currentDataRow"></param>
        private void PopulateEventDetailsForSpecialPermission1(DataRow currentDataRow)
        {
            // Reads wide-layout columns. A column that holds DBNull leaves its control unchanged,
            // so only stored settings overwrite what is on screen.
            if (currentDataRow != null)
            {
                   
                //Beep
                if (currentDataRow["AllExchangeBeep"] != DBNull.Value)
                {
                    // `Convert.ToBoolean` accepts a bool, a number (nonzero means true) or the
                    // strings "True"/"False". Other text throws to the caller.
                    chkSpecialBeep.Checked = Convert.ToBoolean(currentDataRow["AllExchangeBeep"]);
                }
                //Auto Closing PopUp
                if (currentDataRow["AllExchangePopUp"] != DBNull.Value)
                {
                    chkSpecialAutoClosePopUp.Checked = Convert.ToBoolean(currentDataRow["AllExchangePopUp"]);
                }
                //Notification
                if (currentDataRow["AllExchNotificationMessage"] != DBNull.Value)
                {
                    chkSpecialNotification.Checked = Convert.ToBoolean(currentDataRow["AllExchNotificationMessage"]);
                }
                //Client Group Name
                if (currentDataRow["ClientGroupName"] != DBNull.Value && !String.IsNullOrEmpty(Convert.ToString(currentDataRow["ClientGroupName"])))
                {
                    // Both DBNull and an empty string are skipped, so the combo keeps its current
                    // group.
                    cboClientGroupName.Text = Convert.ToString(currentDataRow["ClientGroupName"]);
                }
                //User Permission
                if (currentDataRow["UserPermission"] != DBNull.Value)
                {
                    // Only DBNull is skipped here, so an empty stored value blanks the combo.
                    cboOrderPalcedBy.Text = Convert.ToString(currentDataRow["UserPermission"]);
                }
            }
        }
        /// <summary>
        ///     populates according to the current row
        /// </summary>
        /// <param name="currentDataRow"></param>
        private void PopulateEventDetailsForSpecialPermission(DataRow currentDataRow)
        {
            // Called from `UpdateAndPopulateSpecialEventPreferences1` with the first "All
            // Exchange" row for the selected event. It applies the same null-guarded copy as the
            // method above.
            if (currentDataRow != null)
            {
                //Beep
                if (currentDataRow["AllExchangeBeep"] != DBNull.Value)
                {
                    // Same `Convert.ToBoolean` rules apply: a bool or number works, and text other
                    // than "True"/"False" throws.
                    chkSpecialBeep.Checked = Convert.ToBoolean(currentDataRow["AllExchangeBeep"]);
                }
                //Auto Closing PopUp
                if (currentDataRow["AllExchangePopUp"] != DBNull.Value)
                {
                    chkSpecialAutoClosePopUp.Checked = Convert.ToBoolean(currentDataRow["AllExchangePopUp"]);
                }
                //Notification
                if (currentDataRow["AllExchNotificationMessage"] != DBNull.Value)
                {
                    chkSpecialNotification.Checked = Convert.ToBoolean(currentDataRow["AllExchNotificationMessage"]);
                }
                //Client Group Name
                if (currentDataRow["ClientGroupName"] != DBNull.Value && !String.IsNullOrEmpty(Convert.ToString(currentDataRow["ClientGroupName"])))
                {
                    // The combo keeps its text when the stored group is empty or null.
                    cboClientGroupName.Text = Convert.ToString(currentDataRow["ClientGroupName"]);
                }
                //User Permission
                if (currentDataRow["UserPermission"] != DBNull.Value)
                {
                    // An empty UserPermission string is still applied.
                    cboOrderPalcedBy.Text = Convert.ToString(currentDataRow["UserPermission"]);
                }
            }
        }

        /// <summary>
        ///     This method will be used to update thhe checked state of the checkbox,acoording to the event
        /// </summary>
        private void UpdateSpecialEventCheckedState1()
        {
            // Matches PTEventName against `cboEvent`, not `cboSpecialEvent`, and ignores the
            // segment. `_eventDetailTable` must be non-null, because its Rows are read directly.
            for (int i = 0; i < _eventDetailTable.Rows.Count; i++)
            {
                DataRow currentDataRow = _eventDetailTable.Rows[i];
                if (currentDataRow != null && currentDataRow["PTEventName"] != DBNull.Value && currentDataRow["PTEventName"].ToString() == cboEvent.Text)
                {
                    //Update the __eventClientPreferenceRow  based on the Items checked in the forms
                    UpdateSpecialEventTableCurrentRow1(currentDataRow);
                    // Only the first row for the event is updated.
                    break;
                }
            }
        }

        /// <summary>
        ///     This method will be used to update thhe checked state of the checkbox,acoording to the event
        /// </summary>
        private void UpdateSpecialEventCheckedState()
        {
            // Writes the controls back into every key/value row of the selected event and segment.
            // Duplicate rows for one key all receive the same value, and rows with other keys are
            // untouched. `_eventDetailTable` must be non-null here.
            foreach (DataRow currentDataRow in _eventDetailTable.Rows)
            {
                if (currentDataRow != null && currentDataRow["EventName"] != DBNull.Value && currentDataRow["EventName"].ToString() == cboSpecialEvent.Text && currentDataRow["MarketSegment"].ToString() == cboMarketSegment.Text)
                {
                    switch (currentDataRow["PreferenceKey"].ToString())
                    {
                        case "AllExchangeBeep":
                            // Flags are stored as "1" or "0". The readers' `Convert.ToInt32(...) >
                            // 0` test turns these back into the same checked state, so the round
                            // trip is stable.
                            currentDataRow["PreferenceValue"] = chkSpecialBeep.Checked ? "1" : "0";
                            break;
                        case "AllExchangePopUp":
                            currentDataRow["PreferenceValue"] = chkSpecialAutoClosePopUp.Checked ? "1" : "0";
                            break;
                        case "AllExchNotificationMessage":
                            currentDataRow["PreferenceValue"] = chkSpecialNotification.Checked ? "1" : "0";
                            break;
                        case "ClientGroupName":
                            // The group text is stored even when it is empty. The reader in
                            // `UpdateAndPopulateSpecialEventPreferences` skips empty groups.
                            currentDataRow["PreferenceValue"] = cboClientGroupName.Text;
                            break;
                        case "UserPermission":
                            // Stores the combo text as it is, including an empty string.
                            currentDataRow["PreferenceValue"] = cboOrderPalcedBy.Text;
                            break;
                    }    
                }
            }
        }
     
        
       /// <summary>
        ///     This method will  update thhe datarow according the Item checked
        /// </summary>
        private void UpdateSpecialEventTableCurrentRow1(DataRow dataRow)
        {
                // Wide layout: stores real booleans rather than "1"/"0" text, which
                // `Convert.ToBoolean` in the populate methods reads back directly.
                dataRow["AllExchangeBeep"] = chkSpecialBeep.Checked;
                dataRow["AllExchangePopUp"] = chkSpecialAutoClosePopUp.Checked;
                dataRow["AllExchNotificationMessage"] = chkSpecialNotification.Checked;
                // Unlike the populate step, an empty combo text is written here, and it replaces
                // any stored group.
                dataRow["ClientGroupName"] = cboClientGroupName.Text;
                dataRow["UserPermission"] = cboOrderPalcedBy.Text;
        }
        /// <summary>
        ///     This method will  update thhe datarow according the Item checked
        /// </summary>
        private void UpdateSpecialEventTableCurrentRow(DataTable dt)
        {
            // Same selection and key mapping as `UpdateSpecialEventCheckedState`, but it applies
            // to the table passed in. That table must have the key/value columns and must not be
            // null.
            foreach(DataRow dataRow in dt.Rows )
            {
                if (dataRow != null && dataRow["EventName"] != DBNull.Value && dataRow["EventName"].ToString() == cboSpecialEvent.Text && dataRow["MarketSegment"].ToString() == cboMarketSegment.Text)
                {
                    switch (dataRow["PreferenceKey"].ToString())
                    {
                        case "AllExchangeBeep":
                            // Checked state becomes "1" and unchecked becomes "0", matching the
                            // format the readers parse.
                            dataRow["PreferenceValue"] = chkSpecialBeep.Checked ? "1" : "0";
                            break;
                        case "AllExchangePopUp":
                            dataRow["PreferenceValue"] = chkSpecialAutoClosePopUp.Checked ? "1" : "0";
                            break;
                        case "AllExchNotificationMessage":
                            dataRow["PreferenceValue"] = chkSpecialNotification.Checked ? "1" : "0";
                            break;
                        case "ClientGroupName":
                            dataRow["PreferenceValue"] = cboClientGroupName.Text;
                            break;
                        case "UserPermission":
                            dataRow["PreferenceValue"] = cboOrderPalcedBy.Text;
                            break;
                    }

                }
            }
        }
        /// <summary>
        ///     Handles the Click event of the chkAllowSpecialPermission control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void chkAllowSpecialPermission_Click(object sender, EventArgs e)
        {
            try
            {
                // A CheckBox updates its Checked state before raising Click, so this handler sees
                // the new value. Setting Checked in code raises no Click, so the group's enabled
                // state follows user clicks only.
                if (chkAllowSpecialPermission.Checked)
                {
                    grpSpecialPermissions.Enabled = true;
                }
                else
                {
                    grpSpecialPermissions.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Suffix "30" is shared with the CheckedChanged handlers below.
                ErrorLogger.HandleError("chkAllowSpecialPermission_Click", ex, strMessageString + "30");
            }
        }

        #endregion

        #region --> Workspace Events
        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboOrderEvent control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void cboOrderEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The event combo's change reloads the order-event preferences. Failures go to the
                // file log with only the exception message, not through ErrorLogger.
                UpdateAndPopulateOrderEventPreferences();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboOrderEvent_SelectedIndexChanged: " + ex.Message);
            }
        }

        #endregion

        #region --> Work Space

        /// <summary>
        ///     This method will be used to get the Work Space Details.
        /// </summary>
        private void btnRestoreDefaults_WorkSpace_Click(object sender, EventArgs e)
        {
            try
            {
                // Restores the default workspace settings. Failures are logged rather than shown
                // as an unhandled exception.
                GetDefaultWorkSpaceDetails();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnRestoreDefaults_WorkSpace_Click", ex, strMessageString + "26");
            }
        }

        /// <summary>
        ///     This method will be used to set the value of the Event the Clients are Subscribed to.
        /// </summary>
        private void btnApplyEvents_Click(object sender, EventArgs e)
        {
            try
            {
                // The apply button writes the current event checkbox states through
                // `UpdateEventCheckedState`.
                UpdateEventCheckedState();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnApplyEvents_Click", ex, strMessageString + "26");
            }
        }

        /// <summary>
        ///     This method will Open the Browse Dialog
        /// </summary>
        private void btnBrowse_WorkSpace_Click(object sender, EventArgs e)
        {
            try
            {
                // `DirectoryInfo` resolves the configured workspace path, which may be relative,
                // to the full path the dialog needs as its start folder.
                string path = ConfigurationService.WorkSpacePath;
                DirectoryInfo direction = new DirectoryInfo(path);
                OpenFileDialog openFileDialog = new OpenFileDialog();
                // The text before the bar is the label shown in the dialog, and the text after it
                // is the pattern, so only .wks files are listed.
                openFileDialog.Filter = "wks files(*.wks*) | *.wks";
                openFileDialog.InitialDirectory = direction.FullName;
                // Puts the process's current directory back after the dialog closes, so browsing
                // does not affect later relative paths.
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The chosen full path is placed in the box first. The next line then replaces
                    // it with whatever `FileName()` returns.
                    txtDefaultWorkspace.Text = openFileDialog.FileName;
                    txtDefaultWorkspace.Text = FileName();
                }
                // Releases the dialog once its result has been used.
                openFileDialog.Dispose();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnBrowse_WorkSpace_Click", ex, strMessageString + "27");
            }
        }

        /// <summary>
        ///     This method will change the accessbility of the time with seconds tick box. According to the status of the ticker
        ///     Box while selecting
        /// </summary>
        private void chkShowDateTime_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The seconds option only has meaning when the date and time are shown, so it is
                // enabled only then.
                if (chkShowDateTime.Checked)
                {
                    chkTimeWithSeconds.Enabled = true;
                }
                else
                {
                    chkTimeWithSeconds.Enabled = false;
                    // Unchecking the parent also clears the seconds option, so it cannot stay on
                    // while it is disabled.
                    chkTimeWithSeconds.Checked = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("chkShowDateTime_CheckedChanged", ex, strMessageString + "30");
            }
        }

        /// <summary>
        ///     This method will Change the Accessbility of the Tick box according to the Status of teh Ticker box while selecting
        /// </summary>
        private void chkDefaultSecurityAlert_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both alert sub-options depend on the default security alert.
                if (chkDefaultSecurityAlert.Checked)
                {
                    chkMarketWatchTooltipOnSecurityAlert.Enabled = true;
                    chkDisplayColorOnSecurityAlert.Enabled = true;
                }
                else
                {
                    chkMarketWatchTooltipOnSecurityAlert.Enabled = false;
                    chkDisplayColorOnSecurityAlert.Enabled = false;
                    // When the alert is turned off, its sub-options are cleared as well as
                    // disabled, so none of them stays set without the alert.
                    chkMarketWatchTooltipOnSecurityAlert.Checked = false;
                    chkDisplayColorOnSecurityAlert.Checked = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("chkDefaultSecurityAlert_CheckedChanged", ex, strMessageString + "30");
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkSmartSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void chkSmartSearch_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The client-search option can be edited only while smart search is on.
                if (chkSmartSearch.Checked)
                {
                    chkStopAutoSuggestionForClientSearch.Enabled = true;
                }
                else
                {
                    chkStopAutoSuggestionForClientSearch.Enabled = false;
                    // Unlike the other dependent boxes, which are cleared, this one is forced to
                    // checked when smart search is turned off. Exceptions in this handler are
                    // swallowed silently.
                    chkStopAutoSuggestionForClientSearch.Checked = true;
                }
            }
            catch
            {
            }
        }
        #region --> General

        /// <summary>
        ///     This method will diplay the time for whichthe PC need to be locked automatically
        /// </summary>
        private void chkAutoLockWorkstation_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Enables the minutes input and its labels only while auto-lock is on. A value
                // already entered is kept when the option is turned off.
                if (chkAutoLockWorkstation.Checked)
                {
                    lblLockWorkStation.Enabled = true;
                    txtMinutes.Enabled = true;
                    lblMinutes.Enabled = true;
                }
                else
                {
                    lblLockWorkStation.Enabled = false;
                    txtMinutes.Enabled = false;
                    lblMinutes.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("chkAutoLockWorkstation_CheckedChanged", ex, strMessageString + "29");
            }
        }

        /// <summary>
        ///     If Reload previous workspace on start up is not checked, this method will Disable the associated Controls
        /// </summary>
        private void chkReloadPreviousWorkSpace_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The default-workspace path can be browsed or edited only while reloading is
                // enabled. Any text already entered stays in the box.
                if (chkReloadPreviousWorkSpace.Checked)
                {
                    btnBrowse_WorkSpace.Enabled = true;
                    txtDefaultWorkspace.Enabled = true;
                }
                else
                {
                    btnBrowse_WorkSpace.Enabled = false;
                    txtDefaultWorkspace.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Chks the auto lock workstation_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void chkAutoLockWorkstation_Click(object sender, EventArgs e)
        {
            // Raised by user clicks only. The flag is set on every click, including one that
            // toggles back to the original state, and nothing here resets it.
            PreferencesController.IsLockingActivityChanged = true;
        }

        #endregion --> General

      
        #endregion

       
        #region --->> Trading Account

        /// <summary>
        ///     Security Event for the change in the value
        /// </summary>
        private void txtInterestRate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (IsValidNumber(txtInterestRate.Text) && !(string.IsNullOrEmpty(txtInterestRate.Text.Trim())) &&
                    !(txtInterestRate.Text.Equals(".")))
                {
                    decimal Numbervalue = Convert.ToDecimal(txtInterestRate.Text.Trim());
                    if (!(Numbervalue >= 0 && Numbervalue <= 100))
                    {
                        txtInterestRate.Text = _oldInterestRate.ToString();
                    }
                    if (txtInterestRate.Text.Contains("."))
                    {
                        string afterDelimiter = txtInterestRate.Text.Split('.')[1];
                        if (afterDelimiter.Length > 2)
                        {
                            txtInterestRate.Text = _oldInterestRate.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtInterestRate_TextChanged", ex, strMessageString + "45");
            }
        }


        #endregion

        #region --->> Tree View

        /// <summary>
        /// Shows the settings page for the selected node, going by its position in the tree. The
        /// branches are tested in order and the first match wins, so a top node and its first child
        /// show the same page.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The caption changes before validation, so it shows the new node's text even when the
            // validation below stops the switch.
            lblCaption.Text = treeView.SelectedNode.Text;

            // Leaving the workstation page, which is visible only after `treeView.Nodes[3]` or its
            // first child is chosen, requires its values to pass validation first.
            if (pnlWorkSpace.Visible == true && pnlWorkSpaceStn.Visible == true)
            {
                if (ValidateWorkStationValues() == false)
                {
                    // On a failed validation, every panel keeps its current visibility.
                    return;
                }
            }

            // Each page pairs an outer panel (General, Order, Portfolio, WorkSpace or Features)
            // with one inner section. Panels a branch does not set keep whatever visibility they
            // had before.
            if (treeView.Nodes[0].IsSelected || treeView.Nodes[0].Nodes[0].IsSelected)
            {
                //General
                pnlOrder.Visible = false;
                pnlPortfolio.Visible = false;
                pnlFeatures.Visible = false;
                pnlWorkSpace.Visible = false;
                pnlIncludeBSR.Visible = false;
                pnlDataWindows.Visible = false;
                pnlTradingAccount.Visible = false;

                // Shows the section for this node inside `pnlGeneral`.
                pnlOnDoEvent.Visible = true;
                pnlGeneral.Visible = true;

                //PerformanceMeasurement
                pnlPerformance.Visible = false;
            }
            else if (treeView.Nodes[0].Nodes[1].IsSelected)
            {
                pnlOrder.Visible = false;
                pnlPortfolio.Visible = false;
                pnlWorkSpace.Visible = false;
                pnlFeatures.Visible = false;
                pnlIncludeBSR.Visible = false;
                pnlOnDoEvent.Visible = false;
                pnlTradingAccount.Visible = false;
                //performance
                pnlPerformance.Visible = false;

                // Shows the data-window section inside `pnlGeneral`.
                pnlDataWindows.Visible = true;
                pnlGeneral.Visible = true;

                // The extra data-window options are shown only for client type "A". No branch here
                // hides them for other types.
                if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                {
                    DataWindowOption3.Visible = true;
                    chkIVRClientMargin.Visible = true;
                    chkIVRNetPosition.Visible = true;
                    chkIVROrderBook.Visible = true;
                    chkIVRTradeBook.Visible = true;
                    chkIVRClientDashboard.Visible = true;
                }
            }
            else if (treeView.Nodes[0].Nodes[2].IsSelected)
            {
                pnlOrder.Visible = false;
                pnlPortfolio.Visible = false;
                pnlWorkSpace.Visible = false;
                pnlDataWindows.Visible = false;
                pnlOnDoEvent.Visible = false;
                pnlTradingAccount.Visible = false;
                pnlPerformance.Visible = false;

                // Shows the section for this node inside `pnlGeneral`.
                pnlIncludeBSR.Visible = true;
                pnlGeneral.Visible = true;

                pnlFeatures.Visible = false;
            }
           else if (treeView.Nodes[0].Nodes[3].IsSelected)
            {
                // The performance page also repositions `pnlPerformance` and `grpPreferences` each
                // time this node is chosen.
                rbtBestPerf.Visible = true;
                rbtBestApr.Visible = true;
                pnlOrder.Visible = false;
                pnlPortfolio.Visible = false;
                pnlWorkSpace.Visible = false;
                pnlFeatures.Visible = false;
                pnlDataWindows.Visible = false;
                pnlOnDoEvent.Visible = false;
                pnlTradingAccount.Visible = false;
                pnlIncludeBSR.Visible = false;
                pnlPerformance.Visible = true;
                pnlGeneral.Visible = true;
                pnlPerformance.Location = new Point(1, 1000);
                grpPreferences.Location = new Point(2, 25);
                rbtBestApr.Visible = true;
                rbtBestPerf.Visible = true;
            }
            else if (treeView.Nodes[1].IsSelected || treeView.Nodes[1].Nodes[0].IsSelected)
            {
                //General
                pnlGeneral.Visible = false;
                pnlPortfolio.Visible = false;
                pnlWorkSpace.Visible = false;
                pnlFeatures.Visible = false;
                pnlOrderAlerts.Visible = false;
                pnlOrderClientSBrk.Visible = false;
                pnlTradingAccount.Visible = false;
                //performance
                pnlPerformance.Visible = false;


                // Shows the order-confirmation section inside `pnlOrder`.
                pnlOrderConfMsg.Visible = true;
                pnlOrder.Visible = true;
                // Every order page resets the segment combo to its first item, which needs at
                // least one item. A change of index raises that combo's SelectedIndexChanged.
                cboMarketSegment.SelectedIndex = 0;
            }
            else if (treeView.Nodes[1].Nodes[1].IsSelected)
            {
                //General
                pnlGeneral.Visible = false;
                pnlPortfolio.Visible = false;
                pnlWorkSpace.Visible = false;
                pnlFeatures.Visible = false;
                pnlOrderClientSBrk.Visible = false;
                pnlOrderConfMsg.Visible = false;
                pnlTradingAccount.Visible = false;
                //performance
                pnlPerformance.Visible = false;


                // Shows the order-alerts section inside `pnlOrder`.
                pnlOrderAlerts.Visible = true;
                pnlOrder.Visible = true;
                cboMarketSegment.SelectedIndex = 0;
            }
            else if (treeView.Nodes[1].Nodes[2].IsSelected)
            {
                //General
                pnlGeneral.Visible = false;
                pnlPortfolio.Visible = false;
                pnlWorkSpace.Visible = false;
                pnlFeatures.Visible = false;
                pnlOrderAlerts.Visible = false;
                pnlOrderConfMsg.Visible = false;
                pnlTradingAccount.Visible = false;
                //performance
                pnlPerformance.Visible = false;


                pnlOrderClientSBrk.Visible = true;
                pnlOrder.Visible = true;
                // Each time this page is opened, the sub-broker ID field's enabled state is
                // brought in line with the prefix option.
                if (chkPrefixSubBroker.Checked)
                {
                    txtSubBrokerID.Enabled = true;
                }
                else
                {
                    txtSubBrokerID.Enabled = false;
                }
                cboMarketSegment.SelectedIndex = 0;
            }
            else if (treeView.Nodes[2].IsSelected || treeView.Nodes[2].Nodes[0].IsSelected)
            {
                //General
                pnlGeneral.Visible = false;
                pnlOrder.Visible = false;
                pnlWorkSpace.Visible = false;
                pnlFeatures.Visible = false;
                pnlTickerIndexInfo.Visible = false;
                pnlTradingAccount.Visible = false;
                //performance

                pnlPerformance.Visible = false;

                // Shows the market-watch section inside `pnlPortfolio`.
                pnlMktDrvWatch.Visible = true;
                pnlPortfolio.Visible = true;
            }
            else if (treeView.Nodes[2].Nodes[1].IsSelected)
            {
                //General
                pnlGeneral.Visible = false;
                pnlOrder.Visible = false;
                pnlWorkSpace.Visible = false;
                pnlFeatures.Visible = false;
                pnlMktDrvWatch.Visible = false;
                pnlTradingAccount.Visible = false;
                //performance

                pnlPerformance.Visible = false;

                // Shows the ticker and index section inside `pnlPortfolio`.
                pnlTickerIndexInfo.Visible = true;
                pnlPortfolio.Visible = true;
            }
            else if (treeView.Nodes[3].IsSelected || treeView.Nodes[3].Nodes[0].IsSelected)
            {
                //General
                pnlGeneral.Visible = false;
                pnlOrder.Visible = false;
                pnlFeatures.Visible = false;
                pnlPortfolio.Visible = false;
                pnlWorkSpaceColProfile.Visible = false;
                pnlTradingAccount.Visible = false;
                //performance

                pnlPerformance.Visible = false;

                // Once the station section is visible, the validation check at the top of this
                // handler applies to the next selection.
                pnlWorkSpaceStn.Visible = true;
                pnlWorkSpace.Visible = true;
            }
            else if (treeView.Nodes[3].Nodes[1].IsSelected)
            {
                //General
                pnlGeneral.Visible = false;
                pnlOrder.Visible = false;
                pnlFeatures.Visible = false;
                pnlPortfolio.Visible = false;
                pnlWorkSpaceStn.Visible = false;
                pnlTradingAccount.Visible = false;
                //performance

                pnlPerformance.Visible = false;

                // Shows the column-profile section. The station section is hidden, so the
                // workstation validation no longer applies.
                pnlWorkSpaceColProfile.Visible = true;
                pnlWorkSpace.Visible = true;
            }
            else if (treeView.Nodes[4].IsSelected || treeView.Nodes[4].Nodes[0].IsSelected)
            {
                //General
                pnlGeneral.Visible = false;
                pnlOrder.Visible = false;
                pnlPortfolio.Visible = false;
                pnlWorkSpaceStn.Visible = false;
                pnlTradingAccount.Visible = false;
                //performance
                pnlPerformance.Visible = false;


                pnlWorkSpaceColProfile.Visible = false;
                pnlWorkSpace.Visible = false;
                // Both feature nodes show `pnlFeatures`. Only the first child also shows
                // `pnlNewFeatures`.
                pnlFeatures.Visible = true;
                pnlNewFeatures.Visible = true;
            }
            else if (treeView.Nodes[4].Nodes[1].IsSelected)
            {
                //General
                pnlGeneral.Visible = false;
                pnlOrder.Visible = false;
                pnlPortfolio.Visible = false;
                pnlWorkSpaceStn.Visible = false;
                pnlTradingAccount.Visible = false;
                //performance
                pnlPerformance.Visible = false;


                pnlWorkSpaceColProfile.Visible = false;
                pnlWorkSpace.Visible = false;
                pnlFeatures.Visible = true;
                // The second feature node hides the new-features section, leaving the rest of
                // `pnlFeatures` shown.
                pnlNewFeatures.Visible = false;
            }
        }

        #endregion

        #region --->> Buttons

        /// <summary>
        ///     This method will set the Users PreferFence
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // The form is closed first, and the handlers are detached afterwards.
            Close();
            try
            {
                // Detaching these two handlers means any later change to these checkboxes no
                // longer runs them. Exceptions from detaching are ignored.
                chkPrefixSubBroker.CheckedChanged -= chkPrefixSubBroker_CheckedChanged;
                chkLastClient.CheckedChanged -= chkLastClient_CheckedChanged;

            }

            catch
            {
            }
        }

        /// <summary>
        ///     This method will Validate the order entry inputs and Set the Preferences
        /// </summary>
        private void btnApply_Order_Click(object sender, EventArgs e)
        {
            try
            {
                // The disclosed-quantity check runs only when the percentage option is on.
                if(chkDisCloseQtyPer.Checked==true)
                {
                    // A true result from `DisclosedQtyCheck` stops the apply, and nothing is
                    // saved.
                    if(DisclosedQtyCheck())
                    {
                        return;
                    }
                }
                // Saving runs when the option is off or the check returned false.
                SaveOrderDetails();
                
            }
            catch (Exception ex)
            {
                // Suffix "13" identifies the order-apply handler in the logged message.
                ErrorLogger.HandleError("btnApply_Order_Click", ex, strMessageString + "13");
            }
        }

        #endregion

    }

   
}
