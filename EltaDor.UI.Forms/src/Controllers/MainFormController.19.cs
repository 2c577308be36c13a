/*
 * Restores and saves the main form's workspace: which child forms are open and which bars and
 * tickers are shown. LoadWorkSpace walks a list of WorkspaceDetails and creates the form named by
 * each entry, passing it its saved table. Market watch entries are first checked against a
 * portfolio list fetched from the server. It returns the first tool strip dictionary it meets,
 * which WorkSpaceForToolStripMenu and ReloadWorkSpace replay as menu clicks. On save,
 * SaveWorkSapceToolStrip builds the same kind of dictionary in the shared ShowtoolStrip field
 * before CommonUtility.SaveWorkspace writes a .wks file, and the File menu lists recent .wks and
 * .upl files from ConfigurationService.WorkSpacePath.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Schema;
using EltaDor.Framework.User;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Models;
using EltaDor.Framework.Services.DataService;
using EltaDor.Framework.Views;
using EltaDor.Utility;
using EltaDor.Utility.AppCache;
using EltaDor.Utility.Enums;
using EltaDor.DAL;
using EltaDor.UI.Custom;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Orders;

using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Interfaces;
using EltaDor.UI.Properties;
using EltaDor.UI.Utility;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using System.Web.Script.Serialization;


namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// The MainFormController manages the MainForm. This includes responding to screen events for the CommandMenu and CommandToolbar.
    /// It also encompasses establishing communications with the server and routing tickers to the appropriate views.
    /// </summary>
    partial class MainFormController : IMainController
    {
        #region Constructor(s)
        #endregion

        #region Public Interface Implementaion

        #region Workspace Management
        /// <summary>
        /// Loads the WorkSpace from the given workspace list.
        /// </summary>
        /// <returns>The tool strip settings of the workspace.</returns>
        private Dictionary<string, bool> LoadWorkSpace(ArrayList workspaceList)
        {
            // A null list returns null at once, so the fallback at the end that opens a market
            // watch window is skipped as well; LoadResentWorkSpace treats a null result like an
            // empty tool strip.
            if (workspaceList == null) return null;

            // Holds the upper-cased form text of the market watch loaded most recently by this
            // call, so a later market watch entry with the same text is skipped; e.g. "mw1" after
            // "MW1" is not loaded again.
            string _prvForm = String.Empty;
            // Stays null until the first entry with a non-null IsToolStrip; the tool strip
            // settings of later entries are ignored.
            Dictionary<string, bool> objtoolstrip = null;

            try
            {
                for (Int32 i = 0; i < workspaceList.Count; i++)
                {
                    // Every element must be a WorkspaceDetails; any other type throws
                    // InvalidCastException, which ends the whole load in the outer catch.
                    WorkspaceDetails workspace = (WorkspaceDetails)workspaceList[i];
                    if (workspace.WorkspaceTable != null)
                    {
                        // FormType is matched exactly and case-sensitively; an unknown type opens
                        // nothing, but the entry still reaches the tool strip check below.
                        switch (workspace.FormType)
                        {
                            case "NetPositionIntegratedForm":
                                // Net position, my net position, order history and market picture
                                // forms are kept in controller fields, so a later entry of the
                                // same type replaces the field's reference to the earlier form;
                                // the order book, trades and report forms are held only in locals.
                                _netPositionIntegratedForm = new NetPositionIntegratedForm();
                                _netPositionIntegratedForm.NPCount += 1;
                                _netPositionIntegratedForm.LoadWorkspaceDetails(workspace.WorkspaceTable, _mainForm);
                                break;


                            case "MyNetPositionReport":
                                _mynetPosition = new MyNetPositionReport();
                                _mynetPosition.MYNPCount += 1;
                                _mynetPosition.LoadWorkspaceDetails(workspace.WorkspaceTable, _mainForm);
                                break;
                            case "OrdersBookForm":
                                OrdersBookForm itemf = new OrdersBookForm();
                                itemf.OBCount += 1;
                                itemf.LoadWorkspaceDetails(workspace.WorkspaceTable, _mainForm);
                                break;
                            case "OrderHistoryDetailsForm":
                                _orderlist = new OrderHistoryDetailsForm();
                                _orderlist.OHCount += 1;
                                _orderlist.LoadWorkspaceDetails(workspace.WorkspaceTable, _mainForm);
                                break;
                            case "TradesForm":
                                TradesForm itemTF = new TradesForm();
                                itemTF.TBCount += 1;
                                itemTF.LoadWorkspaceDetails(workspace.WorkspaceTable, _mainForm);
                                break;
                            case "MarketWatchForm":
                                try
                                {

                                    // Only entries flagged IsServerPortfolio (any casing of
                                    // "true") are checked against the server's market watch list;
                                    // every other market watch entry goes to the else branch and
                                    // loads from the file.
                                    if (workspace.WorkspaceTable.ContainsKey("IsServerPortfolio") && workspace.WorkspaceTable["IsServerPortfolio"].ToString().ToUpper().Equals("TRUE"))
                                    {
                                        // The request body is a JSON object holding the dealer's
                                        // client code, source and session number, posted to the
                                        // feed service path through WebRequestProcessor.
                                        Dictionary<string, string> requestData = new Dictionary<string, string>();
                                        requestData.Add("UserId", EltaDorApplication.DealerInfo.ClientCode);
                                        requestData.Add("Source", EltaDorApplication.DealerInfo.Source);
                                        requestData.Add("SessionNo", EltaDorApplication.DealerInfo.SessionNo);
                                        JavaScriptSerializer jsonSerialize = new JavaScriptSerializer();
                                        String serliazeData = jsonSerialize.Serialize(requestData);
                                        string requestUrl = "/FeedAPI/Services.ProcessRequest";
                                        WebRequestProcessor webRequestProcessor = new WebRequestProcessor(requestUrl, "POST", serliazeData, "ListMWatches", "Mwatch");
                                        Dictionary<string, object> dataObj = webRequestProcessor.FetchedData;
                                        // Flattens the server list into records joined by '^',
                                        // each holding the present values of Template_Name,
                                        // Default_marketWatch and SystemTag separated by commas.
                                        // For example, the entries {Nifty, 1, 0} and {Bank, 0, no
                                        // SystemTag} give "Nifty,1,0^Bank,0,".
                                        string lstOfSysTag = string.Empty;
                                        if (dataObj != null)
                                        {
                                            try
                                            {
                                                object data;
                                                if (dataObj.TryGetValue("data", out data))
                                                {
                                                    // The list is parsed only when a "data" key exists
                                                    // and ErrorCode converts to 0; a missing ErrorCode
                                                    // key throws and is logged by the catch below.
                                                    Int32 ErrorCode = Convert.ToInt32(dataObj["ErrorCode"]);
                                                    if (ErrorCode == 0)
                                                    {
                                                        string TemplateName = string.Empty;
                                                        string DefaultWatchIndex = string.Empty;
                                                        string WatchTag = string.Empty;
                                                            
                                                        // The data value is itself a JSON string holding an
                                                        // array of string-to-string objects, so it is
                                                        // deserialized a second time.
                                                        List<Dictionary<string, string>> listOfMWatch = jsonSerialize.Deserialize<List<Dictionary<string, string>>>(data.ToString());
                                                        foreach (Dictionary<string, string> mwatchDetails in listOfMWatch)
                                                        {
                                                            TemplateName = string.Empty;
                                                            DefaultWatchIndex = string.Empty;
                                                            WatchTag = string.Empty;

                                                            // The separator goes before every record after the
                                                            // first, even one whose fields are all missing,
                                                            // which leaves an empty record that the scan below
                                                            // skips.
                                                            if (!string.IsNullOrEmpty(lstOfSysTag))
                                                            {
                                                                lstOfSysTag += "^";
                                                            }
                                                            // A value is followed by a comma only when present,
                                                            // so a missing field shifts the later ones left;
                                                            // e.g. with no Template_Name the record becomes
                                                            // "1,0" and "1" is read as the name.
                                                            if (mwatchDetails.TryGetValue("Template_Name", out TemplateName) && !string.IsNullOrEmpty(TemplateName)) {
                                                                lstOfSysTag += TemplateName + ",";
                                                            }
                                                            if (mwatchDetails.TryGetValue("Default_marketWatch", out DefaultWatchIndex) && !string.IsNullOrEmpty(DefaultWatchIndex)) {
                                                                lstOfSysTag += DefaultWatchIndex + ",";
                                                            }
                                                            if (mwatchDetails.TryGetValue("SystemTag", out WatchTag) && !string.IsNullOrEmpty(WatchTag))
                                                            { 
                                                                lstOfSysTag += WatchTag;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // A failure while parsing keeps whatever records
                                                // were appended before it.
                                                EltaDor.Utility.Logging.ErrorLogger.Errorlog("SetMarketStatusLoginTime "+ex + ex.StackTrace);
                                            }
                                          
                                        }
                                        // Splitting an empty string still yields one empty
                                        // element, so when no server data arrived the scan does
                                        // nothing and the Data check below decides.
                                        string[] serliazedRow = lstOfSysTag.Split('^');

                                        bool markedForDelete = false;
                                        string defaultMPortfolio = string.Empty;
                                        
                                        if (serliazedRow.Length > 0)
                                        {
                                            foreach (string item in serliazedRow)
                                            {
                                                if (!string.IsNullOrEmpty(item))
                                                {
                                                    
                                                    // Records without a comma, such as a bare SystemTag,
                                                    // are ignored; with a comma cols has at least two
                                                    // entries, so cols[1] always exists.
                                                    string[] cols = item.Split(',');

                                                    if (item.Contains(","))
                                                    {
                                                        // A match on the saved PortFolioName, compared
                                                        // case-insensitively, sets markedForDelete and ends
                                                        // the scan, so no default is sought after it. A
                                                        // table without PortFolioName throws here into the
                                                        // market watch catch.
                                                        if (cols[0].ToString().ToUpper().Equals(workspace.WorkspaceTable["PortFolioName"].ToString().ToUpper()))
                                                        {
                                                            markedForDelete = true;
                                                            break;
                                                        }

                                                        // A record with fewer than three columns lacks a
                                                        // field and is not taken as the default.
                                                        if (cols[1].Equals("1") && cols.Length > 2)
                                                        {
                                                            // The default is the last record whose second column
                                                            // is "1" and third is "0"; e.g. "Nifty,1,0" sets
                                                            // defaultMPortfolio to Nifty, while "Bank,1," splits
                                                            // to a third column of "" and does not.
                                                            if (cols[2].Equals("0"))
                                                            {
                                                                defaultMPortfolio = cols[0].ToString();
                                                            }
                                                        }                                                         

                                                    }

                                                }
                                            }

                                            // Three outcomes in order: a server match loads the
                                            // saved table, else a server default opens a new
                                            // market watch window without the saved table, else a
                                            // table carrying Data is loaded. With none of these,
                                            // this entry opens nothing.
                                            if (markedForDelete)
                                            {
                                                _MktWatchForm = new MarketWatchForm();
                                                if (_prvForm.Equals(workspace.WorkspaceTable[MENUITEM_ATTRIBUTE_FORMTEXT].ToString().ToUpper()))
                                                {
                                                    // continue moves straight to the next workspace
                                                    // entry, so the tool strip check is skipped for this
                                                    // entry too.
                                                    continue;
                                                }
                                                _MktWatchForm.LoadWorkspaceDetails(workspace.WorkspaceTable, _mainForm);
                                                // Set only after LoadWorkspaceDetails returns, so a
                                                // load that throws does not cause a later entry with
                                                // the same text to be skipped.
                                                _prvForm = workspace.WorkspaceTable[MENUITEM_ATTRIBUTE_FORMTEXT].ToString().ToUpper();
                                            }
                                            else if (!string.IsNullOrEmpty(defaultMPortfolio))
                                            {
                                                 _MktWatchForm = new MarketWatchForm();
                                                 _MktWatchForm.ShowMe(_mainForm);
                                            }
                                            else if (workspace.WorkspaceTable.ContainsKey("Data") && workspace.WorkspaceTable["Data"] != null)
                                            {
                                                _MktWatchForm = new MarketWatchForm();
                                                if (_prvForm.Equals(workspace.WorkspaceTable[MENUITEM_ATTRIBUTE_FORMTEXT].ToString().ToUpper()))
                                                {
                                                    continue;
                                                }
                                                _MktWatchForm.LoadWorkspaceDetails(workspace.WorkspaceTable, _mainForm);
                                                _prvForm = workspace.WorkspaceTable[MENUITEM_ATTRIBUTE_FORMTEXT].ToString().ToUpper();
                                            }

                                        }
                                    }
                                    else
                                    {
                                        // A market watch that is not a server portfolio loads from
                                        // the file unless the last loaded market watch had the
                                        // same form text.
                                        _MktWatchForm = new MarketWatchForm();
                                        if (_prvForm.Equals(workspace.WorkspaceTable[MENUITEM_ATTRIBUTE_FORMTEXT].ToString().ToUpper()))
                                        {
                                            continue;
                                        }
                                        _MktWatchForm.LoadWorkspaceDetails(workspace.WorkspaceTable, _mainForm);
                                        _prvForm = workspace.WorkspaceTable[MENUITEM_ATTRIBUTE_FORMTEXT].ToString().ToUpper();
                                    }
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    EltaDor.Utility.Logging.ErrorLogger.Errorlog("LoadWorkSpace MarketWatch " + ex + ex.StackTrace);
                                    // A market watch failure is logged and drops only this entry;
                                    // break leaves the switch, and the loop carries on with the
                                    // tool strip check.
                                    break;
                                }
                            case "ClientMarginReportForm":
                                ClientMarginReportForm item2 = new ClientMarginReportForm();
                                item2.LoadWorkspaceDetails(workspace.WorkspaceTable, _mainForm);
                                break;
                            case "DPHoldingReport":
                                DPHoldingReport item1 = new DPHoldingReport();
                                item1.LoadWorkspaceDetails(workspace.WorkspaceTable, _mainForm);
                                break;
                            case "ObligationReportForm":
                                ObligationReportForm item4 = new ObligationReportForm();
                                item4.LoadWorkspaceDetails(workspace.WorkspaceTable, _mainForm);
                                break;
                            case "MarketPicture":
                                _MarketDepth = new MarketPicture();
                                _MarketDepth.MPCount += 1;
                                _MarketDepth.LoadWorkspaceDetails(workspace.WorkspaceTable, _mainForm);
                                break;
                            case "AlertLog":
                                // The alert log is created with eight empty strings, and its state
                                // then comes from the saved table.
                                objalertlog = new AlertLog("", "", "", "", "", "", "", "");
                                objalertlog.LoadWorkspaceDetails(workspace.WorkspaceTable, _mainForm);
                                // With the filter bar off the label is parked at (-12, -3); with
                                // it on, the label sits 143 pixels left of the form's right edge,
                                // e.g. x = 657 for a width of 800.
                                if (!objalertlog.FilterBar)
                                {
                                    objalertlog.lblfilterbar.Location = new Point(-12, -3);
                                }
                                else
                                {
                                    objalertlog.lblfilterbar.Location = new Point(objalertlog.Width - 143, -3);
                                }
                                break;
                        }
                    }

                    // Tool strip settings are taken even from entries whose WorkspaceTable is
                    // null.
                    if (objtoolstrip == null && workspace.IsToolStrip != null)
                    {
                        objtoolstrip = workspace.IsToolStrip;

                        if (workspace.IsToolStrip.ContainsKey("mnuTickerTrades"))
                        {
                            // TickerView._tickerTrade gets the entry's TickertradeTable only when
                            // the chosen tool strip has a mnuTickerTrades key.
                            TickerView._tickerTrade = workspace.TickertradeTable;
                        }

                    }
                }

                // Ensures a market watch window when the list is empty or _MktWatchForm is still
                // null. The test reads the field, so an instance assigned before this call also
                // counts.
                if (workspaceList.Count.Equals(0) || _MktWatchForm == null)
                {
                   _MktWatchForm = new MarketWatchForm();
                    _MktWatchForm.ShowMe(_mainForm);
                }
            }
            catch (Exception ex)
            {
                // A failure outside the market watch handler ends the loop. Forms opened so far
                // stay open, and whatever tool strip was found is still returned.
                EltaDor.Utility.Logging.ErrorLogger.HandleError("LoadWorkSpace", ex, "LoadWorkSpace - Corrupt File");
            }
            return objtoolstrip;
        }

        /// <summary>
        /// Loads the recent work spaces.
        /// </summary>
        /// <param name="DropMenuItems">The drop menu items.</param>
        private void LoadRecentWorkspaces(ToolStripMenuItem DropMenuItems)
        {
            try
            {
              
                // The flag is compared to the string "TRUE"; any other value leaves the menu
                // untouched.
                if (DOWNLOAD_COMPLETE == "TRUE")
                {
                    string workSpacePath = ConfigurationService.WorkSpacePath;
                    DirectoryInfo displayFile = new DirectoryInfo(workSpacePath);
                    // GetFiles throws if the folder is missing, and the empty catch at the end
                    // then leaves the menu as it was.
                    FileInfo[] latesttimefilenames = displayFile.GetFiles("*.wks");
                    int flag = 0;
                    // The array is read from its end below, so the files that CompareFileInfo
                    // sorts last are listed first.
                    Array.Sort(latesttimefilenames, new CompareFileInfo());
                    string[] fname = new string[5];
                    int b = 0;
                    // Removes the separator added by an earlier call so that only one exists after
                    // the insert at the end.
                    for (flag = 0; flag <= 4; flag++)
                    {
                        if (DropMenuItems.DropDown.Items["mnuSavePath" + (flag + 1).ToString()] == null || DropMenuItems.DropDown.Items["mnuSaveSaprator"] == null)
                        {

                            DropMenuItems.DropDownItems.Remove(DropMenuItems.DropDown.Items["mnuSavePath" + (flag + 1).ToString()]);
                        }
                        DropMenuItems.DropDownItems.Remove(DropMenuItems.DropDown.Items["mnuSavePathSaparator"]);

                    }

                    ToolStripMenuItem mnucust = new ToolStripMenuItem();
                    ToolStripSeparator tlss = new ToolStripSeparator();
                    // Lists at most four files, because b stops at 4: mnuSavePath1 to mnuSavePath4
                    // hold local files and mnuSavePath5 is left for the server entry. With six
                    // files, the four from the end of the sorted array are shown.
                    for (int j = latesttimefilenames.Length - 1; j >= 0; j--)
                    {
                        fname[b] = latesttimefilenames[j].ToString();
                        if (fname[b] != null)
                        {
                            // Items are created once and reused on later calls. Each new item is
                            // inserted at mnuExit's index, which pushes mnuExit down, so items
                            // keep their numeric order above it.
                            if (DropMenuItems.DropDown.Items["mnuSavePath" + (b + 1).ToString()] == null)
                            {
                                ToolStripItem _clickMenu = null;
                                _clickMenu = mnucust.DropDownItems.Add("");
                                DropMenuItems.DropDownItems.Insert(DropMenuItems.DropDownItems.IndexOfKey("mnuExit"), _clickMenu);
                                _clickMenu.Name = "mnuSavePath" + (b + 1).ToString();
                                _clickMenu.Click += new EventHandler(UserCommands_ClickEvent);
                            }

                            // The entry text is the folder's full path joined to the file name
                            // with a backslash.
                            DropMenuItems.DropDown.Items["mnuSavePath" + (b + 1).ToString()].Text = displayFile.FullName + "\\" + fname[b];
                            DropMenuItems.DropDown.Items["mnuSavePath" + (b + 1).ToString()].Visible = true;
                        }
                        if (fname[b] != null)
                        {
                            b++;
                        }
                        if (b == 4)
                        {
                            break;
                        }
                    }


                    // The server entry always uses slot 5. It shows the name a logout save would
                    // use: DefaultWorkSpace, or "MarketPulse.wks" for trading source "7" and
                    // "EltaDor.wks" otherwise. It appears only when the fetch returned at least
                    // one item.
                    if (EltaDor.Framework.Controllers.PreferencesController.SaveServerSideWorkSpace)
                    {
                        // A failed server fetch (logged by GetWorkSpace) lists no server entry.
                        ArrayList listOfWorkspaceInformation;
                        try { listOfWorkspaceInformation = GetWorkSpace(); }
                        catch { listOfWorkspaceInformation = new ArrayList(); }
                        if (listOfWorkspaceInformation.Count > 0)
                        {
                            string ServerWorkSpaceName = string.Empty;
                            if (string.IsNullOrEmpty(PreferencesController.DefaultWorkSpace))
                            {
                                if (ConfigurationService.getTradingSource().Equals("7"))
                                {
                                    ServerWorkSpaceName = "MarketPulse.wks";
                                }
                                else
                                {
                                    ServerWorkSpaceName = "EltaDor.wks";
                                }
                            }
                            else
                            {
                                ServerWorkSpaceName = PreferencesController.DefaultWorkSpace;
                            }

                            if (DropMenuItems.DropDown.Items["mnuSavePath" + (5).ToString()] == null)
                            {
                                ToolStripItem _clickMenu = null;
                                _clickMenu = mnucust.DropDownItems.Add("");
                                DropMenuItems.DropDownItems.Insert(DropMenuItems.DropDownItems.IndexOfKey("mnuExit"), _clickMenu);
                                _clickMenu.Name = "mnuSavePath" + (5).ToString();
                                _clickMenu.Click += new EventHandler(UserCommands_ClickEvent);
                            }

                            DropMenuItems.DropDown.Items["mnuSavePath" + (5).ToString()].Text = "Server Side Workspace\\" + ServerWorkSpaceName;
                            DropMenuItems.DropDown.Items["mnuSavePath" + (5).ToString()].Visible = true;
                        }


                    }

                    // The separator above mnuExit is added only when at least one local file is
                    // listed, so a server entry on its own gets none.
                    if (b > 0)
                    {
                        DropMenuItems.DropDownItems.Insert(DropMenuItems.DropDownItems.IndexOfKey("mnuExit"), tlss);
                        tlss.Name = "mnuSavePathSaparator";
                        
                    }


                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handle the shortcut key schemes.
        /// </summary>
        private void HandleShortCutKeySchemes(bool isLoading)
        {
            try
            {
                // Both schemes pick "NSE". A scheme other than BSE also adds the spot and trades
                // tickers on every call, even when the exchange has not changed.
                string prefChanges = null;
                if (PreferencesController.ShortCutKeyScheme == ExchangeType.BSE)
                {
                    prefChanges = "NSE";
                }
                else
                {
                    prefChanges = "NSE";
                    _mainForm.AddAndShowTicker(_mainForm.tickerSpot, false);
                    _mainForm.AddAndShowTicker(_mainForm.tickerTrades, false);
                }
                // The menu is reloaded only when the exchange differs from PREFERED_EXCHANGE.
                // PreferencesChanges is true during loadMenu only when the change happens after
                // loading, and is reset to false once loadMenu returns.
                if (prefChanges != PREFERED_EXCHANGE)
                {
                    PREFERED_EXCHANGE = prefChanges;
                    if (!isLoading)
                    {
                        PreferencesChanges = true;
                    }
                    else
                    {
                        PreferencesChanges = false;
                    }
                    loadMenu();
                    PreferencesChanges = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with the shared message text plus "1", and the menu stays
                // as it was.
                EltaDor.Utility.Logging.ErrorLogger.HandleError("MainFormController", ex, strMessageString + "1");
            }
        }

        /// <summary>
        /// Shows the lock form modally over the main form; the caller is blocked until the form
        /// closes.
        /// </summary>
        public void AutoLockWorkStn()
        {
            LockWorkstationForm lockForm11 = new LockWorkstationForm();
            lockForm11.ShowDialog(_mainForm);
        }
        /// <summary>
        /// Loads the recent bulk files.
        /// </summary>
        /// <param name="DropMenuItems">The drop menu items.</param>
        private void LoadRecentBulkFiles(ToolStripMenuItem DropMenuItems)
        {
            try
            {
                // Lists up to four recent .upl files, in the same end-first order as the workspace
                // list, as numbered entries "1. " to "4. ".
                string workSpacePath = ConfigurationService.WorkSpacePath;
                DirectoryInfo displayFile = new DirectoryInfo(workSpacePath);
                FileInfo[] latesttimefilenames = displayFile.GetFiles("*.upl");
                Array.Sort(latesttimefilenames, new CompareFileInfo());
                string[] fname = new string[4];
                int i = 0;
                for (int j = latesttimefilenames.Length - 1; j >= 0; j--)
                {
                    fname[i] = latesttimefilenames[j].ToString();
                    if (fname[i] != null)
                    {
                        i++;
                    }
                    if (i == 4)
                    {
                        break;
                    }
                }
                // The mnuBulkOrderPath1 to mnuBulkOrderPath4 items must already exist; a missing
                // one throws into the empty catch and stops the rest. Slots beyond the number of
                // files are not touched.
                if (fname[0] != null)
                {
                    DropMenuItems.DropDown.Items["mnuBulkOrderPath1"].Text = "1. " + displayFile.FullName + "\\" + fname[0];
                    DropMenuItems.DropDown.Items["mnuBulkOrderPath1"].Visible = true;
                }
                if (fname[1] != null)
                {
                    DropMenuItems.DropDown.Items["mnuBulkOrderPath2"].Text = "2. " + displayFile.FullName + "\\" + fname[1];
                    DropMenuItems.DropDown.Items["mnuBulkOrderPath2"].Visible = true;
                }
                if (fname[2] != null)
                {
                    DropMenuItems.DropDown.Items["mnuBulkOrderPath3"].Text = "3. " + displayFile.FullName + "\\" + fname[2];
                    DropMenuItems.DropDown.Items["mnuBulkOrderPath3"].Visible = true;
                }
                if (fname[3] != null)
                {
                    DropMenuItems.DropDown.Items["mnuBulkOrderPath4"].Text = "4. " + displayFile.FullName + "\\" + fname[3];
                    DropMenuItems.DropDown.Items["mnuBulkOrderPath4"].Visible = true;
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Asks for a .wks file and opens its forms through LoadWorkSpace. It then applies the
        /// file's tool strip, or resets bars and tickers to the baseline when the file has none.
        /// Cancelling the dialog does nothing, and errors are swallowed.
        /// </summary>
        private void LoadResentWorkSpace()
        {
            try
            {
                string workSpacePath = ConfigurationService.WorkSpacePath;
                FileInfo displayFile;
                DirectoryInfo directory = new DirectoryInfo(workSpacePath);
                string wkPath;
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.FileName = "*.wks";
                dlg.Filter = "Workspace Files (*.wks)|*.wks";
                // Both branches give the dialog the same folder path; a folder that does not exist
                // is still passed as the initial directory.
                if (!Directory.Exists(directory.FullName))
                {
                    dlg.InitialDirectory = workSpacePath;
                }
                else
                {
                    displayFile = new FileInfo(directory.FullName);
                    dlg.InitialDirectory = displayFile.FullName;
                }
                dlg.RestoreDirectory = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    wkPath = dlg.FileName;
                    dlg.Dispose();
                    Dictionary<string, bool> toolStrip = null;
                    ArrayList listOfWorkspaceInformation;
                    listOfWorkspaceInformation = CommonUtility.LoadDefaultWorkspace(wkPath, _mainForm);
                    toolStrip = LoadWorkSpace(listOfWorkspaceInformation);
                    // IsWorkSpaceReload makes WorkSpaceForToolStripMenu reset to the baseline
                    // before it applies the dictionary. An empty or null tool strip gets the reset
                    // alone.
                    if (toolStrip != null && toolStrip.Count > 0)
                    {
                        IsWorkSpaceReload = true;
                        WorkSpaceForToolStripMenu(toolStrip);
                    }
                    else
                    {
                        ReloadWorkSpace();
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies a saved tool strip. When IsWorkSpaceReload is set, it first calls
        /// ReloadWorkSpace and clears the flag, then clicks the menu item for every known key. Only
        /// the presence of a key matters: the bool values are never read, and unknown keys are
        /// ignored. SaveWorkSapceToolStrip records exactly the bars that are hidden and the tickers
        /// that are shown, which are the ones ReloadWorkSpace clicks. One click per key after that
        /// baseline therefore matches the saved state; e.g. {mnuStatusbar, mnuTickerEquity} clicks
        /// those two items. Without the flag, the keys are clicked from whatever the current state
        /// is.
        /// </summary>
        private void WorkSpaceForToolStripMenu(Dictionary<string, bool> objtoolstrip)
        {
            try
            {
                if (IsWorkSpaceReload)
                {
                    ReloadWorkSpace();
                    IsWorkSpaceReload = false;
                }
                foreach (string v in objtoolstrip.Keys)
                {
                    switch (v)
                    {
                        case "mnuFilterBar":
                            MenuPerformClick(v);
                            break;
                        case "mnuMessagebar":
                            MenuPerformClick(v);
                            break;
                        case "mnuToolbar":
                            MenuPerformClick(v);
                            break;
                        case "mnuStatusbar":
                            MenuPerformClick(v);
                            break;
                        case "mnuTickerEquity":
                            MenuPerformClick(v);
                            break;
                        case "mnuTickerDerivatives":
                            MenuPerformClick(v);
                            break;
                        case "mnuTickerIntegrated":
                            MenuPerformClick(v);
                            break;
                        case "mnuTickerSpot":
                            MenuPerformClick(v);
                            break;
                        case "mnuTickerTrades":
                            MenuPerformClick(v);
                            break;
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Sets the baseline by clicking the menu item of each bar that is hidden and each ticker
        /// that is shown; items already in the baseline state are not clicked.
        /// </summary>
        private void ReloadWorkSpace()
        {
            try
            {
                if (!_mainForm.securityToolbar1.Visible)
                {
                    MenuPerformClick("mnuFilterBar");
                }
                if (!_mainForm.pnlMessageBar.Visible)
                {
                    MenuPerformClick("mnuMessagebar");
                }
                if (!_mainForm.toolStripEx1.Visible)
                {
                    MenuPerformClick("mnuToolbar");
                }
                if (!_mainForm.statusBarAdv1.Visible)
                {
                    MenuPerformClick("mnuStatusbar");
                }
                if (_mainForm.tickerTrades.Visible)
                {
                    MenuPerformClick("mnuTickerTrades");
                }
                if (_mainForm.tickerEq.Visible)
                {
                    MenuPerformClick("mnuTickerEquity");
                }
                if (_mainForm.tickerDer.Visible)
                {
                    MenuPerformClick("mnuTickerDerivatives");
                }
                if (_mainForm.tickerIntegrated.Visible)
                {
                    MenuPerformClick("mnuTickerIntegrated");
                }
                if (_mainForm.tickerSpot.Visible)
                {
                    MenuPerformClick("mnuTickerSpot");
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Saves the work space.
        /// </summary>
        private void saveWorkSpace()
        {
            // At logout the workspace is written without a prompt to the default file. Otherwise
            // the user picks a path and only a local file is written, with no server copy and no
            // change to DefaultWorkSpace.
            try
            {
                String path;
                DirectoryInfo directory;
                string WrkSpacePath = ConfigurationService.WorkSpacePath;
                directory = new DirectoryInfo(WrkSpacePath);
                // The folder is created when missing so that both the logout save and the dialog
                // have somewhere to write.
                if (!Directory.Exists(directory.FullName))
                {
                    Directory.CreateDirectory(directory.FullName);
                }
                FileInfo displayFile = new FileInfo(directory.FullName);
                if (ConfigurationService.IsLogOut)
                {
                    string sSaveFile = string.Empty;
                    try
                    {
                        // The name is DefaultWorkSpace, or when that is empty "MarketPulse.wks"
                        // for trading source "7" and "EltaDor.wks" otherwise; that fallback is
                        // then stored as the new default below.
                        if (string.IsNullOrEmpty(PreferencesController.DefaultWorkSpace))
                        {
                            if (ConfigurationService.getTradingSource().Equals("7"))
                            {
                                sSaveFile = "MarketPulse.wks";
                            }
                            else
                            {
                                sSaveFile = "EltaDor.wks";

                            }
                        }

                        else
                        {
                            sSaveFile = PreferencesController.DefaultWorkSpace;
                        }

                        // ShowtoolStrip must be synced with the visible bars and tickers before
                        // SaveWorkspace writes it.
                        SaveWorkSapceToolStrip();
                        object rawWorkspace = CommonUtility.SaveWorkspace(displayFile.FullName + "\\" + sSaveFile, _mainForm, ShowtoolStrip);

                        
                        // The server copy is sent only when both server side preferences are on;
                        // it uses the object returned by the local save.
                        if (PreferencesController.SaveServerSideWorkSpace && PreferencesController.SaveServerSideAllPortfolioOfWorkSpace)
                        {
                            SaveServerSideWorkSpace(rawWorkspace);
                        }
                        using (EltaDor.DAL.PreferencesDAL objDAL = new EltaDor.DAL.PreferencesDAL())
                        {
                            // Quotes in the name are doubled for the SQL string literal; e.g.
                            // a'b.wks is stored as a''b.wks.
                            objDAL.UpdateMktOpenWithTab("Update PreferencesSetting set preferenceValue ='" + sSaveFile.Replace("'", "''") + "' where preferenceKey = 'DefaultWorkSpace'  and preferenceType='WorkSpacePreferences'");
                        }

                        // Keeps the in-memory default equal to the stored row, so the recent list
                        // and the next save use the same name.
                        Framework.Controllers.PreferencesController.DefaultWorkSpace = sSaveFile;
                    }
                    catch (Exception ex)
                    {
                        // If the server save or the database update fails, the local file may
                        // already have been written.
                        EltaDor.Utility.Logging.ErrorLogger.HandleError("saveWorkSpace", ex, "saveWorkSpace - Workspace could not be saved");
                    }
                }
                else
                {
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.FileName = "*.wks";
                    dlg.Filter = "Workspace Files (*.wks)|*.wks";
                    // Both InitialDirectory and RestoreDirectory are set, so the dialog starts in
                    // the workspace folder and the process's current directory is restored after
                    // the dialog closes.
                    dlg.InitialDirectory = displayFile.FullName;
                    dlg.RestoreDirectory=true;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        path = dlg.FileName;
                        dlg.Dispose();
                        SaveWorkSapceToolStrip();
                        CommonUtility.SaveWorkspace(path, _mainForm, ShowtoolStrip);
                    }
                }

            }

            catch
            {
            }
        }

        /// <summary>
        /// Saves the server side work space from menu.
        /// </summary>
        private void saveServerSideWorkSpaceFromMenu()
        {
            // Writes the default workspace file, then always sends it to the server, whatever the
            // server side preferences say. It then sends the layout, color and font XML documents.
            try
            {
                DirectoryInfo directory;
                string WrkSpacePath = ConfigurationService.WorkSpacePath;
                directory = new DirectoryInfo(WrkSpacePath);
                // If Windows dir doesnt exist we need to create it.
                if (!Directory.Exists(directory.FullName))
                {
                    Directory.CreateDirectory(directory.FullName);
                }
                FileInfo displayFile = new FileInfo(directory.FullName);
                string sSaveFile = string.Empty;
                try
                {
                    // The file name follows the same rule as the logout save in saveWorkSpace, but
                    // here the fallback name is not written back as the default.
                    if(string.IsNullOrEmpty(PreferencesController.DefaultWorkSpace))
                    {
                        if(ConfigurationService.getTradingSource().Equals("7"))
                        {
                            sSaveFile = "MarketPulse.wks";
                        }
                        else
                        {
                            sSaveFile = "EltaDor.wks";

                        }
                    }
                   
                    else
                    {
                        sSaveFile = PreferencesController.DefaultWorkSpace;
                    }

                    SaveWorkSapceToolStrip();
                    object rawWorkspace = CommonUtility.SaveWorkspace(displayFile.FullName + "\\" + sSaveFile, _mainForm, ShowtoolStrip);
                  
                    // Each step runs only if the steps before it did not throw. The success
                    // message appears only after all four server saves return; otherwise the
                    // failure message is shown.
                    SaveServerSideWorkSpace(rawWorkspace);
                    SaveServerSideXML(EltaDorApplication.layoutDoc.InnerXml, "Layout");
                    SaveServerSideXML(EltaDorApplication.colorDoc.InnerXml, "Color");
                    SaveServerSideXML(EltaDorApplication.fontDoc.InnerXml, "Font");
                    FlashOrderTradeMSG("Saved server side workspace successfully...");
                       
                }
                catch (Exception ex)
                {
                    EltaDor.Utility.Logging.ErrorLogger.Errorlog("saveServerSideWorkSpaceFromMenu " + ex + ex.StackTrace);
                    FlashOrderTradeMSG("Failed to save server side workspace.");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the changes default work space log out.
        /// </summary>
        private void saveChangesDefaultWorkSpaceLogOut()
        {
            // Overwrites the default workspace file only when DefaultWorkSpace is set; otherwise
            // nothing is saved. SaveWorkSapceToolStrip is not called here, so ShowtoolStrip is
            // written as it was last synced.
            try
            {
                DirectoryInfo directory;
                string WrkSpacePath = ConfigurationService.WorkSpacePath;
                directory = new DirectoryInfo(WrkSpacePath);
                // If Windows dir doesnt exist we need to create it.
                if (!Directory.Exists(directory.FullName))
                {
                    Directory.CreateDirectory(directory.FullName);
                }
                FileInfo displayFile = new FileInfo(directory.FullName);
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.FileName = "*.wks";
                dlg.Filter = "Workspace Files (*.wks)|*.wks";
                dlg.InitialDirectory = displayFile.FullName;
                dlg.RestoreDirectory = true;
                if (!string.IsNullOrEmpty(PreferencesController.DefaultWorkSpace))
                {
                    string defWorkSpacePath = displayFile.FullName + "\\" + PreferencesController.DefaultWorkSpace;
                    object rawWorkspace = CommonUtility.SaveWorkspace(defWorkSpacePath, _mainForm, ShowtoolStrip);
                    // As in saveWorkSpace, the server copy needs both server side preferences on.
                    if (PreferencesController.SaveServerSideWorkSpace && PreferencesController.SaveServerSideAllPortfolioOfWorkSpace)
                    {
                        SaveServerSideWorkSpace(rawWorkspace);
                    }
                }
            }
            catch
            {
            }
        }

        #region Private Methods - Save WorkSpace

        /// <summary>
        /// Syncs the shared ShowtoolStrip with the form. The filter, message, tool and status bars
        /// get a key only while hidden, and the five tickers only while visible, always with the
        /// value true. This matches what ReloadWorkSpace clicks, so the dictionary holds only the
        /// differences from the baseline. The ContainsKey checks keep Add from throwing on a key
        /// that is already present.
        /// </summary>
        private void SaveWorkSapceToolStrip()
        {
            try
            {
                if (_mainForm.securityToolbar1.Visible)
                {
                    if (ShowtoolStrip.ContainsKey("mnuFilterBar"))
                    {
                        ShowtoolStrip.Remove("mnuFilterBar");
                    }
                }
                else
                {
                    if (!ShowtoolStrip.ContainsKey("mnuFilterBar"))
                    {
                        ShowtoolStrip.Add("mnuFilterBar", true);
                    }
                }
                if (_mainForm.pnlMessageBar.Visible)
                {
                    if (ShowtoolStrip.ContainsKey("mnuMessagebar"))
                    {
                        ShowtoolStrip.Remove("mnuMessagebar");
                    }
                }
                else
                {
                    if (!ShowtoolStrip.ContainsKey("mnuMessagebar"))
                    {
                        ShowtoolStrip.Add("mnuMessagebar", true);
                    }
                }
                if (_mainForm.toolStripEx1.Visible)
                {
                    if (ShowtoolStrip.ContainsKey("mnuToolbar"))
                    {
                        ShowtoolStrip.Remove("mnuToolbar");
                    }
                }
                else
                {
                    if (!ShowtoolStrip.ContainsKey("mnuToolbar"))
                    {
                        ShowtoolStrip.Add("mnuToolbar", true);
                    }
                }
                if (_mainForm.statusBarAdv1.Visible)
                {
                    if (ShowtoolStrip.ContainsKey("mnuStatusbar"))
                    {
                        ShowtoolStrip.Remove("mnuStatusbar");
                    }
                }
                else
                {
                    if (!ShowtoolStrip.ContainsKey("mnuStatusbar"))
                    {
                        ShowtoolStrip.Add("mnuStatusbar", true);
                    }
                }
                // Tickers reverse the rule used for the bars: a key means the ticker is shown, and
                // hiding it removes the key.
                if (_mainForm.tickerTrades.Visible)
                {
                    if (!ShowtoolStrip.ContainsKey("mnuTickerTrades"))
                    {
                        ShowtoolStrip.Add("mnuTickerTrades", true);
                    }
                }
                else
                {
                    if (ShowtoolStrip.ContainsKey("mnuTickerTrades"))
                    {
                        ShowtoolStrip.Remove("mnuTickerTrades");
                    }
                }
                if (_mainForm.tickerEq.Visible)
                {
                    if (!ShowtoolStrip.ContainsKey("mnuTickerEquity"))
                    {
                        ShowtoolStrip.Add("mnuTickerEquity", true);
                    }
                }
                else
                {
                    if (ShowtoolStrip.ContainsKey("mnuTickerEquity"))
                    {
                        ShowtoolStrip.Remove("mnuTickerEquity");
                    }
                }
                if (_mainForm.tickerDer.Visible)
                {
                    if (!ShowtoolStrip.ContainsKey("mnuTickerDerivatives"))
                    {
                        ShowtoolStrip.Add("mnuTickerDerivatives", true);
                    }
                }
                else
                {
                    if (ShowtoolStrip.ContainsKey("mnuTickerDerivatives"))
                    {
                        ShowtoolStrip.Remove("mnuTickerDerivatives");
                    }

                }
                if (_mainForm.tickerIntegrated.Visible)
                {
                    if (!ShowtoolStrip.ContainsKey("mnuTickerIntegrated"))
                    {
                        ShowtoolStrip.Add("mnuTickerIntegrated", true);
                    }
                }
                else
                {
                    if (ShowtoolStrip.ContainsKey("mnuTickerIntegrated"))
                    {
                        ShowtoolStrip.Remove("mnuTickerIntegrated");
                    }

                }
                if (_mainForm.tickerSpot.Visible)
                {
                    if (!ShowtoolStrip.ContainsKey("mnuTickerSpot"))
                    {
                        ShowtoolStrip.Add("mnuTickerSpot", true);
                    }
                }
                else
                {
                    if (ShowtoolStrip.ContainsKey("mnuTickerSpot"))
                    {
                        ShowtoolStrip.Remove("mnuTickerSpot");
                    }
                }

            }
            catch
            {
            }
        }

        #endregion

        #endregion

        #endregion

    }

}
