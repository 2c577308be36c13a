/*
 * Finishes the main window's side of login, relogin and report or master downloads. After a
 * download it moves onto the UI thread, turns on feed preferences, loads the menu once, reconnects
 * the data feed when needed and sets the status line. Several methods call themselves again
 * through Invoke or BeginInvoke when called from a worker thread, so their form work runs on the
 * form's own thread. Shared flags such as _loadMenu, DOWNLOAD_COMPLETE,
 * ConfigurationService._logintime and IsOpenwindowatlogintime let one-time steps run once, and
 * later calls skip them. Broadcast, order and alert text is queued by displayBroadCastMessages and
 * taken off the queue by an endless loop in startProcessingDisplayMessage, which routes each
 * message by its content.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Concurrent;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.DAL;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.File;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Controllers;
using Syncfusion.Windows.Forms;

namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// Contains all the logics for MainForm
    /// </summary>
    internal partial class MainFormController : IMainController
    {
        /// <summary>
        /// Closes every MDI child first, so no open window keeps working from the old menu. It then
        /// reads the menu XML again and rebuilds the menu with loadMenu, so the newly applied
        /// shortcut keys take effect.
        /// </summary>
        public void ReloadMenuAfterShortcutKeyApply()
        {
            foreach (Form frm in _mainForm.MdiChildren)
            {
                frm.Close();
            }
            loadMenuXML();
            loadMenu();
        }

        /// <summary>
        /// Refreshes the security toolbar for the current dealer's client type. When called off the
        /// UI thread, it calls itself again through a blocking Invoke, reusing the parameterless
        /// dreloadMenusAfterDownload delegate type. Any error while refilling is swallowed.
        /// </summary>
        private void rebindSecurityToolbarAfterDownload()
        {
            if (_mainForm.InvokeRequired)
            {
                dreloadMenusAfterDownload del = new dreloadMenusAfterDownload(rebindSecurityToolbarAfterDownload);
                _mainForm.Invoke(del, null);
            }
            else
            {
                try
                {
                    // DealerType is assigned before PopulateDataSet, so the toolbar is filled for
                    // the client type now in effect.
                    _mainForm.securityToolbar1.DealerType = EltaDorApplication.DealerInfo.ClientType;
                    _mainForm.securityToolbar1.PopulateDataSet();
                }
                catch { }
            }
        }

        /// <summary>
        /// Does anything only when the trade controller marks the call as coming from the download
        /// report form. It closes the owned DownloadReportForm and sets _downLoadReport.CanDownload
        /// to true, then walks the MDI children and closes the ones that belong to the reports that
        /// were downloaded. Any exception ends the sweep silently.
        /// </summary>
        public void CloseReportRelatedForm()
        {
            try
            {
                if (EltaDorApplication.TradeController.IsFromDownloadReportForm)
                {
                    foreach (Form f1 in _mainForm.OwnedForms)
                    {
                        if (f1 is DownloadReportForm)
                        {
                            _downLoadReport.CanDownload = true;
                            f1.Close();
                            break;
                        }
                    }
                    foreach (Form frm in _mainForm.MdiChildren)
                    {
                        if (_downLoadReport != null)
                        {
                            // formcount() is called once for each MDI child. Its keys are compared
                            // both with report names such as "Trade" and directly with each form's
                            // Name. The bool[] values are not read here.
                            Dictionary<string, bool[]> dRptExtProp = _downLoadReport.formcount();
                            if (dRptExtProp.ContainsKey("DealerClientMap"))
                            {
                                // When the dealer-client mapping was downloaded, the equity,
                                // derivative and commodity order entry windows are all closed,
                                // before the name checks below.
                                if (frm is OrderEntry || frm is DerivativeOrderEntry || frm is CommodityOrderEntryForm)
                                {
                                    frm.Close();
                                }
                            }
                            // Market watch, its container and the graph window are never closed by
                            // this pass. Any other form closes when its Name is a key, when it is
                            // ClientDashboard, or when it matches one of the report-to-form pairs
                            // below. For example, key "Trade" closes "TradesForm", and key
                            // "NetPosition" closes both CombinedNetPositionForm and
                            // MyNetPositionReport.
                            if (!(frm is MarketWatchForm || frm is MarketWatchContainer
                                || frm is GraphIt))
                            {
                                if ((EltaDorApplication.TradeController.IsFromDownloadReportForm &&
                                    dRptExtProp.ContainsKey(frm.Name)) || frm.Name.Equals("ClientDashboard")
                                    || (dRptExtProp.ContainsKey("Trade") && frm.Name.Equals("TradesForm"))
                                    || (dRptExtProp.ContainsKey("OrderHistory") && frm.Name.Equals("OrdersBookForm"))
                                    || (dRptExtProp.ContainsKey("OrderHistory") && frm.Name.Equals("OrdersBookForm"))
                                    || ((dRptExtProp.ContainsKey("NetPositionToday") || dRptExtProp.ContainsKey("SelfNetPosition")) && frm.Name.Equals("NetPositionIntegratedForm"))
                                    || (dRptExtProp.ContainsKey("TradeModifyLog") && frm.Name.Equals("TradeHistoryDetailsForm"))
                                    || (dRptExtProp.ContainsKey("ClientMargin") && frm.Name.Equals("ClientMarginReportForm"))
                                    || (dRptExtProp.ContainsKey("Obligation") && frm.Name.Equals("ObligationReportForm"))
                                    || (dRptExtProp.ContainsKey("OrderHistory") && frm.Name.Equals("OrderHistoryDetailsForm"))
                                    || (dRptExtProp.ContainsKey("DealerClientMap") && frm.Name.Equals("ClientGroupCreation"))
                                    || (dRptExtProp.ContainsKey("DPHoldingReport") && frm.Name.Equals("SquareOffWindow"))
                                    || (dRptExtProp.ContainsKey("NetPositionToday") && frm.Name.Equals("CombinedNetPositionForm"))
                                        || (dRptExtProp.ContainsKey("NetPosition") && frm.Name.Equals("CombinedNetPositionForm"))
                                        || (dRptExtProp.ContainsKey("NetPosition") && frm.Name.Equals("MyNetPositionReport")))
                                {
                                    frm.Close();
                                }
                            }
                        }
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes in two sweeps. First every MDI child goes except market watch, its container, the
        /// graph window and the relogin popup. Then every other open form goes except the main
        /// form, the index view and the same kept kinds. An exception stops the sweep without a
        /// report, leaving any remaining forms open.
        /// </summary>
        public void CloseReportAfterTradingServerReconnect()
        {
            try
            {
                foreach (Form frm in _mainForm.MdiChildren)
                {
                    if (!(frm is MarketWatchForm || frm is MarketWatchContainer
                        || frm is GraphIt || frm is ReloginMessagePopper))
                    {
                        frm.Close();
                    }
                }
                // The loop runs over a copy of Application.OpenForms, because Close() changes the
                // collection.
                foreach (Form form in new ArrayList(Application.OpenForms))
                {
                    if (!(form is MainForm || form is EltaDor.UI.Forms.View.IndexViewForm || form is MarketWatchForm
                        || form is MarketWatchContainer || form is GraphIt || form is ReloginMessagePopper))
                    {
                        form.Close();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves onto the UI thread with a blocking Invoke, then runs the reconnect sweep. A
        /// profile swap therefore leaves open the same set of windows as a trading server
        /// reconnect.
        /// </summary>
        public void CloseChildFormProfileSwap()
        {
            try
            {
                if (_mainForm.InvokeRequired)
                {
                    dCloseChildFormSwapProfile del = new dCloseChildFormSwapProfile(CloseChildFormProfileSwap);
                    _mainForm.Invoke(del, null);
                }
                else
                {
                    CloseReportAfterTradingServerReconnect();
                }
            }
            catch { }
        }

        /// <summary>
        /// Main handler after a download completes, always run on the UI thread. On a first login
        /// it forces the feed preferences on. It then branches on trading source and action,
        /// enables the main form, logs the login and writes the status line. The finally block
        /// re-enables the form even when a step throws.
        /// </summary>
        private void reloadMenusAfterDownload()
        {
            try
            {
                if (_mainForm.InvokeRequired)
                {
                    dreloadMenusAfterDownload del = new dreloadMenusAfterDownload(reloadMenusAfterDownload);
                    _mainForm.Invoke(del, null);
                }
                else
                {
                    // Skipped during relogin. The three flags are set both in
                    // PreferencesController and in ConfigurationService. A single UPDATE saves
                    // them as 1 in the preferences table, so they keep their value after a
                    // restart. The whole block runs only while IsAsciiFeedStructure is false, so
                    // once the switch is made the database write is not repeated.
                    if (!EltaDorApplication.DealerInfo.IsRelogin)
                    {
                        try
                        {
                            if (!PreferencesController.IsAsciiFeedStructure)
                            {
                                PreferencesController.IsAsciiFeedStructure = true;
                                ConfigurationService.IsAsciiFeedStructure = true;
                                PreferencesController.IsHistoryPacketFromService = true;
                                ConfigurationService.IsHistoryPacketFromService = true;
                                PreferencesController.IsDepthHistoryPacketFromService = true;
                                ConfigurationService.IsDepthHistoryPacketFromService = true;
                                using (PreferencesDAL preferencesDAL = new PreferencesDAL())
                                {
                                    preferencesDAL.UpdateMktOpenWithTab("update preferencessetting set PreferenceValue=1 where PreferenceType='generalpreferences' and PreferenceKey in('IsAsciiFeedStructure','IsHistoryPacketFromService','IsDepthHistoryPacketFromService');");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure here is only logged; the rest of the handler still runs.
                            ErrorLogger.HandleError("IsAsciiFeedPacket: ", ex, " New Feed Structure apply.");
                        }
                    }
                    // Trading source "6": the download is marked complete. A report download made
                    // for client type "A" with a non-empty active client only closes the download
                    // report dialog. Every other case goes on to finish the login screens.
                    if (ConfigurationService.getTradingSource().Trim().Equals("6"))
                    {
                        DOWNLOAD_COMPLETE = "TRUE";
                        if (EltaDorApplication.TradeController.IsFromDownloadReportForm &&
                            EltaDorApplication.DealerInfo.ClientType.Equals("A")
                            && !EltaDorApplication.DealerInfo.ActiveClient.Equals(""))
                        {
                            foreach (Form f1 in _mainForm.OwnedForms)
                            {
                                if (f1 is DownloadReportForm)
                                {
                                    _downLoadReport.CanDownload = true;
                                    f1.Close();
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // The toolbar is refilled only while the login form still exists and
                            // this is not a relogin.
                            if (!(login == null || login.IsDisposed) && !EltaDorApplication.DealerInfo.IsRelogin)
                            {
                                _mainForm.securityToolbar1.DealerType = EltaDorApplication.DealerInfo.ClientType;
                                _mainForm.securityToolbar1.PopulateDataSet();
                            }

                            // _loadMenu makes closing the logon form and loading the menu happen
                            // once for this controller; later downloads skip both.
                            if (!_loadMenu)
                            {
                                foreach (Form f1 in _mainForm.OwnedForms)
                                {
                                    if (f1 is LogOnForm)
                                    {
                                        f1.Close();
                                        break;
                                    }
                                }
                                loadMenu();
                                _loadMenu = true;
                            }
                            // After a master download, the first owned DownloadMasters form is
                            // closed and the search stops.
                            if (EltaDorApplication.TradeController.IsFromDownloadMasterForm)
                            {
                                foreach (Form f1 in _mainForm.OwnedForms)
                                {
                                    if (f1 is DownloadMasters)
                                    {
                                        f1.Close();
                                        break;
                                    }
                                }
                            }

                            // To establish feed connection because after changing active client the IsFeedConnected is false.
                            if (!EltaDorApplication.TradeController.IsFromDownloadMasterForm &&
                                !ConfigurationService.IsFeedConnected && !EltaDorApplication.DealerInfo.IsRelogin)
                            {
                                // Reconnects only when the call did not come from a master
                                // download, the feed is not connected, and this is not a relogin.
                                // A null or empty server details table skips the reconnect.
                                // Otherwise any existing DataFeed is disconnected before
                                // ConnectToDFC opens a new connection. It uses the dealer's user
                                // ID and password and the ServerIPAddress and ServerPortNumber
                                // entries.
                                Hashtable htServerDetails = ConfigurationService.GetServerDetails();
                                if (htServerDetails != null && htServerDetails.Count > 0)
                                {
                                    if (EltaDorApplication.DataFeed != null)
                                    {
                                        EltaDorApplication.DataFeed.disconnect();
                                    }
                                    EltaDorApplication.ConnectToDFC(EltaDorApplication.DealerInfo.UserID,
                                        EltaDorApplication.DealerInfo.Password, htServerDetails["ServerIPAddress"].ToString()
                                        , htServerDetails["ServerPortNumber"].ToString());
                                }
                            }
                            // A new market watch opens only when no default workspace is set and
                            // there is either no market watch form or one with MWCount of zero.
                            if (string.IsNullOrEmpty(PreferencesController.DefaultWorkSpace) && (_MktWatchForm == null || _MktWatchForm.MWCount == 0))
                            {
                                _MktWatchForm = new MarketWatchForm();
                                _MktWatchForm.ShowMe(_mainForm);
                            }
                        }
                    }
                    else if (ConfigurationService.getTradingSource().Trim().Equals("7")
                        && EltaDorApplication.DealerInfo.Action.ToUpper().Trim().Equals("TRADEPASSWORD"))
                    {
                        // Trading source "7" with action TRADEPASSWORD (trimmed, any case) runs
                        // the same completion steps as source "6". It has no report-download
                        // branch and does not close the logon form here.
                        DOWNLOAD_COMPLETE = "TRUE";
                        if (!(login == null || login.IsDisposed) && !EltaDorApplication.DealerInfo.IsRelogin)
                        {
                            _mainForm.securityToolbar1.DealerType = EltaDorApplication.DealerInfo.ClientType;
                            _mainForm.securityToolbar1.PopulateDataSet();
                        }

                        if (!_loadMenu)
                        {
                            loadMenu();
                            _loadMenu = true;
                        }
                        if (EltaDorApplication.TradeController.IsFromDownloadMasterForm)
                        {
                            foreach (Form f1 in _mainForm.OwnedForms)
                            {
                                if (f1 is DownloadMasters)
                                {
                                    f1.Close();
                                    break;
                                }
                            }
                        }

                        // To establish feed connection because after changing active client the IsFeedConnected is false.
                        if (!EltaDorApplication.TradeController.IsFromDownloadMasterForm &&
                            !ConfigurationService.IsFeedConnected && !EltaDorApplication.DealerInfo.IsRelogin)
                        {
                            // The splash completion flag is set before connecting the feed and
                            // again at the end of this branch, so it ends up true whichever path
                            // ran.
                            FTSplashForm.isLoginProcessCompleted = true;
                            Hashtable htServerDetails = ConfigurationService.GetServerDetails();
                            if (htServerDetails != null && htServerDetails.Count > 0)
                            {
                                if (EltaDorApplication.DataFeed != null)
                                {
                                    EltaDorApplication.DataFeed.disconnect();
                                }
                                EltaDorApplication.ConnectToDFC(EltaDorApplication.DealerInfo.UserID,
                                    EltaDorApplication.DealerInfo.Password, htServerDetails["ServerIPAddress"].ToString()
                                    , htServerDetails["ServerPortNumber"].ToString());
                            }
                        }
                        // The market watch opens here only when IsOpenwindowatlogintime is false.
                        // When that flag is true, LoginProcess opens the market watch and tiles
                        // the windows instead.
                        if (!ConfigurationService.IsOpenwindowatlogintime && string.IsNullOrEmpty(PreferencesController.DefaultWorkSpace))
                        {
                            if (_MktWatchForm == null || _MktWatchForm.MWCount == 0)
                            {
                                _MktWatchForm = new MarketWatchForm();
                                _MktWatchForm.ShowMe(_mainForm);
                            }
                        }
                        FTSplashForm.isLoginProcessCompleted = true;
                    }
                    else if (ConfigurationService.getTradingSource().Trim().Equals("7")
                        && EltaDorApplication.DealerInfo.IsExplicitReLogin && !(login == null || login.IsDisposed) && !EltaDorApplication.DealerInfo.IsRelogin)
                    {
                        // Source "7" explicit relogin: runs only while the login form is alive and
                        // IsRelogin is false, and it refreshes just the toolbar.
                        _mainForm.securityToolbar1.DealerType = EltaDorApplication.DealerInfo.ClientType;
                        _mainForm.securityToolbar1.PopulateDataSet();
                    }
                    // Reached after every branch, including when no trading-source branch matched.
                    EnableMainForm(true);
                    // The logged-in event is recorded only for a real login, not after a report or
                    // master download.
                    if (!EltaDorApplication.TradeController.IsFromDownloadReportForm && !EltaDorApplication.TradeController.IsFromDownloadMasterForm)
                    {
                        EltaDorApplication.EventLogger.CreateLoggedInLog();
                    }

                    // Status line choice: pending report properties show "Report Download in
                    // process". A user logged in as their own client shows "code: name". A dealer
                    // acting for a client shows "user(code): name". For example, UserID "D01",
                    // ClientCode "C42" and ClientName "N" give "D01(C42): N".
                    if (EltaDorApplication.TradeController.RptExtenedProp.Count > 0)
                    {
                        DisplayLoggedInAndRptDownloadStatus("Report Download in process", true);
                    }
                    else if (EltaDorApplication.DealerInfo.ClientCode.Equals(EltaDorApplication.DealerInfo.UserID))
                    {
                        DisplayLoggedInAndRptDownloadStatus(EltaDorApplication.DealerInfo.ClientCode + ": " + EltaDorApplication.DealerInfo.ClientName, false);
                    }
                    else
                    {
                        DisplayLoggedInAndRptDownloadStatus(EltaDorApplication.DealerInfo.UserID + "(" + EltaDorApplication.DealerInfo.ClientCode + "): "
                            + EltaDorApplication.DealerInfo.ClientName, false);
                    }
                }
                // Runs on both paths: on the UI thread inside the marshalled call, and again on
                // the calling thread after Invoke returns.
                EltaDorApplication.DealerInfo.IsExplicitReLogin = false;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("reloadMenusAfterDownload ", ex, "");
            }
            finally
            {
                // Keeps the main window from staying disabled when the handler threw before it
                // reached EnableMainForm(true).
                if (!_mainForm.Enabled)
                {
                    EnableMainForm(true);
                }
            }
        }

        /// <summary>
        /// Shows the splash as a modal dialog and disposes it through using. The call blocks until
        /// the splash closes, and any exception is swallowed.
        /// </summary>
        public void LoginSplashProcess()
        {
            try
            {
                using (FTSplashForm ftsplashForm = new FTSplashForm("Mainform"))
                {
                    ftsplashForm.ShowDialog();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Runs only when no report download properties are pending. For source "7" with
        /// TRADEPASSWORD and the open-window-at-login flag set, it arranges the startup windows. On
        /// every pass it then clears that flag, and on the first login only it opens order entry
        /// windows for the dealer's exchanges. Errors are swallowed.
        /// </summary>
        public void LoginProcess()
        {
            try
            {
                if (EltaDorApplication.TradeController.RptExtenedProp.Count == 0)
                {
                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && EltaDorApplication.DealerInfo.Action.ToUpper().Trim().Equals("TRADEPASSWORD"))
                    {
                        if (ConfigurationService.IsOpenwindowatlogintime)
                        {
                            // When icon-and-text mode is on, the ribbon panel is minimized and the
                            // show button replaces the hide button.
                            if (PreferencesController.MPIsEnableIconAndText)
                            {
                                _mainForm.ribbonControlAdv1.MinimizePanel = true;
                                _mainForm.btnHide.Visible = false;
                                _mainForm.btnShow.Visible = true;
                            }
                            if (string.IsNullOrEmpty(PreferencesController.DefaultWorkSpace))
                            {
                                if (_MktWatchForm == null || _MktWatchForm.MWCount == 0)
                                {
                                    _MktWatchForm = new MarketWatchForm();
                                    _MktWatchForm.ShowMe(_mainForm);
                                }
                            }
                            // Tiles the MDI children horizontally after the market watch may have
                            // been opened.
                            _mainForm.LayoutMdi(MdiLayout.TileHorizontal);
                            try
                            {
                                // Counts settlement net positions with non-zero net quantity, and
                                // holdings with available quantity above zero. The holdings table
                                // is Assetreport when AutoAsset is on and DPHoldingReport
                                // otherwise. If either count is above zero, the integrated ticker
                                // menu item is clicked and labelled; for example cntNet 0 and
                                // cntAsset 3 still show the ticker. A query failure just skips the
                                // ticker.
                                long cntNet = 0;
                                long cntAsset = 0;
                                using (SecuritiesDAL securitiesDAL = new SecuritiesDAL())
                                {
                                    cntNet = securitiesDAL.GetCount("select Count(*) from NetpositionQuery where NetpositionType = 'Settlement' and `Net qty` <> 0");
                                    if (ConfigurationService.AutoAsset)
                                        cntAsset = securitiesDAL.GetCount("select Count(*) from Assetreport where AvailableQty > 0");
                                    else
                                        cntAsset = securitiesDAL.GetCount("select Count(*) from DPHoldingReport where AvailableQty > 0");
                                }

                                if (cntNet > 0 || cntAsset > 0)
                                {
                                    MenuPerformClick("mnuTickerIntegrated");
                                    _mainForm.lblIntegrated.Text = "Ticker:";
                                }
                            }
                            catch { }
                            // The menu check mirrors the preference. The profile picture form is
                            // created and shown when none exists yet. Otherwise its image is shown
                            // and reloaded only if the preference is on.
                            _mainForm.toolStripProfilePicture.Checked = PreferencesController.ShowProfilePicture;
                            if (_profilepicture == null)
                            {
                                _profilepicture = new EltaDor.UI.Forms.View.ProfilePicture();
                                showProfilePictureForm(_profilepicture, false);
                            }
                            else if (PreferencesController.ShowProfilePicture)
                            {
                                _profilepicture.pbProfileImage.Visible = true;
                                _profilepicture.LoadProfileImage();
                            }
                        }
                        // Set whenever source and action match, even when the window-opening block
                        // was skipped.
                        FTSplashForm.isLoginProcessCompleted = true;
                    }
                    // Cleared on every pass, so the startup windows are arranged only once.
                    ConfigurationService.IsOpenwindowatlogintime = false;
                    // _logintime allows a one-time opening of order entry windows and is cleared
                    // at the end. For one configured member id the equity check looks at
                    // _mlOrderEntry, otherwise at _equityOrderEntry. Either way,
                    // "mnuPlaceBuyOrders" opens when BSE or NSE is listed. The derivative and
                    // commodity windows open only when absent or disposed and one of their listed
                    // exchange names is present.
                    if (ConfigurationService._logintime)
                    {
                        if (ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_BRINEVIK))
                        {
                            if ((_mlOrderEntry == null || _mlOrderEntry.IsDisposed)
                                && (EltaDorApplication.DealerInfo.ExchangeNameList.Contains("BSE")
                                    || EltaDorApplication.DealerInfo.ExchangeNameList.Contains("NSE")))
                            {
                                OrderFormInvoke("mnuPlaceBuyOrders");
                            }
                        }
                        else if (_equityOrderEntry == null || _equityOrderEntry.IsDisposed)
                        {
                            if (EltaDorApplication.DealerInfo.ExchangeNameList.Contains("BSE")
                                || EltaDorApplication.DealerInfo.ExchangeNameList.Contains("NSE"))
                            {
                                OrderFormInvoke("mnuPlaceBuyOrders");
                            }
                        }

                        if (_derivativeOrderEntry == null || _derivativeOrderEntry.IsDisposed)
                        {
                            if (EltaDorApplication.DealerInfo.ExchangeNameList.Contains("FOBSE")
                                || EltaDorApplication.DealerInfo.ExchangeNameList.Contains("FONSE")
                                || EltaDorApplication.DealerInfo.ExchangeNameList.Contains("CDBSE")
                                || EltaDorApplication.DealerInfo.ExchangeNameList.Contains("CDNSE")
                                || EltaDorApplication.DealerInfo.ExchangeNameList.Contains("MCXSX"))
                            {
                                OrderFormInvoke("mnuPlaceDervBuyOrders");
                            }
                        }

                        if (_commodityOrder == null || _commodityOrder.IsDisposed)
                        {
                            if (EltaDorApplication.DealerInfo.ExchangeNameList.Contains("MCX")
                                || EltaDorApplication.DealerInfo.ExchangeNameList.Contains("NCDEX"))
                            {
                                OrderFormInvoke("mnuPlaceCommBuyOrders");
                            }
                        }
                        ConfigurationService._logintime = false;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Download messages from Web DB to MessageLog DB.
        /// </summary>
        private void GetAdminMessage()
        {
            // Posts JSON with client code, source, session number, Formatted "1" and an empty
            // MessageType to the feed API. It reads the "data" entry of the reply as a DataTable,
            // replaces the stored AdminMessages with its rows, then flashes each one. Any failure
            // outside the per-row inserts is silently ignored.
            try
            {
                Dictionary<string, string> dicPostData = new Dictionary<string, string>();
                dicPostData.Add("ClientCode", EltaDorApplication.DealerInfo.ClientCode);
                dicPostData.Add("Source", EltaDorApplication.DealerInfo.Source);
                dicPostData.Add("SessionNo", EltaDorApplication.DealerInfo.SessionNo);
                dicPostData.Add("Formatted", "1");
                dicPostData.Add("MessageType", string.Empty);
                System.Web.Script.Serialization.JavaScriptSerializer json_serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                string postData = json_serializer.Serialize(dicPostData);
                string url = "/FeedAPI/Services.ProcessRequest";

                EltaDor.Framework.Services.WebRequestProcessor IntradayMessages_processor = new EltaDor.Framework.Services.WebRequestProcessor(url, "POST", postData, "LoadIntradayMessages", "Others");
                Dictionary<string, object> databaseResult = IntradayMessages_processor.FetchedData;
                DataTable dtMessage = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(databaseResult["data"].ToString());
                // Old admin messages are deleted only when the reply has at least one row, so an
                // empty reply keeps the previous log.
                if (dtMessage != null && dtMessage.Rows.Count > 0)
                {
                    using (MesssageLogDAL objMesssageLogDAL = new MesssageLogDAL())
                    {
                        objMesssageLogDAL.TruncateTable("Delete from MessageLog where MessageType = 'AdminMessages'");
                    }

                    // Each row gets its own DAL instance and try block, so a bad row is logged and
                    // skipped while the rest still insert. Time is stored as yyyy/MM/dd HH:mm:ss,
                    // and the text as "Title : Message". The last argument is the basket name. For
                    // example, a message "Buy X (Basket:B1)" splits into "Buy X " and "B1)",
                    // giving "B1". Messages without the marker pass an empty string.
                    for (int i = 0; i < dtMessage.Rows.Count; i++)
                    {
                        try
                        {
                        using (MesssageLogDAL objMesssageLogDAL = new MesssageLogDAL())
                        {
                            objMesssageLogDAL.InsertMarketAdminMessages(Convert.ToDateTime(dtMessage.Rows[i]["Time"]).ToString("yyyy/MM/dd HH:mm:ss"), "AdminMessages", dtMessage.Rows[i]["Title"] + " : " + dtMessage.Rows[i]["Message"], Convert.ToString(dtMessage.Rows[i]["Exchange"]), Convert.ToString(dtMessage.Rows[i]["Scrip"]), Convert.ToString(dtMessage.Rows[i]["Price"]), Convert.ToString(dtMessage.Rows[i]["Qty"]), Convert.ToString(dtMessage.Rows[i]["CoverTargetPrice"]),
                                Convert.ToString(dtMessage.Rows[i]["CoverTriggerPrice"]), Convert.ToString(dtMessage.Rows[i]["TradingAccountType"]), Convert.ToString(dtMessage.Rows[i]["Action"]), Convert.ToString(dtMessage.Rows[i]["Message"]).Contains("(Basket:")
                                ? Convert.ToString(dtMessage.Rows[i]["Message"]).Split(new string[] { "(Basket:" }, StringSplitOptions.RemoveEmptyEntries)[1].Replace(")", "") : string.Empty);
                        }
                        }
                        catch (Exception ex)
                        {
                            ErrorLogger.HandleError("GetAdminMessage ", ex, "");
                        }
                    }
                    // Flash message in right bottom window
                    for (int rowcount = dtMessage.Rows.Count - 1; rowcount >= 0; rowcount--)
                    {
                        FlashOrderTradeMSG(" " + dtMessage.Rows[rowcount]["Title"].ToString().Trim() + " " + Convert.ToDateTime(dtMessage.Rows[rowcount]["Time"]).ToString("yyyy/MM/dd HH:mm:ss") + " : " + dtMessage.Rows[rowcount]["Message"].ToString());
                    }
                }
            }
            catch 
            { }
        }

        /// <summary>
        /// Runs logout on the UI thread, waiting through Invoke when called from another thread.
        /// </summary>
        public void Exit()
        {
            if (_mainForm.InvokeRequired)
            {
                dreloadMenusAfterDownload del = new dreloadMenusAfterDownload(Exit);
                _mainForm.Invoke(del, null);
            }
            else
            {
                logout();
            }
        }

        /// <summary>
        /// Uses BeginInvoke, so unlike the other marshalled methods here the caller does not wait.
        /// Every non-null message goes to the broadcast message area. A DfcMessage that is not a
        /// disconnect or connect-failure text refreshes the index view strip, arms auto-lock when
        /// that preference is on, and focuses the main form. Errors are written to the error log.
        /// </summary>
        public void SetDfcMessage(string messageType, string message) //DFC Message
        {
            try
            {
                if (_mainForm.InvokeRequired)
                {
                    DelSetDFCMessage del = new DelSetDFCMessage(SetDfcMessage);
                    object[] parametre = { messageType, message };
                    _mainForm.BeginInvoke(del, parametre);
                }
                else
                {
                    if (message != null)
                    {
                        SetBroadcastMessage(message);
                    }
                    if (message != null && messageType != null && messageType == "DfcMessage")
                    {
                        if (!message.Contains("Disconnected from Feed Server") && !message.Contains("Unable to connect Feed Server"))
                        {
                            GetIndexViewToolStrip();
                            if (PreferencesController.IsAutoLockWorkstation)
                            {
                                PreferencesController.IsAutoLockStart = true;
                                PreferencesController.IsSetAutoLock = true;
                            }
                            _mainForm.Focus();
                        }
                    }
                }
            }
            catch (Exception dfcMessageException)
            {
                ErrorLogger.Errorlog("SetDfcMessage" + dfcMessageException.Message);
            }
        }

        /// <summary>
        /// Takes messages off DisplayMsgQueue in an endless loop that never returns, so it blocks
        /// whatever thread runs it. It sleeps 1 ms after each message it handles, and 10 ms when
        /// the queue is empty or after an error, so one failing message does not stop the loop.
        /// </summary>
        private void startProcessingDisplayMessage()
        {
            while (true)
            {
                try
                {
                    if (DisplayMsgQueue.Count > 0)
                    {
                        string storedMessage = string.Empty;

                        // TryDequeue can leave storedMessage null, which the IsNullOrEmpty check
                        // skips. While logged out, each dequeued message is dropped without being
                        // shown.
                        DisplayMsgQueue.TryDequeue(out storedMessage);
                        if (ConfigurationService.IsLogOut)
                        {
                            Thread.Sleep(1);
                            continue;
                        }
                        if (!string.IsNullOrEmpty(storedMessage))
                        {
                            // Any of these alert markers sends the message to surveillance
                            // handling. If one of the six message lists on the main form is
                            // visible, it goes to prefUtilServilanceAlert. Otherwise, or when the
                            // main form is disposed, a popup notification is shown.
                            if (storedMessage.Contains("Intraday Calls$") || storedMessage.Contains("Alert Messages$") || storedMessage.Contains("Server Messages$") || storedMessage.Contains("Security Alert Message:") || storedMessage.Contains("Default Frontend Alert Message:") || storedMessage.Contains("Scrip Alert$") || storedMessage.Contains("Security Alert:"))
                            {
                                if (!_mainForm.IsDisposed)
                                {
                                    if (_mainForm.ucBroadcastMessage.lstStatusMsg.IsVisible
                                    || _mainForm.ucSystemMessage.lstStatusMsg.IsVisible
                                    || _mainForm.ucOrderTradeMessage.lstStatusMsg.IsVisible
                                    || _mainForm.ucAdminMessage.lstStatusMsg.IsVisible
                                    || _mainForm.ucAlertMessage.lstStatusMsg.IsVisible
                                    || _mainForm.ucExchangeMessage.lstStatusMsg.IsVisible)
                                    {
                                        prefUtilServilanceAlert(storedMessage);
                                    }
                                    else
                                    {
                                        ServilanceAlertPopupNotification(storedMessage);
                                    }
                                }
                                else
                                {
                                    ServilanceAlertPopupNotification(storedMessage);
                                }
                            }
                            else
                            {
                                // Order and trade text carries a prefix before '!' and a user tag
                                // after the first '|'. For example, "P1!CONFIRMED|TAG1|x" gives
                                // userTag "TAG1" and passes "P1!TAG1" together with the full text.
                                string displayMessageType = string.Empty;
                                int statusIndex = 0;
                                string userTag = null;
                                // Checks run in order, so text containing both CONFIRMED and
                                // REJECTED is handled as ACCEPTED. The stop-loss trigger text is
                                // matched in any case.
                                if (storedMessage.Contains("CONFIRMED") || storedMessage.Contains("MODIFIED"))
                                {
                                    if (storedMessage.ToUpper().Contains("STOP LOSS ORDER TRIGGERD"))
                                    {
                                        displayMessageType = "TRIGGERED";
                                    }
                                    else
                                    {
                                        displayMessageType = "ACCEPTED";
                                    }
                                    userTag = storedMessage.Split('|')[1].ToString();
                                    PrefUtilOrderTradeMSG(displayMessageType, storedMessage.Split('!')[0].ToString() + '!' + userTag, storedMessage);
                                }
                                else if (storedMessage.Contains("TRADED") && !storedMessage.Contains("Messages$"))
                                {
                                    // TRADED is used only when the text lacks the "Messages$"
                                    // marker.
                                    displayMessageType = "TRADED";
                                    userTag = storedMessage.Split('|')[1].ToString();
                                    PrefUtilOrderTradeMSG(displayMessageType, storedMessage.Split('!')[0].ToString() + '!' + userTag, storedMessage);
                                }
                                else if (storedMessage.Contains("REJECTED"))
                                {
                                    displayMessageType = "REJECTED";
                                    userTag = storedMessage.Split('|')[1].ToString();
                                    PrefUtilOrderTradeMSG(displayMessageType, storedMessage.Split('!')[0].ToString() + '!' + userTag, storedMessage);
                                }
                                else if (storedMessage.Contains("M2M Alert Message:"))
                                {
                                    // The modal box appears only when the M2M popup preference is
                                    // on; the notify icon balloon is always shown.
                                    if (PreferencesController.IsMTMPopupMessage)
                                    {
                                        CommonUtility.ShowMessage(storedMessage, " M2M Alert Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    ShowNotifyIcon("M2M Alert Message", storedMessage);
                                }
                                else
                                {
                                    // Fallback: the text before the first '^' becomes the status,
                                    // and it must start after position 0. For example, "P1!OPEN^d"
                                    // gives message "P1!", storedMessage "OPEN^d", statusIndex 4
                                    // and type "OPEN". Text with no usable '^' is just flashed.
                                    statusIndex = storedMessage.IndexOf("^");
                                    if (statusIndex > 0)
                                    {
                                        string message = string.Empty;
                                        if (storedMessage.Contains("!"))
                                        {
                                            message = storedMessage.Split('!')[0].ToString() + '!';
                                            storedMessage = storedMessage.Split('!')[1].ToString();
                                            statusIndex = storedMessage.IndexOf("^");
                                        }
                                        if (storedMessage.ToUpper().Contains("STOP LOSS ORDER TRIGGERD"))
                                        {
                                            displayMessageType = "TRIGGERED";
                                        }
                                        else
                                        {
                                            // statusIndex is measured again after the split on
                                            // '!', so the substring length lines up with the '^'
                                            // in the remaining text.
                                            displayMessageType = storedMessage.Substring(0, statusIndex);
                                        }
                                        PrefUtilOrderTradeMSG(displayMessageType, message + storedMessage, storedMessage);
                                    }
                                    else
                                    {
                                        FlashOrderTradeMSG(storedMessage);
                                    }
                                }
                            }
                        }
                        Thread.Sleep(1);
                    }
                    else
                    {
                        Thread.Sleep(10);
                    }
                }
                catch
                {
                    Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// Producer side of the display queue: only enqueues the text, and the loop in
        /// startProcessingDisplayMessage routes it. Errors are swallowed.
        /// </summary>
        private void displayBroadCastMessages(string storedMessage)
        {
            try
            {
                DisplayMsgQueue.Enqueue(storedMessage);
            }
            catch { }
        }

        /// <summary>
        /// Shows order alert message for SP Trading source
        /// </summary>
        /// <param name="message">Displays messages to user</param>
        /// <returns>Dialog Result</returns>
        public DialogResult OrderAlertMsgPrferences(object sender, string message)
        {
            // sender is cast to MessageBoxDefaultButton, so callers must pass that enum value. The
            // caption depends on whether the trading source equals "7".
            if (ConfigurationService.getTradingSource().Equals("7"))
            {
                return MessageBox.Show(message, "Market Pulse", MessageBoxButtons.YesNo, MessageBoxIcon.Question, (MessageBoxDefaultButton)sender);
            }
            else
            {
                return MessageBox.Show(message, "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Question, (MessageBoxDefaultButton)sender);
            }
        }

        public void OpenBackUpFormat()
        {
            try
            {
                // Keeps one backup profiler: it is created as an MDI child when missing or
                // disposed, and otherwise brought to the front.
                if (_OnlineBackupProfiler == null || _OnlineBackupProfiler.IsDisposed)
                {
                    _OnlineBackupProfiler = new OnlineBackupProfiler();
                    _OnlineBackupProfiler.MdiParent = _mainForm;
                    _OnlineBackupProfiler.Show();
                }
                else
                {
                    _OnlineBackupProfiler.BringToFront();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// ProxyUserDetails LoadProxy
        /// </summary>
        public bool GetProxyData(ProxySettings proxySettings)
        {
            try
            {
                // Returns true only when the proxy dialog closes with OK; any exception gives
                // false.
                if (new ProxyUserDetails(proxySettings).ShowDialog() == DialogResult.OK)
                    return true;
                else
                    return false;
            }
            catch { return false; }
        }

        public void DeleteActiveClient(string ClientCode)
        {
            // Passes the client code straight to the main form.
            _mainForm.DeleteActiveClient(ClientCode);
        }

        public void CloseLiveChatOff()
        {
            try
            {
                // With no live chat window there is nothing to close, so the method returns early;
                // errors while closing are swallowed.
                if (_livechat == null)
                    return;

                if (_livechat != null || !_livechat.IsDisposed)
                {
                    _livechat.Close();
                }
            }
            catch { }
        }
    }
}
