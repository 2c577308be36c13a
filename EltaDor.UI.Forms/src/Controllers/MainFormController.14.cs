/*
 * Turns main-menu and toolbar clicks into application actions. The clicked item's Name picks a
 * case in one switch, and the item's Menuinfo is looked up in menuItemDetails when it has an
 * entry. Depending on the case, the handler loads or saves workspaces, arranges or closes MDI
 * children, drives the active bulk-order form, opens order, trade, slicing and VTD books, shows
 * help or web links, or starts the system calculator. The book cases keep their latest window in
 * the controller fields orderBook, TradesForm, _slicingorderreport and _vtdbookreport, and set the
 * shared Caption field. Once the switch has run, the order toolbar buttons are enabled if an order
 * book is the active child. A case that returns early skips that step.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Timers;
using System.Data;
using EltaDor.CustomControls;
using EltaDor.DataFeed;
using EltaDor.Framework.Enums;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Models;
using EltaDor.Framework.Views.ViewInterfaces;
using EltaDor.UI.Forms.AlertsManager;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.MarketDepth;
using EltaDor.UI.Forms.OptionPrice;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.Profile;
using EltaDor.UI.Forms.ProfileFolder;
using EltaDor.UI.Forms.PowerShortCutWindow;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.Views;

using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Framework.BusinessLayer;
using EltaDor.Framework.Logger;
using EltaDor.Framework.Controllers;
using EltaDor.UI.Forms.PortFolio;
using EltaDor.UI.Forms.BulkOrders;
using EltaDor.UI.Forms.WebLinks;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms;
using EltaDor.UI.Forms.View;
using EltaDor.Framework.Enumeration;
using EltaDor.Framework.Views.Design;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.MainForms;
using EltaDor.Framework.Controllers.ApplicationControllers;
using System.Resources;
using System.Linq;
using EltaDor.TradeAPI.Master;
using EltaDor.TradeAPI.InterfaceController;
using EltaDor.TradeAPI;
using System.Speech.Synthesis;
using Syncfusion.WinChart;
using EltaDor.Framework.Workspace;
using EltaDor.DAL;
using System.Web.Script.Serialization;
using Syncfusion.Grid.Windows;
using Syncfusion.Collections;
using EltaDor.UI.Forms.AlertHistory;
using Syncfusion.WinForms.DataGrid;
using EltaDor.UI.Utility.BLL;
using EltaDor.Framework;
using EltaDor.Framework.Core;
using EltaDor.Framework.Models.MessageObjects;
using EltaDor.UI.Forms.Configuration;
using EltaDor.UI.Forms.Preferences;
using EltaDor.UI.Forms.Preferences.DesignPreferences;
using EltaDor.UI.Forms.Market.MarketPictureViews;
using EltaDor.UI.Forms.Orders.OrderControl;
using EltaDor.UI.Forms.Tools.Views;
using EltaDor.UI.Forms.View.ViewForms;

namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// EltaDorController Controller
    /// </summary>
    internal partial class MainFormController : IMainController
    {
        #region Event handlers

        /// <summary>
        /// Handles the main menu and toolbar commands
        /// </summary>
        private void UserCommands_ClickEvent(object sender, EventArgs e)
        {
            // Every failure inside the handler is reported by the catch at the end, and a failed
            // command skips the toolbar refresh after the switch.
            try
            {
                // Keeps the sender as a plain object so that Ticker gets the clicked item whether
                // it is a toolbar button or a menu item.
                object menuItem = null;
                // Starts as a new Menuinfo, so when the lookup below is skipped or finds nothing,
                // later reads such as sendMenuDetails.HelpTopic in the suspended-notice case see a
                // default instance rather than null.
                Menuinfo sendMenuDetails = new Menuinfo();

                // The switch keys on the control's designer Name, not its displayed Text. Renaming
                // a menu item in the designer therefore silently moves it to the default case.
                string menuName = null;
                // The sender is matched by its full type name, so only an exact ToolStripButton
                // takes this branch; every other sender is cast to ToolStripMenuItem and throws if
                // it is anything else, which the outer catch then reports.
                if (sender.GetType().ToString() == "System.Windows.Forms.ToolStripButton")
                {
                    // Both the object reference and the Name come from the same cast sender; the
                    // branch only decides which ToolStrip type is cast.
                    menuItem = (ToolStripButton)sender;
                    menuName = ((ToolStripButton)sender).Name;
                }
                else
                {
                    // Menu items reach this branch, and so do any other sender types, which fail
                    // here.
                    menuItem = (ToolStripMenuItem)sender;
                    menuName = ((ToolStripMenuItem)sender).Name;
                }

                // The lookup is skipped for the four numbered save-path items and the three order
                // toolbar buttons, so those keep the default Menuinfo. For every other name the
                // indexer is called, and its result is copied only when it is not null.
                if ((menuName != "mnuSavePath1") && (menuName != "mnuSavePath2") && (menuName != "mnuSavePath3") && (menuName != "mnuSavePath4") && (menuName != "tsBtnModify") && (menuName != "tsBtnCancel") && (menuName != "tsBtnCancelAll") && (menuItemDetails[menuName] != null))
                {
                    // The stored entry must be a Menuinfo or the cast throws into the outer catch.
                    // In this method only the suspended-notice case reads the copied details.
                    sendMenuDetails = (Menuinfo)menuItemDetails[menuName];
                }

                // Names with no case fall to default and do nothing, but the toolbar refresh after
                // the switch still runs for them.
                switch (menuName)
                {
                    case "mnuLogout":
                    case "tsbtnlogout":
                    case "tspBtnLogoff":
                        // Only a Yes answer calls logout. No, or closing the dialog, leaves the
                        // session untouched and ends the case.
                        DialogResult logout = CommonUtility.ShowMessage("Do you Want to Logoff", "LogOff", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (logout == DialogResult.Yes)
                        {
                            this.logout();
                        }
                        break;
                    // All of these view toggles share one handler. Ticker gets the item object and
                    // not the name, so it must work out from the item itself which bar or ticker
                    // to show or hide.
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
                        Ticker(menuItem);
                        break;

                    case "mnuExit":
                    case "tsBtnExit":
                        // Exit needs confirmation. On Yes the main form is closed first, so its
                        // own closing path runs, and then Application.Exit ends the message loops
                        // of the whole process.
                        DialogResult result1 = CommonUtility.ShowMessage("Do you Want to Exit", "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result1 == DialogResult.Yes)
                        {
                            _mainForm.Close();
                            Application.Exit();
                        }
                        break;
                    // The menu item and the toolbar button both load the local workspace through
                    // the same method.
                    case "mnuLoadLocalworkspace":
                    case "tspBtnLoadWorkspace":
                        LoadResentWorkSpace();
                        break;
                    case "mnuLoadServersideworkspace":
                        LoadServerSideWorkSpaceFromMenu();
                        break;
                    // Local save is likewise shared between the menu and the toolbar button.
                    case "mnuSaveLocalworkspace":
                    case "tspBtnSaveWorkspace":
                        saveWorkSpace();
                        break;
                    case "mnuSaveServerSideworkspace":
                        saveServerSideWorkSpaceFromMenu();
                        break;
                    // Although it sits with the save-path items, the fifth item runs the same
                    // server-side load as mnuLoadServersideworkspace rather than the Text-based
                    // load used for items one to four.
                    case "mnuSavePath5":
                        LoadServerSideWorkSpaceFromMenu();
                        break;
                    // These four items are excluded from the Menuinfo lookup above. The workspace
                    // to open comes from the item's own Text.
                    case "mnuSavePath1":
                    case "mnuSavePath2":
                    case "mnuSavePath3":
                    case "mnuSavePath4":
                        Dictionary<string, bool> formList = null;
                        // The sender is cast to ToolStripMenuItem here, so these names must belong
                        // to menu items. The Text shown on the item is passed to
                        // LoadDefaultWorkspace as the workspace identifier.
                        ArrayList listFormsToCreate = CommonUtility.LoadDefaultWorkspace(((ToolStripMenuItem)sender).Text, _mainForm);
                        formList = this.LoadWorkSpace(listFormsToCreate);
                        // Only a non-null, non-empty result marks the workspace as reloaded and
                        // updates the menu. A null or empty dictionary leaves IsWorkSpaceReload as
                        // it was.
                        if ((formList != null) && (formList.Count > 0))
                        {
                            IsWorkSpaceReload = true;
                            WorkSpaceForToolStripMenu(formList);
                        }
                        break;

                    case "mnuClose":
                    case "closeToolStripMenuItem":
                        // With no active MDI child the command does nothing. Only the focused
                        // child is closed.
                        if (_mainForm.ActiveMdiChild != null)
                        {
                            _mainForm.ActiveMdiChild.Close();
                            // The open-window dropdown is only rebuilt when the icon-and-text
                            // preference is on.
                            if (PreferencesController.MPIsEnableIconAndText)
                            {
                                ShowHideOpenWindow();
                            }
                        }
                        break;
                    case "mnuCloseAll":
                    case "closeAllToolStripMenuItem":
                        // MdiChildren returns an array built when it is read, so closing each
                        // child inside the loop does not change the collection being iterated.
                        foreach (Form mdiChild in _mainForm.MdiChildren)
                        {
                            mdiChild.Close();
                        }
                        if (PreferencesController.MPIsEnableIconAndText)
                        {
                            // After closing everything, the open-window dropdown is emptied
                            // directly instead of being rebuilt through ShowHideOpenWindow as the
                            // single-close case does.
                            _mainForm.tsddBtnOpenWindow.DropDownItems.Clear();
                        }
                        break;

                    case "mnuCascade":
                    case "cascadeToolStripMenuItem":
                        // LayoutMdi rearranges every MDI child of the main form; the three layout
                        // commands differ only in the MdiLayout value.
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

                    // The bulk-order cases cast the active child without checking its type; any
                    // other active form (or none) throws and the error is reported by the outer
                    // catch. The third argument selects the import format, "ALL" here
                    // and "NSE" for the NSE-format import.
                    case "mnuLoad":
                        ((BulkOrderUploadForm)_mainForm.ActiveMdiChild).LoadData("Menu", string.Empty, "ALL");
                        // Each bulk-order command ends its case right after its one call on the
                        // active form.
                        break;

                    case "mnuSave":
                        ((BulkOrderUploadForm)_mainForm.ActiveMdiChild).FileSave();
                        break;
                    case "mnuimportNSEFormat":
                        ((BulkOrderUploadForm)_mainForm.ActiveMdiChild).LoadData("Menu", string.Empty, "NSE");
                        break;
                    case "mnuSubmit":
                        ((BulkOrderUploadForm)_mainForm.ActiveMdiChild).Submit();
                        break;
                    case "mnuSubmitAll":
                        ((BulkOrderUploadForm)_mainForm.ActiveMdiChild).SubmitAll();
                        break;
                    case "mnuCopy":
                        ((BulkOrderUploadForm)_mainForm.ActiveMdiChild).Copy();
                        break;
                    case "mnuRemove":
                        ((BulkOrderUploadForm)_mainForm.ActiveMdiChild).Remove();
                        break;
                    case "mnuRemoveAll":
                        ((BulkOrderUploadForm)_mainForm.ActiveMdiChild).RemoveAll();
                        break;
                    // A help topic is chosen only when the active child derives from BaseForm. The
                    // type checks run in order and the first match wins, so a GraphIt window gets
                    // the topic "Index Graph" whatever its own HelpTopic says.
                    case "mnuContents":
                        if (_mainForm.ActiveMdiChild is BaseForm)
                        {
                            string helpTopic;
                            if (_mainForm.ActiveMdiChild is GraphIt)
                            {
                                helpTopic = "Index Graph";
                            }
                            else if (_mainForm.ActiveMdiChild is ContractList)
                            {
                                helpTopic = "Contract List";
                            }
                            else if (_mainForm.ActiveMdiChild is SecurityListForm)
                            {
                                helpTopic = "Security List";
                            }
                            else if (_mainForm.ActiveMdiChild is DerivativeWatchForm)
                            {
                                helpTopic = "Derivatives Watch";
                            }
                            else if (_mainForm.ActiveMdiChild is OrdersBookForm)
                            {
                                helpTopic = "Order Book";
                            }
                            else if (_mainForm.ActiveMdiChild is TradesForm)
                            {
                                helpTopic = "Trades Overview";
                            }
                            else
                            {
                                // Any other BaseForm child supplies its own HelpTopic property as
                                // the keyword.
                                helpTopic = ((BaseForm)_mainForm.ActiveMdiChild).HelpTopic;
                            }
                            // The help file path is relative to the process working directory, so
                            // it resolves only when the application starts from the expected
                            // folder depth. The help is opened by keyword index with the topic
                            // name.
                            Help.ShowHelp(_mainForm, @"..\..\..\ApplicationData\EltaDor.chm", HelpNavigator.KeywordIndex, helpTopic);
                        }
                        else
                        {
                            // With no active child, or one that is not a BaseForm, the help file
                            // opens without a topic.
                            Help.ShowHelp(_mainForm, @"..\..\..\ApplicationData\EltaDor.chm");
                        }
                        break;
                    // Modify acts on the selected bulk-order rows in the same unchecked way as the
                    // other bulk commands.
                    case "mnuModifybulk":
                        ((BulkOrderUploadForm)_mainForm.ActiveMdiChild).Modify();
                        break;
                    case "mnuBulkAll":
                    case "mnuTransmitted":
                    case "mnuNonTransmitted":
                        ((BulkOrderUploadForm)_mainForm.ActiveMdiChild).CreateFilter(((ToolStripMenuItem)sender).Text.Replace("&", ""));
                        break;

                    // The menu item and the toolbar button share this case. Because the toolbar
                    // name is excluded from the lookup above, both reach it with the default
                    // Menuinfo.
                    case "mnuModify":
                    case "tsBtnModify":
                        #region Modify Orders
                        // Modify reaches an order book that is the active MDI child itself, or one
                        // that is the focused control inside an active ClientDashboard. Any other
                        // active window does nothing.
                        if (_mainForm.ActiveMdiChild is OrdersBookForm)
                        {
                            ((OrdersBookForm)_mainForm.ActiveMdiChild).ModifyOrder();

                        }
                        else if (_mainForm.ActiveMdiChild is EltaDor.UI.Forms.View.ClientDashboard)
                        {
                            // The dashboard's ActiveControl must itself be the OrdersBookForm. A
                            // focused control nested deeper inside the book does not match, so
                            // nothing happens.
                            if (_mainForm.ActiveMdiChild.ActiveControl != null && _mainForm.ActiveMdiChild.ActiveControl is OrdersBookForm)
                            {
                                ((OrdersBookForm)_mainForm.ActiveMdiChild.ActiveControl).ModifyOrder();
                            }
                        }
                        #endregion
                        break;
                    case "mnuCancel":
                    case "tsBtnCancel":
                        #region Cancel Order
                        // Cancel uses the same two-way lookup of the order book as Modify.
                        if (_mainForm.ActiveMdiChild is OrdersBookForm)
                        {
                            ((OrdersBookForm)_mainForm.ActiveMdiChild).CancelOrder();
                        }
                        else if (_mainForm.ActiveMdiChild is EltaDor.UI.Forms.View.ClientDashboard)
                        {
                            if (_mainForm.ActiveMdiChild.ActiveControl != null && _mainForm.ActiveMdiChild.ActiveControl is OrdersBookForm)
                            {
                                ((OrdersBookForm)_mainForm.ActiveMdiChild.ActiveControl).CancelOrder();
                            }
                        }
                        #endregion
                        break;
                    case "mnuCancelAll":
                    case "tsBtnCancelAll":
                        #region Cancel All Orders
                        // Cancel-all uses the same lookup again and calls CancelAllOrders on
                        // whichever book is found.
                        if (_mainForm.ActiveMdiChild is OrdersBookForm)
                        {
                            ((OrdersBookForm)_mainForm.ActiveMdiChild).CancelAllOrders();
                        }
                        else if (_mainForm.ActiveMdiChild is EltaDor.UI.Forms.View.ClientDashboard)
                        {
                            if (_mainForm.ActiveMdiChild.ActiveControl != null && _mainForm.ActiveMdiChild.ActiveControl is OrdersBookForm)
                            {
                                ((OrdersBookForm)_mainForm.ActiveMdiChild.ActiveControl).CancelAllOrders();
                            }
                        }
                        #endregion
                        break;

                    // The target grid is found through a Tag of the form "profile^gridName". The
                    // text after the first '^' is the Name of a VirtualGrid, and its data-source
                    // view opens the column profile.
                    case "mnuColumnProfile":
                    case "columnProfileToolStripMenuItem":
                        {
                            // The same '^' separator is used by the Customize case below to read
                            // the profile part of the Tag.
                            char[] splitterTag = { '^' };
                            VirtualGrid _scrip = null;

                            var activeWindow = _mainForm.ActiveMdiChild;
                            // A MarketWatchContainer keeps its grids on tab pages, so the Tag is
                            // read from the form on the selected tab instead of from the
                            // container.
                            if (_mainForm.ActiveMdiChild is MarketWatchContainer)
                            {
                                try
                                {
                                    // This assumes the container's first control is a TabControl
                                    // and that the selected tab's first control is a
                                    // MarketWatchForm. Any cast, null Tag or lookup failure here
                                    // falls into the empty catch, so the command does nothing and
                                    // shows no message.
                                    var tabPage = (MarketWatchForm)((TabControl)((MarketWatchContainer)activeWindow).Controls[0]).SelectedTab.Controls[0];
                                    string[] tags = tabPage.Tag.ToString().Split(splitterTag);
                                    // The Tag must contain a '^'. For example, a Tag of "P^G"
                                    // splits into "P" and "G", and Controls.Find then searches all
                                    // nested controls for one named "G".
                                    if (tags.Length > 1)
                                    {
                                        var scripGrid = tabPage.Controls.Find(tags[1], true);
                                        // Only the first match is used. If nothing matches,
                                        // indexing the empty result throws and the inner catch
                                        // swallows it.
                                        _scrip = (VirtualGrid)scripGrid[0];

                                        if (_scrip != null)
                                        {
                                            // The grid's DataSource must be a VirtualGridDataView;
                                            // that view is what opens the column profile dialog.
                                            VirtualGridDataView viewGrid = (VirtualGridDataView)_scrip.DataSource;
                                            viewGrid.InvokeColumnProfile();
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                // Outside the container, a window without a Tag is ignored.
                                if (activeWindow != null && activeWindow.Tag != null)
                                {
                                    // The same "profile^gridName" split is applied to the active
                                    // window's own Tag.
                                    string[] tags = activeWindow.Tag.ToString().Split(splitterTag);
                                    if (tags.Length > 1)
                                    {
                                        var scripGrid = activeWindow.Controls.Find(tags[1], true);
                                        // There is no inner catch here, so a missing grid or a
                                        // failed cast reaches the outer catch and its message is
                                        // shown.
                                        _scrip = (VirtualGrid)scripGrid[0];

                                        if (_scrip != null)
                                        {
                                            VirtualGridDataView viewGrid = (VirtualGridDataView)_scrip.DataSource;
                                            viewGrid.InvokeColumnProfile();
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    case "mnuReverseMessageColumnSelection":
                    case "reverseMessageFieldSelectionToolStripMenuItem":
                        // A new dialog is created on every click and kept in the field. ShowDialog
                        // blocks until the user closes it.
                        _ReverseMessageColumnSelection = new ReverseMessageColumnSelection();
                        _ReverseMessageColumnSelection.ShowDialog();
                        break;
                    case "mnuCustomize":
                    case "customizeToolStripMenuItem":
                        // The profile is the part of the child's Tag before the first '^', or the
                        // whole Tag if there is no '^'. For example, "P^G" gives "P". With no
                        // child or no Tag it stays empty.
                        var childForm = _mainForm.ActiveMdiChild;
                        string profile = "";
                        char[] splitterColProf = { '^' };
                        if (childForm != null)
                        {
                            if (childForm.Tag != null)
                            {
                                profile = childForm.Tag.ToString().Split(splitterColProf)[0];
                            }
                        }
                        Customize customize = null;
                        // Customize gets the profile and the form only when the child implements
                        // ICustomize and the profile is non-empty. Both branches of the
                        // ActiveControl check build the dialog the same way, so whether a
                        // VirtualGrid has focus does not change the result.
                        if (childForm != null && childForm is ICustomize)
                        {
                            var ctrl = childForm.ActiveControl;
                            if (ctrl is VirtualGrid)
                            {
                                if (!string.IsNullOrEmpty(profile))
                                {
                                    customize = new Customize(profile, childForm);
                                }
                                else
                                {
                                    customize = new Customize();
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(profile))
                                {
                                    customize = new Customize(profile, childForm);
                                }
                                else
                                {
                                    customize = new Customize();
                                }
                            }
                        }
                        else
                        {
                            customize = new Customize();
                        }
                        // The main menu is disabled while the modal Customize dialog is open and
                        // enabled again once ShowDialog returns.
                        _mainForm.mainMenu.Enabled = false;
                        customize.ShowDialog();
                        _mainForm.mainMenu.Enabled = true;
                        break;

                    // Print and Print Setup both call Print. An active window that is not
                    // IPrintable ignores both.
                    case "mnuPrint":
                    case "mnuPrintsetup":
                        if (_mainForm.ActiveMdiChild is IPrintable)
                        {
                            ((IPrintable)_mainForm.ActiveMdiChild).Print();
                        }
                        break;
                    // The preview runs only for an IPrintable active child; otherwise nothing
                    // happens.
                    case "mnuPrintpreview":
                        if (_mainForm.ActiveMdiChild is IPrintable)
                        {
                            ((IPrintable)_mainForm.ActiveMdiChild).PrintPreview();
                        }
                        break;
                    case "mnuAll":
                        {
                            // The shared Caption field is set from sender.ToString(), which for a
                            // ToolStripItem is its Text. Any '&' mnemonic marker is stripped
                            // before Caption is used in the window title.
                            Caption = sender.ToString();
                            string str = string.Empty;
                            str = "";
                            if (Caption.Contains("&"))
                            {
                                Caption = Caption.Replace("&", "");
                            }
                            // An empty filter string opens a book with no status restriction.
                            OrdersBookForm allOrdersBook = new OrdersBookForm(str);
                            // When OBCount on the new form is already 3 or more, the window is
                            // never shown and the method returns, which also skips the toolbar
                            // refresh. Otherwise the count is raised by one before showing.
                            if (allOrdersBook.OBCount >= 3)
                            {
                                MessageBox.Show(" Already 3 Order Book open in UI. \n Please Close one of the Order Book Window.", "EltaDor");
                                return;
                            }
                            allOrdersBook.OBCount += 1;
                            allOrdersBook.MdiParent = _mainForm;
                            // Titles follow "Orders Book -[" + Caption + "]". For example, an item
                            // with the Text "&All" gives "Orders Book -[All]".
                            allOrdersBook.Text = "Orders Book -[" + Caption + "]";
                            allOrdersBook.Show();
                        }
                        break;
                    case "mnuFrozen":
                    case "mnuTraded":
                    case "mnuAccepted":
                    case "mnuRejected":
                    case "mnuCancelled":
                    case "mnuInprocess":
                        {
                            // The status filter comes from the upper-cased item Text without '&'.
                            // For example, "&Traded" becomes "TRADED" and then the filter "Status
                            // ='TRADED'", while Caption keeps the original case for the title.
                            string str = sender.ToString().ToUpper();
                            if (str.Contains("&"))
                            {
                                str = str.Replace("&", "");
                            }
                            str = "Status ='" + str + "'";
                            Caption = sender.ToString();
                            if (Caption.Contains("&"))
                            {
                                Caption = Caption.Replace("&", "");

                            }
                            // The filtered book goes through the same three-window limit and MDI
                            // display as the unfiltered one above.
                            OrdersBookForm statusOrdersBook = new OrdersBookForm(str);
                            if (statusOrdersBook.OBCount >= 3)
                            {
                                MessageBox.Show(" Already 3 Order Book open in UI. \n Please Close one of the Order Book Window.", "EltaDor");
                                return;
                            }
                            statusOrdersBook.OBCount += 1;
                            statusOrdersBook.MdiParent = _mainForm;
                            statusOrdersBook.Text = "Orders Book -[" + Caption + "]";
                            statusOrdersBook.Show();
                            break;
                        }
                    case "mnuDownloadReport":
                    case "reportsToolStripMenuItem":
                        {
                            // The form is built before the progress check, so _downLoadReport is
                            // replaced even when the dialog is then not shown.
                            _downLoadReport = new DownloadReportForm();
                            // The dialog is blocked while RptExtenedProp holds any entry, unless
                            // one of the entries is keyed "ActiveClient". An empty dictionary lets
                            // it open.
                            if (EltaDorApplication.TradeController.RptExtenedProp.Count > 0 && !EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("ActiveClient"))
                            {
                                MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                                return;
                            }
                            _downLoadReport.ShowDialog(_mainForm);
                            break;
                        }
                    case "mnuDownloadMasters":
                    case "securityToolStripMenuItem":
                        {
                            // A new masters dialog is shown modally with the main form as owner.
                            _downLoadMaster = new DownloadMasters();
                            _downLoadMaster.ShowDialog(_mainForm);
                            break;
                        }
                    case "mnuCalculator":
                        {
                            // The calculator is only offered when the trading source setting,
                            // trimmed, is not "7". For "7" the handler returns at once and skips
                            // the toolbar refresh.
                            if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                            {
                                bool isProcessRunning = false;
                                // Running calculators are found by the process name "calc". If any
                                // exist, the first one's main window is brought to the foreground
                                // and no new process is started.
                                Process[] runningCalcProcess = Process.GetProcessesByName("calc");
                                if (runningCalcProcess.Length > 0)
                                {
                                    SetForegroundWindow(runningCalcProcess[0].MainWindowHandle);
                                    isProcessRunning = true;
                                }
                                // Every Process object returned by the search is disposed, which
                                // releases its handle but leaves the calculator running.
                                foreach (Process runningProcess in runningCalcProcess)
                                {
                                    runningProcess.Dispose();
                                }
                                // A Process object is created even when a calculator is already
                                // running; in that case it is disposed unused and the case ends.
                                Process calculator = new Process();
                                calculator.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                                if (isProcessRunning)
                                {
                                    calculator.Dispose();
                                    break;
                                }
                                string fileName = Environment.SystemDirectory;
                                calculator.EnableRaisingEvents = false;
                                // The executable is looked for in the system directory under the
                                // name "calc".
                                calculator.StartInfo.FileName = fileName + "\\calc";
                                calculator.Start();
                                calculator.Dispose();
                                break;
                            }
                            return;
                        }
                    case "mnuSuspended":
                        {
                            string noticeURL = "";
                            // The notice URL comes from configuration and is opened with the
                            // HelpTopic of the looked-up Menuinfo. Without an entry for this item,
                            // the default Menuinfo's topic is passed.
                            noticeURL = ConfigurationService.GetNoSuspendedURL();
                            CommonUtility.showInIEBrowserUsingGetMethod(noticeURL, _mainForm, sendMenuDetails.HelpTopic);
                            break;
                        }
                    case "mnuOrdersBook":
                    case "tsgOrdersBook":
                    case "orderBookToolStripMenuItem":
                    case "QuickAtsBtnOrdersBook":
                        {
                            string selAC = string.Empty;
                            // While the order-history download is still listed in RptExtenedProp,
                            // the book is not opened.
                            if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("OrderHistory"))
                            {
                                MessageBoxEx.Show("Report download in progress, wait for order book download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                                return;
                            }

                            // A dealer of client type "A" with dynamic all-clients data off must
                            // have an active client before books are opened. The trades and
                            // slicing report cases use the same guard.
                            if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && (EltaDor.Utility.ConfigurationService.DynamicDealerAllClientsData == false) && String.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                            {
                                CommonUtility.ShowMessage("Please activate any client.");
                                return;
                            }
                            // If the latest order book held in the field is still in the
                            // controller and its count is 3 or more, it is brought to the front
                            // instead of opening another.
                            if (orderBook != null && orderBook.OBCount >= 3)
                            {
                                orderBook.BringToFront();
                                return;
                            }
                            // With this preference on, the book is pre-filtered to the scrip
                            // selected in the active window; otherwise it always opens unfiltered.
                            if (PreferencesController.IsOpenTradeOrderWithSelectedScrip)
                            {
                                string exportCriteria = string.Empty;
                                if (_mainForm.ActiveMdiChild != null)
                                {
                                    // Only these window types supply a selected scrip. With any
                                    // other active window the criteria stay empty and an
                                    // unfiltered book opens.
                                    if (_mainForm.ActiveMdiChild is MarketWatchForm || _mainForm.ActiveMdiChild is DerivativeWatchForm || _mainForm.ActiveMdiChild is MarketPicture || _mainForm.ActiveMdiChild is AdvanceMarketPicture || _mainForm.ActiveMdiChild is SnapQuoteEquity || _mainForm.ActiveMdiChild is SnapQuoteDerivatives || _mainForm.ActiveMdiChild is OrderEntry || _mainForm.ActiveMdiChild is CommodityOrderEntryForm || _mainForm.ActiveMdiChild is NetPositionIntegratedForm || _mainForm.ActiveMdiChild is MyNetPositionReport || _mainForm.ActiveMdiChild is DerivativeOrderEntry || _mainForm.ActiveMdiChild is MarketWatchContainer)
                                    {
                                        IPacket tmp = null;
                                        // The application controller's SelectedPacket wins. The
                                        // watch controller's orderFormPacket is used only when
                                        // there is no selected packet.
                                        if (EltaDorApplication.ApplicationController.SelectedPacket != null || EltaDorApplication.WatchController.orderFormPacket != null)
                                        {
                                            if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                                            {
                                                tmp = EltaDorApplication.ApplicationController.SelectedPacket;
                                            }
                                            if (tmp == null && EltaDorApplication.WatchController.orderFormPacket != null)
                                            {
                                                tmp = EltaDorApplication.WatchController.orderFormPacket;
                                            }

                                            if (tmp != null)
                                            {
                                                string marketShortName = string.Empty;
                                                // The market name is refined only for NSE and BSE.
                                                // For example, an NSE packet whose MapKey contains
                                                // "~F" gives "FONSE", while one without "~O", "~F"
                                                // or "~S" keeps "NSE". Other sources pass their
                                                // SourceName unchanged.
                                                if (tmp.SourceName.Equals("NSE"))
                                                {
                                                    if (tmp.MapKey.Contains("~O") || tmp.MapKey.Contains("~F") || tmp.MapKey.Contains("~S"))
                                                    {
                                                        marketShortName = "FONSE";
                                                    }
                                                    else
                                                    {
                                                        marketShortName = tmp.SourceName;
                                                    }
                                                }
                                                else if (tmp.SourceName.Equals("BSE"))
                                                {
                                                    // For BSE "~O", "~F" and "~S" mark the FOBSE segment,
                                                    // as in the trades case below.
                                                    if (tmp.MapKey.Contains("~O") || tmp.MapKey.Contains("~F") || tmp.MapKey.Contains("~S"))
                                                    {
                                                        marketShortName = "FOBSE";
                                                    }
                                                    else
                                                    {
                                                        marketShortName = tmp.SourceName;
                                                    }
                                                }
                                                else
                                                {
                                                    marketShortName = tmp.SourceName;
                                                }

                                                string umc = tmp.Umc;
                                                // The packet's instrument type is kept in selAC and
                                                // handed to the filtered OrdersBookForm constructor
                                                // together with the criteria.
                                                selAC = tmp.InstrumentType;
                                                string series = tmp.Series;
                                                // The packet is cast to QuotePacket to read its
                                                // trading scrip code, so any other IPacket type
                                                // throws into the outer catch.
                                                string securityId = ((QuotePacket)tmp).TradingScripCode;
                                                string clientCode = string.Empty;
                                                // A client code is only taken from the packet when
                                                // the active window is one of the net-position
                                                // views, so the filter also narrows to that client.
                                                if (_mainForm.ActiveMdiChild is NetPositionIntegratedForm || _mainForm.ActiveMdiChild is MyNetPositionReport)
                                                {
                                                    clientCode = ((QuotePacket)tmp).Clientcode;
                                                }

                                                string formatedScripName = tmp.ShortName;
                                                // The fifth argument is true for the order book; the
                                                // trades case makes the same call with false.
                                                exportCriteria = FilterOnMarketWatch(marketShortName, umc, securityId, series, true, clientCode, formatedScripName);
                                            }
                                        }
                                    }
                                }

                                // A trades window is not in the list above, so for it the criteria
                                // come only from the row selected in its grid.
                                if (_mainForm.ActiveMdiChild != null && _mainForm.ActiveMdiChild is TradesForm)
                                {
                                    try
                                    {
                                        // The trade grid is read from the active trades window;
                                        // failures are ignored and the book opens unfiltered.
                                        var grid = (_mainForm.ActiveMdiChild as TradesForm).grdTradeDetails.DataSource.GetSelectedItem() as DataRow;
                                        if (grid != null)
                                        {
                                            // The criteria become "Scrip = '<scrip>' " built from
                                            // the selected row's Scrip column.
                                            exportCriteria = "Scrip = '" + grid["Scrip"].ToString() + "' ";
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                // Non-empty criteria open a filtered book whose title shows the
                                // criteria text; empty criteria fall back to the plain
                                // constructor.
                                if (!exportCriteria.Equals(string.Empty))
                                {
                                    orderBook = new OrdersBookForm(exportCriteria, selAC);
                                    orderBook.Text = "Orders Book - [" + exportCriteria + "]";
                                }
                                else
                                {
                                    orderBook = new OrdersBookForm();
                                }
                            }
                            else
                            {
                                orderBook = new OrdersBookForm();
                            }

                            // The new book's OBCount is raised before it is shown, which feeds the
                            // three-window check on the next click.
                            orderBook.OBCount += 1;
                            // An AboveAll book is shown as a top-level window owned by the main
                            // form rather than as an MDI child, so it stays above the main window
                            // and is left out of the taskbar. The main form's TopMost is then
                            // cleared.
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
                                // An OpenOutSide book becomes a free top-level window with no MDI
                                // parent. Otherwise it opens as an MDI child of the main form.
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

                            break;
                        }
                    case "mnuTrades":
                    case "tradesToolStripMenuItem":
                        {
                            // Trades follow the same steps as the order book: a download guard,
                            // here on the "Trade" key, then the client guard, the three-window
                            // check, the optional scrip filter and the display mode.
                            if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("Trade"))
                            {
                                MessageBoxEx.Show("Report download in progress, wait for trade book download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                                return;
                            }

                            if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && (EltaDor.Utility.ConfigurationService.DynamicDealerAllClientsData == false) && String.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                            {
                                CommonUtility.ShowMessage("Please activate any client.");
                                return;
                            }
                            // The TradesForm field holds the latest trades window; when its
                            // TBCount is 3 or more it is brought forward instead of opening
                            // another.
                            if (TradesForm != null && TradesForm.TBCount >= 3)
                            {
                                TradesForm.BringToFront();
                                return;
                            }

                            if (PreferencesController.IsOpenTradeOrderWithSelectedScrip)
                            {
                                string exportCriteria = string.Empty;
                                if (_mainForm.ActiveMdiChild != null)
                                {
                                    // The same window types as for the order book supply the
                                    // selected scrip here, listed in a different order.
                                    if (_mainForm.ActiveMdiChild is MarketWatchForm || _mainForm.ActiveMdiChild is DerivativeWatchForm || _mainForm.ActiveMdiChild is AdvanceMarketPicture || _mainForm.ActiveMdiChild is MarketPicture || _mainForm.ActiveMdiChild is SnapQuoteEquity || _mainForm.ActiveMdiChild is SnapQuoteDerivatives || _mainForm.ActiveMdiChild is OrderEntry || _mainForm.ActiveMdiChild is CommodityOrderEntryForm || _mainForm.ActiveMdiChild is NetPositionIntegratedForm || _mainForm.ActiveMdiChild is MyNetPositionReport || _mainForm.ActiveMdiChild is DerivativeOrderEntry || _mainForm.ActiveMdiChild is MarketWatchContainer)
                                    {
                                        IPacket tmp = null;
                                        if (EltaDorApplication.ApplicationController.SelectedPacket != null || EltaDorApplication.WatchController.orderFormPacket != null)
                                        {
                                            if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                                            {
                                                tmp = EltaDorApplication.ApplicationController.SelectedPacket;
                                            }
                                            if (tmp == null && EltaDorApplication.WatchController.orderFormPacket != null)
                                            {
                                                tmp = EltaDorApplication.WatchController.orderFormPacket;
                                            }

                                            if (tmp != null)
                                            {
                                                string marketShortName = string.Empty;
                                                if (tmp.SourceName.Equals("NSE"))
                                                {
                                                    if (tmp.MapKey.Contains("~O") || tmp.MapKey.Contains("~F") || tmp.MapKey.Contains("~S"))
                                                    {
                                                        marketShortName = "FONSE";
                                                    }
                                                    else
                                                    {
                                                        marketShortName = tmp.SourceName;
                                                    }
                                                }
                                                else if (tmp.SourceName.Equals("BSE"))
                                                {
                                                    if (tmp.MapKey.Contains("~O") || tmp.MapKey.Contains("~F") || tmp.MapKey.Contains("~S"))
                                                    {
                                                        marketShortName = "FOBSE";
                                                    }
                                                    else
                                                    {
                                                        marketShortName = tmp.SourceName;
                                                    }
                                                }
                                                else
                                                {
                                                    marketShortName = tmp.SourceName;
                                                }

                                                string umc = tmp.Umc;
                                                string series = tmp.Series;
                                                string securityId = ((QuotePacket)tmp).TradingScripCode;
                                                string formatedScripName = tmp.ShortName;
                                                string clientCode = string.Empty;
                                                if (_mainForm.ActiveMdiChild is NetPositionIntegratedForm || _mainForm.ActiveMdiChild is MyNetPositionReport)
                                                {
                                                    clientCode = ((QuotePacket)tmp).Clientcode;
                                                }
                                                // False as the fifth argument tells
                                                // FilterOnMarketWatch to build criteria for trades
                                                // rather than for orders. The instrument type is not
                                                // passed on here.
                                                exportCriteria = FilterOnMarketWatch(marketShortName, umc, securityId, series, false, clientCode, formatedScripName);
                                            }
                                        }
                                    }
                                }
                                // Non-empty criteria give a filtered trades window titled with the
                                // criteria; otherwise a plain TradesForm is created.
                                if (!exportCriteria.Equals(string.Empty))
                                {
                                    TradesForm = new TradesForm(exportCriteria);
                                    TradesForm.Text = "Trades - [ " + exportCriteria + " ]";
                                }
                                else
                                {
                                    TradesForm = new TradesForm();
                                    if (menuName == "mnuModifiedCancelledTrades")
                                    {
                                        TradesForm = new TradesForm();
                                        TradesForm.ViewName = "Trades Modification";
                                        TradesForm.Name = "Modified & Cancelled Trades";
                                    }
                                }
                            }
                            else
                            {
                                TradesForm = new TradesForm();
                                if (menuName == "mnuModifiedCancelledTrades")
                                {
                                    TradesForm = new TradesForm();
                                    TradesForm.ViewName = "Trades Modification";
                                    TradesForm.Name = "Modified & Cancelled Trades";
                                }
                            }

                            // TBCount on the new trades window is raised before display.
                            TradesForm.TBCount += 1;
                            // AboveAll, OpenOutSide and MDI display work for trades exactly as for
                            // the order book above.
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

                            break;
                        }
                    case "mnuNSEWebLinks":
                        // Each web-links form gets a source key and the item's Text through
                        // ToString. The home-page item below passes "Home Page" as its key.
                        WebLinksForm nseWebLinksForm = new WebLinksForm("NSE", sender.ToString());
                        nseWebLinksForm.ShowMe();
                        break;
                    case "mnuSEBIWebLinks":
                        WebLinksForm sebiWebLinksForm = new WebLinksForm("SEBI", sender.ToString());
                        sebiWebLinksForm.ShowMe();
                        break;
                    case "mnuBSEWebLinks":
                        WebLinksForm bseWebLinksForm = new WebLinksForm("BSE", sender.ToString());
                        bseWebLinksForm.ShowMe();
                        break;

                    case "mnuMCXWebLinks":
                        WebLinksForm mcxWebLinksForm = new WebLinksForm("MCX", sender.ToString());
                        mcxWebLinksForm.ShowMe();
                        break;
                    case "mnuNCDEXWebLinks":
                        WebLinksForm ncdexWebLinksForm = new WebLinksForm("NCDEX", sender.ToString());
                        ncdexWebLinksForm.ShowMe();
                        break;
                    case "mnuRulandRegWebLinks":
                        WebLinksForm rulandRegWebLinksForm = new WebLinksForm("Home Page", sender.ToString());
                        rulandRegWebLinksForm.ShowMe();
                        break;

                    case "mnuSlicingOrderReport":
                        {
                            if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && (EltaDor.Utility.ConfigurationService.DynamicDealerAllClientsData == false) && String.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                            {
                                CommonUtility.ShowMessage("Please activate any client.");
                                return;
                            }
                            // Only one slicing report is kept. A live instance is brought to the
                            // front, while a disposed one, for example after its window was
                            // closed, is replaced by a new MDI child.
                            if (_slicingorderreport != null && !_slicingorderreport.IsDisposed)
                            {
                                _slicingorderreport.BringToFront();

                            }
                            else
                            {
                                _slicingorderreport = new SlicingOrderReport();
                                _slicingorderreport.MdiParent = _mainForm;
                                _slicingorderreport.Show();
                            }
                            break;
                        }

                    #region VtdBook

                    case "mnuVTDBook":
                        {
                            // The VTD book is not opened while a "VTDBOOK" download is listed in
                            // RptExtenedProp.
                            if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("VTDBOOK"))
                            {
                                MessageBoxEx.Show("Report download in progress, wait for VTD book download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                                return;
                            }

                            // The VTD report reuses a live instance in the same way as the slicing
                            // report and creates a new MDI child only after the old one is
                            // disposed.
                            if (_vtdbookreport != null && !_vtdbookreport.IsDisposed)
                            {
                                _vtdbookreport.BringToFront();
                            }
                            else
                            {
                                _vtdbookreport = new VTDBookReport();
                                _vtdbookreport.MdiParent = _mainForm;
                                _vtdbookreport.Show();
                            }
                            break;
                        }

                    #endregion

                    // Names without a case fall through here without any action.
                    default:
                        break;
                }

                //Get Active Form.
                if (_mainForm.ActiveMdiChild is OrdersBookForm)
                {
                    // These three order buttons are only enabled here, and only when the command
                    // did not return early or throw and an order book is the active child. This
                    // handler never disables them.
                    _mainForm.toolStripEx1.Items["tsbtnModifyOrders"].Enabled = true;
                    _mainForm.toolStripEx1.Items["tsbtnCancelSelectedOrders"].Enabled = true;
                    _mainForm.toolStripEx1.Items["tsbtnCancelAllOrders"].Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Failures are reported only by showing the exception message to the user; nothing
                // is rethrown.
                CommonUtility.ShowMessage(ex.Message);
            }
        }
        #endregion

    }
}
