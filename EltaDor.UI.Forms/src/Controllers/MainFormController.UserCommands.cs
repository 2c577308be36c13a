/*
 * Routes the main window's menu and toolbar commands to the work each one starts. The clicked
 * item's Name picks a case. Most cases do one of four things: act on the active MDI child after
 * casting it to the form type the command needs, open a modal dialog, open or reuse a report
 * window kept in a controller field, or call workspace and ticker helpers on this controller.
 * Shared state includes the menuItemDetails table, the Caption, orderBook, TradesForm and
 * report-window fields, and application-wide controllers that hold the selected quote packet and
 * the set of report downloads in progress. After the switch, a shared step enables the order-book
 * toolbar buttons when an order book is the active child.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;


namespace EltaDor.UI.Controllers
{
    internal partial class MainFormController : EltaDor.Framework.Interfaces.IMainController
    {
        #region UserCommands_ClickEvent

        /// <summary>
        /// Handles every menu and toolbar click by dispatching on the clicked item's Name. Menu
        /// items and toolbar buttons that do the same thing share one case. Unknown names do
        /// nothing in the switch and fall through to the toolbar refresh at the end. Any exception
        /// is reported by the outer catch, and a failing command skips the toolbar refresh.
        /// </summary>
        private void UserCommands_ClickEvent(object sender, EventArgs e)
        {
            try
            {
                // objSender keeps the sender, typed by the branch below, so that Ticker receives
                // the clicked item itself. menuinfo starts as a fresh default, so mnuSuspended
                // still has an object to read HelpTopic from when the lookup below does not
                // replace it.
                object objSender = null;
                Menuinfo menuinfo = new Menuinfo();
                string menuname = null;
                // The check is on the exact runtime type name. Any sender that is not exactly a
                // ToolStripButton, including a subclass of one, is cast to ToolStripMenuItem. If
                // that cast fails, control lands in the outer catch, which reports it.
                if (sender.GetType().ToString() == "System.Windows.Forms.ToolStripButton")
                {
                    objSender = (ToolStripButton)sender;
                    menuname = ((ToolStripButton)sender).Name;
                }
                else
                {
                    objSender = (ToolStripMenuItem)sender;
                    menuname = ((ToolStripMenuItem)sender).Name;
                }
                // The four save-path items and the three order toolbar buttons skip the
                // menuItemDetails lookup. Every other name is looked up, and the result replaces
                // the default menuinfo only when the lookup yields non-null. Of all the cases
                // below, only mnuSuspended reads menuinfo.
                if (menuname != "mnuSavePath1" && menuname != "mnuSavePath2" && menuname != "mnuSavePath3" && menuname != "mnuSavePath4" && menuname != "tsBtnModify" && menuname != "tsBtnCancel" && menuname != "tsBtnCancelAll")
                {
                    if (menuItemDetails[menuname] != null)
                    {
                        menuinfo = (Menuinfo)menuItemDetails[menuname];
                    }
                }
                switch (menuname)
                {
                    // The three logoff names share one modal Yes/No prompt. Answering No leaves
                    // the session as it is and continues to the toolbar refresh after the switch.
                    case "mnuLogout":
                    case "tsbtnlogout":
                    case "tspBtnLogoff":
                        DialogResult result;
                        result = Utility.CommonUtility.ShowMessage("Do you Want to Logoff", "LogOff", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.Yes)
                        {
                            logout();
                        }
                        break;
                    // Every ticker, bar, menu auto-hide, profile picture and title bar toggle goes
                    // through Ticker. Ticker gets the clicked item object, not its name, and does
                    // the work for each item.
                    case "mnuTickerEquity":
                    case "mnuTickerDerivatives":
                    case "mnuTickerIntegrated":
                    case "mnuTickerSpot":
                    case "mnuTickerTrades":
                    case "mnuToolbar":
                    case "mnuStatusbar":
                    case "mnuMessagebar":
                    case "mnuFilterBar":
                    case "mnuAutoHideMenu":
                    case "toolBarToolStripMenuItem":
                    case "securityToolBarToolStripMenuItem":
                    case "messageBarToolStripMenuItem":
                    case "statusBarToolStripMenuItem":
                    case "mainMenuToolStripMenuItem":
                    case "tsddbEquityTicker":
                    case "tsddbDerivativeTicker":
                    case "tsddbIntegratedTicker":
                    case "tsddbSpotTicker":
                    case "tsddbTradeTicker":
                    case "mnuProfilePicture":
                    case "toolStripProfilePicture":
                    case "mnuTitlebar":
                        Ticker(objSender);
                        break;
                    // The main form is closed before Application.Exit is called. Answering No
                    // changes nothing.
                    case "mnuExit":
                    case "tsBtnExit":
                        DialogResult res;
                        res = Utility.CommonUtility.ShowMessage("Do you Want to Exit", "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (res == DialogResult.Yes)
                        {
                            _mainForm.Close();
                            Application.Exit();
                        }
                        break;
                    // The local workspace load and save commands take no input from the clicked
                    // item. The menu items and the matching toolbar buttons call the same helper.
                    case "mnuLoadLocalworkspace":
                    case "tspBtnLoadWorkspace":
                        LoadResentWorkSpace();
                        break;
                    // The server-side workspace load is also reached from mnuSavePath5 below. The
                    // server-side save has its own helper.
                    case "mnuLoadServersideworkspace":
                        LoadServerSideWorkSpaceFromMenu();
                        break;
                    case "mnuSaveLocalworkspace":
                    case "tspBtnSaveWorkspace":
                        saveWorkSpace();
                        break;
                    case "mnuSaveServerSideworkspace":
                        saveServerSideWorkSpaceFromMenu();
                        break;
                    // mnuSavePath5 does not go through the named local load used by the first four
                    // save-path items. It opens the server-side workspace load instead, and it is
                    // not among the names excluded from the lookup above.
                    case "mnuSavePath5":
                        LoadServerSideWorkSpaceFromMenu();
                        break;
                    // The clicked item's Text names the workspace to read, so changing the menu
                    // text changes what LoadDefaultWorkspace receives. LoadWorkSpace turns the
                    // returned list into a dictionary. IsWorkSpaceReload and the workspace menu
                    // are updated only when that dictionary is non-null and has at least one
                    // entry.
                    case "mnuSavePath1":
                    case "mnuSavePath2":
                    case "mnuSavePath3":
                    case "mnuSavePath4":
                        Dictionary<string, bool> dict = null;
                        ArrayList workspaceList = Utility.CommonUtility.LoadDefaultWorkspace(((ToolStripMenuItem)sender).Text, _mainForm);
                        dict = LoadWorkSpace(workspaceList);
                        if (dict != null && dict.Count > 0)
                        {
                            IsWorkSpaceReload = true;
                            WorkSpaceForToolStripMenu(dict);
                        }
                        break;
                    // With no active child, nothing happens. After the active child closes,
                    // ShowHideOpenWindow runs only when the icon-and-text preference is on.
                    case "mnuClose":
                    case "closeToolStripMenuItem":
                        if (_mainForm.ActiveMdiChild != null)
                        {
                            _mainForm.ActiveMdiChild.Close();
                            if (EltaDor.Framework.Controllers.PreferencesController.MPIsEnableIconAndText)
                            {
                                ShowHideOpenWindow();
                            }
                        }
                        break;
                    // MdiChildren returns an array of the children, so closing forms inside the
                    // loop does not change what the loop walks. The open-window drop-down is
                    // cleared only when the icon-and-text preference is on.
                    case "mnuCloseAll":
                    case "closeAllToolStripMenuItem":
                        foreach (Form childform in _mainForm.MdiChildren)
                        {
                            childform.Close();
                        }
                        if (EltaDor.Framework.Controllers.PreferencesController.MPIsEnableIconAndText)
                        {
                            ((_mainForm.tsddBtnOpenWindow as ToolStripDropDownButton).DropDownItems).Clear();
                        }
                        break;
                    // The three layout commands rearrange all MDI children with the standard
                    // Cascade, TileHorizontal and TileVertical layouts. They have no effect on
                    // windows opened outside the MDI area.
                    case "mnuCascade":
                    case "cascadeToolStripMenuItem":
                        _mainForm.LayoutMdi(MdiLayout.Cascade);
                        break;
                    case "mnuTileHorizontally":
                    case "horizontalToolStripMenuItem":
                        _mainForm.LayoutMdi(MdiLayout.TileHorizontal);
                        break;
                    case "mnuTileVertically":
                    case "tileVerticalToolStripMenuItem":
                        _mainForm.LayoutMdi(MdiLayout.TileVertical);
                        break;
                    // The bulk-order commands assume the active child is a BulkOrderUploadForm.
                    // With any other child, or none, the cast throws and the outer catch reports
                    // it. The third LoadData argument selects the import format: "ALL" for
                    // a general load and "NSE" for the exchange-format import.
                    case "mnuLoad":
                        ((Forms.BulkOrders.BulkOrderUploadForm)_mainForm.ActiveMdiChild).LoadData("Menu", string.Empty, "ALL");
                        break;
                    case "mnuSave":
                        ((Forms.BulkOrders.BulkOrderUploadForm)_mainForm.ActiveMdiChild).FileSave();
                        break;
                    case "mnuimportNSEFormat":
                        ((Forms.BulkOrders.BulkOrderUploadForm)_mainForm.ActiveMdiChild).LoadData("Menu", string.Empty, "NSE");
                        break;
                    case "mnuSubmit":
                        ((Forms.BulkOrders.BulkOrderUploadForm)_mainForm.ActiveMdiChild).Submit();
                        break;
                    case "mnuSubmitAll":
                        ((Forms.BulkOrders.BulkOrderUploadForm)_mainForm.ActiveMdiChild).SubmitAll();
                        break;
                    case "mnuCopy":
                        ((Forms.BulkOrders.BulkOrderUploadForm)_mainForm.ActiveMdiChild).Copy();
                        break;
                    case "mnuRemove":
                        ((Forms.BulkOrders.BulkOrderUploadForm)_mainForm.ActiveMdiChild).Remove();
                        break;
                    case "mnuRemoveAll":
                        ((Forms.BulkOrders.BulkOrderUploadForm)_mainForm.ActiveMdiChild).RemoveAll();
                        break;
                    case "mnuContents":
                        // A null active child fails the is test, so with no child open the help
                        // file opens without a keyword. Six form types get a fixed keyword topic.
                        // Any other BaseForm supplies its own HelpTopic property as the keyword.
                        if (_mainForm.ActiveMdiChild is Forms.Base.BaseForm)
                        {
                            string HelpTopic;
                            if (_mainForm.ActiveMdiChild is Forms.Market.GraphIt)
                            {
                                HelpTopic = "Index Graph";
                            }
                            else if (_mainForm.ActiveMdiChild is Forms.View.ContractList)
                            {
                                HelpTopic = "Contract List";
                            }
                            else if (_mainForm.ActiveMdiChild is Forms.View.SecurityListForm)
                            {
                                HelpTopic = "Security List";
                            }
                            else if (_mainForm.ActiveMdiChild is Forms.Market.DerivativeWatchForm)
                            {
                                HelpTopic = "Derivatives Watch";
                            }
                            else if (_mainForm.ActiveMdiChild is Forms.Orders.OrdersBookForm)
                            {
                                HelpTopic = "Order Book";
                            }
                            else if (_mainForm.ActiveMdiChild is Forms.View.TradesForm)
                            {
                                HelpTopic = "Trades Overview";
                            }
                            else
                            {
                                HelpTopic = ((Forms.Base.BaseForm)_mainForm.ActiveMdiChild).HelpTopic;
                            }
                            // The topic string is passed as a keyword-index lookup. The help file
                            // path is relative to the current working directory, not to the
                            // executable.
                            Help.ShowHelp(_mainForm, "..\\..\\..\\ApplicationData\\EltaDor.chm", HelpNavigator.KeywordIndex, HelpTopic);
                        }
                        else
                        {
                            // A child that is not a BaseForm opens the help file at its default
                            // page, with no keyword lookup.
                            Help.ShowHelp(_mainForm, "..\\..\\..\\ApplicationData\\EltaDor.chm");
                        }
                        break;
                    // Like the other bulk commands, modify needs the active child to be a
                    // BulkOrderUploadForm. Otherwise the cast throws and the outer catch reports
                    // it.
                    case "mnuModifybulk":
                        ((Forms.BulkOrders.BulkOrderUploadForm)_mainForm.ActiveMdiChild).Modify();
                        break;
                    case "mnuBulkAll":
                    case "mnuTransmitted":
                    case "mnuNonTransmitted":
                        ((Forms.BulkOrders.BulkOrderUploadForm)_mainForm.ActiveMdiChild).CreateFilter(((ToolStripMenuItem)sender).Text.Replace("&", ""));
                        break;
                    // Modify looks for an order book in two places: an active OrdersBookForm
                    // child, or an OrdersBookForm that is the focused control of an active
                    // ClientDashboard. With any other child, or none, the command does nothing and
                    // raises no message. The toolbar name skips the menuItemDetails lookup.
                    case "mnuModify":
                    case "tsBtnModify":
                        if (_mainForm.ActiveMdiChild is Forms.Orders.OrdersBookForm)
                        {
                            ((Forms.Orders.OrdersBookForm)_mainForm.ActiveMdiChild).ModifyOrder();
                        }
                        else if ((_mainForm.ActiveMdiChild is Forms.View.ClientDashboard) && _mainForm.ActiveMdiChild.ActiveControl != null && _mainForm.ActiveMdiChild.ActiveControl is Forms.Orders.OrdersBookForm)
                        {
                            ((Forms.Orders.OrdersBookForm)_mainForm.ActiveMdiChild.ActiveControl).ModifyOrder();
                        }
                        break;
                    // Cancel uses the same two places as modify: a directly active OrdersBookForm,
                    // or one focused inside an active ClientDashboard.
                    case "mnuCancel":
                    case "tsBtnCancel":
                        if (_mainForm.ActiveMdiChild is Forms.Orders.OrdersBookForm)
                        {
                            ((Forms.Orders.OrdersBookForm)_mainForm.ActiveMdiChild).CancelOrder();
                        }
                        else if ((_mainForm.ActiveMdiChild is Forms.View.ClientDashboard) && _mainForm.ActiveMdiChild.ActiveControl != null && _mainForm.ActiveMdiChild.ActiveControl is Forms.Orders.OrdersBookForm)
                        {
                            ((Forms.Orders.OrdersBookForm)_mainForm.ActiveMdiChild.ActiveControl).CancelOrder();
                        }
                        break;
                    // Cancel all also uses the same two places, and it calls CancelAllOrders on
                    // whichever order book it finds.
                    case "mnuCancelAll":
                    case "tsBtnCancelAll":
                        if (_mainForm.ActiveMdiChild is Forms.Orders.OrdersBookForm)
                        {
                            ((Forms.Orders.OrdersBookForm)_mainForm.ActiveMdiChild).CancelAllOrders();
                        }
                        else if ((_mainForm.ActiveMdiChild is Forms.View.ClientDashboard) && _mainForm.ActiveMdiChild.ActiveControl != null && _mainForm.ActiveMdiChild.ActiveControl is Forms.Orders.OrdersBookForm)
                        {
                            ((Forms.Orders.OrdersBookForm)_mainForm.ActiveMdiChild.ActiveControl).CancelAllOrders();
                        }
                        break;
                    // The grid is found through the form's Tag, read as caret-separated text whose
                    // second part is the grid control's Name. For example, a Tag of
                    // "Watch^grdMain" makes Controls.Find search every nested control for
                    // "grdMain". The first match is cast to VirtualGrid, and its DataSource opens
                    // the column profile.
                    case "mnuColumnProfile":
                    case "columnProfileToolStripMenuItem":
                        char[] seperator = new char[] { '^' };
                        string[] strSubStrings;
                        EltaDor.CustomControls.VirtualGrid grdMarketWatch = null;
                        Form activeChildForm = _mainForm.ActiveMdiChild;
                        // For a MarketWatchContainer, the watch form is the first control of the
                        // selected tab, in the TabControl that is the container's first control.
                        // Any failure along that chain, including a Find with no match, is
                        // swallowed, so the command then does nothing.
                        if (_mainForm.ActiveMdiChild is Forms.Market.MarketWatchContainer)
                        {
                            try
                            {
                                Form frmMarketWatch = null;
                                frmMarketWatch = (Forms.Market.MarketWatchForm)((TabControl)((Forms.Market.MarketWatchContainer)activeChildForm).Controls[0]).SelectedTab.Controls[0];
                                strSubStrings = frmMarketWatch.Tag.ToString().Split(seperator);
                                if (strSubStrings.Length > 1)
                                {
                                    Control[] foundControl = frmMarketWatch.Controls.Find(strSubStrings[1], true);
                                    grdMarketWatch = (EltaDor.CustomControls.VirtualGrid)foundControl[0];
                                    if (grdMarketWatch != null)
                                    {
                                        EltaDor.Framework.Views.VirtualGridDataView grdWatchDataSource = grdMarketWatch.DataSource;
                                        grdWatchDataSource.InvokeColumnProfile();
                                    }
                                }
                            }
                            catch
                            { }
                        }
                        else if (activeChildForm != null && activeChildForm.Tag != null)
                        {
                            strSubStrings = activeChildForm.Tag.ToString().Split(seperator);
                            if (strSubStrings.Length > 1)
                            {
                                Control[] foundControl = activeChildForm.Controls.Find(strSubStrings[1], true);
                                grdMarketWatch = (EltaDor.CustomControls.VirtualGrid)foundControl[0];
                                if (grdMarketWatch != null)
                                {
                                    EltaDor.Framework.Views.VirtualGridDataView grdWatchDataSource = grdMarketWatch.DataSource;
                                    grdWatchDataSource.InvokeColumnProfile();
                                }
                            }
                        }
                        break;
                    case "mnuReverseMessageColumnSelection":
                    case "reverseMessageFieldSelectionToolStripMenuItem":
                        // A new ReverseMessageColumnSelection is stored in the field and shown
                        // modally each time, replacing any earlier instance held there.
                        _ReverseMessageColumnSelection = new Forms.Tools.ReverseMessageColumnSelection();
                        _ReverseMessageColumnSelection.ShowDialog();
                        break;
                    case "mnuCustomize":
                    case "customizeToolStripMenuItem":
                        // The first caret-separated part of the active child's Tag names what to
                        // customize. A Tag with no caret yields the whole string, and a null Tag
                        // or no child yields an empty one.
                        Form activeForm = _mainForm.ActiveMdiChild;
                        string customizableFormDetails = "";
                        char[] seperatorcustomize = new char[] { '^' };
                        if (activeForm != null && activeForm.Tag != null)
                        {
                            customizableFormDetails = activeForm.Tag.ToString().Split(seperatorcustomize)[0];
                        }
                        Forms.Tools.Customize customizeForm = null;
                        // Only a child implementing ICustomize with a non-empty first Tag part
                        // gets the form-aware Customize constructor. The first two branches make
                        // the same call, so whether a VirtualGrid has focus does not change the
                        // result. Every other case opens the parameterless dialog.
                        if ((activeForm != null) && (activeForm is EltaDor.Framework.Interfaces.ICustomize))
                        {
                            Control activeControl = activeForm.ActiveControl;
                            if ((activeControl is EltaDor.CustomControls.VirtualGrid) && !(string.IsNullOrEmpty(customizableFormDetails)))
                            {
                                customizeForm = new Forms.Tools.Customize(customizableFormDetails, activeForm);
                            }
                            else if (!(string.IsNullOrEmpty(customizableFormDetails)))
                            {
                                customizeForm = new Forms.Tools.Customize(customizableFormDetails, activeForm);
                            }
                            else
                            {
                                customizeForm = new Forms.Tools.Customize();
                            }
                        }
                        else
                        {
                            customizeForm = new Forms.Tools.Customize();
                        }
                        // The main menu stays disabled while the modal Customize dialog is open
                        // and is enabled again when ShowDialog returns.
                        _mainForm.mainMenu.Enabled = false;
                        customizeForm.ShowDialog();
                        _mainForm.mainMenu.Enabled = true;
                        break;
                    // Print and print setup both call Print on the child. A child that does not
                    // implement IPrintable ignores both, and also ignores print preview.
                    case "mnuPrint":
                    case "mnuPrintsetup":
                        if (_mainForm.ActiveMdiChild is Utility.IPrintable)
                        {
                            ((Utility.IPrintable)_mainForm.ActiveMdiChild).Print();
                        }
                        break;
                    case "mnuPrintpreview":
                        if (_mainForm.ActiveMdiChild is Utility.IPrintable)
                        {
                            ((Utility.IPrintable)_mainForm.ActiveMdiChild).PrintPreview();
                        }
                        break;
                    // The clicked item's text, which ToolStripItem.ToString returns, becomes the
                    // Caption field with mnemonic ampersands removed. mnuAll opens an order book
                    // with an empty filter. Each other item builds a filter on the Status column
                    // from its upper-cased text.
                    case "mnuAll":
                    case "mnuFrozen":
                    case "mnuTraded":
                    case "mnuAccepted":
                    case "mnuRejected":
                    case "mnuCancelled":
                    case "mnuInprocess":
                        Caption = sender.ToString();
                        string filterCondition = string.Empty;
                        filterCondition = "";
                        if (Caption.Contains("&"))
                        {
                            Caption = Caption.Replace("&", "");
                        }
                        Forms.Orders.OrdersBookForm order;
                        if (menuname == "mnuAll")
                        {
                            order = new Forms.Orders.OrdersBookForm(filterCondition);
                            // The limit is read from OBCount on the form just created, before it
                            // is shown. At three or more, a message appears and the handler
                            // returns, leaving that form unshown and skipping the toolbar refresh.
                            if (order.OBCount >= 3)
                            {
                                MessageBox.Show(" Already 3 Order Book open in UI. \n Please Close one of the Order Book Window.", "EltaDor");
                                return;
                            }
                            order.OBCount += 1;
                            order.MdiParent = _mainForm;
                            order.Text = "Orders Book -[" + Caption + "]";
                            order.Show();
                        }
                        else
                        {
                            // Worked example: a text of "&Traded" becomes "TRADED", then the
                            // filter "Status ='TRADED'", and the window title "Orders Book
                            // -[Traded]".
                            filterCondition = sender.ToString().ToUpper();
                            if (filterCondition.Contains("&"))
                            {
                                filterCondition = filterCondition.Replace("&", "");
                            }
                            filterCondition = "Status ='" + filterCondition + "'";
                            Caption = sender.ToString();
                            if (Caption.Contains("&"))
                            {
                                Caption = Caption.Replace("&", "");
                            }
                            order = new Forms.Orders.OrdersBookForm(filterCondition);
                            if (order.OBCount >= 3)
                            {
                                MessageBox.Show(" Already 3 Order Book open in UI. \n Please Close one of the Order Book Window.", "EltaDor");
                                return;
                            }
                            order.OBCount += 1;
                            order.MdiParent = _mainForm;
                            order.Text = "Orders Book -[" + Caption + "]";
                            order.Show();
                        }
                        break;
                    case "mnuDownloadReport":
                    case "reportsToolStripMenuItem":
                        // The report dialog is created before the check. Opening it is blocked
                        // when the download table has any entry and none of them is
                        // "ActiveClient", so a table holding "ActiveClient" lets it open. When
                        // blocked, the handler returns before the toolbar refresh.
                        _downLoadReport = new Forms.Tools.DownloadReportForm();
                        if (EltaDor.Framework.EltaDorApplication.TradeController.RptExtenedProp.Count > 0 && !EltaDor.Framework.EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("ActiveClient"))
                        {
                            Utility.MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                            return;
                        }
                        else
                        {
                            _downLoadReport.ShowDialog(_mainForm);
                        }
                        break;
                    case "mnuDownloadMasters":
                    case "securityToolStripMenuItem":
                        // The masters download dialog opens modally, owned by the main form, with
                        // no download-in-progress check.
                        _downLoadMaster = new Forms.Tools.DownloadMasters();
                        _downLoadMaster.ShowDialog(_mainForm);
                        break;
                    case "mnuCalculator":
                        // When the configured trading source, trimmed, equals "7", the handler
                        // returns at once and skips the toolbar refresh as well.
                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            return;
                        }
                        else
                        {
                            bool calculatorOpen = false;
                            // GetProcessesByName matches the process name without its extension.
                            // When a calculator is already running, the main window of the first
                            // match is brought forward and no new process is started.
                            Process[] processlist = Process.GetProcessesByName("calc");
                            if (processlist.Length > 0)
                            {
                                SetForegroundWindow(processlist[0].MainWindowHandle);
                                calculatorOpen = true;
                            }
                            // Every Process object returned by the lookup is disposed. This
                            // releases the handles in this program, not the running calculators.
                            foreach (Process running in processlist)
                            {
                                running.Dispose();
                            }
                            Process p = new Process();
                            p.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                            // The break leaves the switch, so the new Process object is disposed
                            // unused and the toolbar refresh still runs.
                            if (calculatorOpen == true)
                            {
                                p.Dispose();
                                break;
                            }
                            string windowsFolderpath = System.Environment.SystemDirectory;
                            p.EnableRaisingEvents = false;
                            // The calculator is started from the system directory instead of being
                            // resolved through the search path. p is disposed right after
                            // starting, which does not stop the new process.
                            p.StartInfo.FileName = windowsFolderpath + "\\calc";
                            p.Start();
                            p.Dispose();
                        }
                        break;
                    case "mnuSuspended":
                        // The URL comes from configuration. The topic is the menuinfo HelpTopic
                        // from the lookup near the top, which is the default Menuinfo's value when
                        // menuItemDetails gave nothing for this name.
                        string url = "";
                        url = EltaDor.Utility.ConfigurationService.GetNoSuspendedURL();
                        Utility.CommonUtility.showInIEBrowserUsingGetMethod(url, _mainForm, menuinfo.HelpTopic);
                        break;
                    // The order book checks run in this order: an "OrderHistory" download in
                    // progress; a dealer of client type "A" with no active client while
                    // DynamicDealerAllClientsData is off; and a remembered orderBook whose OBCount
                    // is three or more, which is brought to the front. Each of these returns
                    // before the toolbar refresh.
                    case "mnuOrdersBook":
                    case "tsgOrdersBook":
                    case "orderBookToolStripMenuItem":
                    case "QuickAtsBtnOrdersBook":
                        // These two locals share the scope of the whole switch block, so the
                        // trades section below uses strScriopFilter too, but their initializers
                        // run only when this section runs.
                        string strScriopFilter = string.Empty;
                        string strInstrumentType = string.Empty;
                        if (EltaDor.Framework.EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("OrderHistory"))
                        {
                            Utility.MessageBoxEx.Show("Report download in progress, wait for order book download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                            return;
                        }
                        else if (EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A") && !EltaDor.Utility.ConfigurationService.DynamicDealerAllClientsData && string.IsNullOrEmpty(EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient))
                        {
                            Utility.CommonUtility.ShowMessage("Please activate any client.");
                            return;
                        }
                        else if (orderBook != null && orderBook.OBCount >= 3)
                        {
                            orderBook.BringToFront();
                            return;
                        }
                        else
                        {
                            // A scrip filter is built only when IsOpenTradeOrderWithSelectedScrip
                            // is set and the active child is one of the listed market, order
                            // entry, net position or watch container windows. Otherwise the book
                            // opens unfiltered.
                            if (EltaDor.Framework.Controllers.PreferencesController.IsOpenTradeOrderWithSelectedScrip)
                            {
                                if (_mainForm.ActiveMdiChild != null)
                                {
                                    if (_mainForm.ActiveMdiChild is Forms.Market.MarketWatchForm || _mainForm.ActiveMdiChild is Forms.Market.DerivativeWatchForm || _mainForm.ActiveMdiChild is Forms.Market.MarketPicture || _mainForm.ActiveMdiChild is Forms.Market.AdvanceMarketPicture || _mainForm.ActiveMdiChild is Forms.Market.SnapQuoteEquity || _mainForm.ActiveMdiChild is Forms.Market.SnapQuoteDerivatives || _mainForm.ActiveMdiChild is Forms.Orders.OrderEntry || _mainForm.ActiveMdiChild is Forms.Orders.CommodityOrderEntryForm || _mainForm.ActiveMdiChild is Forms.View.NetPositionIntegratedForm || _mainForm.ActiveMdiChild is Forms.View.MyNetPositionReport || _mainForm.ActiveMdiChild is Forms.Orders.DerivativeOrderEntry || _mainForm.ActiveMdiChild is Forms.Market.MarketWatchContainer)
                                    {
                                        DataFeed.IPacket packet = null;
                                        // ApplicationController.SelectedPacket wins when it is
                                        // set. WatchController.orderFormPacket is used only when
                                        // there is no selected packet.
                                        if (EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket != null || EltaDor.Framework.EltaDorApplication.WatchController.orderFormPacket != null)
                                        {
                                            if (EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket != null)
                                            {
                                                packet = EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket;
                                            }
                                            if (packet == null && EltaDor.Framework.EltaDorApplication.WatchController.orderFormPacket != null)
                                            {
                                                packet = EltaDor.Framework.EltaDorApplication.WatchController.orderFormPacket;
                                            }
                                            if (packet != null)
                                            {
                                                string strSource = string.Empty;
                                                // The source is remapped from the map key. An NSE
                                                // key containing "~O", "~F" or "~S" gives "FONSE",
                                                // and a BSE key containing "~O", "~F" or "~S" gives
                                                // "FOBSE". Any other source keeps its own name.
                                                if (packet.SourceName.Equals("NSE"))
                                                {
                                                    if (packet.MapKey.Contains("~O") || packet.MapKey.Contains("~F") || packet.MapKey.Contains("~S"))
                                                    {
                                                        strSource = "FONSE";
                                                    }
                                                    else
                                                    {
                                                        strSource = packet.SourceName;
                                                    }
                                                }
                                                else if (packet.SourceName.Equals("BSE"))
                                                {
                                                    if (packet.MapKey.Contains("~O") || packet.MapKey.Contains("~F") || packet.MapKey.Contains("~S"))
                                                    {
                                                        strSource = "FOBSE";
                                                    }
                                                    else
                                                    {
                                                        strSource = packet.SourceName;
                                                    }
                                                }
                                                else
                                                {
                                                    strSource = packet.SourceName;
                                                }
                                                // The packet is cast to QuotePacket for its trading
                                                // code, so any other IPacket type throws and the
                                                // outer catch reports it. strInstrumentType is kept
                                                // for the OrdersBookForm constructor.
                                                string strUmc = packet.Umc;
                                                strInstrumentType = packet.InstrumentType;
                                                string strSeries = packet.Series;
                                                string strTradeCode = ((DataFeed.QuotePacket)packet).TradingScripCode;
                                                string strClientcode = string.Empty;
                                                // A client code is taken from the packet only when
                                                // the active child is one of the two net position
                                                // windows. Elsewhere an empty string is passed.
                                                if (_mainForm.ActiveMdiChild is Forms.View.NetPositionIntegratedForm || _mainForm.ActiveMdiChild is Forms.View.MyNetPositionReport)
                                                {
                                                    strClientcode = ((DataFeed.QuotePacket)packet).Clientcode;
                                                }
                                                string strShortName = packet.ShortName;
                                                // FilterOnMarketWatch builds the filter text from
                                                // the remapped source and the scrip fields. Its
                                                // fifth argument is true here and false in the
                                                // trades section below.
                                                strScriopFilter = FilterOnMarketWatch(strSource, strUmc, strTradeCode, strSeries, true, strClientcode, strShortName);
                                            }
                                        }
                                    }
                                }
                                // This runs after the packet lookup, so a row selected in a
                                // TradesForm replaces any filter built above. It reads the grid of
                                // the active TradesForm and ignores any failure.
                                if (_mainForm.ActiveMdiChild != null && _mainForm.ActiveMdiChild is Forms.View.TradesForm)
                                {
                                    try
                                    {
                                        DataRow drSelectedRow = (_mainForm.ActiveMdiChild as Forms.View.TradesForm).grdTradeDetails.DataSource.GetSelectedItem() as DataRow;
                                        if (drSelectedRow != null)
                                        {
                                            strScriopFilter = "Scrip = '" + drSelectedRow["Scrip"].ToString() + "' ";
                                        }
                                    }
                                    catch
                                    { }
                                }
                            }
                            // A non-empty filter gives a book built with the filter and the
                            // instrument type, and titled with the filter text. Otherwise the
                            // parameterless constructor is used. orderBook is replaced by each new
                            // form, so the count check above only looks at the most recently
                            // opened book.
                            if (!strScriopFilter.Equals(string.Empty))
                            {
                                orderBook = new Forms.Orders.OrdersBookForm(strScriopFilter, strInstrumentType);
                                orderBook.Text = "Orders Book - [" + strScriopFilter + "]";
                            }
                            else
                            {
                                orderBook = new Forms.Orders.OrdersBookForm();
                            }
                            // OBCount is raised on the new form before it is shown.
                            orderBook.OBCount += 1;
                            // An AboveAll book is shown as a window owned by the main form:
                            // outside the MDI area, hidden from the taskbar and brought to the
                            // front, while the main form's TopMost is cleared. Otherwise,
                            // OpenOutSide decides between a separate top-level window and an MDI
                            // child.
                            if (orderBook.AboveAll)
                            {
                                orderBook.ShowInTaskbar = false;
                                orderBook.MdiParent = null;
                                orderBook.Show(_mainForm);
                                orderBook.BringToFront();
                                _mainForm.TopMost = false;
                            }
                            else
                            {
                                if (orderBook.OpenOutSide)
                                {
                                    orderBook.MdiParent = null;
                                }
                                else
                                {
                                    orderBook.MdiParent = _mainForm;
                                }
                                orderBook.Show();
                            }
                        }
                        break;
                    // The three trade commands share one path. The checks mirror the order book
                    // ones: a "Trade" download in progress, the dealer active-client rule, and a
                    // remembered TradesForm whose TBCount is three or more.
                    case "mnuTrades":
                    case "tradesToolStripMenuItem":
                    case "mnuModifiedCancelledTrades":
                        if (EltaDor.Framework.EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("Trade"))
                        {
                            Utility.MessageBoxEx.Show("Report download in progress, wait for trade book download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                            return;
                        }
                        else if (EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A") && !EltaDor.Utility.ConfigurationService.DynamicDealerAllClientsData && string.IsNullOrEmpty(EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient))
                        {
                            Utility.CommonUtility.ShowMessage("Please activate any client.");
                            return;
                        }
                        else if (TradesForm != null && TradesForm.TBCount >= 3)
                        {
                            TradesForm.BringToFront();
                            return;
                        }
                        else
                        {
                            // This filtering mirrors the order-book path above and uses the same
                            // source remapping rules.
                            if (EltaDor.Framework.Controllers.PreferencesController.IsOpenTradeOrderWithSelectedScrip)
                            {
                                // strScriopFilter is declared in the order book section, whose
                                // initializer does not run here, so it must be assigned before
                                // this section reads it.
                                strScriopFilter = string.Empty;
                                if (_mainForm.ActiveMdiChild != null)
                                {
                                    if (_mainForm.ActiveMdiChild is Forms.Market.MarketWatchForm || _mainForm.ActiveMdiChild is Forms.Market.DerivativeWatchForm || _mainForm.ActiveMdiChild is Forms.Market.AdvanceMarketPicture || _mainForm.ActiveMdiChild is Forms.Market.MarketPicture || _mainForm.ActiveMdiChild is Forms.Market.SnapQuoteEquity || _mainForm.ActiveMdiChild is Forms.Market.SnapQuoteDerivatives || _mainForm.ActiveMdiChild is Forms.Orders.OrderEntry || _mainForm.ActiveMdiChild is Forms.Orders.CommodityOrderEntryForm || _mainForm.ActiveMdiChild is Forms.View.NetPositionIntegratedForm || _mainForm.ActiveMdiChild is Forms.View.MyNetPositionReport || _mainForm.ActiveMdiChild is Forms.Orders.DerivativeOrderEntry || _mainForm.ActiveMdiChild is Forms.Market.MarketWatchContainer)
                                    {
                                        DataFeed.IPacket packet = null;
                                        if (EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket != null || EltaDor.Framework.EltaDorApplication.WatchController.orderFormPacket != null)
                                        {
                                            if (EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket != null)
                                            {
                                                packet = EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket;
                                            }
                                            if (packet == null && EltaDor.Framework.EltaDorApplication.WatchController.orderFormPacket != null)
                                            {
                                                packet = EltaDor.Framework.EltaDorApplication.WatchController.orderFormPacket;
                                            }
                                            if (packet != null)
                                            {
                                                string strSource = string.Empty;
                                                if (packet.SourceName.Equals("NSE"))
                                                {
                                                    if (packet.MapKey.Contains("~O") || packet.MapKey.Contains("~F") || packet.MapKey.Contains("~S"))
                                                    {
                                                        strSource = "FONSE";
                                                    }
                                                    else
                                                    {
                                                        strSource = packet.SourceName;
                                                    }
                                                }
                                                else if (packet.SourceName.Equals("BSE"))
                                                {
                                                    if (packet.MapKey.Contains("~O") || packet.MapKey.Contains("~F") || packet.MapKey.Contains("~S"))
                                                    {
                                                        strSource = "FOBSE";
                                                    }
                                                    else
                                                    {
                                                        strSource = packet.SourceName;
                                                    }
                                                }
                                                else
                                                {
                                                    strSource = packet.SourceName;
                                                }
                                                string strUmc = packet.Umc;
                                                string strSeries = packet.Series;
                                                string strTradeCode = ((DataFeed.QuotePacket)packet).TradingScripCode;
                                                string strShortName = packet.ShortName;
                                                string strClientcode = string.Empty;
                                                if (_mainForm.ActiveMdiChild is Forms.View.NetPositionIntegratedForm || _mainForm.ActiveMdiChild is Forms.View.MyNetPositionReport)
                                                {
                                                    strClientcode = ((DataFeed.QuotePacket)packet).Clientcode;
                                                }
                                                // The fifth argument is false here, where the order
                                                // book path passes true. Unlike the order book path,
                                                // the selected row of a TradesForm is not consulted
                                                // here.
                                                strScriopFilter = FilterOnMarketWatch(strSource, strUmc, strTradeCode, strSeries, false, strClientcode, strShortName);
                                            }
                                        }
                                    }
                                }

                                // A non-empty filter gives a filtered trades form titled with the
                                // filter in brackets. In that case the modified-and-cancelled
                                // command opens the same filtered form as the other two trade
                                // commands. Only without a filter does it get ViewName "Trades
                                // Modification" and its own Name.
                                if (!strScriopFilter.Equals(string.Empty))
                                {
                                    TradesForm = new Forms.View.TradesForm(strScriopFilter);
                                    TradesForm.Text = "Trades - [ " + strScriopFilter + " ]";
                                }
                                else
                                {
                                    TradesForm = new Forms.View.TradesForm();

                                    if (menuname == "mnuModifiedCancelledTrades")
                                    {
                                        TradesForm = new Forms.View.TradesForm();
                                        TradesForm.ViewName = "Trades Modification";
                                        TradesForm.Name = "Modified & Cancelled Trades";
                                    }
                                }
                            }
                            else
                            {
                                TradesForm = new Forms.View.TradesForm();
                                if (menuname == "mnuModifiedCancelledTrades")
                                {
                                    TradesForm = new Forms.View.TradesForm();
                                    TradesForm.ViewName = "Trades Modification";
                                    TradesForm.Name = "Modified & Cancelled Trades";
                                }
                            }
                            // TBCount is raised and the window is placed by the same AboveAll and
                            // OpenOutSide rules as the order book.
                            TradesForm.TBCount += 1;
                            if (TradesForm.AboveAll)
                            {
                                TradesForm.ShowInTaskbar = false;
                                TradesForm.MdiParent = null;
                                TradesForm.Show(_mainForm);
                                TradesForm.BringToFront();
                                _mainForm.TopMost = false;
                            }
                            else
                            {
                                if (TradesForm.OpenOutSide)
                                {
                                    TradesForm.MdiParent = null;
                                }
                                else
                                {
                                    TradesForm.MdiParent = _mainForm;
                                }
                                TradesForm.Show();
                            }
                        }
                        break;
                    // Each web links command passes its category string and the clicked item's
                    // text to WebLinksForm, and ShowMe displays the form.
                    case "mnuNSEWebLinks":
                        EltaDor.UI.Forms.WebLinks.WebLinksForm nseWeblink = new Forms.WebLinks.WebLinksForm("NSE", sender.ToString());
                        nseWeblink.ShowMe();
                        break;
                    case "mnuSEBIWebLinks":
                        EltaDor.UI.Forms.WebLinks.WebLinksForm sebiWeblink = new Forms.WebLinks.WebLinksForm("SEBI", sender.ToString());
                        sebiWeblink.ShowMe();
                        break;
                    case "mnuBSEWebLinks":
                        EltaDor.UI.Forms.WebLinks.WebLinksForm bseWeblink = new Forms.WebLinks.WebLinksForm("BSE", sender.ToString());
                        bseWeblink.ShowMe();
                        break;
                    case "mnuMCXWebLinks":
                        EltaDor.UI.Forms.WebLinks.WebLinksForm mcxWeblink = new Forms.WebLinks.WebLinksForm("MCX", sender.ToString());
                        mcxWeblink.ShowMe();
                        break;
                    case "mnuNCDEXWebLinks":
                        EltaDor.UI.Forms.WebLinks.WebLinksForm ncdexWeblink = new Forms.WebLinks.WebLinksForm("NCDEX", sender.ToString());
                        ncdexWeblink.ShowMe();
                        break;
                    case "mnuRulandRegWebLinks":
                        EltaDor.UI.Forms.WebLinks.WebLinksForm rulandRegWeblink = new Forms.WebLinks.WebLinksForm("Home Page", sender.ToString());
                        rulandRegWeblink.ShowMe();
                        break;
                    case "mnuSlicingOrderReport":
                        // The slicing order report uses the dealer active-client rule, then keeps
                        // a single instance. A new MDI child is created only when the field is
                        // null or the form was disposed. Otherwise the existing form is brought to
                        // the front.
                        if (EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A") && !EltaDor.Utility.ConfigurationService.DynamicDealerAllClientsData && string.IsNullOrEmpty(EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient))
                        {
                            Utility.CommonUtility.ShowMessage("Please activate any client.");
                            return;
                        }
                        else
                        {
                            if (_slicingorderreport == null || _slicingorderreport.IsDisposed)
                            {
                                _slicingorderreport = new Forms.Orders.SlicingOrderReport();
                                _slicingorderreport.MdiParent = _mainForm;
                                _slicingorderreport.Show();
                            }
                            else
                            {
                                _slicingorderreport.BringToFront();
                            }
                        }
                        break;
                    // The VTD book is blocked while a "VTDBOOK" download is in progress. Otherwise
                    // it follows the same single-instance pattern as the slicing report.
                    case "mnuVTDBook":
                        if (EltaDor.Framework.EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("VTDBOOK"))
                        {
                            Utility.MessageBoxEx.Show("Report download in progress, wait for VTD book download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                            return;
                        }
                        else
                        {
                            if (_vtdbookreport == null || _vtdbookreport.IsDisposed)
                            {
                                _vtdbookreport = new Forms.View.VTDBookReport();
                                _vtdbookreport.MdiParent = _mainForm;
                                _vtdbookreport.Show();
                            }
                            else
                            {
                                _vtdbookreport.BringToFront();
                            }
                        }
                        break;
                }
                // This runs after every case that neither returned nor threw. It only enables the
                // three order buttons when an order book is the active child, and nothing in this
                // handler disables them.
                if (_mainForm.ActiveMdiChild is Forms.Orders.OrdersBookForm)
                {
                    _mainForm.toolStripEx1.Items["tsbtnModifyOrders"].Enabled = true;
                    _mainForm.toolStripEx1.Items["tsbtnCancelSelectedOrders"].Enabled = true;
                    _mainForm.toolStripEx1.Items["tsbtnCancelAllOrders"].Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Errors from every case end here and are shown as the exception message alone.
                Utility.CommonUtility.ShowMessage(ex.Message);
            }
        }
        #endregion UserCommands_ClickEvent


    }
}
