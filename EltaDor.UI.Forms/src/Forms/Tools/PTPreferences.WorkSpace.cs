/*
 * Moves workspace preferences between this preferences form's controls and DataTables in two
 * layouts. The readers take a table and set checkboxes, radio buttons, text boxes and the shared
 * theme color. The savers build or update a table from those same controls. One pair uses a single
 * wide row with one column per preference, whose schema comes from
 * CreateWorkSpacePreferencesTable. The other pair uses key/value rows (PreferenceKey,
 * PreferenceValue), and its saver edits PreferencesController.WorkSpacePreferencesTable in place.
 * Trading source "7" decides which lock-workstation fields are read and written and whether the
 * theme color comes from stored data.
 */
namespace EltaDor.UI.Forms.Tools
{
    #region Using Directives

    using System;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;
    using EltaDor.Framework.Controllers;
    using EltaDor.UI.Forms.Base;
    using EltaDor.UI.Utility;
    using EltaDor.Utility;

    #endregion Using Directives

    /// <summary>
    /// Class PTPreferences.
    /// </summary>
    public partial class PTPreferences : ThemeBaseForm
    {
        #region PopulateWorkSpaceDetails

        /// <summary>
        /// Populate WorkSpacePreferences.
        /// </summary>
        /// <param name="workSpaceDetailTable">datatable containing preferences records</param>
        private void PopulateWorkSpaceDetails1(DataTable workSpaceDetailTable)
        {
            // Any exception from a column lookup or a conversion jumps to the catch below.
            // Controls set before it keep their new values, and the rest keep what they showed.
            // Indexing a column name the table lacks throws ArgumentException and ends up there
            // too.
            try
            {
                // To check if datatable is not null
                if (workSpaceDetailTable != null && workSpaceDetailTable.Rows != null && workSpaceDetailTable.Rows.Count > 0)
                {
                    // Taking the first datarow of workSpaceDetailTable
                    DataRow workSpacePreferencesTable = workSpaceDetailTable.Rows[0];

                    // Only the first row is read, and any further rows are ignored. Each column
                    // below is applied only when it is not DBNull, so a null column leaves its
                    // control unchanged.
                    if (workSpacePreferencesTable != null)
                    {
                        // To check if column "DefaultWorkSpace" is not null
                        if (workSpacePreferencesTable["DefaultWorkSpace"] != DBNull.Value)
                        {
                            // The file name is used only to test whether the file exists. The
                            // fallback chosen for an empty value decides the test, but the text
                            // box never receives the fallback name itself.
                            string workspacefolderpath = ConfigurationService.WorkSpacePath;
                            // DirectoryInfo.FullName turns WorkSpacePath into an absolute path. A
                            // null or empty WorkSpacePath makes the constructor throw, and the
                            // outer catch reports it.
                            DirectoryInfo datadir = new DirectoryInfo(workspacefolderpath);
                            string filename = workSpacePreferencesTable["DefaultWorkSpace"].ToString();

                            if (string.IsNullOrEmpty(filename))
                            {                             
                                // Trading source "7" selects MarketPulse.wks as the fallback;
                                // every other source uses EltaDor.wks. This Equals has no Trim,
                                // unlike the checks that follow, so a padded "7" takes the
                                // EltaDor branch.
                                if(ConfigurationService.getTradingSource().Equals("7"))
                                {
                                    filename = "MarketPulse.wks";
                                }
                                else
                                {
                                    filename = "EltaDor.wks";
                                }
                            }

                             // For a stored value of Trade.wks, the test checks FullName +
                             // separator + Trade.wks. With an empty value, the test uses the
                             // fallback name instead. Either outcome then puts an empty string in
                             // the box, because the stored value, not the tested name, is what
                             // gets copied.
                             if (File.Exists(datadir.FullName + Path.DirectorySeparatorChar + filename))
                             {
                                 txtDefaultWorkspace.Text = workSpacePreferencesTable["DefaultWorkSpace"].ToString();
                             }
                             else
                             {
                                 txtDefaultWorkspace.Text = string.Empty;
                             }
                        }

                        // To check if column "IsShowDateTime" is not null
                        if (workSpacePreferencesTable["IsShowDateTime"] != DBNull.Value)
                        { 
                            // Convert.ToBoolean takes a bool column as it is and maps a nonzero
                            // number to true. A string column must read True or False; other text,
                            // such as "1", throws FormatException and stops the load.
                            chkShowDateTime.Checked = Convert.ToBoolean(workSpacePreferencesTable["IsShowDateTime"]);
                        }

                        // To check if column "IsShowDateTimeWithSeconds" is not null
                        if (workSpacePreferencesTable["IsShowDateTimeWithSeconds"] != DBNull.Value)
                        {
                            chkTimeWithSeconds.Checked = Convert.ToBoolean(workSpacePreferencesTable["IsShowDateTimeWithSeconds"]);
                        }

                        // To check if column "IsEnableScroll" is not null
                        if (workSpacePreferencesTable["IsEnableScroll"] != DBNull.Value)
                        {
                            chkEnableScroll.Checked = Convert.ToBoolean(workSpacePreferencesTable["IsEnableScroll"]);
                        }

                        // E-FT-MarketPulse Change
                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            // For trading source 7, a member id equal to the company constant on
                            // ConfigurationService forces the icon-and-text option off and
                            // disables the checkbox, whatever the stored column holds. Any other
                            // member takes the stored value when it is not DBNull.
                            if(ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                            {  
                                chkEnableIconAndText.Checked = false;
                                chkEnableIconAndText.Enabled = false;
                                // MPRibbonControlMenu is set to the same value as the checkbox in
                                // both branches, so the two agree after loading.
                                MPRibbonControlMenu = false;
                            }
                            else
                            {
                                // To check if column "MPIsEnableIconAndText" is not null
                                if (workSpacePreferencesTable["MPIsEnableIconAndText"] != DBNull.Value)
                                {
                                    chkEnableIconAndText.Checked = Convert.ToBoolean(workSpacePreferencesTable["MPIsEnableIconAndText"]);
                                    MPRibbonControlMenu = Convert.ToBoolean(workSpacePreferencesTable["MPIsEnableIconAndText"]);
                                }
                            }
                        }

                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            if (workSpacePreferencesTable["ThemeColorValue"] != DBNull.Value)
                            {
                                // The stored theme goes into ConfigurationService.ThemeColorValue,
                                // which is a shared setting rather than a control, so loading
                                // changes it directly. Convert.ToInt16 throws OverflowException
                                // for values outside -32768 to 32767.
                                ConfigurationService.ThemeColorValue = Convert.ToInt16(workSpacePreferencesTable["ThemeColorValue"]);
                            }
                        }

                        // Source 7 reads the FTLite pair of lock columns, and every other source
                        // reads the plain pair. Both pairs feed the same checkbox and minutes box,
                        // so only one pair reaches the screen.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            // To check if column "FTLiteAutoLockWorkstation" is not null
                            if (workSpacePreferencesTable["FTLiteAutoLockWorkstation"] != DBNull.Value)
                            {
                                chkAutoLockWorkstation.Checked = Convert.ToBoolean(workSpacePreferencesTable["FTLiteAutoLockWorkstation"]);
                            }

                            // To check if column "FTLiteLockWorkStationTime" is not null
                            if (workSpacePreferencesTable["FTLiteLockWorkStationTime"] != DBNull.Value)
                            {
                                // A lock time of 0 or less leaves txtMinutes unchanged. For
                                // example, a stored 0 keeps whatever the box held, while 15 shows
                                // "15".
                                if (Convert.ToInt32(workSpacePreferencesTable["FTLiteLockWorkStationTime"]) > 0)
                                {
                                    txtMinutes.Text = workSpacePreferencesTable["FTLiteLockWorkStationTime"].ToString();
                                }
                            }
                        }
                        else
                        {                            
                            // To check if column "IsAutoLockWorkstation" is not null
                            if (workSpacePreferencesTable["IsAutoLockWorkstation"] != DBNull.Value)
                            {
                                // Non-7 sources use the plain pair with the same rule: the minutes
                                // are shown only when above zero.
                                chkAutoLockWorkstation.Checked = Convert.ToBoolean(workSpacePreferencesTable["IsAutoLockWorkstation"]);
                            }

                            // To check if column "LockWorkStationTime" is not null
                            if (workSpacePreferencesTable["LockWorkStationTime"] != DBNull.Value)
                            {  
                                if (Convert.ToInt32(workSpacePreferencesTable["LockWorkStationTime"]) > 0)
                                {
                                    txtMinutes.Text = workSpacePreferencesTable["LockWorkStationTime"].ToString();
                                }                           
                            }
                        }

                        // To check if column "IsAskToSavePrevBulkOrder" is not null
                        if (workSpacePreferencesTable["IsAskToSavePrevBulkOrder"] != DBNull.Value)
                        {
                            chkToSavePrevBulkOrder.Checked = Convert.ToBoolean(workSpacePreferencesTable["IsAskToSavePrevBulkOrder"]);
                        }

                        // To check if column "DPRPriceFreeze" is not null
                        if (workSpacePreferencesTable["DPRPriceFreeze"] != DBNull.Value)
                        {
                            // An empty string is skipped as well as DBNull, so in either case the
                            // combo keeps its current text.
                            if (!string.IsNullOrEmpty(workSpacePreferencesTable["DPRPriceFreeze"].ToString()))
                            {
                                cboDPRPriceFreeze.Text = workSpacePreferencesTable["DPRPriceFreeze"].ToString();
                            }
                        }

                        // To check if column "IsAllColumns" is not null
                        if (workSpacePreferencesTable["IsAllColumns"] != DBNull.Value)
                        {
                            // Each radio button takes its own column. A false value unchecks that
                            // button without checking any other.
                            rdbAllColumns.Checked = Convert.ToBoolean(workSpacePreferencesTable["IsAllColumns"]);
                        }

                        // To check if column "IsDefaultProfile" is not null
                        if (workSpacePreferencesTable["IsDefaultProfile"] != DBNull.Value)
                        {
                            rdbDefaultProfile.Checked = Convert.ToBoolean(workSpacePreferencesTable["IsDefaultProfile"]);
                        }

                        // To check if column "IsLastUsed" is not null
                        if (workSpacePreferencesTable["IsLastUsed"] != DBNull.Value)
                        {
                            rdbLastUsed.Checked = Convert.ToBoolean(workSpacePreferencesTable["IsLastUsed"]);
                        }

                        // To check if column "LoadPreviousWorkSpace" is not null
                        if (workSpacePreferencesTable["LoadPreviousWorkSpace"] != DBNull.Value)
                        {
                            chkReloadPreviousWorkSpace.Checked = Convert.ToBoolean(workSpacePreferencesTable["LoadPreviousWorkSpace"]);
                        }
                        // To check if column "SaveServerSideWorkSpace" is not null
                        if (workSpacePreferencesTable["SaveServerSideWorkSpace"] != DBNull.Value)
                        {
                            chkSaveWorkSpacePortfolioinServer.Checked = Convert.ToBoolean(workSpacePreferencesTable["SaveServerSideWorkSpace"]);
                        }
                        // To check if column "SaveServerSideAllPortfolioOfWorkSpace" is not null
                        if (workSpacePreferencesTable["SaveServerSideAllPortfolioOfWorkSpace"] != DBNull.Value)
                        {
                            chkSaveServerSideAllPortfolioOfWorkSpace.Checked = Convert.ToBoolean(workSpacePreferencesTable["SaveServerSideAllPortfolioOfWorkSpace"]);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Failures appear only as a message. The method then returns normally, so callers
                // cannot tell that loading stopped part way.
                CommonUtility.ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Populate WorkSpacePreferences.
        /// </summary>
        private void PopulateWorkSpaceDetails(DataTable workSpaceDetailTable)
        {
            // Reads the key/value layout, where each row names one preference in PreferenceKey and
            // holds its value in PreferenceValue. Rows are visited in table order, so if a key
            // appears twice the later row wins. Keys with no case below fall to default and are
            // ignored.
            try
            {
                #region BindPreferences
                if (workSpaceDetailTable != null && workSpaceDetailTable.Rows != null && workSpaceDetailTable.Rows.Count > 0)
                {
                    foreach (DataRow preferencesRow in workSpaceDetailTable.Rows)
                    {
                        if (preferencesRow != null)
                        {
                            // A DBNull key becomes an empty string through ToString and matches no
                            // case.
                            switch (preferencesRow["PreferenceKey"].ToString())
                            {
                                case "DefaultWorkSpace":
                                    string workspacefolderpath = ConfigurationService.WorkSpacePath;
                                    DirectoryInfo datadir = new DirectoryInfo(workspacefolderpath);
                                    string filename = preferencesRow["PreferenceValue"].ToString();

                                    // Uses the same existence test as the single-row reader: an
                                    // empty value is checked against the fallback file for the
                                    // current trading source. The text box still gets only the
                                    // stored value or an empty string.
                                    if (string.IsNullOrEmpty(filename))
                                    {
                                        if (ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            filename = "MarketPulse.wks";
                                        }
                                        else
                                        {
                                            filename = "EltaDor.wks";
                                        }
                                    }

                                    if (File.Exists(datadir.FullName + Path.DirectorySeparatorChar + filename))
                                    {
                                        txtDefaultWorkspace.Text = preferencesRow["PreferenceValue"].ToString();
                                    }
                                    else
                                    {
                                        txtDefaultWorkspace.Text = string.Empty;
                                    }

                                    break;

                                case "IsShowDateTime":
                                    // Flags are stored as numbers and read through Convert.ToInt32
                                    // > 0, so 1 gives checked and 0 or -1 give unchecked. A
                                    // non-numeric string raises FormatException and DBNull raises
                                    // InvalidCastException. Either one ends the loop at the outer
                                    // catch, so later rows are not applied.
                                    chkShowDateTime.Checked = Convert.ToInt32(preferencesRow["PreferenceValue"]) > 0 ? true : false;

                                    break;

                                case "IsShowDateTimeWithSeconds":
                                    chkTimeWithSeconds.Checked = Convert.ToInt32(preferencesRow["PreferenceValue"]) > 0 ? true : false;

                                    break;

                                case "IsEnableScroll":
                                    chkEnableScroll.Checked = Convert.ToInt32(preferencesRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "MPIsEnableIconAndText":
                                    // E-FT-MarketPulse Change
                                    if (ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {
                                        chkEnableIconAndText.Checked = false;
                                        chkEnableIconAndText.Enabled = false;
                                        MPRibbonControlMenu = false;
                                    }
                                    else
                                    {
                                        // To check if value of "MPIsEnableIconAndText" is not null
                                        if (preferencesRow["PreferenceValue"] != DBNull.Value)
                                        {
                                            chkEnableIconAndText.Checked = Convert.ToInt32(preferencesRow["PreferenceValue"]) > 0 ? true : false;
                                            MPRibbonControlMenu = Convert.ToInt32(preferencesRow["PreferenceValue"]) > 0 ? true : false;
                                        }
                                    }
                                    break;
                                case "ThemeColorValue":
                                        // The theme is applied only for trading source 7. It is
                                        // written to the shared
                                        // ConfigurationService.ThemeColorValue, not to a control,
                                        // and a value outside the Int16 range throws
                                        // OverflowException.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            ConfigurationService.ThemeColorValue = Convert.ToInt16(preferencesRow["PreferenceValue"]);
                                        }
                                    break;

                                case "FTLiteAutoLockWorkstation":
                                    // Both lock pairs may be present in the table. Each case
                                    // checks the trading source and skips its row unless the row
                                    // belongs to the current source. As a result, the FTLite keys
                                    // feed the controls for source 7 and the plain keys feed them
                                    // for every other source.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        chkAutoLockWorkstation.Checked = Convert.ToInt32(preferencesRow["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;

                                case "FTLiteLockWorkStationTime":
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        // The minutes are copied as text with no range check, so a
                                        // stored 0 is shown as "0". The single-row reader, by
                                        // contrast, ignores values that are not above zero.
                                        txtMinutes.Text = Convert.ToString(preferencesRow["PreferenceValue"]);
                                    }
                                    break;

                                case "IsAutoLockWorkstation":
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        chkAutoLockWorkstation.Checked = Convert.ToInt32(preferencesRow["PreferenceValue"]) > 0 ? true : false;
                                    }
                                    break;
                                case "LockWorkStationTime":
                                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        txtMinutes.Text = Convert.ToString(preferencesRow["PreferenceValue"]);
                                    }
                                    break;

                                case "IsAskToSavePrevBulkOrder":
                                    chkToSavePrevBulkOrder.Checked = Convert.ToInt32(preferencesRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "DPRPriceFreeze":
                                    // The combo text is set even when the value is empty, so an
                                    // empty stored value clears it.
                                    cboDPRPriceFreeze.Text = Convert.ToString(preferencesRow["PreferenceValue"]);
                                    break;
                                case "IsAllColumns":
                                    // Each radio button is set from its own row. A value of 0
                                    // unchecks that button but does not check another one.
                                    rdbAllColumns.Checked = Convert.ToInt32(preferencesRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsDefaultProfile":
                                    rdbDefaultProfile.Checked = Convert.ToInt32(preferencesRow["PreferenceValue"]) > 0 ? true : false;
                                    break;
                                case "IsLastUsed":
                                    rdbLastUsed.Checked = Convert.ToInt32(preferencesRow["PreferenceValue"]) > 0 ? true : false;
                                    break;

                                case "LoadPreviousWorkSpace":
                                    chkReloadPreviousWorkSpace.Checked = Convert.ToInt32(preferencesRow["PreferenceValue"]) > 0 ? true : false;

                                    break;

                                case "SaveServerSideWorkSpace":
                                    chkSaveWorkSpacePortfolioinServer.Checked = Convert.ToInt32(preferencesRow["PreferenceValue"]) > 0 ? true : false;

                                    break;

                                case "SaveServerSideAllPortfolioOfWorkSpace":
                                    chkSaveServerSideAllPortfolioOfWorkSpace.Checked = Convert.ToInt32(preferencesRow["PreferenceValue"]) > 0 ? true : false;

                                    break;

                                case "ShowAppRevisionNo":
                                    // ShowAppRevisionNo exists only in this key/value layout; the
                                    // wide table built by CreateWorkSpacePreferencesTable has no
                                    // column for it.
                                    chkShowAppRevisionNo.Checked = Convert.ToInt32(preferencesRow["PreferenceValue"]) > 0 ? true : false;

                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                // On any failure the exception message is shown and the method returns. Rows
                // processed before the failing one have already changed their controls.
                CommonUtility.ShowMessage(ex.Message);
            }
        }
        #endregion PopulateWorkSpaceDetails


        #region SaveWorkSpacePreferencesDetail

        /// <summary>
        /// Save Preferences in WorkSpacePreferences table.
        /// </summary>
        /// <returns>Datatable containing records that need to be saved</returns>
        private DataTable SaveWorkSpacePreferencesDetail1()
        {
            // Builds a new single-row table in the wide layout from the current control values.
            // The row is added only after every column is filled. If any step fails, one of the
            // catches returns null.
            try
            {
                DataTable workSpacePreferencesTable = CreateWorkSpacePreferencesTable();
                // CreateWorkSpacePreferencesTable returns null after showing its own message, and
                // that null is passed on to the caller through the else branch.
                if (workSpacePreferencesTable != null)
                {
                    // Creating new row using workSpacePreferencesTable
                    DataRow workSpacePreferencesRow = workSpacePreferencesTable.NewRow();

                    // To Fill default workspace
                    workSpacePreferencesRow["DefaultWorkSpace"] = txtDefaultWorkspace.Text;

                    // To Fill IsShowDateTime
                    workSpacePreferencesRow["IsShowDateTime"] = chkShowDateTime.Checked;

                    // To Fill IsShowDateTimeWithSeconds
                    workSpacePreferencesRow["IsShowDateTimeWithSeconds"] = chkTimeWithSeconds.Checked;

                    // To Fill IsEnableScroll
                    workSpacePreferencesRow["IsEnableScroll"] = chkEnableScroll.Checked;

                    // E-FT-MarketPulse Change
                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        // To Fill MPIsEnableIconAndText
                        workSpacePreferencesRow["MPIsEnableIconAndText"] = chkEnableIconAndText.Checked;
                    }

                    // Source 7 saves the shared ConfigurationService.ThemeColorValue. Every other
                    // source saves the fixed value 3, which is stored in the Int16 column.
                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        workSpacePreferencesRow["ThemeColorValue"] = ConfigurationService.ThemeColorValue;
                    }
                    else
                    {
                        workSpacePreferencesRow["ThemeColorValue"] = 3;
                    }

                    // To Fill FTLiteAutoLockWorkstation in case of FT-Lite Application
                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                    {
                        // Only the flag for the current source is written, so the other auto-lock
                        // column stays DBNull. WorkSpaceID and IsDefault, which this method never
                        // sets, also stay DBNull, as does MPIsEnableIconAndText outside source 7.
                        workSpacePreferencesRow["FTLiteAutoLockWorkstation"] = chkAutoLockWorkstation.Checked;
                    }
                    // To Fill IsAutoLockWorkstation in case of FT-Pro Application
                    else
                    {
                        workSpacePreferencesRow["IsAutoLockWorkstation"] = chkAutoLockWorkstation.Checked;
                    }
                    // To Fill FTLiteLockWorkStationTime
                    if (chkAutoLockWorkstation.Checked && !string.IsNullOrEmpty(txtMinutes.Text.Trim()))
                    {
                        // Both time columns are always filled. When locking is on and minutes are
                        // given, the current source's column takes the typed minutes and the other
                        // column takes its fixed value. Otherwise both take the fixed values 30
                        // and 1. Example: source 7, checked, " 15 " gives
                        // FTLiteLockWorkStationTime 15 and LockWorkStationTime 1.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            // Convert.ToInt16 on the trimmed text throws FormatException for
                            // non-digits, which is caught below. It throws OverflowException above
                            // 32767, which the general handler catches. Both paths return null.
                            workSpacePreferencesRow["FTLiteLockWorkStationTime"] = Convert.ToInt16(txtMinutes.Text.Trim());
                            workSpacePreferencesRow["LockWorkStationTime"] = 1;
                        }
                        else
                        {                         
                            workSpacePreferencesRow["LockWorkStationTime"] = Convert.ToInt16(txtMinutes.Text.Trim());
                            workSpacePreferencesRow["FTLiteLockWorkStationTime"] = 30;
                        }

                    }
                    // To Fill default lock times when chkAutoLockWorkstation is unchecked or minutes are empty
                    else
                    {
                        workSpacePreferencesRow["FTLiteLockWorkStationTime"] = 30;
                        workSpacePreferencesRow["LockWorkStationTime"] = 1;
                    }                    

                    // To Fill IsAskToSavePrevBulkOrder
                    workSpacePreferencesRow["IsAskToSavePrevBulkOrder"] = chkToSavePrevBulkOrder.Checked;

                    // To Fill DPRPriceFreeze
                    if (string.IsNullOrEmpty(cboDPRPriceFreeze.Text) || cboDPRPriceFreeze.Enabled.Equals(false))
                    {
                        // A disabled combo saves 0 whatever its text, and so does an empty one.
                        // Otherwise the text must parse as an integer, or the FormatException
                        // handler returns null.
                        workSpacePreferencesRow["DPRPriceFreeze"] = 0;
                    }
                    else
                    {
                        workSpacePreferencesRow["DPRPriceFreeze"] = Convert.ToInt32(cboDPRPriceFreeze.Text);
                    }

                    // To Fill FullView RadioButton
                    workSpacePreferencesRow["IsAllColumns"] = rdbAllColumns.Checked;

                    // To Fill Default profile RadioButton
                    workSpacePreferencesRow["IsDefaultProfile"] = rdbDefaultProfile.Checked;

                    // To Fill Last Used ProfileRadioButton
                    workSpacePreferencesRow["IsLastUsed"] = rdbLastUsed.Checked;

                    // To fill chkReloadPreviousWorkSpace (Property)
                    workSpacePreferencesRow["LoadPreviousWorkSpace"] = chkReloadPreviousWorkSpace.Checked;

                    // To Fill SaveServerSideWorkSpace
                    workSpacePreferencesRow["SaveServerSideWorkSpace"] = chkSaveWorkSpacePortfolioinServer.Checked;
                    // To Fill SaveServerSideAllPortfolioOfWorkSpace
                    workSpacePreferencesRow["SaveServerSideAllPortfolioOfWorkSpace"] = chkSaveServerSideAllPortfolioOfWorkSpace.Checked;
                    // The row joins the table only here, after all the assignments above have
                    // succeeded.
                    workSpacePreferencesTable.Rows.Add(workSpacePreferencesRow);
                    return workSpacePreferencesTable;

                }
                else
                {
                    return null;
                }
            }
            catch (FormatException formatException)
            {
                // The three handlers behave the same way: each shows the message and returns null.
                // A null result therefore means that either table creation or a conversion failed.
                CommonUtility.ShowMessage(formatException.Message);
                return null;
            }
            catch (ArgumentException argumentException)
            {
                CommonUtility.ShowMessage(argumentException.Message);
                return null;
            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Refresh  WorkSpacePreferences.
        /// </summary>
        private DataTable SaveWorkSpacePreferencesDetail()
        {
            // Updates the table returned by PreferencesController.WorkSpacePreferencesTable in
            // place and returns that same object. Only keys that already exist as rows are
            // written; a preference with no row is not added.
            try
            {
                #region SaveWorkSpacePreferences

               // A null table yields null without any message, unlike the failure paths below.
               DataTable dt = PreferencesController.WorkSpacePreferencesTable;
                if (dt != null)
                {
                    // Updating each preference row
                    foreach (DataRow prefRow in dt.Rows)
                    {
                        if (prefRow != null)
                        {
                            switch (prefRow["PreferenceKey"].ToString())
                            {
                                case "DefaultWorkSpace":
                                    // To Fill default workspace
                                    prefRow["PreferenceValue"] = txtDefaultWorkspace.Text;

                                    break;

                                // Flags are saved as the strings "1" or "0".
                                // PopulateWorkSpaceDetails reads them back through Convert.ToInt32
                                // > 0.
                                case "IsShowDateTime":
                                    // To Fill IsShowDateTime
                                    prefRow["PreferenceValue"] = chkShowDateTime.Checked ? "1" : "0";

                                    break;

                                case "IsShowDateTimeWithSeconds":
                                    // To Fill IsShowDateTimeWithSeconds
                                    prefRow["PreferenceValue"] = chkTimeWithSeconds.Checked ? "1" : "0";

                                    break;

                                case "IsEnableScroll":
                                    // To Fill IsEnableScroll
                                    prefRow["PreferenceValue"] = chkEnableScroll.Checked ? "1" : "0";
                                    break;

                                // For any source other than 7, this row keeps its previous value.
                                case "MPIsEnableIconAndText":
                                    // E-FT-MarketPulse Change
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        // To Fill MPIsEnableIconAndText
                                        prefRow["PreferenceValue"] = chkEnableIconAndText.Checked ? "1" : "0";
                                    }

                                    break;

                                case "ThemeColorValue":
                                        // Source 7 stores the shared
                                        // ConfigurationService.ThemeColorValue; other sources
                                        // store the fixed value 3.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            prefRow["PreferenceValue"] = ConfigurationService.ThemeColorValue;
                                        }
                                        else
                                        {
                                            prefRow["PreferenceValue"] = 3;
                                        }

                                        break;

                                case "FTLiteAutoLockWorkstation":
                                        // Source 7 writes this flag, and other sources leave this
                                        // row unchanged and write IsAutoLockWorkstation instead.
                                        // The checkbox is therefore saved under one key per
                                        // source.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            prefRow["PreferenceValue"] = chkAutoLockWorkstation.Checked ? "1" : "0";
                                        }

                                       break;

                                case "FTLiteLockWorkStationTime":
                                        // To Fill FTLiteLockWorkStationTime
                                        if (chkAutoLockWorkstation.Checked && !string.IsNullOrEmpty(txtMinutes.Text.Trim()))
                                        {
                                            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                            {
                                                // Parsing the trimmed text as Int16 can throw
                                                // FormatException or OverflowException. Either one
                                                // leaves the loop and makes the method return null.
                                                prefRow["PreferenceValue"] = Convert.ToInt16(txtMinutes.Text.Trim());
                                            }
                                            else
                                            {
                                                prefRow["PreferenceValue"] = "30";
                                            }
                                        }
                                        // To Fill "FTLiteLockWorkStationTime" when chkAutoLockWorkstation is unchecked or minutes are empty
                                        else
                                        {
                                            prefRow["PreferenceValue"] = "30";
                                        }

                                        break;

                                case "IsAutoLockWorkstation":
                                       if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                            {
                                                prefRow["PreferenceValue"] = chkAutoLockWorkstation.Checked ? "1" : "0";
                                            }

                                        break;

                                case "LockWorkStationTime":
                                        // This mirrors the FTLite time: the typed minutes are used
                                        // only for sources other than 7 with locking on and
                                        // minutes given, otherwise "1". With locking on and "20",
                                        // source 7 stores "1" here and 20 in the FTLite row.
                                        if (chkAutoLockWorkstation.Checked && !string.IsNullOrEmpty(txtMinutes.Text.Trim()))
                                        {
                                            if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                            {
                                                prefRow["PreferenceValue"] = Convert.ToInt16(txtMinutes.Text.Trim());
                                            }
                                            else
                                            {
                                                prefRow["PreferenceValue"] = "1";
                                            }
                                        }
                                        // To Fill "LockWorkStationTime" when chkAutoLockWorkstation is unchecked or minutes are empty
                                        else
                                        {
                                            prefRow["PreferenceValue"] = "1";
                                        }
                                        break;

                                case "IsAskToSavePrevBulkOrder":
                                        // To Fill IsAskToSavePrevBulkOrder
                                        prefRow["PreferenceValue"] = chkToSavePrevBulkOrder.Checked ? "1" : "0";
                                        break;

                                case "DPRPriceFreeze":
                                        // To Fill DPRPriceFreeze
                                        if (string.IsNullOrEmpty(cboDPRPriceFreeze.Text) || cboDPRPriceFreeze.Enabled.Equals(false))
                                        {
                                            prefRow["PreferenceValue"] = "0";
                                        }
                                        else
                                        {
                                            prefRow["PreferenceValue"] = Convert.ToInt32(cboDPRPriceFreeze.Text);
                                        }
                                        break;

                                case "IsAllColumns":
                                        // To Fill FullView RadioButton
                                        prefRow["PreferenceValue"] = rdbAllColumns.Checked ? "1" : "0";                                       
                                        break;

                                case "IsDefaultProfile":
                                        // To Fill Default profile RadioButton
                                        prefRow["PreferenceValue"] = rdbDefaultProfile.Checked ? "1" : "0";
                                        break;

                                case "IsLastUsed":
                                        // To Fill Last Used ProfileRadioButton
                                        prefRow["PreferenceValue"] = rdbLastUsed.Checked ? "1" : "0";
                                        break;

                                case "LoadPreviousWorkSpace":
                                        // To fill chkReloadPreviousWorkSpace (Property)
                                        prefRow["PreferenceValue"] = chkReloadPreviousWorkSpace.Checked ? "1" : "0";

                                        break;

                                case "SaveServerSideWorkSpace":
                                        // To Fill SaveServerSideWorkSpace
                                        prefRow["PreferenceValue"] = chkSaveWorkSpacePortfolioinServer.Checked ? "1" : "0";
                                        break;

                                case "SaveServerSideAllPortfolioOfWorkSpace":
                                        // To Fill SaveServerSideAllPortfolioOfWorkSpace
                                        prefRow["PreferenceValue"] = chkSaveServerSideAllPortfolioOfWorkSpace.Checked ? "1" : "0";
                                        break;

                                // This key has no column in the wide table, so only this saver
                                // persists it.
                                case "ShowAppRevisionNo":
                                    // To Fill Show Application Revision No.
                                    prefRow["PreferenceValue"] = chkShowAppRevisionNo.Checked ? "1" : "0";
                                    break;

                                default:
                                    break;
                            }
                        }
                    }

                    // The same object is returned, and the rows changed above are already updated
                    // in it.
                    return dt;
                }
                else
                {
                    return null;
                }


                #endregion
            }
            catch (FormatException formatException)
            {
                // A failure part way through leaves the rows handled before it updated in the
                // table, while the caller receives null.
                CommonUtility.ShowMessage(formatException.Message);
                return null;
            }
            catch (ArgumentException argumentException)
            {
                CommonUtility.ShowMessage(argumentException.Message);
                return null;
            }
            catch (Exception ex)
            {
                CommonUtility.ShowMessage(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Create Datatable for saving workspace preferences.
        /// </summary>
        private DataTable CreateWorkSpacePreferencesTable()
        {
            // Builds an empty table named WorkSpacePreferences with the twenty columns of the wide
            // layout; each call returns a new table. The column names must match the indexers in
            // SaveWorkSpacePreferencesDetail1 exactly, because a name not defined here makes that
            // indexer throw ArgumentException. ThemeColorValue is Int16, and both lock times are
            // Int32.
            try
            {
                // Type.GetType with these System type names resolves the core types, the same ones
                // typeof would give.
                DataTable workSpacePreferencesTable = new DataTable()
                {
                    TableName = "WorkSpacePreferences",
                    Columns =
                        {
                            { "WorkSpaceID", Type.GetType("System.Int32") },
                            { "IsDefault", Type.GetType("System.Boolean") },
                            { "DefaultWorkSpace", Type.GetType("System.String") },
                            { "IsShowDateTime", Type.GetType("System.Boolean") },
                            { "IsShowDateTimeWithSeconds", Type.GetType("System.Boolean") },
                            { "IsAutoLockWorkstation", Type.GetType("System.Boolean") },
                            { "LockWorkStationTime", Type.GetType("System.Int32") },
                            { "FTLiteAutoLockWorkstation", Type.GetType("System.Boolean") },
                            { "FTLiteLockWorkStationTime", Type.GetType("System.Int32") },
                            { "IsAskToSavePrevBulkOrder", Type.GetType("System.Boolean") },
                            { "DPRPriceFreeze", Type.GetType("System.Int32") },
                            { "IsAllColumns", Type.GetType("System.Boolean") },
                            { "IsDefaultProfile", Type.GetType("System.Boolean") },
                            { "IsLastUsed", Type.GetType("System.Boolean") },
                            { "IsEnableScroll", Type.GetType("System.Boolean") },
                            { "MPIsEnableIconAndText", Type.GetType("System.Boolean") },
                            { "ThemeColorValue", Type.GetType("System.Int16") },
                            { "LoadPreviousWorkSpace",Type.GetType("System.Boolean")},
                            { "SaveServerSideWorkSpace",Type.GetType("System.Boolean")},
                            { "SaveServerSideAllPortfolioOfWorkSpace",Type.GetType("System.Boolean")}
                        }
                };

                return workSpacePreferencesTable;
            }
            catch (Exception ex)
            {
                // On failure the message is shown and null is returned, which
                // SaveWorkSpacePreferencesDetail1 passes on as its own null result.
                CommonUtility.ShowMessage(ex.Message);
                return null;
            }
        }

        #endregion SaveWorkSpacePreferencesDetail
    }
}
