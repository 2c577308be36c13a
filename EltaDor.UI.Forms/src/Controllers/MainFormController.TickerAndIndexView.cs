/*
 * Applies the user's saved fonts and colours to the ticker strips and message lists, and passes a
 * scrip picked in the security toolbar to the active MDI child, the market depth window and the
 * main form's depth panel. It also shows the index view and profile picture forms and refreshes
 * the net value status bar. Methods that touch the UI re-run themselves on the UI thread through
 * Invoke or BeginInvoke first. When the index view is shown at startup rather than from a click,
 * showindexForm loads the default workspace, either from the server or from a file. On full
 * download it keeps only market watch and market picture entries, and LoadReportWorkSpace later
 * loads the other entries. Shared state lives in _mainForm, _indexView, _profilepicture,
 * _MktWatchForm and MDepth.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Data;

using Syncfusion.Windows.Forms.Tools;

using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.DAL;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.UI.Forms.Orders;


namespace EltaDor.UI.Controllers
{
    internal partial class MainFormController : EltaDor.Framework.Interfaces.IMainController
    {
        /// <summary>
        /// CustomizeControlEvent-Set the Font,Forecolor,Background color for TickerBar,Security bar, Message Bar
        /// </summary>
        public void AssignCustomizationToTicker()
        {
            // Each ticker reads its font and colours from its own customisation section, with the
            // second key naming the item inside it. The trend image colours use the same item
            // names ("Down-Trend", "Up-Trend", "No-Trend") under each ticker's section.
            _mainForm.tickerEq.Font = CustomizeUserInterface.GetFont("CashTicker");
            _mainForm.tickerEq.ForeColor = CustomizeUserInterface.GetColor("CashTicker", "Cash Ticker", "ForegroundColor");
            _mainForm.tickerEq.BackColor = CustomizeUserInterface.GetColor("CashTicker", "Cash Ticker", "BackgroundColor");
            _mainForm.tickerEq.DownTrendImageColor = CustomizeUserInterface.GetColor("CashTicker", "Down-Trend", "ForegroundColor");
            _mainForm.tickerEq.UpTrendImageColor = CustomizeUserInterface.GetColor("CashTicker", "Up-Trend", "ForegroundColor");
            _mainForm.tickerEq.NoTrendImageColor = CustomizeUserInterface.GetColor("CashTicker", "No-Trend", "ForegroundColor");

            _mainForm.tickerDer.Font = CustomizeUserInterface.GetFont("DervTicker");
            _mainForm.tickerDer.ForeColor = CustomizeUserInterface.GetColor("DervTicker", "Derv Ticker", "ForegroundColor");
            _mainForm.tickerDer.BackColor = CustomizeUserInterface.GetColor("DervTicker", "Derv Ticker", "BackgroundColor");
            _mainForm.tickerDer.DownTrendImageColor = CustomizeUserInterface.GetColor("DervTicker", "Down-Trend", "ForegroundColor");
            _mainForm.tickerDer.UpTrendImageColor = CustomizeUserInterface.GetColor("DervTicker", "Up-Trend", "ForegroundColor");
            _mainForm.tickerDer.NoTrendImageColor = CustomizeUserInterface.GetColor("DervTicker", "No-Trend", "ForegroundColor");

            _mainForm.tickerIntegrated.Font = CustomizeUserInterface.GetFont("IntegratedTicker");
            _mainForm.tickerIntegrated.ForeColor = CustomizeUserInterface.GetColor("IntegratedTicker", "Integrated Ticker", "ForegroundColor");
            _mainForm.tickerIntegrated.BackColor = CustomizeUserInterface.GetColor("IntegratedTicker", "Integrated Ticker", "BackgroundColor");
            _mainForm.tickerIntegrated.DownTrendImageColor = CustomizeUserInterface.GetColor("IntegratedTicker", "Down-Trend", "ForegroundColor");
            _mainForm.tickerIntegrated.UpTrendImageColor = CustomizeUserInterface.GetColor("IntegratedTicker", "Up-Trend", "ForegroundColor");
            _mainForm.tickerIntegrated.NoTrendImageColor = CustomizeUserInterface.GetColor("IntegratedTicker", "No-Trend", "ForegroundColor");

            // The trade ticker only gets a foreground colour here, so its font and background stay
            // as they are.
            _mainForm.tickerTrades.ForeColor = CustomizeUserInterface.GetColor("TradeTicker", "Trade Ticker", "ForegroundColor");

            // The two "View" colours become brushes that are assigned to all six message list
            // views further down.
            Brush viewBackBrush = _mainForm.GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "View", "BackgroundColor"));
            Brush viewForeBrush = _mainForm.GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "View", "ForegroundColor"));

            // A back and fore brush for each message category is stored on the form. Each pair
            // comes from the category's own item in the "MessageBarAll" section.
            _mainForm.ExchangeMsgBackColorBrush = _mainForm.GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Exchange Message", "BackgroundColor"));
            _mainForm.ExchangeMsgForeColorBrush = _mainForm.GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Exchange Message", "ForegroundColor"));

            _mainForm.SystemMsgBackColorBrush = _mainForm.GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "System Message", "BackgroundColor"));
            _mainForm.SystemMsgForeColorBrush = _mainForm.GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "System Message", "ForegroundColor"));

            _mainForm.AdminMsgBackColorBrush = _mainForm.GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Admin Message", "BackgroundColor"));
            _mainForm.AdminMsgForeColorBrush = _mainForm.GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Admin Message", "ForegroundColor"));

            _mainForm.AlertMsgBackColorBrush = _mainForm.GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Alert Message", "BackgroundColor"));
            _mainForm.AlertMsgForeColorBrush = _mainForm.GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Alert Message", "ForegroundColor"));

            // The "All" brushes read the same "View" entries as the two local brushes above, but
            // through separate GetColorBrush calls.
            _mainForm.AllMsgBackColorBrush = _mainForm.GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "View", "BackgroundColor"));
            _mainForm.AllMsgForeColorBrush = _mainForm.GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "View", "ForegroundColor"));

            // These buy, sell, cancelled and traded entries have foreground brushes only, with no
            // background.
            _mainForm.msgBarBuyForeColorBrush = _mainForm.GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Buy Messages", "ForegroundColor"));
            _mainForm.msgBarSellForeColorBrush = _mainForm.GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Sell Messages", "ForegroundColor"));
            _mainForm.msgBarBuyCancelledBrush = _mainForm.GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Buy Cancelled Order", "ForegroundColor"));
            _mainForm.msgBarSellCancelledBrush = _mainForm.GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Sell Cancelled Order", "ForegroundColor"));
            _mainForm.msgBarBuyTradedBrush = _mainForm.GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Buy Trade", "ForegroundColor"));
            _mainForm.msgBarSellTradedBrush = _mainForm.GetColorBrush(CustomizeUserInterface.GetColor("MessageBarAll", "Sell Trade", "ForegroundColor"));

            // The message font is read as a WinForms System.Drawing.Font and then converted for
            // the WPF lists: the family by name, the size to device-independent pixels, and the
            // weight from the style name.
            FontFamily msgFont = new FontFamily(CustomizeUserInterface.GetFont("MessageBarAll").Name);
            // For example, a 9 pt font gives 9 × 96 / 72 = 12 device-independent pixels for
            // FontSize.
            System.Drawing.Font myFont = CustomizeUserInterface.GetFont("MessageBarAll");
            // The size is converted from points to device-independent pixels.
            double msgFontSize = Convert.ToDouble(myFont.SizeInPoints) * 96.0 / 72.0;

            // The broadcast, order/trade and system lists get the view colours and font here. The
            // admin, alert and exchange lists get the same settings after the colour values below.
            _mainForm.ucBroadcastMessage.lstStatusMsg.Background = viewBackBrush;
            _mainForm.ucBroadcastMessage.lstStatusMsg.Foreground = viewForeBrush;
            _mainForm.ucOrderTradeMessage.lstStatusMsg.Background = viewBackBrush;
            _mainForm.ucOrderTradeMessage.lstStatusMsg.Foreground = viewForeBrush;
            _mainForm.ucSystemMessage.lstStatusMsg.Background = viewBackBrush;
            _mainForm.ucSystemMessage.lstStatusMsg.Foreground = viewForeBrush;

            _mainForm.ucBroadcastMessage.lstStatusMsg.FontFamily = msgFont;
            _mainForm.ucBroadcastMessage.lstStatusMsg.FontSize = msgFontSize;
            // GetFontStyle is given the FontStyle enum's text. Because FontStyle is a flags enum,
            // combined styles come through comma-separated, such as "Bold, Italic".
            _mainForm.ucBroadcastMessage.lstStatusMsg.FontWeight = _mainForm.GetFontStyle(myFont.Style.ToString());
            _mainForm.ucOrderTradeMessage.lstStatusMsg.FontFamily = msgFont;
            _mainForm.ucOrderTradeMessage.lstStatusMsg.FontSize = msgFontSize;
            _mainForm.ucOrderTradeMessage.lstStatusMsg.FontWeight = _mainForm.GetFontStyle(myFont.Style.ToString());
            _mainForm.ucSystemMessage.lstStatusMsg.FontFamily = msgFont;
            _mainForm.ucSystemMessage.lstStatusMsg.FontSize = msgFontSize;
            _mainForm.ucSystemMessage.lstStatusMsg.FontWeight = _mainForm.GetFontStyle(myFont.Style.ToString());

            // Plain colour values for the same categories are kept on the form alongside the
            // brushes set above.
            _mainForm.msgBarBuyForeColor = CustomizeUserInterface.GetColor("MessageBarAll", "Buy Messages", "ForegroundColor");
            _mainForm.msgBarSellForeColor = CustomizeUserInterface.GetColor("MessageBarAll", "Sell Messages", "ForegroundColor");
            _mainForm.msgBarBuyCancelled = CustomizeUserInterface.GetColor("MessageBarAll", "Buy Cancelled Order", "ForegroundColor");
            _mainForm.msgBarSellCancelled = CustomizeUserInterface.GetColor("MessageBarAll", "Sell Cancelled Order", "ForegroundColor");

            _mainForm.msgBarBuyTraded = CustomizeUserInterface.GetColor("MessageBarAll", "Buy Messages", "ForegroundColor");
            _mainForm.msgBarSellTraded = CustomizeUserInterface.GetColor("MessageBarAll", "Sell Messages", "ForegroundColor");
            _mainForm.msgBarBuyTraded = CustomizeUserInterface.GetColor("MessageBarAll", "Buy Trade", "ForegroundColor");
            _mainForm.msgBarSellTraded = CustomizeUserInterface.GetColor("MessageBarAll", "Sell Trade", "ForegroundColor");

            // The foreground colours of the four system-level categories are stored as plain
            // colours too.
            _mainForm.msgBarExchangeMsg = CustomizeUserInterface.GetColor("MessageBarAll", "Exchange Message", "ForegroundColor");
            _mainForm.msgBarAlertMsg = CustomizeUserInterface.GetColor("MessageBarAll", "Alert Message", "ForegroundColor");
            _mainForm.msgBarAdminMsg = CustomizeUserInterface.GetColor("MessageBarAll", "Admin Message", "ForegroundColor");
            _mainForm.msgBarSystemMsg = CustomizeUserInterface.GetColor("MessageBarAll", "System Message", "ForegroundColor");

            // The admin, alert and exchange lists get the same shared brushes, font family, size
            // and weight as the first three lists.
            _mainForm.ucAdminMessage.lstStatusMsg.Background = viewBackBrush;
            _mainForm.ucAdminMessage.lstStatusMsg.Foreground = viewForeBrush;
            _mainForm.ucAdminMessage.lstStatusMsg.FontFamily = msgFont;
            _mainForm.ucAdminMessage.lstStatusMsg.FontSize = msgFontSize;
            _mainForm.ucAdminMessage.lstStatusMsg.FontWeight = _mainForm.GetFontStyle(myFont.Style.ToString());

            _mainForm.ucAlertMessage.lstStatusMsg.Background = viewBackBrush;
            _mainForm.ucAlertMessage.lstStatusMsg.Foreground = viewForeBrush;
            _mainForm.ucAlertMessage.lstStatusMsg.FontFamily = msgFont;
            _mainForm.ucAlertMessage.lstStatusMsg.FontSize = msgFontSize;
            _mainForm.ucAlertMessage.lstStatusMsg.FontWeight = _mainForm.GetFontStyle(myFont.Style.ToString());

            _mainForm.ucExchangeMessage.lstStatusMsg.Background = viewBackBrush;
            _mainForm.ucExchangeMessage.lstStatusMsg.Foreground = viewForeBrush;
            _mainForm.ucExchangeMessage.lstStatusMsg.FontFamily = msgFont;
            _mainForm.ucExchangeMessage.lstStatusMsg.FontSize = msgFontSize;
            _mainForm.ucExchangeMessage.lstStatusMsg.FontWeight = _mainForm.GetFontStyle(myFont.Style.ToString());
        }

        /// <summary>
        /// Handles a scrip picked in the security toolbar. Every value is upper-cased, sent to the
        /// active MDI child according to that child's Name or type, and then also sent to the depth
        /// window and depth panel when they are open.
        /// </summary>
        private void securityToolbar1_FetchValues(string srcName, string scripCode, string umcCode, string shortName, string longName)
        {
            try
            {
                // With no active MDI child nothing happens, including the market depth updates
                // below.
                if (_mainForm.ActiveMdiChild != null)
                {
                    // The MarketPicture test is a separate if, outside the else-if chain that
                    // follows, so a MarketPicture child still goes on to the remaining tests.
                    if (_mainForm.ActiveMdiChild.Name.Equals("MarketPicture"))
                        ((MarketPicture)_mainForm.ActiveMdiChild).AddScrip(srcName.ToUpper(), scripCode.ToUpper(), umcCode.ToUpper(), shortName.ToUpper(), longName.ToUpper());
                    if (_mainForm.ActiveMdiChild.Name.Equals("AdvanceMarketPicture"))
                        ((AdvanceMarketPicture)_mainForm.ActiveMdiChild).AddScrip(srcName.ToUpper(), scripCode.ToUpper(), umcCode.ToUpper(), shortName.ToUpper(), longName.ToUpper());
                    else if (_mainForm.ActiveMdiChild.Name.Equals("TradesForm"))
                        ((TradesForm)_mainForm.ActiveMdiChild).SetFilterfromSecurity(srcName.ToUpper(), scripCode.ToUpper(), umcCode.ToUpper());
                    else if (_mainForm.ActiveMdiChild.Name.Equals("OrdersBookForm"))
                        ((OrdersBookForm)_mainForm.ActiveMdiChild).SetFilterfromSecurity(srcName.ToUpper(), scripCode.ToUpper(), umcCode.ToUpper());
                    else if (_mainForm.ActiveMdiChild is Framework.Interfaces.ISecurityToolbar && !_mainForm.ActiveMdiChild.Text.Contains("Chart"))
                        ((Framework.Interfaces.ISecurityToolbar)_mainForm.ActiveMdiChild).AddScrip(srcName.ToUpper(), scripCode.ToUpper(), umcCode.ToUpper(), shortName.ToUpper(), longName.ToUpper());
                    else if (_mainForm.ActiveMdiChild.Name.Equals("MarketWatchContainer"))
                    {
                        // i follows the position of ct in Controls, so the same control can be
                        // cast to TabControl through Controls[i].
                        int i = 0;
                        foreach (Control ct in ((MarketWatchContainer)_mainForm.ActiveMdiChild).Controls)
                        {
                            // Only the first control named "tabMarketWatch" is used, because the
                            // loop breaks after it whether or not a tab is selected. The scrip
                            // goes to the MarketWatchForm that is the first control on the
                            // selected tab page.
                            if (ct != null && ct.Name.Equals("tabMarketWatch"))
                            {
                                if (((TabControl)((MarketWatchContainer)_mainForm.ActiveMdiChild).Controls[i]).SelectedTab == null)
                                    break;
                                else
                                    ((MarketWatchForm)((TabControl)((MarketWatchContainer)_mainForm.ActiveMdiChild).Controls[i]).SelectedTab.Controls[0]).AddScrip(srcName.ToUpper(), scripCode.ToUpper(), umcCode.ToUpper(), shortName.ToUpper(), longName.ToUpper());
                                break;
                            }
                            i++;
                        }
                    }
                    // The market depth window, when it exists and is not disposed, also gets the
                    // scrip with an empty last argument, whatever type the active child is.
                    if (MDepth != null && !MDepth.IsDisposed)
                    {
                        MDepth.AddScrip(srcName.ToUpper(), scripCode.ToUpper(), umcCode.ToUpper(), shortName.ToUpper(), longName.ToUpper(), "");
                        // The depth name label is hidden when the first message tab page has empty
                        // text.
                        if (_mainForm.tabMessages.TabPages[0].Text.Equals(string.Empty))
                        {
                            _mainForm.lblMDepthName.Visible = false;
                        }

                    }
                    // The main form's own depth panel, when visible, gets the scrip through the
                    // form's AddScrip.
                    if (_mainForm.pnlMdepth.Visible)
                    {
                        _mainForm.AddScrip(srcName.ToUpper(), scripCode.ToUpper(), umcCode.ToUpper(), shortName.ToUpper(), longName.ToUpper(), "");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors such as a failed cast are logged with the method name and not rethrown,
                // so the toolbar event returns normally.
                FileLogger.logMessage("securityToolbar1_FetchValues : " + ex.Message);
            }
        }


        /// <summary>
        /// Makes sure an index view form exists and then shows it through the startup path
        /// (fromClickCommand false), which also loads the default workspace.
        /// </summary>
        internal void GetIndexViewToolStrip()
        {
            if (_indexView == null)
            {
                _indexView = new IndexViewForm();
                _indexView.ShowInTaskbar = false;
            }
            else
            {
                // The test is by type, so any open IndexViewForm, not only _indexView, makes this
                // return without showing the form or loading the workspace again.
                foreach (Form frmClose in Application.OpenForms)
                {
                    if (frmClose is IndexViewForm)
                    { return; }
                }
                // A held form that is no longer open is replaced by a new one rather than shown
                // again.
                _indexView = new IndexViewForm();
                _indexView.ShowInTaskbar = false;
            }

            showindexForm(_indexView, false);
        }

        /// <summary>
        /// Called off the UI thread, it queues itself on the status bar's thread with BeginInvoke
        /// and returns at once, and the queued call does the query.
        /// </summary>
        public void SetNVStatusBar()
        {
            if (_mainForm.statusBarAdv1.InvokeRequired)
            {
                _mainForm.statusBarAdv1.BeginInvoke(new setMsgStatusBar(SetNVStatusBar));
                return;
            }
            string sClientID = string.Empty;
            using (TradesDAL tradesDAL = new TradesDAL())
            {
                // When the trading source setting is "7", net values are requested with the client
                // "ALL"; otherwise they are requested for the logged-in dealer's client code.
                if (ConfigurationService.getTradingSource().Equals("7"))
                    sClientID = "ALL";
                else
                    sClientID = EltaDorApplication.DealerInfo.ClientCode;
                // The result table is passed to setStatusBarNV inside the using block, so this
                // runs before the DAL object is disposed.
                DataTable dtSNSum = tradesDAL.getSelfNetValueALLExchange("ALL", sClientID);
                setStatusBarNV(dtSNSum);
            }
        }

        /// <summary>
        /// To Show the ProfilePicture form as per the settings in the 'Tools' menu
        /// </summary>
        /// <param name="frmShow">The "ProfilePicture" form.</param>
        /// <param name="fromClickCommand">Passed on when the call is marshalled to the UI thread.</param>
        public void showProfilePictureForm(Form frmShow, bool fromClickCommand)
        {
            try
            {
                // Only a ProfilePicture form is shown. Off the UI thread the call is re-run
                // synchronously with Invoke using the same arguments; fromClickCommand is only
                // passed through.
                if (frmShow is ProfilePicture)
                {
                    if (_mainForm.InvokeRequired)
                    {
                        showForm d = new showForm(showProfilePictureForm);
                        _mainForm.Invoke(d, new object[] { frmShow, fromClickCommand });
                    }
                    else
                    {
                        // The form is shown modeless and owned by the main form, not as an MDI
                        // child. Before it is shown, the user field is cleared and the image
                        // hidden.
                        frmShow.ShowInTaskbar = false;
                        frmShow.MdiParent = null;
                        frmShow.BringToFront();
                        frmShow.TopMost = false;
                        _profilepicture.txtuser.Text = string.Empty;
                        _profilepicture.pbProfileImage.Visible = false;
                        frmShow.Show(_mainForm);
                    }
                }

                // This check sits outside the type test and the thread branch, so it runs on every
                // call. When the preference is on, it shows again the image that was hidden above.
                if (PreferencesController.ShowProfilePicture)
                {
                    _profilepicture.pbProfileImage.Visible = true;
                }


            }
            catch (Exception ex)
            {
                // Errors are logged with the method name and not rethrown.
                FileLogger.logMessage("ShowProfilePicture : " + ex.Message);
            }
        }

        /// <summary>
        /// To Show the IndexView form as per the settings in the 'Tools' menu
        /// </summary>
        /// <param name="frmShow">The "IndexViewForm" form.</param>
        /// <param name="fromClickCommand">true if IndexView has to be shown when user clicks it from 'Tools' menu and not because of default settings.</param>
        public void showindexForm(Form frmShow, bool fromClickCommand)
        {
            try
            {
                // Only an IndexViewForm is handled. Off the UI thread, Invoke re-runs this method
                // synchronously with the same arguments.
                if (frmShow is IndexViewForm)
                {
                    if (_mainForm.InvokeRequired)
                    {
                        showForm d = new showForm(showindexForm);
                        _mainForm.Invoke(d, new object[] { frmShow, fromClickCommand });
                    }
                    else if (!fromClickCommand)
                    {
                        // On the startup path the form is shown only when the main form is not
                        // minimized, but the workspace loading below runs either way.
                        if (_mainForm.WindowState != FormWindowState.Minimized)
                        {
                            frmShow.MdiParent = null;
                            frmShow.BringToFront();
                            // When the preference is on, the form is TopMost and shown without an
                            // owner. Otherwise it is shown owned by the main form, which keeps it
                            // above the main form only.
                            if (PreferencesController.IsIndexViewAboveAll)
                            {
                                frmShow.TopMost = true;
                                frmShow.Show();
                            }
                            else
                            {
                                frmShow.TopMost = false;
                                frmShow.Show(_mainForm);
                            }
                        }

                        // A workspace is loaded only when a default workspace name is set. Its
                        // file path is WorkSpacePath, a backslash, and that name.
                        if (!string.IsNullOrEmpty(PreferencesController.DefaultWorkSpace))
                        {
                            String sWSPath = ConfigurationService.WorkSpacePath + @"\" + PreferencesController.DefaultWorkSpace;
                            Dictionary<string, bool> fillDownload = null;
                            ArrayList loadDefaultWS;
                            // The server-side workspace is used only when both server-side
                            // preferences are on. Otherwise it is read from the file under
                            // WorkSpacePath. A failed server fetch (logged by GetWorkSpace) loads
                            // no workspace, so a market watch still opens below.
                            if (PreferencesController.SaveServerSideWorkSpace && PreferencesController.SaveServerSideAllPortfolioOfWorkSpace)
                            {
                                try { loadDefaultWS = GetWorkSpace(); }
                                catch { loadDefaultWS = new ArrayList(); }
                            }
                            else
                                loadDefaultWS = CommonUtility.LoadDefaultWorkspace(sWSPath, _mainForm);

                            // On full download only market watch and market picture forms are loaded here
                            ArrayList data = new ArrayList();
                            // On full download only entries with a non-null table whose FormType
                            // is MarketWatchForm or MarketPicture are kept. For example,
                            // [MarketWatchForm, TradesForm, MarketPicture] keeps the first and
                            // third, and LoadReportWorkSpace takes the complement. Otherwise the
                            // whole list, including entries with null tables, is loaded.
                            if (ConfigurationService.IsFullDownload)
                            {
                                if (loadDefaultWS.Count > 0)
                                {
                                    for (int i = 0; i < loadDefaultWS.Count; i++)
                                    {
                                        WorkspaceDetails wsDetails = (WorkspaceDetails)loadDefaultWS[i];
                                        if (wsDetails.WorkspaceTable != null)
                                        {
                                            if (wsDetails.FormType.Equals("MarketWatchForm") || wsDetails.FormType.Equals("MarketPicture"))
                                                data.Add(loadDefaultWS[i]);
                                            else
                                                continue;
                                        }
                                    }
                                }
                            }
                            else
                                data = loadDefaultWS;
                            // LoadWorkSpace returns a dictionary, which updates the workspace tool
                            // strip menu only when it has entries.
                            fillDownload = LoadWorkSpace(data);
                            if (fillDownload != null && fillDownload.Count > 0)
                                WorkSpaceForToolStripMenu(fillDownload);
                            // Open a market watch when none was loaded from the workspace
                            if (_MktWatchForm == null || _MktWatchForm.MWCount == 0)
                            {
                                // This runs only inside the workspace branch, so with no default
                                // workspace name no market watch is opened here.
                                _MktWatchForm = new MarketWatchForm();
                                _MktWatchForm.ShowMe(_mainForm);
                            }
                        }
                    }
                    else
                    {
                        // The click path shows the form in the same way even when the main form is
                        // minimized, and loads no workspace.
                        frmShow.MdiParent = null;
                        frmShow.BringToFront();
                        if (PreferencesController.IsIndexViewAboveAll)
                        {
                            frmShow.TopMost = true;
                            frmShow.Show();
                        }
                        else
                        {
                            frmShow.TopMost = false;
                            frmShow.Show(_mainForm);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors, including those from workspace loading, are logged and not rethrown, so
                // the startup path ends quietly.
                FileLogger.logMessage("showindexForm : " + ex.Message);
            }
        }

        /// <summary>
        /// Loads the default workspace's entries other than market watch and market picture, the
        /// complement of the full-download filter in showindexForm. Off the UI thread it queues
        /// itself with BeginInvoke and returns without waiting.
        /// </summary>
        public void LoadReportWorkSpace()
        {
            try
            {
                if (_mainForm.InvokeRequired)
                {
                    LoggedOut d = LoadReportWorkSpace;
                    _mainForm.BeginInvoke(d);
                }
                else
                {
                    if (!string.IsNullOrEmpty(PreferencesController.DefaultWorkSpace))
                    {
                        string sWSPath = ConfigurationService.WorkSpacePath + @"\" + PreferencesController.DefaultWorkSpace;
                        Dictionary<string, bool> fillDownload = null;
                        // Create Saved Report logic
                        ArrayList data = new ArrayList();
                        ArrayList reportWorkspaces;
                        // The server source is used when both server-side preferences are on.
                        // Unlike in showindexForm, a GetWorkSpace exception here reaches the outer
                        // catch, so nothing is loaded. The file path instead goes through
                        // LoadDefaultReportWorkspace.
                        if (PreferencesController.SaveServerSideWorkSpace && PreferencesController.SaveServerSideAllPortfolioOfWorkSpace)
                            reportWorkspaces = GetWorkSpace();
                        else
                            reportWorkspaces = CommonUtility.LoadDefaultReportWorkspace(sWSPath, _mainForm);

                        if (reportWorkspaces.Count > 0)
                        {
                            for (int i = 0; i < reportWorkspaces.Count; i++)
                            {
                                WorkspaceDetails wsDetails = (WorkspaceDetails)reportWorkspaces[i];
                                if (wsDetails.WorkspaceTable != null)
                                {
                                    // Entries with a null table are skipped. For example,
                                    // [MarketWatchForm, TradesForm, OrdersBookForm] keeps the last
                                    // two.
                                    if ((!wsDetails.FormType.Equals("MarketWatchForm")) && (!wsDetails.FormType.Equals("MarketPicture")))
                                        data.Add(reportWorkspaces[i]);
                                    else
                                        continue;
                                }
                            }
                        }
                        // LoadWorkSpace is called only when at least one entry remains after
                        // filtering.
                        if (data.Count > 0)
                        {
                            fillDownload = LoadWorkSpace(data);
                            if (fillDownload != null && fillDownload.Count > 0)
                                WorkSpaceForToolStripMenu(fillDownload);
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                // Errors are logged with the method name and not rethrown.
                FileLogger.logMessage("LoadReportWorkSpace : " + ex.Message);
            }
        }


    }
}
