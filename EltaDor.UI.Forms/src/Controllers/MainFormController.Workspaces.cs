/*
 * Saves and restores the main window's workspace: which child forms are open, the settings saved
 * for each, and which bars and tickers show. LoadResentWorkSpace lets the user pick a .wks file,
 * and CommonUtility.LoadDefaultWorkspace turns it into WorkspaceDetails entries. LoadWorkSpace
 * then opens a form for each entry and returns a toolstrip dictionary, which
 * WorkSpaceForToolStripMenu and ReloadWorkSpace replay as menu clicks. Saving runs the other way:
 * SaveWorkSapceToolStrip refreshes the shared ShowtoolStrip dictionary from current visibility,
 * then CommonUtility.SaveWorkspace writes the file, and depending on preferences its result is
 * also sent to the server. LoadRecentWorkspaces and LoadRecentBulkFiles fill menu slots from files
 * in the configured workspace folder. The methods share controller fields such as ShowtoolStrip,
 * _MktWatchForm and IsWorkSpaceReload, so the order of calls matters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Market;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using System.Collections;
using System.IO;
using EltaDor.UI.Forms.Tools;
using ToolStripMenuItem = System.Windows.Forms.ToolStripMenuItem;
using EltaDor.Utility.Logging;
using EltaDor.UI.Forms.Orders;

namespace EltaDor.UI.Controllers
{
    partial class MainFormController : IMainController
    {
        /// <summary>
        /// To Load Workspace
        /// </summary>
        private Dictionary<string, bool> LoadWorkSpace(ArrayList workspaceList)
        {
            // Null input returns null rather than an empty dictionary, and the default market
            // watch at the end of the loop is not opened in that case.
            if (workspaceList == null)
                return null;

            // Holds the upper-cased form text of the last market watch restored, so a later
            // market-watch entry with the same text is skipped. Only the market-watch branches
            // read or set it.
            string _previousForm = string.Empty;
            // Takes the toolstrip dictionary of the first entry that has one. It stays null when
            // no entry has one, and the caller treats null the same as an empty result.
            Dictionary<string, bool> objtoolstrip = null;
            try
            {
                #region ForLoop
                //Loop to verify all the worksapce and call corresponding methods
                for (int i = 0; i < workspaceList.Count; i++)
                {
                    // The list is an untyped ArrayList, so an element that is not WorkspaceDetails
                    // throws here and the outer catch ends the whole load.
                    WorkspaceDetails workspaceObj = (WorkspaceDetails)workspaceList[i];
                    // An entry without a table creates no form, but it can still supply the
                    // toolstrip dictionary checked at the end of the loop body.
                    if (workspaceObj.WorkspaceTable != null)
                    {
                        string _formTypeName = workspaceObj.FormType;
                        #region If
                        // Form types are matched by exact, case-sensitive name, and an unknown
                        // type opens nothing. Each branch builds a new form and passes the saved
                        // table and the main form to that form's LoadWorkspaceDetails.
                        if (_formTypeName.Equals("NetPositionIntegratedForm"))
                        {
                            // Some branches keep the new form in a controller field, so a later
                            // entry of the same type replaces the reference held for the earlier
                            // one.
                            _netPositionIntegratedForm = new NetPositionIntegratedForm();
                            _netPositionIntegratedForm.NPCount += 1;
                            _netPositionIntegratedForm.LoadWorkspaceDetails(workspaceObj.WorkspaceTable, _mainForm);
                        }
                        else if (_formTypeName.Equals("MyNetPositionReport"))
                        {
                            _mynetPosition = new MyNetPositionReport();
                            _mynetPosition.MYNPCount += 1;
                            _mynetPosition.LoadWorkspaceDetails(workspaceObj.WorkspaceTable, _mainForm);

                        }
                        else if (_formTypeName.Equals("OrdersBookForm"))
                        {
                            // Order book, trade and report forms are held only in locals, so the
                            // controller keeps no reference to them after this call.
                            EltaDor.UI.Forms.Orders.OrdersBookForm _orders = new EltaDor.UI.Forms.Orders.OrdersBookForm();
                            _orders.OBCount += 1;
                            _orders.LoadWorkspaceDetails(workspaceObj.WorkspaceTable, _mainForm);
                        }
                        else if (_formTypeName.Equals("OrderHistoryDetailsForm"))
                        {
                            _orderlist = new OrderHistoryDetailsForm();
                            _orderlist.OHCount += 1;
                            _orderlist.LoadWorkspaceDetails(workspaceObj.WorkspaceTable, _mainForm);
                        }
                        else if (_formTypeName.Equals("TradesForm"))
                        {
                            TradesForm _trade = new TradesForm();
                            _trade.TBCount += 1;
                            _trade.LoadWorkspaceDetails(workspaceObj.WorkspaceTable, _mainForm);
                        }
                        else if (_formTypeName.Equals("MarketWatchForm"))
                        {
                            try
                            {
                                // The server path is taken only when the saved flag reads "true"
                                // in any casing. Otherwise the else branch restores the window
                                // from the local table alone.
                                if (workspaceObj.WorkspaceTable.ContainsKey("IsServerPortfolio") && workspaceObj.WorkspaceTable["IsServerPortfolio"].ToString().ToUpper().Equals("TRUE"))
                                {
                                    #region ForServerPortfolio
                                    // The request body carries the dealer's client code as UserId,
                                    // plus the source and session number, and is serialized to
                                    // JSON.
                                    Dictionary<string, string> Request = new Dictionary<string, string>();
                                    Request.Add("UserId", EltaDorApplication.DealerInfo.ClientCode);
                                    Request.Add("Source", EltaDorApplication.DealerInfo.Source);
                                    Request.Add("SessionNo", EltaDorApplication.DealerInfo.SessionNo);

                                    // The same serializer is reused below to turn the "data" field
                                    // back into a list of string dictionaries.
                                    System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                                    string jsonString = serializer.Serialize(Request);

                                    string requestUrl = "/FeedAPI/Services.ProcessRequest";

                                    WebRequestProcessor ws = new WebRequestProcessor(requestUrl, "POST", jsonString, "ListMWatches", "Mwatch");

                                    // When nothing is fetched, portFolioName stays empty, so
                                    // neither a name match nor a server default can be found and
                                    // only the "Data" branch can restore.
                                    Dictionary<string, object> fetchedData = ws.FetchedData;

                                    // Built as one record per server portfolio, with records
                                    // joined by "^" and fields separated by commas. For example,
                                    // two portfolios give "Alpha,1,0^Beta,0,1".
                                    string portFolioName = string.Empty;
                                    if (fetchedData != null)
                                    {
                                        try
                                        {
                                            object response;
                                            if (fetchedData.TryGetValue("data", out response))
                                            {
                                                // ErrorCode is read only when "data" is present.
                                                // Convert.ToInt32 turns a missing (null) value into
                                                // 0, and any other code leaves the string empty.
                                                int ErrorCode = Convert.ToInt32(fetchedData["ErrorCode"]);
                                                if (ErrorCode == 0)
                                                {
                                                    string MarketStatus = string.Empty;
                                                    string TradeStatus = string.Empty;
                                                    string Login_time = string.Empty;
                                                    // The "data" value must be a JSON array of objects
                                                    // with string values. Any other shape throws and is
                                                    // caught below.
                                                    List<Dictionary<string, string>> responseresult = serializer.Deserialize<List<Dictionary<string, string>>>(response.ToString());
                                                    foreach (Dictionary<string, string> result in responseresult)
                                                    {
                                                        // The three locals are reused as out targets and
                                                        // hold, in order, the template name, the default
                                                        // flag and the system tag, whatever their names say.
                                                        MarketStatus = string.Empty;
                                                        TradeStatus = string.Empty;
                                                        Login_time = string.Empty;
                                                        // The "^" is added before every record after the
                                                        // first, so the string never starts with a
                                                        // separator.
                                                        if (!string.IsNullOrEmpty(portFolioName))
                                                        {
                                                            portFolioName += "^";
                                                        }
                                                        // A missing or empty field is left out with no
                                                        // placeholder, so the positional reads further down
                                                        // hold only when all three fields were present.
                                                        if (result.TryGetValue("Template_Name", out MarketStatus) && !string.IsNullOrEmpty(MarketStatus))
                                                        {
                                                            portFolioName += MarketStatus + ",";
                                                        }
                                                        if (result.TryGetValue("Default_marketWatch", out TradeStatus) && !string.IsNullOrEmpty(TradeStatus))
                                                        {
                                                            portFolioName += TradeStatus + ",";
                                                        }
                                                        if (result.TryGetValue("SystemTag", out Login_time) && !string.IsNullOrEmpty(Login_time))
                                                        {
                                                            portFolioName += Login_time;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // A parse failure is logged, and the part of
                                            // portFolioName built so far is still used by the
                                            // matching below.
                                            ErrorLogger.Errorlog("SetMarketStatusLoginTime " + ex + ex.StackTrace);
                                        }
                                    }
                                    // Splitting an empty string gives one empty element, so the
                                    // length check passes and that element is then skipped by the
                                    // emptiness test inside the loop.
                                    string[] PortFolios = portFolioName.Split('^');
                                    bool portfolioexists = false;
                                    string serverActivePortfolioName = string.Empty;
                                    if (PortFolios.Length > 0)
                                    {
                                        foreach (string PortfolioDetails in PortFolios)
                                        {
                                            // Records with no comma cannot be split into fields
                                            // and are ignored.
                                            if (!string.IsNullOrEmpty(PortfolioDetails) && PortfolioDetails.Contains(","))
                                            {
                                                string[] port = PortfolioDetails.Split(',');
                                                // The names are compared case-insensitively by
                                                // upper-casing both sides. The first match ends the
                                                // scan, so records after it are never checked for
                                                // the default flag.
                                                if (port[0].ToString().ToUpper().Equals(workspaceObj.WorkspaceTable["PortFolioName"].ToString().ToUpper()))
                                                {
                                                    portfolioexists = true;
                                                    break;
                                                }
                                                // A record counts as the server's active portfolio
                                                // when its default flag is "1" and its system tag is
                                                // "0"; for "Alpha,1,0" the name becomes "Alpha".
                                                // When several records qualify, the last one seen
                                                // before the scan stops wins.
                                                if (port[1].Equals("1"))
                                                {
                                                    if (port[2].Equals("0"))
                                                    {
                                                        serverActivePortfolioName = port[0].ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // There are three outcomes. A saved portfolio that still
                                    // exists on the server is restored from the table. Failing
                                    // that, a server default opens a fresh market watch. Failing
                                    // that, the table is used only if it carries "Data".
                                    if (portfolioexists)
                                    {
                                        _MktWatchForm = new MarketWatchForm();
                                        // The continue skips the rest of this iteration, including
                                        // the toolstrip pickup at the end of the loop body,
                                        // although the new form has already been assigned to
                                        // _MktWatchForm.
                                        if (_previousForm.Equals(workspaceObj.WorkspaceTable[MENUITEM_ATTRIBUTE_FORMTEXT].ToString().ToUpper()))
                                        {
                                            continue;
                                        }
                                        _MktWatchForm.LoadWorkspaceDetails(workspaceObj.WorkspaceTable, _mainForm);
                                        _previousForm = workspaceObj.WorkspaceTable[MENUITEM_ATTRIBUTE_FORMTEXT].ToString().ToUpper();
                                    }
                                    else if (!string.IsNullOrEmpty(serverActivePortfolioName))
                                    {
                                        // Only the main form is passed to ShowMe, so this window
                                        // opens without the saved table.
                                        _MktWatchForm = new MarketWatchForm();
                                        ((MarketWatchForm)_MktWatchForm).ShowMe(_mainForm);
                                    }
                                    else if (workspaceObj.WorkspaceTable.ContainsKey("Data") && workspaceObj.WorkspaceTable["Data"] != null)
                                    {
                                        // If this branch is not taken either, the entry opens no
                                        // window and _MktWatchForm keeps its earlier value.
                                        _MktWatchForm = new MarketWatchForm();
                                        if (_previousForm.Equals(workspaceObj.WorkspaceTable[MENUITEM_ATTRIBUTE_FORMTEXT].ToString().ToUpper()))
                                        {
                                            continue;
                                        }
                                        _MktWatchForm.LoadWorkspaceDetails(workspaceObj.WorkspaceTable, _mainForm);
                                        _previousForm = workspaceObj.WorkspaceTable[MENUITEM_ATTRIBUTE_FORMTEXT].ToString().ToUpper();
                                    } 
                                    #endregion
                                }
                                else
                                {
                                    // Restores from the local table only, with the same skip for a
                                    // repeated form text as the server path.
                                    _MktWatchForm = new MarketWatchForm();
                                    if (_previousForm.Equals(workspaceObj.WorkspaceTable[MENUITEM_ATTRIBUTE_FORMTEXT].ToString().ToUpper()))
                                    {
                                        continue;
                                    }
                                    _MktWatchForm.LoadWorkspaceDetails(workspaceObj.WorkspaceTable, _mainForm);
                                    _previousForm = workspaceObj.WorkspaceTable[MENUITEM_ATTRIBUTE_FORMTEXT].ToString().ToUpper();
                                }
                            }
                            catch (Exception ex)
                            {
                                // An error in one market-watch entry is logged, and the loop goes
                                // on with the next entry.
                                ErrorLogger.Errorlog("LoadWorkSpace MarketWatch " + ex + ex.StackTrace);
                            }
                        }
                        else if (_formTypeName.Equals("ClientMarginReportForm"))
                        {
                            // These report forms have no instance counter and are not kept in a
                            // controller field.
                            ClientMarginReportForm _CMReportForm = new ClientMarginReportForm();
                            _CMReportForm.LoadWorkspaceDetails(workspaceObj.WorkspaceTable, _mainForm);
                        }
                        else if (_formTypeName.Equals("DPHoldingReport"))
                        {
                            DPHoldingReport _dpHolding = new DPHoldingReport();
                            _dpHolding.LoadWorkspaceDetails(workspaceObj.WorkspaceTable, _mainForm);
                        }
                        else if (_formTypeName.Equals("ObligationReportForm"))
                        {
                            ObligationReportForm obliReport = new ObligationReportForm();
                            obliReport.LoadWorkspaceDetails(workspaceObj.WorkspaceTable, _mainForm);
                        }
                        else if (_formTypeName.Equals("MarketPicture"))
                        {
                            _MarketDepth = new MarketPicture();
                            _MarketDepth.MPCount += 1;
                            _MarketDepth.LoadWorkspaceDetails(workspaceObj.WorkspaceTable, _mainForm);
                        }
                        else if (_formTypeName.Equals("AlertLog"))
                        {
                            // The eight empty strings are passed to the constructor as given.
                            objalertlog = new EltaDor.UI.Forms.View.AlertLog("", "", "", "", "", "", "", "");
                            objalertlog.LoadWorkspaceDetails(workspaceObj.WorkspaceTable, _mainForm);
                            {
                                // After loading, the filter-bar label is placed according to the
                                // restored FilterBar flag. When the flag is off it goes to (-12,
                                // -3). When it is on it sits 143 pixels in from the right edge, so
                                // a form 600 wide puts it at x = 457.
                                if (!objalertlog.FilterBar)
                                {
                                    objalertlog.lblfilterbar.Location = new Point(-12, -3);
                                }
                                else
                                {
                                    objalertlog.lblfilterbar.Location = new Point(objalertlog.Width - 143, -3);
                                }
                            }
                        }
                        else if (_formTypeName.Equals("MessageLog"))
                        {
                            MessageLog messageLog = new MessageLog();
                            messageLog.LoadWorkspaceDetails(workspaceObj.WorkspaceTable, _mainForm);
                        }
                        #endregion 
                    }
                    // Runs for every entry, even one without a table, but only the first entry
                    // that carries a toolstrip dictionary is used.
                    if (objtoolstrip == null && workspaceObj.IsToolStrip != null)
                    {
                        objtoolstrip = workspaceObj.IsToolStrip;
                        if (workspaceObj.IsToolStrip.ContainsKey("mnuTickerTrades"))
                        {
                            // The trades-ticker data goes to the shared TickerView field only when
                            // that first dictionary lists the trades ticker.
                            Framework.Views.TickerView._tickerTrade = workspaceObj.TickertradeTable;
                        }
                    }
                }

                // Ensures a market watch appears when the list is empty or no entry created one.
                // Because _MktWatchForm is a member and not a local, a value left by an earlier
                // load also stops this step from running.
                if (workspaceList.Count.Equals(0) || _MktWatchForm == null)
                {
                    _MktWatchForm = new MarketWatchForm();
                    ((MarketWatchForm)_MktWatchForm).ShowMe(_mainForm);
                }

                #endregion ForLoop
            }
            catch (Exception ex)
            {
                // Any uncaught error stops the remaining entries and is reported as a corrupt
                // file. The dictionary collected so far is still returned.
                ErrorLogger.HandleError("LoadWorkSpace", ex, "LoadWorkSpace - Corrupt File");
            }
            return objtoolstrip;
        }

        /// <summary>
        /// To load the recent workspaces into the menu
        /// </summary>
        private void LoadRecentWorkspaces(ToolStripMenuItem DropMenuItems)
        {
            try
            {
                // The menu is rebuilt only once the download flag holds exactly the string "TRUE".
                if (DOWNLOAD_COMPLETE == "TRUE")
                {
                    string dir = ConfigurationService.WorkSpacePath;
                    DirectoryInfo theFolder = new DirectoryInfo(dir);
                    // Only *.wks files are listed. CompareFileInfo sets their order, and the loop
                    // below walks that order from the end.
                    FileInfo[] files = theFolder.GetFiles("*.wks");
                    int i = 0;
                    Array.Sort(files, new CompareFileInfo());

                    // There are five menu slots: mnuSavePath1 to mnuSavePath4 hold local files and
                    // mnuSavePath5 holds the server entry.
                    string[] path = new string[5];
                    int count = 0;
                    for (i = 0; i <= 4; i++)
                    {
                        if (DropMenuItems.DropDown.Items["mnuSavePath" + (i + 1).ToString()] == null || DropMenuItems.DropDown.Items["mnuSaveSaprator"] == null)
                        {
                            DropMenuItems.DropDownItems.Remove(DropMenuItems.DropDown.Items["mnuSavePath" + (i + 1).ToString()]);
                        }
                        // Each pass removes the separator by key, so the one inserted by an
                        // earlier rebuild is taken out before a new one is added at the end.
                        DropMenuItems.DropDownItems.Remove(DropMenuItems.DropDown.Items["mnuSavePathSaparator"]);
                    }

                    ToolStripMenuItem CreateRoot = new ToolStripMenuItem();
                    ToolStripSeparator newSep = new ToolStripSeparator();

                    // Walks backwards from the last sorted file, with count as the next free slot.
                    // With files a, b, c sorted in that order, c fills slot 1, b slot 2 and a slot
                    // 3.
                    for (i = files.Length - 1; i >= 0; i--)
                    {
                        path[count] = files[i].ToString();
                        if (path[count] != null)
                        {
                            // A missing slot is created and inserted just before the Exit item, so
                            // each new slot lands below those added before it. Its click goes to
                            // UserCommands_ClickEvent.
                            if (DropMenuItems.DropDown.Items["mnuSavePath" + (count + 1).ToString()] == null)
                            {
                                ToolStripItem newsub = null;
                                newsub = CreateRoot.DropDownItems.Add("");
                                DropMenuItems.DropDownItems.Insert(DropMenuItems.DropDownItems.IndexOfKey("mnuExit"), newsub);
                                newsub.Name = "mnuSavePath" + (count + 1).ToString();
                                newsub.Click += new EventHandler(this.UserCommands_ClickEvent);
                            }
                            // The text is the folder's full path, a backslash and the file's
                            // string form, and the item is made visible. Slots left unfilled keep
                            // their earlier text and visibility.
                            DropMenuItems.DropDown.Items["mnuSavePath" + (count + 1).ToString()].Text = theFolder.FullName + "\\" + path[count];
                            DropMenuItems.DropDown.Items["mnuSavePath" + (count + 1).ToString()].Visible = true;
                        }
                        if (path[count] != null)
                        {
                            count++;
                        }
                        // Stops after four files, which keeps the fifth slot for the server entry.
                        if (count >= 4) break;
                    }

                    if (PreferencesController.SaveServerSideWorkSpace)
                    {
                        // A failed server fetch (logged by GetWorkSpace) lists no server entry.
                        ArrayList serverWorkspaces;
                        try { serverWorkspaces = GetWorkSpace(); }
                        catch { serverWorkspaces = new ArrayList(); }
                        // The server slot appears only when at least one server workspace came
                        // back. Its text names the default workspace file, not any of the returned
                        // entries.
                        if (serverWorkspaces.Count > 0)
                        {
                            string DefaultWorkSpaceServerName = string.Empty;
                            if (string.IsNullOrEmpty(PreferencesController.DefaultWorkSpace))
                            {
                                // Without a stored default, trading source "7" picks one fixed
                                // file name and every other source picks the other. The same rule
                                // is repeated in saveWorkSpace and
                                // saveServerSideWorkSpaceFromMenu, so any change must be made in
                                // all three.
                                if (ConfigurationService.getTradingSource().Equals("7"))
                                {
                                    DefaultWorkSpaceServerName = "MarketPulse.wks";
                                }
                                else
                                {
                                    DefaultWorkSpaceServerName = "EltaDor.wks";
                                }
                            }
                            else
                            {
                                DefaultWorkSpaceServerName = PreferencesController.DefaultWorkSpace;
                            }
                            // The same create-if-missing step as for the local slots, always
                            // applied to slot 5.
                            if (DropMenuItems.DropDown.Items["mnuSavePath" + 5.ToString()] == null)
                            {
                                ToolStripItem newsub = null;
                                newsub = CreateRoot.DropDownItems.Add("");
                                DropMenuItems.DropDownItems.Insert(DropMenuItems.DropDownItems.IndexOfKey("mnuExit"), newsub);
                                newsub.Name = "mnuSavePath" + 5.ToString();
                                newsub.Click += new EventHandler(this.UserCommands_ClickEvent);
                            }
                            DropMenuItems.DropDown.Items["mnuSavePath" + 5.ToString()].Text = "Server Side Workspace\\" + DefaultWorkSpaceServerName;
                            DropMenuItems.DropDown.Items["mnuSavePath" + 5.ToString()].Visible = true;
                        }
                    }

                    // The separator is inserted last, just above Exit, so it sits below the recent
                    // entries. With no local files it is not added, even when the server slot is
                    // shown.
                    if (count > 0)
                    {
                        DropMenuItems.DropDownItems.Insert(DropMenuItems.DropDownItems.IndexOfKey("mnuExit"), newSep);
                        newSep.Name = "mnuSavePathSaparator";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// To activate the ScShortCutKey Scheme
        /// </summary>
        /// <param name="isLoading">whether the scheme is applied while loading</param>
        private void HandleShortCutKeySchemes(bool isLoading)
        {
            try
            {
                string activeScheme = null;
                // Both branches pick "NSE". The only difference is that any scheme other than BSE
                // also calls AddAndShowTicker with false for the spot and trades tickers.
                if (PreferencesController.ShortCutKeyScheme == ExchangeType.BSE)
                    activeScheme = "NSE";
                else
                {
                    activeScheme = "NSE";
                    _mainForm.AddAndShowTicker(_mainForm.tickerSpot, false);
                    _mainForm.AddAndShowTicker(_mainForm.tickerTrades, false);
                }

                // Nothing happens unless the scheme differs from PREFERED_EXCHANGE, so repeated
                // calls with the same scheme do not reload the menu.
                if (activeScheme != PREFERED_EXCHANGE)
                {
                    PREFERED_EXCHANGE = activeScheme;
                    // PreferencesChanges is true during loadMenu only for a change made outside
                    // loading. It is cleared as soon as loadMenu returns.
                    if (!isLoading)
                    {
                        PreferencesChanges = true;
                    }
                    else
                    {
                        PreferencesChanges = false;
                    }
                    this.loadMenu();
                    PreferencesChanges = false;
                }
            }
            catch (Exception ex)
            {
                // The message passed is the shared strMessageString with "1" appended.
                ErrorLogger.HandleError("MainFormController", ex, strMessageString + "1");
            }
        }

        public void AutoLockWorkStn()
        {
            // The lock form is shown modally with the main form as its owner, so this call returns
            // only when that dialog closes.
            LockWorkstationForm lockWorkStn = new LockWorkstationForm();
            lockWorkStn.ShowDialog(_mainForm);
        }

        private void LoadRecentBulkFiles(ToolStripMenuItem DropMenuItems)
        {
            try
            {
                string dir = ConfigurationService.WorkSpacePath;

                DirectoryInfo theFolder = new DirectoryInfo(dir);
                // Lists *.upl files sorted by CompareFileInfo and takes up to four, starting from
                // the end of that order.
                FileInfo[] files = theFolder.GetFiles("*.upl");
                Array.Sort(files, new CompareFileInfo());

                // The four slots match mnuBulkOrderPath1 to mnuBulkOrderPath4, which must already
                // exist in the menu. A missing item throws, and the empty catch ends the update.
                string[] path = new string[4];
                int count = 0;
                for (int i = files.Length - 1; i >= 0; i--)
                {
                    path[count] = files[i].ToString();
                    if (path[count] != null)
                    {
                        count++;
                    }
                    if (count == 4) break;
                }

                // Each filled slot gets numbered text, for example "2. " followed by the folder
                // path and the file for the second slot. Slots without a file are left as they
                // were, not hidden.
                if (path[0] != null)
                {
                    DropMenuItems.DropDown.Items["mnuBulkOrderPath1"].Text = "1. " + theFolder.FullName + "\\" + path[0];
                    DropMenuItems.DropDown.Items["mnuBulkOrderPath1"].Visible = true;
                }
                if (path[1] != null)
                {
                    DropMenuItems.DropDown.Items["mnuBulkOrderPath2"].Text = "2. " + theFolder.FullName + "\\" + path[1];
                    DropMenuItems.DropDown.Items["mnuBulkOrderPath2"].Visible = true;
                }
                if (path[2] != null)
                {
                    DropMenuItems.DropDown.Items["mnuBulkOrderPath3"].Text = "3. " + theFolder.FullName + "\\" + path[2];
                    DropMenuItems.DropDown.Items["mnuBulkOrderPath3"].Visible = true;
                }
                if (path[3] != null)
                {
                    DropMenuItems.DropDown.Items["mnuBulkOrderPath4"].Text = "4. " + theFolder.FullName + "\\" + path[3];
                    DropMenuItems.DropDown.Items["mnuBulkOrderPath4"].Visible = true;
                }
            }
            catch
            {
            }
        }

        private void LoadResentWorkSpace()
        {
            try
            {
                FileInfo fileinfo = null;
                string dir = ConfigurationService.WorkSpacePath;
                DirectoryInfo theFolder = new DirectoryInfo(dir);

                string fileName;

                OpenFileDialog browse = new OpenFileDialog();
                browse.FileName = "*.wks";
                browse.Filter = "Workspace Files (*.wks)|*.wks";

                // When the folder is missing, the dialog starts at the configured path as given.
                // Otherwise it starts at the folder's full path.
                if (!Directory.Exists(theFolder.FullName))
                {
                    browse.InitialDirectory = dir;
                }
                else
                {
                    fileinfo = new FileInfo(theFolder.FullName);
                    browse.InitialDirectory = fileinfo.FullName;
                }

                browse.RestoreDirectory = true;

                // Cancelling the dialog leaves the workspace unchanged.
                if (browse.ShowDialog() == DialogResult.OK)
                {
                    fileName = browse.FileName;
                    browse.Dispose();
                    Dictionary<string, bool> objtoolstrip = null;
                    // The chosen file is parsed into entries, LoadWorkSpace opens a window for
                    // each, and the dictionary it returns decides how the bars and tickers are
                    // set.
                    ArrayList workspaceList = CommonUtility.LoadDefaultWorkspace(fileName, _mainForm);
                    objtoolstrip = LoadWorkSpace(workspaceList);
                    // With a non-empty dictionary, IsWorkSpaceReload makes
                    // WorkSpaceForToolStripMenu reset the bars first and then click each saved
                    // key. Without one, only the reset runs.
                    if (objtoolstrip != null && objtoolstrip.Count > 0)
                    {
                        IsWorkSpaceReload = true;
                        WorkSpaceForToolStripMenu(objtoolstrip);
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

        private void WorkSpaceForToolStripMenu(Dictionary<string, bool> objtoolstrip)
        {
            try
            {
                // The flag is used up here: the reset runs once and the flag is cleared, so a
                // later call that does not set it skips the reset.
                if (IsWorkSpaceReload)
                {
                    ReloadWorkSpace();
                    IsWorkSpaceReload = false;
                }

                // Only the nine known bar and ticker keys are clicked. Any other key is ignored,
                // and the bool values are never read.
                foreach (string st in objtoolstrip.Keys)
                {
                    switch (st)
                    {
                        case "mnuFilterBar":
                            {
                                MenuPerformClick(st);
                                break;
                            }
                        case "mnuMessagebar":
                            {
                                MenuPerformClick(st);
                                break;
                            }
                        case "mnuToolbar":
                            {
                                MenuPerformClick(st);
                                break;
                            }
                        case "mnuStatusbar":
                            {
                                MenuPerformClick(st);
                                break;
                            }
                        case "mnuTickerEquity":
                            {
                                MenuPerformClick(st);
                                break;
                            }
                        case "mnuTickerDerivatives":
                            {
                                MenuPerformClick(st);
                                break;
                            }
                        case "mnuTickerIntegrated":
                            {
                                MenuPerformClick(st);
                                break;
                            }
                        case "mnuTickerSpot":
                            {
                                MenuPerformClick(st);
                                break;
                            }
                        case "mnuTickerTrades":
                            {
                                MenuPerformClick(st);
                                break;
                            }
                    }
                }
            }
            catch
            {
            }
        }

        private void ReloadWorkSpace()
        {
            try
            {
                // Clicks the menu of every bar that is hidden and every ticker that is shown.
                // These are the same conditions under which SaveWorkSapceToolStrip records a key.
                if (_mainForm.securityToolbar1.Visible == false)
                {
                    MenuPerformClick("mnuFilterBar");
                }
                if (_mainForm.pnlMessageBar.Visible == false)
                {
                    MenuPerformClick("mnuMessagebar");
                }
                if (_mainForm.toolStripEx1.Visible == false)
                {
                    MenuPerformClick("mnuToolbar");
                }
                if (_mainForm.statusBarAdv1.Visible == false)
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

        private void saveWorkSpace()
        {
            try
            {
                DirectoryInfo theFolder;
                string dir = ConfigurationService.WorkSpacePath;

                theFolder = new DirectoryInfo(dir);
                // The workspace folder is created if it is missing, since both save paths write
                // into it.
                if (!Directory.Exists(theFolder.FullName))
                {
                    Directory.CreateDirectory(theFolder.FullName);
                }

                string fileName;
                // The FileInfo is built on the folder path only so its FullName can be used when
                // composing the target path.
                FileInfo fileinfo = new FileInfo(theFolder.FullName);
                // On logout the workspace is written to the default file with no dialog. Otherwise
                // the user picks the file.
                if (ConfigurationService.IsLogOut)
                {
                    string defaultworkspace = string.Empty;
                    try
                    {
                        if (string.IsNullOrEmpty(PreferencesController.DefaultWorkSpace))
                        {
                            if (ConfigurationService.getTradingSource().Equals("7"))
                            {
                                defaultworkspace = "MarketPulse.wks";
                            }
                            else
                            {
                                defaultworkspace = "EltaDor.wks";
                            }
                        }
                        else
                        {
                            defaultworkspace = PreferencesController.DefaultWorkSpace;
                        }

                        // The visibility dictionary is refreshed first so the saved file matches
                        // the current bars and tickers.
                        SaveWorkSapceToolStrip();
                        // The object returned by SaveWorkspace is passed to the server save, which
                        // runs only when both server preferences are on.
                        object result = CommonUtility.SaveWorkspace(fileinfo.FullName + "\\" + defaultworkspace, _mainForm, ShowtoolStrip);
                        if (PreferencesController.SaveServerSideWorkSpace && PreferencesController.SaveServerSideAllPortfolioOfWorkSpace)
                        {
                            SaveServerSideWorkSpace(result);
                        }
                        using (PreferencesDAL dal = new PreferencesDAL())
                        {
                            // The name goes into the SQL text with its single quotes doubled, so
                            // a'b.wks is written as a''b.wks.
                            dal.UpdateMktOpenWithTab("Update PreferencesSetting set preferenceValue ='" + defaultworkspace.Replace("'", "''") + "' where preferenceKey = 'DefaultWorkSpace'  and preferenceType='WorkSpacePreferences'");
                        }
                        // If the database update throws, this line is skipped and the in-memory
                        // default keeps its old value.
                        PreferencesController.DefaultWorkSpace = defaultworkspace;
                    }
                    catch (Exception ex)
                    {
                        // Errors in the logout save are only logged, and no message is shown to
                        // the user.
                        ErrorLogger.Errorlog("saveWorkSpace LogOut " + ex + ex.StackTrace);
                    }
                }
                else
                {
                    SaveFileDialog browse = new SaveFileDialog();
                    browse.FileName = "*.wks";
                    browse.Filter = "Workspace Files (*.wks)|*.wks";
                    browse.InitialDirectory = fileinfo.FullName;
                    browse.RestoreDirectory = true;
                    // Only OK saves, and the file goes to whatever path the user chose.
                    if (browse.ShowDialog() == DialogResult.OK)
                    {
                        fileName = browse.FileName;
                        browse.Dispose();
                        SaveWorkSapceToolStrip();
                        CommonUtility.SaveWorkspace(fileName, _mainForm, ShowtoolStrip);
                    }
                }
            }
            catch
            {
            }
        }

        private void saveServerSideWorkSpaceFromMenu()
        {
            try
            {
                DirectoryInfo theFolder;
                string dir = ConfigurationService.WorkSpacePath;

                theFolder = new DirectoryInfo(dir);
                if (!Directory.Exists(theFolder.FullName))
                {
                    Directory.CreateDirectory(theFolder.FullName);
                }

                FileInfo fileinfo = new FileInfo(theFolder.FullName);
                string defaultWorkSpaceName = string.Empty;
                try
                {
                    if (string.IsNullOrEmpty(PreferencesController.DefaultWorkSpace))
                    {
                        if (ConfigurationService.getTradingSource().Equals("7"))
                        {
                            defaultWorkSpaceName = "MarketPulse.wks";
                        }
                        else
                        {
                            defaultWorkSpaceName = "EltaDor.wks";
                        }
                    }
                    else
                    {
                        defaultWorkSpaceName = PreferencesController.DefaultWorkSpace;
                    }
                    // Unlike the logout save, this always runs the server save whatever the two
                    // server preferences say. It then uploads the layout, color and font documents
                    // under those three keys.
                    SaveWorkSapceToolStrip();
                    object result = CommonUtility.SaveWorkspace(fileinfo.FullName + "\\" + defaultWorkSpaceName, _mainForm, ShowtoolStrip);
                    SaveServerSideWorkSpace(result);
                    SaveServerSideXML(EltaDorApplication.layoutDoc.InnerXml, "Layout");
                    SaveServerSideXML(EltaDorApplication.colorDoc.InnerXml, "Color");
                    SaveServerSideXML(EltaDorApplication.fontDoc.InnerXml, "Font");
                    // The success message shows only when all four server calls return without
                    // throwing. Any throw skips the remaining calls and shows the failure message.
                    FlashOrderTradeMSG("Saved server side workspace successfully...");
                }
                catch (Exception ex)
                {
                    ErrorLogger.Errorlog("saveServerSideWorkSpaceFromMenu " + ex + ex.StackTrace);
                    FlashOrderTradeMSG("Failed to save server side workspace.");
                }
            }
            catch
            {
            }
        }

        private void saveChangesDefaultWorkSpaceLogOut()
        {
            try
            {
                DirectoryInfo theFolder;
                string dir = ConfigurationService.WorkSpacePath;

                theFolder = new DirectoryInfo(dir);
                if (!Directory.Exists(theFolder.FullName))
                {
                    Directory.CreateDirectory(theFolder.FullName);
                }

                FileInfo fileinfo = new FileInfo(theFolder.FullName);
                SaveFileDialog browse = new SaveFileDialog();
                browse.FileName = "*.wks";
                browse.Filter = "Workspace Files (*.wks)|*.wks";
                browse.InitialDirectory = fileinfo.FullName;
                browse.RestoreDirectory = true;
                // Nothing is saved when no default name is stored. ShowtoolStrip is written as it
                // was last refreshed, because this method does not call SaveWorkSapceToolStrip.
                if (!string.IsNullOrEmpty(PreferencesController.DefaultWorkSpace))
                {
                    string fullPath = fileinfo.FullName + "\\" + PreferencesController.DefaultWorkSpace;

                    object result = CommonUtility.SaveWorkspace(fullPath, _mainForm, ShowtoolStrip);
                    if (PreferencesController.SaveServerSideWorkSpace && PreferencesController.SaveServerSideAllPortfolioOfWorkSpace)
                    {
                        SaveServerSideWorkSpace(result);
                    }
                }
            }
            catch
            {
            }
        }

        private void SaveWorkSapceToolStrip()
        {
            try
            {
                // Bars are recorded while hidden. Each block adds or removes exactly one key, so
                // the dictionary holds no duplicates and no stale keys.
                if (_mainForm.securityToolbar1.Visible)
                {
                    if (ShowtoolStrip.ContainsKey("mnuFilterBar"))
                        ShowtoolStrip.Remove("mnuFilterBar");
                }
                else
                {
                    if (!ShowtoolStrip.ContainsKey("mnuFilterBar"))
                        ShowtoolStrip.Add("mnuFilterBar", true);
                }
                if (_mainForm.pnlMessageBar.Visible)
                {
                    if (ShowtoolStrip.ContainsKey("mnuMessagebar"))
                        ShowtoolStrip.Remove("mnuMessagebar");
                }
                else
                {
                    if (!ShowtoolStrip.ContainsKey("mnuMessagebar"))
                        ShowtoolStrip.Add("mnuMessagebar", true);
                }
                if (_mainForm.toolStripEx1.Visible)
                {
                    if (ShowtoolStrip.ContainsKey("mnuToolbar"))
                        ShowtoolStrip.Remove("mnuToolbar");
                }
                else
                {
                    if (!ShowtoolStrip.ContainsKey("mnuToolbar"))
                        ShowtoolStrip.Add("mnuToolbar", true);
                }
                if (_mainForm.statusBarAdv1.Visible)
                {
                    if (ShowtoolStrip.ContainsKey("mnuStatusbar"))
                        ShowtoolStrip.Remove("mnuStatusbar");
                }
                else
                {
                    if (!ShowtoolStrip.ContainsKey("mnuStatusbar"))
                        ShowtoolStrip.Add("mnuStatusbar", true);
                }
                // Tickers follow the opposite rule and keep their key while visible. With the
                // status bar hidden and only the spot ticker shown, the dictionary ends up holding
                // mnuStatusbar and mnuTickerSpot.
                if (_mainForm.tickerTrades.Visible)
                {
                    if (!ShowtoolStrip.ContainsKey("mnuTickerTrades"))
                        ShowtoolStrip.Add("mnuTickerTrades", true);
                }
                else
                {
                    if (ShowtoolStrip.ContainsKey("mnuTickerTrades"))
                        ShowtoolStrip.Remove("mnuTickerTrades");
                }
                if (_mainForm.tickerEq.Visible)
                {
                    if (!ShowtoolStrip.ContainsKey("mnuTickerEquity"))
                        ShowtoolStrip.Add("mnuTickerEquity", true);
                }
                else
                {
                    if (ShowtoolStrip.ContainsKey("mnuTickerEquity"))
                        ShowtoolStrip.Remove("mnuTickerEquity");
                }
                if (_mainForm.tickerDer.Visible)
                {
                    if (!ShowtoolStrip.ContainsKey("mnuTickerDerivatives"))
                        ShowtoolStrip.Add("mnuTickerDerivatives", true);
                }
                else
                {
                    if (ShowtoolStrip.ContainsKey("mnuTickerDerivatives"))
                        ShowtoolStrip.Remove("mnuTickerDerivatives");
                }
                if (_mainForm.tickerIntegrated.Visible)
                {
                    if (!ShowtoolStrip.ContainsKey("mnuTickerIntegrated"))
                        ShowtoolStrip.Add("mnuTickerIntegrated", true);
                }
                else
                {
                    if (ShowtoolStrip.ContainsKey("mnuTickerIntegrated"))
                        ShowtoolStrip.Remove("mnuTickerIntegrated");
                }
                if (_mainForm.tickerSpot.Visible)
                {
                    if (!ShowtoolStrip.ContainsKey("mnuTickerSpot"))
                        ShowtoolStrip.Add("mnuTickerSpot", true);
                }
                else
                {
                    if (ShowtoolStrip.ContainsKey("mnuTickerSpot"))
                        ShowtoolStrip.Remove("mnuTickerSpot");
                }
            }
            catch
            {
            }
        }
    }
}
