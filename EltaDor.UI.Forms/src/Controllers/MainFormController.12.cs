/*
 * Turns every menu, toolbar, gallery and label click of the main window into opening a form or
 * running a direct action. The sender is reduced to a string key. That key then passes through a
 * fixed sequence of remaps and permission gates, which read shared state in EltaDorApplication,
 * ConfigurationService and PreferencesController. The key is looked up in menuItemDetails, and the
 * resulting Menuinfo chooses between order-form invocation, a hand-written branch, or creation by
 * reflection shown as a dialog, MDI child or floating window. Controller fields keep single window
 * instances across clicks, and order-book actions run after any dispatch.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Speech.Synthesis;
using System.Windows.Forms;
using EltaDor.UI.Controllers;
using EltaDor.Framework;
using EltaDor.Framework.Licensing;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.Utility;
using EltaDor.Utility.Logger;
using EltaDor.DataFeed;
using EltaDor.DAL;
using EltaDor.TradeAPI;
using EltaDor.TradeAPI.Messaging;
using EltaDor.UI.Data;
using EltaDor.UI.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.BulkOrders;
using EltaDor.UI.Forms.Chart;
using EltaDor.UI.Forms.Common;
using EltaDor.UI.Forms.File;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.Reports;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Partners;
using EltaDor.Framework.Controls;
using EltaDor.UI.Utility;
using Newtonsoft.Json;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using EltaDor.CustomControls;
using EltaDor.UI.CustomControls;
using System.ServiceModel;
using System.Runtime.InteropServices.ComTypes;

namespace EltaDor.UI.Controllers
	{
	internal partial class MainFormController : IMainController
	{
        /// <summary>
        /// Central click handler for menus, toolbar buttons, gallery items and labels. It first
        /// reduces the sender to a control name, then applies permission checks and name remaps,
        /// then looks the name up in menuItemDetails to decide which form to open. Any exception
        /// anywhere is caught and logged by the outer catch, so a failed lookup or cast ends the
        /// click.
        /// </summary>
        private void FormCommands_ClikEvent(object sender, EventArgs e)
        {
            // The whole body sits in this try, so any failure ends the click with only a log entry
            // and no message box. That covers a bad cast, a missing menuItemDetails entry and an
            // exception from a form's constructor. The order-book actions at the end are inside
            // the try as well.
            try
            {
                // The key is built in stages. It is first taken from the sender and then rewritten
                // by remaps, so later checks see the rewritten name rather than the clicked
                // control's own name.
                string ctrlName = null;
                // The sender is matched on its full type-name string rather than with "is", so a
                // subclass of ToolStripButton does not take this branch and falls through to the
                // later ones.
                if (sender.GetType().ToString() == "System.Windows.Forms.ToolStripButton")
                {
                    // A plain toolbar button gives only its Name. For example, a button named
                    // tsbtnNetPosition keeps that name here and is rewritten to mnuMyNetposition
                    // further down.
                    ToolStripButton currentbutton = (ToolStripButton)sender;
                    ctrlName = ((System.Windows.Forms.ToolStripButton)sender).Name;
                }
                else
                {
                    // For a gallery the key is the text of the gallery item, not the control name,
                    // so the menuItemDetails key for it must match that display text.
                    if (sender.GetType().ToString() == "Syncfusion.Windows.Forms.Tools.ToolStripGallery")
                    {
                        ToolStripGallery currentbutton = (ToolStripGallery) sender;
                        // The text of the gallery's current item becomes the key. Two gallery
                        // items with the same display text therefore reach the same
                        // menuItemDetails entry.
                        ctrlName = ((Syncfusion.Windows.Forms.Tools.ToolStripGallery) sender).GalleryItem.Text;
                    }
                    else if (sender.GetType().ToString() == "Syncfusion.Windows.Forms.Tools.QuickButtonReflectable")
                    {
                        // This cast succeeds only if the matched type derives from
                        // ToolStripButton. If it does not, the cast throws and the outer catch
                        // logs the click.
                        ToolStripButton currentbutton = (ToolStripButton) sender;
                        ctrlName = ((ToolStripButton) sender).Name;
                    }
                    else if (sender.GetType().ToString() == "System.Windows.Forms.Label")
                    {
                        // Apart from the live chat label, a label's name must itself be a key in
                        // menuItemDetails, or a name that one of the checks below handles and
                        // returns on.
                        Label currentlabel = (Label) sender;
                        ctrlName = ((Label) sender).Name;
                        // The live chat label is remapped onto the menu name so both share the
                        // live chat permission checks and the same menuItemDetails entry.
                        if (ctrlName.Equals("lblLiveChat"))
                            ctrlName = "mnuLiveChat";
                    }
                    else
                    {
                        // Every sender not matched above is cast to ToolStripMenuItem. Any other
                        // control type throws here and is logged by the outer catch, so the
                        // click does nothing.
                        ToolStripMenuItem currentMenu = (ToolStripMenuItem) sender;
                        // Only menu items pass through the Best Five shortcut, the content-page
                        // list, the DP row clearing and the designer-name remaps that follow.
                        // Buttons, galleries and labels go straight to the shared checks.
                        ctrlName = ((System.Windows.Forms.ToolStripMenuItem) sender).Name;
                        // When the trend-indicator preference is off, Best Five opens the plain
                        // market picture directly and skips all of the dispatch below.
                        if (ctrlName.Equals("mnuBestFive") &&
                            !PreferencesController.DisplayTrendIndicatorInAdvanceMP)
                        {
                            // The return happens before the DP holding row is considered, so that
                            // row keeps whatever value it had. The menuItemDetails lookup is
                            // skipped too.
                            EltaDorApplication.MainFormController.OpenMarketPicture();
                            return;
                        }

                        // These content pages are served from the configured content URL and not
                        // from a form. The upper-cased control name is passed as the page key, so
                        // renaming one of these menu items changes the page it asks for.
                        if (ctrlName.Equals("mnuMarketOverview") || ctrlName.Equals("mnuMarketNews") ||
                            ctrlName.Equals("mnuMarketSummary") || ctrlName.Equals("mnuTopGainers") ||
                            ctrlName.Equals("mnuTopLosers") || ctrlName.Equals("mnuTopVolume") ||
                            ctrlName.Equals("mnuMarketScreener") || ctrlName.Equals("mnuDailyTurnover") ||
                            ctrlName.Equals("mnuContractDetails") || ctrlName.Equals("mnuHistoricalPrices") ||
                            ctrlName.Equals("mnuPriceWatch") || ctrlName.Equals("mnuComTopGainers") ||
                            ctrlName.Equals("mnuComTopLosers") || ctrlName.Equals("mnuComTopVolume") ||
                            ctrlName.Equals("mnuComHighLowOI") || ctrlName.Equals("mnuComDecreaseInOI") ||
                            ctrlName.Equals("mnuComIncreaseInOI") || ctrlName.Equals("mnuComSpotGainersLosers") ||
                            ctrlName.Equals("mnuComAdvanceDeclines") || ctrlName.Equals("mnuComMarketBreadth") ||
                            ctrlName.Equals("mnuComNews") || ctrlName.Equals("mnuComClosingPrice") ||
                            ctrlName.Equals("mnuComCommoditySearch") || ctrlName.Equals("mnuComIndices"))
                        {
                            // For example, mnuTopGainers is passed as the key MNUTOPGAINERS,
                            // together with the configured URL and an empty third argument.
                            string sContentUrl = ConfigurationService.GetContentUrl();
                            // A null or empty URL shows an information message instead of opening
                            // a page.
                            if (!string.IsNullOrEmpty(sContentUrl))
                                OpenContentUrlPage(ctrlName.ToUpper(), sContentUrl, "");
                            else
                                CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                            // Both outcomes return, so these menu items never reach the
                            // menuItemDetails lookup and need no entry there.
                            return;
                        }

                        // The selected DP holding row is cleared for every command except order
                        // entry and market depth commands. Those commands still read the row after
                        // this point, so any new command of that kind needs adding to this list.
                        if (!ctrlName.Equals("mnuPlaceBuyOrders") && !ctrlName.Equals("mnuPlaceSellOrders") &&
                            !ctrlName.Equals("mnuMarketPicture") && !ctrlName.Equals("mnuBestFive") &&
                            !ctrlName.Equals("mnuCombinedMarketdepth") && !ctrlName.Equals("mnuClientActivityOrderForm") &&
                            !ctrlName.Equals("mnuClientActivityDerOrderForm") &&
                            !ctrlName.Equals("mnuClientActivityComOrderForm"))
                            EltaDor.Framework.EltaDorApplication.DPHSelectedRow = null;
                        // When a market depth command is used from the combined net position
                        // window with a row selected, it is redirected to combined market depth.
                        if (ctrlName.Equals("mnuMarketPicture") || ctrlName.Equals("mnuBestFive"))
                        {
                            // Both conditions must hold. With the combined net position window
                            // active but no row selected, the normal market picture or Best Five
                            // path is kept.
                            if (_mainForm.ActiveMdiChild is CombinedNetPositionForm &&
                                EltaDorApplication.SelectedRow != null)
                            {
                                // The rewritten key then goes through the rest of the method as if
                                // combined market depth had been clicked directly, including its
                                // own menuItemDetails entry.
                                ctrlName = "mnuCombinedMarketdepth";
                            }
                        }
                        // These generated designer names are mapped onto the canonical keys used
                        // in menuItemDetails. Without the remap the lookup below finds no entry.
                        if (ctrlName.Equals("niftyToolStripMenuItem1"))
                            ctrlName = "mnuNifty";
                        // Each remap is a separate test on a distinct name, so at most one of them
                        // changes the key and their order does not matter.
                        if (ctrlName.Equals("sensexToolStripMenuItem1"))
                            ctrlName = "mnuSensex";
                        if (ctrlName.Equals("dhaanyaToolStripMenuItem"))
                            ctrlName = "mnuDHAANYA";
                        if (ctrlName.Equals("mCXComdexToolStripMenuItem"))
                            ctrlName = "mnuMCXCOMDEX";
                        if (ctrlName.Equals("mCXMetalToolStripMenuItem1"))
                            ctrlName = "mnuMCXMETAL";
                        if (ctrlName.Equals("combinednetPositionToolStripMenuItem"))
                            ctrlName = "mnuCombinedNetPositionForm";


                    }
                }

                    // From here on the code runs for every sender type, including buttons and
                    // labels, not only menu items.
                    if (ctrlName.Equals("mnuDerivativeChain"))
                        if (!ConfigurationService.AllowDerivativeChain)
                        {
                            // The return stops the click before the net position swaps and the
                            // lookup, so nothing else happens for a refused derivative chain
                            // request.
                            MessageBoxEx.Show("User does not have permission to view Derivative Chain.", " EltaDor",
                                MessageBoxButtons.OK, 5000);
                            return;
                        }
                    // The two net position commands may swap depending on the self-order
                    // preference or the shortcut key used. A dynamic dealer (client type "A")
                    // without all-clients data is left unchanged.
                    if (ctrlName.Equals("mnuNetpositionIntegrated") || ctrlName.Equals("mnuMyNetposition"))
                    {
                        // For example, a client of type "C" always enters this block. A type "A"
                        // user enters only when DynamicDealerAllClientsData is set.
                        if (!(EltaDorApplication.DealerInfo.ClientType == "A") ||
                            ConfigurationService.DynamicDealerAllClientsData)
                        {
                            // With the self-order preference on, the swap happens every time.
                            // Clicking either net position item opens the other one.
                            if (PreferencesController.PreferredSelfOrderTrade)
                            {
                                // Only two keys can reach this point. mnuNetpositionIntegrated
                                // becomes mnuMyNetposition, and the other key, which must be
                                // mnuMyNetposition, becomes the integrated one.
                                if (ctrlName.Equals("mnuNetpositionIntegrated"))
                                    ctrlName = "mnuMyNetposition";
                                else
                                    ctrlName = "mnuNetpositionIntegrated";
                            }
                            else
                            {
                                // This cast assumes the sender is a menu item. A toolbar button
                                // whose name reaches this branch would throw and end in the outer
                                // catch. The two ShortcutKeys values compared below are the two
                                // net position shortcuts, and GetNPShortcut decides which of them
                                // means "my" and which means "integrated".
                                if (Convert.ToInt64(((ToolStripMenuItem) sender).ShortcutKeys).Equals(262260) &&
                                    !GetNPShortcut())
                                {
                                    // Read together, the four tests send the two shortcut values
                                    // to opposite views, and the GetNPShortcut result decides
                                    // which value goes where. A menu item whose ShortcutKeys match
                                    // neither value keeps the name it was clicked with.
                                    ctrlName = "mnuMyNetposition";
                                }
                                else if (Convert.ToInt64(((ToolStripMenuItem) sender).ShortcutKeys).Equals(262260) &&
                                         GetNPShortcut())
                                {
                                    // For example, when GetNPShortcut returns true, the first
                                    // shortcut value opens the integrated view and the second
                                    // opens my net position.
                                    ctrlName = "mnuNetpositionIntegrated";
                                }
                                else if (Convert.ToInt64(((ToolStripMenuItem) sender).ShortcutKeys).Equals(262261) &&
                                         GetNPShortcut())
                                {
                                    ctrlName = "mnuMyNetposition";
                                }
                                else if (Convert.ToInt64(((ToolStripMenuItem) sender).ShortcutKeys).Equals(262261) &&
                                         !GetNPShortcut())
                                {
                                    ctrlName = "mnuNetpositionIntegrated";
                                }
                            }
                        }
                    }

                    // The flag is written before the lookup and stays set afterwards. The
                    // suspended list therefore reads the value left by the most recent of these
                    // two clicks.
                    if (ctrlName.Equals("mnuSuspended"))
                    {
                        // This flag tells the shared suspended list which variant to show: equity
                        // ban securities or suspended contracts.
                        ConfigurationService.IsEquityBanSecurity = true;
                    }
                    else if (ctrlName.Equals("mnuSuspendedContract"))
                    {
                        // Any other key leaves IsEquityBanSecurity unchanged.
                        ConfigurationService.IsEquityBanSecurity = false;
                    }
                    // This remap runs after the net position swap block. A toolbar click on
                    // tsbtnNetPosition is therefore not affected by the self-order preference or
                    // the shortcut logic, but it does face the MYBOOK and dynamic dealer checks
                    // below.
                    if (ctrlName.Equals("tsbtnNetPosition"))
                    {
                        // When the trading source is "7" the net position toolbar button does
                        // nothing. For any other source it opens "my" net position.
                        if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                            ctrlName = "mnuMyNetposition";
                        else
                            return;
                    }

                    // Exercise order, derivative intention and delivery report need the
                    // EXERCISEORDER access code. Clients (type "C") are exempt from this check.
                    if (!EltaDorApplication.DealerInfo.AccRefCodeList.Contains("EXERCISEORDER") &&
                        !EltaDorApplication.DealerInfo.ClientType.Equals("C"))
                    {
                        // The three exercise commands share one message, so the user is not told
                        // which of them was refused.
                        if (ctrlName.Equals("mnuExEntry") ||
                            ctrlName.Equals("mnuEXBook") ||
                            ctrlName.Equals("mnuEXOfflineEntry"))
                        {
                            CommonUtility.ShowMessage("The Dealer does not have sufficient permission to place Exercise Order.");
                            return;
                        }
                        if (ctrlName.Equals("mnuDerivativeRequestIntension"))
                        {
                            CommonUtility.ShowMessage("The Dealer does not have sufficient permission to view DerivativeRequestIntension Report.");
                            return;
                        }
                        // Each refusal returns at once, so no form is created and the order-book
                        // actions at the end are skipped as well.
                        if (ctrlName.Equals("mnuDeliveryReport"))
                        {
                            CommonUtility.ShowMessage("The Dealer does not have sufficient permission to view Delivery Report.");
                            return;
                        }
                    }
                    // When MYBOOK is granted, any user who is not a dynamic dealer, and also RMS
                    // users, is redirected from the integrated net position to "my" net position.
                    if (EltaDorApplication.DealerInfo.AccRefCodeList.Contains("MYBOOK"))
                    {
                        // For example, a type "C" user with MYBOOK who clicks
                        // tsbtnintegratedNetPostion ends up on mnuMyNetposition. A dynamic dealer
                        // keeps the integrated view unless RMSUserType is set.
                        if (EltaDorApplication.DealerInfo.ClientType != "A" ||
                            ConfigurationService.RMSUserType)
                        {
                            if (ctrlName.Equals("mnuNetpositionIntegrated") ||
                                ctrlName.Equals("tsbtnintegratedNetPostion")
                                )
                                ctrlName = "mnuMyNetposition";
                        }
                    }

                    // The toolbar, the menu and the remapped label all arrive as one of these
                    // three names and face the same two checks.
                    if (ctrlName.Equals("tsBtnLiveChat") || ctrlName.Equals("mnuLiveChat") || ctrlName.Equals("tsBtnLiveChatMenu"))
                    {
                        // Permission is tested before the preference, so a user who fails both
                        // sees only the permission message.
                        if (!ConfigurationService.AllowLiveChat)
                        {
                            CommonUtility.ShowMessage("Do not have permission for Live Chat.");
                            return;
                        }
                        // Once both checks pass, the click goes on to the lookup, where the live
                        // chat entry leads to the Tools.LiveChat branch.
                        if(!PreferencesController.IsLiveChatOn)
                        {
                            CommonUtility.ShowMessage("Live Chat is disabled from preference, please check.");
                            return;
                        }
                        
                    }

                    // This check runs after the remaps above, so a request that was redirected
                    // into "my" net position is still refused here for a dynamic dealer without
                    // all-clients data or RMS rights.
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A") &&
                        !ConfigurationService.DynamicDealerAllClientsData && !ConfigurationService.RMSUserType)
                    {

                        // For example, take a type "A" dealer with neither
                        // DynamicDealerAllClientsData nor RMSUserType who presses
                        // tsbtnNetPosition. The press is remapped to mnuMyNetposition above and
                        // then refused here.
                        if (ctrlName.Equals("mnuMyNetposition"))
                        {
                            CommonUtility.ShowMessage("Dynamic Dealer does not have permission to view MY NetPosition Report.");
                            return;
                        }
                    }
                    // The split derivative and equity net position views are shown only when the
                    // configuration enables them. Otherwise the click is ignored without a
                    // message.
                    if (ctrlName.Equals("mnuNetpositionDerivative") || ctrlName.Equals("mnuNetpositionEquity"))
                        if (!ConfigurationService.ShowSplittedNP())
                            return;

                    // Checking for updates needs no menuItemDetails entry, because this branch
                    // returns before the lookup.
                    if (ctrlName.Equals("mnuCheckForUpdate"))
                    {
                        var downLoadFile=new DownLoadFile();
                        // The update download runs on a thread-pool thread through BeginInvoke.
                        // EndInvoke is never called, so any exception thrown by the download is
                        // not seen here.
                        ASyncDataDownloadDelegate del = downLoadFile.DownLoadHttpFile;
                        // The handler returns straight after starting the download, so the UI
                        // thread is not held while the file is fetched.
                        del.BeginInvoke(null, null);
                        return;
                    }

                    // The toolbar SIP report keys are listed here so that they face the same
                    // active-client rule as their menu counterparts.
                    if (ctrlName.Equals("mnuNetpositionIntegrated") ||
                        ctrlName.Equals("mnuDPHoldingReport") ||
                        ctrlName.Equals("mnuObligationReport") ||
                        ctrlName.Equals("mnuClientMarginReport") ||
                        ctrlName.Equals("mnuSystematicInvestmentPlanReport")||ctrlName.Equals("mnuSystematicInvestmentPlanRejectedReport")||
                       ctrlName.Equals("tsSIPReport")||ctrlName.Equals("tsBtnSIPRejecectedReport"))
                    {
                        // These reports need an active client when the user is a dynamic dealer
                        // who cannot see all clients' data.
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !ConfigurationService.DynamicDealerAllClientsData && string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                        {
                            // This message appears only for a type "A" user without all-clients
                            // data. Every other client type opens these reports without an active
                            // client.
                            CommonUtility.ShowMessage("Please activate any client.");
                            return;
                        }
                    }
                    // The launcher command is handled entirely here and returns on every path, so
                    // it needs no entry in menuItemDetails.
                    if (ctrlName.Equals("mnuDartStockLauncher"))
                    {
                        try
                        {
                            // GetDirectoryName returns the folder without a trailing separator,
                            // which is why the appended part starts with a backslash.
                            string path = Path.GetDirectoryName(Application.ExecutablePath);
                            // The launcher is expected in a subfolder beside the application
                            // executable. The working directory is set to that folder by stripping
                            // the file name back off the path.
                            path = path + "\\Dartstock Livepad\\"+"DartstockLivePad.exe";
                            // File.Exists returns false rather than throwing for a path that is
                            // missing or cannot be read, so the else branch covers both cases.
                            if (File.Exists(path))
                            {
                                var startInfo = new ProcessStartInfo();
                                // Because UseShellExecute is false, the "runas" verb has no
                                // effect. The process starts with the current user's rights.
                                startInfo.UseShellExecute = false;
                                startInfo.CreateNoWindow = true;
                                startInfo.Verb = "runas";
                                startInfo.WindowStyle = ProcessWindowStyle.Normal;
                                startInfo.FileName = path;
                                // The working directory comes from removing the executable's file
                                // name from the full path, which leaves the launcher's own folder.
                                startInfo.WorkingDirectory = path.Replace("\\DartstockLivePad.exe", "");
                                var chatclient = new Process();
                                chatclient.StartInfo = startInfo;
                                // Start launches the program, and the handler returns without
                                // waiting for it to exit.
                                chatclient.Start();
                                return;
                            }
                            else
                            {
                                // The log entry records the folder that was searched, which shows
                                // where the executable was expected.
                                ErrorLoggerForAutoUpdate.Errorlog("DartstockLivePad.exe file does not exist at " + path.Replace("\\DartstockLivePad.exe", "") + ", I-Dart Stock Chart is not implemented.");
                                MessageBox.Show("I-Dart Stock Chart is not implemented, please contract admin...", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                        catch (Exception m_e)
                        {
                            // This inner catch logs and returns, so a failure to start the
                            // launcher never reaches the outer catch.
                            ErrorLoggerForAutoUpdate.Errorlog("I-Dart Stock Chart is not implemented. " + m_e.Message + " " + m_e.StackTrace);
                            return;
                        }
                    }
                    // Every command that gets this far must have an entry in menuItemDetails. A
                    // missing key gives a null entry, and the FormType access then throws into the
                    // outer catch.
                    Menuinfo oMenuInfo = (Menuinfo)menuItemDetails[ctrlName];
                    // FormType values are relative to this prefix. For example,
                    // "Orders.OrderEntry" becomes the type name
                    // "EltaDor.UI.Forms.Orders.OrderEntry" when reflection creates it further
                    // down.
                    string formNameSpace = "EltaDor.UI.Forms.";
                    // An entry with an empty FormType opens nothing. Control falls through to the
                    // order-book actions at the end, so an entry with no form can still reach
                    // those actions.
                    if (!string.IsNullOrEmpty(oMenuInfo.FormType)){
                        // objMyForm stays null in every branch except the generic reflection
                        // branch, the only one that fills it.
                        object objMyForm = null;
                        // isPermission is changed only inside the order-form block. It is read
                        // again by the systematic investment plan check in the MDI branch, which
                        // lies outside that block, so it is always false there.
                        bool isPermission = false;
                        bool exchngCheck = false;
                        // For order forms, exchngCheck records whether the dealer has any exchange
                        // in the segment the form serves. isPermission is its negation, so when no
                        // matching exchange is found the form is still opened by the unconditional
                        // block further down.
                        if (oMenuInfo.IsorderForm.ToString().ToUpper() == "TRUE")
                        {
                            // Reaching here means the IsorderForm test passed. ToString and
                            // ToUpper make that test work whether IsorderForm holds a bool or a
                            // string, since "True" and "true" both upper-case to "TRUE".
                            if (oMenuInfo.FormType.Equals("Orders.DerivativesOrderEntryForm")
                                || oMenuInfo.FormType.Equals("Orders.DerivativesFastOrderForm"))
                            {
                                // The derivative forms also cover currency segments: CDNSE, CDBSE
                                // and MCXSX.
                                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE")
                                    || EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE")
                                    || EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE")
                                    || EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX")
                                    || EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                                {
                                    // One matching segment is enough; the dealer does not need all
                                    // of them.
                                    exchngCheck = true;
                                }
                            }
                            else if (oMenuInfo.FormType.Equals("Orders.OrderEntry")
                                || oMenuInfo.FormType.Equals("Orders.EquityFastOrderForm"))
                            {
                                // Equity forms look for NSE, BSE or OFSNSE, so a dealer with only
                                // OFSNSE can open them. The sell-to-buy swap further down handles
                                // OFSNSE scrips.
                                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE")
                                    || EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE")
                                    || EltaDorApplication.DealerInfo.ExchangeList.Contains("OFSNSE"))
                                {
                                    exchngCheck = true;
                                }
                            }
                            else if (oMenuInfo.FormType.Equals("Orders.CommdityOrderEntryForm"))
                            {
                                // Commodity forms need MCX or NCDEX. Any order form type not named
                                // in these three tests leaves exchngCheck false, so it always
                                // opens through the isPermission block.
                                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX")
                                    || EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                                {
                                    exchngCheck = true;
                                }

                            }
                            // Worked through: for an equity order form and a dealer listing only
                            // MCX, exchngCheck is false and isPermission is true. A dealer listing
                            // NSE gives exchngCheck true and isPermission false.
                            if (!exchngCheck)
                            {
                                isPermission = true;
                            }
                            // A dynamic dealer with all-clients data and transaction rights opens
                            // the order form without needing an active client.
                            if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && ConfigurationService.DynamicDealerAllClientsData && EltaDorApplication.DealerInfo.IsTransaction && !isPermission)
                            {
                                // OrderFormInvoke is given the control name, not the FormType, so
                                // the buy, sell and segment variants are told apart by the key
                                // alone.
                                OrderFormInvoke(ctrlName);
                                // The help topic is applied to whichever MDI child is active after
                                // OrderFormInvoke returns. This relies on the invoked form having
                                // become the active child.
                                if(_mainForm.ActiveMdiChild is BaseForm)
                                    ((EltaDor.UI.Forms.Base.BaseForm)_mainForm.ActiveMdiChild).HelpTopic = oMenuInfo.HelpTopic;

                            }
                            else
                            {
                            // Any other dynamic dealer needs an active client, taken either from
                            // the combo box or from the label, before the order form opens.
                            if (_mainForm.cboActiveClient.SelectedIndex != -1 || !string.IsNullOrEmpty(_mainForm.lblActiveClientmane.Text))
                                {
                                    // Reaching this else means the fast path above failed. A type
                                    // "A" user with an active client, but without all-clients data
                                    // or transaction rights, still opens the form here, provided a
                                    // segment matched.
                                    if ((EltaDorApplication.DealerInfo.ClientType.Equals("A") && !isPermission))
                                    {
                                        OrderFormInvoke(ctrlName);
                                        if(_mainForm.ActiveMdiChild is BaseForm)
                                            ((EltaDor.UI.Forms.Base.BaseForm) _mainForm.ActiveMdiChild).HelpTopic = oMenuInfo.HelpTopic;

                                    }
                                }
                                // A user who is not a dynamic dealer opens the form only when the
                                // segment is allowed. An OFSNSE scrip selected with a sell command
                                // is turned into a buy.
                                if (!EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                                {
                                    // A user who is not type "A" needs exchngCheck true on this
                                    // path. When it is false, the form opens instead through the
                                    // isPermission block below.
                                    if (exchngCheck)
                                    {
                                        // selected scrip is from OFSNSE and sell was clicked -> swapped with buy
                                        if (ctrlName.Equals("mnuPlaceSellOrders") ||
                                            ctrlName.Equals("mnuPlaceDervSellOrders") ||
                                            ctrlName.Equals("mnuPlaceCommSellOrders"))
                                        {
                                            // SelectedPacket is tested for null first, so a sell
                                            // click with no scrip selected keeps the sell key.
                                            if (EltaDorApplication.ApplicationController.SelectedPacket != null && EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("OFSNSE"))
                                            {
                                                // Only the key changes. For example,
                                                // mnuPlaceDervSellOrders with an OFSNSE packet is
                                                // invoked as mnuPlaceBuyOrders, the equity buy, not
                                                // a derivative buy.
                                                ctrlName = "mnuPlaceBuyOrders";
                                            }
                                        }
                                        OrderFormInvoke(ctrlName);
                                    if (_mainForm.ActiveMdiChild is BaseForm)
                                            ((EltaDor.UI.Forms.Base.BaseForm) _mainForm.ActiveMdiChild).HelpTopic = oMenuInfo.HelpTopic;

                                    }
                                }
                            }
                        // This block runs in addition to the branches above. When exchngCheck is
                        // false it opens the form regardless of client type.
                        if (isPermission)
                        {
                            // isPermission is set only when no segment matched, and the branches
                            // above need either a match or !isPermission. This block and those
                            // branches therefore never both invoke the form for one click.
                            OrderFormInvoke(ctrlName);
                            if (_mainForm.ActiveMdiChild is BaseForm)
                                ((EltaDor.UI.Forms.Base.BaseForm)_mainForm.ActiveMdiChild).HelpTopic = oMenuInfo.HelpTopic;
                        }
                        // Only one multi-leg window is kept. Any open instance is closed and
                        // disposed before a new one is created.
                        if (oMenuInfo.FormType.Equals("Orders.MultiLegOrderEntry"))
                        {
                            // This block lies inside the order-form block, so a multi-leg menu
                            // entry must be flagged as an order form to get here.
                            if (_multiLegOrderEntry != null && !_multiLegOrderEntry.IsDisposed)
                            {
                                // Close, Dispose and clearing the field run in that order, so the
                                // next click's IsDisposed test sees a clean null and builds a new
                                // window.
                                _multiLegOrderEntry.Close();
                                _multiLegOrderEntry.Dispose();
                                _multiLegOrderEntry = null;
                            }

                            // The smart sauda flag is a shared preference that the multi-leg form
                            // reads. It is set before construction, so the order of these
                            // assignments matters.
                            if (_mainForm.ActiveMdiChild != null && _mainForm.ActiveMdiChild.Name.Contains("MarketWatch"))
                            {
                                PreferencesController.IsSmartSauda = true;
                            }
                            if (_mainForm.ActiveMdiChild is CombinedMarketDepth)
                            {
                                // SetSelectedPacket("BUY") runs on the active combined depth
                                // window before the multi-leg form is constructed with the
                                // "CombinedMarketDepth" argument, so that selection is already in
                                // place when the form is built.
                                PreferencesController.IsSmartSauda = false;
                                    ((CombinedMarketDepth) _mainForm.ActiveMdiChild).SetSelectedPacket("BUY");
                                    _multiLegOrderEntry = new MultiLegOrderEntry("CombinedMarketDepth");
                                    _multiLegOrderEntry.MdiParent = _mainForm;
                                    _multiLegOrderEntry.Show();
                                    _multiLegOrderEntry.BringToFront();
                            }
                            else if (ctrlName.Equals("mnuCombinedBuyAnyOrder") || ctrlName.Equals("mnuCombinedSellAnyOrder"))
                            {
                                // The combined depth test above takes priority. With a combined
                                // depth window active, the any-order menu items open the combined
                                // depth variant instead.
                                PreferencesController.IsSmartSauda = false;
                                string openType = string.Empty;
                                // openType is "BUY" only for mnuCombinedBuyAnyOrder. The only
                                // other key in this branch is the sell item, which gives "SELL".
                                if (ctrlName.Equals("mnuCombinedBuyAnyOrder"))
                                    openType = "BUY";
                                else
                                    openType = "SELL";
                                
                                // With no scrip selected, the combined any-order window opens
                                // without an exchange. With a scrip selected, it opens only for
                                // NSE or BSE equity ("E"); any other selection opens nothing.
                                if (EltaDorApplication.ApplicationController.SelectedPacket == null)
                                {
                                    // An empty exchange string is passed when no scrip is
                                    // selected, together with the buy or sell choice.
                                    _multiLegOrderEntry = new MultiLegOrderEntry("COMBINEDANYORDER", "", openType);
                                    _multiLegOrderEntry.MdiParent = _mainForm;
                                    _multiLegOrderEntry.Show();
                                    _multiLegOrderEntry.BringToFront();
                                }
                                else
                                {
                                    string sExch = string.Empty;
                                    sExch = EltaDorApplication.ApplicationController.SelectedPacket.SourceName;
                                    string sInstrumentType = EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType;
                                    // For example, an NSE packet with instrument type "E" opens
                                    // the form with "NSE". An NSE future or an MCX packet opens
                                    // nothing and shows no message.
                                    if ((sExch.Equals("NSE") || sExch.Equals("BSE")) && sInstrumentType.Equals("E"))
                                    {
                                        _multiLegOrderEntry = new MultiLegOrderEntry("COMBINEDANYORDER", sExch, openType);
                                        _multiLegOrderEntry.MdiParent = _mainForm;
                                        _multiLegOrderEntry.Show();
                                        _multiLegOrderEntry.BringToFront();
                                    }
                                }
                            }
                            else
                            {
                                
                                // Only mnuSmartSaudaa turns the flag on here. Any other multi-leg
                                // item turns it off, so after this path the flag matches the
                                // window just opened.
                                if (ctrlName.Equals("mnuSmartSaudaa"))
                                {
                                    PreferencesController.IsSmartSauda = true;
                                }
                                else
                                {
                                    PreferencesController.IsSmartSauda = false;
                                }
                                _multiLegOrderEntry = new MultiLegOrderEntry();
                                _multiLegOrderEntry.MdiParent = _mainForm;
                                _multiLegOrderEntry.Show();
                                _multiLegOrderEntry.BringToFront();
                            }
                        }
                     }
                    else if (oMenuInfo.FormType.Equals("Market.MarketWatchForm"))
                    {
                        // A new market watch is created on every click, so there is no
                        // single-instance check for this form.
                        _MktWatchForm = new MarketWatchForm();
                        // This branch and all those after it apply only to entries not flagged as
                        // order forms. ShowMe is given the main window instead of MdiParent being
                        // set here.
                        _MktWatchForm.ShowMe(_mainForm);
                    }
                    else if (oMenuInfo.FormType.Equals("Market.StartScanning"))
                    {
                        if (_portfolioscan == null || _portfolioscan.IsDisposed)
                        {
                            // The portfolio scanner opens only while its static count is zero. If
                            // an instance exists but the field here is stale, nothing happens.
                            if (PortfolioScanner._portfolioCount == 0)
                            {
                                // The new scanner is kept in the field, so the next click raises
                                // it instead of creating another one.
                                _portfolioscan = new PortfolioScanner();
                                _portfolioscan.MdiParent = _mainForm;
                                _portfolioscan.Show();
                                _portfolioscan.BringToFront();
                            }
                        }
                        else
                        {
                            _portfolioscan.BringToFront();
                        }
                    }
                    else if (oMenuInfo.FormType.Equals("Market.Make/EditScanner"))
                    {
                        // Make/Edit scanner always replaces any open alert window. The shared
                        // _SecurityAlert field means that this replaces a Security Alert window as
                        // well.
                        if (_SecurityAlert != null && !_SecurityAlert.IsDisposed)
                        {
                            _SecurityAlert.Close();
                            _SecurityAlert.Dispose();
                            _SecurityAlert = null;
                        }
                        // The new alert window receives oMenuInfo.HelpTopic as its constructor
                        // argument, not a scrip.
                        if (_SecurityAlert == null || _SecurityAlert.IsDisposed)
                            _SecurityAlert = new SecurityAlert(oMenuInfo.HelpTopic);
                        _SecurityAlert.MdiParent = _mainForm;
                        _SecurityAlert.Show();
                    }
                    else if (oMenuInfo.FormType.Equals("Market.SecurityAlert"))
                    {
                        // A security alert needs a selected scrip. The selected packet is assumed
                        // to be a QuotePacket, and any other type throws on the cast.
                        if (EltaDorApplication.ApplicationController.SelectedPacket == null)
                        {
                            CommonUtility.ShowMessage("Please select Scrip from MarketWatch for SecurityAlert", "",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // An existing alert window is reused as it is. A second click with a
                        // different scrip selected therefore keeps the scrip the window was built
                        // with.
                        if (_SecurityAlert == null || _SecurityAlert.IsDisposed)
                        {
                            // The QuotePacket cast happens only when a new window is built. An
                            // open window is shown again without touching the selected packet.
                            QuotePacket oPacket =
                                (QuotePacket)EltaDorApplication.ApplicationController.SelectedPacket;
                            _SecurityAlert = new SecurityAlert("Security Alert", oPacket);
                        }
                        _SecurityAlert.MdiParent = _mainForm;
                        _SecurityAlert.Show();
                    }
                    else if (oMenuInfo.FormType.Equals("Market.ServerSecurityAlert"))
                    {
                        // The server alert is always rebuilt, so that it picks up the currently
                        // selected scrip or the lack of one.
                        if (_ServerSecurityAlert != null && !_ServerSecurityAlert.IsDisposed)
                        {
                            _ServerSecurityAlert.Close();
                            _ServerSecurityAlert.Dispose();
                            _ServerSecurityAlert = null;
                        }
                        // With a scrip selected, the server alert is built around that packet.
                        // Without one, it uses the parameterless constructor.
                        if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                        { 
                            if (_ServerSecurityAlert == null || _ServerSecurityAlert.IsDisposed)
                            {
                                QuotePacket oPacket = (QuotePacket)EltaDorApplication.ApplicationController.SelectedPacket;
                                _ServerSecurityAlert = new ServerSecurityAlert(oPacket);                                                                          
                            }
                            _ServerSecurityAlert.MdiParent = _mainForm;
                            _ServerSecurityAlert.Show();
                        }
                        else
                        {
                            if (_ServerSecurityAlert == null || _ServerSecurityAlert.IsDisposed)
                            {
                                _ServerSecurityAlert = new ServerSecurityAlert();
                            }
                            _ServerSecurityAlert.MdiParent = _mainForm;
                            _ServerSecurityAlert.Show();
                        }
                    }
                    else if (oMenuInfo.FormType.Equals("View.SecurityAlertLog"))
                    {
                        // The alert log opens through OpenAlertLogReport rather than the generic
                        // creation path. The return afterwards also skips the order-book actions.
                        if (EltaDorApplication.ApplicationController.SelectedPacket!=null)
                        {
                            QuotePacket oPacket = (QuotePacket)EltaDorApplication.ApplicationController.SelectedPacket;
                            // "UserScanner" selects the alert log for user scanner alerts. The
                            // empty strings leave the other filters unset.
                            OpenAlertLogReport(oPacket.SourceName, oPacket.ScripCode, "", "", "", "", "", "UserScanner");
                        }
                        else
                        {
                            OpenAlertLogReport("", "", "", "", "", "", "", "UserScanner");
                        }
                        return;
                    }
                    else if (oMenuInfo.FormType.Equals("Tools.LiveChat"))
                    {
                        // A null or disposed live chat window is replaced by a new one. An open
                        // one is only raised.
                        if (_livechat == null || _livechat.IsDisposed)
                        {
                            // Live chat is opened as a top-level window, not as an MDI child.
                            _livechat = new LiveChat();
                            _livechat.Show();
                        }
                        else
                        {
                            _livechat.BringToFront();
                        }

                    }
                    else if (oMenuInfo.FormType.Equals("Tools.OnlineBackupProfiler"))
                    {
                        // Same single-window pattern as live chat: one field per form, replaced
                        // when null or disposed, otherwise brought to the front.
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
                    else if (oMenuInfo.FormType.Equals("Tools.OnlineBackupProfileWise"))
                    {
                        if (_OnlineBackupProfileWise == null || _OnlineBackupProfileWise.IsDisposed)
                        {
                            _OnlineBackupProfileWise = new OnlineBackupProfileWise();
                            _OnlineBackupProfileWise.MdiParent = _mainForm;
                            _OnlineBackupProfileWise.Show();
                        }
                        else
                        {
                            _OnlineBackupProfileWise.BringToFront();
                        }
                    }
                    else if (oMenuInfo.FormType.Equals("Market.HistoricalMarketMovement"))
                    {
                        if (_historicalMovement == null || _historicalMovement.IsDisposed)
                        {
                            _historicalMovement = new HistoricalMarketMovement();
                            // IsMarketMovementEquityForm is set before Show, so the value is
                            // already in place when the form's Load event runs.
                            _historicalMovement.IsMarketMovementEquityForm = true;
                            _historicalMovement.MdiParent = _mainForm;
                            _historicalMovement.Show();
                        }
                        else
                        {
                            _historicalMovement.BringToFront();
                        }
                    }
                    else
                    {
                        // For these single-instance forms, the old instance held in its field is
                        // closed before a fresh one is created, so each click reopens the form
                        // with current data.
                        if (oMenuInfo.IsSingleInstance)
                        {
                            // Only the form types listed here are closed in advance. Any other
                            // single-instance entry reaches the reflection step with its old
                            // window still open and is handled by the reuse loop further down.
                            if (oMenuInfo.FormType.Equals("Market.OpenInterestAnalysis"))
                            {
                                if (_openinterestanalysis != null)
                                {
                                    _openinterestanalysis.Close();
                                    _openinterestanalysis = null;
                                }
                            }
                            else if (oMenuInfo.FormType.Equals("Tools.OptionsCalulator"))
                            {
                                if (_OptnCal != null)
                                {
                                    // The options calculator is closed through its own FormClose
                                    // method, not through Close.
                                    _OptnCal.FormClose();
                                    _OptnCal = null;
                                }
                            }
                            else if (oMenuInfo.FormType.Equals("Market.CombinedMarketDepth"))
                            {
                                if (_CombinedMarketDepth != null)
                                {
                                    _CombinedMarketDepth.Close();
                                    _CombinedMarketDepth = null;
                                }
                            }
                            else if (oMenuInfo.FormType.Equals("Market.OptionChain"))
                            {
                                if (_optionchain != null)
                                {
                                    _optionchain.Close();
                                    _optionchain = null;
                                }
                            }
                            else if (oMenuInfo.FormType.Equals("Market.OptionsWatch"))
                            {
                                if (_optionwatch != null)
                                {
                                    _optionwatch.Close();
                                    _optionwatch = null;
                                }
                            }
                            else if (oMenuInfo.FormType.Equals("Market.AuctionInquiryForm"))
                            {
                                if (_NSEAuctionForm != null)
                                {
                                    _NSEAuctionForm.Close();
                                    _NSEAuctionForm = null;
                                }
                            }
                            else if (oMenuInfo.FormType.Equals("Market.BSEAuctionInquiryForm"))
                            {
                                if (_BSEAuctionForm != null)
                                {
                                    _BSEAuctionForm.Close();
                                    _BSEAuctionForm = null;
                                }
                            }
                            else if (oMenuInfo.FormType.Equals("Orders.ResearchBasketReport"))
                            {
                                if (_researchbasketrpt != null)
                                {
                                    _researchbasketrpt.Close();
                                    _researchbasketrpt = null;
                                }
                            }
                        }
                        // The form type is built from FormType under the EltaDor.UI.Forms
                        // namespace. An unknown name gives a null Type, and CreateInstance then
                        // throws into the outer catch.
                        objMyForm = Activator.CreateInstance(System.Type.GetType(formNameSpace + oMenuInfo.FormType));
                        if (objMyForm != null)
                        {
                            // For other single-instance MDI forms, the open instance is reused and
                            // the newly created object is discarded without being disposed. For a
                            // non-MDI form that is already open anywhere in the application,
                            // nothing is done.
                            if (oMenuInfo.IsSingleInstance)
                            {
                                // Reuse compares exact runtime types, so a subclass instance does
                                // not count as an open copy of its base form.
                                if (oMenuInfo.IsMdiChild)
                                {
                                    foreach (Form loopForm in _mainForm.MdiChildren)
                                    {
                                        if (loopForm.GetType() == objMyForm.GetType())
                                        {
                                            // objMyForm now points at the open window, so the rest
                                            // of the method shows or activates that existing
                                            // window instead of the new one.
                                            objMyForm = loopForm;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    if (
                                        Application.OpenForms.Cast<Form>()
                                            .Any(loopForm => loopForm.GetType() == objMyForm.GetType()))
                                    {
                                        // This return also skips the help topic assignment and the
                                        // order-book actions at the end.
                                        return;
                                    }
                                }
                            }
                            Form tempForm = new Form();
                            tempForm = (Form)objMyForm;
                            // When the user is already logged in with trading source "7", a log-on
                            // request shows trade password validation instead.
                            if (objMyForm is LogOnForm || objMyForm is TradePasswordValidation)
                            {
                                // The swap applies whether the reflected form was a log-on form or
                                // a trade password form. If the user is not logged in, or the
                                // source differs, the reflected form is used as it is.
                                if (EltaDorApplication.DealerInfo.IsLoginSuccess &&
                                    ConfigurationService.getTradingSource().Trim().Equals("7"))
                                {
                                    // The replacement is created by reflection from a fixed type
                                    // name under the same namespace prefix used for FormType.
                                    object objTPWD = Activator.CreateInstance(System.Type.GetType(formNameSpace + "File.TradePasswordValidation"));
                                    tempForm = (Form)objTPWD;
                                }
                                else
                                {
                                    tempForm = (Form)objMyForm;
                                }
                            }
                            // An empty or null FormText leaves the title the form set for itself.
                            if (oMenuInfo.FormText != null && !(oMenuInfo.FormText.Equals(string.Empty)))
                            {
                                tempForm.Text = oMenuInfo.FormText.ToString();
                            }

                            if (tempForm is IndexViewForm)
                            {
                                _indexView = (IndexViewForm)tempForm;
                            }
                            if (tempForm is LogOnForm)
                            {
                                // formInvoker is reassigned to whichever log-on related form is
                                // about to be shown, here the log-on form itself.
                                login = (LogOnForm)tempForm;
                                formInvoker = login;
                            }
                            else if (tempForm is ChangePasswordForm)
                            {
                                // This branch uses the form held in chngPassword, not tempForm. It
                                // relies on an earlier ChangeLocalSettingForm having set that
                                // field.
                                formInvoker = chngPassword;
                                // DialogResult is read from the form held in chngPassword before
                                // anything is shown, so it reflects how that earlier dialog was
                                // closed.
                                _registryManger = RegistryManager.GetInstance();
                                if (chngPassword.DialogResult == DialogResult.OK)
                                {
                                    this.logon();
                                }
                            }
                            else if (tempForm is ChangeLocalSettingForm)
                            {
                                // Keeping the settings form in chngPassword is what lets a later
                                // change-password request read its DialogResult.
                                chngPassword = (ChangeLocalSettingForm)tempForm;
                                formInvoker = chngPassword;
                            }
                            else if (tempForm is TradePasswordValidation)
                            {
                                trade = (TradePasswordValidation)tempForm;
                                formInvoker = trade;
                            }

                            // The report gallery is refused while any report download is still
                            // tracked in RptExtenedProp. The preference decides whether it opens
                            // inside the main window or as a separate window.
                            if (ctrlName.Equals("mnuDynamicReportGallery"))
                            {
                                // Any entry in RptExtenedProp blocks the gallery, not only a
                                // gallery-related one. Other reports check just their own key.
                                if (EltaDorApplication.TradeController.RptExtenedProp.Count > 0)
                                {
                                    MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor",
                                        MessageBoxButtons.OK, 5000);
                                    return;

                                }
                                // When IsReportGalleryInsideOutside is true, the gallery is an MDI
                                // child. When it is false, it opens as a separate top-level window
                                // with MdiParent cleared.
                                if (PreferencesController.IsReportGalleryInsideOutside)
                                {
                                    if (_reportGallery == null || _reportGallery.IsDisposed)
                                    {
                                        _reportGallery = new ReportGallery();
                                        _reportGallery.MdiParent = _mainForm;
                                        _reportGallery.Show();
                                    }
                                    else
                                    {
                                        _reportGallery.BringToFront();
                                    }
                                }
                                else
                                {
                                    if (_reportGallery == null || _reportGallery.IsDisposed)
                                    {
                                        _reportGallery = new ReportGallery();
                                        _reportGallery.MdiParent = null;
                                        _reportGallery.Show();
                                    }
                                    else
                                    {
                                        _reportGallery.BringToFront();
                                    }
                                }
                                // The gallery branch returns before the dialog, MDI and floating
                                // branches, so the reflected tempForm is never shown.
                                return;
                            }

                            // Dialog forms are modal. After they close, their DialogResult drives
                            // log-on, master loading and shortcut-key scheme changes.
                            if (oMenuInfo.IsDialogBox)
                            {
                                // With ShowInTaskbar off, the modal dialog gets no taskbar button
                                // of its own.
                                tempForm.ShowInTaskbar = false;
                                if (tempForm is ExpressionBuilderForm)
                                {
                                    // Formula column values are filled in only when the active
                                    // window is a spread arbitrage watch. Otherwise the expression
                                    // builder opens without them.
                                    if (_mainForm != null && _mainForm.ActiveMdiChild != null && _mainForm.ActiveMdiChild is SpreadArbitrageWatchForm)
                                    {
                                        ((ExpressionBuilderForm)tempForm).FillUsedByColumnsValue(AddModifyDynamicColForm.FormulaColumn);
                                    }
                                }
                                // ShowDialog blocks until the dialog closes, which is why the
                                // checks below can read its DialogResult.
                                tempForm.ShowDialog(_mainForm);
                                if (tempForm is LogOnForm && tempForm.DialogResult == DialogResult.OK)
                                {
                                    // After a successful log-on with trading source "7", masters
                                    // load only once trade password validation also succeeds. The
                                    // two member IDs named here skip that second step.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") && !ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_MELVATOR) && !ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                    {

                                        object objTPWD = Activator.CreateInstance(System.Type.GetType(formNameSpace + "File.TradePasswordValidation"));
                                        tempForm = (Form)objTPWD;

                                        // This type test always passes for the fixed type name, so
                                        // trade and formInvoker point at the new dialog before it
                                        // is shown.
                                        if (tempForm is TradePasswordValidation)
                                        {
                                            trade = (TradePasswordValidation)tempForm;
                                            formInvoker = trade;
                                        }
                                        tempForm.ShowDialog(_mainForm);
                                        // A cancelled trade password dialog leaves masters
                                        // unloaded, even though log-on itself succeeded.
                                        if (tempForm.DialogResult == DialogResult.OK)
                                        {
                                            LoadMastersLogon();
                                        }
                                    }
                                    else
                                    {
                                        // For any other trading source, or for the two excepted
                                        // member IDs, masters load straight after log-on.
                                        LoadMastersLogon();
                                    }
                                }
                                // This runs only when the log-on branch above did not, so the
                                // nested trade-password dialog does not load masters twice.
                                else if (tempForm is TradePasswordValidation && tempForm.DialogResult == DialogResult.OK)
                                {
                                    LoadMastersLogon();
                                }
                                // A confirmed settings change reapplies the shortcut key scheme
                                // with true, points formInvoker at the settings form, and then
                                // runs logon again.
                                if (tempForm is ChangeLocalSettingForm && tempForm.DialogResult == DialogResult.OK)
                                {
                                    this.HandleShortCutKeySchemes(true);

                                    formInvoker = chngPassword;
                                    _registryManger = RegistryManager.GetInstance();
                                    logon();
                                }
                                if (tempForm is PreferencesForm || tempForm is PTPreferences)
                                {
                                    // Both preferences dialogs reapply the shortcut scheme with
                                    // false, whatever their DialogResult, because this test does
                                    // not read it.
                                    this.HandleShortCutKeySchemes(false);
                                }
                            }
                            else if (oMenuInfo.IsMdiChild)
                            {
                                // The file path comes from the menu item's text with its first two
                                // characters dropped. That assumes the sender is a menu item and
                                // that its text has at least that prefix.
                                if (tempForm is BulkOrderUploadForm)
                                {
                                    // Bulk order forms open through OrderFormInvoke. The active
                                    // child is then taken to be the bulk upload form for the
                                    // LoadData cast.
                                    OrderFormInvoke(ctrlName);
                                    // The bulk orders book opens without loading a file. Every
                                    // other bulk item loads the path taken from its menu text,
                                    // with "ALL" as the third argument.
                                    if (ctrlName != "mnuBulkOrdersBook")
                                    {
                                        ((BulkOrderUploadForm)_mainForm.ActiveMdiChild).LoadData("PathToolStrip", ((System.Windows.Forms.ToolStripMenuItem)sender).Text.Substring(2), "ALL");
                                    }
                                }

                                else if (tempForm is TickWatchForm)
                                {
                                    // The reflected TickWatchForm is replaced by a newly
                                    // constructed one. Only mnuFilteredProfileWatch passes the
                                    // "Filter Watch" argument, and each click opens another tick
                                    // watch.
                                    if (ctrlName == "mnuFilteredProfileWatch")
                                    {
                                        tempForm = new TickWatchForm("Filter Watch");
                                    }
                                    else
                                    {
                                        tempForm = new TickWatchForm();
                                    }
                                    tempForm.MdiParent = this._mainForm;
                                    tempForm.Show();
                                   
                                }
                                else if (tempForm is SecurityListForm)
                                {
                                    // A second security list request opens no new window. It calls
                                    // CreateFilterForm on the existing one instead.
                                    if (_securitylist == null || _securitylist.IsDisposed)
                                    {
                                        _securitylist = new SecurityListForm();
                                        _securitylist.MdiParent = _mainForm;
                                        _securitylist.Show();
                                    }
                                    else
                                    {
                                        _securitylist.CreateFilterForm();
                                    }
                                }
                                else if (tempForm is ContractList)
                                {
                                    // The contract list follows the same rule as the security
                                    // list: one window, with later clicks sent to
                                    // CreateFilterForm.
                                    if (_contractlist == null || _contractlist.IsDisposed)
                                    {
                                        _contractlist = new ContractList();
                                        _contractlist.MdiParent = _mainForm;
                                        _contractlist.Show();
                                    }
                                    else
                                    {
                                        _contractlist.CreateFilterForm();
                                    }
                                }
                                else if (tempForm is SystematicInvestmentPlan)
                                {
                                    // Worked through: a user who is not type "A" opens the plan
                                    // form. A type "A" user opens it with all-clients data plus
                                    // transaction rights, and otherwise only with an active
                                    // client. With neither, nothing opens and no message is shown.
                                    if (!EltaDorApplication.DealerInfo.ClientType.Equals("A") || (EltaDorApplication.DealerInfo.ClientType.Equals("A")&& ConfigurationService.DynamicDealerAllClientsData && EltaDorApplication.DealerInfo.IsTransaction && !isPermission))
                                    {
                                        if (_systematicInvestmentPlan == null || _systematicInvestmentPlan.IsDisposed)
                                        {
                                            // The reflected form itself becomes the single
                                            // instance. If a plan window is already open, the
                                            // click shows nothing new.
                                            _systematicInvestmentPlan = (SystematicInvestmentPlan)tempForm;
                                            _systematicInvestmentPlan.MdiParent = _mainForm;
                                            _systematicInvestmentPlan.Show();
                                        }
                                    }
                                    else if ((EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                                    {
                                        if (_systematicInvestmentPlan == null || _systematicInvestmentPlan.IsDisposed)
                                        {
                                            _systematicInvestmentPlan = (SystematicInvestmentPlan)tempForm;
                                            _systematicInvestmentPlan.MdiParent = _mainForm;
                                            _systematicInvestmentPlan.Show();
                                        }
                                    }
                                    
                                }
                                else if (tempForm is PanicWithdrawalForm)
                                {
                                    // Unlike the plan form, panic withdrawal always needs an
                                    // active client for a type "A" user, and a refusal is reported
                                    // with a message.
                                    if (!EltaDorApplication.DealerInfo.ClientType.Equals("A") || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                                    {
                                        if (_panicwithdrawal == null || _panicwithdrawal.IsDisposed)
                                        {
                                            _panicwithdrawal = (PanicWithdrawalForm)tempForm;
                                            _panicwithdrawal.MdiParent = _mainForm;
                                            _panicwithdrawal.Show();
                                        }
                                    }else
                                    {
                                        MessageBoxEx.Show("Client is not active, Please activate the client.", " EltaDor",
                                         MessageBoxButtons.OK, 5000);
                                        return;
                                    }

                                }
                                else if (tempForm is SystematicInvestmentPlanReport)
                                {
                                    // The SIP report, details, rejected report and frequency forms
                                    // share one pattern. The reflected form is adopted only when
                                    // the matching field is null or disposed; otherwise the click
                                    // leaves the existing window where it is.
                                    if (_systematicInvestmentPlanReport == null ||
                                        _systematicInvestmentPlanReport.IsDisposed)
                                    {
                                        _systematicInvestmentPlanReport = (SystematicInvestmentPlanReport)tempForm;
                                        _systematicInvestmentPlanReport.MdiParent = _mainForm;
                                        _systematicInvestmentPlanReport.Show();
                                    }
                                }
                                else if (tempForm is SystemInvestmentPlanDetails)
                                {
                                    if (_systematicInvestmentPlanDetails == null || _systematicInvestmentPlanDetails.IsDisposed)
                                    {
                                        _systematicInvestmentPlanDetails = (SystemInvestmentPlanDetails)tempForm;
                                        _systematicInvestmentPlanDetails.MdiParent = _mainForm;
                                        _systematicInvestmentPlanDetails.Show();
                                    }
                                }
                                else if (tempForm is SystematicInvestmentPlanRejectedReport)
                                {
                                    if (_sIPRejectedReport == null ||
                                        _sIPRejectedReport.IsDisposed)
                                    {
                                        _sIPRejectedReport = (SystematicInvestmentPlanRejectedReport)tempForm;
                                        _sIPRejectedReport.MdiParent = _mainForm;
                                        _sIPRejectedReport.Show();
                                    }
                                }
                                else if (tempForm is SystematicInvestmentPlanFrequency)
                                {
                                    if (_sIPFrequency == null ||
                                       _sIPFrequency.IsDisposed)
                                    {
                                        _sIPFrequency = (SystematicInvestmentPlanFrequency)tempForm;
                                        _sIPFrequency.MdiParent = _mainForm;
                                        _sIPFrequency.Show();
                                    }
                                }
                                else if (tempForm is TradeModifyReport)
                                {
                                    // Trade modify is ignored without a message for trading source
                                    // "7".
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        return;

                                    // Trade modify also needs the TRADEMODIFY access code. Without
                                    // it, or with a window already open, nothing is shown.
                                    if (EltaDorApplication.DealerInfo.AccRefCodeList.Contains("TRADEMODIFY") && (_tradeModify == null || _tradeModify.IsDisposed))
                                    {
                                        _tradeModify = (TradeModifyReport)tempForm;
                                        _tradeModify.MdiParent = _mainForm;
                                        _tradeModify.Show();
                                    }
                                }
                                else if (tempForm is OrderHistoryDetailsForm)
                                {
                                    // Order history is refused while its own download is still
                                    // tracked in RptExtenedProp.
                                    if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("OrderHistory"))
                                    {
                                        MessageBoxEx.Show("Report download in progress, wait for order history download completed.", " EltaDor",
                                        MessageBoxButtons.OK, 5000);
                                        return;
                                    }

                                    // The active-client rule is repeated here because order
                                    // history is not in the earlier list of reports that applies
                                    // it.
                                    if(EltaDorApplication.DealerInfo.ClientType.Equals("A") && !ConfigurationService.DynamicDealerAllClientsData && string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                                    {
                                        CommonUtility.ShowMessage("Please activate any client.");
                                        return;
                                    }
                                    // scriptName becomes the row filter given to the history
                                    // window. It stays empty when no scrip, order or trade is
                                    // found, and then the unfiltered reflected form is used.
                                    string scriptName = string.Empty;
                                    DataRow dr = null;
                                if (_mainForm.ActiveMdiChild != null &&
                                        (_mainForm.ActiveMdiChild is MarketWatchForm || _mainForm.ActiveMdiChild is DerivativeWatchForm ||
                                         _mainForm.ActiveMdiChild is MarketPicture || _mainForm.ActiveMdiChild is MarketWatchContainer))
                                    {
                                        IPacket pkt=null;
                                        if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                                        {
                                            pkt = EltaDorApplication.ApplicationController.SelectedPacket;
                                            if (pkt != null)
                                            {
                                                string exch = string.Empty;
                                                // The NSE and BSE quote feeds also carry
                                                // derivatives. A "~O" or "~F" in the map key marks
                                                // an option or a future, and that is mapped to the
                                                // FONSE or FOBSE exchange before filtering.
                                                if (pkt.SourceName.Equals("NSE"))
                                                {
                                                    if (pkt.MapKey.Contains("~O")
                                                    || pkt.MapKey.Contains("~F"))
                                                    {
                                                        exch = "FONSE";
                                                    }
                                                    else
                                                    {
                                                        exch = pkt.SourceName;
                                                    }
                                                }
                                                else if (pkt.SourceName.Equals("BSE"))
                                                {
                                                    if (pkt.MapKey.Contains("~O") || pkt.MapKey.Contains("~F"))
                                                    {
                                                        exch = "FOBSE";
                                                    }
                                                    else
                                                    {
                                                        exch = pkt.SourceName;
                                                    }
                                                }
                                                else
                                                {
                                                    exch = pkt.SourceName;
                                                }
                                                // The trading scrip code comes from the packet cast
                                                // to QuotePacket, so a selected packet of any other
                                                // type throws into the outer catch.
                                                string umc = pkt.Umc;
                                                string scripCode = ((QuotePacket)pkt).TradingScripCode;
                                                string symbol = pkt.ShortName;
                                                // FilterOnMarketWatch builds the filter from these
                                                // values. For example, an NSE packet whose map key
                                                // contains "~O" is filtered under FONSE rather than
                                                // NSE.
                                                scriptName = FilterOnMarketWatch(exch, umc, scripCode, pkt.Series,
                                                    true, string.Empty, symbol);
                                            }
                                        }
                                    }
                                    else if (_mainForm.ActiveMdiChild is OrdersBookForm || _mainForm.ActiveMdiChild is ClientDashboard && _mainForm.ActiveMdiChild.ActiveControl != null && _mainForm.ActiveMdiChild.ActiveControl is OrdersBookForm)
                                    {

                                        // This branch also matches a client dashboard whose active
                                        // control is an order book; && binds tighter than ||, so
                                        // the ActiveControl tests apply only to the dashboard
                                        // case. An OrderId of 0 or less leaves the filter empty,
                                        // while 1234 gives "OrderId = 1234".
                                        if (EltaDorApplication.DealerInfo.OrderId > 0)
                                        {
                                            // The filter string is a row-filter expression. The
                                            // order book passes the selected order id through
                                            // DealerInfo.OrderId.
                                            scriptName = "OrderId = " + EltaDorApplication.DealerInfo.OrderId;
                                        }
                                    }
                                    else if (_mainForm.ActiveMdiChild != null && _mainForm.ActiveMdiChild is TradesForm)
                                    {
                                        try
                                        {
                                            // A trade row gives "OrderId =" followed by its
                                            // OrderNo and a trailing space. Any failure reading
                                            // the grid is swallowed and leaves scriptName empty.
                                            dr = (_mainForm.ActiveMdiChild as TradesForm).grdTradeDetails.DataSource.GetSelectedItem() as DataRow;
                                            if (dr != null)
                                                scriptName = ("OrderId =" + dr["OrderNo"].ToString() + " ");
                                        }
                                        catch
                                        { }
                                    }

                                    // _orderlist always holds the most recent history window.
                                    // Earlier windows stay open but are no longer tracked by this
                                    // field.
                                    if (_orderlist == null || _orderlist.IsDisposed)
                                    {
                                        if (!scriptName.Equals(string.Empty))
                                        {
                                            _orderlist = new OrderHistoryDetailsForm(scriptName);
                                            // The title shows the filter itself, for example
                                            // "Order History - [ OrderId = 1234 ]".
                                            _orderlist.Text = "Order History - [ " + scriptName + " ]";
                                        }
                                        else
                                            _orderlist = (OrderHistoryDetailsForm)tempForm;
                                    }
                                    else
                                    {
                                        // An existing order-history window that has been opened 3
                                        // or more times is only brought to front. Below that, a
                                        // new window is created and its count is incremented.
                                        if (_orderlist != null && _orderlist.OHCount >= 3)
                                        {
                                            _orderlist.BringToFront();
                                            return;
                                        }
                                        if (!scriptName.Equals(string.Empty))
                                        {
                                            _orderlist = new OrderHistoryDetailsForm(scriptName);
                                            _orderlist.Text = "Order History - [ " + scriptName + " ]";

                                        }
                                        else
                                            _orderlist = (OrderHistoryDetailsForm)tempForm;
                                    }
                                    _orderlist.OHCount += 1;
                                    _orderlist.MdiParent = _mainForm;
                                    _orderlist.Show();
                                    _orderlist.BringToFront();
                                }
                                else if (tempForm is ChartControl)
                                {
                                    // Charts need AllowedCharting. Without it, a plain message box
                                    // refuses every chart variant.
                                    if (ConfigurationService.AllowedCharting)
                                    {
                                        string periodocity = string.Empty;
                                        ChartControl chartcontrol = null;
                                        // ToString on a ToolStripItem returns its Text, so these
                                        // tests match the clicked item's caption, not its name.
                                        if (sender.ToString().Equals("Load Chart Image"))
                                        {
                                            string loadChart = ConfigurationService.GetSavedTemplatesFolder();
                                            OpenFileDialog loadChartImage = new OpenFileDialog();
                                            loadChartImage.Filter = "Stock Chart Image Files|*.bmp";
                                            loadChartImage.InitialDirectory = loadChart;
                                            loadChartImage.RestoreDirectory = true;
                                            // The file dialog is modal. Cancelling leaves
                                            // chartcontrol null, so nothing is shown.
                                            DialogResult retValue = loadChartImage.ShowDialog();
                                            if (retValue == DialogResult.OK)
                                            {
                                                chartcontrol = new ChartControl(loadChartImage.FileName);
                                                chartcontrol.MdiParent = this._mainForm;
                                            }
                                            // The dialog is disposed after its result is used, on
                                            // both the OK and cancel paths.
                                            loadChartImage.Dispose();
                                        }
                                        else if (sender.ToString().Contains("EOD"))
                                        {
                                            periodocity = "D";
                                            chartcontrol = new ChartControl(null, null, true, periodocity, true);
                                            chartcontrol.MdiParent = this._mainForm;
                                            // IsSameScript is read after the chart is created and
                                            // parented. When it is set, the handler returns
                                            // without showing the new chart.
                                            if (CommonServiceUtility.IsSameScript)
                                                return;
                                        }
                                        else if (sender.ToString().Contains("Basic Intraday Chart"))
                                        {
                                            // This test must stay before the plain "Intraday
                                            // Chart" test. That text is contained in "Basic
                                            // Intraday Chart" and would otherwise match it first,
                                            // with the last constructor argument true instead of
                                            // false.
                                            periodocity = "I";
                                            chartcontrol = new ChartControl(null, null, true, periodocity, false);
                                            chartcontrol.MdiParent = this._mainForm;
                                            if (CommonServiceUtility.IsSameScript)
                                                return;
                                        }
                                        else if (sender.ToString().Contains("Intraday Chart"))
                                        {
                                            periodocity = "I";
                                            chartcontrol = new ChartControl(null, null, true, periodocity, true);
                                            chartcontrol.MdiParent = this._mainForm;
                                            if (CommonServiceUtility.IsSameScript)
                                                return;
                                        }
                                        if (chartcontrol != null && !chartcontrol.IsDisposed)
                                        {
                                            chartcontrol.Show();
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Dealer doesn’t have permission to view the Charts.");
                                    }

                                }
                                else if (tempForm is SnapQuoteEquity)
                                {
                                    // getFormInstance is called after parenting and before Show,
                                    // and the same order is used for the derivatives snap quote
                                    // below.
                                    tempForm.MdiParent = this._mainForm;
                                    ((SnapQuoteEquity)tempForm).getFormInstance();
                                    tempForm.Show();
                                    tempForm.BringToFront();
                                }
                                else if (tempForm is SnapQuoteDerivatives)
                                {
                                    tempForm.MdiParent = this._mainForm;
                                    ((SnapQuoteDerivatives)tempForm).getFormInstance();
                                    tempForm.Show();
                                    tempForm.BringToFront();
                                }
                                else if (tempForm is ExternalOrders)
                                {
                                    // The reflected external orders form is not shown.
                                    // OpenExternalOrderForm is called with null and opens the
                                    // window instead.
                                    OpenExternalOrderForm(null);
                                    
                                }
                                else if (tempForm is CombinedNetPositionForm)
                                {
                                    if (ctrlName.Equals("mnuCombinedNetPositionForm"))
                                    {
                                        // NPCount is raised on the reflected form, while the
                                        // window actually shown is a separately constructed
                                        // instance.
                                        if (_combinednetPositionForm == null ||_combinednetPositionForm.IsDisposed)
                                        {
                                            ((CombinedNetPositionForm)tempForm).NPCount += 1;
                                            _combinednetPositionForm = new CombinedNetPositionForm();
                                            _combinednetPositionForm.MdiParent = _mainForm;
                                            _combinednetPositionForm.Show();
                                            _combinednetPositionForm.BringToFront();
                                        }
                                        else
                                        {
                                            _combinednetPositionForm.BringToFront();
                                        }
                                    }

                                }
                                else if ( tempForm is NetPositionIntegratedForm || tempForm is MyNetPositionReport)
                                {
                                    string scriptNameOnNP = string.Empty;
                                    string exch = string.Empty;
                                    string umcNP = string.Empty;
                                    // The filter is reset on every request, so a previous scrip's
                                    // filter never carries over into a later opening.
                                    ConfigurationService.NPMarketWatchFilter = string.Empty;
                                    // Any of the three net position download keys blocks both net
                                    // position views while it is tracked.
                                    if(EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("SelfNetPosition")|| EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("NetPosition") || EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("NetPositionToday"))
                                    {    
                                    MessageBoxEx.Show("Report download in progress, wait for NetPosition download completed.", " EltaDor",
                                           MessageBoxButtons.OK, 5000);
                                        return;
                                    }
                                    IPacket pkt=null;
                                    // "My" and integrated net position are mutually exclusive.
                                    // Opening one closes open instances of the other and flips
                                    // IsMyNetPositionOpen, except that clients, and RMS users
                                    // going the other way, leave the flag unchanged.
                                    if (ctrlName.Equals("mnuMyNetposition") || ctrlName.Equals("tsbtnNetPosition"))
                                    {
                                        if (PreferencesController.IsMyNetPositionOpen == false)
                                        {

                                            if (_netPositionIntegratedForm != null)
                                            {
                                                foreach (Form loopForm in _mainForm.MdiChildren)
                                                {
                                                    if (loopForm is NetPositionIntegratedForm)
                                                    {
                                                        loopForm.Close();
                                                    }
                                                }
                                            }
                                            // Client types "C" and "M" close integrated windows
                                            // but leave IsMyNetPositionOpen false. Their next
                                            // integrated request therefore does not close my net
                                            // position windows.
                                            if (EltaDorApplication.DealerInfo.ClientType.Equals("C") || EltaDorApplication.DealerInfo.ClientType.Equals("M"))
                                            {
                                            }
                                            else
                                            {
                                                PreferencesController.IsMyNetPositionOpen = true;
                                            }
                                        }
                                    }
                                    if (ctrlName.Equals("mnuNetpositionIntegrated") || ctrlName.Equals("tsbtnintegratedNetPostion"))
                                    {
                                        if (PreferencesController.IsMyNetPositionOpen == true)
                                        {
                                            if (_mynetPosition != null)
                                            {
                                                foreach (Form loopForm in _mainForm.MdiChildren)
                                                {
                                                    if (loopForm is MyNetPositionReport)
                                                    {
                                                        loopForm.Close();
                                                    }
                                                }
                                            }
                                            // An RMS user closes my net position windows but keeps
                                            // the flag true, so this closing step repeats on every
                                            // later integrated request.
                                            if (!(ConfigurationService.RMSUserType))
                                            {
                                                PreferencesController.IsMyNetPositionOpen = false;
                                            }
                                        }
                                    }
                                    // The scrip filter is prepared only when the preference asks
                                    // for it and my net position is not the open view. Otherwise
                                    // the filter stays empty from the reset above.
                                    if (PreferencesController.IsOpenNetPositionSelectedScrip && !PreferencesController.IsMyNetPositionOpen)
                                    {
                                        if (_mainForm.ActiveMdiChild != null && 
                                            (_mainForm.ActiveMdiChild is MarketWatchForm || _mainForm.ActiveMdiChild is DerivativeWatchForm || 
                                             _mainForm.ActiveMdiChild is MarketPicture || _mainForm.ActiveMdiChild is AdvanceMarketPicture ||
                                              _mainForm.ActiveMdiChild is SnapQuoteEquity || _mainForm.ActiveMdiChild is SnapQuoteDerivatives 
                                              || _mainForm.ActiveMdiChild is OrderEntry || _mainForm.ActiveMdiChild is CommodityOrderEntryForm
                                              || _mainForm.ActiveMdiChild is DerivativeOrderEntry || _mainForm.ActiveMdiChild is MarketWatchContainer))
                                        {
                                            // SelectedPacket takes priority. The order form packet
                                            // is used only when no packet is selected.
                                            if (EltaDorApplication.ApplicationController.SelectedPacket != null || EltaDorApplication.WatchController.orderFormPacket!=null)
                                            {
                                                if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                                                {
                                                    pkt = EltaDorApplication.ApplicationController.SelectedPacket;
                                                }
                                                if (pkt == null)
                                                {
                                                    if (EltaDorApplication.WatchController.orderFormPacket != null)
                                                    {
                                                        pkt = EltaDorApplication.WatchController.orderFormPacket;
                                                    }
                                                }
                                                // Instrument type "S" is skipped. For NSE, "~S" also
                                                // maps to FONSE here, unlike the order-history
                                                // mapping above.
                                                if (pkt != null && !pkt.InstrumentType.Equals("S"))
                                                {
                                                    if (pkt.SourceName.Equals("NSE"))
                                                    {
                                                        if (pkt.MapKey.Contains("~O")
                                                            || pkt.MapKey.Contains("~F")
                                                            || pkt.MapKey.Contains("~S"))
                                                        {
                                                           exch = "FONSE";
                                                        }
                                                        else
                                                        {
                                                            exch = pkt.SourceName;
                                                        }
                                                    }
                                                    else if (pkt.SourceName.Equals("BSE"))
                                                    {
                                                        if (pkt.MapKey.Contains("~O") || pkt.MapKey.Contains("~F"))
                                                        {
                                                            exch = "FOBSE";
                                                        }
                                                        else
                                                        {
                                                            exch = pkt.SourceName;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        exch = pkt.SourceName;
                                                    }
                                                    // The TOKEN field of the scrip's lookup object is
                                                    // used as the UMC in the filter and is passed on to
                                                    // the report.
                                                    umcNP = ((QuotePacket)pkt).LookUpObject.GetFieldValue("TOKEN").ToString();
                                                    // For NSE index derivatives, the scrip name is read
                                                    // from the local Netposition table by token, with
                                                    // quotes doubled to escape them in the SQL. When no
                                                    // row is found it falls back to the trading scrip
                                                    // code.
                                                    if (exch.Equals("FONSE") && ((QuotePacket)pkt).LookUpObject.GetFieldValue("INSTRUMENTNAME").ToString().ToUpper().EndsWith("IDX"))
                                                    {
                                                        using (SecuritiesDAL oSecurityDAL = new SecuritiesDAL())
                                                        {
                                                            scriptNameOnNP = oSecurityDAL.GetIndexToken("select scrip from Netposition where Exchange ='" + exch.Replace("'", "''") + "' and UMC = '" + umcNP.Replace("'", "''") + "'");
                                                        }
                                                        if (string.IsNullOrEmpty(scriptNameOnNP))
                                                        {
                                                            scriptNameOnNP = ((QuotePacket)pkt).LookUpObject.GetFieldValue("TRADINGSCRIPCODE").ToString();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        scriptNameOnNP = ((QuotePacket)pkt).LookUpObject.GetFieldValue("TRADINGSCRIPCODE").ToString();
                                                    }

                                                    // The preferred periodicity is the last condition of
                                                    // the filter, so the opened view is limited to that
                                                    // net position type.
                                                    string periodicity = PreferencesController.PreferredPeriodicity;
                                                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                                                    {
                                                        // These values are inserted into the filter without
                                                        // quote escaping, so a value containing a quote
                                                        // breaks the filter expression.
                                                        ConfigurationService.NPMarketWatchFilter = "Scrip = '" + scriptNameOnNP + "' and UMC = '" + umcNP + "' and Exchange = '" + exch + "' and ClientCode = '" + EltaDorApplication.DealerInfo.ActiveClient + "' and NetPositionType = '" + periodicity + "'";
                                                    }
                                                    else
                                                    {
                                                        // For example, scrip ABC with UMC 101 on FONSE gives
                                                        // "Scrip = 'ABC' and UMC = '101' and Exchange =
                                                        // 'FONSE' and NetPositionType = ", followed by the
                                                        // quoted periodicity.
                                                        ConfigurationService.NPMarketWatchFilter = "Scrip = '" + scriptNameOnNP + "' and UMC = '" + umcNP + "' and Exchange = '" + exch + "' and NetPositionType =  '" + periodicity + "'";
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // OpenIntegratedORMyNetpositionReport receives the key plus
                                    // the scrip and UMC, which are empty when no filter was built.
                                    // The reflected form itself is not shown.
                                    OpenIntegratedORMyNetpositionReport(ctrlName, scriptNameOnNP, umcNP);
                                }

                                else if (tempForm is MarketWatchForm)
                                {
                                    // Without plain UDP, a new market watch is refused once the
                                    // form reports that its limit is exceeded.
                                    if (!EltaDorApplication.DataFeed.PlainUDPOn && ((MarketWatchForm)tempForm).MWLimitover)
                                        return;
                                    // With plain UDP on, the limit flag is ignored and another
                                    // market watch always opens.
                                    tempForm.MdiParent = this._mainForm;
                                    tempForm.Show();
                                    tempForm.BringToFront();
                                }

                                else if (tempForm is SwapApplication)
                                {
                                        if (_swapapplication != null)
                                        {
                                            foreach (Form loopForm in _mainForm.MdiChildren)
                                            {
                                                if (loopForm is SwapApplication)
                                                {
                                                    // Closing walks the MDI children, so every open swap
                                                    // window is closed, not only the one held in the
                                                    // field.
                                                    loopForm.Close();
                                                }
                                            }
                                        }

                                        // Any open swap window is closed first. A control name
                                        // other than the four listed leaves _swapapplication as
                                        // the old, now closed instance, and that instance is shown
                                        // again.
                                        if (ctrlName.Equals("mnuSwapMarketPulse") || ctrlName.Equals(
                                            "SwapMarketPulse"))
                                            _swapapplication = new SwapApplication("SwapMarketPulse");
                                        else if (ctrlName.Equals("mnuSwapApplication") || ctrlName.Equals(
                                            "SwapApplication"))
                                            _swapapplication = new SwapApplication("SwapApplication");

                                    _swapapplication.MdiParent = _mainForm;
                                        _swapapplication.Show();
                                        _swapapplication.BringToFront();


                                }

                                else if (tempForm is DerivativeWatchForm)
                                {
                                    // At most 5 derivative watch windows are allowed, tracked
                                    // through a shared counter on the form.
                                    if (((DerivativeWatchForm)tempForm).DerivativeWatchFormCount >= 5)
                                    {
                                        // The counter is read on the reflected instance. At 5, the
                                        // message is shown and the new form stays hidden.
                                        CommonUtility.ShowMessage(" Already 5 Derivative Watch Form open in UI. \n Please Close one of the Derivative Watch Form Window.", "EltaDor");
                                    }
                                    else
                                    {
                                        ((DerivativeWatchForm)tempForm).DerivativeWatchFormCount += 1;
                                        tempForm.MdiParent = this._mainForm;
                                        tempForm.Show();
                                        tempForm.BringToFront();
                                    }
                                }
                                else if (tempForm is MarketPicture)
                                {
                                    // Any open MDepth window is closed before a market picture is
                                    // shown, whichever path below is taken.
                                    if (MDepth != null && !MDepth.IsDisposed)
                                    {
                                        MDepth.Close();
                                    }
                                    // From the third market picture on, the last one is closed and
                                    // replaced by the new one. The selected packet is saved and
                                    // restored around Close, because closing the old window can
                                    // clear it.
                                    if (((MarketPicture)tempForm).MPCount >= 3 )
                                    {
                                        IPacket pkt = EltaDorApplication.ApplicationController.SelectedPacket;

                                        // _MarketDepth is the most recently opened market picture,
                                        // because each opening path below stores the new form in
                                        // it.
                                        _MarketDepth.Close();

                                        EltaDorApplication.ApplicationController.SelectedPacket = pkt;
                                        ((MarketPicture)tempForm).MPCount += 1;
                                        // OpenOutSide decides whether the replacement floats
                                        // outside the main window or becomes an MDI child.
                                        if (((MarketPicture)tempForm).OpenOutSide)
                                        {
                                            tempForm.MdiParent = null;
                                        }
                                        else
                                        {
                                            tempForm.MdiParent = this._mainForm;
                                        }
                                        tempForm.Show();
                                        tempForm.BringToFront();
                                        _MarketDepth = (MarketPicture)tempForm;
                                    }
                                    else if ((tempForm is OrderPool))
                                    {
                                        // The order pool is blocked while its FADealerPoolArea
                                        // download key is tracked.
                                        if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("FADealerPoolArea"))
                                        {
                                            MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor",
                                           MessageBoxButtons.OK, 5000);
                                            return;

                                        }
                                        _OrderPool = (OrderPool)tempForm;
                                        _OrderPool.MdiParent = _mainForm;
                                        _OrderPool.Show();
                                        _OrderPool.BringToFront();
                                    }

                                    else if (((MarketPicture)tempForm).MPCount >= 1 && _MarketDepth.MDepthForDifferentScrip(false))
                                    {
                                        // When an earlier picture exists and
                                        // MDepthForDifferentScrip(false) returns true, that window
                                        // is raised and the newly reflected one is disposed
                                        // without being shown.
                                        _MarketDepth.BringToFront();
                                        tempForm.Dispose();
                                    }
                                    else
                                    {
                                        // An "above all" picture is owned by the main window and
                                        // not parented to it, so it floats over the main window.
                                        // MPCount is not incremented on this path.
                                        if (((MarketPicture)tempForm).AboveAll)
                                        {
                                            tempForm.ShowInTaskbar = false;
                                            tempForm.MdiParent = null;
                                            tempForm.Show(_mainForm);
                                            tempForm.BringToFront();
                                            _mainForm.TopMost = false;
                                        }
                                        else
                                        {
                                            ((MarketPicture)tempForm).MPCount += 1;
                                            if (((MarketPicture)tempForm).OpenOutSide)
                                            {
                                                tempForm.MdiParent = null;
                                            }
                                            else
                                            {
                                                tempForm.MdiParent = this._mainForm;
                                            }
                                            tempForm.Show();
                                            tempForm.BringToFront();
                                        }
                                        // _MarketDepth is updated on both the above-all path and
                                        // the normal path, so the next click compares against this
                                        // newest picture.
                                        _MarketDepth = (MarketPicture)tempForm;
                                        if (((MarketPicture)tempForm).AboveAll)
                                        {
                                            // Only an above-all picture has focus moved to its
                                            // symbol field when it opens.
                                            _MarketDepth.SetFocusToSymbol();
                                        }
                                    }
                                }
                                else if (tempForm is AdvanceMarketPicture)
                                {
                                    if (MDepth != null && !MDepth.IsDisposed)
                                    {
                                        MDepth.Close();
                                    }
                                    // Only one advance market picture is kept. Any new request
                                    // replaces the existing one, again saving and restoring the
                                    // selected packet around Close.
                                    if (((AdvanceMarketPicture)tempForm).MPCount >= 1)
                                    {
                                        var pkt = EltaDorApplication.ApplicationController.SelectedPacket;

                                        _AdvanceMarketDepth.Close();

                                        EltaDorApplication.ApplicationController.SelectedPacket = pkt;
                                        // IsMarketPictureWatch mirrors
                                        // DisplayTrendIndicatorInAdvanceMP and is set before Show.
                                        if (PreferencesController.DisplayTrendIndicatorInAdvanceMP)
                                        {
                                            ((AdvanceMarketPicture)tempForm).IsMarketPictureWatch = true;
                                        }
                                        else
                                        {
                                            ((AdvanceMarketPicture)tempForm).IsMarketPictureWatch = false;
                                        }
                                        ((AdvanceMarketPicture)tempForm).MPCount += 1;
                                        // The global OpenOutSideMarketPicture preference is tested
                                        // before the form's own OpenOutSide flag. Either one makes
                                        // the window float outside the main window.
                                        if (PreferencesController.OpenOutSideMarketPicture)
                                        {
                                            tempForm.MdiParent = null;
                                        }
                                        else if (((AdvanceMarketPicture)tempForm).OpenOutSide)
                                        {
                                            tempForm.MdiParent = null;
                                        }
                                        else
                                        {
                                            tempForm.MdiParent = this._mainForm;
                                        }
                                        tempForm.Show();
                                        // Windows opened outside the main window get an
                                        // "[OutSide]" title prefix, added only once.
                                        if (PreferencesController.OpenOutSideMarketPicture || ((AdvanceMarketPicture)tempForm).OpenOutSide)
                                        {
                                            if (!tempForm.Text.ToString().StartsWith("[OutSide]"))
                                            {
                                                // For example, the title "Market Picture" becomes
                                                // "[OutSide] Market Picture". A title that already
                                                // starts with the prefix is left unchanged.
                                                tempForm.Text = "[OutSide] " + tempForm.Text.Trim();
                                            }
                                        }
                                        _AdvanceMarketDepth = (AdvanceMarketPicture)tempForm;
                                    }
                                    else if (((AdvanceMarketPicture)tempForm).MPCount >= 1 && _AdvanceMarketDepth.MDepthForDifferentScrip())
                                    {
                                        _AdvanceMarketDepth.BringToFront();
                                    }
                                    else
                                    {
                                        if (PreferencesController.DisplayTrendIndicatorInAdvanceMP)
                                        {
                                            ((AdvanceMarketPicture)tempForm).IsMarketPictureWatch = true;
                                        }
                                        else
                                        {
                                            ((AdvanceMarketPicture)tempForm).IsMarketPictureWatch = false;
                                        }
                                        ((AdvanceMarketPicture)tempForm).MPCount += 1;
                                        if (PreferencesController.OpenOutSideMarketPicture)
                                        {
                                            tempForm.MdiParent = null;
                                        }
                                        else if (((AdvanceMarketPicture)tempForm).OpenOutSide)
                                        {
                                            tempForm.MdiParent = null;
                                        }
                                        else
                                        {
                                            tempForm.MdiParent = this._mainForm;
                                        }
                                        tempForm.Show();
                                        if (PreferencesController.OpenOutSideMarketPicture || ((AdvanceMarketPicture)tempForm).OpenOutSide)
                                        {
                                            if (!tempForm.Text.ToString().StartsWith("[OutSide]"))
                                            {
                                                tempForm.Text = "[OutSide] " + tempForm.Text.Trim();
                                            }
                                        }
                                        _AdvanceMarketDepth = (AdvanceMarketPicture)tempForm;
                                    }
                                    // Focus moves to the symbol field of whichever advance picture
                                    // _AdvanceMarketDepth now holds, on every path through this
                                    // branch.
                                    _AdvanceMarketDepth.SetFocusToSymbol();
                                }
                                else if (tempForm is CombinedMarketDepth)
                                {
                                    // Keeping the form in _CombinedMarketDepth lets the
                                    // single-instance step before reflection close it on the next
                                    // request.
                                    _CombinedMarketDepth = (CombinedMarketDepth)tempForm;
                                    _CombinedMarketDepth.MdiParent = this._mainForm;
                                    _CombinedMarketDepth.Show();
                                    _CombinedMarketDepth.BringToFront();
                                }
                                else if (tempForm is OptionChain)
                                {
                                    // The option chain is stored for the same reason, so a later
                                    // request closes this window before a fresh one is built.
                                    _optionchain = (OptionChain)tempForm;
                                    _optionchain.MdiParent = this._mainForm;
                                    _optionchain.Show();
                                    _optionchain.BringToFront();
                                }
                                else if (tempForm is ResearchBasketReport)
                                {
                                    // The research basket report is tracked in _researchbasketrpt,
                                    // which the single-instance step closes on the next request.
                                    _researchbasketrpt = (ResearchBasketReport)tempForm;
                                    _researchbasketrpt.MdiParent = this._mainForm;
                                    _researchbasketrpt.Show();
                                    _researchbasketrpt.BringToFront();
                                }
                                else if (tempForm is SegmentWiseMarginView)
                                {
                                    // Margin detail and client exposure are single windows. The
                                    // reflected form is adopted only when none is open, and
                                    // whichever instance is held is then raised.
                                    if (_MarginDetail == null || _MarginDetail.IsDisposed)
                                    {
                                        _MarginDetail = (SegmentWiseMarginView)tempForm;
                                        _MarginDetail.MdiParent = this._mainForm;
                                        _MarginDetail.Show();
                                    }
                                    _MarginDetail.BringToFront();
                                }
                                else if (tempForm is ClientExposureDetails)
                                {
                                    if (_clientexposuredetails == null || _clientexposuredetails.IsDisposed)
                                    {
                                        _clientexposuredetails = (ClientExposureDetails)tempForm;
                                        _clientexposuredetails.MdiParent = this._mainForm;
                                        _clientexposuredetails.Show();
                                    }
                                    _clientexposuredetails.BringToFront();
                                }
                                else if (tempForm is OptionsWatch)
                                {
                                    // Options watch and both auction inquiry forms are tracked in
                                    // their fields, so the pre-close step can replace them on the
                                    // next click.
                                    _optionwatch = (OptionsWatch)tempForm;
                                    _optionwatch.MdiParent = this._mainForm;
                                    _optionwatch.Show();
                                    _optionwatch.BringToFront();
                                }
                                else if (tempForm is AuctionInquiryForm)
                                {
                                    _NSEAuctionForm = (AuctionInquiryForm)tempForm;
                                    _NSEAuctionForm.MdiParent = this._mainForm;
                                    _NSEAuctionForm.Show();
                                    _NSEAuctionForm.BringToFront();
                                }
                                else if (tempForm is BseAuctionInquiryForm)
                                {
                                    _BSEAuctionForm = (BseAuctionInquiryForm)tempForm;
                                    _BSEAuctionForm.MdiParent = this._mainForm;
                                    _BSEAuctionForm.Show();
                                    _BSEAuctionForm.BringToFront();
                                }
                                else if (tempForm is ClientDashboard)
                                {
                                    // The dashboard is blocked while the status bar reports that a
                                    // report download is in process. This check matches on the
                                    // status text.
                                    if (_mainForm.sbAdvPnlMessage.Text.ToUpper().Contains("REPORT DOWNLOAD IN PROCESS"))
                                    {
                                        // Unlike the other report checks, this one reads the
                                        // status bar text. It blocks whenever that text contains
                                        // the phrase, whichever report is downloading.
                                        MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor",
                                       MessageBoxButtons.OK, 5000);
                                        return;
                                    }
                                    // The active-client rule applies only to mnuClientDashboard.
                                    // Other keys that lead to a dashboard skip it.
                                    if (ctrlName.Equals("mnuClientDashboard") && EltaDorApplication.DealerInfo.ClientType.Equals("A") && !ConfigurationService.DynamicDealerAllClientsData  && string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                                    {
                                        CommonUtility.ShowMessage("Please activate any client.");
                                        return;
                                    }
                                    if (_ClientDashboard == null || _ClientDashboard.IsDisposed)
                                    {
                                        // The dashboard is built with new rather than taken from
                                        // the reflected form, which stays hidden.
                                        _ClientDashboard = new ClientDashboard();
                                        _ClientDashboard.MdiParent = this._mainForm;
                                        _ClientDashboard.Show();
                                        _ClientDashboard.BringToFront();
                                    }
                                    else
                                        _ClientDashboard.BringToFront();
                                }
                                else if (tempForm is MarketSnapshotForm)
                                {
                                    // At most 3 market snapshot windows are allowed, tracked
                                    // through a shared counter on the form.
                                    if (((MarketSnapshotForm)tempForm).MSCount >= 3)
                                    {
                                        // The snapshot limit returns before showing, so the
                                        // reflected form is never displayed.
                                        MessageBox.Show(" Already 3 Market Snap Shot open in UI. \n Please Close one of the MarketSnapShot Window.", "EltaDor");
                                        return;
                                    }
                                    ((MarketSnapshotForm)tempForm).MSCount += 1;
                                    tempForm.MdiParent = this._mainForm;
                                    tempForm.Show();
                                    tempForm.BringToFront();
                                }
                                else if (tempForm is DownloadMasters)
                                {
                                    // Download masters, manual master download and commodity
                                    // contract information open a new window on every click, with
                                    // no limit.
                                    tempForm.MdiParent = this._mainForm;
                                    tempForm.Show();
                                    tempForm.BringToFront();
                                }
                                else if (tempForm is ManuallyDownloadMaster)
                                {
                                    tempForm.MdiParent = this._mainForm;
                                    tempForm.Show();
                                    tempForm.BringToFront();
                                }
                                else if (tempForm is CommContractInformationForm)
                                {
                                    tempForm.MdiParent = this._mainForm;
                                    tempForm.Show();
                                    tempForm.BringToFront();
                                }
                                else if (tempForm is OptionsCalulator)
                                {
                                    // The calculator is stored in _OptnCal, so the single-instance
                                    // step can close it through FormClose next time.
                                    _OptnCal = (OptionsCalulator)tempForm;
                                    _OptnCal.MdiParent = this._mainForm;
                                    _OptnCal.Show();
                                    _OptnCal.BringToFront();
                                }
                                else if (tempForm is PutCallRatio)
                                {
                                    // OpenPutCallRatio opens its own window, and the reflected
                                    // form is not shown. The alert log below works the same way,
                                    // with all filters empty.
                                    OpenPutCallRatio();
                                }
                                else if (tempForm is AlertLog)
                                {
                                    OpenAlertLogReport("", "", "", "", "", "", "", "");
                                }
                                else if (tempForm is VoiceHelp)
                                {

                                    if (_voicehelp == null || _voicehelp.IsDisposed)
                                    {
                                        // The voice help form is given _mainForm.programs when it
                                        // is constructed.
                                        _voicehelp = new VoiceHelp(_mainForm.programs);
                                        _voicehelp.MdiParent = _mainForm;
                                        _voicehelp.Show();
                                        _voicehelp.BringToFront();
                                    }
                                    else
                                    {
                                        _voicehelp.BringToFront();
                                    }
                                }
                                else if (tempForm is OpenInterestAnalysis)
                                {
                                    _openinterestanalysis = (OpenInterestAnalysis)tempForm;
                                    _openinterestanalysis.MdiParent = this._mainForm;
                                    _openinterestanalysis.Show();
                                    _openinterestanalysis.BringToFront();
                                }
                                else
                                {
                                    // These reports are refused while their own download key is
                                    // still tracked in RptExtenedProp.
                                    if (tempForm is DPHoldingReport && EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("DPHoldingReport"))
                                    {
                                        // Each of these reports is blocked only by its own
                                        // download key: DPHoldingReport, Obligation or
                                        // ClientMargin.
                                        MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor",
                                        MessageBoxButtons.OK, 5000);
                                        return;

                                    }
                                    else if (tempForm is ObligationReportForm && EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("Obligation"))
                                    {
                                        MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor",
                                        MessageBoxButtons.OK, 5000);
                                        return;

                                    }
                                    else if (tempForm is ClientMarginReportForm && EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("ClientMargin"))
                                    {
                                        MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor",
                                       MessageBoxButtons.OK, 5000);
                                        return;
                                    }
                                    // Every MDI form not handled by a named branch is parented to
                                    // the main window and shown as a new window.
                                    tempForm.MdiParent = this._mainForm;
                                    tempForm.Show();
                                    tempForm.BringToFront();
                                }
                            }
                            else
                            {
                                if (tempForm is FairValueCalculator)
                                {
                                    // The fair value calculator opens as a new owned window
                                    // without a taskbar button, not as the reflected one.
                                    FairValueCalculator fairvaluecalc = new FairValueCalculator();
                                    fairvaluecalc.ShowInTaskbar = false;
                                    fairvaluecalc.Show(_mainForm);
                                }
                                else if (tempForm is OptionsCalulator)
                                {
                                    // The options calculator reads its grid name from the active
                                    // form's Tag, which has the form "x^gridName". The grid is
                                    // used only when that Tag has a second part, and only
                                    // OptionsWatch supplies a selected packet.
                                    char[] sChar = new char[] { '^' };
                                    QuotePacket packet = null;
                                    VirtualGrid optiongrid = null;
                                    Form activeform = _mainForm.ActiveMdiChild;
                                    // For example, a Tag of "x^grdOptions" splits into two parts,
                                    // and the control named grdOptions is searched for among all
                                    // nested controls of the active form.
                                    if (activeform != null && activeform.Tag != null && activeform.Tag.ToString().Split(sChar).Length > 1)
                                    {
                                        // A default calculator is created first. It is replaced by
                                        // the packet constructor only when a packet was found.
                                        OptionsCalulator sendform2 = new OptionsCalulator();
                                        string[] grid = activeform.Tag.ToString().Split(sChar);
                                        if (grid.Length > 1)
                                        {
                                            Control[] currentControl = activeform.Controls.Find(grid[1], true);
                                            // If no control has that name, the index throws into
                                            // the outer catch. If the control is not a
                                            // VirtualGrid, the cast throws as well.
                                            optiongrid = (VirtualGrid)currentControl[0];
                                            if(optiongrid != null)
                                            {
                                                VirtualGridDataView dataview = optiongrid.DataSource;
                                                Form curentform = _mainForm.ActiveMdiChild;
                                                if (curentform is OptionsWatch)
                                                {
                                                    // The selected grid item is cast to QuotePacket only
                                                    // for an options watch. For any other form, the
                                                    // calculator opens without a packet.
                                                    packet = (QuotePacket)(dataview.GetSelectedItem());
                                                
                                                }
                                                if (packet != null)
                                                {
                                                    sendform2 = new OptionsCalulator(packet);
                                                }
                                                sendform2.ShowInTaskbar = false;
                                                sendform2.Show(_mainForm);
                                            }
                                           
                                        }
                                    }
                                    else
                                    {
                                        tempForm.ShowInTaskbar = false;
                                        tempForm.Show(_mainForm);
                                    }
                                }
                                else if (tempForm is ScripMappingViewForm)
                                {
                                    // The scrip mapping view is centred on the screen and owned by
                                    // the main window, which keeps it above that window.
                                    tempForm.StartPosition = FormStartPosition.CenterScreen;
                                    tempForm.ShowInTaskbar = false;
                                    tempForm.Show(_mainForm);
                                }
                                else if (tempForm is IndexViewForm)
                                {
                                    // The index view opens as a single floating window. When one
                                    // is already tracked and any index or scrip-mapping window is
                                    // open, the click does nothing.
                                    if (_indexView == null)
                                    {
                                        // showindexForm is given the form and true on both paths
                                        // that reach it.
                                        tempForm.ShowInTaskbar = false;
                                        showindexForm(tempForm, true);
                                    }
                                    else
                                    {
                                        // Application.OpenForms is scanned for either type, so an
                                        // open scrip mapping window also stops a second index
                                        // view.
                                        foreach (Form loopForm in Application.OpenForms)
                                        {
                                            if (loopForm is IndexViewForm || loopForm is ScripMappingViewForm)
                                            {
                                                return;
                                            }
                                        }
                                        tempForm.ShowInTaskbar = false;
                                        showindexForm(tempForm, true);
                                    }
                                    if (tempForm != null)
                                    {
                                        tempForm.BringToFront();
                                        // MdiParent is cleared so the index view stays a floating
                                        // window.
                                        tempForm.MdiParent = null;
                                        // Hiding the form before setting TopMost and showing it
                                        // again makes the window reappear above other windows.
                                        if(PreferencesController.IsIndexViewAboveAll)
                                        {
                                            tempForm.Visible = false;
                                            tempForm.TopMost = true;
                                            tempForm.Show();
                                        }
                                    }
                                }
                                else
                                {
                                    if (tempForm != null)
                                    {
                                        // Any other form that is neither MDI nor dialog is made
                                        // invisible first and then shown as owned by the main
                                        // window.
                                        tempForm.Visible = false;
                                        tempForm.Show(_mainForm);
                                    }
                                }
                            }
                            // Every form that got this far receives the entry's help topic,
                            // including the replacement forms assigned to tempForm in some
                            // branches above.
                            if (tempForm is BaseForm)
                                ((EltaDor.UI.Forms.Base.BaseForm)tempForm).HelpTopic = oMenuInfo.HelpTopic;
                        }
                    }
                }
                // These order-book actions run after the form dispatch and act on whatever order
                // book is active. The order book's own Enable flags decide whether the action is
                // allowed.
                if (_mainForm.ActiveMdiChild is OrdersBookForm && ctrlName.Equals("tsbtnModifyOrders"))
                {
                    // Modify and cancel both depend on EnableModify, so that one flag governs both
                    // toolbar actions.
                    if (((OrdersBookForm)_mainForm.ActiveMdiChild).EnableModify)
                    {
                        ((OrdersBookForm)_mainForm.ActiveMdiChild).ModifyOrder();
                    }
                    else
                    {
                        CommonUtility.ShowMessage("Only Accepted Orders can be Modified", "EltaDor",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                if (_mainForm.ActiveMdiChild is OrdersBookForm && ctrlName.Equals("tsbtnCancelSelectedOrders"))
                {
                    if (((OrdersBookForm)_mainForm.ActiveMdiChild).EnableModify)
                    {
                        ((OrdersBookForm)_mainForm.ActiveMdiChild).CancelOrder();
                    }
                    else
                    {
                        CommonUtility.ShowMessage("Only Accepted Orders can be Cancelled", "EltaDor",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                // Cancel all uses its own EnableCancelAll flag, separate from the modify and
                // cancel check.
                if (_mainForm.ActiveMdiChild is OrdersBookForm && ctrlName.Equals("tsbtnCancelAllOrders"))
                {
                    if (((OrdersBookForm)_mainForm.ActiveMdiChild).EnableCancelAll)
                    {
                        ((OrdersBookForm)_mainForm.ActiveMdiChild).CancelAllOrders();
                    }
                    else
                    {
                        CommonUtility.ShowMessage("This option is only enabled on Accepted Orders", "EltaDor",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message and stack trace are logged, and the handler then returns normally,
                // so the UI keeps running after a failed command.
                ErrorLoggerForAutoUpdate.Errorlog("Menu command failed. " + ex.Message + " " + ex.StackTrace);
            }
        }
    }
}
